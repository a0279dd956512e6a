/*
 * Wraps a native ON_CageMorph pointer as a managed space-morph object that keeps two typed views
 * of it: ConstPtr, which every wrapper sets, and m_ptr, which is set only when the wrapper is
 * created as non-const. WrapNativePointer turns an IntPtr into a wrapper and chooses the
 * constructor by isConst. SetPointers later retargets this class's fields and the base fields
 * together. Dispose(true) clears this class's pointers before the base disposal runs.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
    [Obsolete]
    public class OnCageMorph : OnSpaceMorph, IOnCageMorph
    {
        internal unsafe ON_CageMorph* m_ptr;
        internal unsafe ON_CageMorph* ConstPtr;

        /// <summary>
        /// Const wrapper: the base gets no handleDelete flag and m_ptr stays null, so code that
        /// reads m_ptr sees null for objects wrapped this way.
        /// </summary>
        internal unsafe OnCageMorph(ON_CageMorph* ptr, object owner)
          : base((ON_SpaceMorph*)ptr, owner)
        {
            ConstPtr = ptr; m_ptr = null;
        }

        internal unsafe OnCageMorph(ON_CageMorph* ptr, bool handleDelete, object owner)
            : base((ON_SpaceMorph*)ptr, handleDelete, owner)
        {
            m_ptr = ptr; ConstPtr = ptr;
        }

        /// <summary>
        /// Writes the base fields directly, so the ON_SpaceMorph views and these typed views always
        /// point at the same native object.
        /// </summary>
        internal unsafe void SetPointers(ON_CageMorph* cptr, ON_CageMorph* ptr)
        {
            ConstPtr = cptr;
            m_ptr = ptr;
            base.m_cptr = (ON_SpaceMorph*)cptr;
            base.m_ptr = (ON_SpaceMorph*)ptr;
        }

        public static unsafe OnCageMorph WrapNativePointer(
            IntPtr ptr, bool isConst, bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new OnCageMorph((ON_CageMorph*)ptr.ToPointer(), owner);
            return new OnCageMorph((ON_CageMorph*)ptr.ToPointer(), doDelete, owner);
        }

        public static unsafe OnCageMorph WrapNativePointer(
            IntPtr ptr, bool isConst, bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new OnCageMorph((ON_CageMorph*)ptr.ToPointer(), null);
            return new OnCageMorph((ON_CageMorph*)ptr.ToPointer(), doDelete, null);
        }


        #region IOnCageMorph
        unsafe void ReleasePointers()
        {
            m_ptr = null;
            ConstPtr = null;
        }
        #endregion

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    {
                        m_ptr = null;
                        ConstPtr = null;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
