/*
 * Wraps a native ON_Box in a managed object that either owns the memory or borrows it. The public
 * constructors allocate a 176-byte block with Module1.Allocate, fill it with Module1.kax and store
 * the result in both pointer fields. The internal constructors and WrapNativePointer wrap an
 * existing pointer instead, and m_bDoDelete decides whether Dispose frees it. Each query passes
 * constPointer to a Module1 routine and then calls GC.KeepAlive, so the wrapper stays reachable
 * until the native call returns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;
namespace MIROZO.OpenNURBS
{
[Obsolete("See Rhino.Geometry.Box for equivalent functionality")]
public partial class OnBox : IOnBox, IDisposable
{
#region class members
  /// <summary>
  /// Writable pointer, left null for const wrappers. The dispose path frees only this pointer, so a
  /// null here means nothing is ever released.
  /// </summary>
  internal unsafe ON_Box* m_ptr = null;
  /// <summary>
  /// Pointer that every query and InternalPointer reads. It is set for both const and writable
  /// wrappers.
  /// </summary>
  internal unsafe ON_Box* constPointer = null;
  /// <summary>
  /// Holds the object that owns borrowed native memory, so that object stays reachable while this
  /// wrapper does.
  /// </summary>
  internal object m_pOwnerObject = null;
  internal bool m_bDoDelete = false;
#endregion
#region constructors
  public unsafe OnBox(IOnBoundingBox bbox)
  {
m_bDoDelete = true;

    ON_Box* tmp;
    ON_BoundingBox* bboxPtr = ((OnBoundingBox)bbox).m_cptr;
    // The 176-byte size must match the size passed to Module1.delete on the dispose path.
    ON_Box* mem = (ON_Box*)Module1.Allocate(176ul);
    bool constructed = false;
    try
    {
      // A failed allocation leaves both pointers null rather than throwing.
      if (mem != null)
        tmp = Module1.kax(mem, bboxPtr);
      else
        tmp = null;
      constructed = true;
    }
    finally
    {
      // The flag is still false only when kax threw, so the block is freed here and the exception
      // still propagates.
      if (!constructed)
        Module1.delete((void*)mem, 176ul);
    }
    m_ptr = tmp;
    constPointer = tmp;
    GC.KeepAlive(this);
  }
  public unsafe OnBox()
  {
m_bDoDelete = true;

    ON_Box* tmp;
    ON_Box* mem = (ON_Box*)Module1.Allocate(176ul);
    bool constructed = false;
    try
    {
      if (mem != null)
        tmp = Module1.kax(mem);
      else
        tmp = null;
      constructed = true;
    }
    finally
    {
      if (!constructed)
        Module1.delete((void*)mem, 176ul);
    }
    m_ptr = tmp;
    constPointer = tmp;
    GC.KeepAlive(this);
  }
  /// <summary>
  /// Leaves both pointers null and m_bDoDelete false, so Dispose releases nothing.
  /// </summary>
  protected unsafe OnBox (System.ValueType s)
  {
    m_ptr = null;
    constPointer = null;
  }
  /// <summary>
  /// With m_ptr null, Dispose never frees a const wrapper's memory, whatever the flag says.
  /// </summary>
  internal unsafe OnBox(ON_Box* ptr, object owner)
  {
    constPointer = ptr;
    m_ptr = null;
    m_bDoDelete = false;
    m_pOwnerObject = owner;
  }
  internal unsafe OnBox(ON_Box* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
  {
    m_bDoDelete = handleDelete;
    m_ptr = ptr;
    constPointer = ptr;
    m_pOwnerObject = null;
  }
  internal unsafe OnBox(ON_Box* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
  {
    m_bDoDelete = handleDelete;
    m_ptr = ptr;
    constPointer = ptr;
    m_pOwnerObject = owner;
  }
#endregion
  /// <summary>
  /// After this call, Dispose clears the pointers without freeing the native block.
  /// </summary>
  internal virtual void ReleaseOwnership()
  {
    m_bDoDelete = false;
  }
  /// <summary>
  /// Leaves m_bDoDelete unchanged, so ownership of the new pointers follows the existing flag.
  /// </summary>
  internal unsafe void SetPointers(ON_Box* cptr, ON_Box* ptr)
  {
    constPointer = cptr;
    m_ptr = ptr;
  }
  protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
  {
    m_bDoDelete = on;
  }
  protected void SetOwnerReference(object owner)
  {
    m_pOwnerObject = owner;
  }
  public unsafe IntPtr InternalPointer
  {
    get
    {
      IntPtr rc = new IntPtr(constPointer);
      return rc;
    }
  }
  private unsafe void GCDisposeFalse()
  {
    ON_Box* thisptr = m_ptr;
    // Releases memory only when this wrapper owns it and the shutdown flag is not set.
    if (null != thisptr && m_bDoDelete && !Module1.g_InShutDown)
    {
      ON_Box* tmp = thisptr;
      Module1.kay(tmp);
      Module1.delete((void*)tmp, 176ul);
    }
    // Clears every field, so a second Dispose finds m_ptr null and frees nothing.
    m_bDoDelete = false;
    m_ptr = null;
    constPointer = null;
    GC.KeepAlive(this);
  }
  private unsafe void GCDisposeTrue()
  {
    ON_Box* thisptr = m_ptr;
    if (null != thisptr && m_bDoDelete && !Module1.g_InShutDown)
    {
      ON_Box* tmp = thisptr;
      Module1.kay(tmp);
      Module1.delete((void*)tmp, 176ul);
    }
    m_bDoDelete = false;
    m_ptr = null;
    constPointer = null;
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  /// <summary>
  /// A zero pointer yields null. When isConst is true, doDelete is ignored: for example, (p, true,
  /// true, o) still produces a wrapper that never frees p.
  /// </summary>
  public static unsafe OnBox WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
  {
    if (IntPtr.Zero == ptr)
      return null;
    if (isConst)
      return new OnBox((ON_Box*)ptr.ToPointer(), owner);
    return new OnBox((ON_Box*)ptr.ToPointer(), doDelete, owner);
  }

  public static unsafe OnBox WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
  {
    if (IntPtr.Zero == ptr)
      return null;
    if (isConst)
      return new OnBox((ON_Box*)ptr.ToPointer(), null);
    return new OnBox((ON_Box*)ptr.ToPointer(), doDelete, null);
  }

  /// <summary>
  /// Passes this as the owner, so the returned plane keeps the box reachable.
  /// </summary>
  unsafe IOnPlane IOnBox.plane { get { return new OnPlane((ON_Plane*)constPointer, this); } }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool IsValid()
  {
    bool rc = Module1.kaw(constPointer);
    GC.KeepAlive(this);
    return rc;
  }
  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool GetCorners(out ArrayOn3dPoint corners)
  {
    // The array is created before the native call, so corners is non-null even when the call
    // returns false.
    ArrayOn3dPoint cs = new ArrayOn3dPoint();
    corners = cs;
bool rc;
    BlockRecord34* cs_ptr = cs.m_ptr;
    rc = Module1.kas(constPointer,cs_ptr);
    GC.KeepAlive(this);
    
    return rc;
}
  public unsafe int IsDegenerate(double tolerance)
  {
    int rc = Module1.kal(constPointer, tolerance);
    GC.KeepAlive(this);
    return rc;
  }
  public unsafe double Volume()
  {
    double rc = Module1.kak(constPointer);
    GC.KeepAlive(this);
    return rc;
  }
  public unsafe double Area()
  {
    double rc = Module1.kaj(constPointer);
    GC.KeepAlive(this);
    return rc;
  }
#region IDisposable Members
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0)
  {
    // The true branch also calls GC.SuppressFinalize after releasing the memory.
    if (A_0) { GCDisposeTrue(); }
    else
    {
      GCDisposeFalse();
    }
  }
  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
  }
#endregion
}
}
