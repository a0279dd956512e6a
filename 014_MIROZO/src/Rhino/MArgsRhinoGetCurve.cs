/*
 * Wraps a native CArgsRhinoGetCurve block and exposes its three prompts, start and end tangents
 * with their use flags, degree, knot spacing and sharp flag. Accessors all read m_cptr, while
 * release frees only m_ptr and only when m_bDoDelete is on, which lets the same class serve as an
 * owning wrapper or as a const view over someone else's block. The public constructors allocate a
 * fresh owned block, and WrapNativePointer or the internal constructors adopt an existing one.
 * Both Dispose paths clear every field after release, so disposing twice frees the block only
 * once.
 */
namespace MIROZO.Rhino
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [Obsolete]
    public class MArgsRhinoGetCurve : IArgsRhinoGetCurve, IDisposable
    {
        /// <summary>
        /// The only pointer that is freed; it stays null in const views so they never free a
        /// borrowed block.
        /// </summary>
        internal unsafe CArgsRhinoGetCurve* m_ptr;
        /// <summary>
        /// Read by every accessor and by InternalPointer.
        /// </summary>
        internal unsafe CArgsRhinoGetCurve* m_cptr;
        /// <summary>
        /// Keeps the owner of a borrowed block reachable; this class never reads it.
        /// </summary>
        internal object m_pOwnerObject;
        /// <summary>
        /// False by default, so only the public constructors, the handleDelete constructors and
        /// SetDoDeleteFlag can make the wrapper free its block.
        /// </summary>
        internal bool m_bDoDelete;

        public unsafe MArgsRhinoGetCurve()
        {
            this.m_bDoDelete = true;
            // Allocated with the same size that release later passes to delete; a null result
            // leaves both pointers null.
            CArgsRhinoGetCurve* curvePtr = (CArgsRhinoGetCurve*) Module1.@new((ulong) 0x98L);
            bool flag = false;
            try
            {
                CArgsRhinoGetCurve* curvePtr2;
                // flag is set only after Module1.jnl returns, so if that call throws, the finally
                // block deletes the raw allocation.
                if (curvePtr != null)
                {
                    curvePtr2 = Module1.jnl(curvePtr);
                    flag = true;
                }
                else
                {
                    curvePtr2 = null;
                    flag = true;
                }
                this.m_ptr = (CArgsRhinoGetCurve*) curvePtr2;
                this.m_cptr = (CArgsRhinoGetCurve*) curvePtr2;
            }
            finally
            {
                if (!flag)
                {
                    Module1.delete(curvePtr, (ulong) 0x98L);
                }
            }
            GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// Builds an owned block from another wrapper's block. A non-MArgsRhinoGetCurve argument
        /// throws InvalidCastException, and null throws NullReferenceException when m_cptr is read.
        /// </summary>
        public unsafe MArgsRhinoGetCurve(IArgsRhinoGetCurve other)
        {
            MArgsRhinoGetCurve curve = (MArgsRhinoGetCurve) other;
            this.m_bDoDelete = true;
            CArgsRhinoGetCurve* ptr2 = curve.m_cptr;
            CArgsRhinoGetCurve* curvePtr2 = (CArgsRhinoGetCurve*) Module1.@new((ulong) 0x98L);
            bool flag = false;
            try
            {
                CArgsRhinoGetCurve* curvePtr3;
                if (curvePtr2 != null)
                {
                    // The source pointer goes to Module1.jnl along with the new allocation; the
                    // finally block frees that allocation if the call throws.
                    curvePtr3 = Module1.jnl(curvePtr2, ptr2);
                    flag = true;
                }
                else
                {
                    curvePtr3 = null;
                    flag = true;
                }
                this.m_ptr = (CArgsRhinoGetCurve*) curvePtr3;
                this.m_cptr = (CArgsRhinoGetCurve*) curvePtr3;
            }
            finally
            {
                if (!flag)
                {
                    Module1.delete(curvePtr2, (ulong) 0x98L);
                }
            }
            GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// Empty wrapper with null pointers and no ownership, so a derived type can fill it in
        /// later through SetPointers and the protected setters.
        /// </summary>
        protected unsafe MArgsRhinoGetCurve(ValueType s)
        {
            this.m_ptr = null;
            this.m_cptr = null;
        }

        /// <summary>
        /// Const view: m_ptr stays null, so release skips this block even if m_bDoDelete is set
        /// later.
        /// </summary>
        internal unsafe MArgsRhinoGetCurve(CArgsRhinoGetCurve* ptr, object owner)
        {
            this.m_cptr = ptr;
            this.m_ptr = null;
            this.m_bDoDelete = false;
            this.m_pOwnerObject = owner;
        }

        /// <summary>
        /// handleDelete decides whether this wrapper frees ptr on release.
        /// </summary>
        internal unsafe MArgsRhinoGetCurve(CArgsRhinoGetCurve* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
        {
            this.m_bDoDelete = handleDelete;
            this.m_ptr = ptr;
            this.m_cptr = ptr;
            this.m_pOwnerObject = null;
        }

        internal unsafe MArgsRhinoGetCurve(CArgsRhinoGetCurve* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
        {
            this.m_bDoDelete = handleDelete;
            this.m_ptr = ptr;
            this.m_cptr = ptr;
            this.m_pOwnerObject = owner;
        }

        /// <summary>
        /// After this call, Dispose only clears the fields and the block stays valid for its other
        /// holder.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
            this.m_bDoDelete = false;
        }

        /// <summary>
        /// Nothing held before is freed here. Passing null for ptr turns the wrapper into a const
        /// view.
        /// </summary>
        internal unsafe void SetPointers(CArgsRhinoGetCurve* cptr, CArgsRhinoGetCurve* ptr)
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

        public unsafe IntPtr InternalPointer
        {
            get
            {
                return new IntPtr((void*) this.m_cptr);
            }
        }

        /// <summary>
        /// Calls Module1.jnm and deletes the block only when m_ptr is set, m_bDoDelete is on and
        /// Module1.g_InShutDown is false. The fields are cleared afterwards in every case.
        /// </summary>
        private unsafe void DestroyNative()
        {
            CArgsRhinoGetCurve* ptr;
            CArgsRhinoGetCurve* ptr2 = this.m_ptr;
            if (((ptr2 != null) && this.m_bDoDelete) && !Module1.g_InShutDown)
            {
                ptr = ptr2;
                Module1.jnm(ptr);
                Module1.delete(ptr, (ulong) 0x98L);
            }
            this.m_bDoDelete = false;
            this.m_ptr = null;
            this.m_cptr = null;
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same release as DestroyNative for the finalizing path, without GC.SuppressFinalize.
        /// </summary>
        private unsafe void FinalizeNative()
        {
            CArgsRhinoGetCurve* ptr;
            CArgsRhinoGetCurve* ptr2 = this.m_ptr;
            if (((ptr2 != null) && this.m_bDoDelete) && !Module1.g_InShutDown)
            {
                ptr = ptr2;
                Module1.jnm(ptr);
                Module1.delete(ptr, (ulong) 0x98L);
            }
            this.m_bDoDelete = false;
            this.m_ptr = null;
            this.m_cptr = null;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Zero gives null; a const wrapper ignores doDelete.
        /// </summary>
        public static unsafe MArgsRhinoGetCurve WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            if (isConst)
            {
                return new MArgsRhinoGetCurve((CArgsRhinoGetCurve*) ptr.ToPointer(), owner);
            }
            return new MArgsRhinoGetCurve((CArgsRhinoGetCurve*) ptr.ToPointer(), doDelete, owner);
        }

        /// <summary>
        /// With no owner, a const view from this overload does not keep the block's owner
        /// reachable.
        /// </summary>
        public static unsafe MArgsRhinoGetCurve WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            if (isConst)
            {
                return new MArgsRhinoGetCurve((CArgsRhinoGetCurve*) ptr.ToPointer(), null);
            }
            return new MArgsRhinoGetCurve((CArgsRhinoGetCurve*) ptr.ToPointer(), doDelete, null);
        }

        /// <summary>
        /// Copies the characters from Module1.ihg into a managed string. The KeepAlive after the
        /// native call keeps this wrapper from being collected while m_cptr is still in use.
        /// </summary>
        public unsafe string FirstPrompt()
        {
            string str = new string(Module1.ihg(Module1.jnj(this.m_cptr)));
            GC.KeepAlive(this);
            return str;
        }

        public unsafe string SecondPrompt()
        {
            string str = new string(Module1.ihg(Module1.jnh(this.m_cptr)));
            GC.KeepAlive(this);
            return str;
        }

        public unsafe string ThirdPrompt()
        {
            string str = new string(Module1.ihg(Module1.jnf(this.m_cptr)));
            GC.KeepAlive(this);
            return str;
        }

        public unsafe MIROZO.OpenNURBS.IOn3dVector StartTangent()
        {
            // The returned vector names this wrapper as its owner, so it keeps the wrapper and its
            // block reachable.
            ON_3dVector* vectorPtr = Module1.jnc(this.m_cptr);
            GC.KeepAlive(this);
            return new MIROZO.OpenNURBS.On3dVector(vectorPtr, this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool UseStartTangent()
        {
            // True only for a native value of exactly 1, and the other bool accessors here use the
            // same test.
            bool flag = 1 == Module1.jnb(this.m_cptr);
            GC.KeepAlive(this);
            return flag;
        }

        public unsafe MIROZO.OpenNURBS.IOn3dVector EndTangent()
        {
            ON_3dVector* vectorPtr = Module1.jmy(this.m_cptr);
            GC.KeepAlive(this);
            return new MIROZO.OpenNURBS.On3dVector(vectorPtr, this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool UseEndTangent()
        {
            bool flag = 1 == Module1.jmx(this.m_cptr);
            GC.KeepAlive(this);
            return flag;
        }

        public unsafe int Degree()
        {
            int num = Module1.jmv(this.m_cptr);
            GC.KeepAlive(this);
            return num;
        }

        public unsafe int KnotSpacing()
        {
            int num = Module1.jmr(this.m_cptr);
            GC.KeepAlive(this);
            return num;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Sharp()
        {
            bool flag = 1 == Module1.jmp(this.m_cptr);
            GC.KeepAlive(this);
            return flag;
        }

        /// <summary>
        /// Both branches release the block under the same conditions; only the disposing branch
        /// suppresses finalization.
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

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
