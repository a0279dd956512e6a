using System;
using System.Windows.Forms;
using MIROZO.OpenNURBS;
using System.Runtime.InteropServices;
namespace MIROZO.OpenNURBS
{
  #region OnArrays

    #region OnArray2dPoint

    #region IOn2dPointArray
    /// <summary>
    /// Obsolete kept so older plug-ins still compile; each use only raises a warning.
    /// DefaultMember("Item") makes the inherited Item member the default indexer seen by other .NET
    /// languages.
    /// </summary>
    [Obsolete]
    [System.Reflection.DefaultMember("Item")]
    public interface IOn2dPointArray : IArrayOn2dPoint
    {
        /// <summary>
        /// U1 marshals the result as a one-byte bool rather than the four-byte default, matching a
        /// one-byte native bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBBox(double[] boxmin, double[] boxmax);

        /// <summary>
        /// bGrowBox is an int, not a bool; the overload taking it enlarges the box passed in.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBBox(double[] boxmin, double[] boxmax, int bGrowBox);
    }
    #endregion
    #endregion

    #region OnArray2dVector

    #region IOn2dVectorArray
    [System.Reflection.DefaultMember("Item")]
    [Obsolete]
    public interface IOn2dVectorArray : IArrayOn2dVector
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBBox(double[] boxmin, double[] boxmax);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBBox(double[] boxmin, double[] boxmax, int bGrowBox);
    }
    #endregion
    #endregion

    #region OnArray2fPoint

    #region IOn2fPointArray
    [Obsolete]
    [System.Reflection.DefaultMember("Item")]
    public interface IOn2fPointArray : IArrayOn2fPoint
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBBox(float[] boxmin, float[] boxmax);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBBox(float[] boxmin, float[] boxmax, int bGrowBox);
    }
    #endregion
    #endregion

    #region OnArray2fVector

    #region IOn2fVectorArray
    [Obsolete]
    [System.Reflection.DefaultMember("Item")]
    public interface IOn2fVectorArray : IArrayOn2fVector
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBBox(float[] boxmin, float[] boxmax);

        /// <summary>
        /// This overload takes a real bool marshalled as one byte, unlike the int flag of the other
        /// arrays, so callers pass true or false here rather than an integer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBBox(float[] boxmin, float[] boxmax, [MarshalAs(UnmanagedType.U1)] bool arg3);
    }
    #endregion
    #endregion

    #region OnArray3dPoint

    #region IOn3dPointArray
    [Obsolete]
    [System.Reflection.DefaultMember("Item")]
    public interface IOn3dPointArray : IArrayOn3dPoint
    {
        /// <summary>
        /// bbox is passed by ref so the box can be filled in, or grown by the bGrowBox overload, in
        /// place.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBoundingBox(ref OnBoundingBox bbox);


        /// <summary>
        /// The bGrowBox flag is an int here, so any nonzero value acts as true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBoundingBox(ref OnBoundingBox bbox, int bGrowBox);

        /// <summary>
        /// Returns the box by value, so unlike the ref overloads there is no success flag.
        /// </summary>
        OnBoundingBox BoundingBox();

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBBox(double[] boxmin, double[] boxmax);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBBox(double[] boxmin, double[] boxmax, int bGrowBox);

        /// <summary>
        /// <para>Get bounding box </para>
        /// </summary>
        /// <param name="tight_bbox">
        ///<para>tight bounding box</para>
        ///</param>
        /// <returns>
        ///<para> true if successful.</para>
        ///</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetTightBoundingBox(ref OnBoundingBox tight_bbox);

        /// <summary>
        /// <para>Get bounding box.</para>
        /// </summary>
        /// <param name="tight_bbox">
        ///<para>tight bounding box</para>
        ///</param>
        /// <param name="bGrowBox">
        ///<para>if true then enlarge box to contain points</para>
        ///</param>
        /// <returns>
        ///<para>true if successful.</para>
        ///</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox);

        /// <summary>
        /// <para>Get bounding box.  If xform is not NULL, transformed point locations are used.</para>
        /// </summary>
        /// <param name="tight_bbox">
        ///<para>tight bounding box</para>
        ///</param>
        /// <param name="bGrowBox">
        ///<para>if true then enlarge box to contain points</para>
        ///</param>
        /// <param name="xform">
        ///<para>transformation to use</para>
        ///</param>
        /// <returns>
        ///<para>true if successful.</para>
        ///</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox, IOnXform xform);

        /// <summary>
        /// <para>GetClosestPoint</para>
        /// </summary>
        /// <param name="P">
        ///<para>3d point</para>
        ///</param>
        /// <param name="closest_point_index">
        ///<para> If true is returned, closest_point_index contains the  index of the closest point  in point_list to the test point "test".</para>
        ///</param>
        /// <returns>
        ///<para>true if closest test point is found. This function function returns false if every point in point_list is invalid.</para>
        ///</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetClosestPoint(IOn3dPoint P, ref int closest_point_index);

        /// <summary>
        /// <para>GetClosestPoint</para>
        /// </summary>
        /// <param name="P">
        ///<para>3d point</para>
        ///</param>
        /// <param name="closest_point_index">
        ///<para>index of the closest point in point_list to the test point "test"</para>
        ///</param>
        /// <param name="maximum_distance">
        ///<para>only points with with distance &lt; maximum_distance will be returned</para>
        ///</param>
        /// <returns>
        ///<para>true if closest test point is found. closest_point_index contains the  index of the closest point  in point_list to the test point "test". This function function returns false if every point in point_list is invalid or no point is within maximum distance</para>
        ///</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetClosestPoint(IOn3dPoint P, ref int closest_point_index, double maximum_distance);

    }
    #endregion
    #endregion

    #region OnArray3dVector

    #region IOn3dVectorArray
    [Obsolete]
    [System.Reflection.DefaultMember("Item")]
    public interface IOn3dVectorArray : IArrayOn3dVector
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBBox(double[] boxmin, double[] boxmax);

        /// <summary>
        /// As in IOn2fVectorArray, the grow flag is a one-byte bool, not an int.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetBBox(double[] boxmin, double[] boxmax, [MarshalAs(UnmanagedType.U1)] bool bGrowBow);
    }
    #endregion
    #endregion

    #endregion

#pragma warning disable 1591

  #region IOn quarternion, sphere, plane, box, transform, xform

  /// <summary>
  /// Chunk header fields of a 3DM file, exposed read-only. The paired m_do_crc16/m_crc16 and
  /// m_do_crc32/m_crc32 members keep separate values for each checksum width.
  /// </summary>
  [ObsoleteAttribute]
  public interface IOn3DM_CHUNK
  {
    /// <summary>
    /// Unsigned, so offsets and typecodes cover the full 32-bit range and never read as negative.
    /// </summary>
    uint m_offset { get; }
    uint m_typecode { get; }
    int m_value { get; }
    int m_do_length { get; }
    ushort m_do_crc16 { get; }
    ushort m_crc16 { get; }
    uint m_do_crc32 { get; }
    uint m_crc32 { get; }
  }

  /// <summary>
  /// Read-only ray: m_P is the start point and m_V the direction.
  /// </summary>
  [ObsoleteAttribute("See Rhino.Geometry.Ray3d for equivalent functionality")]
  public interface IOn3dRay
  {
    IOn3dPoint m_P { get; }
    IOn3dVector m_V { get; }
  }

  [ObsoleteAttribute]
  public interface IOn3dmAnnotationSettings
  {
    double m_dimscale { get; }
    double m_textheight { get; }
    double m_dimexe { get; }
    double m_dimexo { get; }
    double m_arrowlength { get; }
    double m_arrowwidth { get; }
    double m_centermark { get; }
    double m_dimdle { get; }
    double m_dimgap { get; }
    /// <summary>
    /// Units use the IOn.unit_system enum, while arrow type, formats and alignment stay plain ints.
    /// </summary>
    IOn.unit_system m_dimunits { get; }
    int m_arrowtype { get; }
    int m_angularunits { get; }
    int m_lengthformat { get; }
    int m_angleformat { get; }
    int m_textalign { get; }
    int m_resolution { get; }
    string m_facename { get; }

    /// <summary>
    /// The archive is passed by ref, matching the other Write and Dump members of this file.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);

    void Dump(ref OnTextLog text_log);
  }

  [ObsoleteAttribute]
  public interface IOn3dmApplication
  {
    string m_application_name { get; }
    string m_application_URL { get; }
    string m_application_details { get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();

    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);

    void Dump(ref OnTextLog arg1);
  }

  /// <summary>
  /// Every member is a read-only getter, so changes go through the replacement type named in the
  /// attribute.
  /// </summary>
  [ObsoleteAttribute("See Rhino.DocObjects.ConstructionPlane for equivalent functionality")]
  public interface IOn3dmConstructionPlane
  {
    IOnPlane m_plane { get; }
    double m_grid_spacing { get; }
    double m_snap_spacing { get; }
    int m_grid_line_count { get; }
    int m_grid_thick_frequency { get; }

    /// <summary>
    /// The getter result is marshalled as a one-byte bool, as for every bool property in this file.
    /// </summary>
    bool m_bDepthBuffer { [return: MarshalAs(UnmanagedType.U1)] get; }

    string m_name { get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);

    void Dump(ref OnTextLog text_log);

  }

  /// <summary>
  /// Grid defaults hold the same spacing and line-count fields as IOn3dmConstructionPlane, with no
  /// plane or name, plus display flags.
  /// </summary>
  [ObsoleteAttribute]
  public interface IOn3dmConstructionPlaneGridDefaults
  {
    double m_grid_spacing { get; }
    double m_snap_spacing { get; }
    int m_grid_line_count { get; }
    int m_grid_thick_frequency { get; }

    bool m_bShowGrid { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bShowGridAxes { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bShowWorldAxes { [return: MarshalAs(UnmanagedType.U1)] get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);

    void Dump(ref OnTextLog text_log);

  }

  /// <summary>
  /// Only serialisation is offered here; there is no IsValid or Dump.
  /// </summary>
  [ObsoleteAttribute("See Rhino.FileIO.File3dmSettings for equivalent functionality")]
  public interface IOn3dmIOSettings
  {
    bool m_bSaveTextureBitmapsInFile { [return: MarshalAs(UnmanagedType.U1)] get; }

    int m_idef_link_update { get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);
  }

  /// <summary>
  /// m_bHTML tells whether m_notes is to be read as HTML rather than plain text.
  /// </summary>
  [ObsoleteAttribute("See Rhino.FileIO.File3dmNotes for equivalent functionality")]
  public interface IOn3dmNotes
  {
    string m_notes { get; }

    bool m_bVisible { [return: MarshalAs(UnmanagedType.U1)] get; }

    bool m_bHTML { [return: MarshalAs(UnmanagedType.U1)] get; }

    /// <summary>
    /// The four ints give the notes window rectangle as left, top, right and bottom edges.
    /// </summary>
    int m_window_left { get; }
    int m_window_top { get; }
    int m_window_right { get; }
    int m_window_bottom { get; }
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();

    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);

    void Dump(ref OnTextLog arg1);
  }

  [ObsoleteAttribute]
  public interface IOn3dmPageSettings
  {
    int m_page_number { get; }

    /// <summary>
    /// All page sizes and margins are in millimetres, as the _mm suffix shows.
    /// </summary>
    double m_width_mm { get; }
    double m_height_mm { get; }
    double m_left_margin_mm { get; }
    double m_right_margin_mm { get; }
    double m_top_margin_mm { get; }
    double m_bottom_margin_mm { get; }
    string m_printer_name { get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid();

    /// <summary>
    /// This overload takes a text log, unlike the plain IsValid above.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive archive);
  }

  /// <summary>
  /// Groups the file-level property blocks; each one has its own Write, so this Write covers the
  /// set as a whole.
  /// </summary>
  [ObsoleteAttribute]
  public interface IOn3dmProperties
  {
    IOn3dmRevisionHistory m_RevisionHistory { get; }
    IOn3dmNotes m_Notes { get; }
    IOnWindowsBitmap m_PreviewImage { get; }
    IOn3dmApplication m_Application { get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);

    void Dump(ref OnTextLog arg1);
  }
	#endregion // _IOnquarternion_sphere_plane_box_transform_xform_h_
#pragma warning restore 1591
}
