/*
 * Wraps a native point so it can be used where a geometry wrapper is expected; it adds no queries
 * of its own. The protected constructor starts with null pointers, and SetPointers later attaches
 * the native point and forwards the pair to the geometry base. WrapNativePointer builds const or
 * writable wrappers. Dispose clears the typed pointers on the disposing path before the base runs.
 */
using System;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// See Rhino.Geometry.Point for equivalent functionality
  /// </summary>
  [Obsolete("See Rhino.Geometry.Point for equivalent functionality")]
  public partial class OnPoint : OnGeometry, IOnPoint
  {
    internal unsafe ON_Point* m_ptr;
    internal unsafe ON_Point* m_cptr;

    protected unsafe OnPoint( System.ValueType s ) : base(s)
    {
      bool success = false;
      try
      {
        m_ptr = null;
        m_cptr = null;
        success = true;
      }
      finally
      {
        if (!success)
          base.Dispose(true);
      }
    }

    internal unsafe void SetPointers(ON_Point* cptr, ON_Point* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      // Forwarding to the geometry base keeps both levels pointing at the same native point.
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// Zero pointer gives null; for const wrappers doDelete is unused.
    /// </summary>
    public static unsafe OnPoint WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      else if (isConst)
        return new OnPoint((ON_Point*)ptr.ToPointer(), owner);
      else
        return new OnPoint((ON_Point*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnPoint WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      else if (isConst)
        return new OnPoint((ON_Point*)ptr.ToPointer(), null);
      else
        return new OnPoint((ON_Point*)ptr.ToPointer(), doDelete, null);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool A_0)
    {
      // Fields are cleared only when disposing; the base dispose runs in every case.
      if(A_0)
      {
        try
        {
          m_ptr = (ON_Point*)null;
          m_cptr = (ON_Point*)null;
        }
        finally
        {
          base.Dispose(A_0);
        }
      }
      else
      {
        base.Dispose(A_0);
      }
    }
  }
}
