/*
 * Extends the circle-argument wrapper for a native CArgsRhinoGetCone block and adds the apex
 * prompt. Its own m_ptr and m_cptr hide the base fields with cone-typed copies. The constructors
 * hand the same pointer to the base as a CArgsRhinoGetCircle, and SetPointers writes both levels
 * so the two stay in step. Freeing is left to the base class; on Dispose this class only clears
 * its own pointers.
 */
namespace MIROZO.Rhino
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [Obsolete]
    public class MArgsRhinoGetCone : MArgsRhinoGetCircle, IArgsRhinoGetCone
    {
        /// <summary>
        /// These hide the base fields of the same names; base-class code still reads and frees
        /// through its own copies.
        /// </summary>
        internal unsafe CArgsRhinoGetCone* m_ptr;
        internal unsafe CArgsRhinoGetCone* m_cptr;

        /// <summary>
        /// Const view: the base receives the same pointer and owner, and m_ptr stays null here as
        /// it does in the base.
        /// </summary>
        internal unsafe MArgsRhinoGetCone(CArgsRhinoGetCone* ptr, object owner) : base((CArgsRhinoGetCircle*) ptr, owner)
        {
            bool flag = false;
            try
            {
                this.m_cptr = ptr;
                this.m_ptr = null;
                flag = true;
            }
            finally
            {
                // If the body throws, base.Dispose(true) runs the base release path before the
                // exception leaves the constructor.
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        internal unsafe MArgsRhinoGetCone(CArgsRhinoGetCone* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) : base((CArgsRhinoGetCircle*) ptr, handleDelete, owner)
        {
            bool flag = false;
            try
            {
                this.m_ptr = ptr;
                this.m_cptr = ptr;
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Writes the cone and circle pointers together. Changing only one level would let base
        /// accessors and ApexPrompt read different blocks.
        /// </summary>
        internal unsafe void SetPointers(CArgsRhinoGetCone* cptr, CArgsRhinoGetCone* ptr)
        {
            this.m_cptr = cptr;
            this.m_ptr = ptr;
            base.m_cptr = (CArgsRhinoGetCircle*) cptr;
            base.m_ptr = (CArgsRhinoGetCircle*) ptr;
        }

        /// <summary>
        /// Zero gives null; isConst ignores doDelete.
        /// </summary>
        public static unsafe MArgsRhinoGetCone WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            if (isConst)
            {
                return new MArgsRhinoGetCone((CArgsRhinoGetCone*) ptr.ToPointer(), owner);
            }
            return new MArgsRhinoGetCone((CArgsRhinoGetCone*) ptr.ToPointer(), doDelete, owner);
        }

        public static unsafe MArgsRhinoGetCone WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            if (isConst)
            {
                return new MArgsRhinoGetCone((CArgsRhinoGetCone*) ptr.ToPointer(), null);
            }
            return new MArgsRhinoGetCone((CArgsRhinoGetCone*) ptr.ToPointer(), doDelete, null);
        }

        private unsafe void ClearPointers()
        {
            this.m_ptr = null;
            this.m_cptr = null;
        }

        /// <summary>
        /// Unlike the base prompts, this builds the string directly from the pointer Module1.jno
        /// returns, with no Module1.ihg step.
        /// </summary>
        public unsafe string ApexPrompt()
        {
            char* chPtr = Module1.jno(this.m_cptr);
            GC.KeepAlive(this);
            return new string(chPtr);
        }

        /// <summary>
        /// The finally block runs base.Dispose(true) even though the try block returns, so the cone
        /// pointers are cleared first and the base then does the freeing. The finalizing path goes
        /// straight to the base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ClearPointers();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
    }
}
