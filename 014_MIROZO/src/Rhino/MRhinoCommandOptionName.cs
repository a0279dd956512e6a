/*
 * Holds a managed handle on a native command-option name, using an owning pointer m_ptr, an access
 * pointer m_cptr and a delete flag. The public constructor allocates through Routines and owns the
 * result. The internal constructors and WrapNativePointer adopt an existing pointer, either as a
 * read-only view or with an explicit delete choice. m_english_option_name reads the text out of
 * native memory each time it is accessed. Disposal deletes the native object only when this
 * wrapper owns it, then clears both pointers so later calls find nothing to free.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Rhino;

namespace MIROZO.Rhino
{
    [Obsolete]
    public partial class MRhinoCommandOptionName : IRhinoCommandOptionName, IDisposable
    {
        #region members
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal unsafe CRhinoCommandOptionName* m_ptr;
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal unsafe CRhinoCommandOptionName* m_cptr;
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal object m_pOwnerObject;
        /// <summary>
        /// Decides whether disposal deletes m_ptr. It is true only after the allocating
        /// constructor, or after an owning wrap with handleDelete true.
        /// </summary>
        internal bool m_bDoDelete;
        #endregion

        /// <summary>
        /// For internal use only.
        /// </summary>
        public unsafe MRhinoCommandOptionName()
        {
            m_bDoDelete = true;
            // The freshly allocated native name is owned here, so both pointers share it.
            m_ptr = Routines.MRhinoCommandOptionName_New0();
            m_cptr = m_ptr;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="s"></param>
        protected unsafe MRhinoCommandOptionName(ValueType s)
        {
            // The pointers are nulled and the flag stays at its default false, so this instance
            // frees nothing unless a derived type calls SetPointers and SetDoDeleteFlag.
            m_ptr = null;
            m_cptr = null;
        }
        internal unsafe MRhinoCommandOptionName(CRhinoCommandOptionName* ptr, object owner)
        {
            m_cptr = ptr;
            // A null m_ptr marks a view that only reads and writes: the delete paths test m_ptr,
            // so this memory is never freed through this wrapper.
            m_ptr = null;
            m_bDoDelete = false;
            m_pOwnerObject = owner;
        }
        internal unsafe MRhinoCommandOptionName(CRhinoCommandOptionName* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = null;
        }
        internal unsafe MRhinoCommandOptionName(CRhinoCommandOptionName* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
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
            // The pointers still work after this call, but neither Dispose nor finalization will
            // delete the native object.
            m_bDoDelete = false;
        }
        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="cptr"></param>
        /// <param name="ptr"></param>
        internal unsafe void SetPointers(CRhinoCommandOptionName* cptr, CRhinoCommandOptionName* ptr)
        {
            // The two pointers are set independently, so a null ptr with a valid cptr gives an
            // access-only wrapper.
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
            CRhinoCommandOptionName* ptr = m_ptr;
            // Deletion is skipped for read-only views, for non-owning wrappers and while the
            // process is shutting down.
            if (ptr != null && m_bDoDelete && !Routines.g_InShutDown)
            {
                Routines.MRhinoCommandOptionName_Delete_(ptr);
            }
            // Once the pointers and flag are cleared, repeated disposal finds ptr null and does
            // nothing.
            m_bDoDelete = false;
            m_ptr = null;
            m_cptr = null;
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        unsafe void FinalizeNative()
        {
            // Applies the same checks as DisposeNative but without SuppressFinalize, because this
            // path is reached through Dispose(false).
            CRhinoCommandOptionName* ptr = m_ptr;
            if (ptr != null && m_bDoDelete && !Routines.g_InShutDown)
            {
                Routines.MRhinoCommandOptionName_Delete_(ptr);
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
        public unsafe static MRhinoCommandOptionName WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            MRhinoCommandOptionName rc;
            if (ptr == IntPtr.Zero)
                return null;
            // A const pointer is always wrapped as read-only, so doDelete is ignored for it,
            // while owner is kept to hold the memory alive.
            if (isConst)
            {
                // For example, WrapNativePointer(p, true, true, o) returns a wrapper that never
                // deletes p.
                rc = new MRhinoCommandOptionName((CRhinoCommandOptionName*)ptr.ToPointer(), owner);
                return rc;
            }

            rc = new MRhinoCommandOptionName((CRhinoCommandOptionName*)ptr.ToPointer(), doDelete, owner);
            return rc;
        }
        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="ptr"></param>
        /// <param name="isConst"></param>
        /// <param name="doDelete"></param>
        /// <returns></returns>
        public unsafe static MRhinoCommandOptionName WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            MRhinoCommandOptionName rc;
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
            {
                rc = new MRhinoCommandOptionName((CRhinoCommandOptionName*)ptr.ToPointer(), null);
                return rc;
            }

            rc = new MRhinoCommandOptionName((CRhinoCommandOptionName*)ptr.ToPointer(), doDelete, null);
            return rc;
        }

        public unsafe string m_english_option_name
        {
            get
            {
                // The first field of the native object is read as a char pointer, and its
                // characters up to the terminating null are copied into a new managed string. Each
                // access makes a fresh copy.
                string rs = new string(*(char**)(m_cptr + 0L));
                return rs;
            }
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="disposing"></param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose() passes true and so reaches DisposeNative; false leads to FinalizeNative.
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
            // DisposeNative has already suppressed finalization, so this second call changes
            // nothing.
            Dispose(true);
            GC.SuppressFinalize(this);
        }


    }
}
