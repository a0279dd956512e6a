/*
 * Wraps a native angular dimension object in a managed type built on the annotation object
 * wrapper. Each wrapper holds two pointers to the same native object: m_cptr for read access and
 * m_ptr for write access. Both are also pushed down into the base class, which decides on disposal
 * whether the native memory is freed. WrapNativePointer picks between a read-only view and a
 * writable, optionally owning, wrapper.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    [Obsolete("See Rhino.DocObjects.AngularDimension for equivalent functionality")]
    public partial class MRhinoAngularDimension : MRhinoAnnotationObject, IRhinoAngularDimension
    {
        /// <summary>
        /// The writable pointer, which is null when the owner-only constructor is used. That way a
        /// read-only wrapper exposes only m_cptr; both constructors set m_cptr.
        /// </summary>
        internal unsafe CRhinoAngularDimension* m_ptr;
        internal unsafe CRhinoAngularDimension* m_cptr;

        internal unsafe MRhinoAngularDimension(CRhinoAngularDimension* ptr, object owner)
            : base((CRhinoAnnotationObject*)ptr, owner)
        {
            // bSuccess stays false only if the body throws. In that case the base part is disposed
            // in the finally block before the exception leaves the constructor.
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

        internal unsafe MRhinoAngularDimension(CRhinoAngularDimension* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
            : base((CRhinoAnnotationObject*)ptr, handleDelete, owner)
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
        /// Sets this class's pointers, the annotation-level base pointers and, through
        /// base.SetPointers, the object-level ones. The caller should pass both pointers, because
        /// passing null for ptr makes every level read-only.
        /// </summary>
        internal unsafe void SetPointers(CRhinoAngularDimension* cptr, CRhinoAngularDimension* ptr)
        {
            m_cptr = cptr;
            m_ptr = ptr;
            base.m_cptr = (CRhinoAnnotationObject*)cptr;
            base.m_ptr = (CRhinoAnnotationObject*)ptr;
            base.SetPointers((CRhinoObject*)cptr,(CRhinoObject*) ptr);
        }

        public static unsafe MRhinoAngularDimension WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
                return null;
            // Const requests drop doDelete, so a const wrapper never frees memory it was
            // given.
            if (isConst)
                return new MRhinoAngularDimension((CRhinoAngularDimension*)ptr.ToPointer(), owner);
            return new MRhinoAngularDimension((CRhinoAngularDimension*)ptr.ToPointer(), doDelete, owner);
        }

        /// <summary>
        /// Same choice as the overload above, but no owner object is recorded with the wrapper.
        /// </summary>
        public static unsafe MRhinoAngularDimension WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new MRhinoAngularDimension((CRhinoAngularDimension*)ptr.ToPointer(), null);
            return new MRhinoAngularDimension((CRhinoAngularDimension*)ptr.ToPointer(), doDelete, null);
        }

        /// <summary>
        /// Nulls only this class's fields; the base class pointers keep their values.
        /// </summary>
        private unsafe void ClearPointers()
        {
            m_ptr = null;
            m_cptr = null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // This class's pointers are nulled first, then base.Dispose(true) runs in finally so
            // the base cleanup happens even if that step throws. The finalizer path (disposing
            // false) leaves these fields alone and only forwards to the base.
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
