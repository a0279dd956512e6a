/*
 * Wraps a native ON_BoundingBox for managed callers. Constructors either allocate and initialize a
 * new native box or wrap an existing pointer. Each query passes m_cptr and the native pointers of
 * its arguments to a Module1 routine and returns that result unchanged. Two pointers are kept:
 * m_cptr is used for every read and call, while m_ptr, which is null for const wraps, is the only
 * one ever freed. Freeing also needs m_bDoDelete set and Module1.g_InShutDown false, and
 * afterwards both pointers are null. Each call ends with GC.KeepAlive(this) so the wrapper stays
 * reachable while native code uses its box.
 */
using System;

namespace MIROZO.OpenNURBS {
  [Obsolete("See Rhino.Geometry.BoundingBox for equivalent functionality")]
  public partial class OnBoundingBox : IOnBoundingBox, IDisposable {

  /// <summary>
  /// Writable pointer and the only one the release methods hand to Module1.delete; null for const
  /// wraps.
  /// </summary>
  unsafe internal ON_BoundingBox* m_ptr;
  /// <summary>
  /// Pointer used by every query and by InternalPointer; it is set even for const wraps.
  /// </summary>
  unsafe internal ON_BoundingBox* m_cptr;
  /// <summary>
  /// Holds a managed reference to the object the native box belongs to, so that object stays
  /// reachable as long as this wrapper is.
  /// </summary>
  internal object m_pOwnerObject;
  /// <summary>
  /// Whether release may free m_ptr; false for const wraps and after ReleaseOwnership, and cleared
  /// by the first release.
  /// </summary>
  internal bool m_bDoDelete;
  /// <summary>
  /// Casting min and max to On3dPoint throws InvalidCastException for any other IOn3dPoint type,
  /// and a null argument throws NullReferenceException when its m_cptr is read.
  /// </summary>
  unsafe public OnBoundingBox(IOn3dPoint min, IOn3dPoint max) {
    m_bDoDelete = true;
    ON_BoundingBox* tmp0 = (ON_BoundingBox*)0;
    ON_3dPoint* tmp1 = null;
    tmp1 = ((On3dPoint)min).m_cptr;
    ON_3dPoint* tmp2 = null;
    tmp2 = ((On3dPoint)max).m_cptr;
    ON_BoundingBox* tmp3 = (ON_BoundingBox*)0;
    // Block size 48 matches the size passed to Module1.delete everywhere this class frees memory.
    tmp3 = (ON_BoundingBox*)Module1.Allocate(48);
    // The flag becomes true only after grp returns, so the finally block frees the raw block only
    // when an exception escaped between allocation and initialization; on success the block
    // becomes the new box.
    bool catchOccured = false;
    try {
      // A failed allocation leaves both pointers null.
      if (null == tmp3) {
        tmp0 = null;
      }
      else {
        tmp0 = Module1.grp(tmp3, tmp1, tmp2);
      }
      catchOccured = true;
    }
    finally {
      if (!catchOccured) Module1.delete(tmp3, 48);
    }
    m_ptr = tmp0;
    m_cptr = tmp0;
    GC.KeepAlive(this);
    }
  /// <summary>
  /// Same 48-byte allocation as the two-point constructor, initialized by the one-argument grp
  /// call.
  /// </summary>
  unsafe public OnBoundingBox() {
    m_bDoDelete = true;
    ON_BoundingBox* tmp4 = (ON_BoundingBox*)0;
    ON_BoundingBox* tmp5 = (ON_BoundingBox*)Module1.Allocate(48);
    if (null == tmp5) {
      tmp4 = null;
    }
    else {
      tmp4 = Module1.grp(tmp5);
    }
    m_ptr = tmp4;
    m_cptr = tmp4;
    GC.KeepAlive(this);
    }
  /// <summary>
  /// Leaves both pointers null and m_bDoDelete false, so nothing is freed until pointers and the
  /// delete flag are supplied later, for example by a derived class through SetPointers and
  /// SetDoDeleteFlag.
  /// </summary>
  unsafe protected OnBoundingBox(System.ValueType s) {
    m_ptr = null;
    m_cptr = null;
  }
  /// <summary>
  /// Const wrap: only m_cptr is set, so queries work, but m_ptr stays null and release code never
  /// frees this pointer even if the delete flag is later turned on.
  /// </summary>
  unsafe internal OnBoundingBox(ON_BoundingBox* ptr, object owner) {
    m_cptr = ptr;
    m_ptr = null;
    m_bDoDelete = false;
    m_pOwnerObject = owner;
  }
  /// <summary>
  /// Mutable wrap with no owner; handleDelete alone decides whether release frees ptr.
  /// </summary>
  unsafe internal OnBoundingBox(ON_BoundingBox* ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool handleDelete) {
    m_bDoDelete = handleDelete;
    m_ptr = ptr;
    m_cptr = ptr;
    m_pOwnerObject = null;
  }
  unsafe internal OnBoundingBox(ON_BoundingBox* ptr, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool handleDelete, object owner) {
    m_bDoDelete = handleDelete;
    m_ptr = ptr;
    m_cptr = ptr;
    m_pOwnerObject = owner;
  }
  /// <summary>
  /// After this, release only nulls the pointers and leaves the native box in place.
  /// </summary>
  internal virtual void ReleaseOwnership() {
    m_bDoDelete = false;
  }
  /// <summary>
  /// Replaces both pointers without freeing the old ones or changing m_bDoDelete.
  /// </summary>
  unsafe internal void SetPointers(ON_BoundingBox* cptr, ON_BoundingBox* ptr) {
    m_cptr = cptr;
    m_ptr = ptr;
  }
  protected void SetDoDeleteFlag([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool on) {
    m_bDoDelete = on;
  }
  protected void SetOwnerReference(object owner) {
    m_pOwnerObject = owner;
  }
  /// <summary>
  /// Returns m_cptr, so it is non-zero even for const wraps and zero after release.
  /// </summary>
  unsafe public IntPtr InternalPointer {
    get {
      IntPtr rc = new System.IntPtr(m_cptr);
      return rc;
    }
  }
  /// <summary>
  /// Frees only when m_ptr is non-null, m_bDoDelete is true and Module1.g_InShutDown is false; the
  /// fields are reset in every case, so a second call frees nothing.
  /// </summary>
  unsafe private void DestroyNative() {
    ON_BoundingBox* tmp6 = m_ptr;
    if (null != ((void*)(tmp6)) && (m_bDoDelete && !Module1.g_InShutDown)) Module1.delete(tmp6, 48);
    m_bDoDelete = false;
    m_ptr = null;
    m_cptr = null;
    // Suppressing finalization here means an explicitly released box is not taken through the
    // finalizer path afterwards.
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
  /// <summary>
  /// Same release test and reset as DestroyNative, without SuppressFinalize, because it serves the
  /// Dispose(false) path.
  /// </summary>
  unsafe private void FinalizeNative() {
    ON_BoundingBox* tmp7 = m_ptr;
    if (null != ((void*)(tmp7)) && (m_bDoDelete && !Module1.g_InShutDown)) Module1.delete(tmp7, 48);
    m_bDoDelete = false;
    m_ptr = null;
    m_cptr = null;
    GC.KeepAlive(this);
  }
  /// <summary>
  /// Returns null for IntPtr.Zero. With isConst true, doDelete is ignored and the pointer is
  /// wrapped read-only, so it is never freed; otherwise doDelete sets ownership.
  /// </summary>
  public static OnBoundingBox WrapNativePointer(System.IntPtr ptr,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isConst,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool doDelete, object owner) {
    if (ptr == System.IntPtr.Zero) return null;
    if (isConst) { unsafe {
      return new OnBoundingBox((ON_BoundingBox*)ptr.ToPointer(), owner);
    }}
    unsafe {
      return new OnBoundingBox((ON_BoundingBox*)ptr.ToPointer(), doDelete, owner);
    }
  }
  /// <summary>
  /// Same as the four-argument overload, with no owner reference.
  /// </summary>
  public static OnBoundingBox WrapNativePointer(System.IntPtr ptr,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isConst,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool doDelete) { 
    if (ptr == System.IntPtr.Zero) return null;
    if (isConst) { unsafe {
      return new OnBoundingBox((ON_BoundingBox*)ptr.ToPointer(), null);
    }}
    unsafe {
      return new OnBoundingBox((ON_BoundingBox*)ptr.ToPointer(), doDelete, null);
    }
  }
    /// <summary>
    /// Reinterprets the box pointer itself as a point pointer and passes this as owner, so the
    /// point reads the start of this box's native memory and keeps this wrapper reachable.
    /// </summary>
    unsafe IOn3dPoint IOnBoundingBox.m_min { get {return new On3dPoint((ON_3dPoint*)m_cptr, this);} }
    unsafe public int IsVisible(IOnXform bbox2c) {
    ON_Xform* tmp8 = null;
    tmp8 = ((OnXform)bbox2c).m_cptr;
    int rc = Module1.myt(m_cptr, tmp8);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool GetCorners(ref On3dPointArray box_corners) {
    bool rc;
    ON_3dPointArray* tmp9 = box_corners.m_ptr;
    rc = Module1.gka(m_cptr, tmp9);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool IsValid() {
    bool rc = Module1.gkb(m_cptr);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public int IsDegenerate() {
    // Passes a fixed constant where the other overload passes the caller's tolerance to the same
    // Module1.mym call.
    int rc = Module1.mym(m_cptr, -1.23432101234321e+308);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public int IsDegenerate(double tolerance) {
    int rc = Module1.mym(m_cptr, tolerance);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public double Tolerance() {
    double rc = Module1.myk(m_cptr);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool IsPointIn(IOn3dPoint test_point) {
    bool rc;
    ON_3dPoint* tmp10 = null;
    tmp10 = ((On3dPoint)test_point).m_cptr;
    rc = Module1.myi(m_cptr, tmp10, 0);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool IsPointIn(IOn3dPoint test_point, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bStrictlyIn) {
    bool rc;
    ON_3dPoint* tmp11 = null;
    tmp11 = ((On3dPoint)test_point).m_cptr;
    int tmp12;
    // The flag goes to native code as 0 or 1; the one-argument overload passes 0, the same as
    // bStrictlyIn false.
    if (!bStrictlyIn) { tmp12 = 0; } else { tmp12 = 1; }
    rc = Module1.myi(m_cptr, tmp11, tmp12);
    GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// All five MinimumDistanceTo overloads call Module1.myg, and C# picks the myg overload from the
  /// static type of the second pointer.
  /// </summary>
  unsafe public double MinimumDistanceTo(IOnPlaneEquation plane_equation) {
    double rc;
    ON_PlaneEquation* tmp13 = null;
    tmp13 = ((OnPlaneEquation)plane_equation).m_cptr;
    rc = Module1.myg(m_cptr, tmp13);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public double MinimumDistanceTo(IOnPlane plane) {
    double rc;
    ON_Plane* tmp14 = null;
    tmp14 = ((OnPlane)plane).m_cptr;
    rc = Module1.myg(m_cptr, tmp14);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public double MinimumDistanceTo(IOnLine line) {
    double rc;
    ON_Line* tmp15 = null;
    tmp15 = ((OnLine)line).m_cptr;
    rc = Module1.myg(m_cptr, tmp15);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public double MinimumDistanceTo(IOnBoundingBox other) {
    double rc;
    ON_BoundingBox* tmp16 = null;
    tmp16 = ((OnBoundingBox)other).m_cptr;
    rc = Module1.myg(m_cptr, tmp16);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public double MinimumDistanceTo(IOn3dPoint P) {
    double rc;
    ON_3dPoint* tmp17 = null;
    tmp17 = ((On3dPoint)P).m_cptr;
    rc = Module1.myg(m_cptr, tmp17);
    GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// Same pattern as MinimumDistanceTo, with every overload calling Module1.myf.
  /// </summary>
  unsafe public double MaximumDistanceTo(IOnPlaneEquation plane_equation) {
    double rc;
    ON_PlaneEquation* tmp18 = null;
    tmp18 = ((OnPlaneEquation)plane_equation).m_cptr;
    rc = Module1.myf(m_cptr, tmp18);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public double MaximumDistanceTo(IOnPlane plane) {
    double rc;
    ON_Plane* tmp19 = null;
    tmp19 = ((OnPlane)plane).m_cptr;
    rc = Module1.myf(m_cptr, tmp19);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public double MaximumDistanceTo(IOnLine line) {
    double rc;
    ON_Line* tmp20 = null;
    tmp20 = ((OnLine)line).m_cptr;
    rc = Module1.myf(m_cptr, tmp20);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public double MaximumDistanceTo(IOnBoundingBox other) {
    double rc;
    ON_BoundingBox* tmp21 = null;
    tmp21 = ((OnBoundingBox)other).m_cptr;
    rc = Module1.myf(m_cptr, tmp21);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public double MaximumDistanceTo(IOn3dPoint P) {
    double rc;
    ON_3dPoint* tmp22 = null;
    tmp22 = ((On3dPoint)P).m_cptr;
    rc = Module1.myf(m_cptr, tmp22);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool IsFartherThan(double d,IOnBoundingBox other) {
    bool rc;
    ON_BoundingBox* tmp23 = null;
    tmp23 = ((OnBoundingBox)other).m_cptr;
    rc = Module1.mye(m_cptr, d, tmp23);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool IsFartherThan(double d,IOnPlaneEquation plane_equation) {
    bool rc;
    ON_PlaneEquation* tmp24 = null;
    tmp24 = ((OnPlaneEquation)plane_equation).m_cptr;
    rc = Module1.mye(m_cptr, d, tmp24);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool IsFartherThan(double d,IOnPlane plane) {
    bool rc;
    ON_Plane* tmp25 = null;
    tmp25 = ((OnPlane)plane).m_cptr;
    rc = Module1.mye(m_cptr, d, tmp25);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool IsFartherThan(double d,IOnLine line) {
    bool rc;
    ON_Line* tmp26 = null;
    tmp26 = ((OnLine)line).m_cptr;
    rc = Module1.mye(m_cptr, d, tmp26);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool IsFartherThan(double d,IOn3dPoint P) {
    bool rc;
    ON_3dPoint* tmp27 = null;
    tmp27 = ((On3dPoint)P).m_cptr;
    rc = Module1.mye(m_cptr, d, tmp27);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool GetClosestPoint(IOnBoundingBox arg1, ref On3dPoint arg2, ref On3dPoint arg3) {
    bool rc;
    ON_3dPoint* tmp28 = null;
    ON_3dPoint* tmp29 = null;
    ON_BoundingBox* tmp30 = null;
    tmp30 = ((OnBoundingBox)arg1).m_cptr;
    tmp28 = arg2.m_ptr;
    tmp29 = arg3.m_ptr;
    rc = Module1.myd(m_cptr, tmp30, tmp28, tmp29);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool GetFarPoint(IOnBoundingBox arg1, ref On3dPoint arg2, ref On3dPoint arg3) {
    bool rc;
    ON_3dPoint* tmp31 = null;
    ON_3dPoint* tmp32 = null;
    ON_BoundingBox* tmp33 = null;
    tmp33 = ((OnBoundingBox)arg1).m_cptr;
    tmp31 = arg2.m_ptr;
    tmp32 = arg3.m_ptr;
    rc = Module1.myb(m_cptr, tmp33, tmp31, tmp32);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool Intersection(IOnLine line) {
    bool rc;
    ON_Line* tmp34 = null;
    tmp34 = ((OnLine)line).m_cptr;
    // The line is passed with two fixed zero arguments, and only the bool result reaches the
    // caller.
    rc = Module1.mya(m_cptr, tmp34, 0, 0);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool Includes(IOnBoundingBox other) {
    bool rc;
    ON_BoundingBox* tmp35 = null;
    tmp35 = ((OnBoundingBox)other).m_cptr;
    // Passing false here matches calling the two-argument overload with bProperSubSet false.
    rc = Module1.mxz(m_cptr, tmp35, false);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool Includes(IOnBoundingBox other,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bProperSubSet) {
    bool rc;
    ON_BoundingBox* tmp36 = null;
    tmp36 = ((OnBoundingBox)other).m_cptr;
    rc = Module1.mxz(m_cptr, tmp36, bProperSubSet);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public double Volume() {
    double rc = Module1.mxy(m_cptr);
    GC.KeepAlive(this);
    return rc;
  }
  unsafe public double Area() {
    double rc = Module1.mxx(m_cptr);
    GC.KeepAlive(this);
    return rc;
  }
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  unsafe public bool IsDisjoint(IOnBoundingBox other_bbox) {
    bool rc;
    ON_BoundingBox* tmp37 = null;
    tmp37 = ((OnBoundingBox)other_bbox).m_cptr;
    rc = Module1.mxv(m_cptr, tmp37);
    GC.KeepAlive(this);
    return rc;
  }
  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
    if (disposing) {
      DestroyNative();
    }
    else {
      FinalizeNative();
    }
  }
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
  }
}
