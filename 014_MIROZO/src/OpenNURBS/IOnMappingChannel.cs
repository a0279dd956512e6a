/*
 * Describes an obsolete mapping channel made of a mapping id, an index, a channel id and an object
 * transform, with an int comparison against another channel and writing to a binary archive.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Obsolete
  /// </summary>
  [Obsolete]
  public interface IOnMappingChannel
  {
    Guid m_mapping_id { get; }
    int m_mapping_index { get; }
    int m_mapping_channel_id { get; }

    IOnXform m_object_xform { get; }

    int Compare(IOnMappingChannel other);

    [return: MarshalAs(UnmanagedType.U1)]
    bool Write(ref OnBinaryArchive archive);
  }
}
