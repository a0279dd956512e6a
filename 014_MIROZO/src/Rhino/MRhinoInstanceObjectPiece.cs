/*
 * Manages the lifetime of a native instance object piece. The class either creates the native
 * object itself or wraps an existing one. Created objects are allocated as raw memory with
 * operator_new and built in place by a native constructor function. They are torn down the same
 * way: a native destructor call, then operator_delete. m_bDoDelete, m_ptr and the shutdown flag
 * together decide whether Dispose or FinalizeNative frees anything. The transform accessor returns
 * a new OnXform over the piece's pointer, with this wrapper as its owner.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    [Obsolete]
    public class MRhinoInstanceObjectPiece : IRhinoInstanceObjectPiece, IDisposable
    {
        /// <summary>
        /// Writable pointer; it is also the only pointer the teardown code deletes through, so
        /// wrappers where it is null never free native memory.
        /// </summary>
        internal unsafe CRhinoInstanceObjectPiece* m_ptr;
        internal unsafe CRhinoInstanceObjectPiece* m_cptr;
        internal object m_pOwnerObject;
        /// <summary>
        /// Set to true by both allocating constructors, false for owner-only views, and taken from
        /// handleDelete otherwise. Teardown resets it to false so a second Dispose deletes nothing.
        /// </summary>
        internal bool m_bDoDelete;

        public unsafe MRhinoInstanceObjectPiece()
        {
            m_bDoDelete = true;
            CRhinoInstanceObjectPiece* ptr;
            // If the native constructor call throws, the finally block below returns this raw
            // block. If operator_new gives null, both pointers end up null while m_bDoDelete stays
            // true, so teardown has nothing to delete.
            CRhinoInstanceObjectPiece* pNewObject = (CRhinoInstanceObjectPiece*)NativeMethods.operator_new(368);
            bool bSuccess = false;
            try
            {
                if (pNewObject != null)
                {
                    ptr = UnsafeNativeMethods.RHC_new_CRhinoInstanceObjectPiece(pNewObject);
                    bSuccess = true;
                }
                else
                {
                    ptr = null;
                    bSuccess = true;
                }
            }
            finally
            {
                if (!bSuccess)
                    NativeMethods.operator_delete(pNewObject);
            }
            m_ptr = ptr;
            m_cptr = ptr;
        }

        /// <summary>
        /// Copy constructor: other must be an MRhinoInstanceObjectPiece, otherwise the cast throws
        /// InvalidCastException. A null argument fails when o.m_cptr is read. The native copy is
        /// built from other's read pointer into a fresh block owned by this wrapper.
        /// </summary>
        public unsafe MRhinoInstanceObjectPiece(IRhinoInstanceObjectPiece other)
        {
            MRhinoInstanceObjectPiece o = (MRhinoInstanceObjectPiece)other;
            m_bDoDelete = true;
            CRhinoInstanceObjectPiece* ptr, pConstOther = o.m_cptr;
            CRhinoInstanceObjectPiece* pNewObject = (CRhinoInstanceObjectPiece*)NativeMethods.operator_new(368);
            bool bSuccess = false;
            try
            {
                if (pNewObject != null)
                {
                    ptr = UnsafeNativeMethods.RHC_new_CRhinoInstanceObjectPiece(pNewObject, pConstOther);
                    bSuccess = true;
                }
                else
                {
                    ptr = null;
                    bSuccess = true;
                }
            }
            finally
            {
                if (!bSuccess)
                    NativeMethods.operator_delete(pNewObject);
            }
            m_ptr = ptr;
            m_cptr = ptr;
        }

        /// <summary>
        /// Protected constructor that wraps nothing; m_bDoDelete keeps its default false.
        /// </summary>
        protected unsafe MRhinoInstanceObjectPiece(ValueType s)
        {
            m_ptr = null;
            m_cptr = null;
        }

        #region Constructors where wrapped memory will never get deleted
        /// <summary>
        /// Read-only view: m_ptr stays null and m_bDoDelete is false, so teardown never touches the
        /// object.
        /// </summary>
        internal unsafe MRhinoInstanceObjectPiece(CRhinoInstanceObjectPiece* ptr, object owner)
        {
            m_cptr = ptr;
            m_ptr = null;
            m_bDoDelete = false;
            m_pOwnerObject = owner;
        }
        #endregion

        #region Constructors with DoDelete flags
        internal unsafe MRhinoInstanceObjectPiece(CRhinoInstanceObjectPiece* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = null;
        }

        internal unsafe MRhinoInstanceObjectPiece(CRhinoInstanceObjectPiece* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = owner;
        }
        #endregion

        /// <summary>
        /// Clears the delete flag, so the native object survives this wrapper; whoever takes it
        /// over must free it.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
            m_bDoDelete = false;
        }

        internal unsafe void SetPointers(CRhinoInstanceObjectPiece* cptr, CRhinoInstanceObjectPiece* ptr)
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

        public unsafe IntPtr InternalPointer
        {
            get
            {
                IntPtr ptr = new IntPtr(m_cptr);
                return ptr;
            }
        }

        /// <summary>
        /// Explicit teardown path. It deletes only when m_ptr is set, the wrapper owns the object
        /// and the process is not shutting down. It then clears all state and suppresses
        /// finalization so the finalizer path cannot run the delete again.
        /// </summary>
        private unsafe void DestroyNative()
        {
            CRhinoInstanceObjectPiece* ptr;
            CRhinoInstanceObjectPiece* tmp = m_ptr;
            if (tmp != null && m_bDoDelete && !NativeMethods.g_InShutDown)
            {
                ptr = tmp;
                UnsafeNativeMethods.RHC_delete_CRhinoInstanceObjectPiece(ptr);
                // The native destructor call must come before operator_delete, mirroring the
                // two-step construction.
                NativeMethods.operator_delete(ptr);
            }
            m_bDoDelete = false;
            m_ptr = null;
            m_cptr = null;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Finalizer-time twin of DestroyNative with the same delete conditions. It skips
        /// GC.SuppressFinalize, since finalization is already under way.
        /// </summary>
        private unsafe void FinalizeNative()
        {
            CRhinoInstanceObjectPiece* ptr;
            CRhinoInstanceObjectPiece* tmp = m_ptr;
            if (tmp != null && m_bDoDelete && !NativeMethods.g_InShutDown)
            {
                ptr = tmp;
                UnsafeNativeMethods.RHC_delete_CRhinoInstanceObjectPiece(ptr);
                NativeMethods.operator_delete(ptr);
            }
            m_bDoDelete = false;
            m_ptr = null;
            m_cptr = null;
        }

        public static unsafe MRhinoInstanceObjectPiece WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new MRhinoInstanceObjectPiece((CRhinoInstanceObjectPiece*)ptr.ToPointer(), owner);
            return new MRhinoInstanceObjectPiece((CRhinoInstanceObjectPiece*)ptr.ToPointer(), doDelete, owner);
        }

        public static unsafe MRhinoInstanceObjectPiece WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new MRhinoInstanceObjectPiece((CRhinoInstanceObjectPiece*)ptr.ToPointer(), null);
            return new MRhinoInstanceObjectPiece((CRhinoInstanceObjectPiece*)ptr.ToPointer(), doDelete, null);
        }

        #region IRhinoInstanceObjectPiece memebers

        /// <summary>
        /// Builds a new OnXform on each get, viewing m_cptr as an ON_Xform pointer and passing this
        /// wrapper as its owner.
        /// </summary>
        unsafe IOnXform IRhinoInstanceObjectPiece.m_xform
        {
            get
            {
                IOnXform rc = new OnXform((ON_Xform*)m_cptr, this);
                return rc;
            }
        }

        #endregion

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                DestroyNative();
            else
                FinalizeNative();
        }

        /// <summary>
        /// Dispose(true) already suppresses finalization inside DestroyNative; the second call here
        /// has no further effect.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
