/*
 * Wraps two native loft objects, a loft curve and the loft arguments, with the same ownership
 * scheme. Each wrapper holds a const pointer for reads, a mutable pointer that is set only when
 * the wrapper may change or free the object, a delete flag and an owner reference. The public
 * constructors allocate and construct the native object themselves and take ownership, while
 * WrapNativePointer wraps an existing pointer as read-only or owning. Dispose() and the finalizer
 * end in release steps that destruct and free the native object only when the wrapper owns it and
 * shutdown is not in progress. The argument wrapper adds read accessors that forward to native
 * getters.
 */
using System;

namespace MIROZO.Rhino
{
#region Classes
#region MRhinoLoftCurve
  [Obsolete]
  public unsafe partial class MRhinoLoftCurve : IRhinoLoftCurve, IDisposable
  {
    /// <summary>
    /// This is set only for mutable wrappers, and the release steps test this pointer, so a const
    /// wrapper never destructs the native curve.
    /// </summary>
    internal CRhinoLoftCurve* m_ptr;
    internal CRhinoLoftCurve* NativeConstPointer;
    /// <summary>
    /// The owner is only stored here, which keeps it reachable for as long as this wrapper is
    /// reachable.
    /// </summary>
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    public MRhinoLoftCurve()
    {
      m_bDoDelete = true;
      CRhinoLoftCurve* curve;
      // Raw native storage of 184 bytes is allocated and the curve is constructed in place; the
      // same size is passed to OperatorDelete on release.
      CRhinoLoftCurve* memory = (CRhinoLoftCurve*)UnsafeNativeMethods.OperatorNew(184UL);
      bool constructed = false;
      try
      {
        if (memory != null)
          curve = UnsafeNativeMethods.CRhinoLoftCurve_Construct(memory);
        else
          curve = null;
        constructed = true;
      }
      finally
      {
        // constructed stays false only when the construct call throws, and the raw memory is then
        // freed before the exception leaves the constructor.
        if (!constructed)
          UnsafeNativeMethods.OperatorDelete(memory, 184UL);
      }
      m_ptr = curve;
      NativeConstPointer = curve;
      GC.KeepAlive(this);
    }

    protected MRhinoLoftCurve(ValueType s)
    {
      m_ptr = null;
      NativeConstPointer = null;
    }

    internal MRhinoLoftCurve(CRhinoLoftCurve* ptr, object owner)
    {
      NativeConstPointer = ptr;
      m_ptr = null;
      // For a read-only wrapper m_ptr stays null and the delete flag is off, so disposing it
      // leaves the native curve alone.
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal MRhinoLoftCurve(CRhinoLoftCurve* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      NativeConstPointer = ptr;
      m_pOwnerObject = null;
    }

    internal MRhinoLoftCurve(CRhinoLoftCurve* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      NativeConstPointer = ptr;
      m_pOwnerObject = owner;
    }

    ~MRhinoLoftCurve()
    {
      Dispose(false);
    }

    /// <summary>
    /// Clearing the flag hands the native curve to someone else: a later Dispose or finalization
    /// drops the pointers but no longer destructs or frees it.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    internal void SetPointers(CRhinoLoftCurve* cptr, CRhinoLoftCurve* ptr)
    {
      NativeConstPointer = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    public IntPtr InternalPointer
    {
      get
      {
        // The result is built from the const pointer, so it is set for both const and owning
        // wrappers and becomes IntPtr.Zero after either release step.
        IntPtr rc = new IntPtr((void*)NativeConstPointer);
        return rc;
      }
    }

    private void DisposeNative()
    {
      CRhinoLoftCurve* curve = m_ptr;
      // The object is destructed, then freed with the 184-byte size used at allocation; this is
      // skipped for non-owning wrappers, for null pointers, or while g_InShutDown is set.
      if (curve != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        UnsafeNativeMethods.CRhinoLoftCurve_Destruct(curve);
        UnsafeNativeMethods.OperatorDelete(curve, 184UL);
      }
      m_bDoDelete = false;
      m_ptr = null;
      NativeConstPointer = null;
      // The object is already released, so the finalizer is cancelled; FinalizeNative omits this
      // call because it runs inside the finalizer.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    private void FinalizeNative()
    {
      CRhinoLoftCurve* curve = m_ptr;
      if (curve != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        UnsafeNativeMethods.CRhinoLoftCurve_Destruct(curve);
        UnsafeNativeMethods.OperatorDelete(curve, 184UL);
      }
      m_bDoDelete = false;
      m_ptr = null;
      NativeConstPointer = null;
      GC.KeepAlive(this);
    }

    public static MRhinoLoftCurve WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoLoftCurve((CRhinoLoftCurve*)ptr.ToPointer(), owner);
      return new MRhinoLoftCurve((CRhinoLoftCurve*)ptr.ToPointer(), doDelete, owner);
    }

    public static MRhinoLoftCurve WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoLoftCurve((CRhinoLoftCurve*)ptr.ToPointer(), (object)null);
      return new MRhinoLoftCurve((CRhinoLoftCurve*)ptr.ToPointer(), doDelete, (object)null);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
        DisposeNative();
      else
        FinalizeNative();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
#endregion
#region MArgsRhinoLoft
  /// <summary>
  /// Uses the same ownership scheme as the loft curve wrapper, sized for a 152-byte native
  /// arguments object, plus forwarding getters.
  /// </summary>
  [Obsolete]
  public unsafe class MArgsRhinoLoft : IArgsRhinoLoft, IDisposable
  {
    internal CArgsRhinoLoft* m_ptr;
    internal CArgsRhinoLoft* NativeConstPointer;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    public MArgsRhinoLoft()
    {
      m_bDoDelete = true;
      CArgsRhinoLoft* args;
      // The size here is 152 bytes, and DisposeNative and FinalizeNative free the object with the
      // same size.
      CArgsRhinoLoft* memory = (CArgsRhinoLoft*)UnsafeNativeMethods.OperatorNew(152UL);
      bool constructed = false;
      try
      {
        if (memory != null)
          args = UnsafeNativeMethods.CArgsRhinoLoft_Construct(memory);
        else
          args = null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          UnsafeNativeMethods.OperatorDelete(memory, 152UL);
      }
      m_ptr = args;
      NativeConstPointer = args;
      GC.KeepAlive(this);
    }

    protected MArgsRhinoLoft(ValueType s)
    {
      m_ptr = null;
      NativeConstPointer = null;
    }

    internal MArgsRhinoLoft(CArgsRhinoLoft* ptr, object owner)
    {
      NativeConstPointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal MArgsRhinoLoft(CArgsRhinoLoft* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      NativeConstPointer = ptr;
      m_pOwnerObject = null;
    }

    internal MArgsRhinoLoft(CArgsRhinoLoft* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      NativeConstPointer = ptr;
      m_pOwnerObject = owner;
    }

    ~MArgsRhinoLoft()
    {
      Dispose(false);
    }

    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    internal void SetPointers(CArgsRhinoLoft* cptr, CArgsRhinoLoft* ptr)
    {
      NativeConstPointer = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    public IntPtr InternalPointer
    {
      get
      {
        IntPtr rc = new IntPtr((void*)NativeConstPointer);
        return rc;
      }
    }

    private void DisposeNative()
    {
      CArgsRhinoLoft* args = m_ptr;
      if (args != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        UnsafeNativeMethods.CArgsRhinoLoft_Destruct(args);
        UnsafeNativeMethods.OperatorDelete(args, 152UL);
      }
      m_bDoDelete = false;
      m_ptr = null;
      NativeConstPointer = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    private void FinalizeNative()
    {
      CArgsRhinoLoft* args = m_ptr;
      if (args != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        UnsafeNativeMethods.CArgsRhinoLoft_Destruct(args);
        UnsafeNativeMethods.OperatorDelete(args, 152UL);
      }
      m_bDoDelete = false;
      m_ptr = null;
      NativeConstPointer = null;
      GC.KeepAlive(this);
    }

    public static MArgsRhinoLoft WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MArgsRhinoLoft((CArgsRhinoLoft*)ptr.ToPointer(), owner);
      return new MArgsRhinoLoft((CArgsRhinoLoft*)ptr.ToPointer(), doDelete, owner);
    }

    public static MArgsRhinoLoft WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MArgsRhinoLoft((CArgsRhinoLoft*)ptr.ToPointer(), (object)null);
      return new MArgsRhinoLoft((CArgsRhinoLoft*)ptr.ToPointer(), doDelete, (object)null);
    }

    MIROZO.OpenNURBS.IOn3dPoint IArgsRhinoLoft.m_startpoint
    {
      get
      {
        // The returned point wraps the same address as this arguments object, reinterpreted as a
        // point, with this wrapper passed as its owner.
        return new MIROZO.OpenNURBS.On3dPoint((ON_3dPoint*)NativeConstPointer, (object)this);
      }
    }

    public int CurveCount()
    {
      // GC.KeepAlive after the call keeps this wrapper, and so its native object, from being
      // finalized while the native getter still runs; every getter here follows this pattern.
      int rc = UnsafeNativeMethods.CArgsRhinoLoft_CurveCount(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public bool UseStartPoint()
    {
      // The native flag counts as true only when it equals 1, so 0 or 2 both give false; the other
      // boolean getters use the same test.
      bool rc = 1 == UnsafeNativeMethods.CArgsRhinoLoft_UseStartPoint(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public bool UseEndPoint()
    {
      bool rc = 1 == UnsafeNativeMethods.CArgsRhinoLoft_UseEndPoint(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public bool MatchStartTangent()
    {
      bool rc = 1 == UnsafeNativeMethods.CArgsRhinoLoft_MatchStartTangent(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public bool MatchEndTangent()
    {
      bool rc = 1 == UnsafeNativeMethods.CArgsRhinoLoft_MatchEndTangent(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public int LoftType()
    {
      // The raw native integer is returned, with no mapping to a managed enum.
      int rc = UnsafeNativeMethods.CArgsRhinoLoft_LoftType(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public bool Closed()
    {
      bool rc = 1 == UnsafeNativeMethods.CArgsRhinoLoft_Closed(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public int SimplifyMethod()
    {
      int rc = UnsafeNativeMethods.CArgsRhinoLoft_SimplifyMethod(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public int RebuildPointCount()
    {
      int rc = UnsafeNativeMethods.CArgsRhinoLoft_RebuildPointCount(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public double RefitTolerance()
    {
      double rc = UnsafeNativeMethods.CArgsRhinoLoft_RefitTolerance(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
        DisposeNative();
      else
        FinalizeNative();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
#endregion
#endregion
}
