/*
 * Wraps a native ON_Matrix for managed callers. m_cptr is used for every call, m_ptr is the
 * pointer that ownership applies to, and m_bDoDelete with the owner reference decides who keeps
 * the native matrix alive. Instances come from WrapNativePointer, the internal constructors or a
 * derived class. Queries forward m_cptr to Module1 and end with GC.KeepAlive(this). BackSolve also
 * builds its output array, sizing it from the column count before both arrays go to native code.
 */
using System;

namespace MIROZO.OpenNURBS {
  [Obsolete("See Rhino.Geometry.Matrix for equivalent functionality")]
  public partial class OnMatrix : IOnMatrix, IDisposable {

  /// <summary>
  /// Writable pointer that ownership applies to; null for const wraps.
  /// </summary>
  unsafe internal ON_Matrix* m_ptr;
  /// <summary>
  /// Pointer passed to every query and returned by InternalPointer.
  /// </summary>
  unsafe internal ON_Matrix* m_cptr;
  internal object m_pOwnerObject;
  /// <summary>
  /// Whether this wrapper owns m_ptr; false for const wraps and after ReleaseOwnership.
  /// </summary>
  internal bool m_bDoDelete;
  /// <summary>
  /// Leaves both pointers null and m_bDoDelete false until a derived class supplies pointers and
  /// flags.
  /// </summary>
  unsafe protected OnMatrix(System.ValueType s) {
    m_ptr = null;
    m_cptr = null;
  }
  /// <summary>
  /// Const wrap: m_ptr stays null, so ownership never applies to this pointer.
  /// </summary>
  unsafe internal OnMatrix(ON_Matrix* ptr, object owner) {
    m_cptr = ptr;
    m_ptr = null;
    m_bDoDelete = false;
    m_pOwnerObject = owner;
  }
  unsafe internal OnMatrix(ON_Matrix* ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool handleDelete) {
    m_bDoDelete = handleDelete;
    m_ptr = ptr;
    m_cptr = ptr;
    m_pOwnerObject = null;
  }
  unsafe internal OnMatrix(ON_Matrix* ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool handleDelete, object owner) {
    m_bDoDelete = handleDelete;
    m_ptr = ptr;
    m_cptr = ptr;
    m_pOwnerObject = owner;
  }
  internal virtual void ReleaseOwnership() {
    m_bDoDelete = false;
  }
  unsafe internal void SetPointers(ON_Matrix* cptr, ON_Matrix* ptr) {
    m_cptr = cptr;
    m_ptr = ptr;
  }
  protected void SetDoDeleteFlag([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool on) {
    m_bDoDelete = on;
  }
  protected void SetOwnerReference(object owner) {
    m_pOwnerObject = owner;
  }
  unsafe public IntPtr InternalPointer {
    get {
      IntPtr rc = new System.IntPtr(m_cptr);
      return rc;
    }
  }
  /// <summary>
  /// Returns null for IntPtr.Zero; with isConst true, doDelete is ignored and the wrap is
  /// read-only.
  /// </summary>
  public static OnMatrix WrapNativePointer(System.IntPtr ptr,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isConst,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool doDelete, object owner) {
    if (ptr == System.IntPtr.Zero) return null;
    if (isConst) { unsafe {
      return new OnMatrix((ON_Matrix*)ptr.ToPointer(), owner);
    }}
    unsafe {
      return new OnMatrix((ON_Matrix*)ptr.ToPointer(), doDelete, owner);
    }
  }
  public static OnMatrix WrapNativePointer(System.IntPtr ptr,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isConst,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool doDelete) { 
    if (ptr == System.IntPtr.Zero) return null;
    if (isConst) { unsafe {
      return new OnMatrix((ON_Matrix*)ptr.ToPointer(), null);
    }}
    unsafe {
      return new OnMatrix((ON_Matrix*)ptr.ToPointer(), doDelete, null);
    }
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool IsValid() {
    bool rc = Module1.lpq(m_cptr);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public int IsSquare() {
    int rc = Module1.lpp(m_cptr);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public int RowCount() {
    int rc = Module1.lpv(m_cptr);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public int ColCount() {
    // Module1.lpu is also the call BackSolve uses to size X.
    int rc = Module1.lpu(m_cptr);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public int MinCount() {
    int rc = Module1.lpo(m_cptr);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public int MaxCount() {
    int rc = Module1.lpn(m_cptr);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool BackSolve(double zero_tolerance, int Bsize, ArrayOn3dPoint B, out ArrayOn3dPoint X) {
    // Fails early, with X null and no native call, when B holds fewer than Bsize points; for
    // example Bsize 3 with a 2-point B returns false.
    if (B.Count() < Bsize)
      {X = null; return false;}
    bool rc;
    ON_3dPoint* tmp38 = null;
    ON_3dPoint* tmp39 = null;
    tmp38 = Module1.qsg(B.m_ptr);
    X = new ArrayOn3dPoint();
    // Capacity and count are both set so X already holds ColCount() points before its buffer
    // pointer is taken; for a 3-row, 2-column matrix X gets 2 points.
    X.SetCapacity(Module1.lpu(m_cptr));
    X.SetCount(Module1.lpu(m_cptr));
    tmp39 = Module1.qsg(X.m_ptr);
    // The B and X buffer pointers go to Module1.low together with Bsize and zero_tolerance, and
    // its bool result is returned.
    rc = Module1.low(m_cptr, zero_tolerance, Bsize, tmp38, tmp39);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool IsRowOrthoganal() {
    bool rc = Module1.lov(m_cptr);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool IsRowOrthoNormal() {
    bool rc = Module1.lou(m_cptr);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool IsColOrthoganal() {
    bool rc = Module1.lot(m_cptr);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool IsColOrthoNormal() {
    bool rc = Module1.los(m_cptr);
    GC.KeepAlive(this);
    return rc;
  }
  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
    if (disposing) {
      pfn();
    }
    else {
      pfo();
    }
  }
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
  }
}
