/*
 * Declares obsolete interface contracts for Rhino document data: event watchers, file types and
 * write options, GDI paths, grips, groups, hatches, hatch patterns, and history records with their
 * tables. Nothing here has behavior; implementers supply it, and most attributes point callers to
 * RhinoCommon replacements. Table interfaces pair a count method with an int indexer, and their
 * Find methods return an int index that callers then pass to the indexer. Many bool returns and
 * parameters carry MarshalAs(U1), so they cross native boundaries as one byte instead of the
 * default four-byte Win32 BOOL.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
  #region IRhino
  /// <summary>
  /// Obsolete with only a message makes uses compile with a warning, not an error, so existing
  /// callers still build.
  /// </summary>
  [Obsolete("See Document and Application events in RhinoCommon for equivalent functionality")]
  public interface IRhinoEventWatcher
  {
    /// <summary>
    /// Because the underlying type is uint, the enum is 4 bytes whatever its members; the force
    /// member names the largest uint value, and event_id_none (0) equals default(event_id).
    /// </summary>
    public enum event_id : uint
    {
      event_id_none = 0,

      event_id_force_4byte_size = 0xFFFFFFFF
    }

    /// <summary>
    /// U1 marshals the return as a single byte, so a native one-byte bool reads correctly; without
    /// it the marshaler would expect four bytes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsEnabled();

    uint SerialNumber();

    /// <summary>
    /// These table-event enums number implicitly from 0: here dimstyle_added is 0 and
    /// dimstyle_current is 5, so stored or cast integers must follow this order.
    /// </summary>
    public enum dimstyle_event
    {
      dimstyle_added,
      dimstyle_deleted,
      dimstyle_undeleted,
      dimstyle_modified,
      dimstyle_sorted,
      dimstyle_current
    };
    public enum font_event
    {
      font_added,
      font_deleted,
      font_undeleted,
      font_modified,
      font_sorted,
      font_current
    };
    /// <summary>
    /// Unlike dimstyle, font, hatchpattern, layer, linetype, material and texture_mapping events,
    /// this enum has no current member and ends at group_sorted = 4; idef and light events do the
    /// same.
    /// </summary>
    public enum group_event
    {
      group_added,
      group_deleted,
      group_undeleted,
      group_modified,
      group_sorted,
    };
    public enum hatchpattern_event
    {
      hatchpattern_added,
      hatchpattern_deleted,
      hatchpattern_undeleted,
      hatchpattern_modified,
      hatchpattern_sorted,
      hatchpattern_current
    };
    public enum idef_event
    {
      idef_added,
      idef_deleted,
      idef_undeleted,
      idef_modified,
      idef_sorted,
    };
    public enum layer_event
    {
      layer_added,
      layer_deleted,
      layer_undeleted,
      layer_modified,
      layer_sorted,
      layer_current
    };
    public enum light_event
    {
      light_added,
      light_deleted,
      light_undeleted,
      light_modified,
      light_sorted,
    };
    public enum linetype_event
    {
      linetype_added,
      linetype_deleted,
      linetype_undeleted,
      linetype_modified,
      linetype_sorted,
      linetype_current
    };
    public enum material_event
    {
      material_added,
      material_deleted,
      material_undeleted,
      material_modified,
      material_sorted,
      material_current
    };
    public enum texture_mapping_event
    {
      texture_mapping_added,
      texture_mapping_deleted,
      texture_mapping_undeleted,
      texture_mapping_modified,
      texture_mapping_sorted,
      texture_mapping_current
    };
    /// <summary>
    /// The first seven members run 0 to 6 (end_redo = 6), but purge_record is pinned to 86, so
    /// integers 7 through 85 map to no named value.
    /// </summary>
    public enum undo_event
    {
      no_undo_event,
      begin_recording,
      end_recording,
      begin_undo,
      end_undo,
      begin_redo,
      end_redo,
      purge_record = 86
    };
  }
  #endregion

  #region IRhinoFileType
  [Obsolete]
  public interface IRhinoFileType
  {
    string FileTypeDescription();
    string FileTypeExtension(int index);
    Guid FileTypePlugInID();
  }
  #endregion

  #region IRhinoFileWriteOptions
  [Obsolete("See Rhino.FileIO.FileWriteOptions for equivalent functionality")]
  public interface IRhinoFileWriteOptions
  {
    /// <summary>
    /// The values are sequential, not bit flags: TransformMode | RenderMeshesMode gives 3, which is
    /// PreviewMode. Mode() therefore tests one mode at a time. ModeCount (13) equals the number of
    /// modes before it and can serve as a loop bound, and the force member is not a mode.
    /// </summary>
    public enum ModeFlag : uint
    {
      SelectedMode = 0,
      TransformMode = 1,
      RenderMeshesMode = 2,
      PreviewMode = 3,
      BitmapsMode = 4,
      HistoryMode = 5,
      AsVersion2 = 6,
      AsVersion3 = 7,
      AsTemplate = 8,
      BatchMode = 9,
      GeometryOnly = 10,
      InstallPlugin = 11,
      SaveUserData = 12,

      ModeCount = 13,

      force_32bit_write_options = 0xFFFFFFFF
    };

    [return: MarshalAs(UnmanagedType.U1)]
    bool Mode(ModeFlag arg1);

    IOnXform GetTransform();
  }
  #endregion

  #region IRhinoGDIPath
  [Obsolete]
  public interface IRhinoGDIPath
  {
    /// <summary>
    /// Point(idx) and Type(idx) take the same index, bounded by Count().
    /// </summary>
    Point[] m_points {get;}
    byte[] m_types { get; }

    int Count();
    Point Point(int idx);
    byte Type(int idx);
  }
  #endregion

  #region IRhinoGetMeshes
  [Obsolete]
  public interface IRhinoGetMeshes : IRhinoGet
  {
    int MeshCount();
  }
  #endregion

  #region IRhinoGripDirections
  [Obsolete]
  public interface IRhinoGripDirections
  {
    IOn3dVector m_X { get; }
    IOn3dVector m_Y { get; }
    IOn3dVector m_Z { get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsSet();
  }
  #endregion

  #region IRhinoGripsEnabler
  [Obsolete]
  public interface IRhinoGripsEnabler
  {
    Guid m_grips_id { get; }
  }
  #endregion

  #region IRhinoGroup
  [Obsolete("See Rhino.DocObjects.Tables.GroupTable for equivalent functionality")]
  public interface IRhinoGroup : IOnGroup
  {
    int m_sort_index { get; }
    int m_remap_index { get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsDeleted();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsReference();

    /// <summary>
    /// The result comes back through an out array, so the caller passes no preallocated storage.
    /// </summary>
    void Members(out MRhinoObject[] members);
  }
  #endregion

  #region IRhinoGroupGeometry
  [Obsolete]
  public    interface IRhinoGroupGeometry : IOnGeometry
  {
    IRhinoGroup m_group { get; }
    IOnBoundingBox m_bbox { get; }
  }
  #endregion

  #region IRhinoGroupObject
  [Obsolete]
  public    interface IRhinoGroupObject : IRhinoObject
  {
    IRhinoGroup Group();
    int MemberCount();
    MRhinoObject Member(int arg1);

    MRhinoObject Member(IOnCOMPONENT_INDEX arg1);
  }
  #endregion

  #region IRhinoGroupTable
  [Obsolete("See Rhino.DocObjects.Tables.GroupTable for equivalent functionality")]
  public interface IRhinoGroupTable  
  {
    /// <summary>
    /// Pair this indexer with GroupCount() for iteration, or with an index returned by FindGroup.
    /// </summary>
    IRhinoGroup this[int index] { get; }

    MRhinoDoc Document();
    int GroupCount();

    int FindGroup(string group_name);

    /// <summary>
    /// The parameter-level MarshalAs makes the flag cross the boundary as one byte, like the U1
    /// bool returns.
    /// </summary>
    int FindGroup(string group_name, [MarshalAs(UnmanagedType.U1)] bool bIgnoreDeletedGroups);
  }
  #endregion

  #region IRhinoHatch
  [Obsolete("See Rhino.DocObjects.HatchObject for equivalent functionality")]
  public interface IRhinoHatch : IRhinoObject
  {
    int PatternIndex();
    double PatternRotation();
    double PatternScale();
    IOnHatchPattern.eFillType FillType();
    IOnHatch Hatch();
  }
  #endregion

  #region IRhinoHatchPattern

  [Obsolete("See Rhino.DocObjects.HatchPattern for equivalent functionality")]
  public interface IRhinoHatchPattern : IOnHatchPattern
  {
    int m_remap_index { get; }
    int m_sort_index { get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsDeleted();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsReference();
    int Index();

    /// <summary>
    /// Colors are passed as raw uint values, not System.Drawing.Color.
    /// </summary>
    void DrawPattern(System.Drawing.IDeviceContext pDC, Rectangle rect, double angle, uint bkColor, uint fgColor);
  }
  #endregion

  #region IRhinoHatchPatternTable
  [Obsolete("See Rhino.DocObjects.Tables.HatchPatternTable for equivalent functionality")]
  public interface IRhinoHatchPatternTable
  {
    IRhinoHatchPattern this[int index] { get; }

    MRhinoDoc Document();
    /// <summary>
    /// The pattern is passed by ref, so the implementation may fill or replace the caller's
    /// instance.
    /// </summary>
    void GetDefaultHatchPatternProperties(ref OnHatchPattern pattern);
    int HatchPatternCount();
    IRhinoHatchPattern CurrentHatchPattern();
    int CurrentHatchPatternIndex();
    int FindHatchPattern(Guid hatchpattern_id);

    /// <summary>
    /// The Guid and name lookups each have an overload with a one-byte bIgnoreDeleted flag, and all
    /// of them return an int index for the table indexer.
    /// </summary>
    int FindHatchPattern(Guid hatchpattern_id, [MarshalAs(UnmanagedType.U1)] bool bIgnoreDeleted);
    int FindHatchPattern(string name);
    int FindHatchPattern(string name, [MarshalAs(UnmanagedType.U1)] bool bIgnoreDeleted);
    void GetUnusedHatchPatternName(ref string result);
    /// <summary>
    /// Both GetSortedList overloads return a new array through out, and the second adds the
    /// bIgnoreDeleted filter.
    /// </summary>
    void GetSortedList(out IRhinoHatchPattern[] sorted_list);

    void GetSortedList(out IRhinoHatchPattern[] sorted_list, [MarshalAs(UnmanagedType.U1)] bool bIgnoreDeleted);

    /// <summary>
    /// The three overloads differ only in trailing colors: the shortest omits both, the next adds
    /// bkColor, and the last adds fgColor.
    /// </summary>
    void DrawPattern(int idx, System.Drawing.IDeviceContext pDC, Rectangle rect, double angle);
    void DrawPattern(int idx, System.Drawing.IDeviceContext pDC, Rectangle rect, double angle, uint bkColor);
    void DrawPattern(int idx, System.Drawing.IDeviceContext pDC, Rectangle rect, double angle, uint bkColor, uint fgColor);
  }
  #endregion

  #region IRhinoHistoryRecord
  [Obsolete]
  public interface IRhinoHistoryRecord
  {
    IOnHistoryRecord m_hr { get; }

    /// <summary>
    /// The GetRhinoObjRef overloads look up a reference either from an IOnObjRef or from an int
    /// value_id. They write it into the ref argument and report success through the bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetRhinoObjRef(IOnObjRef or,ref MRhinoObjRef objref);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetRhinoObjRef(int value_id,ref MRhinoObjRef objref);
    
    /// <summary>
    /// The int return pairs with the ref list argument, which receives the references for the given
    /// value_id.
    /// </summary>
    int GetRhinoObjRefList(int value_id,ref ArrayMRhinoObjRef objref_list);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetRhinoPointOnObject(IRhinoObjRef or, ref On3dPoint point);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetRhinoPointOnObject(IOnObjRef or, ref On3dPoint point);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetRhinoPointOnObject(int value_id, ref On3dPoint point);

    MRhinoCommand Command();
    int HistoryVersion();
    Guid HistoryRecordId();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsAntecedent(Guid object_uuid);
    /// <summary>
    /// Both overloads return an int and write the antecedent ids into the ref argument, either as
    /// an OnUuidList or as a Guid array.
    /// </summary>
    int GetAntecedents(ref OnUuidList uuid_list);
    int GetAntecedents(ref Guid[] uuid_list);
    void Report(ref OnTextLog text_log);
    int RecordIndex();
    int m_remap_index { get; }
  }
  #endregion

  #region IRhinoHistoryRecordTable
  [Obsolete]
  public interface IRhinoHistoryRecordTable
  {
    MRhinoDoc Document();

    [return: MarshalAs(UnmanagedType.U1)]
    bool HistoryRecordingEnabled();

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsHistoryDescendant(IRhinoObject antecedent_object, Guid descendant_uuid);
    /// <summary>
    /// Descendant ids come back through the ref Guid array, and the int return goes with it.
    /// </summary>
    int GetHistoryDescendants(IRhinoObject antecedent_object, ref Guid[] uuid_list);
    int HistoryRecordCount();
    /// <summary>
    /// Valid indices for this indexer are bounded by HistoryRecordCount().
    /// </summary>
    IRhinoHistoryRecord this[int index] { get; }
  }
  #endregion
}
