using System;
#pragma warning disable 1591

namespace MIROZO.Rhino
{
  ///<summary>Represents a zbuffer, which is a grid of depth values behind a viewport.
  ///The size is the same as the viewport dimensions (client rectangle).</summary>
  [Obsolete("See Rhino.Display.ZBufferCapture for equivalent functionality")]
  public class MRhinoZBuffer : IRhinoZBuffer, IDisposable {
    internal unsafe CRhinoZBuffer* m_ptr;
    internal unsafe CRhinoZBuffer* m_cptr;
    internal object? m_pOwnerObject;
    internal bool m_bDoDelete;
    ///<summary>Initializes a new instance of the MRhinoZBuffer class.</summary>
    ///<param name="arg1">Relates this zbuffer to a particular viewport. You can calculate the
    ///zbuffer for different viewports.</param>
    public unsafe MRhinoZBuffer(IRhinoViewport arg1) {
      // A wrapper created here always owns its native buffer. Disposal runs the destructor and
      // frees the block.
      m_bDoDelete = true;
      CRhinoZBuffer* rc;
      CRhinoViewport* arg1_as_cpoint = ((MRhinoViewport)arg1).m_cptr;
      // Native memory is allocated with a fixed size. That size must match the size freed in
      // xDispose and xFinalize, or the free will not match the allocation.
      CRhinoZBuffer* pointer = (CRhinoZBuffer*)UnsafeNativeMethods.ON_alloc_size(4568);
      // The flag is set only after the native constructor has returned. If CRhinoZBuffer_new
      // throws, the finally block frees the raw block, so it does not leak.
      bool flag = false;
      try {
        if (pointer != null)
          rc = UnsafeNativeMethods.CRhinoZBuffer_new(pointer, arg1_as_cpoint);
        else
          rc = null;
        flag = true;
      } finally {
        if (!flag)
          UnsafeNativeMethods.ON_free(pointer, 4568);
      }
      m_ptr = rc;
      m_cptr = rc;
      GC.KeepAlive(this);
    }  // MIROZO.Rhino.MRhinoZBuffer.MRhinoZBuffer IRhinoViewport arg1

    ///<summary>Initializes a new instance of an empty MRhinoZBuffer.</summary>
    public unsafe MRhinoZBuffer() {
      m_bDoDelete = true;
      CRhinoZBuffer* rc;
      CRhinoZBuffer* pointer = (CRhinoZBuffer*)UnsafeNativeMethods.ON_alloc_size(4568);
      bool flag = false;
      try {
        if (pointer != null)
          rc = UnsafeNativeMethods.CRhinoZBuffer_new(pointer);
        else
          rc = null;
        flag = true;
      } finally {
        if (!flag)
          UnsafeNativeMethods.ON_free(pointer, 4568);
      }
      m_ptr = rc;
      m_cptr = rc;
      GC.KeepAlive(this);
    }  // MIROZO.Rhino.MRhinoZBuffer.MRhinoZBuffer

    protected unsafe MRhinoZBuffer(ValueType s) {
      this.m_ptr = null;
      this.m_cptr = null;
    }  // MRhinoZBuffer s
    internal unsafe MRhinoZBuffer(CRhinoZBuffer* ptr, object? owner) {
      this.m_cptr = ptr;
      this.m_ptr = null;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }  // MRhinoZBuffer CRhinoZBuffer* ptr
    internal unsafe MRhinoZBuffer(CRhinoZBuffer* ptr, bool handleDelete) {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = null;
    }  // MRhinoZBuffer CRhinoZBuffer* ptr bool handleDelete
    internal unsafe MRhinoZBuffer(CRhinoZBuffer* ptr, bool handleDelete, object? owner) {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }  // MRhinoZBuffer CRhinoZBuffer* ptr bool handleDelete object? owner
    internal virtual void ReleaseOwnership() {
      this.m_bDoDelete = false;
    }  // void MIROZO.Rhino.MRhinoZBuffer.ReleaseOwnership
    internal unsafe void SetPointers(CRhinoZBuffer* cptr, CRhinoZBuffer* ptr) {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
    }  // void MIROZO.Rhino.MRhinoZBuffer.SetPointers CRhinoZBuffer* cptr CRhinoZBuffer* ptr
    protected void SetDoDeleteFlag(bool on) {
      this.m_bDoDelete = on;
    }  // void MIROZO.Rhino.MRhinoZBuffer.SetDoDeleteFlag bool on
    protected void SetOwnerReference(object owner) {
      this.m_pOwnerObject = owner;
    }  // void MIROZO.Rhino.MRhinoZBuffer.SetOwnerReference object owner
    public unsafe IntPtr InternalPointer { get {
      IntPtr cptr = new IntPtr(this.m_cptr);
      return cptr;
    } }

    // Deletes the native CRhinoZBuffer
    private unsafe void xDispose() {
      CRhinoZBuffer* tmp = this.m_ptr;
      // During application shutdown, nothing is freed, because native teardown may already have
      // destroyed the objects. A second call finds m_ptr null and does nothing.
      if (tmp != null && this.m_bDoDelete && !UnsafeNativeMethods.g_InShutDown) {
        var ptr = tmp;
        UnsafeNativeMethods.CRhinoZBuffer_destructor(ptr);
        UnsafeNativeMethods.ON_free(ptr, 4568);
      }
      // All pointers and the ownership flag are cleared, so later calls cannot reach freed memory
      // and disposing twice is harmless.
      this.m_bDoDelete = false;
      this.m_ptr = null;
      this.m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    } //  void MIROZO.Rhino.MRhinoZBuffer.xDispose

    /// <summary>
    /// This is the finalizer path. It does the same cleanup as xDispose but does not suppress
    /// finalization, since the object is already being finalized.
    /// </summary>
    private unsafe void xFinalize() {
      CRhinoZBuffer* tmp = this.m_ptr;
      if (tmp != null && this.m_bDoDelete && !UnsafeNativeMethods.g_InShutDown) {
        var ptr = tmp;
        UnsafeNativeMethods.CRhinoZBuffer_destructor(ptr);
        UnsafeNativeMethods.ON_free(ptr, 4568);
      }
      this.m_bDoDelete = false;
      this.m_ptr = null;
      this.m_cptr = null;
      GC.KeepAlive(this);
    } //  void MIROZO.Rhino.MRhinoZBuffer.xFinalize

    public static unsafe MRhinoZBuffer? WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoZBuffer((CRhinoZBuffer*)ptr.ToPointer(), owner);
      return new MRhinoZBuffer((CRhinoZBuffer*)ptr.ToPointer(), doDelete, owner);
    }  // MRhinoZBuffer? MIROZO.Rhino.MRhinoZBuffer.WrapNativePointer IntPtr ptr bool isConst bool doDelete object owner
    public static unsafe MRhinoZBuffer? WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete) {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoZBuffer((CRhinoZBuffer*)ptr.ToPointer(), null);
      return new MRhinoZBuffer((CRhinoZBuffer*)ptr.ToPointer(), doDelete, null);
    }  // MRhinoZBuffer? MIROZO.Rhino.MRhinoZBuffer.WrapNativePointer IntPtr ptr bool isConst bool doDelete
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool A_0) {
      if (A_0) {
        this.xDispose();
      } else {
        this.xFinalize();
      }
    } //  void MIROZO.Rhino.MRhinoZBuffer.Dispose bool A_0
    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }  // void MIROZO.Rhino.MRhinoZBuffer.Dispose

  }
}
