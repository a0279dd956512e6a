/*
 * Wraps a native ON_NurbsCage, whose control vertices are indexed by i, j and k, as a managed
 * geometry object with read-only accessors. Every accessor forwards ConstPtr and its arguments to
 * the matching UnsafeNativeMethods function, then calls GC.KeepAlive(this) so the wrapper outlives
 * the native call. Indices and directions are passed through without any managed-side check. The
 * GetCV overloads write into caller-supplied point wrappers rather than returning new points.
 * WrapNativePointer builds wrappers from raw pointers, and SetPointers and Dispose keep this
 * class's fields consistent with the OnGeometry base.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
    [Obsolete]
    public partial class OnNurbsCage : OnGeometry, IOnNurbsCage
    {
        internal unsafe ON_NurbsCage* m_ptr;
        internal unsafe ON_NurbsCage* ConstPtr;
        protected OnNurbsCage(System.ValueType s) : base(s) { }

        /// <summary>
        /// Updates the typed fields and the OnGeometry fields from the same two pointers, so every
        /// level of the wrapper addresses one native cage.
        /// </summary>
        internal unsafe void SetPointers(ON_NurbsCage* cptr, ON_NurbsCage* ptr)
        {
            ConstPtr = cptr;
            m_ptr = ptr;
            base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
        }

        /// <summary>
        /// Returns null for a zero pointer. A const wrapper never takes doDelete, so it
        /// can never free the native cage.
        /// </summary>
        public static unsafe OnNurbsCage WrapNativePointer(
            IntPtr ptr, bool isConst, bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new OnNurbsCage((ON_NurbsCage*)ptr.ToPointer(), owner);
            return new OnNurbsCage((ON_NurbsCage*)ptr.ToPointer(), doDelete, owner);
        }

        /// <summary>
        /// Same as the four-argument overload, with a null owner.
        /// </summary>
        public static unsafe OnNurbsCage WrapNativePointer(
            IntPtr ptr, bool isConst, bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return null;
            if (isConst)
                return new OnNurbsCage((ON_NurbsCage*)ptr.ToPointer(), null);
            return new OnNurbsCage((ON_NurbsCage*)ptr.ToPointer(), doDelete, null);
        }

        #region IOnNurbsCage
        /// <summary>
        /// Clears only this class's typed fields and leaves the OnGeometry pointers unchanged.
        /// </summary>
        unsafe void ReleasePointers()
        {
            m_ptr = null;
            ConstPtr = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsParallelogram(double tolerance)
        {
            // The tolerance is passed on unchanged, with no range check on the managed side.
            bool rc = UnsafeNativeMethods.ON_NurbsCage_IsParallelogram(ConstPtr, tolerance);
            GC.KeepAlive(this);
            return rc;
        }
        /// <summary>
        /// Returns true if cage is rational.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsRational()
        {
            bool rc = UnsafeNativeMethods.ON_NurbsCage_IsRational(ConstPtr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe int CVSize()
        {
            int rc = UnsafeNativeMethods.ON_NurbsCage_CVSize(ConstPtr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe int Order(int dir)
        {
            int rc = UnsafeNativeMethods.ON_NurbsCage_Order(ConstPtr, dir);
            GC.KeepAlive(this);
            return rc;
        }

        public unsafe int CVCount()
        {
            // Unlike CVCount(int dir), this overload takes no direction, and its value comes
            // straight from the one-argument native overload.
            int rc = UnsafeNativeMethods.ON_NurbsCage_CVCount(ConstPtr);
            GC.KeepAlive(this);
            return rc;
        }
        /// <summary>
        /// number of control vertices in a given direction
        /// </summary>
        public unsafe int CVCount(int dir)
        {
            int rc = UnsafeNativeMethods.ON_NurbsCage_CVCount(ConstPtr, dir);
            GC.KeepAlive(this);
            return rc;
        }

        /// <summary>
        /// number of knots in a given direction
        /// </summary>
        public unsafe int KnotCount(int dir)
        {
            int rc = UnsafeNativeMethods.ON_NurbsCage_KnotCount(ConstPtr, dir);
            GC.KeepAlive(this);
            return rc;
        }

        /// <summary>
        /// Degree in a given direction.
        /// </summary>
        public unsafe int Degree(int dir)
        {
            int rc = UnsafeNativeMethods.ON_NurbsCage_Degree(ConstPtr, dir);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe IOn.point_style CVStyle()
        {
            // The native ON.point_style value is cast to IOn.point_style by its underlying
            // integer, so the two enums must keep matching member values.
            ON.point_style rc = UnsafeNativeMethods.ON_NurbsCage_CVStyle(ConstPtr);
            GC.KeepAlive(this);
            return (IOn.point_style)rc;
        }
        /// <summary>
        /// Get weight of a control vertex.
        /// </summary>
        /// <returns>
        /// Weight for control vertex [i][j][k].
        /// </returns>
        public unsafe double Weight(int i, int j, int k)
        {
            // i, j and k index the control vertex grid in the three directions, and they reach
            // native code without a range check here.
            double rc = UnsafeNativeMethods.ON_NurbsCage_Weight(ConstPtr, i, j, k);
            GC.KeepAlive(this);
            return rc;
        }

        /// <summary>
        /// Get control vertex at [i][j][k]
        /// </summary>
        /// <returns>
        /// True if successful.
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetCV(int i, int j, int k, ref On4dPoint arg4)
        {
            bool rc;
            // The vertex is written into the native point that arg4 wraps, through arg4's mutable
            // m_ptr. arg4 itself is never reassigned, and a null arg4 throws
            // NullReferenceException.
            ON_4dPoint* p_4dpoint = arg4.m_ptr;
            rc = UnsafeNativeMethods.ON_NurbsCage_GetCV(ConstPtr, i, j, k, p_4dpoint);
            GC.KeepAlive(this);
            return rc;
        }

        /// <summary>
        /// Get control vertex at [i][j][k]
        /// </summary>
        /// <returns>
        /// True if successful.
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetCV(int i, int j, int k, ref On3dPoint arg4)
        {
            bool rc;
            // Same as the 4D overload but fills a 3D point; the compiler picks the overload from
            // the type of arg4.
            ON_3dPoint* p_3dpoint = arg4.m_ptr;
            rc = UnsafeNativeMethods.ON_NurbsCage_GetCV(ConstPtr, i, j, k, p_3dpoint);
            GC.KeepAlive(this);
            return rc;
        }

        /// <summary>
        /// knot in a given direction
        /// </summary>
        public unsafe double Knot(int dir, int knot_index)
        {
            // knot_index is passed through unchecked, and KnotCount(dir) gives the number of knots
            // in that direction.
            double rc = UnsafeNativeMethods.ON_NurbsCage_Knot(ConstPtr, dir, knot_index);
            GC.KeepAlive(this);
            return rc;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsClosed(int dir)
        {
            bool rc = UnsafeNativeMethods.ON_NurbsCage_IsClosed(ConstPtr, dir);
            GC.KeepAlive(this);
            return rc;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsPeriodic(int dir)
        {
            bool rc = UnsafeNativeMethods.ON_NurbsCage_IsPeriodic(ConstPtr, dir);
            GC.KeepAlive(this);
            return rc;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsSingular(int side)
        {
            // Takes a side index rather than a direction, unlike IsClosed and IsPeriodic.
            bool rc = UnsafeNativeMethods.ON_NurbsCage_IsSingular(ConstPtr, side);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double GrevilleAbcissa(int dir, int gindex)
        {
            // dir and gindex are passed through without any managed-side check.
            double rc = UnsafeNativeMethods.ON_NurbsCage_GrevilleAbcissa(ConstPtr, dir, gindex);
            GC.KeepAlive(this);
            return rc;
        }
        #endregion

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // Clears the typed pointers before base.Dispose(true), which the finally block runs
            // even if the try block is left early. With A_0 false, the method goes straight to
            // base.Dispose(false).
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
