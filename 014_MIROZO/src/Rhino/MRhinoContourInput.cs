/*
 * Owns or borrows a native contour-input object and frees it through the IDisposable pattern when
 * it owns it. The public constructors allocate a fresh 128-byte native block, run the native
 * default or copy constructor in it and mark the wrapper as owning. The internal constructors and
 * WrapNativePointer wrap an existing pointer, with ownership taken from handleDelete or doDelete.
 * Dispose(true) and Dispose(false) both run the native destructor and free the block only when
 * m_ptr is non-null, m_bDoDelete is set and no shutdown is flagged. Afterwards they clear the
 * fields, so a second Dispose call does nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
    [System.Obsolete]
    public partial class MRhinoContourInput : IRhinoContourInput, IDisposable
    {
      /// <summary>
      /// Mutable pointer, and the one that gets destroyed. A const wrapper leaves it null, so
      /// disposing that wrapper never frees the native object.
      /// </summary>
      internal unsafe CRhinoContourInput *m_ptr;
      internal unsafe CRhinoContourInput *m_cptr;
      internal object m_pOwnerObject;
      /// <summary>
      /// True when this wrapper must destroy the native object. Cleared after every dispose path
      /// and by ReleaseOwnership.
      /// </summary>
      internal bool m_bDoDelete;

      public unsafe MRhinoContourInput()
      {
        this.m_bDoDelete = true;
        CRhinoContourInput* contourInputPtr;
        // The 128 here must stay equal to the size passed to delete at 171 and in both dispose
        // paths. If the allocation returns null, both pointers become null instead of failing.
        CRhinoContourInput *pThis = (CRhinoContourInput *) UnsafeNativeMethods.@new(128UL);
        try
        {
          contourInputPtr = pThis != null ? UnsafeNativeMethods.CRhinoContourInput_CRhinoContourInput(pThis) : (CRhinoContourInput *) null;
        }
        catch
        {
          UnsafeNativeMethods.delete((void *) pThis, 128UL);
          throw;
        }
        this.m_ptr = contourInputPtr;
        this.m_cptr = contourInputPtr;
        GC.KeepAlive((object) this);
      }

      public unsafe MRhinoContourInput(IRhinoContourInput other)
      {
        // Casting to the concrete class means any other IRhinoContourInput implementation throws
        // InvalidCastException. A null argument throws NullReferenceException at 183.
        MRhinoContourInput mrhinoContourInput = (MRhinoContourInput) other;
        this.m_bDoDelete = true;
        CRhinoContourInput *p2 = mrhinoContourInput.m_cptr;
        CRhinoContourInput* contourInputPtr;
        CRhinoContourInput *pThis = (CRhinoContourInput *) UnsafeNativeMethods.@new(128UL);
        try
        {
          // Runs the native copy constructor from the other object's const pointer into the new
          // block, so the copy is independent of the source.
          contourInputPtr = pThis != null ? UnsafeNativeMethods.CRhinoContourInput_CRhinoContourInput(pThis, p2) : (CRhinoContourInput *) null;
        }
        catch
        {
          UnsafeNativeMethods.delete((void *) pThis, 128UL);
          throw;
        }
        this.m_ptr = contourInputPtr;
        this.m_cptr = contourInputPtr;
        GC.KeepAlive((object) this);
      }

      /// <summary>
      /// Leaves both pointers null, and m_bDoDelete keeps its default false, so disposing this
      /// wrapper frees nothing.
      /// </summary>
      protected unsafe MRhinoContourInput(ValueType s)
      {
        this.m_ptr = (CRhinoContourInput *) null;
        this.m_cptr = (CRhinoContourInput *) null;
      }

      /// <summary>
      /// Borrowed and read-only: m_ptr stays null and ownership is off, so disposal only clears
      /// fields.
      /// </summary>
      internal unsafe MRhinoContourInput(CRhinoContourInput *ptr, object owner)
      {
        this.m_cptr = ptr;
        this.m_ptr = (CRhinoContourInput *) null;
        this.m_bDoDelete = false;
        this.m_pOwnerObject = owner;
      }

      /// <summary>
      /// Whether disposal frees the object depends on handleDelete. No owner is recorded.
      /// </summary>
      internal unsafe MRhinoContourInput(
        CRhinoContourInput *ptr,
        [MarshalAs(UnmanagedType.U1)] bool handleDelete)
      {
        this.m_bDoDelete = handleDelete;
        this.m_ptr = ptr;
        this.m_cptr = ptr;
        this.m_pOwnerObject = (object) null;
      }

      internal unsafe MRhinoContourInput(
        CRhinoContourInput *ptr,
        [MarshalAs(UnmanagedType.U1)] bool handleDelete,
        object owner)
      {
        this.m_bDoDelete = handleDelete;
        this.m_ptr = ptr;
        this.m_cptr = ptr;
        this.m_pOwnerObject = owner;
      }

      /// <summary>
      /// Hands off responsibility for the native object. The pointers stay usable, but disposal
      /// will no longer free them.
      /// </summary>
      internal virtual void ReleaseOwnership() => this.m_bDoDelete = false;

      internal unsafe void SetPointers(CRhinoContourInput *cptr, CRhinoContourInput *ptr)
      {
        this.m_cptr = cptr;
        this.m_ptr = ptr;
      }

      protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) => this.m_bDoDelete = on;

      protected void SetOwnerReference(object owner) => this.m_pOwnerObject = owner;

      public unsafe IntPtr InternalPointer => new IntPtr((void *) this.m_cptr);

      /// <summary>
      /// Destroys the object in two steps, native destructor first and then freeing the 128-byte
      /// block. The order matters because the destructor needs the memory still allocated. Pointers
      /// are nulled unconditionally, and finalization is suppressed because the cleanup is already
      /// done.
      /// </summary>
      private unsafe void DisposeNative()
      {
        if (this.m_ptr != null && this.m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
        {
          CRhinoContourInput *ptr = this.m_ptr;
          UnsafeNativeMethods.CRhinoContourInput_Dtor(ptr);
          UnsafeNativeMethods.delete((void *) ptr, 128UL);
        }
        this.m_bDoDelete = false;
        this.m_ptr = (CRhinoContourInput *) null;
        this.m_cptr = (CRhinoContourInput *) null;
        GC.SuppressFinalize((object) this);
        GC.KeepAlive((object) this);
      }

      /// <summary>
      /// Same teardown as DisposeNative, except that it does not call SuppressFinalize.
      /// </summary>
      private unsafe void FinalizeNative()
      {
        // Native teardown is skipped when g_InShutDown is set, so during shutdown the object is
        // left as it is and the fields are still cleared.
        if (this.m_ptr != null && this.m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
        {
          CRhinoContourInput *ptr = this.m_ptr;
          UnsafeNativeMethods.CRhinoContourInput_Dtor(ptr);
          UnsafeNativeMethods.delete((void *) ptr, 128UL);
        }
        this.m_bDoDelete = false;
        this.m_ptr = (CRhinoContourInput *) null;
        this.m_cptr = (CRhinoContourInput *) null;
        GC.KeepAlive((object) this);
      }

      public static unsafe MRhinoContourInput WrapNativePointer(
        IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete,
        object owner)
      {
        if (ptr == IntPtr.Zero)
          return (MRhinoContourInput) null;
        // isConst wins over doDelete: a const wrapper never owns, whatever doDelete says.
        return isConst ? new MRhinoContourInput((CRhinoContourInput *) ptr.ToPointer(), owner) : new MRhinoContourInput((CRhinoContourInput *) ptr.ToPointer(), doDelete, owner);
      }

      public static unsafe MRhinoContourInput WrapNativePointer(
        IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete)
      {
        // Owner-less form of the four-argument overload, with the same null handling for a zero
        // pointer.
        return ptr == IntPtr.Zero ? (MRhinoContourInput) null : (isConst ? new MRhinoContourInput((CRhinoContourInput *) ptr.ToPointer(), (object) null) : new MRhinoContourInput((CRhinoContourInput *) ptr.ToPointer(), doDelete, (object) null));
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        // true takes the explicit-dispose route, which also suppresses finalization. false takes
        // the route that does not touch finalization.
        if (disposing)
          this.DisposeNative();
        else
          this.FinalizeNative();
      }

      public void Dispose()
      {
        this.Dispose(true);
        // Repeats the finalizer suppression already done inside DisposeNative.
        GC.SuppressFinalize((object) this);
      }
    }
}
