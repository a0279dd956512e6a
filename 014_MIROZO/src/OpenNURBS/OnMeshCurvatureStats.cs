/*
 * Wraps a native ON_MeshCurvatureStats block in a disposable managed object and tracks who owns
 * that block. Two pointers are kept: every read goes through m_cptr, while m_ptr is set only when
 * the wrapper may change and free the block, and stays null for const wrappers. The public
 * constructors allocate a fresh 64-byte block through Module1 and own it, while the internal
 * constructors and WrapNativePointer adopt an existing pointer. Dispose frees the block only when
 * m_ptr is set, m_bDoDelete is true and Module1.g_InShutDown is false. Each native call is
 * followed by GC.KeepAlive so the wrapper cannot be collected while the call runs.
 */
namespace MIROZO.OpenNURBS;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <exclude />
[Obsolete]
public partial class OnMeshCurvatureStats : IOnMeshCurvatureStats, IDisposable
{
  /// <summary>
  /// Writable pointer; teardown frees only through this one, so leaving it null makes the wrapper
  /// read-only and non-owning.
  /// </summary>
  internal unsafe ON_MeshCurvatureStats* m_ptr;
  internal unsafe ON_MeshCurvatureStats* m_cptr;
  /// <summary>
  /// Holds a reference to the owning object for as long as this wrapper lives.
  /// </summary>
  internal object m_pOwnerObject;
  /// <summary>
  /// True when teardown must free the native block.
  /// </summary>
  internal bool m_bDoDelete;

  public unsafe OnMeshCurvatureStats()
  {
    this.m_bDoDelete = true;
    ON_MeshCurvatureStats* ptr;
    ON_MeshCurvatureStats* buffer = (ON_MeshCurvatureStats*) Module1.Allocate(64UL /*0x40*/);
    bool flag = false;
    try
    {
      // If Module1.eyz throws, flag stays false and the finally block returns the 64 bytes, so a
      // failed setup leaks nothing; if Allocate returns null, ptr is simply null.
      ptr = buffer != null ? Module1.eyz(buffer) : (ON_MeshCurvatureStats*) null;
      flag = true;
    }
    finally
    {
      if (!flag)
        Module1.delete((void*) buffer, 64UL /*0x40*/);
    }
    this.m_ptr = ptr;
    this.m_cptr = ptr;
    GC.KeepAlive((object) this);
  }

  public unsafe OnMeshCurvatureStats(IOnMeshCurvatureStats other)
  {
    // The cast throws InvalidCastException for any other IOnMeshCurvatureStats implementation; the
    // copy source is read through the other wrapper's const pointer.
    OnMeshCurvatureStats meshCurvatureStats = (OnMeshCurvatureStats) other;
    this.m_bDoDelete = true;
    ON_MeshCurvatureStats* ptr;
    ON_MeshCurvatureStats* source = meshCurvatureStats.m_cptr;
    ON_MeshCurvatureStats* buffer = (ON_MeshCurvatureStats*) Module1.Allocate(64UL /*0x40*/);
    bool flag = false;
    try
    {
      ptr = buffer != null ? Module1.eyz(buffer, source) : (ON_MeshCurvatureStats*) null;
      flag = true;
    }
    finally
    {
      if (!flag)
        Module1.delete((void*) buffer, 64UL /*0x40*/);
    }
    this.m_ptr = ptr;
    this.m_cptr = ptr;
    GC.KeepAlive((object) this);
  }

  /// <summary>
  /// Leaves both pointers null and m_bDoDelete false, so teardown frees nothing until a subclass
  /// calls SetPointers and SetDoDeleteFlag.
  /// </summary>
  protected unsafe OnMeshCurvatureStats(System.ValueType s)
  {
    this.m_ptr = null;
    this.m_cptr = null;
  }

  /// <summary>
  /// Const form: m_ptr stays null, so this wrapper reads the block but can never free it.
  /// </summary>
  internal unsafe OnMeshCurvatureStats(ON_MeshCurvatureStats* ptr, object owner)
  {
    this.m_cptr = ptr;
    this.m_ptr = null;
    this.m_bDoDelete = false;
    this.m_pOwnerObject = owner;
  }

  internal unsafe OnMeshCurvatureStats(
    ON_MeshCurvatureStats* ptr,
    [MarshalAs(UnmanagedType.U1)] bool handleDelete)
  {
    this.m_bDoDelete = handleDelete;
    this.m_ptr = ptr;
    this.m_cptr = ptr;
    this.m_pOwnerObject = null;
  }

  internal unsafe OnMeshCurvatureStats(
    ON_MeshCurvatureStats* ptr,
    [MarshalAs(UnmanagedType.U1)] bool handleDelete,
    object owner)
  {
    this.m_bDoDelete = handleDelete;
    this.m_ptr = ptr;
    this.m_cptr = ptr;
    this.m_pOwnerObject = owner;
  }

  /// <summary>
  /// Afterwards teardown still clears the pointers but leaves the block allocated for its new
  /// owner.
  /// </summary>
  internal virtual void ReleaseOwnership() => this.m_bDoDelete = false;

  internal unsafe void SetPointers(ON_MeshCurvatureStats* cptr, ON_MeshCurvatureStats* ptr)
  {
    this.m_cptr = cptr;
    this.m_ptr = ptr;
  }

  protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) => this.m_bDoDelete = on;

  protected void SetOwnerReference(object owner) => this.m_pOwnerObject = owner;

  public unsafe nint InternalPointer => (IntPtr) this.m_cptr;

  /// <summary>
  /// Runs from Dispose(true): passes the block to Module1.eyy before returning its 64 bytes, then
  /// nulls both pointers, so a second Dispose sees null m_ptr and does nothing.
  /// </summary>
  private unsafe void DestroyNative()
  {
    ON_MeshCurvatureStats* ptr1 = this.m_ptr;
    if ((IntPtr) ptr1 != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
    {
      ON_MeshCurvatureStats* ptr2 = ptr1;
      Module1.eyy(ptr2);
      Module1.delete((void*) ptr2, 64UL /*0x40*/);
    }
    this.m_bDoDelete = false;
    this.m_ptr = null;
    this.m_cptr = null;
    GC.SuppressFinalize((object) this);
    GC.KeepAlive((object) this);
  }

  /// <summary>
  /// Same release as DestroyNative, but for the finalizer path, so it does not touch finalization
  /// registration.
  /// </summary>
  private unsafe void FinalizeNative()
  {
    ON_MeshCurvatureStats* ptr1 = this.m_ptr;
    if ((IntPtr) ptr1 != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
    {
      ON_MeshCurvatureStats* ptr2 = ptr1;
      Module1.eyy(ptr2);
      Module1.delete((void*) ptr2, 64UL /*0x40*/);
    }
    this.m_bDoDelete = false;
    this.m_ptr = null;
    this.m_cptr = null;
    GC.KeepAlive((object) this);
  }

  public static unsafe OnMeshCurvatureStats WrapNativePointer(
    IntPtr ptr,
    [MarshalAs(UnmanagedType.U1)] bool isConst,
    [MarshalAs(UnmanagedType.U1)] bool doDelete,
    object owner)
  {
    // Zero gives null; with isConst set, doDelete is ignored and the wrapper never frees the
    // pointer.
    return ptr == IntPtr.Zero ? (OnMeshCurvatureStats) null : (isConst ? new OnMeshCurvatureStats((ON_MeshCurvatureStats*) ptr.ToPointer(), owner) : new OnMeshCurvatureStats((ON_MeshCurvatureStats*) ptr.ToPointer(), doDelete, owner));
  }

  public static unsafe OnMeshCurvatureStats WrapNativePointer(
    IntPtr ptr,
    [MarshalAs(UnmanagedType.U1)] bool isConst,
    [MarshalAs(UnmanagedType.U1)] bool doDelete)
  {
    return ptr == IntPtr.Zero ? (OnMeshCurvatureStats) null : (isConst ? new OnMeshCurvatureStats((ON_MeshCurvatureStats*) ptr.ToPointer(), (object) null) : new OnMeshCurvatureStats((ON_MeshCurvatureStats*) ptr.ToPointer(), doDelete, (object) null));
  }

  /// <summary>
  /// Reads the first int of the native block through m_cptr and casts it to IOn.curvature_style
  /// without any range check.
  /// </summary>
  public unsafe IOn.curvature_style m_style => (IOn.curvature_style) (*(int*) this.m_cptr);

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool Write(ref OnBinaryArchive arg1)
  {
    // The archive's writable pointer is handed over together with this wrapper's const pointer.
    ON_BinaryArchive* ptr = arg1.m_ptr;
    bool flag = Module1.lmy(this.m_cptr, ptr);
    GC.KeepAlive((object) this);
    return flag;
  }

  /// <summary>
  /// true comes from Dispose() and releases through DestroyNative; false takes the FinalizeNative
  /// path.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
    {
      this.DestroyNative();
    }
    else
    {
      this.FinalizeNative();
    }
  }

  public void Dispose()
  {
    Dispose(true);
    System.GC.SuppressFinalize((object) this);
  }
}
