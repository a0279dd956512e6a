/*
 * Gives managed code a handle on a native polynomial surface. Each public constructor takes a
 * 72-byte block from Module1.Allocate and hands it to Module1.fba together with its arguments; the
 * surface, dimension and order constructors differ only in those arguments. Internal constructors
 * and WrapNativePointer adopt pointers made elsewhere, either as owners or as read-only views. The
 * fields m_ptr, m_cptr and m_bDoDelete together decide what Dispose frees. Module1.faz and then
 * Module1.delete release an owned block, after which all three fields are cleared.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

#region unsafe
namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnPolynomialSurface : IOnPolynomialSurface, IDisposable
  {
    //Native Rhino C++ counterparts
    internal unsafe ON_PolynomialSurface* m_ptr = null;
    /// <summary>
    /// Address used for reading, kept separately from m_ptr so that a borrowed surface can be read
    /// without ever becoming eligible for freeing.
    /// </summary>
    internal unsafe ON_PolynomialSurface* m_cptr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    public unsafe OnPolynomialSurface(IOnBezierSurface arg1)
    {
      this.m_bDoDelete = true;
      ON_PolynomialSurface* ptr;
      // Only an OnBezierSurface instance works here; another IOnBezierSurface type fails the cast,
      // and null fails on reading m_cptr.
      ON_BezierSurface* param1 = ((OnBezierSurface)arg1).m_cptr;
      ON_PolynomialSurface* nativeInstance = (ON_PolynomialSurface*)Module1.Allocate(72UL);
      bool constructed = false;
      // A failure inside Module1.fba leaves constructed false, so the finally block returns the
      // 72-byte block before the exception propagates; a zero block from Allocate skips
      // Module1.fba and leaves ptr zero.
      try
      {
        if (nativeInstance != null)
          ptr = Module1.fba(nativeInstance, param1);
        else
          ptr = (ON_PolynomialSurface*)0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)nativeInstance, 72UL);
      }
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      GC.KeepAlive((object)this);
    }

    public unsafe OnPolynomialSurface(int dim, [MarshalAs(UnmanagedType.U1)] bool rational, int u_order, int v_order)
    {
      this.m_bDoDelete = true;
      int num;
      // For rational true, num and p3 become 1, flag and p2 become 1, and p2 != 0 is true, so the
      // same bool reaches Module1.fba beside dim, u_order and v_order.
      if (!rational)
        num = 0;
      else
        num = 1;
      int p3 = num;
      ON_PolynomialSurface* ptr;
      byte p2;
      ON_PolynomialSurface* nativeInstance = (ON_PolynomialSurface*)Module1.Allocate(72UL);
      bool constructed = false;
      try
      {
        if (nativeInstance != null)
        {
          byte flag;
          if (p3 != 0)
            flag = 1;
          else
            flag = 0;
          p2 = flag;
          ptr = Module1.fba(nativeInstance, dim, p2 != (byte)0, u_order, v_order);
        }
        else
          ptr = (ON_PolynomialSurface*)0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)nativeInstance, 72UL);
      }
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      GC.KeepAlive((object)this);
    }

    public unsafe OnPolynomialSurface()
    {
      this.m_bDoDelete = true;
      ON_PolynomialSurface* ptr;
      ON_PolynomialSurface* nativeInstance = (ON_PolynomialSurface*)Module1.Allocate(72UL);
      bool constructed = false;
      try
      {
        if (nativeInstance != null)
          ptr = Module1.fba(nativeInstance);
        else
          ptr = (ON_PolynomialSurface*)0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)nativeInstance, 72UL);
      }
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      GC.KeepAlive((object)this);
    }

    public unsafe OnPolynomialSurface(IOnPolynomialSurface other)
    {
      OnPolynomialSurface polynomialSurface = (OnPolynomialSurface)other;
      this.m_bDoDelete = true;
      ON_PolynomialSurface* ptr;
      // Reading through m_cptr lets a read-only wrapper serve as the source, while the new block
      // belongs to this wrapper.
      ON_PolynomialSurface* param1 = polynomialSurface.m_cptr;
      ON_PolynomialSurface* nativeInstance = (ON_PolynomialSurface*)Module1.Allocate(72UL);
      bool constructed = false;
      try
      {
        if (nativeInstance != null)
          ptr = Module1.fba(nativeInstance, param1);
        else
          ptr = (ON_PolynomialSurface*)0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)nativeInstance, 72UL);
      }
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      GC.KeepAlive((object)this);
    }

    /// <summary>
    /// Yields a wrapper with no native object: both pointers are zero and m_bDoDelete stays false,
    /// so Dispose is a no-op.
    /// </summary>
    protected unsafe OnPolynomialSurface(ValueType s)
    {
      this.m_ptr = (ON_PolynomialSurface*)0;
      this.m_cptr = (ON_PolynomialSurface*)0;
    }

    internal unsafe OnPolynomialSurface(ON_PolynomialSurface* ptr, object owner)
    {
      this.m_cptr = ptr;
      this.m_ptr = (ON_PolynomialSurface*)0;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }

    internal unsafe OnPolynomialSurface(ON_PolynomialSurface* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      // With handleDelete true this wrapper frees ptr on Dispose, so no other holder may free the
      // same address.
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = (object)null;
    }

    internal unsafe OnPolynomialSurface(ON_PolynomialSurface* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }

    internal virtual void ReleaseOwnership()
    {
      this.m_bDoDelete = false;
    }

    /// <summary>
    /// The two addresses are set independently; a zero ptr beside a live cptr gives a view that
    /// release will not free.
    /// </summary>
    internal unsafe void SetPointers(ON_PolynomialSurface* cptr, ON_PolynomialSurface* ptr)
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
      ON_PolynomialSurface* pTr = this.m_ptr;
      // An owned, non-zero pointer is freed only while Module1.g_InShutDown is false. The fields
      // are cleared whatever the outcome, so a second Dispose finds m_ptr zero.
      if ((IntPtr)pTr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_PolynomialSurface* nativeInstance = pTr;
        Module1.faz(nativeInstance);
        Module1.delete((void*)nativeInstance, 72UL);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_PolynomialSurface*)0;
      this.m_cptr = (ON_PolynomialSurface*)0;
      GC.SuppressFinalize((object)this);
      GC.KeepAlive((object)this);
    }

    /// <summary>
    /// Frees and resets exactly as ReleaseNative does, but leaves finalization registration alone.
    /// </summary>
    private unsafe void ReleaseNativeFromFinalizer()
    {
      ON_PolynomialSurface* pTr = this.m_ptr;
      if ((IntPtr)pTr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_PolynomialSurface* nativeInstance = pTr;
        Module1.faz(nativeInstance);
        Module1.delete((void*)nativeInstance, 72UL);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_PolynomialSurface*)0;
      this.m_cptr = (ON_PolynomialSurface*)0;
      GC.KeepAlive((object)this);
    }

    public static unsafe OnPolynomialSurface WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return (OnPolynomialSurface) null;
      // Const pointers always produce a non-owning wrapper; doDelete is ignored.
      if (isConst)
        return new OnPolynomialSurface((ON_PolynomialSurface*)ptr.ToPointer(), owner);
      return new OnPolynomialSurface((ON_PolynomialSurface*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnPolynomialSurface WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      // A zero address returns null, and this overload passes no owner to either constructor.
      if (ptr == IntPtr.Zero)
        return (OnPolynomialSurface) null;
      if (isConst)
        return new OnPolynomialSurface((ON_PolynomialSurface*)ptr.ToPointer(), (object)null);
      return new OnPolynomialSurface((ON_PolynomialSurface*)ptr.ToPointer(), doDelete, (object)null);
    }

    public unsafe int m_dim
    {
      get
      {
        // Valid only while m_cptr is non-zero; the value is the first int of the native block.
        return *(int*)this.m_cptr;
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches end with the pointers zeroed, but only the disposing branch suppresses
      // finalization.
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
      this.Dispose(true);
      GC.SuppressFinalize((object)this);
    }
  }
}
#endregion

#pragma warning restore 1591
