/*
 * Wraps native curve tree node and curve tree objects in managed classes that forward each query
 * to UnsafeNativeMethods. Every wrapper holds two pointers: m_cptr, which every query passes to
 * native code, and m_ptr, which is set only for writable wrappers and is the only pointer disposal
 * frees. A wrapper comes either from the public constructor, which allocates and constructs a
 * native node it owns, or from WrapNativePointer, which adopts an existing pointer as const or
 * writable with an optional owner reference. Dispose(true) frees the native node at most once and
 * then nulls both pointers, so a second call does nothing. OnCurveTree hides both pointer fields
 * with ON_CurveTree-typed copies that its constructors and SetPointers keep in step with the base
 * fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnCurveTreeNode : IOnCurveTreeNode, IDisposable
  {
    /// <summary>
    /// Pointer that disposal destroys and that Split passes as a writable target. It is null for
    /// const wrappers and after disposal.
    /// </summary>
    unsafe internal ON_CurveTreeNode* m_ptr;
    /// <summary>
    /// Pointer every query passes to native code. It equals m_ptr for writable wrappers and is the
    /// only pointer set for const wrappers.
    /// </summary>
    unsafe internal ON_CurveTreeNode* m_cptr;
    unsafe public OnCurveTreeNode()
    {
      m_bDoDelete = true;
      // The same 112 is passed to every ON_CurveTreeNode_Delete call in this class.
      ON_CurveTreeNode* ptr = (ON_CurveTreeNode*)UnsafeNativeMethods.Allocate(112);
      bool bSuccess = false;
      try
      {
        // A zero allocation leaves m_ptr null, so m_cptr is null too and later queries pass a null
        // node.
        if (IntPtr.Zero != new IntPtr(ptr))
        {
          m_ptr = UnsafeNativeMethods.ON_CurveTreeNode_Construct(ptr);
          bSuccess = true;
        }
        else
          m_ptr = null;
        bSuccess = true;
      }
      finally
      {
        // The raw block is freed here only when ON_CurveTreeNode_Construct throws before bSuccess
        // is set.
        if (!bSuccess)
          UnsafeNativeMethods.ON_CurveTreeNode_Delete((void*)ptr, 112);
      }

      // The owning wrapper reads and writes through the same node.
      m_cptr = m_ptr;
      // Keeps the wrapper reachable until construction has finished with the native pointer.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Only derived types can call this. It leaves both pointers null and m_bDoDelete false.
    /// </summary>
    unsafe protected OnCurveTreeNode(System.ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Const wrapper. Because m_ptr stays null, DestroyNative never frees the node, and Split
    /// receives a null pointer when this wrapper is one of its targets.
    /// </summary>
    unsafe internal OnCurveTreeNode(ON_CurveTreeNode* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Writable wrapper with no owner. handleDelete decides whether Dispose frees the node.
    /// </summary>
    unsafe internal OnCurveTreeNode(ON_CurveTreeNode* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    unsafe internal OnCurveTreeNode(ON_CurveTreeNode* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this call, disposal only nulls the pointers and leaves the native node alive.
    /// </summary>
    virtual internal void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    /// <summary>
    /// Leaves m_bDoDelete unchanged, so a wrapper still marked for deletion will free whatever ptr
    /// now points to.
    /// </summary>
    unsafe internal void SetPointers(ON_CurveTreeNode* cptr, ON_CurveTreeNode* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }

    /// <summary>
    /// Holding this reference keeps the owner reachable for as long as the wrapper is.
    /// </summary>
    internal object m_pOwnerObject; // if owned by some other class 
    internal bool m_bDoDelete; // if true, disposing deletes the native object
    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) { m_bDoDelete = on; }
    protected void SetOwnerReference(object owner) { m_pOwnerObject = owner; }
    /// <summary>
    /// Returns m_cptr, so a const wrapper still yields a nonzero pointer. After disposal the result
    /// is IntPtr.Zero.
    /// </summary>
    public unsafe IntPtr InternalPointer { get { return new IntPtr(m_cptr); } }
    /// <summary>
    /// Destructs and then frees the 112-byte block only when m_ptr is set, m_bDoDelete is true and
    /// g_InShutDown is false. The flag and pointers are reset in every case, so repeated calls are
    /// harmless.
    /// </summary>
    unsafe private void DestroyNative()
    {
      ON_CurveTreeNode* p = m_ptr;
      if (p != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        UnsafeNativeMethods.ON_CurveTreeNode_Destruct(p);
        UnsafeNativeMethods.ON_CurveTreeNode_Delete((void*)p, 112);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Same steps as DestroyNative, except that it does not call GC.SuppressFinalize.
    /// Dispose(false) uses it.
    /// </summary>
    unsafe private void FinalizeNative()
    {
      ON_CurveTreeNode* p = m_ptr;
      if (p != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        UnsafeNativeMethods.ON_CurveTreeNode_Destruct(p);
        UnsafeNativeMethods.ON_CurveTreeNode_Delete((void*)p, 112);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Returns null for a zero pointer. When isConst is true, doDelete is ignored: the
    /// wrapper never deletes the node.
    /// </summary>
    public static unsafe OnCurveTreeNode WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      return isConst ?
        new OnCurveTreeNode((ON_CurveTreeNode*)ptr.ToPointer(), owner) :
         new OnCurveTreeNode((ON_CurveTreeNode*)ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Same as the four-argument overload, with a null owner.
    /// </summary>
    public static unsafe OnCurveTreeNode WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      return isConst ?
        new OnCurveTreeNode((ON_CurveTreeNode*)ptr.ToPointer(), (object)null) :
         new OnCurveTreeNode((ON_CurveTreeNode*)ptr.ToPointer(), doDelete, (object)null);
    }
    unsafe IOnInterval IOnCurveTreeNode.m_domain { get { return new OnInterval((ON_Interval*)m_cptr, this); } }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool IsValid()
    {
      // Passes no log, level 0, side -1 and no curve. The overloads below supply these arguments
      // one at a time.
      bool rc = UnsafeNativeMethods.ON_CurveTreeNode_IsValid(m_cptr, null, 0, -1, null);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool IsValid(OnTextLog text_log)
    {
      // A null log becomes a null native pointer.
      ON_TextLog* text_log_ptr = null;
      if (null != text_log)
        text_log_ptr = text_log.m_ptr;
      bool rc = UnsafeNativeMethods.ON_CurveTreeNode_IsValid(m_cptr, text_log_ptr, 0, -1, null);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool IsValid(OnTextLog text_log, int level)
    {
      ON_TextLog* text_log_ptr = null;
      if (null != text_log)
        text_log_ptr = text_log.m_ptr;
      bool rc = UnsafeNativeMethods.ON_CurveTreeNode_IsValid(m_cptr, text_log_ptr, level, -1, null);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool IsValid(OnTextLog text_log, int level, int side)
    {
      ON_TextLog* text_log_ptr = null;
      if (null != text_log)
        text_log_ptr = text_log.m_ptr;
      bool rc = UnsafeNativeMethods.ON_CurveTreeNode_IsValid(m_cptr, text_log_ptr, level, side, null);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool IsValid(OnTextLog text_log, int level, int side, IOnCurve curve)
    {
      ON_TextLog* text_log_ptr = null;
      if (null != text_log)
        text_log_ptr = text_log.m_ptr;
      // curve must be an OnCurve or null. Any other IOnCurve implementation makes this cast throw
      // InvalidCastException.
      OnCurve curve_ = (OnCurve)curve;
      ON_Curve* curve_ptr = null; if (null != curve_) curve_ptr = curve_.m_cptr;

      bool rc = UnsafeNativeMethods.ON_CurveTreeNode_IsValid(m_cptr, text_log_ptr, level, side, curve_ptr);
      GC.KeepAlive(this);
      return rc;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool AdjustParameter()
    {
      bool rc = UnsafeNativeMethods.ON_CurveTreeNode_AdjustParameter(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }


    unsafe public double MinimumDistanceLowerBound(IOnCurveTreeNode other)
    {
      // A null other becomes a null native pointer. A non-OnCurveTreeNode implementation makes the
      // cast throw InvalidCastException.
      OnCurveTreeNode other_ = (OnCurveTreeNode)other;
      ON_CurveTreeNode* otherCPtr = null;
      if (null != other_)
        otherCPtr = other_.m_cptr;

      double rc = UnsafeNativeMethods.ON_CurveTreeNode_MinimumDistanceLowerBound(m_cptr, otherCPtr);
      GC.KeepAlive(this);
      return rc;
    }

    unsafe public double MinimumDistanceLowerBound(IOn3dPoint P)
    {
      On3dPoint P_ = (On3dPoint)P;
      // The point is dereferenced below, so native code receives a copy of the point's value.
      ON_3dPoint* P_ptr = P_.m_cptr;

      double rc = UnsafeNativeMethods.ON_CurveTreeNode_MinimumDistanceLowerBound3dPoint(m_cptr, *P_ptr);
      GC.KeepAlive(this);
      return rc;
    }
    unsafe public double MinimumDistanceUpperBound(IOnSurfaceTreeNode other)
    {
      // Same null handling and cast rule as the curve-node overloads, here for OnSurfaceTreeNode.
      OnSurfaceTreeNode other_ = (OnSurfaceTreeNode)other;
      ON_SurfaceTreeNode* otherCPtr = null;
      if (null != other_)
        otherCPtr = other_.m_cptr;

      double rc = UnsafeNativeMethods.ON_CurveTreeNode_MinimumDistanceUpperBoundSurfaceTreeNode(m_cptr, otherCPtr);
      GC.KeepAlive(this);
      return rc;
    }

    unsafe public double MinimumDistanceUpperBound(IOnCurveTreeNode other)
    {
      OnCurveTreeNode other_ = (OnCurveTreeNode)other;
      ON_CurveTreeNode* otherCPtr = null;
      if (null != other_)
        otherCPtr = other_.m_cptr;

      double rc = UnsafeNativeMethods.ON_CurveTreeNode_MinimumDistanceUpperBoundCurveTreeNode(m_cptr, otherCPtr);
      GC.KeepAlive(this);
      return rc;
    }

    unsafe public double MinimumDistanceUpperBound(IOn3dPoint P)
    {
      On3dPoint P_ = (On3dPoint)P;
      ON_3dPoint* P_ptr = P_.m_cptr;

      double rc = UnsafeNativeMethods.ON_CurveTreeNode_MinimumDistanceUpperBound3dPoint(m_cptr, *P_ptr);
      GC.KeepAlive(this);
      return rc;
    }
    unsafe public double MaximumDistanceUpperBound(IOnCurveTreeNode other)
    {
      OnCurveTreeNode other_ = (OnCurveTreeNode)other;
      ON_CurveTreeNode* otherCPtr = null;
      if (null != other_)
        otherCPtr = other_.m_cptr;

      double rc = UnsafeNativeMethods.ON_CurveTreeNode_MaximumDistanceUpperBoundCurveTreeNode(m_cptr, otherCPtr);
      GC.KeepAlive(this);
      return rc;
    }

    unsafe public double MaximumDistanceUpperBound(IOn3dPoint P)
    {
      On3dPoint P_ = (On3dPoint)P;
      ON_3dPoint* P_ptr = P_.m_cptr;

      double rc = UnsafeNativeMethods.ON_CurveTreeNode_MaximumDistanceUpperBound3dPoint(m_cptr, *P_ptr);
      GC.KeepAlive(this);
      return rc;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool IsFartherThan(double d, IOnSurfaceTreeNode other)
    {
      OnSurfaceTreeNode other_ = (OnSurfaceTreeNode)other;
      ON_SurfaceTreeNode* otherCPtr = null;
      if (null != other_)
        otherCPtr = other_.m_cptr;

      bool rc = UnsafeNativeMethods.ON_CurveTreeNode_IsFartherThanSurfaceTreeNode(m_cptr, d, otherCPtr);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool IsFartherThan(double d, IOnCurveTreeNode other)
    {
      OnCurveTreeNode other_ = (OnCurveTreeNode)other;
      ON_CurveTreeNode* otherCPtr = null;
      if (null != other_)
        otherCPtr = other_.m_cptr;

      bool rc = UnsafeNativeMethods.ON_CurveTreeNode_IsFartherThanCurveTreeNode(m_cptr, d, otherCPtr);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool IsFartherThan(double d, IOn3dPoint P)
    {
      On3dPoint P_ = (On3dPoint)P;
      ON_3dPoint* P_ptr = P_.m_cptr;

      // Unlike the bound queries, this call passes the point by address.
      bool rc = UnsafeNativeMethods.ON_CurveTreeNode_IsFartherThan3dPoint(m_cptr, d, P_ptr);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool Split(double s, ref OnCurveTreeNode left_node, ref OnCurveTreeNode right_node)
    {
      // The native call receives each target's m_ptr rather than m_cptr, and m_ptr is null for
      // const wrappers. The ref arguments themselves are never reassigned.
      ON_CurveTreeNode* left_nodePtr = left_node.m_ptr;
      ON_CurveTreeNode* right_nodePtr = right_node.m_ptr;
      bool rc = UnsafeNativeMethods.ON_CurveTreeNode_Split(m_cptr, s, left_nodePtr, right_nodePtr);
      GC.KeepAlive(this);
      return rc;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // Dispose() passes true. False takes the path that skips GC.SuppressFinalize.
      if (A_0)
      {
        DestroyNative();
      }
      else
      {
        FinalizeNative();
      }
    } // Dispose

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

  } // OnCurveTreeNode

  [Obsolete]
  public partial class OnCurveTree : OnCurveTreeNode, IOnCurveTree
  {
    /// <summary>
    /// These hide the base pointers. The base fields set by the base constructor are the ones
    /// DestroyNative frees.
    /// </summary>
    unsafe internal new ON_CurveTree* m_ptr;
    unsafe internal new ON_CurveTree* m_cptr;
    /// <summary>
    /// Const wrapper. The base constructor clears m_bDoDelete, and the derived m_ptr stays null to
    /// match the base.
    /// </summary>
    unsafe internal OnCurveTree(ON_CurveTree* ptr, object owner) : base((ON_CurveTreeNode*)ptr, owner)
    {
      bool bSuccess = false;
      try
      {
        m_cptr = ptr;
        m_ptr = null;
        bSuccess = true;
      }
      finally
      {
        if (!bSuccess)
        {
          // Reached only if the assignments above throw. It resets the base state.
          base.Dispose(true);
        }
      }
    }

    unsafe internal OnCurveTree(ON_CurveTree* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) : base((ON_CurveTreeNode*)ptr, handleDelete, owner)
    {
      bool bSuccess = false;
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
        bSuccess = true;
      }
      finally
      {
        if (!bSuccess)
        {
          base.Dispose(true);
        }
      }
    }
    /// <summary>
    /// Sets both the hiding and the base pointers, so code working through either type sees the
    /// same node.
    /// </summary>
    unsafe internal void SetPointers(ON_CurveTree* cptr, ON_CurveTree* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_CurveTreeNode*)cptr;
      base.m_ptr = (ON_CurveTreeNode*)ptr;
    }

    /// <summary>
    /// Hides the base factories so the result is typed as OnCurveTree. Zero still yields null.
    /// </summary>
    public static new unsafe OnCurveTree WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      return isConst ?
        new OnCurveTree((ON_CurveTree*)ptr.ToPointer(), owner) :
         new OnCurveTree((ON_CurveTree*)ptr.ToPointer(), doDelete, owner);
    }
    public static new unsafe OnCurveTree WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      return isConst ?
        new OnCurveTree((ON_CurveTree*)ptr.ToPointer(), (object)null) :
         new OnCurveTree((ON_CurveTree*)ptr.ToPointer(), doDelete, (object)null);
    }

    /// <summary>
    /// Clears only the derived copies. base.m_ptr is left in place for the base Dispose to free.
    /// </summary>
    unsafe private void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        // The try/finally makes base.Dispose(true) run even if clearing throws.
        try
        {
          ClearPointers();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        // The finalizer path needs no derived cleanup because the base resets its own pointers.
        base.Dispose(false);
      }
    } // Dispose

  } // OnCurveTree
}
