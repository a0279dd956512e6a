/*
 * Wraps a native ON_ClippingPlaneSurface pointer as a managed plane surface, keeping a const view
 * and a mutable view of it. WrapNativePointer returns null for a zero pointer and otherwise picks
 * a const or a deletable wrapper by isConst. SetPointers stores the typed pointers and forwards
 * the same addresses up the OnPlaneSurface chain. Dispose(true) clears these pointers before the
 * base disposal runs.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
    [Obsolete("See Rhino.Geometry.ClippingPlaneSurface for equivalent functionality")]
    public partial class OnClippingPlaneSurface : OnPlaneSurface, IOnClippingPlaneSurface
    {
        internal unsafe ON_ClippingPlaneSurface* m_ptr;
        internal unsafe ON_ClippingPlaneSurface* ConstPtr;

        protected OnClippingPlaneSurface(System.ValueType s) : base(s) { }

        /// <summary>
        /// Forwarding to OnPlaneSurface.SetPointers keeps every level in step, because that method
        /// resets its own fields, the OnSurface fields and the OnGeometry fields from the same two
        /// pointers.
        /// </summary>
        internal unsafe void SetPointers(ON_ClippingPlaneSurface* cptr, ON_ClippingPlaneSurface* ptr)
        {
            ConstPtr = cptr;
            m_ptr = ptr;
            base.SetPointers((ON_PlaneSurface*)cptr, (ON_PlaneSurface*)ptr);
        }

        /// <summary>
        /// When isConst is true, doDelete is not passed on, so a const wrapper never receives a
        /// delete flag.
        /// </summary>
        public static unsafe OnClippingPlaneSurface WrapNativePointer(
            IntPtr ptr, bool isConst, bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new OnClippingPlaneSurface((ON_ClippingPlaneSurface*)ptr.ToPointer(), owner);
            return new OnClippingPlaneSurface((ON_ClippingPlaneSurface*)ptr.ToPointer(), doDelete, owner);
        }

        public static unsafe OnClippingPlaneSurface WrapNativePointer(
            IntPtr ptr, bool isConst, bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new OnClippingPlaneSurface((ON_ClippingPlaneSurface*)ptr.ToPointer(), null);
            return new OnClippingPlaneSurface((ON_ClippingPlaneSurface*)ptr.ToPointer(), doDelete, null);
        }


        #region IOnClippingPlaneSurface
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
