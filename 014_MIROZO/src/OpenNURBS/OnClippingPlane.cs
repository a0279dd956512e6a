/*
 * Wraps a native clipping plane, allocated through Module1, in a managed object that follows the
 * IDisposable pattern. The public constructors allocate a fixed-size native block and run a native
 * constructor in it. The internal constructors and WrapNativePointer instead adopt an existing
 * pointer, either as owned or as borrowed. m_ptr is set only on wrappers that may release the
 * object, m_cptr serves every read, and m_bDoDelete decides whether DeleteSelf or FinalizeSelf
 * frees anything. Dispose or the finalizer ends the lifetime by releasing the object and nulling
 * both pointers.
 */
using MIROZO.OpenNURBS;
using System;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnClippingPlane : IOnClippingPlane, IDisposable
  {
    /// <summary>
    /// Null for borrowed views made by the (pointer, owner) constructor, so those views free
    /// nothing; release also needs m_bDoDelete.
    /// </summary>
    internal unsafe ON_ClippingPlane* m_ptr;
    internal unsafe ON_ClippingPlane* m_cptr;
    /// <summary>
    /// Holds a reference to the object owning the native memory, which keeps that object reachable
    /// while this wrapper points into it.
    /// </summary>
    internal Object m_pOwnerObject;
    internal bool m_bDoDelete;

    public unsafe OnClippingPlane()
    {
      this.m_bDoDelete = true;
      ON_ClippingPlane* ptr1 = (ON_ClippingPlane*) Module1.Allocate(184UL);
      ON_ClippingPlane* ptr2;
      try
      {
        // If Allocate returns null, both pointers end up null and no exception is raised. If the
        // native constructor throws, the block is freed with the same byte count before the
        // exception is rethrown.
        ptr2 = ptr1 != null ? Module1.MIROZO_OpenNURBS_ON_ClippingPlane_New(ptr1) : (ON_ClippingPlane*) 0L;
      }
      catch
      {
        Module1.delete((void*) ptr1, 184UL);
        throw;
      }
      this.m_ptr = ptr2;
      this.m_cptr = ptr2;
      GC.KeepAlive((Object) this);
    }

    public unsafe OnClippingPlane(IOnClippingPlane other)
    {
      // other must be a concrete OnClippingPlane, because the cast throws for any other
      // implementation. Its m_cptr is passed to the native constructor for the new, owned block.
      OnClippingPlane onClippingPlane = (OnClippingPlane) other;
      this.m_bDoDelete = true;
      ON_ClippingPlane* cptr = onClippingPlane.m_cptr;
      ON_ClippingPlane* ptr1 = (ON_ClippingPlane*) Module1.Allocate(184UL);
      ON_ClippingPlane* ptr2;
      try
      {
        ptr2 = ptr1 != null ? Module1.MIROZO_OpenNURBS_ON_ClippingPlane_New(ptr1, cptr) : (ON_ClippingPlane*) 0L;
      }
      catch
      {
        Module1.delete((void*) ptr1, 184UL);
        throw;
      }
      this.m_ptr = ptr2;
      this.m_cptr = ptr2;
      GC.KeepAlive((Object) this);
    }

    /// <summary>
    /// Leaves both pointers null and m_bDoDelete at its default false, so a derived class has to
    /// supply them through SetPointers and SetDoDeleteFlag.
    /// </summary>
    protected unsafe OnClippingPlane(ValueType s)
    {
      this.m_ptr = (ON_ClippingPlane*) 0L;
      this.m_cptr = (ON_ClippingPlane*) 0L;
    }

    internal unsafe OnClippingPlane(ON_ClippingPlane* ptr, Object owner)
    {
      // Borrowed const view: m_ptr stays null, so DeleteSelf and FinalizeSelf release nothing.
      this.m_cptr = ptr;
      this.m_ptr = (ON_ClippingPlane*) 0L;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }

    internal unsafe OnClippingPlane(ON_ClippingPlane* ptr, bool handleDelete)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = (Object) null;
    }

    internal unsafe OnClippingPlane(ON_ClippingPlane* ptr, bool handleDelete, Object owner)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this call, disposal only nulls the pointers and leaves the native object alive.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      this.m_bDoDelete = false;
    }

    internal unsafe void SetPointers(ON_ClippingPlane* cptr, ON_ClippingPlane* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on)
    {
      this.m_bDoDelete = on;
    }

    protected void SetOwnerReference(Object owner)
    {
      this.m_pOwnerObject = owner;
    }

    public unsafe IntPtr InternalPointer => new IntPtr((void*) this.m_cptr);

    private unsafe void DeleteSelf()
    {
      ON_ClippingPlane* ptr = this.m_ptr;
      // Release happens only when a pointer is owned, the delete flag is set and
      // Module1.g_InShutDown is clear. The native delete function runs before the block is freed
      // with its allocation size.
      if ((IntPtr) ptr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_ClippingPlane* cPtr = ptr;
        Module1.MIROZO_OpenNURBS_ON_ClippingPlane_Delete(cPtr);
        Module1.delete((void*) cPtr, 184UL);
      }
      // Clearing both pointers and the flag turns a second Dispose into a no-op.
      this.m_bDoDelete = false;
      this.m_ptr = (ON_ClippingPlane*) 0L;
      this.m_cptr = (ON_ClippingPlane*) 0L;
      GC.SuppressFinalize((Object) this);
      GC.KeepAlive((Object) this);
    }

    /// <summary>
    /// Finalizer-path counterpart of DeleteSelf, without the SuppressFinalize call.
    /// </summary>
    private unsafe void FinalizeSelf()
    {
      ON_ClippingPlane* ptr = this.m_ptr;
      if ((IntPtr) ptr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_ClippingPlane* cPtr = ptr;
        Module1.MIROZO_OpenNURBS_ON_ClippingPlane_Delete(cPtr);
        Module1.delete((void*) cPtr, 184UL);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_ClippingPlane*) 0L;
      this.m_cptr = (ON_ClippingPlane*) 0L;
      GC.KeepAlive((Object) this);
    }

    public static unsafe OnClippingPlane WrapNativePointer(
      IntPtr ptr,
      bool isConst,
      bool doDelete,
      Object owner)
    {
      if (ptr == IntPtr.Zero)
        return (OnClippingPlane) null;
      // isConst takes precedence over doDelete. For example, isConst true with doDelete true still
      // builds a borrowed view.
      return isConst ? new OnClippingPlane((ON_ClippingPlane*) ptr.ToPointer(), owner) : new OnClippingPlane((ON_ClippingPlane*) ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnClippingPlane WrapNativePointer(
      IntPtr ptr,
      bool isConst,
      bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return (OnClippingPlane) null;
      return isConst ? new OnClippingPlane((ON_ClippingPlane*) ptr.ToPointer(), (Object) null) : new OnClippingPlane((ON_ClippingPlane*) ptr.ToPointer(), doDelete, (Object) null);
    }

    /// <summary>
    /// Reinterprets the start of the native clipping plane as an ON_Plane. The view holds this
    /// wrapper as its owner, so the memory stays reachable as long as the view does.
    /// </summary>
    unsafe IOnPlane IOnClippingPlane.m_plane => (IOnPlane) new OnPlane((ON_Plane*) this.m_cptr, (Object) this);

    public unsafe bool Write(ref OnBinaryArchive arg1)
    {
      ON_ClippingPlane* cptr = this.m_cptr;
      ON_BinaryArchive* ptr = arg1.m_ptr;
      bool num = Module1.MIROZO_OpenNURBS_ON_ClippingPlane_Write(cptr, ptr);
      // Keeps this wrapper reachable until the native call returns, so the finalizer cannot free
      // m_cptr while the call is using it.
      GC.KeepAlive((Object) this);
      return num;
    }

    public unsafe OnClippingPlaneInfo ClippingPlaneInfo()
    {
      ON_ClippingPlaneInfo* ptr1 = (ON_ClippingPlaneInfo*) Module1.Allocate(56UL);
      ON_ClippingPlaneInfo* ptr2;
      try
      {
        // The native call fills a fresh 56-byte block. If it throws, the block is freed and the
        // exception rethrown.
        ptr2 = ptr1 != null ? Module1.MIROZO_OpenNURBS_ON_ClippingPlane_ClippingPlaneInfo(this.m_cptr, ptr1) : (ON_ClippingPlaneInfo*) 0L;
      }
      catch
      {
        Module1.delete((void*) ptr1, 56UL);
        throw;
      }
      ON_ClippingPlaneInfo* cptr = ptr2;
      GC.KeepAlive((Object) this);
      // The result owns its block, so the caller is responsible for disposing it.
      return new OnClippingPlaneInfo(cptr, true, (Object) null);
    }

    ~OnClippingPlane()
    {
      this.Dispose(false);
    }

    /// <summary>
    /// Called with true from Dispose and with false from the finalizer.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        this.DeleteSelf();
      }
      else
      {
        this.FinalizeSelf();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((Object) this);
    }
  }
}
