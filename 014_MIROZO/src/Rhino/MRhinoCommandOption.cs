/*
 * Wraps a native command-option object in a managed handle that tracks an owning pointer m_ptr, an
 * access pointer m_cptr and a delete flag, which together decide who frees the native memory. The
 * public constructors allocate or copy through Routines and take ownership, while the internal
 * constructors and WrapNativePointer adopt an existing pointer either as a read-only view (only
 * m_cptr set) or with the caller's delete choice. Accessors and native calls all go through
 * m_cptr, and GC.KeepAlive follows each call so the wrapper is not collected while native code
 * still uses its pointer. Dispose(true) leads to DisposeNative, which frees memory only when it is
 * owned and then clears both pointers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Rhino;


namespace MIROZO.Rhino
{
    [Obsolete]
    public partial class MRhinoCommandOption : IRhinoCommandOption, IDisposable
    {
        #region members
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal unsafe CRhinoCommandOption* m_ptr;
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal unsafe CRhinoCommandOption* m_cptr;
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal object m_pOwnerObject;
        /// <summary>
        /// When true, disposal calls the native delete on m_ptr. The allocating constructors set it
        /// to true; read-only wrapping and ReleaseOwnership set it to false.
        /// </summary>
        internal bool m_bDoDelete;
        #endregion

        /// <summary>
        /// For internal use only.
        /// </summary>
        public unsafe MRhinoCommandOption()
        {
            m_bDoDelete = true;
            // The new native object belongs to this wrapper, so m_ptr and m_cptr point at the same
            // memory.
            m_ptr = Routines.MRhinoCommandOption_New0();
            m_cptr = m_ptr;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="other"></param>
        public unsafe MRhinoCommandOption(IRhinoCommandOption other)
        {
            // other must be an MRhinoCommandOption: any other implementation throws
            // InvalidCastException at the cast, and null throws when m_cptr is read.
            MRhinoCommandOption mo = (MRhinoCommandOption)other;
            m_bDoDelete = true;
            // New1 builds a separate native copy from the other wrapper's pointer, so each wrapper
            // owns its own memory and disposing one leaves the other valid.
            m_ptr = Routines.MRhinoCommandOption_New1(mo.m_cptr);
            m_cptr = m_ptr;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="s"></param>
        protected unsafe MRhinoCommandOption(ValueType s)
        {
            // Only the pointers are cleared here. m_bDoDelete keeps its default false and the
            // owner stays null, so nothing is freed unless a derived type later sets pointers and
            // the flag.
            m_ptr = null;
            m_cptr = null;
        }
        internal unsafe MRhinoCommandOption(CRhinoCommandOption* ptr, object owner)
        {
            m_cptr = ptr;
            // Leaving m_ptr null makes this a read-only view, because DisposeNative and
            // FinalizeNative test m_ptr and so never delete this memory. The owner reference keeps
            // the object that holds the native memory reachable for as long as this wrapper is.
            m_ptr = null;
            m_bDoDelete = false;
            m_pOwnerObject = owner;
        }
        internal unsafe MRhinoCommandOption(CRhinoCommandOption* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
        {
            // With handleDelete true, this wrapper frees ptr when it is disposed. With false, it
            // only works through the pointer.
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = null;
        }
        internal unsafe MRhinoCommandOption(CRhinoCommandOption* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
            // Lets another object take over freeing the native memory. The pointers stay usable,
            // but disposal no longer deletes.
            m_bDoDelete = false;
        }
        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="cptr"></param>
        /// <param name="ptr"></param>
        internal unsafe void SetPointers(CRhinoCommandOption* cptr, CRhinoCommandOption* ptr)
        {
            m_cptr = cptr;
            m_ptr = ptr;
        }
        protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
        {
            m_bDoDelete = on;
        }
        protected void SetOwnerReference(object owner)
        {
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public unsafe IntPtr InternalPointer
        {
            get
            {
                IntPtr rc = new IntPtr(m_cptr);
                return rc;
            }
        }
        unsafe void DisposeNative()
        {
            CRhinoCommandOption* ptr = m_ptr;
            // All three conditions are needed for a delete: a writable pointer (read-only wrappers
            // have a null m_ptr), ownership, and a process that is not shutting down, since native
            // deletion is skipped during shutdown.
            if (ptr != null && m_bDoDelete && !Routines.g_InShutDown)
            {
                Routines.MRhinoCommandOption_Delete_(ptr);
            }
            // Clearing the flag and both pointers makes a second Dispose do nothing, because ptr
            // is then null.
            m_bDoDelete = false;
            m_ptr = null;
            m_cptr = null;
            // Once the memory has been freed explicitly, the finalizer path is no longer needed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        unsafe void FinalizeNative()
        {
            CRhinoCommandOption* ptr = m_ptr;
            if (ptr != null && m_bDoDelete && !Routines.g_InShutDown)
            {
                Routines.MRhinoCommandOption_Delete_(ptr);
            }
            m_bDoDelete = false;
            m_ptr = null;
            m_cptr = null;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="ptr"></param>
        /// <param name="isConst"></param>
        /// <param name="doDelete"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public unsafe static MRhinoCommandOption WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            MRhinoCommandOption rc;
            if (ptr == IntPtr.Zero)
                return null;
            // A const pointer is always wrapped as read-only, so doDelete is ignored
            // for it.
            if (isConst)
            {
                // For example, WrapNativePointer(p, true, true, o) still returns a non-owning
                // wrapper; the true doDelete has no effect.
                rc = new MRhinoCommandOption((CRhinoCommandOption*)ptr.ToPointer(), owner);
                return rc;
            }

            rc = new MRhinoCommandOption((CRhinoCommandOption*)ptr.ToPointer(), doDelete, owner);
            return rc;
        }
        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="ptr"></param>
        /// <param name="isConst"></param>
        /// <param name="doDelete"></param>
        /// <returns></returns>
        public unsafe static MRhinoCommandOption WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            MRhinoCommandOption rc;
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
            {
                rc = new MRhinoCommandOption((CRhinoCommandOption*)ptr.ToPointer(), null);
                return rc;
            }

            rc = new MRhinoCommandOption((CRhinoCommandOption*)ptr.ToPointer(), doDelete, null);
            return rc;
        }

        public unsafe int m_option_index
        {
            get
            {
                // Reads the int stored at the very start of the native object, since m_cptr + 0L
                // adds no offset.
                int rc = *(int*)(m_cptr+0L);
                return rc;
            }
        }
        public static unsafe MRhinoCommandOption op_Implicit(IRhinoCommandOption arg1)
        {
            if( null!=arg1) {
                // A non-null argument is copied natively and the new wrapper owns that copy. A
                // null argument returns null without allocating.
                CRhinoCommandOption* rv = Routines.MRhinoCommandOption_New1(((MRhinoCommandOption)arg1).m_cptr);
                return new MRhinoCommandOption(rv, true, null);
            }
            return null;
        }


        /// <summary>
        /// Determines if value plus tolerance is within the limits
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ValidNumber(double value)
        {
            // The check runs natively on m_cptr, and GC.KeepAlive keeps this wrapper, and with it
            // the pointer, alive until the call returns.
            bool rc = Routines.MRhinoCommandOption_ValidNumber(m_cptr, value);
            GC.KeepAlive(this);
            return rc;
        }

        public unsafe void SetDisplayString(int nUniqueChars)
        {
            Routines.MRhinoCommandOption_SetDisplayString(m_cptr, nUniqueChars);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="disposing"></param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // true comes from the public Dispose(). false selects the path that does not call
            // SuppressFinalize.
            if (disposing)
            {
                DisposeNative();
            }
            else
            {
                FinalizeNative();
            }
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


    }
}
