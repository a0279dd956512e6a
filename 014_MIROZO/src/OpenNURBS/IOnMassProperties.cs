using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  //////////
  // ON_MassProperties store volume, area, centroid, and
  // area and volume moments of inertia.
  /// <summary>
  /// Obsolete
  /// </summary>
  [Obsolete("See Rhino.Geometry.AreaMassProperties and VolumeMassProperties for equivalent functionality")]
  public interface IOnMassProperties
  {
    /// <summary>
    /// 0 = unset, 1 = volume, 2 = area, 3 = point cloud
    /// </summary>
    int m_mass_type { get; }

    /// <summary>
    /// For 64-bit alignment, set to 0
    /// </summary>
    int m__reserved { get; }

    /// <summary>
    /// m_mass is set
    /// </summary>
    bool m_bValidMass { [return: MarshalAs(UnmanagedType.U1)]get; }

    /// <summary>
    /// All centroid terms are set
    /// </summary>
    bool m_bValidCentroid { [return: MarshalAs(UnmanagedType.U1)]get; }

    /// <summary>
    /// First moments and mass are set
    /// </summary>
    bool m_bValidFirstMoments { [return: MarshalAs(UnmanagedType.U1)]get; }

    /// <summary>
    /// Second moments and mass are set
    /// </summary>
    bool m_bValidSecondMoments { [return: MarshalAs(UnmanagedType.U1)]get; }

    /// <summary>
    /// Product moments and mass are set
    /// </summary>
    bool m_bValidProductMoments { [return: MarshalAs(UnmanagedType.U1)]get; }

    /// <summary>
    /// For 64-bit alignment, set to false
    /// </summary>
    bool m__bReserved1 { [return: MarshalAs(UnmanagedType.U1)]get; }

    /// <summary>
    /// For 64-bit alignment, set to false
    /// </summary>
    bool m__bReserved2 { [return: MarshalAs(UnmanagedType.U1)]get; }

    /// <summary>
    /// For 64-bit alignment, set to false
    /// </summary>
    bool m__bReserved3 { [return: MarshalAs(UnmanagedType.U1)]get; }

    /// <summary>
    /// Every value below has an _err partner holding its error estimate. Read the two together.
    /// </summary>
    double m_mass { get; }
    double m_mass_err { get; }

    // all moments are about the point m_world_x,m_world_y,m_world_z
    double m_x0 { get; }
    /// <summary>
    /// The x0, y0 and z0 terms are paired with their own error terms, as stated above.
    /// </summary>
    double m_x0_err { get; }

    double m_y0 { get; }
    double m_y0_err { get; }

    double m_z0 { get; }
    double m_z0_err { get; }

    // This is the point about which all moments are calculated
    double m_world_x { get; }
    /// <summary>
    /// The world point coordinates also carry error terms, and every moment is taken about this
    /// point.
    /// </summary>
    double m_world_x_err { get; }

    double m_world_y { get; }
    double m_world_y_err {  get; }

    double m_world_z { get; }
    double m_world_z_err { get; }

    // World coordinate frame Moments
    double m_world_xx { get; }
    /// <summary>
    /// The world frame moments come as three diagonal terms, xx, yy and zz, and three product
    /// terms, xy, yz and zx.
    /// </summary>
    double m_world_xx_err { get; }

    double m_world_yy { get; }
    double m_world_yy_err { get; }

    double m_world_zz { get; }
    double m_world_zz_err { get; }

    double m_world_xy { get; }
    double m_world_xy_err { get; }

    double m_world_yz { get; }
    double m_world_yz_err { get; }

    double m_world_zx { get; }
    double m_world_zx_err { get; }

    // Centroid Coordinate Frame Second Moments
    double m_ccs_xx { get; }
    /// <summary>
    /// The centroid frame second moments follow the same six-term layout as the world frame.
    /// </summary>
    double m_ccs_xx_err { get; }

    double m_ccs_yy { get; }
    double m_ccs_yy_err { get; }

    double m_ccs_zz { get; }
    double m_ccs_zz_err { get; }

    double m_ccs_xy { get; }
    double m_ccs_xy_err { get; }

    double m_ccs_yz { get; }
    double m_ccs_yz_err { get; }

    double m_ccs_zx { get; }
    double m_ccs_zx_err { get; }

    /// <summary>
    /// These eight reserved doubles hold layout places. Do not remove or reorder them.
    /// </summary>
    double m__reserved1 { get; }
    double m__reserved2 { get; }
    double m__reserved3 { get; }
    double m__reserved4 { get; }
    double m__reserved5 { get; }
    double m__reserved6 { get; }
    double m__reserved7 { get; }
    double m__reserved8 { get; }

    void Dump(ref OnTextLog dump);

    On3dPoint Centroid();

    /// <summary>
    /// Length, Area and Volume are all present. The applicable one depends on m_mass_type, which is
    /// 0 unset, 1 volume, 2 area, 3 point cloud.
    /// </summary>
    double Length();

    double Area();
    double Volume();

    On3dVector WorldCoordFirstMoments();
    On3dVector WorldCoordSecondMoments();
    On3dVector WorldCoordMomentsOfInertia();
    On3dVector WorldCoordRadiiOfGyration();

    /// <summary>
    /// One overload returns a new matrix, and the other takes an existing matrix argument.
    /// </summary>
    OnMatrix WorldCoordIntertiaMatrix();
    OnMatrix WorldCoordIntertiaMatrix(OnMatrix matrix);

    /// <summary>
    /// The three principal moments and their axes are written through ref pairs, xx with Ax, and so
    /// on. The bool reports success.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool WorldCoordPrincipalMoments(
      ref double pxx, ref On3dVector Ax,
      ref double pyy, ref On3dVector Ay,
      ref double pzz, ref On3dVector Az
      );


    // centroid coordinate frame
    On3dVector CentroidCoordSecondMoments();
    /// <summary>
    /// This is the centroid frame counterpart of the world frame vectors above.
    /// </summary>
    On3dVector CentroidCoordMomentsOfInertia();
    On3dVector CentroidCoordRadiiOfGyration();

    OnMatrix CentroidCoordIntertiaMatrix();
    OnMatrix CentroidCoordIntertiaMatrix(OnMatrix matrix);

    /// <summary>
    /// It has the same ref output layout as WorldCoordPrincipalMoments, but in the centroid frame.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool CentroidCoordPrincipalMoments(
      ref double pxx, ref On3dVector Ax,
      ref double pyy, ref On3dVector Ay,
      ref double pzz, ref On3dVector Az
      );
  }
}
