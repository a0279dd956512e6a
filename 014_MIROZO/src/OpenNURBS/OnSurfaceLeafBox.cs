/*
 * Wraps a native surface leaf box with the same owned-or-view pointer scheme as the other
 * wrappers. m_cptr feeds every query, and m_ptr is the only pointer release frees, and only while
 * m_bDoDelete is set. The public constructor allocates and builds an empty box that this wrapper
 * owns. Queries cover validity, height, point containment, side equations, and distance tests
 * against leaf boxes, curve leaf boxes, bounding boxes, lines and points. Each overload casts the
 * interface argument to its concrete wrapper and passes that wrapper's const pointer to native
 * code.
 */
using System;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Bounding box for a surface leaf with normal and a CV for sorting.
  /// </summary>
  [Obsolete]
  public partial class OnSurfaceLeafBox : IOnSurfaceLeafBox, IDisposable
  {
    /// <summary>
    /// Freed on release while m_bDoDelete is set, and null in views built from a const pointer.
    /// </summary>
    internal unsafe ON_SurfaceLeafBox* m_ptr;
    /// <summary>
    /// Used by every query and returned by InternalPointer.
    /// </summary>
    internal unsafe ON_SurfaceLeafBox* m_cptr;
    internal object m_pOwnerObject;
    /// <summary>
    /// When true, release destroys and frees the object behind m_ptr.
    /// </summary>
    internal bool m_bDoDelete;

    /// <summary>
    /// constructs an empty surface leaf box.
    /// </summary>
    public unsafe OnSurfaceLeafBox()
    {
      this.m_bDoDelete = true;
      // Memory is allocated first and the empty box is built into it. The same byte count is
      // passed to delete on failure and on release.
      ON_SurfaceLeafBox* n = (ON_SurfaceLeafBox*) Module1.Allocate(376UL);
      ON_SurfaceLeafBox* surfaceLeafBoxPtr;
      try
      {
        // If the allocation returns null, the wrapper is left with null pointers.
        surfaceLeafBoxPtr = n == null ? (ON_SurfaceLeafBox*) 0L : Module1.nbn(n);
      }
      catch
      {
        // If building throws, the block is freed and the exception is rethrown, so nothing leaks.
        Module1.delete((void*) n, 376UL);
        throw;
      }
      this.m_ptr = surfaceLeafBoxPtr;
      this.m_cptr = surfaceLeafBoxPtr;
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Both pointers stay null and m_bDoDelete stays false, so disposal does nothing.
    /// </summary>
    protected unsafe OnSurfaceLeafBox(ValueType s)
    {
      this.m_ptr = (ON_SurfaceLeafBox*) 0L;
      this.m_cptr = (ON_SurfaceLeafBox*) 0L;
    }

    /// <summary>
    /// Const view: queries work through m_cptr, but release never frees it.
    /// </summary>
    internal unsafe OnSurfaceLeafBox(ON_SurfaceLeafBox* ptr, object owner)
    {
      this.m_cptr = ptr;
      this.m_ptr = (ON_SurfaceLeafBox*) 0L;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }

    internal unsafe OnSurfaceLeafBox(ON_SurfaceLeafBox* ptr, bool handleDelete)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = (object) null;
    }

    internal unsafe OnSurfaceLeafBox(ON_SurfaceLeafBox* ptr, bool handleDelete, object owner)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }

    /// <summary>
    /// Afterwards, release only clears the pointers and the native box stays alive.
    /// </summary>
    internal virtual void ReleaseOwnership() => this.m_bDoDelete = false;

    internal unsafe void SetPointers(ON_SurfaceLeafBox* cptr, ON_SurfaceLeafBox* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on) => this.m_bDoDelete = on;

    protected void SetOwnerReference(object owner) => this.m_pOwnerObject = owner;

    /// <summary>
    /// Pointer to the native c++ object; you can use this with
    /// System.Runtime.InteropServices like so:
    /// IntPtr ptr = theInstance.InternalPointer;
    /// </summary>
    public unsafe IntPtr InternalPointer => new IntPtr((void*) this.m_cptr);

    private unsafe void ReleaseNativeAndSuppressFinalize()
    {
      ON_SurfaceLeafBox* surfaceLeafBoxPtr = this.m_ptr;
      // Frees only an owned, non-null mutable pointer while Module1.g_InShutDown is clear.
      if (surfaceLeafBoxPtr != null && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_SurfaceLeafBox* ptr = surfaceLeafBoxPtr;
        // Destroys the native box, then frees its block using the allocation's byte count.
        Module1.ems(ptr);
        Module1.delete((void*) ptr, 376UL);
      }
      // Cleared in every case, so a repeated Dispose frees nothing.
      this.m_bDoDelete = false;
      this.m_ptr = (ON_SurfaceLeafBox*) 0L;
      this.m_cptr = (ON_SurfaceLeafBox*) 0L;
      GC.SuppressFinalize((object) this);
      GC.KeepAlive((object) this);
    }

    private unsafe void ReleaseNative()
    {
      ON_SurfaceLeafBox* surfaceLeafBoxPtr = this.m_ptr;
      if (surfaceLeafBoxPtr != null && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_SurfaceLeafBox* ptr = surfaceLeafBoxPtr;
        Module1.ems(ptr);
        Module1.delete((void*) ptr, 376UL);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_SurfaceLeafBox*) 0L;
      this.m_cptr = (ON_SurfaceLeafBox*) 0L;
      GC.KeepAlive((object) this);
    }

    public static unsafe OnSurfaceLeafBox WrapNativePointer(
      IntPtr ptr,
      bool isConst,
      bool doDelete,
      object owner)
    {
      // A zero pointer yields null; a const pointer becomes a non-owning view and ignores
      // doDelete.
      return !(ptr == IntPtr.Zero) ? (!isConst ? new OnSurfaceLeafBox((ON_SurfaceLeafBox*) ptr.ToPointer(), doDelete, owner) : new OnSurfaceLeafBox((ON_SurfaceLeafBox*) ptr.ToPointer(), owner)) : (OnSurfaceLeafBox) null;
    }

    public static unsafe OnSurfaceLeafBox WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete) => !(ptr == IntPtr.Zero) ? (!isConst ? new OnSurfaceLeafBox((ON_SurfaceLeafBox*) ptr.ToPointer(), doDelete, (object) null) : new OnSurfaceLeafBox((ON_SurfaceLeafBox*) ptr.ToPointer(), (object) null)) : (OnSurfaceLeafBox) null;

    /// <summary>
    /// Builds a new plane view on each access from this box's const pointer, with this box as
    /// owner.
    /// </summary>
    unsafe IOnPlane IOnSurfaceLeafBox.m_plane => (IOnPlane) new OnPlane((ON_Plane*) this.m_cptr, (object) this);

    public unsafe bool IsValid(OnTextLog text_log)
    {
      // A null log becomes a null native pointer instead of failing in managed code.
      ON_TextLog* text_log1 = (ON_TextLog*) 0L;
      if (text_log != null)
        text_log1 = text_log.m_ptr;
      bool flag = Module1.nbm(this.m_cptr, text_log1);
      GC.KeepAlive((object) this);
      return flag;
    }

    public unsafe double MinimumDistanceTo(IOnSurfaceLeafBox srfleafbox)
    {
      // The cast throws InvalidCastException for other interface implementations, and a null
      // argument throws NullReferenceException when its pointer is read. Every overload below
      // follows this pattern.
      double num = Module1.nbl(this.m_cptr, ((OnSurfaceLeafBox) srfleafbox).m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    public unsafe double MinimumDistanceTo(IOnCurveLeafBox crvleafbox)
    {
      double num = Module1.nbl(this.m_cptr, ((OnCurveLeafBox) crvleafbox).m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    public unsafe double MinimumDistanceTo(IOnBoundingBox bbox)
    {
      double num = Module1.nbl(this.m_cptr, ((OnBoundingBox) bbox).m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    public unsafe double MinimumDistanceTo(IOnLine L)
    {
      double num = Module1.nbl(this.m_cptr, ((OnLine) L).m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    public unsafe double MinimumDistanceTo(IOn3dPoint P)
    {
      double num = Module1.nbl(this.m_cptr, ((On3dPoint) P).m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    /// <summary>
    /// Each IsFartherThan overload passes d together with the argument's const pointer. Its casts
    /// fail in the same ways as in MinimumDistanceTo.
    /// </summary>
    public unsafe bool IsFartherThan(double d, IOnSurfaceLeafBox srfleafbox)
    {
      bool flag = Module1.nbk(this.m_cptr, d, ((OnSurfaceLeafBox) srfleafbox).m_cptr);
      GC.KeepAlive((object) this);
      return flag;
    }

    public unsafe bool IsFartherThan(double d, IOnCurveLeafBox crvleafbox)
    {
      bool flag = Module1.nbk(this.m_cptr, d, ((OnCurveLeafBox) crvleafbox).m_cptr);
      GC.KeepAlive((object) this);
      return flag;
    }

    public unsafe bool IsFartherThan(double d, IOnBoundingBox bbox)
    {
      bool flag = Module1.nbk(this.m_cptr, d, ((OnBoundingBox) bbox).m_cptr);
      GC.KeepAlive((object) this);
      return flag;
    }

    public unsafe bool IsFartherThan(double d, IOnLine L)
    {
      bool flag = Module1.nbk(this.m_cptr, d, ((OnLine) L).m_cptr);
      GC.KeepAlive((object) this);
      return flag;
    }

    public unsafe bool IsFartherThan(double d, IOn3dPoint P)
    {
      bool flag = Module1.nbk(this.m_cptr, d, ((On3dPoint) P).m_cptr);
      GC.KeepAlive((object) this);
      return flag;
    }

    public unsafe double Height()
    {
      double num = Module1.nbi(this.m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    public unsafe bool IsPointIn(IOn3dPoint P)
    {
      bool flag = Module1.nbh(this.m_cptr, ((On3dPoint) P).m_cptr);
      GC.KeepAlive((object) this);
      return flag;
    }

    public unsafe bool GetSideEquation(int side, ref OnPlaneEquation e)
    {
      // e is dereferenced for its pointer, so a null e throws before the native call.
      bool flag = Module1.nbg(this.m_cptr, side, e.m_ptr);
      GC.KeepAlive((object) this);
      return flag;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      // true also suppresses finalization, while false only releases.
      if (disposing)
      {
        this.ReleaseNativeAndSuppressFinalize();
      }
      else
      {
        this.ReleaseNative();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
    }
  }
}
