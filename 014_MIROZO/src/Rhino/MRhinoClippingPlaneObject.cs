/*
 * Managed wrapper around a native clipping plane object pointer. It keeps two typed pointers
 * beside the base MRhinoObject's copies; SetPointers stores them and forwards the same pair to the
 * base so both levels agree. WrapNativePointer turns a raw IntPtr into a wrapper, returning null
 * for zero and choosing a constructor by the const flag. PlaneSurface reads through the const
 * pointer and wraps the result with this object as owner, and Dispose clears the local pointers
 * before disposing the base.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
  [Obsolete("Rhino.DocObjects.ClippingPlaneObject for equivalent functionality")]
  public partial class MRhinoClippingPlaneObject : MRhinoObject, IRhinoClippingPlaneObject
  {
    /// <summary>
    /// Both pointers are set together by SetPointers and cleared together by ClearPointers and
    /// Dispose; m_cptr is the one PlaneSurface reads through.
    /// </summary>
    internal unsafe CRhinoClippingPlaneObject* m_ptr;
    internal unsafe CRhinoClippingPlaneObject* m_cptr;

    protected unsafe MRhinoClippingPlaneObject(ValueType s)
      : base(s)
    {
      // If the body does not finish, finally disposes the base before the exception propagates, so
      // no half-built base state is left behind.
      bool allOK = false;
      try
      {
        this.m_ptr = null;
        this.m_cptr = null;
        allOK = true;
      }
      finally
      {
        if (!allOK)
        {
          base.Dispose(true);
        }
      }
    }
    internal unsafe void SetPointers(CRhinoClippingPlaneObject* cptr, CRhinoClippingPlaneObject* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
      // The base class receives the same pair cast to CRhinoObject*, so its own pointers match
      // these.
      base.SetPointers((CRhinoObject*) cptr, (CRhinoObject*) ptr);
    }
    public static unsafe MRhinoClippingPlaneObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      // Const wrappers get no delete flag, so they never free the native object.
      if (isConst)
      {
        return new MRhinoClippingPlaneObject((CRhinoClippingPlaneObject*) ptr.ToPointer(), owner);
      }
      return new MRhinoClippingPlaneObject((CRhinoClippingPlaneObject*) ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Same as the overload above, with a null owner.
    /// </summary>
    public static unsafe MRhinoClippingPlaneObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        return new MRhinoClippingPlaneObject((CRhinoClippingPlaneObject*) ptr.ToPointer(), null);
      }
      return new MRhinoClippingPlaneObject((CRhinoClippingPlaneObject*) ptr.ToPointer(), doDelete, null);
    }
    private unsafe void ClearPointers()
    {
      this.m_ptr = null;
      this.m_cptr = null;
    }
    public unsafe IOnPlaneSurface PlaneSurface()
    {
      ON_PlaneSurface* surface = CRhinoClippingPlaneObject__PlaneSurface(this.m_cptr);
      // Keeps this wrapper alive until the native call using m_cptr has returned.
      GC.KeepAlive(this);
      // The returned surface wrapper is given this object as its owner.
      return new OnPlaneSurface(surface, this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // On explicit disposal the pointers are cleared in try so base.Dispose(true) still runs from
      // finally; the finalizer path only calls base.Dispose(false).
      if (A_0)
      {
        try
        {
          this.m_ptr = null;
          this.m_cptr = null;
        }
        finally
        {
          base.Dispose(true);
        }
        return;
      }
      base.Dispose(false);
    }
  }
}
