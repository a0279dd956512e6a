/*
 * Describes an obsolete mapping tag holding a mapping id, a CRC, a mesh transform and a
 * texture-mapping type. It supports writing to an archive, a text dump, tests for a set or default
 * surface-parameter tag, and comparisons.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Obsolete
  /// </summary>
  [Obsolete("See Rhino.Render.MappingTag for equivalent functionality")]
  public interface IOnMappingTag
  {
    Guid m_mapping_id { get; }
    uint m_mapping_crc { get; }
    IOnXform m_mesh_xform { get; }
    IOnTextureMapping.TYPE m_mapping_type { get; }

    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive arg1);

    void Dump(ref OnTextLog arg1);

    int Compare(IOnMappingTag other);

    /// <summary>
    /// The Compare overloads add flags one at a time, named for the id, the CRC and the transform.
    /// Each flag is a bool marshalled as a single byte, like the bool return values.
    /// </summary>
    int Compare(IOnMappingTag other,
      [MarshalAs(UnmanagedType.U1)]bool bCompareId);

    int Compare(IOnMappingTag other, [MarshalAs(UnmanagedType.U1)]bool bCompareId,
      [MarshalAs(UnmanagedType.U1)]bool bCompareCRC);

    int Compare(IOnMappingTag other, [MarshalAs(UnmanagedType.U1)]bool bCompareId,
      [MarshalAs(UnmanagedType.U1)]bool bCompareCRC,
      [MarshalAs(UnmanagedType.U1)]bool bCompareXform);

    // returns false for default tag
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsSet();

    // returns true for default surface parameter mapping tag
    [return: MarshalAs(UnmanagedType.U1)]
    bool IsDefaultSurfaceParameterMapping();
  }
}
