/*
 * Wraps a native ON_3dmView, either allocating and owning a fresh 1520-byte instance or adopting a
 * pointer through WrapNativePointer. Reads and native calls such as Write, Dump and IsValid go
 * through m_cptr. Only a set m_ptr together with m_bDoDelete lets disposal destroy and free the
 * block. The m_vp accessor hands out a viewport wrapper over the same native memory with this view
 * as its owner, and m_display_mode is a fixed stub marked so that any use fails to compile.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace MIROZO.OpenNURBS {
  /// <summary>On3dmView is used to track Rhino's named and unnamed views.</summary>
[Obsolete("See Rhino.DocObjects.ViewInfo for equivalent functionality")]
  public class On3dmView : IOn3dmView, IDisposable {
    #region members
    /// <summary>
    /// Pointer teardown may delete; it stays null for borrowing wrappers.
    /// </summary>
    internal unsafe ON_3dmView* m_ptr = null;
    /// <summary>
    /// Pointer every native call reads through; after disposal it is null.
    /// </summary>
    internal unsafe ON_3dmView* m_cptr = null;
    internal object m_pOwnerObject = null;
    /// <summary>
    /// Ownership flag checked by teardown and cleared once teardown has run.
    /// </summary>
    internal bool m_bDoDelete;
    #endregion

    #region constructors
    public unsafe On3dmView()
    {
      m_bDoDelete = true;
      // 1520 bytes is used both for the allocation and for the matching Module1.delete, so the two
      // values must stay equal.
      ON_3dmView* pNativeObject = (ON_3dmView*)Module1.Allocate(1520ul);
      bool success = false;
      try {
        // A null allocation leaves the wrapper empty instead of throwing.
        if (pNativeObject != null) {
          m_ptr = ON_3dmView.New(pNativeObject);
          success = true;
        }
        else {
          m_ptr = null;
          success = true;
        }
      }
      finally {
        // Reached with success false only when New threw; the raw block is freed and the exception
        // continues.
        if (!success) Module1.delete((void*)pNativeObject, 1520ul);
      }
      m_cptr = m_ptr;
      GC.KeepAlive(this);
    }

    public unsafe On3dmView(IOn3dmView other) {
      // other must be an On3dmView; another implementation throws at the cast and null throws when
      // m_cptr is read.
      On3dmView t = (On3dmView)other;
      m_bDoDelete = true;
      ON_3dmView* pOther = t.m_cptr;
      {
        ON_3dmView* pNew = (ON_3dmView*)Module1.Allocate(1520ul);
        bool success = false;
        try {
          if (pNew != null) {
            // Copy-constructs the native view into the new block from the source's read pointer.
            m_ptr = ON_3dmView.New(pNew, pOther);
            success = true;
          }
          else {
            m_ptr = null;
            success = true;
          }
        }
        finally {
          if (!success) Module1.delete((void*)pNew, 1520ul);
        }
      }
      m_cptr = m_ptr;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Builds an empty wrapper whose pointers are attached later through SetPointers.
    /// </summary>
    protected unsafe On3dmView(System.ValueType s) {
      m_ptr = null;
      m_cptr = null;
    }
    #endregion

    #region constructor for simple type wrapper
    /// <summary>
    /// Borrowing wrapper: with m_ptr null and the flag false, teardown never frees the object.
    /// </summary>
    internal unsafe On3dmView(ON_3dmView* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    #endregion

    #region constructors for class wrapper
    /// <summary>
    /// handleDelete true makes this wrapper responsible for freeing the pointer.
    /// </summary>
    internal unsafe On3dmView(ON_3dmView* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe On3dmView(ON_3dmView* ptr, bool handleDelete, object owner) {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    #endregion

    /// <summary>
    /// The pointers stay valid for reads; only the duty to free is dropped.
    /// </summary>
    internal virtual void ReleaseOwnership() {
      m_bDoDelete = false;
    }

    internal unsafe void SetPointers(ON_3dmView* cptr, ON_3dmView* ptr) {
      m_cptr = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on) {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner) {
      m_pOwnerObject = owner;
    }

    public unsafe IntPtr InternalPointer {
      get {
        IntPtr rc = new IntPtr(m_cptr);
        return rc;
      }
    }
    #region idisposable

    private unsafe void DisposeNativeNonCritical() {
      ON_3dmView* ptr = m_ptr;
      // Frees only when an owned pointer exists, ownership is set and the module is not shutting
      // down.
      if (ptr != null && m_bDoDelete && !Module1.g_InShutDown) {
        ON_3dmView* p = ptr;
        ON_3dmView.Delete(p);
        // The block is freed with the same 1520-byte size used to allocate it, after the native
        // teardown.
        Module1.delete((void*)p, 1520ul);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      // Explicit disposal makes the finalizer unnecessary.
      System.GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Finalizer path: the same teardown, but with no SuppressFinalize call.
    /// </summary>
    private unsafe void DisposeNativeCritical() {
      ON_3dmView* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !Module1.g_InShutDown) {
        ON_3dmView* p = ptr;
        ON_3dmView.Delete(p);
        Module1.delete((void*)p, 1520ul);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }
    #endregion

    public static unsafe On3dmView WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
      // A zero pointer gives null rather than a wrapper.
      if (ptr == IntPtr.Zero) return null;
      // isConst ignores doDelete, so the wrapper never deletes.
      if (isConst)
        return new On3dmView((ON_3dmView*)ptr.ToPointer(), owner);
      return new On3dmView((ON_3dmView*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe On3dmView WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete) {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new On3dmView((ON_3dmView*)ptr.ToPointer(), (object)null);
      return new On3dmView((ON_3dmView*)ptr.ToPointer(), doDelete, (object)null);
    }

    #region properties
    unsafe IOnViewport IOn3dmView.m_vp {
      // Each access builds a new OnViewport that treats m_cptr as an ON_Viewport pointer and
      // receives this view as owner; it is reachable only through the IOn3dmView interface.
      get { return new OnViewport((ON_Viewport*)m_cptr, this); }
    }

    [Obsolete("No longer available", true)]
    public IOn.display_mode m_display_mode {
      // Always reports default_display, and the setter discards its value.
      get { return IOn.display_mode.default_display; }
      set { /* do nothing */ }
    }

    #endregion

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Write(ref OnBinaryArchive arg1) {
      bool rc;
      // Only the archive's native pointer is read.
      ON_BinaryArchive* pArg1 = arg1.m_ptr;
      rc = ON_3dmView.Write(m_cptr, pArg1);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe void Dump(ref OnTextLog text_log) {
      // text_log must be non-null because its m_ptr is read directly, unlike IsValid, which
      // accepts null.
      ON_3dmView.Dump(m_cptr, text_log.m_ptr);
      GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid() {
      // A null log means the validity check writes no diagnostics.
      bool rc = ON_3dmView.IsValid(m_cptr, (ON_TextLog*)0);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid(OnTextLog text_log) {
      ON_TextLog* pArg0 = (ON_TextLog*)0;
      if (text_log != null) pArg0 = text_log.m_ptr;
      bool rc = ON_3dmView.IsValid(m_cptr, pArg0);
      GC.KeepAlive(this);
      return rc;
    }

    #region idisposable
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing) {
      // Chooses the teardown path: true comes from Dispose() and false from the finalizer.
      if (disposing)
        DisposeNativeNonCritical();
      else {
        DisposeNativeCritical();
      }
    }

    /// <summary>
    /// Finalizer
    /// </summary>
    ~On3dmView() {
      Dispose(false);
    }

    public void Dispose()
    // Implement IDisposable.
    {
      // Runs the non-critical teardown, then suppresses the finalizer.
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    #endregion
  }
}
