/*
 * Wraps a native history record in a managed object and manages who frees it through m_ptr, m_cptr
 * and m_bDoDelete. The public constructor copies another record natively and owns the copy, while
 * WrapNativePointer and the internal constructors adopt an existing pointer either as a read-only
 * view or with a chosen delete flag. No native operations are called beyond allocation and
 * deletion; InternalPointer exposes m_cptr. Dispose(true) frees the native record only when it is
 * owned, and then clears the pointers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Rhino;
using Rhino.Commands;

namespace MIROZO.Rhino
{
    /// <summary>
    /// Use <see cref="Rhino.DocObjects.HistoryRecord"/> for equivalent functionality
    /// </summary>
    [Obsolete("Rhino.DocObjects.HistoryRecord for equivalent functionality")]
    public class MRhinoHistory : IRhinoHistory, IDisposable
    {
        #region members
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal unsafe CRhinoHistory* m_ptr;
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal unsafe CRhinoHistory* m_cptr;
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal object m_pOwnerObject;
        /// <summary>
        /// True means disposal deletes m_ptr. The copy constructor sets it, and ReleaseOwnership
        /// and read-only wrapping clear it.
        /// </summary>
        internal bool m_bDoDelete;
        #endregion

        public unsafe MRhinoHistory(IRhinoHistory other)
        {
            // other must be an MRhinoHistory: another implementation throws InvalidCastException,
            // and null throws when m_cptr is read.
            MRhinoHistory mo = (MRhinoHistory)other;
            m_bDoDelete = true;
            // The native copy is independent of other, so either wrapper can be disposed without
            // affecting the other.
            m_ptr = Routines.MRhinoHistory_New1(mo.m_cptr);
            m_cptr = m_ptr;
            GC.KeepAlive(this);
        }
        protected unsafe MRhinoHistory(ValueType s)
        {
            // The delete flag keeps its default false, so this instance frees nothing unless a
            // derived type sets pointers and the flag.
            m_ptr = null;
            m_cptr = null;
        }
        internal unsafe MRhinoHistory(CRhinoHistory* ptr, object owner)
        {
            m_cptr = ptr;
            // m_ptr stays null, so this wrapper can reach the record through m_cptr but never
            // deletes it. The owner reference keeps the object that holds the memory alive.
            m_ptr = null;
            m_bDoDelete = false;
            m_pOwnerObject = owner;
        }
        internal unsafe MRhinoHistory(CRhinoHistory* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
        {
            // handleDelete decides whether this wrapper frees ptr on disposal.
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = null;
        }
        internal unsafe MRhinoHistory(CRhinoHistory* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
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
            // The pointers remain valid, but disposal will not delete the record.
            m_bDoDelete = false;
        }
        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="cptr"></param>
        /// <param name="ptr"></param>
        internal unsafe void SetPointers(CRhinoHistory* cptr, CRhinoHistory* ptr)
        {
            // The two pointers can differ: passing null for ptr gives access without ownership.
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
            CRhinoHistory* ptr = m_ptr;
            // Only an owning wrapper with a writable pointer deletes, and never while the process
            // is shutting down.
            if (ptr != null && m_bDoDelete && !Routines.g_InShutDown)
            {
                Routines.MRhinoHistory_Delete_(ptr);
            }
            // After this, a repeat Dispose sees ptr null and does nothing.
            m_bDoDelete = false;
            m_ptr = null;
            m_cptr = null;
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        unsafe void FinalizeNative()
        {
            CRhinoHistory* ptr = m_ptr;
            if (ptr != null && m_bDoDelete && !Routines.g_InShutDown)
            {
                Routines.MRhinoHistory_Delete_(ptr);
            }
            // Clears the same state as DisposeNative but leaves finalization alone, since this
            // path is reached through Dispose(false).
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
        public unsafe static MRhinoHistory WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            MRhinoHistory rc;
            if (ptr == IntPtr.Zero)
                return null;
            // A const pointer is always wrapped as read-only, so doDelete is ignored
            // for it.
            if (isConst)
            {
                // For example, WrapNativePointer(p, true, true, o) returns a wrapper that will not
                // delete p.
                rc = new MRhinoHistory((CRhinoHistory*)ptr.ToPointer(), owner);
                return rc;
            }

            rc = new MRhinoHistory((CRhinoHistory*)ptr.ToPointer(), doDelete, owner);
            return rc;
        }
        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="ptr"></param>
        /// <param name="isConst"></param>
        /// <param name="doDelete"></param>
        /// <returns></returns>
        public unsafe static MRhinoHistory WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            MRhinoHistory rc;
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
            {
                rc = new MRhinoHistory((CRhinoHistory*)ptr.ToPointer(), null);
                return rc;
            }

            rc = new MRhinoHistory((CRhinoHistory*)ptr.ToPointer(), doDelete, null);
            return rc;
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="disposing"></param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
            // DisposeNative already suppresses finalization, so the call after it is redundant but
            // harmless.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
