/*
 * Wraps a native curve leaf box held in a 160-byte unmanaged block and exposes its geometric
 * queries: minimum and maximum distances to other leaf boxes, bounding boxes, planes, lines and
 * points, threshold tests against the same kinds of target, a radius, and a point containment
 * test. Ownership uses a two-pointer scheme: m_cptr serves every read, m_ptr is set only when the
 * wrapper may free the object, and m_bDoDelete decides whether Dispose or the finalizer releases
 * it. Each query casts its interface argument to the concrete wrapper to reach the other object's
 * read pointer, calls the native function in Module1, and keeps this wrapper alive until the call
 * returns. The m_L property exposes a line read from the leaf box's own memory.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

namespace MIROZO.OpenNURBS
{
    /// <summary>
    /// Summary description for ON_CurveLeafBox.
    /// </summary>
    [Obsolete]
    public partial class OnCurveLeafBox : IOnCurveLeafBox, IDisposable
    {
        /// <summary>
        /// The pointer that dispose frees. It is null for a const wrapper.
        /// </summary>
        internal unsafe ON_CurveLeafBox* m_ptr; // Pointer to non-const ON object that "owns" this Dot Net class.
        /// <summary>
        /// The pointer that every query and the m_L property read through. A const wrapper sets
        /// only this one.
        /// </summary>
        internal unsafe ON_CurveLeafBox* m_cptr;
        /// <summary>
        /// IntPtr m_ptr has ownership of the memory and will free it when finished.  Default = true.  If false, memory is not freed.
        /// </summary>
        internal object m_pOwnerObject;
        /// <summary>
        /// Dispose consults this flag and clears it along with both pointers, so the 160-byte block
        /// is released at most once.
        /// </summary>
        internal bool m_bDoDelete;
        /////////////////////////////////////////////////////////////////////////////
        // Constructors and destructors
        /// <summary>
        /// Initializes a new instance of the  class.
        /// </summary>
        unsafe public OnCurveLeafBox() // Constructor
        {
            m_bDoDelete = true;
            // The size 160 must match every Module1.delete call for this type.
            ON_CurveLeafBox* pThis = (ON_CurveLeafBox*)Module1.Allocate(160);
            try
            {
                // The native default constructor runs in the fresh block. A null allocation leaves
                // both pointers null.
                m_ptr = (pThis != null) ? Module1.ON_CurveLeafBox_ON_CurveLeafBox(pThis) : null;
            }
            catch
            {
                // On a constructor exception the block is returned before rethrowing, because
                // nothing will own it otherwise.
                Module1.delete((void*)pThis, 160);
                throw;
            }
            m_cptr = m_ptr;
            // Keeps the wrapper reachable until construction finishes, so the finalizer cannot run
            // early.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Both pointers stay null and m_bDoDelete stays false, so dispose has nothing to free
        /// until pointers are set later.
        /// </summary>
        protected unsafe OnCurveLeafBox(System.ValueType s) // Constructor
        {
            m_ptr = null;
            m_cptr = null;
        }
        /// <summary>
        /// Const wrapper. m_ptr is null, so neither dispose path frees the object. owner is held to
        /// keep that object reachable.
        /// </summary>
        internal unsafe OnCurveLeafBox(ON_CurveLeafBox* ptr, object owner) // Construct from ON_CurveLeafBox const*
        {
            m_cptr = ptr;
            m_ptr = null;
            m_bDoDelete = false;
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// Writable wrapper with no owner reference. handleDelete decides whether dispose frees the
        /// object.
        /// </summary>
        internal unsafe OnCurveLeafBox(ON_CurveLeafBox* ptr, bool handleDelete) // Construct from ON_CurveLeafBox*
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = null;
        }

        /// <summary>
        /// Same as the constructor above, but owner is also held, keeping that object reachable
        /// while this wrapper lives.
        /// </summary>
        internal unsafe OnCurveLeafBox(ON_CurveLeafBox* ptr, bool handleDelete, object owner) // Construct from ON_CurveLeafBox*
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = owner;
        }

        internal virtual void ReleaseOwnership()
        {
            // After this, dispose drops the pointers without freeing, and the native object
            // belongs elsewhere.
            m_bDoDelete = false;
        }

        internal unsafe void SetPointers(ON_CurveLeafBox* cptr, ON_CurveLeafBox* ptr)
        {
            // m_bDoDelete is left unchanged. If ptr is null, dispose will not free anything,
            // whatever the flag says.
            m_cptr = cptr;
            m_ptr = ptr;
        }
        protected void SetDoDeleteFlag(bool on)
        {
            // Setting this to true on a wrapper whose m_ptr is null has no effect, because dispose
            // needs both.
            m_bDoDelete = on;
        }
        protected void SetOwnerReference(object owner)
        {
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// Gets the internal pointer to the unmanaged ON_CurveLeafBox object.
        /// This property should not be used by applications developers.
        /// </summary>
        public unsafe IntPtr InternalPointer => (IntPtr)(m_cptr);

        /// <summary>
        /// Finalizes an instance of the  class.
        /// </summary>
        ~OnCurveLeafBox() // Destructor
        {
            // The finalizer uses the restricted path, which does not call GC.SuppressFinalize.
            Dispose(false);
        }
        private unsafe void NotDisposableUnrestrictedDispose()
        {
            ON_CurveLeafBox* p = m_ptr;
            // The object is freed only when a writable pointer is present, this wrapper owns it,
            // and Module1.g_InShutDown is false.
            if (p != null && m_bDoDelete && !Module1.g_InShutDown)
            {
                // The native destructor runs before the 160 bytes are returned.
                Module1.ON_CurveLeafBox_Destroy(p);
                Module1.delete((void*)p, 160);
            }
            // Resetting the flag and pointers means later calls to Dispose do nothing.
            m_bDoDelete = false;
            m_ptr = null;
            m_cptr = null;
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        private unsafe void NotDisposableRestrictedDispose()
        {
            // Same release as the unrestricted method, without suppressing finalization, because
            // it runs from the finalizer.
            ON_CurveLeafBox* p = m_ptr;
            if (p != null && m_bDoDelete && !Module1.g_InShutDown)
            {
                Module1.ON_CurveLeafBox_Destroy(p);
                Module1.delete((void*)p, 160);
            }
            m_bDoDelete = false;
            m_ptr = null;
            m_cptr = null;
            GC.KeepAlive(this);
        }

        // Using WrapNativePointer use constructors for non-generated classes
        /// <summary>
        /// Returns a new OnCurveLeafBox wrapped around ptr.
        /// </summary>
        unsafe public static OnCurveLeafBox WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
        {
            // A zero pointer yields null instead of an empty wrapper.
            if (ptr == IntPtr.Zero)
                return null;

            // A const wrapper ignores doDelete: it never frees, but it keeps the owner
            // reference alive.
            if (isConst)
                return new OnCurveLeafBox((ON_CurveLeafBox*)ptr, owner);

            // Writable wrapper. doDelete decides whether it frees the native object on dispose.
            return new OnCurveLeafBox((ON_CurveLeafBox*)ptr, doDelete, owner);
        }
        unsafe public static OnCurveLeafBox WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return null;

            // Takes the same const or writable branches as the overload above, with no owner
            // reference.
            if (isConst)
                return new OnCurveLeafBox((ON_CurveLeafBox*)ptr, null);

            return new OnCurveLeafBox((ON_CurveLeafBox*)ptr, doDelete, null);
        }
        // END of Using WrapNativePointer use constructors for non-generated classes 
        /////////////////////////////////////////////////////////////////////////////

        // IOnCurveLeafBox
        unsafe IOnLine IOnCurveLeafBox.m_L
        {
            // The leaf box pointer itself is reinterpreted as an ON_Line pointer, so the line is
            // read from the start of the native box object. Each get creates a new OnLine with
            // this wrapper passed as its owner.
            get { return new OnLine((ON_Line*)m_cptr, this); }
        }
        /////////////////////////////////////////////////////////////////////////////
        // Helpers

        public unsafe bool IsValid(OnTextLog text_log)
        {
            // A null text_log is allowed and sends a null native log pointer. Otherwise the log's
            // writable pointer is used.
            ON_TextLog* ptext_log = null;
            if (text_log != null)
            {
                ptext_log = text_log.m_ptr;
            }
            bool rc = Module1.ON_CurveLeafBox_IsValid(m_cptr, ptext_log);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double MinimumDistanceTo(IOnSurfaceLeafBox srfleafbox)
        {
            // The argument must be the concrete OnSurfaceLeafBox. Other implementations fail the
            // cast, and null throws when m_cptr is read.
            ON_SurfaceLeafBox* srfleafbox_ptr = ((OnSurfaceLeafBox)srfleafbox).m_cptr;
            double rc = Module1.ON_CurveLeafBox_MinimumDistanceTo(m_cptr, srfleafbox_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double MinimumDistanceTo(IOnCurveLeafBox crvleafbox)
        {
            ON_CurveLeafBox* crvleafbox_ptr = ((OnCurveLeafBox)crvleafbox).m_cptr;
            // Both leaf boxes are passed by their read pointers, so either side may be a const
            // wrapper.
            double rc = Module1.ON_CurveLeafBox_MinimumDistanceTo(m_cptr, crvleafbox_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double MinimumDistanceTo(IOnBoundingBox bbox)
        {
            ON_BoundingBox* bbox_ptr = ((OnBoundingBox)bbox).m_cptr;
            // The bounding box is read through its m_cptr and is not modified by this wrapper.
            double rc = Module1.ON_CurveLeafBox_MinimumDistanceTo(m_cptr, bbox_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double MinimumDistanceTo(IOnPlaneEquation plane_equation)
        {
            ON_PlaneEquation* plane_equation_ptr = ((OnPlaneEquation)plane_equation).m_cptr;
            // The plane-equation overload and the plane overload below resolve to different native
            // overloads through the pointer type.
            double rc = Module1.ON_CurveLeafBox_MinimumDistanceTo(m_cptr, plane_equation_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double MinimumDistanceTo(IOnPlane plane)
        {
            ON_Plane* plane_ptr = ((OnPlane)plane).m_cptr;
            double rc = Module1.ON_CurveLeafBox_MinimumDistanceTo(m_cptr, plane_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double MinimumDistanceTo(IOnLine L)
        {
            ON_Line* L_ptr = ((OnLine)L).m_cptr;
            // The line argument must be the concrete OnLine wrapper for the cast to succeed.
            double rc = Module1.ON_CurveLeafBox_MinimumDistanceTo(m_cptr, L_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double MinimumDistanceTo(IOn3dPoint P)
        {
            ON_3dPoint* P_ptr = ((On3dPoint)P).m_cptr;
            // The point is dereferenced and passed by value, whereas IsFartherThan and IsPointIn
            // below pass the pointer.
            double rc = Module1.ON_CurveLeafBox_MinimumDistanceTo(m_cptr, *P_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double MaximumDistanceTo(IOnCurveLeafBox crvleafbox)
        {
            ON_CurveLeafBox* crvleafbox_ptr = ((OnCurveLeafBox)crvleafbox).m_cptr;
            // Mirrors the minimum-distance overload for leaf boxes, with the same cast and
            // read-pointer rules.
            double rc = Module1.ON_CurveLeafBox_MaximumDistanceTo(m_cptr, crvleafbox_ptr);
            GC.KeepAlive(this);
            return rc;
        }

        public unsafe double MaximumDistanceTo(IOnBoundingBox bbox)
        {
            ON_BoundingBox* bbox_ptr = ((OnBoundingBox)bbox).m_cptr;
            // The box is read through its m_cptr, as in MinimumDistanceTo.
            double rc = Module1.ON_CurveLeafBox_MaximumDistanceTo(m_cptr, bbox_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double MaximumDistanceTo(IOnPlaneEquation plane_equation)
        {
            ON_PlaneEquation* plane_equation_ptr = ((OnPlaneEquation)plane_equation).m_cptr;
            double rc = Module1.ON_CurveLeafBox_MaximumDistanceTo(m_cptr, plane_equation_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double MaximumDistanceTo(IOnPlane plane)
        {
            ON_Plane* plane_ptr = ((OnPlane)plane).m_cptr;
            double rc = Module1.ON_CurveLeafBox_MaximumDistanceTo(m_cptr, plane_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double MaximumDistanceTo(IOn3dPoint P)
        {
            ON_3dPoint* P_ptr = ((On3dPoint)P).m_cptr;
            // Like MinimumDistanceTo, this overload passes the point by value.
            double rc = Module1.ON_CurveLeafBox_MaximumDistanceTo(m_cptr, *P_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool IsFartherThan(double d, IOnSurfaceLeafBox srfleafbox)
        {
            ON_SurfaceLeafBox* srfleafbox_ptr = ((OnSurfaceLeafBox)srfleafbox).m_cptr;
            // d is passed as given with the other object's read pointer. The bool comes straight
            // from the native test.
            bool rc = Module1.ON_CurveLeafBox_IsFartherThan(m_cptr, d, srfleafbox_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool IsFartherThan(double d, IOnCurveLeafBox crvleafbox)
        {
            ON_CurveLeafBox* crvleafbox_ptr = ((OnCurveLeafBox)crvleafbox).m_cptr;
            // The result comes from the native call with no extra managed check.
            bool rc = Module1.ON_CurveLeafBox_IsFartherThan(m_cptr, d, crvleafbox_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool IsFartherThan(double d, IOnBoundingBox bbox)
        {
            ON_BoundingBox* bbox_ptr = ((OnBoundingBox)bbox).m_cptr;
            bool rc = Module1.ON_CurveLeafBox_IsFartherThan(m_cptr, d, bbox_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool IsFartherThan(double d, IOnPlaneEquation plane_equation)
        {
            ON_PlaneEquation* plane_equation_ptr = ((OnPlaneEquation)plane_equation).m_cptr;
            bool rc = Module1.ON_CurveLeafBox_IsFartherThan(m_cptr, d, plane_equation_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool IsFartherThan(double d, IOnPlane plane)
        {
            ON_Plane* plane_ptr = ((OnPlane)plane).m_cptr;
            bool rc = Module1.ON_CurveLeafBox_IsFartherThan(m_cptr, d, plane_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool IsFartherThan(double d, IOnLine L)
        {
            ON_Line* L_ptr = ((OnLine)L).m_cptr;
            bool rc = Module1.ON_CurveLeafBox_IsFartherThan(m_cptr, d, L_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool IsFartherThan(double d, IOn3dPoint P)
        {
            ON_3dPoint* P_ptr = ((On3dPoint)P).m_cptr;
            // This point overload passes the pointer, not the value that the distance overloads
            // pass.
            bool rc = Module1.ON_CurveLeafBox_IsFartherThan(m_cptr, d, P_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe double Radius()
        {
            // Reads through m_cptr only, so it also works on a const wrapper.
            double rc = Module1.ON_CurveLeafBox_Radius(m_cptr);
            GC.KeepAlive(this);
            return rc;
        }
        public unsafe bool IsPointIn(IOn3dPoint P)
        {
            ON_3dPoint* P_ptr = ((On3dPoint)P).m_cptr;
            // The point must be the concrete On3dPoint wrapper. It is passed by its read pointer.
            bool rc = Module1.ON_CurveLeafBox_IsPointIn(m_cptr, P_ptr);
            GC.KeepAlive(this);
            return rc;
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool A_0)
        {
            // true comes from Dispose() and false from the finalizer.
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
            // Dispose(true) has already suppressed finalization, so this repeated call changes
            // nothing.
            GC.SuppressFinalize(this);
        }
    } // OnCurveLeafBox
}
