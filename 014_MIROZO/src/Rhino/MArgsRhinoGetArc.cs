/*
 * Wraps a native CArgsRhinoGetArc block so managed callers can read its prompts, points, flags and
 * numbers. Each wrapper holds two pointers: m_cptr, which every accessor and InternalPointer read,
 * and m_ptr, the only pointer that is ever freed. m_bDoDelete decides whether freeing happens, and
 * m_pOwnerObject keeps a parent object reachable. The public constructors allocate and own a new
 * block, while the internal constructors and WrapNativePointer adopt an existing one, either as an
 * owner or as a const view whose m_ptr stays null. Both Dispose paths free the block at most once
 * and then clear every field, so later accessors pass a null pointer on.
 */
namespace MIROZO.Rhino
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [Obsolete]
    public class MArgsRhinoGetArc : IArgsRhinoGetArc, IDisposable
    {
        /// <summary>
        /// Owned pointer, and the only one DestroyNative and FinalizeNative free. It is null in
        /// const views built by the (ptr, owner) constructor, which is what keeps them from freeing
        /// a block they only borrow.
        /// </summary>
        internal unsafe CArgsRhinoGetArc* m_ptr;
        /// <summary>
        /// Read by InternalPointer and every accessor. It equals m_ptr except in const views, where
        /// it alone holds the borrowed block.
        /// </summary>
        internal unsafe CArgsRhinoGetArc* m_cptr;
        /// <summary>
        /// Only keeps the object that owns a borrowed block reachable for as long as this wrapper
        /// lives; nothing in this class reads it.
        /// </summary>
        internal object m_pOwnerObject;
        /// <summary>
        /// Decides whether release frees m_ptr. It defaults to false, so a wrapper from the
        /// protected constructor frees nothing until SetDoDeleteFlag turns it on.
        /// </summary>
        internal bool m_bDoDelete;

        public unsafe MArgsRhinoGetArc()
        {
            this.m_bDoDelete = true;
            // The raw block is allocated with the same size that release later passes to delete.
            // If the allocation returns null, both pointers stay null and there is nothing to
            // free.
            CArgsRhinoGetArc* arcPtr = (CArgsRhinoGetArc*) Module1.@new((ulong) 0xd8L);
            bool flag = false;
            try
            {
                CArgsRhinoGetArc* arcPtr2;
                // flag becomes true in either branch only after Module1.jsa returns. If that call
                // throws, the finally block deletes the raw allocation instead of leaking it; on
                // success the block belongs to this wrapper.
                if (arcPtr != null)
                {
                    arcPtr2 = Module1.jsa(arcPtr);
                    flag = true;
                }
                else
                {
                    arcPtr2 = null;
                    flag = true;
                }
                this.m_ptr = (CArgsRhinoGetArc*) arcPtr2;
                this.m_cptr = (CArgsRhinoGetArc*) arcPtr2;
            }
            finally
            {
                if (!flag)
                {
                    Module1.delete(arcPtr, (ulong) 0xd8L);
                }
            }
            GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// Copies another wrapper into a new block that this instance owns. other must be an
        /// MArgsRhinoGetArc: another IArgsRhinoGetArc type throws InvalidCastException, and null
        /// throws NullReferenceException when its m_cptr is read.
        /// </summary>
        public unsafe MArgsRhinoGetArc(IArgsRhinoGetArc other)
        {
            MArgsRhinoGetArc arc = (MArgsRhinoGetArc) other;
            this.m_bDoDelete = true;
            // The source is read through m_cptr, so a const view can be copied just as well as an
            // owning wrapper.
            CArgsRhinoGetArc* ptr2 = arc.m_cptr;
            CArgsRhinoGetArc* arcPtr2 = (CArgsRhinoGetArc*) Module1.@new((ulong) 0xd8L);
            bool flag = false;
            try
            {
                CArgsRhinoGetArc* arcPtr3;
                if (arcPtr2 != null)
                {
                    // Module1.jsa also receives the source pointer here; the finally block frees
                    // the new allocation if this call throws.
                    arcPtr3 = Module1.jsa(arcPtr2, ptr2);
                    flag = true;
                }
                else
                {
                    arcPtr3 = null;
                    flag = true;
                }
                this.m_ptr = (CArgsRhinoGetArc*) arcPtr3;
                this.m_cptr = (CArgsRhinoGetArc*) arcPtr3;
            }
            finally
            {
                if (!flag)
                {
                    Module1.delete(arcPtr2, (ulong) 0xd8L);
                }
            }
            GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// Leaves both pointers null and m_bDoDelete false, so a derived type can attach a block
        /// later through SetPointers, SetDoDeleteFlag and SetOwnerReference.
        /// </summary>
        protected unsafe MArgsRhinoGetArc(ValueType s)
        {
            this.m_ptr = null;
            this.m_cptr = null;
        }

        /// <summary>
        /// Builds a const view. Only m_cptr is set, so release never frees this block unless
        /// SetPointers later fills m_ptr. owner stays referenced for as long as the view lives.
        /// </summary>
        internal unsafe MArgsRhinoGetArc(CArgsRhinoGetArc* ptr, object owner)
        {
            this.m_cptr = ptr;
            this.m_ptr = null;
            this.m_bDoDelete = false;
            this.m_pOwnerObject = owner;
        }

        /// <summary>
        /// Adopts ptr as both pointers. With handleDelete true this wrapper frees the block on
        /// release; with false, freeing is left to whoever passed it in.
        /// </summary>
        internal unsafe MArgsRhinoGetArc(CArgsRhinoGetArc* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
        {
            this.m_bDoDelete = handleDelete;
            this.m_ptr = ptr;
            this.m_cptr = ptr;
            this.m_pOwnerObject = null;
        }

        /// <summary>
        /// Same as the previous constructor, but it also keeps owner reachable.
        /// </summary>
        internal unsafe MArgsRhinoGetArc(CArgsRhinoGetArc* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
        {
            this.m_bDoDelete = handleDelete;
            this.m_ptr = ptr;
            this.m_cptr = ptr;
            this.m_pOwnerObject = owner;
        }

        /// <summary>
        /// Stops this wrapper from freeing the block without touching the pointers, so the block
        /// outlives Dispose and must be freed elsewhere.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
            this.m_bDoDelete = false;
        }

        /// <summary>
        /// Sets the two pointers independently. A null ptr with a non-null cptr gives a const view,
        /// and any block held before is neither freed nor released here.
        /// </summary>
        internal unsafe void SetPointers(CArgsRhinoGetArc* cptr, CArgsRhinoGetArc* ptr)
        {
            this.m_cptr = cptr;
            this.m_ptr = ptr;
        }

        protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
        {
            this.m_bDoDelete = on;
        }

        protected void SetOwnerReference(object owner)
        {
            this.m_pOwnerObject = owner;
        }

        /// <summary>
        /// Exposes m_cptr rather than m_ptr, so the value is non-zero for const views as well and
        /// zero after Dispose.
        /// </summary>
        public unsafe IntPtr InternalPointer
        {
            get
            {
                return new IntPtr((void*) this.m_cptr);
            }
        }

        /// <summary>
        /// Release path for Dispose(true). The block is passed to Module1.jsb and then deleted with
        /// the allocation size only when m_ptr is set, m_bDoDelete is on and Module1.g_InShutDown
        /// is false. In every case all fields are cleared afterwards, so a repeated call frees
        /// nothing.
        /// </summary>
        private unsafe void DestroyNative()
        {
            CArgsRhinoGetArc* ptr;
            CArgsRhinoGetArc* ptr2 = this.m_ptr;
            if (((ptr2 != null) && this.m_bDoDelete) && !Module1.g_InShutDown)
            {
                ptr = ptr2;
                Module1.jsb(ptr);
                Module1.delete(ptr, (ulong) 0xd8L);
            }
            this.m_bDoDelete = false;
            this.m_ptr = null;
            this.m_cptr = null;
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same release as DestroyNative, used by Dispose(false), except that it does not suppress
        /// finalization.
        /// </summary>
        private unsafe void FinalizeNative()
        {
            CArgsRhinoGetArc* ptr;
            CArgsRhinoGetArc* ptr2 = this.m_ptr;
            if (((ptr2 != null) && this.m_bDoDelete) && !Module1.g_InShutDown)
            {
                ptr = ptr2;
                Module1.jsb(ptr);
                Module1.delete(ptr, (ulong) 0xd8L);
            }
            this.m_bDoDelete = false;
            this.m_ptr = null;
            this.m_cptr = null;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// A zero pointer gives null. isConst builds a read-only view that ignores doDelete and
        /// keeps the owner reachable, so the block is never freed here.
        /// </summary>
        public static unsafe MArgsRhinoGetArc WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            if (isConst)
            {
                return new MArgsRhinoGetArc((CArgsRhinoGetArc*) ptr.ToPointer(), owner);
            }
            return new MArgsRhinoGetArc((CArgsRhinoGetArc*) ptr.ToPointer(), doDelete, owner);
        }

        /// <summary>
        /// Overload without an owner. A const view made here keeps nothing else reachable, so the
        /// caller must keep the block alive by other means.
        /// </summary>
        public static unsafe MArgsRhinoGetArc WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            if (isConst)
            {
                return new MArgsRhinoGetArc((CArgsRhinoGetArc*) ptr.ToPointer(), null);
            }
            return new MArgsRhinoGetArc((CArgsRhinoGetArc*) ptr.ToPointer(), doDelete, null);
        }

        /// <summary>
        /// Each prompt accessor passes m_cptr to its own Module1 function, converts the result with
        /// Module1.ihg and copies the characters into a new managed string. The KeepAlive after the
        /// call stops the GC from collecting this wrapper while native code still uses m_cptr.
        /// </summary>
        public unsafe string StartPrompt()
        {
            string str = new string(Module1.ihg(Module1.jrx(this.m_cptr)));
            GC.KeepAlive(this);
            return str;
        }

        public unsafe string EndPrompt()
        {
            string str = new string(Module1.ihg(Module1.jrv(this.m_cptr)));
            GC.KeepAlive(this);
            return str;
        }

        public unsafe string EndAnglePrompt()
        {
            string str = new string(Module1.ihg(Module1.jrt(this.m_cptr)));
            GC.KeepAlive(this);
            return str;
        }

        public unsafe string CenterPrompt()
        {
            string str = new string(Module1.ihg(Module1.jrr(this.m_cptr)));
            GC.KeepAlive(this);
            return str;
        }

        public unsafe string PointOnArcPrompt()
        {
            string str = new string(Module1.ihg(Module1.jrp(this.m_cptr)));
            GC.KeepAlive(this);
            return str;
        }

        public unsafe string DirectionPrompt()
        {
            string str = new string(Module1.ihg(Module1.jrn(this.m_cptr)));
            GC.KeepAlive(this);
            return str;
        }

        public unsafe string RadiusPrompt()
        {
            string str = new string(Module1.ihg(Module1.jrl(this.m_cptr)));
            GC.KeepAlive(this);
            return str;
        }

        /// <summary>
        /// Wraps the native point with this wrapper as its owner, so the returned point keeps this
        /// wrapper, and with it the block, reachable.
        /// </summary>
        public unsafe MIROZO.OpenNURBS.IOn3dPoint Point1()
        {
            ON_3dPoint* pointPtr = Module1.jrj(this.m_cptr);
            GC.KeepAlive(this);
            return new MIROZO.OpenNURBS.On3dPoint(pointPtr, this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool UsePoint1()
        {
            // A native flag counts as true only when it is exactly 1, so a value of 2 reads as
            // false. Every bool accessor in this class follows the same rule.
            bool flag = 1 == Module1.jri(this.m_cptr);
            GC.KeepAlive(this);
            return flag;
        }

        public unsafe MIROZO.OpenNURBS.IOn3dPoint Point2()
        {
            ON_3dPoint* pointPtr = Module1.jrg(this.m_cptr);
            GC.KeepAlive(this);
            return new MIROZO.OpenNURBS.On3dPoint(pointPtr, this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool UsePoint2()
        {
            bool flag = 1 == Module1.jrf(this.m_cptr);
            GC.KeepAlive(this);
            return flag;
        }

        public unsafe MIROZO.OpenNURBS.IOn3dPoint Point3()
        {
            ON_3dPoint* pointPtr = Module1.jrd(this.m_cptr);
            GC.KeepAlive(this);
            return new MIROZO.OpenNURBS.On3dPoint(pointPtr, this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool UsePoint3()
        {
            bool flag = 1 == Module1.jrc(this.m_cptr);
            GC.KeepAlive(this);
            return flag;
        }

        public unsafe IArgsRhinoGetArc.eArcMode ArcMode()
        {
            // Converts between the native and interface enums by numeric value, so each mode must
            // keep the same number in both enums.
            CArgsRhinoGetArc.eArcMode mode = Module1.jqz(this.m_cptr);
            GC.KeepAlive(this);
            return (IArgsRhinoGetArc.eArcMode) mode;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool AcceptNumber()
        {
            bool flag = 1 == Module1.jqx(this.m_cptr);
            GC.KeepAlive(this);
            return flag;
        }

        public unsafe int Quadrant()
        {
            int num = Module1.jqv(this.m_cptr);
            GC.KeepAlive(this);
            return num;
        }

        public unsafe int Dir()
        {
            int num = Module1.jqt(this.m_cptr);
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>
        /// Like Point1, the returned vector names this wrapper as its owner.
        /// </summary>
        public unsafe MIROZO.OpenNURBS.IOn3dVector Normal()
        {
            ON_3dVector* vectorPtr = Module1.jqr(this.m_cptr);
            GC.KeepAlive(this);
            return new MIROZO.OpenNURBS.On3dVector(vectorPtr, this);
        }

        public unsafe double Angle()
        {
            double num = Module1.jqp(this.m_cptr);
            GC.KeepAlive(this);
            return num;
        }

        public unsafe double DefaultRadius()
        {
            double num = Module1.jqn(this.m_cptr);
            GC.KeepAlive(this);
            return num;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool AllowDeformable()
        {
            bool flag = 1 == Module1.jql(this.m_cptr);
            GC.KeepAlive(this);
            return flag;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Deformable()
        {
            bool flag = 1 == Module1.jqj(this.m_cptr);
            GC.KeepAlive(this);
            return flag;
        }

        public unsafe int Degree()
        {
            int num = Module1.jqh(this.m_cptr);
            GC.KeepAlive(this);
            return num;
        }

        public unsafe int PointCount()
        {
            int num = Module1.jqf(this.m_cptr);
            GC.KeepAlive(this);
            return num;
        }

        /// <summary>
        /// Both branches release the block under the same conditions; only the disposing branch
        /// also suppresses finalization.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DestroyNative();
            }
            else
            {
                this.FinalizeNative();
            }
        }

        /// <summary>
        /// Calling Dispose more than once is harmless, because the second call finds m_ptr null and
        /// frees nothing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
