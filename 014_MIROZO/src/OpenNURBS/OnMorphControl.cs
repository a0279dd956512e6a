/*
 * Exposes read-only queries on a native ON_MorphControl through a managed geometry wrapper. Each
 * query passes ConstPtr to a matching UnsafeNativeMethods call and then calls GC.KeepAlive(this),
 * so the wrapper stays reachable until the native call has returned. GetCageMorph and IsIdentity
 * take other wrappers and hand their raw native pointers to the native side. SetPointers and
 * Dispose keep this class's pointers in step with the OnGeometry base.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
    [Obsolete("See Rhino.Geometry.MorphControl for equivalent functionality")]
    public partial class OnMorphControl : OnGeometry, IOnMorphControl
    {
        internal unsafe ON_MorphControl* m_ptr;
        internal unsafe ON_MorphControl* ConstPtr;
        protected OnMorphControl(System.ValueType s) : base(s) { }

        internal unsafe void SetPointers(ON_MorphControl* cptr, ON_MorphControl* ptr)
        {
            ConstPtr = cptr;
            m_ptr = ptr;
            base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
        }

        /// <summary>
        /// A zero pointer returns null. A const wrapper never deletes the native
        /// object.
        /// </summary>
        public static unsafe OnMorphControl WrapNativePointer(
            IntPtr ptr, bool isConst, bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new OnMorphControl((ON_MorphControl*)ptr.ToPointer(), owner);
            return new OnMorphControl((ON_MorphControl*)ptr.ToPointer(), doDelete, owner);
        }

        public static unsafe OnMorphControl WrapNativePointer(
            IntPtr ptr, bool isConst, bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new OnMorphControl((ON_MorphControl*)ptr.ToPointer(), null);
            return new OnMorphControl((ON_MorphControl*)ptr.ToPointer(), doDelete, null);
        }


        #region IOnMorphControl
        unsafe void ReleasePointers()
        {
            m_ptr = null;
            ConstPtr = null;
        }

        /// <summary>
        /// Returns true if the morph control is rational.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsRational()
        {
            // Calling GC.KeepAlive after the native call stops this wrapper from being collected
            // while native code still reads through ConstPtr. Every query below follows the same
            // pattern.
            bool rc = UnsafeNativeMethods.ON_MorphControl_IsRational(ConstPtr);
            GC.KeepAlive(this);
            return rc;
        }

        /// <summary>
        /// number of control vertices in a given direction
        /// </summary>
        public unsafe int CVCount(int dir)
        {
            int rc = UnsafeNativeMethods.ON_MorphControl_CVCount(ConstPtr, dir);
            GC.KeepAlive(this);
            return rc;
        }

        public unsafe int CVCount()
        {
            int rc = UnsafeNativeMethods.ON_MorphControl_CVCount(ConstPtr);
            GC.KeepAlive(this);
            return rc;
        }

        /// <summary>
        /// Order in a given direction.
        /// </summary>
        public unsafe int Order(int dir)
        {
            int rc = UnsafeNativeMethods.ON_MorphControl_Order(ConstPtr, dir);
            GC.KeepAlive(this);
            return rc;
        }
        /// <returns>
        /// True if successful.
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetCageMorph(ref OnCageMorph cage_morph)
        {
            bool rc;
            // The result goes into the native object behind cage_morph, not into the ref variable,
            // which is never reassigned. A cage morph wrapped as const has a null m_ptr, so in
            // that case the native call receives null. A null cage_morph throws
            // NullReferenceException here.
            ON_CageMorph* p_onCageMorph = cage_morph.m_ptr;
            rc = UnsafeNativeMethods.ON_MorphControl_GetCageMorph(ConstPtr, p_onCageMorph);
            GC.KeepAlive(this);
            return rc;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsIdentity(IOnBoundingBox bbox)
        {
            bool rc; 
            // The cast requires bbox to be an OnBoundingBox, and any other IOnBoundingBox
            // implementation throws InvalidCastException. The box's const pointer, not its mutable
            // one, is what reaches the native test.
            ON_BoundingBox* p_bbox = ((OnBoundingBox)bbox).m_cptr;
            rc = UnsafeNativeMethods.ON_MorphControl_IsIdentity(ConstPtr, p_bbox);
            GC.KeepAlive(this);
            return rc;
        }
        #endregion

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // When disposing, the pointers are cleared inside try so that base.Dispose(true) runs
            // in finally regardless. With A_0 false, only base.Dispose(false) runs and these
            // fields stay set.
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
