/*
 * Wraps a native torus. Its public constructors take a 144-byte block from Module1.Allocate and
 * pass it to Module1.khq, together with a circle and minor radius, a plane and two radii, or
 * nothing. IsValid, MajorRadius, MinorRadius and GetNurbForm each pass m_cptr to a Module1 routine
 * and then keep the wrapper alive until that call returns. The plane property exposes the same
 * native address as a plane view. Ownership follows m_bDoDelete, and Dispose frees an owned block
 * with Module1.fbd and Module1.delete.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

#region unsafe
namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.Torus for equivalent functionality")]
  public partial class OnTorus : IOnTorus, IDisposable
  {
    //Native Rhino C++ counterparts
    internal unsafe ON_Torus* m_ptr = null;
    internal unsafe ON_Torus* m_cptr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    public unsafe OnTorus(IOnCircle major__circle, Double minor__radius)
    {
      this.m_bDoDelete = true;
      ON_Torus* ptr;
      // The circle must be an OnCircle instance; this cast and the m_cptr read run before any
      // allocation.
      ON_Circle* param1 = ((OnCircle)major__circle).m_cptr;
      ON_Torus* nativeInstance = (ON_Torus*)Module1.Allocate(144UL);
      bool constructed = false;
      // If Module1.khq throws, the finally block gives the 144-byte block back; if Allocate yields
      // zero, ptr is zero and nothing is freed.
      try
      {
        if (nativeInstance != null)
          ptr = Module1.khq(nativeInstance, param1, minor__radius);
        else
          ptr = (ON_Torus*)0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)nativeInstance, 144UL);
      }
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      GC.KeepAlive((object)this);
    }

    public unsafe OnTorus(IOnPlane major__plane, Double major__radius, Double minor__radius)
    {
      this.m_bDoDelete = true;
      ON_Torus* ptr;
      ON_Plane* param1 = ((OnPlane)major__plane).m_cptr;
      ON_Torus* nativeInstance = (ON_Torus*)Module1.Allocate(144UL);
      bool constructed = false;
      try
      {
        if (nativeInstance != null)
          ptr = Module1.khq(nativeInstance, param1, major__radius, minor__radius);
        else
          ptr = (ON_Torus*)0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)nativeInstance, 144UL);
      }
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      GC.KeepAlive((object)this);
    }

    public unsafe OnTorus()
    {
      this.m_bDoDelete = true;
      ON_Torus* ptr;
      ON_Torus* nativeInstance = (ON_Torus*)Module1.Allocate(144UL);
      bool constructed = false;
      try
      {
        if (nativeInstance != null)
          ptr = Module1.khq(nativeInstance);
        else
          ptr = (ON_Torus*)0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)nativeInstance, 144UL);
      }
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      GC.KeepAlive((object)this);
    }

    protected unsafe OnTorus(ValueType s)
    {
      this.m_ptr = (ON_Torus*)0;
      this.m_cptr = (ON_Torus*)0;
    }

    /// <summary>
    /// Creates a view only: m_ptr is zero and m_bDoDelete is false, so release never frees this
    /// address.
    /// </summary>
    internal unsafe OnTorus(ON_Torus* ptr, object owner)
    {
      this.m_cptr = ptr;
      this.m_ptr = (ON_Torus*)0;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }

    internal unsafe OnTorus(ON_Torus* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = (object)null;
    }

    internal unsafe OnTorus(ON_Torus* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }

    /// <summary>
    /// Keeps both pointers but stops Dispose from freeing, so the native torus must then be freed
    /// by whoever holds it.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      this.m_bDoDelete = false;
    }

    internal unsafe void SetPointers(ON_Torus* cptr, ON_Torus* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
    }

    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      this.m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      this.m_pOwnerObject = owner;
    }

    public unsafe IntPtr InternalPointer
    {
      get
      {
        IntPtr num = new IntPtr((void*) this.m_cptr);
        return num;
      }
    }

    private unsafe void ReleaseNative()
    {
      ON_Torus* pTr = this.m_ptr;
      // Frees only an owned, non-zero pointer outside Module1.g_InShutDown, then clears all three
      // fields so repeated Dispose calls do nothing.
      if ((IntPtr)pTr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_Torus* nativeInstance = pTr;
        Module1.fbd(nativeInstance);
        Module1.delete((void*)nativeInstance, 144UL);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_Torus*)0;
      this.m_cptr = (ON_Torus*)0;
      GC.SuppressFinalize((object)this);
      GC.KeepAlive((object)this);
    }

    private unsafe void ReleaseNativeFromFinalizer()
    {
      ON_Torus* pTr = this.m_ptr;
      if ((IntPtr)pTr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_Torus* nativeInstance = pTr;
        Module1.fbd(nativeInstance);
        Module1.delete((void*)nativeInstance, 144UL);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_Torus*)0;
      this.m_cptr = (ON_Torus*)0;
      GC.KeepAlive((object)this);
    }

    public static unsafe OnTorus WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return (OnTorus)null;
      // A const pointer yields a read-only wrapper that never frees it, whatever doDelete says,
      // and the owner argument is kept alive by the wrapper.
      if (isConst)
        return new OnTorus((ON_Torus*)ptr.ToPointer(), owner);
      return new OnTorus((ON_Torus*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnTorus WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return (OnTorus)null;
      if (isConst)
        return new OnTorus((ON_Torus*)ptr.ToPointer(), (object)null);
      return new OnTorus((ON_Torus*)ptr.ToPointer(), doDelete, (object)null);
    }

    unsafe IOnPlane IOnTorus.plane
    {
      get
      {
        // Reads the torus's own native address, starting at its first byte, as a plane and passes
        // this torus as the owner argument. The view stays valid only as long as the torus's
        // native memory does.
        return (IOnPlane)new OnPlane((ON_Plane*)this.m_cptr, (object)this);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid()
    {
      // Passes a zero text log, so no report is written.
      bool flag = Module1.khp(this.m_cptr, (ON_TextLog*)0);
      GC.KeepAlive((object)this);
      return flag;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid(OnTextLog text_log)
    {
      ON_TextLog* param1 = (ON_TextLog*) 0;
      // A null text_log leaves param1 zero, which behaves like the overload without a log.
      if (text_log != null)
        param1 = text_log.m_ptr;
      bool flag = Module1.khp(this.m_cptr, param1);
      GC.KeepAlive((object)this);
      return flag;
    }

    public unsafe Double MajorRadius()
    {
      // Both radius getters read through m_cptr, so they work on read-only views too.
      Double num = Module1.khh(this.m_cptr);
      GC.KeepAlive((object)this);
      return num;
    }

    public unsafe Double MinorRadius()
    {
      Double num = Module1.khg(this.m_cptr);
      GC.KeepAlive((object)this);
      return num;
    }

    public unsafe int GetNurbForm(ref OnNurbsSurface arg1)
    {
      // Uses arg1.m_ptr rather than m_cptr, so a read-only surface wrapper passes zero; the ref
      // argument itself is never reassigned, and a null arg1 throws.
      ON_NurbsSurface* param1 = arg1.m_ptr;
      int num = Module1.kgz(this.m_cptr, param1);
      GC.KeepAlive((object)this);
      return num;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The disposing branch also suppresses finalization; the other branch frees and resets
      // without doing so.
      if (disposing)
      {
        this.ReleaseNative();
      }
      else
      {
        // delete any unmanaged objects and free native memory
        this.ReleaseNativeFromFinalizer();
      }
    }

    public void Dispose()
    {
      // Because the release routines zero the pointers, a later Dispose leaves native memory
      // untouched.
      this.Dispose(true);
      GC.SuppressFinalize((object)this);
    }
  }  
}
#endregion

#pragma warning restore 1591
