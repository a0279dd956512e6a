/*
 * Describes a mapping reference that pairs a plug-in id with an array of mapping channels. A
 * channel can be looked up by mapping id or by channel id, and the reference can be compared or
 * written to an archive.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  public interface IOnMappingRef
  {
    Guid m_plugin_id { get; }
    IArrayOnMappingChannel m_mapping_channels { get; }

    int Compare(IOnMappingRef other);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive archive);

    IOnMappingChannel MappingChannel(ref Guid mapping_id);
    IOnMappingChannel MappingChannel(int mapping_channel_id);
  }
}
