/*
 * Wraps a native polynomial curve for managed code. Each public constructor reserves 56 bytes with
 * Module1.Allocate, passes the buffer and its arguments to Module1.fbc, and stores the returned
 * pointer. The internal constructors and WrapNativePointer instead adopt a pointer made elsewhere.
 * Reads go through m_cptr, while release acts only on m_ptr and only when m_bDoDelete is set.
 * Dispose runs Module1.fbb and Module1.delete on that pointer, then zeroes both pointers and the
 * flag, so a second Dispose has nothing left to free.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

#region unsafe
namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnPolynomialCurve : IOnPolynomialCurve, IDisposable
  {
    //Native Rhino C++ counterparts
    internal unsafe ON_PolynomialCurve* m_ptr = null;
    /// <summary>
    /// Pointer used by m_dim and InternalPointer; it may be live while m_ptr is zero, which gives a
    /// wrapper that reads native memory it will never free.
    /// </summary>
    internal unsafe ON_PolynomialCurve* m_cptr;
    internal object m_pOwnerObject;
    /// <summary>
    /// When true, release frees m_ptr. The public constructors set it, the owner-only constructor
    /// clears it, and ReleaseOwnership turns it off.
    /// </summary>
    internal bool m_bDoDelete;

    public unsafe OnPolynomialCurve(IOnBezierCurve arg1)
    {
      this.m_bDoDelete = true;
      ON_PolynomialCurve* ptr;
      // The argument must be an OnBezierCurve, or the cast throws InvalidCastException; a null
      // argument throws NullReferenceException here, before any native memory is reserved.
      ON_BezierCurve* param1 = ((OnBezierCurve)arg1).m_cptr;
      ON_PolynomialCurve* nativeInstance = (ON_PolynomialCurve*)Module1.Allocate(56UL);
      bool constructed = false;
      // If Module1.fbc throws, constructed stays false and the finally block hands the buffer back
      // to Module1.delete with the same 56-byte size before the exception moves on. If Allocate
      // returned zero, the wrapper simply holds a zero pointer.
      try
      {
        if (nativeInstance != null)
          ptr = Module1.fbc(nativeInstance, param1);
        else
          ptr = (ON_PolynomialCurve*)0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)nativeInstance, 56UL);
      }
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      GC.KeepAlive((object)this);
    }

    public unsafe OnPolynomialCurve(int dim, [MarshalAs(UnmanagedType.U1)] bool bIsRational, int order)
    {
      this.m_bDoDelete = true;
      int num;
      // The flag makes a round trip through int and byte: true gives num 1, then flag 1, and p1 !=
      // 0 is true, so Module1.fbc receives the value of bIsRational unchanged.
      if (!bIsRational)
        num = 0;
      else
        num = 1;
      int p2 = num;
      ON_PolynomialCurve* ptr;
      byte p1;
      ON_PolynomialCurve* nativeInstance = (ON_PolynomialCurve*)Module1.Allocate(56UL);
      bool constructed = false;
      try
      {
        if (nativeInstance != null)
        {
          byte flag;
          if (p2 != 0)
            flag = 1;
          else
            flag = 0;
          p1 = flag;
          ptr = Module1.fbc(nativeInstance, dim, p1 != (byte)0, order);
        }
        else
          ptr = (ON_PolynomialCurve*)0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)nativeInstance, 56UL);
      }
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      GC.KeepAlive((object)this);
    }

    public unsafe OnPolynomialCurve()
    {
      this.m_bDoDelete = true;
      ON_PolynomialCurve* ptr;
      ON_PolynomialCurve* nativeInstance = (ON_PolynomialCurve*)Module1.Allocate(56UL);
      bool constructed = false;
      try
      {
        if (nativeInstance != null)
          ptr = Module1.fbc(nativeInstance);
        else
          ptr = (ON_PolynomialCurve*)0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)nativeInstance, 56UL);
      }
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      GC.KeepAlive((object)this);
    }

    public unsafe OnPolynomialCurve(IOnPolynomialCurve other)
    {
      // The source is read through other's m_cptr, so a non-owning wrapper is accepted; the result
      // lives in a separate buffer that this wrapper owns.
      OnPolynomialCurve polynomialCurve = (OnPolynomialCurve)other;
      this.m_bDoDelete = true;
      ON_PolynomialCurve* ptr;
      ON_PolynomialCurve* param1 = polynomialCurve.m_cptr;
      ON_PolynomialCurve* nativeInstance = (ON_PolynomialCurve*)Module1.Allocate(56UL);
      bool constructed = false;
      try
      {
        if (nativeInstance != null)
          ptr = Module1.fbc(nativeInstance, param1);
        else
          ptr = (ON_PolynomialCurve*)0;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)nativeInstance, 56UL);
      }
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      GC.KeepAlive((object)this);
    }

    protected unsafe OnPolynomialCurve(ValueType s)
    {
      this.m_ptr = (ON_PolynomialCurve*)0;
      this.m_cptr = (ON_PolynomialCurve*)0;
    }

    internal unsafe OnPolynomialCurve(ON_PolynomialCurve* ptr, object owner)
    {
      this.m_cptr = ptr;
      // With m_ptr zero, release frees nothing even if m_bDoDelete is later switched on;
      // m_pOwnerObject keeps the owning object reachable.
      this.m_ptr = (ON_PolynomialCurve*)0;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }

    internal unsafe OnPolynomialCurve(ON_PolynomialCurve* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = (object)null;
    }

    internal unsafe OnPolynomialCurve(ON_PolynomialCurve* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }

    /// <summary>
    /// Both pointers are kept, so after this call Dispose only clears the fields and the native
    /// object outlives the wrapper.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      this.m_bDoDelete = false;
    }

    internal unsafe void SetPointers(ON_PolynomialCurve* cptr, ON_PolynomialCurve* ptr)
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
      ON_PolynomialCurve* pTr = this.m_ptr;
      // Memory is freed only when three things hold: there is an owned pointer, ownership is on,
      // and Module1.g_InShutDown is false. The reset below runs in every case, which makes
      // repeated calls harmless.
      if ((IntPtr)pTr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_PolynomialCurve* nativeInstance = pTr;
        Module1.fbb(nativeInstance);
        Module1.delete((void*)nativeInstance, 56UL);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_PolynomialCurve*)0;
      this.m_cptr = (ON_PolynomialCurve*)0;
      GC.SuppressFinalize((object)this);
      GC.KeepAlive((object)this);
    }

    private unsafe void ReleaseNativeFromFinalizer()
    {
      ON_PolynomialCurve* pTr = this.m_ptr;
      if ((IntPtr)pTr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_PolynomialCurve* nativeInstance = pTr;
        Module1.fbb(nativeInstance);
        Module1.delete((void*)nativeInstance, 56UL);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_PolynomialCurve*)0;
      this.m_cptr = (ON_PolynomialCurve*)0;
      GC.KeepAlive((object)this);
    }

    public static unsafe OnPolynomialCurve WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return (OnPolynomialCurve) null;
      if (isConst)
        return new OnPolynomialCurve((ON_PolynomialCurve*)ptr.ToPointer(), owner);
      return new OnPolynomialCurve((ON_PolynomialCurve*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnPolynomialCurve WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return (OnPolynomialCurve) null;
      if (isConst)
        return new OnPolynomialCurve((ON_PolynomialCurve*)ptr.ToPointer(), (object)null);
      return new OnPolynomialCurve((ON_PolynomialCurve*)ptr.ToPointer(), doDelete, (object)null);
    }

    public unsafe int m_dim
    {
      get
      {
        // Reads the first int at the native address; m_cptr must be live, and it is zero after
        // Dispose or after the ValueType constructor.
        return *(int*)this.m_cptr;
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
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
