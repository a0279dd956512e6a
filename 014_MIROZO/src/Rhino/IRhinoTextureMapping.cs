/*
 * Extends IOnTextureMapping with get-only sort and remap indices, plus deleted and reference
 * checks.
 */
using MIROZO.OpenNURBS;

using System;

namespace MIROZO.Rhino
{
  [Obsolete]
  public interface IRhinoTextureMapping : IOnTextureMapping
  {
    int m_sort_index { get; }
    int m_remap_index { get; }

    // Methods

    bool IsDeleted();
    bool IsReference();
  }
}
