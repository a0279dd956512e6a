/*
 * Wraps a native Bezier surface that lives in unmanaged memory, and lets managed code construct
 * it, copy it, query it, split it and release it. Each wrapper holds two pointers: m_cptr is used
 * for every read and passed to every native query, and m_ptr is set only when the wrapper may
 * change or free the object. The public constructors allocate a 40-byte native block and run the
 * native constructor inside it. The internal constructors and WrapNativePointer adopt an existing
 * pointer instead. Dispose and the finalizer free the block only when m_ptr is set, m_bDoDelete is
 * true and Module1.g_InShutDown is false, and they clear both pointers in every case.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;

namespace MIROZO.OpenNURBS
{
    /// <summary>
    /// Summary description for ON_BezierSurface.
    /// </summary>
     [Obsolete]
     public partial class OnBezierSurface : IOnBezierSurface, IDisposable
     {
        /// <summary>
        /// The writable pointer, and the only one the dispose methods ever free. It is null for a
        /// const wrapper.
        /// </summary>
        internal unsafe ON_BezierSurface* m_ptr; // Pointer to non-const ON object that "owns" this Dot Net class.
        /// <summary>
        /// The read pointer used by every query. It equals m_ptr for writable wrappers and is the
        /// only pointer set for const wrappers.
        /// </summary>
        internal unsafe ON_BezierSurface* m_cptr;
        /// <summary>
        /// IntPtr m_ptr has ownership of the memory and will free it when finished.  Default = true.  If false, memory is not freed.
        /// </summary>
        internal object m_pOwnerObject;
        /// <summary>
        /// Read together with m_ptr at dispose time, then cleared there with both pointers, so the
        /// native block is released at most once per wrapper.
        /// </summary>
        internal bool m_bDoDelete;
        /////////////////////////////////////////////////////////////////////////////
        // Constructors and destructors
        /// <summary>
        /// Initializes a new instance of the  class.
        /// </summary>
        unsafe public OnBezierSurface(IOnPolynomialSurface arg1) // Constructor
        {
            m_bDoDelete = true;
            // The argument must be the concrete OnPolynomialSurface wrapper. Any other
            // IOnPolynomialSurface implementation fails the cast, and null throws when its m_cptr
            // is read.
            ON_PolynomialSurface* arg1_ptr = ((OnPolynomialSurface)arg1).m_cptr;
            // The size 40 must match the size passed to Module1.delete in the catch block below
            // and in both dispose methods.
            ON_BezierSurface* pThis = (ON_BezierSurface*)Module1.Allocate(40);
            try
            {
                // The native constructor runs inside the block just allocated. If Allocate
                // returned null, m_ptr and m_cptr both stay null.
                m_ptr = (pThis != null) ? Module1.ON_BezierSurface_ON_BezierSurface(pThis, arg1_ptr) : null;
            }
            catch
            {
                // If the native constructor throws, no wrapper will own the block, so it is
                // returned here before the exception is rethrown.
                Module1.delete((void*)pThis, 40);
                throw;
            }
            m_cptr = m_ptr;
            // Keeps this wrapper reachable to the end of the constructor, so its finalizer cannot
            // run while construction is still under way.
            GC.KeepAlive(this);
        }
        unsafe public OnBezierSurface(Int32 dim, Int32 is_rat, Int32 order0, Int32 order1) // Constructor
        {
            m_bDoDelete = true;
            ON_BezierSurface* pThis = (ON_BezierSurface*)Module1.Allocate(40);
            try
            {
                // translate bool into byte...
                byte u_is_rat = ((0 == is_rat) ? (byte)0 : (byte)1);
                // Any nonzero is_rat counts as rational. For example, is_rat = 2 gives u_is_rat =
                // 1, and true is passed.
                m_ptr = (pThis != null) ? Module1.ON_BezierSurface_ON_BezierSurface(pThis, dim, u_is_rat != 0, order0, order1) : null;
            }
            catch
            {
                Module1.delete((void*)pThis, 40);
                throw;
            }
            m_cptr = m_ptr;
            GC.KeepAlive(this);
        }
        unsafe public OnBezierSurface() // Constructor
        {
            m_bDoDelete = true;
            ON_BezierSurface* pThis = (ON_BezierSurface*)Module1.Allocate(40);
            try
            {
                m_ptr = (pThis != null) ? Module1.ON_BezierSurface_ON_BezierSurface(pThis) : null;
            }
            catch
            {
                Module1.delete((void*)pThis, 40);
                throw;
            }
            m_cptr = m_ptr;
            GC.KeepAlive(this);
        }
        unsafe public OnBezierSurface(IOnBezierSurface other) // Constructor
        {
            // The source is read through its m_cptr, so a const wrapper can be copied. The copy
            // lives in a new block that this wrapper owns.
            OnBezierSurface other_c = (OnBezierSurface)other;
            m_bDoDelete = true;
            ON_BezierSurface* other_ptr = other_c.m_cptr;
            ON_BezierSurface* pThis = (ON_BezierSurface*)Module1.Allocate(40);
            try
            {
                m_ptr = (pThis != null) ? Module1.ON_BezierSurface_ON_BezierSurface(pThis, other_ptr) : null;
            }
            catch
            {
                Module1.delete((void*)pThis, 40);
                throw;
            }
            m_cptr = m_ptr;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Leaves both pointers null and m_bDoDelete at its default of false, so dispose frees
        /// nothing until pointers are set through SetPointers or the protected setters.
        /// </summary>
        protected unsafe OnBezierSurface(System.ValueType s) // Constructor
        {
            m_ptr = null;
            m_cptr = null;
        }
        /// <summary>
        /// Const wrapper. m_ptr stays null, so dispose never frees the object, and owner is held so
        /// it stays reachable as long as this wrapper does.
        /// </summary>
        internal unsafe OnBezierSurface(ON_BezierSurface* ptr, object owner) // Construct from ON_BezierSurface const*
        {
            m_cptr = ptr;
            m_ptr = null;
            m_bDoDelete = false;
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// Writable wrapper over an existing object. handleDelete decides whether dispose frees it.
        /// </summary>
        internal unsafe OnBezierSurface(ON_BezierSurface* ptr, bool handleDelete) // Construct from ON_BezierSurface*
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = null;
        }

        internal unsafe OnBezierSurface(ON_BezierSurface* ptr, bool handleDelete, object owner) // Construct from ON_BezierSurface*
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// After this call, dispose only clears the pointers and leaves the native object to
        /// whoever owns it now.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
            m_bDoDelete = false;
        }

        /// <summary>
        /// Sets both pointers and leaves m_bDoDelete unchanged. Passing a non-null cptr with a null
        /// ptr makes the wrapper read-only and stops any free.
        /// </summary>
        internal unsafe void SetPointers(ON_BezierSurface* cptr, ON_BezierSurface* ptr)
        {
            m_cptr = cptr;
            m_ptr = ptr;
        }
        protected void SetDoDeleteFlag(bool on)
        {
            m_bDoDelete = on;
        }
        protected void SetOwnerReference(object owner)
        {
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// Gets the internal pointer to the unmanaged ON_BezierSurface object.
        /// This property should not be used by applications developers.
        /// </summary>
        public unsafe IntPtr InternalPointer => (IntPtr)(m_cptr);
        /// <summary>
        /// Finalizes an instance of the  class.
        /// </summary>
        ~OnBezierSurface() // Destructor
        {
            // The finalizer takes the restricted branch, which skips GC.SuppressFinalize.
            Dispose(false);
        }
        private unsafe void NotDisposableUnrestrictedDispose()
        {
            ON_BezierSurface* p = m_ptr;
            // The object is freed only when a writable pointer exists, this wrapper owns it, and
            // the process is not shutting down. In every other case the pointers are simply
            // dropped.
            if (p != null && m_bDoDelete && !Module1.g_InShutDown)
            {
                // The native destructor runs first, and then delete returns the same 40 bytes.
                Module1.ON_BezierSurface_Destroy(p);
                Module1.delete((void*)p, 40);
            }
            // Clearing the flag and both pointers makes a second Dispose a no-op.
            m_bDoDelete = false;
            m_ptr = null;
            m_cptr = null;
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        private unsafe void NotDisposableRestrictedDispose()
        {
            // Releases the object exactly as the unrestricted method does, but without suppressing
            // finalization, because this method is reached from the finalizer.
            ON_BezierSurface* p = m_ptr;
            if (p != null && m_bDoDelete && !Module1.g_InShutDown)
            {
                Module1.ON_BezierSurface_Destroy(p);
                Module1.delete((void*)p, 40);
            }
            m_bDoDelete = false;
            m_ptr = null;
            m_cptr = null;
            GC.KeepAlive(this);
        }

        // Using WrapNativePointer use constructors for non-generated classes
        /// <summary>
        /// Returns a new OnBezierSurface wrapped around ptr.
        /// </summary>
        unsafe public static OnBezierSurface WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
        {
            // A zero pointer produces null instead of a wrapper.
            if (ptr == IntPtr.Zero)
                return null;

            // A const wrapper ignores doDelete.
            if (isConst)
                return new OnBezierSurface((ON_BezierSurface*)ptr, owner);

            // Writable wrapper. doDelete decides whether this wrapper takes over freeing the
            // native object.
            return new OnBezierSurface((ON_BezierSurface*)ptr, doDelete, owner);
        }
        unsafe public static OnBezierSurface WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return null;

            // Makes the same const or writable choice as the four-argument overload, with no owner
            // to keep alive.
            if (isConst)
                return new OnBezierSurface((ON_BezierSurface*)ptr, null);

            return new OnBezierSurface((ON_BezierSurface*)ptr, doDelete, null);
        }
        // END of Using WrapNativePointer use constructors for non-generated classes 
        /////////////////////////////////////////////////////////////////////////////

        // IOnBezierSurface
        unsafe public Int32 m_dim { get { return m_cptr->m_dim; } }

        /////////////////////////////////////////////////////////////////////////////
        // Helpers

        public unsafe bool IsValid()
        {
            // Passes m_cptr, so the query works on const and writable wrappers alike. The
            // KeepAlive after the call keeps the finalizer from freeing the object while the
            // native call is running.
            bool rc = Module1.ON_BezierSurface_IsValid(m_cptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe void Dump(ref OnTextLog arg1)
        {
            // The log is written through its writable m_ptr.
            Module1.ON_BezierSurface_Dump(m_cptr, arg1.m_ptr);
            GC.KeepAlive(this);
        }
        public unsafe Int32 Dimension()
        {
            Int32 rc = Module1.ON_BezierSurface_Dimension(m_cptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool GetBoundingBox(ref OnBoundingBox bbox, Int32 bGrowBox)
        {
            ON_BoundingBox* bbox_ptr = bbox.m_ptr;
            // bGrowBox is passed to the native call as an integer, and the box is filled through
            // bbox.m_ptr.
            bool rc = Module1.ON_BezierSurface_GetBoundingBox(m_cptr, bbox_ptr, bGrowBox);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool GetNurbForm(ref OnNurbsSurface arg1)
        {
            ON_NurbsSurface* arg1_ptr = arg1.m_ptr;
            // The native result is read as an integer and mapped to bool: 0 gives false and any
            // other value gives true.
            bool rc = (0 != Module1.ON_BezierSurface_GetNurbForm(m_cptr, arg1_ptr) ? true : false);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool IsRational()
        {
            bool rc = Module1.ON_BezierSurface_IsRational(m_cptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe Int32 CVSize()
        {
            Int32 rc = Module1.ON_BezierSurface_CVSize(m_cptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe Int32 Order(Int32 dir)
        {
            // dir is passed to the native call without any check here.
            Int32 rc = Module1.ON_BezierSurface_Order(m_cptr, dir);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe Int32 Degree(Int32 dir)
        {
            Int32 rc = Module1.ON_BezierSurface_Degree(m_cptr, dir);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe IOn.point_style CVStyle()
        {
            // The native enum value is cast to IOn.point_style, so the two enums must keep the
            // same numbering.
            ON.point_style rc = Module1.ON_BezierSurface_CVStyle(m_cptr);
            GC.KeepAlive(this);
            return (IOn.point_style)rc;
        }
        public unsafe double Weight(Int32 arg1, Int32 arg2)
        {
            // Both indices go to the native call without range checks here.
            double rc = Module1.ON_BezierSurface_Weight(m_cptr, arg1, arg2);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool GetCV(Int32 arg1, Int32 arg2, ref On4dPoint arg3)
        {
            ON_4dPoint* arg3_ptr = arg3.m_ptr;
            // The pointer type of arg3 picks the 4D native overload. The 3D overload below calls
            // the same native name with an ON_3dPoint pointer.
            bool rc = Module1.ON_BezierSurface_GetCV(m_cptr, arg1, arg2, arg3_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool GetCV(Int32 arg1, Int32 arg2, ref On3dPoint arg3)
        {
            ON_3dPoint* arg3_ptr = arg3.m_ptr;
            bool rc = Module1.ON_BezierSurface_GetCV(m_cptr, arg1, arg2, arg3_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool Split(Int32 arg1, double t, ref OnBezierSurface arg3, ref OnBezierSurface arg4)
        {
            // The two results are written through the writable m_ptr of arg3 and arg4. Both must
            // therefore be writable wrappers, because a const OnBezierSurface has a null m_ptr.
            ON_BezierSurface* arg3_ptr = arg3.m_ptr;
            ON_BezierSurface* arg4_ptr = arg4.m_ptr;
            bool rc = Module1.ON_BezierSurface_Split(m_cptr, arg1, t, arg3_ptr, arg4_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool IsSingular(Int32 side)
        {
            // side is passed through to the native call unchanged.
            bool rc = Module1.ON_BezierSurface_IsSingular(m_cptr, side);
            GC.KeepAlive(this);
            return rc;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool A_0)
        {
            // true comes from Dispose() and false comes from the finalizer.
            if (A_0)
            {
                NotDisposableUnrestrictedDispose();
            }
            else
            {
                NotDisposableRestrictedDispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already suppressed finalization, so this repeated call has no
            // further effect.
            GC.SuppressFinalize(this);
        }
    }
}
