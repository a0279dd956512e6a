using System;
using System.Runtime.InteropServices;
using Rhino.Commands;
using Rhino;
using Rhino.Input.Custom;

namespace MIROZO.Rhino
{
    /// <summary>
    /// Use Rhino.Commands.Command for equivalent functionality
    /// </summary>
    [Obsolete("Rhino.Commands.Command for equivalent functionality")]
    public class MRhinoCommandManager : IRhinoCommandManager
    {
        #region members
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal unsafe CRhinoCommandManager* m_ptr;
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal unsafe CRhinoCommandManager* m_cptr;
        /// <summary>
        /// For internal use only.
        /// </summary>
        internal object m_pOwnerObject;
        #endregion

        /// <summary>
        /// m_ptr and m_cptr are both null, so this wrapper points at no native object.
        /// </summary>
        protected unsafe MRhinoCommandManager(ValueType s)
        {
            m_ptr = null;
            m_cptr = null;
        }
        /// <summary>
        /// Wraps a read-only pointer: m_ptr stays null, and owner keeps the object that holds the
        /// native memory alive.
        /// </summary>
        internal unsafe MRhinoCommandManager(CRhinoCommandManager* ptr, object owner)
        {
            m_cptr = ptr;
            m_ptr = null;
            m_pOwnerObject = owner;
        }
        /// <summary>
        /// handleDelete is ignored, since this class has no delete flag and never frees its native
        /// object.
        /// </summary>
        internal unsafe MRhinoCommandManager(CRhinoCommandManager* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
        {
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="cptr"></param>
        /// <param name="ptr"></param>
        internal unsafe void SetPointers(CRhinoCommandManager* cptr, CRhinoCommandManager* ptr)
        {
            // m_cptr is the pointer that InternalPointer hands out; m_ptr is only stored.
            m_cptr = cptr;
            m_ptr = ptr;
        }
        internal void SetOwnerReference(object owner)
        {
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="ptr"></param>
        /// <param name="isConst"></param>
        /// <param name="doDelete"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public unsafe static MRhinoCommandManager WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            MRhinoCommandManager rc;
            if (ptr == IntPtr.Zero)
                return null;
            // For a const pointer, doDelete is ignored and m_ptr stays null.
            if (isConst)
            {
                rc = new MRhinoCommandManager((CRhinoCommandManager*)ptr.ToPointer(), owner);
                return rc;
            }

            // doDelete has no effect here, because this class never frees the pointer.
            rc = new MRhinoCommandManager((CRhinoCommandManager*)ptr.ToPointer(), doDelete, owner);
            return rc;
        }
        /// <summary>
        /// For internal use only.
        /// </summary>
        /// <param name="ptr"></param>
        /// <param name="isConst"></param>
        /// <param name="doDelete"></param>
        /// <returns></returns>
        public unsafe static MRhinoCommandManager WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            MRhinoCommandManager rc;
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
            {
                rc = new MRhinoCommandManager((CRhinoCommandManager*)ptr.ToPointer(), null);
                return rc;
            }

            rc = new MRhinoCommandManager((CRhinoCommandManager*)ptr.ToPointer(), doDelete, null);
            return rc;
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public unsafe IntPtr InternalPointer
        {
            get
            {
                // Returns IntPtr.Zero when the wrapper holds no pointer.
                IntPtr rc = new IntPtr(m_cptr);
                return rc;
            }
        }

    }
}
