/*
 * Describes a component index as a read-only pair of a TYPE tag and an integer m_index, with bool
 * queries on whether it is set and which family of components the tag belongs to.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.ComponentIndex for equivalent functionality") ]
  public interface IOnCOMPONENT_INDEX
  {
    /// <summary>
    /// TYPE is backed by uint so no_type can hold 0xFFFFFFFF, which fits no int-backed enum; values
    /// are grouped by range, e.g. brep parts 1–5, mesh parts 11–14, dimension points 100–104.
    /// </summary>
    enum TYPE : uint
    {
      invalid_type 	= 0,
      brep_vertex 	= 1,
      brep_edge 	= 2,
      brep_face 	= 3,
      brep_trim 	= 4,
      brep_loop 	= 5,
      mesh_vertex 	= 11,
      meshtop_vertex 	= 12,
      meshtop_edge 	= 13,
      mesh_face       = 14,
      idef_part 	= 21,
      polycurve_segment	= 31,
      pointcloud_point = 41,
      group_member = 51,
      dim_linear_point = 100,
      dim_radial_point = 101,
      dim_angular_point = 102,
      dim_ordinate_point = 103,
      dim_text_point = 104,

      no_type = 0xFFFFFFFF,
    };

    /// <returns>
    ///   type (read only)
    /// </returns>
    TYPE m_type { get; }

    /// <returns>
    ///   m_index (read only)
    /// </returns>
    int m_index { get; }
    /// <summary>
    /// Each bool return is marshalled as a one-byte value rather than the default four-byte Win32
    /// BOOL.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsSet();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsMeshComponentIndex();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsBrepComponentIndex();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsIDefComponentIndex();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsPolyCurveComponentIndex();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsGroupMemberComponentIndex();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsPointCloudComponentIndex();
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsAnnotationComponentIndex();
  }
}
