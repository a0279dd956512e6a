/*
 * Wraps a native surface tree Bezier on top of the OnBezierSurface base wrapper and keeps its own
 * typed copies of the pointer given to the base. The base receives the pointer and the ownership
 * settings at construction. This class adds pointer bookkeeping, the WrapNativePointer factories,
 * and a disposal that clears its own pointers before calling the base Dispose.
 */
using System;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnSurfaceTreeBezier : OnBezierSurface, IOnSurfaceTreeBezier
  {
    internal unsafe ON_SurfaceTreeBezier* m_ptr;
    internal unsafe ON_SurfaceTreeBezier* m_cptr;

    internal unsafe OnSurfaceTreeBezier(ON_SurfaceTreeBezier* ptr, object owner)
      : base((ON_BezierSurface*) ptr, owner)
    {
      // If storing the pointers does not finish, the already built base part is disposed.
      bool flag = false;
      try
      {
        this.m_cptr = ptr;
        this.m_ptr = (ON_SurfaceTreeBezier*) 0L;
        flag = true;
      }
      finally
      {
        if (!flag)
          base.Dispose(true);
      }
    }

    internal unsafe OnSurfaceTreeBezier(ON_SurfaceTreeBezier* ptr, bool handleDelete, object owner)
      : base((ON_BezierSurface*) ptr, handleDelete, owner)
    {
      bool flag = false;
      try
      {
        // Both typed pointers are set, and ownership is whatever handleDelete gave the base.
        this.m_ptr = ptr;
        this.m_cptr = ptr;
        flag = true;
      }
      finally
      {
        if (!flag)
          base.Dispose(true);
      }
    }

    internal unsafe void SetPointers(ON_SurfaceTreeBezier* cptr, ON_SurfaceTreeBezier* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
      // The base pointers are replaced too, so both levels refer to the same native object.
      base.m_cptr = (ON_BezierSurface*) cptr;
      base.m_ptr = (ON_BezierSurface*) ptr;
    }

    public static unsafe OnSurfaceTreeBezier WrapNativePointer(
      IntPtr ptr,
      bool isConst,
      bool doDelete,
      object owner)
    {
      // A zero pointer gives null, a const pointer gives a view, and doDelete is used only for
      // mutable pointers.
      return !(ptr == IntPtr.Zero) ? (!isConst ? new OnSurfaceTreeBezier((ON_SurfaceTreeBezier*) ptr.ToPointer(), doDelete, owner) : new OnSurfaceTreeBezier((ON_SurfaceTreeBezier*) ptr.ToPointer(), owner)) : (OnSurfaceTreeBezier) null;
    }

    public static unsafe OnSurfaceTreeBezier WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete) => !(ptr == IntPtr.Zero) ? (!isConst ? new OnSurfaceTreeBezier((ON_SurfaceTreeBezier*) ptr.ToPointer(), doDelete, (object) null) : new OnSurfaceTreeBezier((ON_SurfaceTreeBezier*) ptr.ToPointer(), (object) null)) : (OnSurfaceTreeBezier) null;

    private unsafe void ClearPointers()
    {
      this.m_ptr = (ON_SurfaceTreeBezier*) 0L;
      this.m_cptr = (ON_SurfaceTreeBezier*) 0L;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // The typed pointers are cleared first, and the finally makes sure base disposal still
          // runs.
          this.m_ptr = (ON_SurfaceTreeBezier*) 0L;
          this.m_cptr = (ON_SurfaceTreeBezier*) 0L;
        }
        finally
        {
          base.Dispose(disposing);
        }
      }
      else
        base.Dispose(disposing);
    }
  }
}
