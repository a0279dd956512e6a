/*
 * Wraps a native Bezier cage so managed code can create, query, dump and serialize it through
 * calls into Module1. Each instance holds two native pointers. Every query reads m_cptr, while the
 * release methods free only m_ptr, and only while m_bDoDelete is set. The public constructors
 * allocate and build a new native object that the wrapper owns. The internal constructors and
 * WrapNativePointer wrap an existing pointer, either as an owner or as a view that keeps an owner
 * object referenced. Most native calls are followed by GC.KeepAlive, so the wrapper stays
 * reachable until the call returns.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace MIROZO.OpenNURBS
{
    /// <summary>
    /// Arbitrary degree bezier segment in N-dimensional space
    /// </summary>
    [Obsolete]
    public partial class OnBezierCage : IOnBezierCage, IDisposable
    {
        /// <summary>
        /// Mutable pointer, and the only one the release methods free. It is null in views built
        /// from a const pointer.
        /// </summary>
        internal unsafe ON_BezierCage* m_ptr;
        /// <summary>
        /// Pointer passed to every query and returned by InternalPointer. It is set even in const
        /// views, so queries work without ownership.
        /// </summary>
        internal unsafe ON_BezierCage* m_cptr;
        /// <summary>
        /// Keeps the object that owns the native memory reachable for as long as this view exists.
        /// </summary>
        internal object m_pOwnerObject;
        /// <summary>
        /// When true, release destroys and frees the object behind m_ptr. When false, release only
        /// clears the fields.
        /// </summary>
        internal bool m_bDoDelete;

        /// <summary>
        /// constructor - used to create a rational or non-rational bezier.<para />
        /// Input:<para />
        ///   bbox - [in] point in bbox defines the cage domain. bbox.Dim() >= 1.
        ///                The bezier cage has bbox.Dim() dimension.
        ///   order0, order1, order2 - [in] number of control vertices in
        ///                the S, T and R directions.
        ///
        /// </summary>
        public unsafe OnBezierCage(IOnBoundingBox bbox, int order0, int order1, int order2)
        {
            m_bDoDelete = true;
            ON_BezierCage* num1;
            // The cast to OnBoundingBox throws InvalidCastException for any other IOnBoundingBox
            // implementation. A null bbox throws NullReferenceException when its pointer is read.
            ON_BoundingBox* bboxPtr = ((OnBoundingBox)bbox).m_cptr;
            // Raw memory is allocated first and the native object is built into it. The same byte
            // count is passed to delete both here on failure and later on release.
            ON_BezierCage* zero1 = (ON_BezierCage*)Module1.Allocate(48UL);
            try
            {
                // If the allocation returns null, the wrapper ends up with null pointers instead
                // of a built object.
                ON_BezierCage* num2 = zero1 != null ? Module1.fau(zero1, bboxPtr, order0, order1, order2) : (ON_BezierCage*)0L;
                num1 = num2;
            }
            catch
            {
                // If building throws, the raw block is freed before rethrowing so it does not
                // leak, and no pointer field is set.
                Module1.delete((void*)zero1, 48UL);
                throw;
            }
            m_ptr = num1;
            m_cptr = num1;
            // Keeps the wrapper reachable until construction has finished.
            GC.KeepAlive((object)this);
        }

        /// <summary>
        /// constructor - used to create a rational or non-rational bezier.<para />
        /// Input:<para />
        ///   dim, is_rat - [in] dimension and rational flag
        ///   order0, order1, order2 - [in] number of control vertices in
        ///                the S, T and R directions.
        ///
        /// </summary>
        public unsafe OnBezierCage(int dim, bool is_rat, int order0, int order1, int order2)
        {
            m_bDoDelete = true;
            ON_BezierCage* num1;
            ON_BezierCage* zero1 = (ON_BezierCage*)Module1.Allocate(48UL);
            try
            {
                // Uses the same allocate-then-build steps as the bounding box constructor, but the
                // cage is defined by dimension, rational flag and orders.
                ON_BezierCage* num2 = zero1 != null ? Module1.fau(zero1, dim, is_rat, order0, order1, order2) : (ON_BezierCage*)0L;
                num1 = num2;
            }
            catch
            {
                Module1.delete((void*)zero1, 48UL);
                throw;
            }
            m_ptr = num1;
            m_cptr = num1;
            GC.KeepAlive((object)this);
        }

        public unsafe OnBezierCage()
        {
            m_bDoDelete = true;
            ON_BezierCage* num1;
            ON_BezierCage* zero1 = (ON_BezierCage*)Module1.Allocate(48UL);
            try
            {
                // Builds a default native cage into the block.
                ON_BezierCage* num2 = zero1 != null ? Module1.fau(zero1) : (ON_BezierCage*)0L;
                num1 = num2;
            }
            catch
            {
                Module1.delete((void*)zero1, 48UL);
                throw;
            }
            m_ptr = num1;
            m_cptr = num1;
            GC.KeepAlive((object)this);
        }

        public unsafe OnBezierCage(IOnBezierCage other)
        {
            // The copy is built from the other wrapper's const pointer and is always owned by this
            // wrapper, even when other is only a view. Any other IOnBezierCage implementation
            // fails the cast.
            OnBezierCage obj = (OnBezierCage)other;
            m_bDoDelete = true;
            ON_BezierCage* num1;
            ON_BezierCage* cptr = obj.m_cptr;
            ON_BezierCage* zero1 = (ON_BezierCage*)Module1.Allocate(48UL);
            try
            {
                ON_BezierCage* num2 = zero1 != null ? Module1.fau(zero1, cptr) : (ON_BezierCage*)0L;
                num1 = num2;
            }
            catch
            {
                Module1.delete((void*)zero1, 48UL);
                throw;
            }
            m_ptr = num1;
            m_cptr = num1;
            GC.KeepAlive((object)this);
        }

        /// <summary>
        /// Leaves both pointers null and m_bDoDelete false, so disposal frees nothing unless
        /// SetPointers and SetDoDeleteFlag are called later.
        /// </summary>
        protected unsafe OnBezierCage(ValueType s)
        {
            m_ptr = (ON_BezierCage*)0L;
            m_cptr = (ON_BezierCage*)0L;
        }

        /// <summary>
        /// Const view: only m_cptr is set, so queries work, but release never frees the pointer.
        /// </summary>
        internal unsafe OnBezierCage(ON_BezierCage* ptr, object owner)
        {
            m_cptr = ptr;
            m_ptr = (ON_BezierCage*)0L;
            m_bDoDelete = false;
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// Wraps a mutable pointer, and handleDelete decides whether release frees it.
        /// </summary>
        internal unsafe OnBezierCage(ON_BezierCage* ptr, bool handleDelete)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = (object)null;
        }

        internal unsafe OnBezierCage(ON_BezierCage* ptr, bool handleDelete, object owner)
        {
            m_bDoDelete = handleDelete;
            m_ptr = ptr;
            m_cptr = ptr;
            m_pOwnerObject = owner;
        }

        /// <summary>
        /// Afterwards, release clears the pointers without destroying the native object.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
            m_bDoDelete = false;
        }

        /// <summary>
        /// The two pointers are set independently. Only ptr is ever freed, so passing null for it
        /// makes this wrapper a view.
        /// </summary>
        internal unsafe void SetPointers(ON_BezierCage* cptr, ON_BezierCage* ptr)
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
        /// Pointer to the native c++ object; you can use this with
        /// System.Runtime.InteropServices like so:
        /// IntPtr ptr = theInstance.InternalPointer;
        /// </summary>
        public unsafe IntPtr InternalPointer => new IntPtr((void*)m_cptr);
        public static unsafe OnBezierCage WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
        {
            // Zero gives null; a const pointer gives a non-owning view that keeps owner and
            // ignores doDelete.
            if (ptr == IntPtr.Zero)
                return (OnBezierCage)null;
            return !isConst ? new OnBezierCage((ON_BezierCage*)ptr.ToPointer(), doDelete, owner) : new OnBezierCage((ON_BezierCage*)ptr.ToPointer(), owner);
        }

        /// <summary>
        /// Same as the overload above, but no owner is kept.
        /// </summary>
        public static unsafe OnBezierCage WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return (OnBezierCage)null;
            return !isConst ? new OnBezierCage((ON_BezierCage*)ptr.ToPointer(), doDelete, (object)null) : new OnBezierCage((ON_BezierCage*)ptr.ToPointer(), (object)null);
        }

        /// <summary>
        /// Reads the first int of the native object straight from memory instead of going through a
        /// native call.
        /// </summary>
        public unsafe int m_dim
        {
            get
            {
                return *(int*)this.m_cptr;
            }
        }

        public unsafe bool IsValid()
        {
            bool flag = Module1.nbc(this.m_cptr);
            GC.KeepAlive((object)this);
            return flag;
        }

        public unsafe void Dump(ref OnTextLog text_log)
        {
            // text_log is dereferenced for its pointer, so a null log throws
            // NullReferenceException before any native call.
            Module1.nbb(this.m_cptr, text_log.m_ptr);
            GC.KeepAlive((object)this);
        }

        public unsafe int Dimension()
        {
            int num = Module1.nba(this.m_cptr);
            GC.KeepAlive((object)this);
            return num;
        }

        public unsafe bool Write(ref OnBinaryArchive archive)
        {
            // A null archive fails the same way, while reading its pointer.
            bool flag = Module1.nav(this.m_cptr, archive.m_ptr);
            GC.KeepAlive((object)this);
            return flag;
        }

        public unsafe bool IsRational()
        {
            bool flag = Module1.nao(this.m_cptr);
            GC.KeepAlive((object)this);
            return flag;
        }

        /// <summary>
        /// used to detect degenerate side after default mesh code uses an
        /// edge collapse to project part of a side to a point. In this case,
        /// m_edge[] points will be distinct, but may be very close together.
        /// </summary>
        /// <param name="side">
        /// side - [in] 0,1 = {u=0, u=1}, 2,3 = {v=0, v=1}, 4,5 = {w=0, w=1}
        /// </param>
        public unsafe bool IsSingular(int side)
        {
            bool flag = Module1.nan(this.m_cptr, side);
            GC.KeepAlive((object)this);
            return flag;
        }

        public unsafe int CVSize()
        {
            int num = Module1.nam(this.m_cptr);
            GC.KeepAlive((object)this);
            return num;
        }

        public unsafe int Order(int dir)
        {
            int num = Module1.nal(this.m_cptr, dir);
            GC.KeepAlive((object)this);
            return num;
        }

        public unsafe int Degree(int dir)
        {
            int num = Module1.nak(this.m_cptr, dir);
            GC.KeepAlive((object)this);
            return num;
        }

        public unsafe IOn.point_style CVStyle()
        {
            // The cast keeps the numeric value, so the native and managed point_style enumerations
            // must list matching values.
            ON.point_style pointStyle = Module1.naj(this.m_cptr);
            GC.KeepAlive((object)this);
            return (IOn.point_style)pointStyle;
        }

        public unsafe double Weight(int i, int j, int k)
        {
            double num = Module1.nai(this.m_cptr, i, j, k);
            GC.KeepAlive((object)this);
            return num;
        }

        public unsafe bool GetCV(int i, int j, int k, ref On4dPoint arg4)
        {
            bool flag = Module1.naf(this.m_cptr, i, j, k, arg4.m_ptr);
            GC.KeepAlive((object)this);
            return flag;
        }

        /// <summary>
        /// Calls the same native entry point as the On4dPoint overload; only the type of the output
        /// wrapper differs.
        /// </summary>
        public unsafe bool GetCV(int i, int j, int k, ref On3dPoint arg4)
        {
            bool flag = Module1.naf(this.m_cptr, i, j, k, arg4.m_ptr);
            GC.KeepAlive((object)this);
            return flag;
        }

        /// <summary>
        /// true comes from Dispose() and also suppresses finalization, while false releases without
        /// touching the finalizer.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseNativeAndSuppressFinalize();
            }
            else
            {
                this.ReleaseNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize((object)this);
        }

        private unsafe void ReleaseNativeAndSuppressFinalize()
        {
            ON_BezierCage* obj = this.m_ptr;
            // Frees only when there is a mutable pointer, this wrapper owns it and
            // Module1.g_InShutDown is clear. In every other case the native memory is left alone.
            if (obj != (ON_BezierCage*)0L && this.m_bDoDelete && !Module1.g_InShutDown)
            {
                ON_BezierCage* ptr = obj;
                // Destroys the native object first, then returns its block using the allocation's
                // byte count.
                Module1.fat(ptr);
                Module1.delete((void*)ptr, 48UL);
            }
            // The fields are cleared in every case, so a second Dispose finds null pointers and
            // frees nothing.
            this.m_bDoDelete = false;
            this.m_ptr = (ON_BezierCage*)0L;
            this.m_cptr = (ON_BezierCage*)0L;
            GC.SuppressFinalize((object)this);
            GC.KeepAlive((object)this);
        }

        private unsafe void ReleaseNative()
        {
            // Same steps as ReleaseNativeAndSuppressFinalize, but finalization is not suppressed.
            ON_BezierCage* obj = this.m_ptr;
            if (obj != (ON_BezierCage*)0L && this.m_bDoDelete && !Module1.g_InShutDown)
            {
                ON_BezierCage* ptr = obj;
                Module1.fat(ptr);
                Module1.delete((void*)ptr, 48UL);
            }
            this.m_bDoDelete = false;
            this.m_ptr = (ON_BezierCage*)0L;
            this.m_cptr = (ON_BezierCage*)0L;
            GC.KeepAlive((object)this);
        }

    }
}
