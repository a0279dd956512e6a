/*
 * Wraps a native clipping-plane info block, using the same owned-or-borrowed pointer scheme as the
 * other wrappers in this namespace. Instances are built around an existing native pointer; for
 * example, OnClippingPlane.ClippingPlaneInfo hands over an owned block. Release frees the block
 * directly with its allocation size and calls no native delete function first. Dispose with true
 * clears the pointers and suppresses finalization.
 */
using MIROZO.OpenNURBS;
using System;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnClippingPlaneInfo : IOnClippingPlaneInfo, IDisposable
  {
    /// <summary>
    /// Null for borrowed views; only an owned, flagged pointer is freed.
    /// </summary>
    internal unsafe ON_ClippingPlaneInfo* m_ptr;
    internal unsafe ON_ClippingPlaneInfo* m_cptr;
    internal Object m_pOwnerObject;
    internal bool m_bDoDelete;

    /// <summary>
    /// Both pointers start null and m_bDoDelete stays false until a derived class calls SetPointers
    /// and SetDoDeleteFlag.
    /// </summary>
    protected unsafe OnClippingPlaneInfo(ValueType s)
    {
      this.m_ptr = (ON_ClippingPlaneInfo*) 0L;
      this.m_cptr = (ON_ClippingPlaneInfo*) 0L;
    }

    /// <summary>
    /// Borrowed view: m_ptr stays null, so disposal never frees the block.
    /// </summary>
    internal unsafe OnClippingPlaneInfo(ON_ClippingPlaneInfo* ptr, Object owner)
    {
      this.m_cptr = ptr;
      this.m_ptr = (ON_ClippingPlaneInfo*) 0L;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }

    internal unsafe OnClippingPlaneInfo(ON_ClippingPlaneInfo* ptr, bool handleDelete)
    {
      // With handleDelete true, disposing this wrapper frees the 56-byte block; with false, it
      // only drops the pointers.
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = (Object) null;
    }

    internal unsafe OnClippingPlaneInfo(
      ON_ClippingPlaneInfo* ptr,
      bool handleDelete,
      Object owner)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }

    internal virtual void ReleaseOwnership()
    {
      this.m_bDoDelete = false;
    }

    internal unsafe void SetPointers(ON_ClippingPlaneInfo* cptr, ON_ClippingPlaneInfo* ptr)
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
      ON_ClippingPlaneInfo* ptr = this.m_ptr;
      // Frees only when the block is owned, the flag is set and shutdown is not in progress.
      // Unlike OnClippingPlane, no native delete function runs before delete.
      if ((IntPtr) ptr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
        Module1.delete((void*) ptr, 56UL);
      // Resetting state makes repeated disposal harmless.
      this.m_bDoDelete = false;
      this.m_ptr = (ON_ClippingPlaneInfo*) 0L;
      this.m_cptr = (ON_ClippingPlaneInfo*) 0L;
      GC.SuppressFinalize((Object) this);
      GC.KeepAlive((Object) this);
    }

    private unsafe void FinalizeSelf()
    {
      ON_ClippingPlaneInfo* ptr = this.m_ptr;
      if ((IntPtr) ptr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
        Module1.delete((void*) ptr, 56UL);
      this.m_bDoDelete = false;
      this.m_ptr = (ON_ClippingPlaneInfo*) 0L;
      this.m_cptr = (ON_ClippingPlaneInfo*) 0L;
      GC.KeepAlive((Object) this);
    }

    public static unsafe OnClippingPlaneInfo WrapNativePointer(
      IntPtr ptr,
      bool isConst,
      bool doDelete,
      Object owner)
    {
      if (ptr == IntPtr.Zero)
        return (OnClippingPlaneInfo) null;
      // A const pointer becomes a borrowed view, whatever doDelete says.
      return isConst ? new OnClippingPlaneInfo((ON_ClippingPlaneInfo*) ptr.ToPointer(), owner) : new OnClippingPlaneInfo((ON_ClippingPlaneInfo*) ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnClippingPlaneInfo WrapNativePointer(
      IntPtr ptr,
      bool isConst,
      bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return (OnClippingPlaneInfo) null;
      return isConst ? new OnClippingPlaneInfo((ON_ClippingPlaneInfo*) ptr.ToPointer(), (Object) null) : new OnClippingPlaneInfo((ON_ClippingPlaneInfo*) ptr.ToPointer(), doDelete, (Object) null);
    }

    /// <summary>
    /// Reinterprets the start of the info block as a plane equation. The returned view keeps this
    /// wrapper as its owner.
    /// </summary>
    unsafe IOnPlaneEquation IOnClippingPlaneInfo.m_plane_equation => (IOnPlaneEquation) new OnPlaneEquation((ON_PlaneEquation*) this.m_cptr, (Object) this);

    /// <summary>
    /// This class declares no finalizer, so the false branch is reached only through a derived
    /// class.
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
