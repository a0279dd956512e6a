/*
 * Wraps a native ON_3dmPageSettings object for managed callers, either by allocating and owning a
 * new 64-byte native instance or by adopting a pointer handed over through WrapNativePointer. Two
 * pointers track the native object: m_cptr is used for every read and native call, while m_ptr is
 * the one disposal may delete. Dispose and the finalizer both end in a teardown that destroys and
 * frees the block only when m_ptr is set, m_bDoDelete is true and the module is not shutting down.
 * After teardown both pointers are cleared, so the wrapper then points at nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace MIROZO.OpenNURBS {
[Obsolete]
  public partial class On3dmPageSettings : IOn3dmPageSettings, IDisposable {
    #region members
    /// <summary>
    /// Pointer that disposal may delete; it stays null for wrappers built by the (ptr, owner)
    /// constructor, so those never free the native object.
    /// </summary>
    internal unsafe ON_3dmPageSettings* m_ptr = null;
    /// <summary>
    /// Pointer behind every getter and native call; equals m_ptr except in the (ptr, owner)
    /// wrapper, where it is the only pointer set.
    /// </summary>
    internal unsafe ON_3dmPageSettings* m_cptr = null;
    /// <summary>
    /// Keeps the owner object reachable for as long as this wrapper is reachable.
    /// </summary>
    internal object m_pOwnerObject = null;
    /// <summary>
    /// Decides whether teardown frees the native object; it becomes false after ReleaseOwnership or
    /// any dispose.
    /// </summary>
    internal bool m_bDoDelete;
    #endregion

    #region constructors
    public unsafe On3dmPageSettings()
    {
      m_bDoDelete = true;
      // The raw block is 64 bytes and the same size is passed to Module1.delete when freeing, so
      // both numbers must change together.
      ON_3dmPageSettings* pNativeObject = (ON_3dmPageSettings*)Module1.Allocate(64ul);
      bool success = false;
      try {
        // A null allocation leaves m_ptr null without throwing, so callers cannot assume a native
        // object exists.
        if (pNativeObject != null) {
          m_ptr = ON_3dmPageSettings.New(pNativeObject);
          success = true;
        }
        else {
          m_ptr = null;
          success = true;
        }
      }
      finally {
        // success is still false only if New threw, so the raw block is released here and the
        // exception keeps propagating.
        if (!success) Module1.delete((void*)pNativeObject, 64ul);
      }
      m_cptr = m_ptr;
      // Keeps the wrapper reachable until construction ends, so the finalizer cannot run on a
      // half-built object.
      GC.KeepAlive(this);
    }

    public unsafe On3dmPageSettings(IOn3dmPageSettings other) {
      // other must be an On3dmPageSettings: another implementation throws InvalidCastException,
      // and null throws when m_cptr is read.
      On3dmPageSettings t = (On3dmPageSettings)other;
      m_bDoDelete = true;
      ON_3dmPageSettings* pOther = t.m_cptr;
      {
        ON_3dmPageSettings* pNew = (ON_3dmPageSettings*)Module1.Allocate(64ul);
        bool success = false;
        try {
          if (pNew != null) {
            // New(pNew, pOther) builds the copy inside the fresh block from the source's read
            // pointer.
            m_ptr = ON_3dmPageSettings.New(pNew, pOther);
            success = true;
          }
          else {
            m_ptr = null;
            success = true;
          }
        }
        finally {
          if (!success) Module1.delete((void*)pNew, 64ul);
        }
      }
      m_cptr = m_ptr;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Leaves both pointers null and m_bDoDelete at false, for derived types that attach a native
    /// object later through SetPointers and SetDoDeleteFlag.
    /// </summary>
    protected unsafe On3dmPageSettings(System.ValueType s) {
      m_ptr = null;
      m_cptr = null;
    }
    #endregion

    #region constructor for simple type wrapper
    /// <summary>
    /// Borrowing wrapper: only m_cptr is set, so teardown finds m_ptr null and never deletes.
    /// </summary>
    internal unsafe On3dmPageSettings(ON_3dmPageSettings* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    #endregion

    #region constructors for class wrapper
    internal unsafe On3dmPageSettings(ON_3dmPageSettings* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe On3dmPageSettings(ON_3dmPageSettings* ptr, bool handleDelete, object owner) {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    #endregion

    /// <summary>
    /// Hands deletion to someone else while leaving the pointers set, so reads keep working.
    /// </summary>
    internal virtual void ReleaseOwnership() {
      m_bDoDelete = false;
    }

    internal unsafe void SetPointers(ON_3dmPageSettings* cptr, ON_3dmPageSettings* ptr) {
      m_cptr = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on) {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner) {
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Returns the read pointer, which is IntPtr.Zero after disposal.
    /// </summary>
    public unsafe IntPtr InternalPointer {
      get {
        IntPtr rc = new IntPtr(m_cptr);
        return rc;
      }
    }
    #region idisposable

    private unsafe void DisposeNativeNonCritical() {
      ON_3dmPageSettings* ptr = m_ptr;
      // All three conditions are needed; during module shutdown the native object is left alone.
      if (ptr != null && m_bDoDelete && !Module1.g_InShutDown) {
        ON_3dmPageSettings* p = ptr;
        // Delete runs the native teardown before Module1.delete frees the 64-byte block.
        ON_3dmPageSettings.Delete(p);
        Module1.delete((void*)p, 64ul);
      }
      // Clearing the fields turns a second Dispose into a no-op.
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      // Explicit disposal has already done the finalizer's work, so the finalizer is suppressed.
      System.GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Finalizer path: the same teardown as DisposeNativeNonCritical, but without SuppressFinalize.
    /// </summary>
    private unsafe void DisposeNativeCritical() {
      ON_3dmPageSettings* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !Module1.g_InShutDown) {
        ON_3dmPageSettings* p = ptr;
        ON_3dmPageSettings.Delete(p);
        Module1.delete((void*)p, 64ul);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }
    #endregion

    public static unsafe On3dmPageSettings WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
      // A zero pointer yields null, not an empty wrapper.
      if (ptr == IntPtr.Zero) return null;
      // isConst takes priority: doDelete is ignored and the wrapper never deletes.
      if (isConst)
        return new On3dmPageSettings((ON_3dmPageSettings*)ptr.ToPointer(), owner);
      return new On3dmPageSettings((ON_3dmPageSettings*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe On3dmPageSettings WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete) {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new On3dmPageSettings((ON_3dmPageSettings*)ptr.ToPointer(), (object)null);
      return new On3dmPageSettings((ON_3dmPageSettings*)ptr.ToPointer(), doDelete, (object)null);
    }

    #region properties
    public unsafe int m_page_number {
      // Reads the first four bytes of the native object as an int, so m_cptr must be non-null,
      // which rules out use after Dispose.
      get { return ((int*)m_cptr)[0]; }
    }


    #endregion

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid() {
      // Passes a null text log, so no diagnostics are written.
      bool rc = ON_3dmPageSettings.IsValid(m_cptr, (ON_TextLog*)0);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid(OnTextLog text_log) {
      ON_TextLog* pArg0 = (ON_TextLog*)0;
      // A null text_log is sent as a null native log, matching IsValid().
      if (text_log != null) pArg0 = text_log.m_ptr;
      bool rc = ON_3dmPageSettings.IsValid(m_cptr, pArg0);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Write(ref OnBinaryArchive archive) {
      bool rc;
      // Only the archive's native pointer is used; the ref argument is never reassigned.
      ON_BinaryArchive* pArg1 = archive.m_ptr;
      rc = ON_3dmPageSettings.Write(m_cptr, pArg1);
      GC.KeepAlive(this);
      return rc;
    }

    #region idisposable
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing) {
      // disposing is true when called from Dispose() and false when called from the finalizer.
      if (disposing)
        DisposeNativeNonCritical();
      else {
        DisposeNativeCritical();
      }
    }

    /// <summary>
    /// Finalizer
    /// </summary>
    ~On3dmPageSettings() {
      Dispose(false);
    }

    public void Dispose()
    // Implement IDisposable.
    {
      this.Dispose(true);
      // Repeats the suppression already done inside DisposeNativeNonCritical.
      System.GC.SuppressFinalize(this);
    }
    #endregion
  }
}
