/*
 * Extends IOnBitmap with a read-only buffer size, an int m_free_buffer and an m_biffer_crc32
 * value.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public interface IOnEmbeddedBitmap : IOnBitmap
  {
    uint m_sizeof_buffer { get; }
    int m_free_buffer { get; }
    uint m_biffer_crc32 { get; }
  }
}
