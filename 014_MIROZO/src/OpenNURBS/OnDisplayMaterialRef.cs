using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using g_GUID = System.Guid;

#pragma warning disable 1591 // suppress "missing XML comments" warning

namespace MIROZO.OpenNURBS
{
#pragma warning restore 1591 // end 'missing XML comments' warning suppression

    /// <summary>
    /// ON_DisplayMaterialRef.
    /// </summary>
    [Obsolete]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "m")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "viewport")]
public partial class OnDisplayMaterialRef : IOnDisplayMaterialRef, IDisposable
  {
#pragma warning disable 0169, 0414, 0649
        /// <summary>
        /// m_ptr is the pointer this wrapper may delete; it stays null when the wrapper only
        /// borrows a const object, so m_ptr and m_cptr can differ.
        /// </summary>
        internal unsafe ON_DisplayMaterialRef* m_ptr;
        /// <summary>
        /// m_cptr is the pointer every read goes through, for both owned and borrowed objects; it
        /// is null only for the base constructor or after disposal.
        /// </summary>
        internal unsafe ON_DisplayMaterialRef* m_cptr;
        /// <summary>
        /// Held only to keep the native owner's managed wrapper reachable, so the borrowed memory
        /// is not freed while this object still points into it.
        /// </summary>
        internal object m_pOwnerObject;
        /// <summary>
        /// When true, disposal deletes m_ptr; when false the native side, or another object, is
        /// responsible for the memory.
        /// </summary>
        internal bool m_bDoDelete;
#pragma warning restore 0169, 0414, 0649

    // standard constructor
    /// <summary>
    /// ON_DisplayMaterialRef *
    /// </summary>
    /// <returns>
    /// ON_DisplayMaterialRef *
    /// </returns>
public unsafe OnDisplayMaterialRef()
    {
      // Set first so that a wrapper built here always owns what it allocated, even if construction
      // later yields a null pointer.
      m_bDoDelete = true;
      ON_DisplayMaterialRef* ptr = null;
      // The 32-byte size must match the one passed to delete during disposal, or the allocator
      // gets an inconsistent size.
      ON_DisplayMaterialRef* mem = (ON_DisplayMaterialRef*)Module1.Allocate(32ul);
      bool constructed = false;
      try
      {
        // If allocation fails, ptr stays null and the wrapper ends up with null pointers rather
        // than throwing here.
        if (mem != null)
          ptr = Module1.ON_DisplayMaterialRef_Construct(mem);
        // Reached only if the native constructor returned normally; the finally block uses this
        // flag to free the raw block when it did not.
        constructed = true;
      }
      finally
      {
        // Frees only the raw allocation because the native object was never constructed, so its
        // destructor must not run.
        if (!constructed)
          Module1.delete((void*)mem, 32ul);
      }
      m_ptr = ptr;
      m_cptr = ptr;
      // Keeps this object alive until both pointers are stored, so a finalizer cannot run on a
      // half-initialised wrapper.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Base Constructor.
    /// </summary>
    protected unsafe OnDisplayMaterialRef(ValueType s)
    {
      // Leaves the wrapper empty for derived classes, which attach a native object later through
      // SetPointers.
      m_ptr = null;
      m_cptr = null;
    }

    internal unsafe OnDisplayMaterialRef(ON_DisplayMaterialRef* ptr, object owner)
    {
      // Borrowed, const view: only m_cptr is set, so reads work but disposal never deletes this
      // memory, whatever the flag says.
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnDisplayMaterialRef(ON_DisplayMaterialRef* ptr, [MarshalAs(UnmanagedType.U1)]bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      // Both pointers point at the same object here; whether it is deleted depends only on
      // handleDelete.
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnDisplayMaterialRef(ON_DisplayMaterialRef* ptr, [MarshalAs(UnmanagedType.U1)]bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Generic ReleaseOwnership called to inform an instance of this ON class that they need to give up ownership of the pointer because
    /// it is being deleted on the C++ side.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      // Clears only the flag, so a later Dispose does not delete memory the native side is already
      // freeing; the pointers are kept.
      m_bDoDelete = false;
    }

    /// <summary>
    /// The caller must keep the ownership flag consistent with the pointers passed, since disposal
    /// deletes m_ptr whenever the flag is set.
    /// </summary>
    internal unsafe void SetPointers(ON_DisplayMaterialRef* cptr, ON_DisplayMaterialRef* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }

    /// <summary>
    /// Protected method for setting m_bDoDelete. Can be handy in derived objects when they are wrapping objects that
    /// can be created both locally and as return values from C++ library functions.
    /// </summary>
    /// <param name="on">new value for m_bDoDelete</param>
    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)]bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// ON_DisplayMaterialRef *
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        // Returns the const pointer, which is also set for borrowed objects; after disposal it is
        // IntPtr.Zero.
        IntPtr p = new IntPtr(m_cptr);
        return p;
      }
    }

    /// <summary>
    /// Path taken for explicit disposal: frees owned memory, clears all state, and also suppresses
    /// finalization.
    /// </summary>
    unsafe void pdn()
    {
      ON_DisplayMaterialRef* ptr = m_ptr;
      if (null != ptr && m_bDoDelete)
      {
        // If run-time is shutting down, don't bother with the delete operator since 
        // it involves access to the run-time heap manager.
        if (!Module1.g_InShutDown)
        {
          Module1.delete((void*)ptr, 32ul);
        }
      }
      // Clearing the flag and both pointers makes a second disposal a no-op instead of a double
      // delete.
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Path taken for finalization; it matches the explicit path except that it does not call
    /// SuppressFinalize.
    /// </summary>
    unsafe void pdo()
    {
      ON_DisplayMaterialRef* ptr = m_ptr;
      if (null != ptr && m_bDoDelete)
      {
        // If run-time is shutting down, don't bother with the delete operator since 
        // it involves access to the run-time heap manager.
        if (!Module1.g_InShutDown)
        {
          Module1.delete((void*)ptr, 32ul);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Uses a native pointer to construct a display material reference object.  
    /// For internal use only.
    /// </summary>
    /// <param name="ptr">
    /// A native pointer to an ON_DisplayMaterialRef object.
    /// </param>
    /// <param name="isConst">
    /// Should be <b>true</b> if the pointer should be used to create a const object.
    /// </param>
    /// <param name="doDelete">
    /// Should be <b>true</b> if the resulting managed object will own the
    /// native object.  The managed object will handle deleting the unmanaged
    /// object when it goes out of scope.
    /// </param>
    /// <param name="owner">manages reference to native owner, solely for the purpose of stoping the
    /// native owner from being garbage collected</param>
    /// <returns>
    /// A new managed object encapsulating and controling the native object,
    /// or null if <a>ptr</a> is null. 
    /// </returns>
    /// <remarks>
    /// You can circumvent the normal garbage collection destruction
    /// mechanism by setting <a>doDelete</a> to <b>false</b> and setting
    /// the <a>isConst</a> parameter to false.  This will create a
    /// non-const object in the managed world where the
    /// <a>isConst</a> member has
    /// been turned off, thereby circumventing the const qualification of
    /// the native C++ object.  By
    /// setting <a>doDelete</a> to <b>false</b> and <a>isConst</a>
    /// to <b>false</b>, you are guaranteeing that the unmanaged memory will
    /// not be destroyed, and circumventing the normal C++/C# object
    /// mechanism.
    /// </remarks>
public static unsafe OnDisplayMaterialRef WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete, object owner)
    {
      // A null native pointer gives a null wrapper, never an empty wrapper.
      if (IntPtr.Zero == ptr)
        return null;
      // A const wrapper never owns the object: doDelete is ignored, but owner is kept.
      if (isConst)
        return new OnDisplayMaterialRef((ON_DisplayMaterialRef*)ptr.ToPointer(), owner);

      return new OnDisplayMaterialRef((ON_DisplayMaterialRef*)ptr.ToPointer(), doDelete, owner);
    }

public static unsafe OnDisplayMaterialRef WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete)
    {
      if (IntPtr.Zero == ptr)
        return null;
      if (isConst)
        return new OnDisplayMaterialRef((ON_DisplayMaterialRef*)ptr.ToPointer(), null);

      return new OnDisplayMaterialRef((ON_DisplayMaterialRef*)ptr.ToPointer(), doDelete, null);
    }

    /// <summary>
    /// The target display viewport.
    /// </summary>
    public unsafe g_GUID m_viewport_id
    {
      get
      {
        // Reads the GUID straight from the start of the native object, so the viewport id must be
        // the first field of the native layout.
        g_GUID rc = Module1.CopyFromON_UUID((_GUID*)m_cptr);
        GC.KeepAlive(this);
        return rc;
      }
    }

    /// <summary>
    /// Compares this display material reference with another one.
    /// </summary>
    public unsafe int Compare(IOnDisplayMaterialRef other)
    {
      // The argument must be an OnDisplayMaterialRef; any other implementation of the interface
      // makes this cast throw.
      ON_DisplayMaterialRef* p = ((OnDisplayMaterialRef)other).m_cptr;
      int rc = Module1.ON_DisplayMaterialRef_Compare(m_cptr, p);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// operator ==
    /// </summary>
    /// <param name="arg1">object #1</param>
    /// <param name="arg2">object #2</param>
    /// <returns>
    /// arg1 == arg2
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public static unsafe bool operator ==(OnDisplayMaterialRef arg1, IOnDisplayMaterialRef arg2)
    {
      // Null checks are done on object references so they do not call back into this operator; two
      // nulls are equal, and one null is unequal.
      if (((object)arg1) == null)
      {
        if (((object)arg2) == null)
          return true;

        return false;
      }

      if (((object)arg2) == null)
        return false;

      ON_DisplayMaterialRef* p2 = ((OnDisplayMaterialRef)arg2).m_cptr;
      // Passes arg1.m_cptr, which is set for both owned and const wrappers, as arg2 does.
      return Module1.ON_DisplayMaterialRef__Equal(arg1.m_cptr, p2);
    }

    /// <summary>
    /// operator !=
    /// </summary>
    /// <param name="arg1">object 1</param>
    /// <param name="arg2">object 2</param>
    /// <returns>
    /// arg1 != arg2
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public static bool operator !=(OnDisplayMaterialRef arg1, IOnDisplayMaterialRef arg2)
    {
      return !(arg1 == arg2);
    }

    /// <summary>
    /// operator &lt;
    /// </summary>
    /// <param name="arg1">object 1</param>
    /// <param name="arg2">object 2</param>
    /// <returns>
    /// arg1 &lt; arg2
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public static unsafe bool operator <(OnDisplayMaterialRef arg1, IOnDisplayMaterialRef arg2)
    {
      // No null check here, unlike operator ==: a null argument throws when it is dereferenced.
      ON_DisplayMaterialRef* p2 = ((OnDisplayMaterialRef)arg2).m_cptr;
      return Module1.ON_DisplayMaterialRef__LessThan(arg1.m_cptr, p2);
    }

    /// <summary>
    /// operator &lt;=
    /// </summary>
    /// <param name="arg1">object 1</param>
    /// <param name="arg2">object 2</param>
    /// <returns>
    /// arg1 &lt;= arg2
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public static unsafe bool operator <=(OnDisplayMaterialRef arg1, IOnDisplayMaterialRef arg2)
    {
      ON_DisplayMaterialRef* p2 = ((OnDisplayMaterialRef)arg2).m_cptr;
      return Module1.ON_DisplayMaterialRef__LessEqual(arg1.m_cptr, p2);
    }

    /// <summary>
    /// operator &gt;
    /// </summary>
    /// <param name="arg1">object 1</param>
    /// <param name="arg2">object 2</param>
    /// <returns>
    /// arg1 &gt; arg2.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public static unsafe bool operator >(OnDisplayMaterialRef arg1, IOnDisplayMaterialRef arg2)
    {
      ON_DisplayMaterialRef* p2 = ((OnDisplayMaterialRef)arg2).m_cptr;
      return Module1.ON_DisplayMaterialRef__GreaterThan(arg1.m_cptr, p2);
    }

    /// <summary>
    /// operator &gt;=
    /// </summary>
    /// <param name="arg1">object 1</param>
    /// <param name="arg2">object 2</param>
    /// <returns>
    /// arg1 &gt;= arg2
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
public static unsafe bool operator >=(OnDisplayMaterialRef arg1, IOnDisplayMaterialRef arg2)
    {
      ON_DisplayMaterialRef* p2 = ((OnDisplayMaterialRef)arg2).m_cptr;
      return Module1.ON_DisplayMaterialRef__GreaterEqual(arg1.m_cptr, p2);
    }

    /// <summary>
    /// Lets a corrupted-state exception raised during the native delete reach this handler rather
    /// than bypassing it.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // true comes from Dispose(); false is the finalizer-style path.
      if (A_0)
      {
        pdn();
      }
      else
      {
        pdo();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // Repeats the suppression done in the disposal path; this is harmless and also covers
      // overrides that skip it.
      GC.SuppressFinalize(this);
    }
  }
}
