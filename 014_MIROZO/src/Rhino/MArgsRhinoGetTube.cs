/*
 * Adds a tube level on top of the cylinder wrapper, with CArgsRhinoGetTube-typed copies of the
 * pointers. SetPointers passes down to the cylinder's SetPointers, which also writes the circle
 * fields, so all three levels point at the same block. Dispose clears the tube pointers and then
 * hands off to the cylinder's Dispose, which clears its own fields and reaches the circle base,
 * where any freeing happens.
 */
namespace MIROZO.Rhino
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [Obsolete]
    public partial class MArgsRhinoGetTube : MArgsRhinoGetCylinder, IArgsRhinoGetTube
    {
        internal unsafe CArgsRhinoGetTube* m_ptr;
        internal unsafe CArgsRhinoGetTube* m_cptr;

        /// <summary>
        /// Starts empty: the cylinder base is given a null pointer and no owner, so no block is
        /// attached until SetPointers supplies one.
        /// </summary>
        protected unsafe MArgsRhinoGetTube(ValueType s) : base((CArgsRhinoGetCylinder*) null, null)
        {
            bool flag = false;
            try
            {
                this.m_ptr = null;
                this.m_cptr = null;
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
        /// Sets the tube fields here and lets the cylinder method set the cylinder and circle
        /// fields, so every level reads the same block.
        /// </summary>
        internal unsafe void SetPointers(CArgsRhinoGetTube* cptr, CArgsRhinoGetTube* ptr)
        {
            this.m_cptr = cptr;
            this.m_ptr = ptr;
            base.SetPointers((CArgsRhinoGetCylinder*) cptr, (CArgsRhinoGetCylinder*) ptr);
        }

        /// <summary>
        /// Zero gives null; isConst ignores doDelete.
        /// </summary>
        public static unsafe MArgsRhinoGetTube WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            if (isConst)
            {
                return new MArgsRhinoGetTube((CArgsRhinoGetTube*) ptr.ToPointer(), owner);
            }
            return new MArgsRhinoGetTube((CArgsRhinoGetTube*) ptr.ToPointer(), doDelete, owner);
        }

        /// <summary>
        /// Without an owner, a const view from this overload does not keep the block's owner
        /// reachable.
        /// </summary>
        public static unsafe MArgsRhinoGetTube WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
        {
            if (ptr == IntPtr.Zero)
            {
                return null;
            }
            if (isConst)
            {
                return new MArgsRhinoGetTube((CArgsRhinoGetTube*) ptr.ToPointer(), null);
            }
            return new MArgsRhinoGetTube((CArgsRhinoGetTube*) ptr.ToPointer(), doDelete, null);
        }

        private unsafe void ClearPointers()
        {
            this.m_ptr = null;
            this.m_cptr = null;
        }

        /// <summary>
        /// ClearPointers empties the tube fields, and the finally block then calls the cylinder's
        /// Dispose(true), which clears its fields before the circle base releases the block. The
        /// finalizing path goes straight down the chain.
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
