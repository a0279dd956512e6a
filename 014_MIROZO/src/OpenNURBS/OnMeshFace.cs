/*
 * Wraps a native 16-byte ON_MeshFace so managed code can ask whether it is a triangle, a quad or
 * valid. No public constructor exists: instances come from WrapNativePointer or the internal
 * constructors, which adopt a pointer that already exists. Reads go through m_cptr, while m_ptr is
 * set only for writable wrappers. The block is freed only through m_ptr, and only when m_bDoDelete
 * is true and Module1.g_InShutDown is false. Unlike the curvature stats wrapper, teardown returns
 * the 16 bytes with no other native call first.
 */
namespace MIROZO.OpenNURBS;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>See Rhino.Geometry.MeshFace for equivalent functionality</summary>
[Obsolete("See Rhino.Geometry.MeshFace for equivalent functionality")]
public partial class OnMeshFace : IOnMeshFace, IDisposable
{
  internal unsafe ON_MeshFace* m_ptr;
  internal unsafe ON_MeshFace* m_cptr;
  internal object m_pOwnerObject;
  internal bool m_bDoDelete;

  /// <summary>
  /// Leaves both pointers null and ownership off until a subclass calls SetPointers and
  /// SetDoDeleteFlag.
  /// </summary>
  protected unsafe OnMeshFace(System.ValueType s)
  {
    this.m_ptr = null;
    this.m_cptr = null;
  }

  /// <summary>
  /// Const form: m_ptr stays null, so this wrapper can read the face but never free it.
  /// </summary>
  internal unsafe OnMeshFace(ON_MeshFace* ptr, object owner)
  {
    this.m_cptr = ptr;
    this.m_ptr = null;
    this.m_bDoDelete = false;
    this.m_pOwnerObject = owner;
  }

  /// <summary>
  /// Writable form: both pointers share the block, and handleDelete decides whether teardown frees
  /// it.
  /// </summary>
  internal unsafe OnMeshFace(
    ON_MeshFace* ptr,
    [MarshalAs(UnmanagedType.U1)] bool handleDelete)
  {
    this.m_bDoDelete = handleDelete;
    this.m_ptr = ptr;
    this.m_cptr = ptr;
    this.m_pOwnerObject = null;
  }

  internal unsafe OnMeshFace(
    ON_MeshFace* ptr,
    [MarshalAs(UnmanagedType.U1)] bool handleDelete,
    object owner)
  {
    this.m_bDoDelete = handleDelete;
    this.m_ptr = ptr;
    this.m_cptr = ptr;
    this.m_pOwnerObject = owner;
  }

  /// <summary>
  /// Teardown still clears both pointers afterwards but no longer frees the block.
  /// </summary>
  internal virtual void ReleaseOwnership() => this.m_bDoDelete = false;

  internal unsafe void SetPointers(ON_MeshFace* cptr, ON_MeshFace* ptr)
  {
    this.m_cptr = cptr;
    this.m_ptr = ptr;
  }

  protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) => this.m_bDoDelete = on;

  protected void SetOwnerReference(object owner) => this.m_pOwnerObject = owner;

  public unsafe nint InternalPointer => (IntPtr) this.m_cptr;

  private unsafe void DestroyNative()
  {
    // Reached from Dispose(true); clearing the pointers afterwards makes a repeated Dispose do
    // nothing.
    ON_MeshFace* ptr = this.m_ptr;
    if ((IntPtr) ptr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
      Module1.delete((void*) ptr, 16UL);
    this.m_bDoDelete = false;
    this.m_ptr = null;
    this.m_cptr = null;
    GC.SuppressFinalize((object) this);
    GC.KeepAlive((object) this);
  }

  private unsafe void FinalizeNative()
  {
    ON_MeshFace* ptr = this.m_ptr;
    if ((IntPtr) ptr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
      Module1.delete((void*) ptr, 16UL);
    this.m_bDoDelete = false;
    this.m_ptr = null;
    this.m_cptr = null;
    GC.KeepAlive((object) this);
  }

  public static unsafe OnMeshFace WrapNativePointer(
    IntPtr ptr,
    [MarshalAs(UnmanagedType.U1)] bool isConst,
    [MarshalAs(UnmanagedType.U1)] bool doDelete,
    object owner)
  {
    // Zero yields null; with isConst set, doDelete is ignored, so a const wrapper never owns the
    // face.
    return ptr == IntPtr.Zero ? (OnMeshFace) null : (isConst ? new OnMeshFace((ON_MeshFace*) ptr.ToPointer(), owner) : new OnMeshFace((ON_MeshFace*) ptr.ToPointer(), doDelete, owner));
  }

  public static unsafe OnMeshFace WrapNativePointer(
    IntPtr ptr,
    [MarshalAs(UnmanagedType.U1)] bool isConst,
    [MarshalAs(UnmanagedType.U1)] bool doDelete)
  {
    return ptr == IntPtr.Zero ? (OnMeshFace) null : (isConst ? new OnMeshFace((ON_MeshFace*) ptr.ToPointer(), (object) null) : new OnMeshFace((ON_MeshFace*) ptr.ToPointer(), doDelete, (object) null));
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool IsTriangle()
  {
    // The result is whatever Module1.lmw reports for the face read through m_cptr.
    bool flag = Module1.lmw(this.m_cptr);
    GC.KeepAlive((object) this);
    return flag;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool IsQuad()
  {
    bool flag = Module1.lmv(this.m_cptr);
    GC.KeepAlive((object) this);
    return flag;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool IsValid(int arg1)
  {
    // arg1 is passed unchanged, alongside the const pointer, to Module1.oll.
    bool flag = Module1.oll(this.m_cptr, arg1);
    GC.KeepAlive((object) this);
    return flag;
  }

  /// <summary>
  /// true comes from Dispose() and routes to DestroyNative; false routes to FinalizeNative, which
  /// leaves finalization registration alone.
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
