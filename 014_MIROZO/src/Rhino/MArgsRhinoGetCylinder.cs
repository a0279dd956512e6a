/*
 * Extends the circle-argument wrapper for a native CArgsRhinoGetCylinder block and adds the height
 * prompt. It keeps cylinder-typed copies of m_ptr and m_cptr that hide the base fields. The
 * constructors pass the same pointer to the base, and SetPointers updates both levels together.
 * Any freeing happens in the base class, which this class's Dispose reaches after clearing its own
 * pointers.
 */
namespace MIROZO.Rhino
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [Obsolete]
    public class MArgsRhinoGetCylinder : MArgsRhinoGetCircle, IArgsRhinoGetCylinder
    {
        /// <summary>
        /// These hide the base fields of the same names; base accessors and release still use the
        /// base copies.
        /// </summary>
        internal unsafe CArgsRhinoGetCylinder* m_ptr;
        internal unsafe CArgsRhinoGetCylinder* m_cptr;

        /// <summary>
        /// Const view: the base gets the same pointer and owner, and m_ptr stays null here.
        /// </summary>
        internal unsafe MArgsRhinoGetCylinder(CArgsRhinoGetCylinder* ptr, object owner) : base((CArgsRhinoGetCircle*) ptr, owner)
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
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The base receives handleDelete and owner, so whether the block is freed is decided at
        /// the circle level.
        /// </summary>
        internal unsafe MArgsRhinoGetCylinder(CArgsRhinoGetCylinder* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) : base((CArgsRhinoGetCircle*) ptr, handleDelete, owner)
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
                // If the body throws, base.Dispose(true) releases through the base path before the
                // exception escapes.
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Updates cylinder and circle pointers together. MArgsRhinoGetTube reaches this method
        /// through its own SetPointers.
        /// </summary>
        internal unsafe void SetPointers(CArgsRhinoGetCylinder* cptr, CArgsRhinoGetCylinder* ptr)
        {
            this.m_cptr = cptr;
            this.m_ptr = ptr;
            base.m_cptr = (CArgsRhinoGetCircle*) cptr;
            base.m_ptr = (CArgsRhinoGetCircle*) ptr;
        }

        /// <summary>
        /// Zero gives null; isConst ignores doDelete.
        /// </summary>
        public static unsafe MArgsRhinoGetCylinder WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            if (isConst)
            {
                return new MArgsRhinoGetCylinder((CArgsRhinoGetCylinder*) ptr.ToPointer(), owner);
            }
            return new MArgsRhinoGetCylinder((CArgsRhinoGetCylinder*) ptr.ToPointer(), doDelete, owner);
        }

        public static unsafe MArgsRhinoGetCylinder WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            if (isConst)
            {
                return new MArgsRhinoGetCylinder((CArgsRhinoGetCylinder*) ptr.ToPointer(), null);
            }
            return new MArgsRhinoGetCylinder((CArgsRhinoGetCylinder*) ptr.ToPointer(), doDelete, null);
        }

        private unsafe void ClearPointers()
        {
            this.m_ptr = null;
            this.m_cptr = null;
        }

        /// <summary>
        /// Builds the string directly from the pointer Module1.jml returns, without the Module1.ihg
        /// step used in the base prompts.
        /// </summary>
        public unsafe string HeightPrompt()
        {
            char* chPtr = Module1.jml(this.m_cptr);
            GC.KeepAlive(this);
            return new string(chPtr);
        }

        /// <summary>
        /// The finally block runs base.Dispose(true) after ClearPointers despite the return. The
        /// finalizing path skips the clearing and goes straight to the base.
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
