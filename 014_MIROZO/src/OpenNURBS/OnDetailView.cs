/*
 * Wraps a native ON_DetailView as an OnGeometry and keeps typed pointers alongside the base
 * class's copies. WrapNativePointer picks a const or writable wrap, SetPointers updates both
 * levels together, and Dispose clears the typed pointers before handing release to the base.
 */
using System;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Geometry.DetailView for equivalent functionality")]
  public partial class OnDetailView : OnGeometry, IOnDetailView
  {
    internal unsafe ON_DetailView* m_ptr;
    internal unsafe ON_DetailView* m_cptr;

    /// <summary>
    /// Starts with both typed pointers null. The base is disposed if setup fails.
    /// </summary>
    protected unsafe OnDetailView(ValueType s)
      : base(s)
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
        if (!success) base.Dispose(true);
      }
    }

    /// <summary>
    /// Forwards the pointers, cast to ON_Geometry*, so the base class and this class refer to the
    /// same native object.
    /// </summary>
    internal unsafe void SetPointers(ON_DetailView* cptr, ON_DetailView* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    ///<summary>
    /// wraps a C++ pointer to a ON_DetailView object
    /// WARNING!!!!  Use this function t your own peril, only use it with a
    /// pointer carefully acquired via a call to a RunCommand option callback
    /// </summary>
    public static unsafe OnDetailView WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, Object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        // Const wraps never delete.
        return new OnDetailView((ON_DetailView*)ptr.ToPointer(), owner);
      }
      return new OnDetailView((ON_DetailView*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the four-argument overload but with no owner to keep alive. A null pointer yields
    /// null rather than a wrapper.
    /// </summary>
    public static unsafe OnDetailView WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        return new OnDetailView((ON_DetailView*)ptr.ToPointer(), null);
      }
      return new OnDetailView((ON_DetailView*)ptr.ToPointer(), doDelete, null);
    }

    private unsafe void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// The finally block makes base.Dispose(true) run even if clearing throws. The finalizer path
    /// goes straight to the base.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.ClearPointers();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
