/*
 * Declares queries on a binary archive's state: position, end test, read or write mode, byte
 * order, bad CRC count, mesh-saving flags, format versions and the current chunk. The nested
 * table_type enum names the table kinds an archive may be working on.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.FileIO.BinaryArchiveWriter and BinaryArchiveReader for equivalent functionality")]
  public interface IOnBinaryArchive
  {
    uint CurrentPosition();
    [return: MarshalAs(UnmanagedType.U1)]
    bool AtEnd();
    [return: MarshalAs(UnmanagedType.U1)]
    bool ReadMode();
    [return: MarshalAs(UnmanagedType.U1)]
    bool WriteMode();
    IOn.endian Endian();
    int BadCRCCount();
    [return: MarshalAs(UnmanagedType.U1)]
    bool Save3dmRenderMeshes();
    [return: MarshalAs(UnmanagedType.U1)]
    bool Save3dmAnalysisMeshes();
    int Archive3dmVersion();
    int ArchiveOpenNURBSVersion();
    uint ArchiveStartOffset();
    int GetCurrentChunk(ref On3DM_CHUNK chunk);

    /// <summary>
    /// The members take implicit values starting at 0 in declared order, so no_active_table is 0
    /// and the default, and inserting or reordering members shifts every later value.
    /// </summary>
    public enum table_type
    {
      no_active_table,
      properties_table,
      settings_table,
      bitmap_table,
      texture_mapping_table,
      material_table,
      linetype_table,
      layer_table,
      light_table,
      object_table,
      group_table,
      font_table,
      dimstyle_table,
      hatchpattern_table,
      instance_definition_table,
      historyrecord_table,
      user_table
    }
  }
}
