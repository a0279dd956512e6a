/*
 * Wraps a native ON_PlaneSurface pointer as a managed surface with a const view and, for non-const
 * wrappers, a mutable view. The two constructors differ in whether m_ptr is set and whether a
 * delete flag reaches the OnSurface base, and WrapNativePointer picks between them by isConst.
 * SetPointers pushes one pair of pointers through the OnSurface and OnGeometry levels, and
 * OnClippingPlaneSurface relies on it to do so.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
    [Obsolete("See Rhino.Geometry.PlaneSurface for equivalent functionality")]
    public partial class OnPlaneSurface : OnSurface, IOnPlaneSurface
    {
        internal unsafe ON_PlaneSurface* m_ptr;
        internal unsafe ON_PlaneSurface* ConstPtr;

        /// <summary>
        /// Const constructor: m_ptr stays null and no delete flag reaches the base, so only
        /// ConstPtr addresses the native surface.
        /// </summary>
        internal unsafe OnPlaneSurface(ON_PlaneSurface* ptr, object owner)
          : base((ON_Surface*)ptr, owner)
        {
            ConstPtr = ptr; m_ptr = null;
        }

        internal unsafe OnPlaneSurface(ON_PlaneSurface* ptr, bool handleDelete, object owner)
            : base((ON_Surface*)ptr, handleDelete, owner)
        {
            m_ptr = ptr; ConstPtr = ptr;
        }

        /// <summary>
        /// Sets the OnSurface fields directly, then passes the same pointers, cast to ON_Geometry*,
        /// to the inherited SetPointers, so all three levels address one native surface.
        /// </summary>
        internal unsafe void SetPointers(ON_PlaneSurface* cptr, ON_PlaneSurface* ptr)
        {
            ConstPtr = cptr;
            m_ptr = ptr;
            base.NativeConstPointer = (ON_Surface*)cptr;
            base.m_ptr = (ON_Surface*)ptr;
            base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
        }

        /// <summary>
        /// A zero pointer gives null; const wrappers ignore doDelete.
        /// </summary>
        public static unsafe OnPlaneSurface WrapNativePointer(
            IntPtr ptr, bool isConst, bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new OnPlaneSurface((ON_PlaneSurface*)ptr.ToPointer(), owner);
            return new OnPlaneSurface((ON_PlaneSurface*)ptr.ToPointer(), doDelete, owner);
        }

        public static unsafe OnPlaneSurface WrapNativePointer(
            IntPtr ptr, bool isConst, bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new OnPlaneSurface((ON_PlaneSurface*)ptr.ToPointer(), null);
            return new OnPlaneSurface((ON_PlaneSurface*)ptr.ToPointer(), doDelete, null);
        }

        #region IOnPlaneSurface
        unsafe void ReleasePointers()
        {
            m_ptr = null;
            ConstPtr = null;
        }
        #endregion

        /// <summary>
        /// Only the disposing path clears these fields. The base disposal runs in finally, so it is
        /// reached even if the try block is left early.
        /// </summary>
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
