using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591 // suppress "missing XML comments" warning

namespace MIROZO.OpenNURBS
{
#pragma warning restore 1591 // end 'missing XML comments' warning suppression

    /// <summary>
    /// ON_LinetypeSegment.
    /// </summary>
    [Obsolete]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "m")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", MessageId = "length")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "double")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
public partial class OnLinetypeSegment : IOnLinetypeSegment, IDisposable
  {
#pragma warning disable 0169, 0414, 0649
        /// <summary>
        /// m_ptr is the deletable pointer, which is null for const borrowed segments; m_cptr is the
        /// one every read uses.
        /// </summary>
        internal unsafe ON_LinetypeSegment* m_ptr;
        internal unsafe ON_LinetypeSegment* m_cptr;
        /// <summary>
        /// Keeps the native owner's wrapper reachable while this segment points into its memory.
        /// </summary>
        internal object m_pOwnerObject;
        internal bool m_bDoDelete;
#pragma warning restore 0169, 0414, 0649

    /// <summary>
    /// Base Constructor.
    /// </summary>
    protected unsafe OnLinetypeSegment(ValueType s)
    {
      // Empty wrapper for derived classes; there is no public constructor that allocates a
      // segment.
      m_ptr = null;
      m_cptr = null;
    }

    internal unsafe OnLinetypeSegment(ON_LinetypeSegment* ptr, object owner)
    {
      // Const borrow: m_ptr stays null, so disposal never deletes this segment.
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnLinetypeSegment(ON_LinetypeSegment* ptr, [MarshalAs(UnmanagedType.U1)]bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnLinetypeSegment(ON_LinetypeSegment* ptr, [MarshalAs(UnmanagedType.U1)]bool handleDelete, object owner)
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
      // Stops a later Dispose from deleting memory the native side is freeing; the pointers
      // remain.
      m_bDoDelete = false;
    }

    internal unsafe void SetPointers(ON_LinetypeSegment* cptr, ON_LinetypeSegment* ptr)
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
    /// ON_LinetypeSegment *
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        IntPtr p = new IntPtr(m_cptr);
        return p;
      }
    }

    /// <summary>
    /// Explicit disposal path; the 16-byte size must match the native segment allocation.
    /// </summary>
    unsafe void pdp()
    {
      ON_LinetypeSegment* ptr = m_ptr;
      if (null != ptr && m_bDoDelete)
      {
        // If run-time is shutting down, don't bother with the delete operator since 
        // it involves access to the run-time heap manager.
        if (!Module1.g_InShutDown)
        {
          Module1.delete((void*)ptr, 16ul);
        }
      }
      // Resetting the state makes repeated disposal a no-op.
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Finalizer-style path; the same as the explicit path but without SuppressFinalize.
    /// </summary>
    unsafe void pdq()
    {
      ON_LinetypeSegment* ptr = m_ptr;
      if (null != ptr && m_bDoDelete)
      {
        // If run-time is shutting down, don't bother with the delete operator since 
        // it involves access to the run-time heap manager.
        if (!Module1.g_InShutDown)
        {
          Module1.delete((void*)ptr, 16ul);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Uses a native pointer to construct a linetype segment object.  For internal use only.
    /// </summary>
    /// <param name="ptr">
    /// A native pointer to an ON_LinetypeSegment object.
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
    /// or null if <paramref name="ptr"/> is null.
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
public static unsafe OnLinetypeSegment WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete, object owner)
    {
      if (IntPtr.Zero == ptr)
        return null;
      // Const wrappers ignore doDelete.
      if (isConst)
        return new OnLinetypeSegment((ON_LinetypeSegment*)ptr.ToPointer(), owner);

      return new OnLinetypeSegment((ON_LinetypeSegment*)ptr.ToPointer(), doDelete, owner);
    }

public static unsafe OnLinetypeSegment WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete)
    {
      if (IntPtr.Zero == ptr)
        return null;
      if (isConst)
        return new OnLinetypeSegment((ON_LinetypeSegment*)ptr.ToPointer(), null);

      return new OnLinetypeSegment((ON_LinetypeSegment*)ptr.ToPointer(), doDelete, null);
    }

    /// <summary>
    /// Length of the segment.
    /// </summary>
    public unsafe double m_length
    {
      get
      {
        // Reads the first double of the native struct directly, so the length must be the first
        // field; this fails if m_cptr is null.
        double rc = *((double*)m_cptr);
        return rc;
      }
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
public static unsafe bool operator ==(OnLinetypeSegment arg1, IOnLinetypeSegment arg2)
    {
      if (((object)arg1) == null)
      {
        if (((object)arg2) == null)
          return true;

        return false;
      }

      if (((object)arg2) == null)
        return false;

      // The argument must be an OnLinetypeSegment; other implementations of the interface make the
      // cast throw.
      ON_LinetypeSegment* p2 = ((OnLinetypeSegment)arg2).m_cptr;
      // Uses arg1.m_cptr, which is set for const and non-const wrappers alike.
      return Module1.ON_LinetypeSegment__Equal(arg1.m_cptr, p2);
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
public static bool operator !=(OnLinetypeSegment arg1, IOnLinetypeSegment arg2)
    {
      return !(arg1 == arg2);
    }

    /// <summary>
    /// Dump linetype segment for debugging.
    /// </summary>
    /// <param name="arg1">
    /// text log that receives the description
    /// </param>
    public unsafe void Dump(ref OnTextLog arg1)
    {
      // arg1 must be a live OnTextLog, because its m_ptr is passed unchecked.
      Module1.ON_LinetypeSegment_Dump(m_cptr, arg1.m_ptr);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // true comes from Dispose(); false is the finalizer-style path.
      if (A_0)
      {
        pdp();
      }
      else
      {
        pdq();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
