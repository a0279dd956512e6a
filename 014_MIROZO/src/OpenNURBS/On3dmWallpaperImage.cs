/*
 * Wraps a native ON_3dmWallpaperImage, either allocating and owning a new 192-byte instance or
 * adopting a pointer through WrapNativePointer. All reads, comparisons and writes use m_cptr.
 * Disposal destroys and frees the block only through m_ptr, and only when m_bDoDelete is set and
 * the module is not shutting down. Equality comes from the native Equal call on the two objects'
 * read pointers and is shared by operator ==, operator != and Equals(IOn3dmWallpaperImage).
 * m_bitmap_filename reads the image's file path from the same native object.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace MIROZO.OpenNURBS {
  /// <summary>On3dmWallpaperImage is used to tracking background/foreground
  /// images.
  ///</summary>
[Obsolete]
  public class On3dmWallpaperImage : IOn3dmWallpaperImage, IDisposable {
    #region members
    /// <summary>
    /// Owned pointer that teardown may delete; null in borrowing wrappers.
    /// </summary>
    internal unsafe ON_3dmWallpaperImage* m_ptr = null;
    /// <summary>
    /// Read pointer used by the getters, the comparisons and Write.
    /// </summary>
    internal unsafe ON_3dmWallpaperImage* m_cptr = null;
    /// <summary>
    /// Keeps an owner object reachable while this wrapper is reachable.
    /// </summary>
    internal object m_pOwnerObject = null;
    /// <summary>
    /// Cleared by ReleaseOwnership and by every teardown, so a freed block is never freed twice
    /// through this wrapper.
    /// </summary>
    internal bool m_bDoDelete;
    #endregion

    #region constructors
    public unsafe On3dmWallpaperImage()
    {
      m_bDoDelete = true;
      // 192 bytes is allocated here and the same size is passed to Module1.delete, so the two
      // values must match.
      ON_3dmWallpaperImage* pNativeObject = (ON_3dmWallpaperImage*)Module1.Allocate(192ul);
      bool success = false;
      try {
        // A null allocation leaves m_ptr null with no exception.
        if (pNativeObject != null) {
          m_ptr = ON_3dmWallpaperImage.New(pNativeObject);
          success = true;
        }
        else {
          m_ptr = null;
          success = true;
        }
      }
      finally {
        // Frees the raw block only when New threw before success was set.
        if (!success) Module1.delete((void*)pNativeObject, 192ul);
      }
      m_cptr = m_ptr;
      GC.KeepAlive(this);
    }

    public unsafe On3dmWallpaperImage(IOn3dmWallpaperImage other) {
      // other must be an On3dmWallpaperImage; another implementation throws InvalidCastException,
      // and null fails when m_cptr is read.
      On3dmWallpaperImage t = (On3dmWallpaperImage)other;
      m_bDoDelete = true;
      ON_3dmWallpaperImage* pOther = t.m_cptr;
      {
        ON_3dmWallpaperImage* pNew = (ON_3dmWallpaperImage*)Module1.Allocate(192ul);
        bool success = false;
        try {
          if (pNew != null) {
            // Copy-constructs into the new block from the source's read pointer.
            m_ptr = ON_3dmWallpaperImage.New(pNew, pOther);
            success = true;
          }
          else {
            m_ptr = null;
            success = true;
          }
        }
        finally {
          if (!success) Module1.delete((void*)pNew, 192ul);
        }
      }
      m_cptr = m_ptr;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Empty wrapper whose pointers and flag are supplied later through SetPointers and
    /// SetDoDeleteFlag.
    /// </summary>
    protected unsafe On3dmWallpaperImage(System.ValueType s) {
      m_ptr = null;
      m_cptr = null;
    }
    #endregion

    #region constructor for simple type wrapper
    /// <summary>
    /// Non-owning view: m_ptr stays null, so teardown skips this object.
    /// </summary>
    internal unsafe On3dmWallpaperImage(ON_3dmWallpaperImage* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    #endregion

    #region constructors for class wrapper
    /// <summary>
    /// handleDelete decides whether teardown frees ptr.
    /// </summary>
    internal unsafe On3dmWallpaperImage(ON_3dmWallpaperImage* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe On3dmWallpaperImage(ON_3dmWallpaperImage* ptr, bool handleDelete, object owner) {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    #endregion

    /// <summary>
    /// Drops the duty to free while keeping the pointers usable.
    /// </summary>
    internal virtual void ReleaseOwnership() {
      m_bDoDelete = false;
    }

    internal unsafe void SetPointers(ON_3dmWallpaperImage* cptr, ON_3dmWallpaperImage* ptr) {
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
      ON_3dmWallpaperImage* ptr = m_ptr;
      // Skips freeing when there is no owned pointer, no ownership, or the module is shutting
      // down.
      if (ptr != null && m_bDoDelete && !Module1.g_InShutDown) {
        ON_3dmWallpaperImage* p = ptr;
        ON_3dmWallpaperImage.Delete(p);
        // Native teardown runs first, then the 192-byte block is released.
        Module1.delete((void*)p, 192ul);
      }
      m_bDoDelete = false;
      m_ptr = null;
      // Clearing both pointers makes a repeated Dispose a no-op.
      m_cptr = null;
      System.GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Finalizer path, identical except that it does not call SuppressFinalize.
    /// </summary>
    private unsafe void DisposeNativeCritical() {
      ON_3dmWallpaperImage* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !Module1.g_InShutDown) {
        ON_3dmWallpaperImage* p = ptr;
        ON_3dmWallpaperImage.Delete(p);
        Module1.delete((void*)p, 192ul);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }
    #endregion

    public static unsafe On3dmWallpaperImage WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
      // A zero pointer returns null.
      if (ptr == IntPtr.Zero) return null;
      // With isConst set, doDelete is ignored, so the returned wrapper never deletes.
      if (isConst)
        return new On3dmWallpaperImage((ON_3dmWallpaperImage*)ptr.ToPointer(), owner);
      return new On3dmWallpaperImage((ON_3dmWallpaperImage*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe On3dmWallpaperImage WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete) {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new On3dmWallpaperImage((ON_3dmWallpaperImage*)ptr.ToPointer(), (object)null);
      return new On3dmWallpaperImage((ON_3dmWallpaperImage*)ptr.ToPointer(), doDelete, (object)null);
    }

    #region properties
    public unsafe string m_bitmap_filename {
      // Treats m_cptr as an ON_FileReference pointer, copies FullPath's result into a new managed
      // string, and keeps the wrapper alive until the copy is made.
      get { string rc = new string(ON_FileReference.FullPath((ON_FileReference*)m_cptr)); GC.KeepAlive(this); return rc; }
    }


    #endregion

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool operator ==(On3dmWallpaperImage A_0, IOn3dmWallpaperImage A_1) {
      // Two nulls are equal; when exactly one side is null, control falls through to false.
      if ((object)A_0 == null) {
        if (A_1 == null)
          return true;
      }
      else if (A_1 != null) {
        // The right side must be an On3dmWallpaperImage; any other IOn3dmWallpaperImage throws
        // InvalidCastException here.
        ON_3dmWallpaperImage* ptrThis = ((On3dmWallpaperImage)A_1).m_cptr;
        // With both sides non-null the native objects are compared, not the references, so two
        // wrappers that native Equal accepts compare equal.
        return ON_3dmWallpaperImage.Equal(A_0.m_cptr, ptrThis);
      }
      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(On3dmWallpaperImage A_0, IOn3dmWallpaperImage A_1) {
      // Defined as the negation of ==, so the null rules carry over: null != null is false.
      return !(A_0 == A_1);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Write(ref OnBinaryArchive archive) {
      bool rc;
      ON_BinaryArchive* pArg1 = archive.m_ptr;
      rc = ON_3dmWallpaperImage.Write(m_cptr, pArg1);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual unsafe bool Equals(IOn3dmWallpaperImage other) {
      // A null argument returns false.
      if (null == other) return false;
      bool rc;
      // A non-null argument of another IOn3dmWallpaperImage type throws InvalidCastException at
      // this cast.
      On3dmWallpaperImage tmp = (On3dmWallpaperImage)other;
      rc = ON_3dmWallpaperImage.Equal(m_cptr, tmp.m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    #region idisposable
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing) {
      // true comes from Dispose() and false from the finalizer.
      if (disposing)
        DisposeNativeNonCritical();
      else {
        DisposeNativeCritical();
      }
    }

    /// <summary>
    /// Finalizer
    /// </summary>
    ~On3dmWallpaperImage() {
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
