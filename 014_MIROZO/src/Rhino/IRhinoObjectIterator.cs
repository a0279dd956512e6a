using System;
using System.Diagnostics.CodeAnalysis;

namespace MIROZO.Rhino
{
#pragma warning disable 1591
  [Obsolete("See Rhino.RhinoDoc for equivalent functionality")]
  public interface IRhinoObjectIterator
  {
    /// <summary>
    /// Document the iterator walks.
    /// </summary>
    IRhinoDoc m_doc { get; }

    /// <summary>
    /// The object category to return.
    /// </summary>
    public enum object_category
    {
      /// <summary>Only include active objects, not reference.</summary>
      active_objects = 1,
      /// <summary>Only include reference objects, not active.</summary>
      reference_objects = 2,
      /// <summary>Include active AND reference objects.</summary>
      active_and_reference_objects = 3,
    }

    /// <summary>
    /// Single states are distinct bits, and the combined values are their bitwise unions.
    /// </summary>
    public enum object_state : uint
    {
      normal_objects = 1,
      locked_objects = 2,
      hidden_objects = 4,
      idef_objects = 8, // idef objects - hide from docev traversal
      deleted_objects = 16,

      /// <summary>
      /// 3 is normal (1) plus locked (2).
      /// </summary>
      normal_or_locked_objects = 3,
      /// <summary>
      /// 7 is normal (1), locked (2) and hidden (4), so idef (8) and deleted (16) are left out.
      /// </summary>
      undeleted_objects = 7,               // anything not deleted
      /// <summary>
      /// All 32 bits are set, so every state flag, including ones added later, matches.
      /// </summary>
      all_objects = 0xFFFFFFFF,
    }
  }
#pragma warning restore 1591
}
