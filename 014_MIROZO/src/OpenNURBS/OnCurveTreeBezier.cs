/*
 * Wraps a native curve tree Bezier as a subclass of the OnBezierCurve wrapper and adds minimum and
 * maximum distance queries against other curve tree and surface tree Bezier objects. It keeps its
 * own typed m_ptr and m_cptr, which hide the base fields of the same names. The base constructor
 * receives the same pointer cast to ON_BezierCurve, along with the ownership arguments.
 * Constructors, SetPointers and Dispose keep the two sets of fields in step, and a constructor
 * body that fails disposes the base part.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

namespace MIROZO.OpenNURBS
{
    /// <summary>
    /// Summary description for ON_CurveTreeBezier.
    /// </summary>
    [Obsolete]
    public partial class OnCurveTreeBezier : OnBezierCurve, IOnCurveTreeBezier
    {
        /// <summary>
        /// Hides the base m_ptr. It is null for a const wrapper, and the base constructor is given
        /// the same address.
        /// </summary>
        internal unsafe ON_CurveTreeBezier* m_ptr; // Pointer to non-const ON object that "owns" this Dot Net class.
        internal unsafe ON_CurveTreeBezier* m_cptr;

        internal unsafe OnCurveTreeBezier(ON_CurveTreeBezier* ptr, object owner) // Construct from ON_CurveTreeBezier const*
            : base((ON_BezierCurve*)ptr, owner)
        {
            // success stays false only if an assignment below throws. In that case the finally
            // block disposes the base, which already holds the pointer.
            bool success = false;
            try
            {
                m_cptr = ptr;
                m_ptr = null;
                success = true;
            }
            finally
            {
                if (!success)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// handleDelete and owner go to the base, so ownership is managed by the base wrapper. This
        /// class only stores the typed copy.
        /// </summary>
        internal unsafe OnCurveTreeBezier(ON_CurveTreeBezier* ptr, bool handleDelete, object owner) // Construct from ON_CurveTreeBezier*
            : base((ON_BezierCurve*)ptr, handleDelete, owner)
        {
            bool success = false;
            try
            {
                m_ptr = ptr;
                m_cptr = ptr;
                success = true;
            }
            finally
            {
                if (!success)
                    base.Dispose(true);
            }
        }

        internal unsafe void SetPointers(ON_CurveTreeBezier* cptr, ON_CurveTreeBezier* ptr)
        {
            m_cptr = cptr;
            m_ptr = ptr;
            // The base fields are updated too, so base methods and this class's methods see the
            // same object. Changing only one pair would leave the other pointing at the old
            // address.
            base.m_cptr = (ON_BezierCurve*)cptr;
            base.m_ptr = (ON_BezierCurve*)ptr;
        }

        /////////////////////////////////////////////////////////////////////////////
        // Constructors and destructors

        // Using WrapNativePointer use constructors for non-generated classes
        /// <summary>
        /// Returns a new OnCurveTreeBezier wrapped around ptr.
        /// </summary>
        unsafe public static OnCurveTreeBezier WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
        {
            // A zero pointer gives null.
            if (ptr == IntPtr.Zero)
                return null;

            if (isConst)
                return new OnCurveTreeBezier((ON_CurveTreeBezier*)ptr, owner);

            // Writable wrapper. doDelete is forwarded to the base constructor.
            return new OnCurveTreeBezier((ON_CurveTreeBezier*)ptr, doDelete, owner);
        }
        unsafe public static OnCurveTreeBezier WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return null;

            if (isConst)
                return new OnCurveTreeBezier((ON_CurveTreeBezier*)ptr, null);

            return new OnCurveTreeBezier((ON_CurveTreeBezier*)ptr, doDelete, null);
        }
        // END of Using WrapNativePointer use constructors for non-generated classes 
        /////////////////////////////////////////////////////////////////////////////

        private unsafe void RestrictedDispose()
        {
            // Clears only this class's typed pointers and leaves the base fields as they are.
            m_ptr = null;
            m_cptr = null;
        }

        /////////////////////////////////////////////////////////////////////////////
        // Helpers

        public unsafe double MinimumDistanceTo(IOnSurfaceTreeBezier other)
        {
            ON_SurfaceTreeBezier* other_ptr = ((OnSurfaceTreeBezier)other).m_cptr;
            // The argument must be the concrete OnSurfaceTreeBezier. Both typed read pointers are
            // passed to the native call.
            double rc = Module1.ON_CurveTreeBezier_MinimumDistanceTo(m_cptr, other_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double MinimumDistanceTo(IOnCurveTreeBezier other)
        {
            ON_CurveTreeBezier* other_ptr = ((OnCurveTreeBezier)other).m_cptr;
            // Both curve tree pointers are read pointers, so either side may be a const wrapper.
            double rc = Module1.ON_CurveTreeBezier_MinimumDistanceTo(m_cptr, other_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double MaximumDistanceTo(IOnSurfaceTreeBezier other)
        {
            ON_SurfaceTreeBezier* other_ptr = ((OnSurfaceTreeBezier)other).m_cptr;
            double rc = Module1.ON_CurveTreeBezier_MaximumDistanceTo(m_cptr, other_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double MaximumDistanceTo(IOnCurveTreeBezier other)
        {
            ON_CurveTreeBezier* other_ptr = ((OnCurveTreeBezier)other).m_cptr;
            double rc = Module1.ON_CurveTreeBezier_MaximumDistanceTo(m_cptr, other_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose(bool A_0)
        {
            // On explicit disposal the typed pointers are cleared first. The finally block calls
            // base.Dispose(true) even if that clearing fails.
            if (A_0)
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
            {
                // The finalizer path leaves the typed fields alone and only runs the base's own
                // release.
                base.Dispose(false);
            }
        }
    } // OnCurveTreeBezier
}
