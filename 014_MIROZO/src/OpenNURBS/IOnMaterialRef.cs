/*
 * Describes a material reference made of the material source, a plug-in id, and front and
 * back-face material ids and indices. A reference can be compared with another reference and
 * written to a binary archive.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  public interface IOnMaterialRef
  {
    /// <summary>
    /// Get the material id and index (if available)
    /// </summary>
    IOn.object_material_source m_material_source { get; }

    Guid m_plugin_id { get; }

    Guid m_material_id { get; }

    /// <summary>
    /// The back-face id and index pair up with the front-face fields above them.
    /// </summary>
    Guid m_material_backface_id { get; }

    int m_material_index { get; }

    int m_material_backface_index { get; }

    int Compare(IOnMaterialRef other);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive archive);
  }
}
