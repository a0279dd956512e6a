/*
 * Wraps a native instance definition table for lookups without taking part in freeing it. No
 * ownership flag is stored, and there is no Dispose or finalizer in this class. The constructors
 * only record the pointers and an owner reference, and WrapNativePointer returns null for a zero
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
    [Obsolete("See Rhino.DocObjects.Tables.InstanceDefinitionTable for equivalent functionality")]
    public class MRhinoInstanceDefinitionTable : IRhinoInstanceDefinitionTable
    {
        /// <summary>
        /// Writable pointer, set only by the handleDelete constructor or SetPointers.
        /// </summary>
        internal unsafe CRhinoInstanceDefinitionTable* m_ptr;
        internal unsafe CRhinoInstanceDefinitionTable* m_cptr;
        /// <summary>
        /// Owner reference held alongside the table pointer; nothing in this class reads it.
        /// </summary>
        internal object m_pOwnerObject;

        /// <summary>
        /// Protected constructor that leaves both pointers null; the ValueType argument is only a
        /// way to select this overload.
        /// </summary>
        protected unsafe MRhinoInstanceDefinitionTable(ValueType s)
        {
            m_ptr = null;
            m_cptr = null;
        }

        internal unsafe MRhinoInstanceDefinitionTable(CRhinoInstanceDefinitionTable* ptr, object owner)
        {
            m_cptr = ptr;
            m_ptr = null;
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// handleDelete is not stored, so a writable wrapper made here has no delete flag either.
        /// </summary>
        internal unsafe MRhinoInstanceDefinitionTable(CRhinoInstanceDefinitionTable* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
        {
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = owner;
        }

        internal unsafe void SetPointers(CRhinoInstanceDefinitionTable* cptr, CRhinoInstanceDefinitionTable* ptr)
        {
            m_cptr = cptr;
            m_ptr = ptr;
        }

        internal void SetOwnerReference(object owner)
        {
            m_pOwnerObject = owner;
        }

        public static unsafe MRhinoInstanceDefinitionTable WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new MRhinoInstanceDefinitionTable((CRhinoInstanceDefinitionTable*)ptr.ToPointer(), owner);
            return new MRhinoInstanceDefinitionTable((CRhinoInstanceDefinitionTable*)ptr.ToPointer(), doDelete, owner);
        }

        public static unsafe MRhinoInstanceDefinitionTable WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new MRhinoInstanceDefinitionTable((CRhinoInstanceDefinitionTable*)ptr.ToPointer(), null);
            return new MRhinoInstanceDefinitionTable((CRhinoInstanceDefinitionTable*)ptr.ToPointer(), doDelete, null);
        }

        /// <summary>
        /// Exposes m_cptr as an IntPtr, which is IntPtr.Zero when the wrapper was built with the
        /// ValueType constructor.
        /// </summary>
        public unsafe IntPtr InternalPointer
        {
            get
            {
                IntPtr ptr = new IntPtr(m_cptr);
                return ptr;
            }
        }

        /// <summary>
        /// Reads the count through m_cptr, so it works the same for read-only and writable
        /// wrappers.
        /// </summary>
        public unsafe int InstanceDefinitionCount()
        {
            int rc = UnsafeNativeMethods.RHC_RhinoInstanceDefinitionTable_InstanceDefinitionCount(m_cptr);
            return rc;
        }
    }
}
