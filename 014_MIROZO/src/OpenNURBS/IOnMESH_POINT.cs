/*
 * Describes an obsolete, read-only point on a mesh: the mesh it came from, a component index, edge
 * and face indices, a 3d point, parameters read through an indexer named m_t, and a serial number,
 * with validity and triangle queries.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Obsolete
  /// </summary>
  [Obsolete]
  public interface IOnMESH_POINT
  {
    // Pointer to the generating ON_Mesh
    IOnMesh m_mesh { get; }

    double m_et { get; }

    IOnCOMPONENT_INDEX m_ci { get; }

    int m_edge_index { get; }

    int m_face_index { get; }

    sbyte m_Triangle { get; }

    //////////
    // 3d point
    IOn3dPoint m_P { get; }

    // m_t[] parameters
    [IndexerName("m_t")]
    double this[int index1] { get; }

    uint m_sn { get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IsValid(OnTextLog text_log);

    /// <summary>
    /// GetTriangle reports its triangle either as three points or as three indices, filled through
    /// ref arguments, and returns a bool success flag.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTriangle(ref On3dPoint ptA, ref On3dPoint ptB, ref On3dPoint ptC);

    [return: MarshalAs(UnmanagedType.U1)]
    bool GetTriangle(ref int idxA, ref int idxB, ref int idxC);
  }
}
