/*
 * Wraps a native 4D point made of four doubles so managed code can build, compare, scale and query
 * it through Module1 calls. Each public constructor allocates native storage, constructs the point
 * in it and owns it. The internal constructors and WrapNativePointer instead alias an existing
 * native point, and that point may be owned, unowned or read-only. Queries read through m_cptr
 * while the in-place operators write through m_ptr, and a read-only wrapper leaves m_ptr null.
 * Disposal frees the native memory only when m_ptr is set, m_bDoDelete is true and
 * Module1.g_InShutDown is false, and it then clears both pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace MIROZO.OpenNURBS
{
#pragma warning disable 1591
  using size_t = System.UIntPtr;

   [Obsolete("See Rhino.Geometry.Point4d for equivalent functionality")]
   public class On4dPoint : IOn4dPoint, System.IDisposable
  {
    /// <summary>
    /// Null for a read-only wrapper and after disposal; this is the only pointer ever passed to
    /// Module1.delete, so it decides what gets freed.
    /// </summary>
    internal unsafe ON_4dPoint* m_ptr; // can be set to 0, not a GC root
    /// <summary>
    /// Read pointer used by every query, comparison and InternalPointer; it equals m_ptr except in
    /// a read-only wrapper, where m_ptr is null.
    /// </summary>
    internal unsafe ON_4dPoint* m_cptr;	// used for const member functions
    /// <summary>
    /// Held so that whatever holds the memory behind m_cptr stays reachable for as long as this
    /// wrapper does.
    /// </summary>
    internal object m_pOwnerObject;     // to keep owner alive!
    /// <summary>
    /// When true, disposal frees m_ptr with Module1.delete; the internal constructors set it from
    /// handleDelete, or to false for a read-only alias.
    /// </summary>
    internal bool m_bDoDelete;
    #region constructors
    /// <summary>
    /// Allocates 32 bytes and constructs the point from arg1's four components. If Construct4dPoint
    /// throws, flag stays false and the finally block frees the allocation before the exception
    /// propagates. If Allocate returns null, the wrapper ends up with null pointers and nothing to
    /// free.
    /// </summary>
    public unsafe On4dPoint(MIROZO.OpenNURBS.ValueTypes.Point4d arg1) {
      m_bDoDelete = true;
      ON_4dPoint* ptr, ptr0;
      ptr0 = (ON_4dPoint*) Module1.Allocate(32 /* sizeof(ON_4dPoint) */);
    bool flag = false;
    try {
      if (ptr0 != null) {
        ptr = Module1.Construct4dPoint(ptr0, arg1.X, arg1.Y, arg1.Z, arg1.W);
        flag = true;
      }
      else {
        ptr = null;
        flag = true;
      }
    } finally {
      if (!flag) {
        Module1.delete(ptr0, 32 /* sizeof(ON_4dPoint) */);
      }
    }
      m_ptr = ptr;
      m_cptr = ptr;
      // Keeps the wrapper reachable until both pointers have been stored.
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Same allocate, construct or free pattern, built from a 3D vector; arg1 must be an On3dVector
    /// instance, or the cast throws InvalidCastException before anything is allocated.
    /// </summary>
    public unsafe On4dPoint(IOn3dVector arg1) {
      m_bDoDelete = true;
      ON_4dPoint* ptr, ptr0;
      ON_3dVector* p0 = (((On3dVector) arg1).m_cptr);
      ptr0 = (ON_4dPoint*) Module1.Allocate(32 /* sizeof(ON_4dPoint) */);
    bool flag = false;
    try {
      if (ptr0 != null) {
        ptr = Module1.Construct4dPoint(ptr0, p0);
        flag = true;
      }
      else {
        ptr = null;
        flag = true;
      }
    } finally {
      if (!flag) {
        Module1.delete(ptr0, 32 /* sizeof(ON_4dPoint) */);
      }
    }
      m_ptr = ptr;
      m_cptr = ptr;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Same pattern built from a 2D vector; arg1 must be an On2dVector instance.
    /// </summary>
    public unsafe On4dPoint(IOn2dVector arg1) {
      m_bDoDelete = true;
      ON_4dPoint* ptr, ptr0;
      ON_2dVector* p0 = (((On2dVector) arg1).m_cptr);
      ptr0 = (ON_4dPoint*) Module1.Allocate(32 /* sizeof(ON_4dPoint) */);
    bool flag = false;
    try {
      if (ptr0 != null) {
        ptr = Module1.Construct4dPoint(ptr0, p0);
        flag = true;
      }
      else {
        ptr = null;
        flag = true;
      }
    } finally {
      if (!flag) {
        Module1.delete(ptr0, 32 /* sizeof(ON_4dPoint) */);
      }
    }
      m_ptr = ptr;
      m_cptr = ptr;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Same pattern built from a 3D point; arg1 must be an On3dPoint instance.
    /// </summary>
    public unsafe On4dPoint(IOn3dPoint arg1) {
      m_bDoDelete = true;
      ON_4dPoint* ptr, ptr0;
      ON_3dPoint* p0 = (((On3dPoint) arg1).m_cptr);
      ptr0 = (ON_4dPoint*) Module1.Allocate(32 /* sizeof(ON_4dPoint) */);
    bool flag = false;
    try {
      if (ptr0 != null) {
        ptr = Module1.Construct4dPoint(ptr0, p0);
        flag = true;
      }
      else {
        ptr = null;
        flag = true;
      }
    } finally {
      if (!flag) {
        Module1.delete(ptr0, 32 /* sizeof(ON_4dPoint) */);
      }
    }
      m_ptr = ptr;
      m_cptr = ptr;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Same pattern built from a 2D point; arg1 must be an On2dPoint instance.
    /// </summary>
    public unsafe On4dPoint(IOn2dPoint arg1) {
      m_bDoDelete = true;
      ON_4dPoint* ptr, ptr0;
      ON_2dPoint* p0 = (((On2dPoint) arg1).m_cptr);
      ptr0 = (ON_4dPoint*) Module1.Allocate(32 /* sizeof(ON_4dPoint) */);
    bool flag = false;
    try {
      if (ptr0 != null) {
        ptr = Module1.Construct4dPoint(ptr0, p0);
        flag = true;
      }
      else {
        ptr = null;
        flag = true;
      }
    } finally {
      if (!flag) {
        Module1.delete(ptr0, 32 /* sizeof(ON_4dPoint) */);
      }
    }
      m_ptr = ptr;
      m_cptr = ptr;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Same pattern built from four explicit components, for example (1, 2, 3, 1).
    /// </summary>
    public unsafe On4dPoint(System.Double x, System.Double y, System.Double z, System.Double w) {
      m_bDoDelete = true;
      ON_4dPoint* ptr, ptr0;
      ptr0 = (ON_4dPoint*) Module1.Allocate(32 /* sizeof(ON_4dPoint) */);
    bool flag = false;
    try {
      if (ptr0 != null) {
        ptr = Module1.Construct4dPoint(ptr0, x, y, z, w);
        flag = true;
      }
      else {
        ptr = null;
        flag = true;
      }
    } finally {
      if (!flag) {
        Module1.delete(ptr0, 32 /* sizeof(ON_4dPoint) */);
      }
    }
      m_ptr = ptr;
      m_cptr = ptr;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Same pattern with all four components set to zero.
    /// </summary>
    public unsafe On4dPoint() {
      m_bDoDelete = true;
      ON_4dPoint* ptr, ptr0;
      ptr0 = (ON_4dPoint*) Module1.Allocate(32 /* sizeof(ON_4dPoint) */);
    bool flag = false;
    try {
      if (ptr0 != null) {
        ptr = Module1.Construct4dPoint(ptr0, 0d, 0d, 0d, 0d);
        flag = true;
      }
      else {
        ptr = null;
        flag = true;
      }
    } finally {
      if (!flag) {
        Module1.delete(ptr0, 32 /* sizeof(ON_4dPoint) */);
      }
    }
      m_ptr = ptr;
      m_cptr = ptr;
      GC.KeepAlive(this);
    }
    #endregion
    /// <summary>
    /// Allocates nothing and leaves both pointers null and m_bDoDelete false, so the wrapper holds
    /// no point until pointers are assigned to it.
    /// </summary>
    protected unsafe On4dPoint(System.ValueType s) {
      m_ptr = null;
      m_cptr = null;
    }
    #region Runtime Classes
    /// <summary>
    /// Read-only alias: m_ptr stays null, so disposal never frees this memory, and owner keeps its
    /// holder reachable.
    /// </summary>
    internal unsafe On4dPoint(ON_4dPoint* ptr, object owner) {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Aliases ptr for both reading and writing; handleDelete decides whether disposal frees it.
    /// </summary>
    internal unsafe On4dPoint(ON_4dPoint* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe On4dPoint(ON_4dPoint* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Hands the native memory over to something else, so that disposal then clears the pointers
    /// without freeing them.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    #endregion
    /// <summary>
    /// Lets the read and write pointers differ, for example a non-null cptr with a null ptr for
    /// read-only access; m_bDoDelete is left unchanged.
    /// </summary>
    internal unsafe void SetPointers(ON_4dPoint* cptr, ON_4dPoint* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    #region helper functions for classes
    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }
    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    #endregion
    /// <summary>
    /// Exposes the read pointer, which is IntPtr.Zero after disposal or when the allocation
    /// returned null.
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get { return new IntPtr(m_cptr); }
    }

    #region cleanup
    /// <summary>
    /// Frees only an owned, writable pointer, and skips the free while Module1.g_InShutDown is set.
    /// In every case the flag and both pointers are reset, so a second call frees nothing.
    /// </summary>
    private unsafe void DisposeNative()
    {
      ON_4dPoint* ptr = m_ptr;
      if (ptr != null)
      {
        if (m_bDoDelete)
        {
          if (!Module1.g_InShutDown)
          {
            Module1.delete(ptr, 32 /* sizeof(ON_4dPoint) */);
          }
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      // After the native memory has been handled, no finalization is needed.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Same release rules as DisposeNative, reached through Dispose(false); it leaves finalization
    /// registration untouched.
    /// </summary>
    private unsafe void FinalizeNative()
    {
      ON_4dPoint* ptr = m_ptr;
      if (ptr != null)
      {
        if (m_bDoDelete && !Module1.g_InShutDown)
        {
          Module1.delete(ptr, 32 /* sizeof(ON_4dPoint) */);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }
    #endregion

  #region wrapper factory from IntPtr
    /// <summary>
    /// Returns null for IntPtr.Zero rather than wrapping a null pointer.
    /// </summary>
    public static unsafe On4dPoint WrapNativePointer(System.IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
      if (System.IntPtr.Zero == ptr) return null;
      // A const wrapper never deletes, so the doDelete argument is ignored for it; the owner is kept.
      if (isConst) return new On4dPoint((ON_4dPoint*) ptr.ToPointer(), owner);
      return new On4dPoint((ON_4dPoint*) ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Same as the overload above, but with no owner, so nothing besides the wrapper itself is kept
    /// reachable.
    /// </summary>
    public static unsafe On4dPoint WrapNativePointer(System.IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
      if (System.IntPtr.Zero == ptr) return null;
      if (isConst) return new On4dPoint((ON_4dPoint*) ptr.ToPointer(), (object) null);
      return new On4dPoint((ON_4dPoint*) ptr.ToPointer(), doDelete, (object) null);
    }
  #endregion
    // implement properties
    public unsafe double x
        {
            get
            {
                // Reads the first double stored at m_cptr, so it needs a live wrapper whose read
                // pointer is set.
                return *(double*)m_cptr;
            }
        }
    #region methods
    /// <summary>
    /// Scales arg1's native point in place by arg2 and returns the same wrapper, so the change is
    /// seen through every reference to it; it writes through m_ptr, so arg1 must be writable.
    /// </summary>
    [SpecialName]
    public static unsafe On4dPoint op_MultiplicationAssignment(On4dPoint arg1, System.Double arg2) {
      Module1.MultiplyAssign4dPoint(arg1.m_ptr, arg2);
      return arg1;
    }
    /// <summary>
    /// Divides arg1's native point in place by arg2 and returns the same wrapper; it writes through
    /// m_ptr.
    /// </summary>
    [SpecialName]
    public static unsafe On4dPoint op_DivisionAssignment(On4dPoint arg1, System.Double arg2) {
      Module1.DivideAssign4dPoint(arg1.m_ptr, arg2);
      return arg1;
    }
    /// <summary> +=, Inplace addition of two 4d points.</summary>
    /// <param name="arg1"> First point</param>
    /// <param name="arg2"> Second point</param>
    [SpecialName]
    public static unsafe On4dPoint op_AdditionAssignment(On4dPoint arg1, IOn4dPoint arg2) {
      // arg2 must be an On4dPoint; only its read pointer is needed because only arg1 changes.
      On4dPoint arg2_ = ((On4dPoint) arg2);
      Module1.AddAssign4dPoint(arg1.m_ptr, arg2_.m_cptr);
      return arg1;
    }
    /// <summary> -=, inplace subtraction of two 4d points.</summary>
    /// <param name="arg1"> First point</param>
    /// <param name="arg2"> Second point</param>
    [SpecialName]
    public static unsafe On4dPoint op_SubtractionAssignment(On4dPoint arg1, IOn4dPoint arg2) {
      // As with +=, arg2 is only read, so its m_cptr is enough.
      On4dPoint arg2_ = ((On4dPoint) arg2);
      Module1.SubtractAssign4dPoint(arg1.m_ptr, arg2_.m_cptr);
      return arg1;
    }
    /// <summary> Equality, with this==other.</summary>
    /// <param name="arg1"> First point</param>
    /// <param name="arg2"> Second point</param>
    /// <returns> true if equal, false if not equal</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool operator== (On4dPoint arg1, IOn4dPoint arg2) {
      // The object cast makes this a reference test; comparing arg1 to null directly would resolve
      // to this same operator and recurse. Two nulls give true and exactly one null gives false.
      if ((object)arg1 == null) {
        if (arg2 == null) return true;
      }
      else if (arg2 != null) {
        On4dPoint arg2_ = ((On4dPoint) arg2);
        return Module1.Equals4dPoint(arg1.m_cptr, arg2_.m_cptr);
      }
      return false;
    }
    /// <summary> Inequality, with this!=other.</summary>
    /// <param name="arg1"> First point</param>
    /// <param name="arg2"> Second point</param>
    /// <returns> true if not equal, false if equal</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator!= (On4dPoint arg1, IOn4dPoint arg2) {
      // Delegates to == so that null handling matches it: two nulls are equal, and one null is
      // unequal.
      return !(arg1 == arg2);
    }
    /// <summary> IsValid test used for debugging</summary>
    /// <returns> true if point is valid, false otherwise.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid()
    {
      // Each KeepAlive after a native query keeps this wrapper reachable until the call has
      // returned.
      bool rc = Module1.IsValid4dPoint(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary> Maximum Absolute Component Index</summary>
    /// <returns> Index of component with largest absolute value</returns>
    public unsafe int MaximumCoordinateIndex()
    {
      int rc = Module1.MaximumCoordinateIndex4dPoint(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary> Maximum Absolute Component Value</summary>
    /// <returns> Value of component with largest absolute value</returns>
    public unsafe double MaximumCoordinate()
    {
      double rc = Module1.MaximumCoordinate4dPoint(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary> Minimum Absolute Component Index</summary>
    /// <returns> Index of component with smallest absolute value</returns>
    public unsafe int MinimumCoordinateIndex()
    {
      int rc = Module1.MinimumCoordinateIndex4dPoint(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary> Minimum Absolute Component Value</summary>
    /// <returns> Value of component with smallest absolute value</returns>
    public unsafe double MinimumCoordinate()
    {
      double rc = Module1.MinimumCoordinate4dPoint(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    #endregion

    #region IOn4dPoint Members

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool Equals(IOn4dPoint other) {
      // A null argument is unequal; any non-null argument must be an On4dPoint for the cast below
      // to succeed.
      if( null==other )
        return false;
      
      
          
            bool rc;
    On4dPoint other_ = ((On4dPoint)other);
    rc = Module1.Equals4dPoint(m_cptr, other_.m_cptr);
    GC.KeepAlive(this);
    return rc;

    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(Object obj)
    {
      if (null==obj)
        return false;
      // Any object that does not implement IOn4dPoint compares unequal.
      IOn4dPoint obj_as_IOn4dPoint = obj as IOn4dPoint;
      if( null!=obj_as_IOn4dPoint )
        return this.Equals(obj_as_IOn4dPoint);
      return false;
    }

    #endregion


    #region disposing
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // disposing is true when called from Dispose(); false selects FinalizeNative, which does not
      // call SuppressFinalize.
      if (disposing) {
        DisposeNative();
      }
      else {
        FinalizeNative();
      }
    }
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion
  }
}
