using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Obsolete
  /// </summary>
  [Obsolete("See Rhino.Geometry.Intersect.Intersection for equivalent functionality")]
  public interface IOnMMX_POINT
  {
    /// <summary>
    /// The two intersecting meshes.
    /// </summary>
    IOnMESH_POINT m_A { get; }

    /// <summary>
    /// m_B is the second mesh's point and is paired with m_A.
    /// </summary>
    IOnMESH_POINT m_B { get; }

    TYPE m_type { get; }

    uint m_sn { get; }

    /// <summary>
    /// m_overlap_sn is a signed int, while m_sn is unsigned.
    /// </summary>
    int m_overlap_sn { get; }

    int m_MMX_Set_ID { get; }

    IOn3fPoint m_MMX_Set_PT { get; }

    int m_MeshVertex_ID { get; }

    IOnMESH_POINT MeshPoint { get; }

    /// <summary>
    /// Determines if an intersection event is valid.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log, double intersection_tolerance);

    /// <summary>
    /// 0 means no event, and 1 and 2 separate point and overlap events. Keep these values fixed for
    /// comparisons with m_type.
    /// </summary>
    public enum TYPE : int
    {
      no_mx_event = 0,
      mmx_point = 1,
      mmx_overlap = 2
    }
  }
}
