/*
 * Wraps a native instance definition, built on the generic instance definition wrapper, and
 * forwards a set of read-only queries to native functions. The same two-pointer scheme applies:
 * m_cptr is always set, while m_ptr is set only when the wrapper may modify the object, or own it
 * when handleDelete is true. Both are pushed down into the base class by the constructors and
 * SetPointers. Every query passes m_cptr, so queries also work on read-only wrappers, but they
 * must run before Dispose clears that pointer.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    [Obsolete("See Rhino.DocObjects.InstanceDefinition for equivalent functionality")]
    public class MRhinoInstanceDefinition : OnInstanceDefinition, IRhinoInstanceDefinition
    {
        /// <summary>
        /// Writable pointer, null for read-only wrappers created with only an owner.
        /// </summary>
        internal unsafe CRhinoInstanceDefinition* m_ptr;
        /// <summary>
        /// Read pointer used by every query method below; both constructors set it.
        /// </summary>
        internal unsafe CRhinoInstanceDefinition* m_cptr;

        /// <summary>
        /// Read-only constructor: the base gets the pointer without a delete flag, and m_ptr stays
        /// null so nothing at this level may change or free the object.
        /// </summary>
        internal unsafe MRhinoInstanceDefinition(CRhinoInstanceDefinition* ptr, object owner)
            : base((ON_InstanceDefinition*)ptr, owner)
        {
            bool bSuccess = false;
            try
            {
                m_cptr = ptr;
                m_ptr = null;
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Writable constructor: handleDelete goes to the base class, which keeps the decision
        /// about freeing the native definition.
        /// </summary>
        internal unsafe MRhinoInstanceDefinition(CRhinoInstanceDefinition* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
            : base((ON_InstanceDefinition*)ptr, handleDelete, owner)
        {
            bool bSuccess = false;
            try
            {
                m_ptr = ptr;
                m_cptr = ptr;
                bSuccess = true;
            }
            finally
            {
                if (!bSuccess)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Updates this level, the instance-definition base fields, and then the geometry-level
        /// pointers through base.SetPointers, so all levels refer to the same native object.
        /// </summary>
        internal unsafe void SetPointers(CRhinoInstanceDefinition* cptr, CRhinoInstanceDefinition* ptr)
        {
            m_cptr = cptr;
            m_ptr = ptr;
            base.m_cptr = (ON_InstanceDefinition*)cptr;
            base.m_ptr = (ON_InstanceDefinition*)ptr;
            base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
        }

        public static unsafe MRhinoInstanceDefinition WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
                return null;
            // Const wraps drop doDelete, so they never free native memory.
            if (isConst)
                return new MRhinoInstanceDefinition((CRhinoInstanceDefinition*)ptr.ToPointer(), owner);
            return new MRhinoInstanceDefinition((CRhinoInstanceDefinition*)ptr.ToPointer(), doDelete, owner);
        }

        /// <summary>
        /// Overload without an owner; null is passed as owner, otherwise it behaves like the
        /// four-argument version.
        /// </summary>
        public static unsafe MRhinoInstanceDefinition WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new MRhinoInstanceDefinition((CRhinoInstanceDefinition*)ptr.ToPointer(), null);
            return new MRhinoInstanceDefinition((CRhinoInstanceDefinition*)ptr.ToPointer(), doDelete, null);
        }

        private unsafe void ClearPointers()
        {
            m_ptr = null;
            m_cptr = null;
        }

        /// <summary>
        /// Returns the native count unchanged; no range check or caching happens here.
        /// </summary>
        public unsafe int ObjectCount()
        {
            int rc = UnsafeNativeMethods.ON_InstanceDefinition_ObjectCount(m_cptr);
            return rc;
        }

        /// <summary>
        /// The index is passed through as given and the native int result is returned as is, with
        /// no conversion to a bool.
        /// </summary>
        public unsafe int UsesDefinition(int other_idef_index)
        {
            int rc = UnsafeNativeMethods.ON_InstanceDefinition_UsesDefinition(m_cptr, other_idef_index);
            return rc;
        }

        /// <summary>
        /// where_to_look is forwarded unchanged; what its values select is decided on the native
        /// side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool InUse(int where_to_look)
        {
            bool rc = UnsafeNativeMethods.ON_InstanceDefinition_InUse(m_cptr, where_to_look);
            return rc;
        }

        public unsafe int Index()
        {
            int rc = UnsafeNativeMethods.ON_InstanceDefinition_Index(m_cptr);
            return rc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsReference()
        {
            bool rc = UnsafeNativeMethods.ON_InstanceDefinition_IsReference(m_cptr);
            return rc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsDeleted()
        {
            bool rc = UnsafeNativeMethods.ON_InstanceDefinition_IsDeleted(m_cptr);
            return rc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsTenuous()
        {
            bool rc = UnsafeNativeMethods.ON_InstanceDefinition_IsTenuous(m_cptr);
            return rc;
        }

        /// <summary>
        /// The layer index is not validated here; any int, including negative ones, reaches the
        /// native call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool UsesLayer(int layer_index)
        {
            bool rc = UnsafeNativeMethods.ON_InstanceDefinition_UsesLayer(m_cptr, layer_index);
            return rc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool UsesLinetype(int linetype_index)
        {
            bool rc = UnsafeNativeMethods.ON_InstanceDefinition_UsesLinetype(m_cptr, linetype_index);
            return rc;
        }

        /// <summary>
        /// On explicit disposal this level's pointers are cleared before base.Dispose(true) runs,
        /// so the query methods above lose their target. The finalizer path only forwards to the
        /// base.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    m_ptr = null;
                    m_cptr = null;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
