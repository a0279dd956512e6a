/*
 * Wraps a native ordinate dimension in a managed type built on the annotation object wrapper. The
 * constructors store a read pointer, m_cptr, in every case and a writable pointer, m_ptr, only for
 * non-const wraps. The base constructor gets the same address cast to the annotation type.
 * SetPointers and Dispose keep this class's fields in step with the base, and freeing the native
 * memory is left to the base class.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    [Obsolete("See Rhino.DocObjects.OrdinateDimension for equivalent functionality")]
    public class MRhinoOrdinateDimension : MRhinoAnnotationObject, IRhinoOrdinateDimension
    {
        /// <summary>
        /// Null for read-only wrappers, so only m_cptr is usable on those.
        /// </summary>
        internal unsafe CRhinoOrdinateDimension* m_ptr;
        internal unsafe CRhinoOrdinateDimension* m_cptr;

        /// <summary>
        /// Read-only constructor: the base is built without a delete flag and m_ptr is left null.
        /// </summary>
        internal unsafe MRhinoOrdinateDimension(CRhinoOrdinateDimension* ptr, object owner)
            : base((CRhinoAnnotationObject*)ptr, owner)
        {
            // If the body throws, bSuccess stays false and the finally block disposes the base
            // part before the exception propagates.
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
        /// Writable constructor: both pointers get the same address, and handleDelete is handed to
        /// the base class, which owns the freeing decision.
        /// </summary>
        internal unsafe MRhinoOrdinateDimension(CRhinoOrdinateDimension* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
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
        /// Order matters only in that every level ends up with the same pair. First this class,
        /// then the annotation-level fields, then the object-level pointers via base.SetPointers.
        /// </summary>
        internal unsafe void SetPointers(CRhinoOrdinateDimension* cptr, CRhinoOrdinateDimension* ptr)
        {
            m_cptr = cptr;
            m_ptr = ptr;
            base.m_cptr = (CRhinoAnnotationObject*)cptr;
            base.m_ptr = (CRhinoAnnotationObject*)ptr;
            base.SetPointers((CRhinoObject*)cptr,(CRhinoObject*)ptr );
        }

        public static unsafe MRhinoOrdinateDimension WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
                return null;
            // isConst ignores doDelete, so the wrapper can never delete a borrowed
            // object.
            if (isConst)
                return new MRhinoOrdinateDimension((CRhinoOrdinateDimension*)ptr.ToPointer(), owner);
            return new MRhinoOrdinateDimension((CRhinoOrdinateDimension*)ptr.ToPointer(), doDelete, owner);
        }

        /// <summary>
        /// Variant without an owner argument; it calls the same constructors with owner set to
        /// null.
        /// </summary>
        public static unsafe MRhinoOrdinateDimension WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new MRhinoOrdinateDimension((CRhinoOrdinateDimension*)ptr.ToPointer(), null);
            return new MRhinoOrdinateDimension((CRhinoOrdinateDimension*)ptr.ToPointer(), doDelete, null);
        }

        /// <summary>
        /// Clears only this class's fields, unlike Dispose, which also forwards to the base.
        /// </summary>
        private unsafe void ClearPointers()
        {
            m_ptr = null;
            m_cptr = null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On explicit disposal the pointers here are nulled, and base.Dispose(true) runs from
            // finally even if that throws. Finalization leaves them and calls base.Dispose(false).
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
