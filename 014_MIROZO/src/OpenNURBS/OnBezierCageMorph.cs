/*
 * Wraps a native Bezier cage morph whose pointer is stored both in the OnSpaceMorph base wrapper
 * and, with its own type, in this class. The base constructor receives the pointer and the
 * ownership settings first, and this class only records typed copies. Queries read m_cptr, and the
 * cage and transform they return are wrapped with this morph passed as their owner. Disposal
 * clears the typed pointers, then calls the base Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace MIROZO.OpenNURBS
{
    /// <summary>A higher order cage used to morph space around surface and solid objects.</summary>
    [Obsolete]
    public partial class OnBezierCageMorph : OnSpaceMorph, IOnBezierCageMorph
    {
        /// <summary>
        /// Typed copies of the pointer given to the base. SetPointers keeps both levels in step.
        /// </summary>
        internal unsafe ON_BezierCageMorph* m_ptr;
        internal unsafe ON_BezierCageMorph* m_cptr;

        internal unsafe OnBezierCageMorph(ON_BezierCageMorph* ptr, object owner) : base((ON_SpaceMorph*)ptr, owner)
        {
            // If storing the pointers does not finish, the already built base part is disposed
            // instead of being left half set up.
            bool flag = false;
            try
            {
                this.m_cptr = ptr;
                this.m_ptr = (ON_BezierCageMorph*)0L;
                flag = true;
            }
            finally
            {
                if (!flag)
                    base.Dispose(true);
            }
        }

        internal unsafe OnBezierCageMorph(ON_BezierCageMorph* ptr, bool handleDelete, object owner) : base((ON_SpaceMorph*)ptr, handleDelete, owner)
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
                    base.Dispose(true);
            }
        }

        internal unsafe void SetPointers(ON_BezierCageMorph* cptr, ON_BezierCageMorph* ptr)
        {
            this.m_cptr = cptr;
            this.m_ptr = ptr;
            // The base pointers are replaced too, so base members and this class work on the same
            // native object.
            base.m_cptr = (ON_SpaceMorph*)cptr;
            base.m_ptr = (ON_SpaceMorph*)ptr;
        }

        public static unsafe OnBezierCageMorph WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
        {
            if (ptr == IntPtr.Zero)
                return (OnBezierCageMorph)null;
            // A const pointer gives a view whose delete flag is never set, so doDelete applies
            // only to mutable pointers.
            return !isConst ? new OnBezierCageMorph((ON_BezierCageMorph*)ptr.ToPointer(), doDelete, owner) : new OnBezierCageMorph((ON_BezierCageMorph*)ptr.ToPointer(), owner);
        }

        public static unsafe OnBezierCageMorph WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
        {
            if (ptr == IntPtr.Zero)
                return (OnBezierCageMorph)null;
            return !isConst ? new OnBezierCageMorph((ON_BezierCageMorph*)ptr.ToPointer(), doDelete, (object)null) : new OnBezierCageMorph((ON_BezierCageMorph*)ptr.ToPointer(), (object)null);
        }

        private unsafe void ClearPointers()
        {
            this.m_ptr = (ON_BezierCageMorph*)0L;
            this.m_cptr = (ON_BezierCageMorph*)0L;
        }

        public unsafe IOnXform WorldToUnitCube()
        {
            ON_Xform* xformPtr = Module1.mzx(this.m_cptr);
            GC.KeepAlive((object)this);
            // The morph is passed as owner of the returned transform wrapper.
            return (IOnXform)new OnXform(xformPtr, (object)this);
        }

        public unsafe IOnBezierCage BezierCage()
        {
            ON_BezierCage* bezierCagePtr = Module1.mzw(this.m_cptr);
            GC.KeepAlive((object)this);
            // Returns a non-owning view. Its m_ptr stays null, so disposing it never frees the
            // cage, and it holds this morph in m_pOwnerObject.
            return (IOnBezierCage)new OnBezierCage(bezierCagePtr, (object)this);
        }

        public unsafe bool Write(ref OnBinaryArchive archive)
        {
            bool flag = Module1.mzu(this.m_cptr, archive.m_ptr);
            GC.KeepAlive((object)this);
            return flag;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose(
          [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The typed pointers are cleared first, and the finally makes sure base
                    // disposal still runs.
                    this.m_ptr = (ON_BezierCageMorph*)0L;
                    this.m_cptr = (ON_BezierCageMorph*)0L;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }
    }
}
