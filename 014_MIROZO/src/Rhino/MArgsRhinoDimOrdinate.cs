/*
 * Wraps a native CArgsRhinoDimOrdinate object for IArgsRhinoDimOrdinate, with m_cptr used for
 * reads while m_ptr and m_bDoDelete decide whether disposal destructs and frees the 216-byte
 * native block. The public constructors allocate and own a new object, and the internal
 * constructors and WrapNativePointer adopt or borrow an existing pointer. Dispose or the finalizer
 * clears both pointers afterward. The only data exposed is m_bIsInteractive, read directly from
 * the first byte of the native object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
    [Obsolete]
    public class MArgsRhinoDimOrdinate : IArgsRhinoDimOrdinate, IDisposable
    {
        #region members
        internal unsafe CArgsRhinoDimOrdinate* m_ptr;
        internal unsafe CArgsRhinoDimOrdinate* m_cptr;
        internal object m_pOwnerObject;
        internal bool m_bDoDelete;
        #endregion

        #region constructors
        public unsafe MArgsRhinoDimOrdinate()
        {
          m_bDoDelete = true;
          // 216 bytes equals the 0xd8 Size of the placeholder struct. If New returns null, the
          // wrapper holds null pointers and no exception is raised.
          CArgsRhinoDimOrdinate* block = (CArgsRhinoDimOrdinate*)NativeMethods.New(216ul);
          CArgsRhinoDimOrdinate* created = null;
          // If Construct throws, this flag stays false, and the finally block frees the block
          // before the exception propagates.
          bool constructed = false;
          try
          {
            if (null != block) { created = NativeMethods.CArgsRhinoDimOrdinate_Construct(block); }
            constructed = true;
          }
          finally
          {
            if (!constructed) { NativeMethods.Delete((void*)block); }
          }
          m_ptr = created;
          m_cptr = m_ptr;
        }

        public unsafe MArgsRhinoDimOrdinate(IArgsRhinoDimOrdinate other)
        {
          // A null other throws NullReferenceException when m_cptr is read, and any other
          // interface implementation fails this cast.
          MArgsRhinoDimOrdinate tOther = (MArgsRhinoDimOrdinate) other;
          m_bDoDelete = true;
          CArgsRhinoDimOrdinate* source = tOther.m_cptr;
          CArgsRhinoDimOrdinate* block = (CArgsRhinoDimOrdinate*)NativeMethods.New(216ul);
          CArgsRhinoDimOrdinate* created = null;
          bool constructed = false;
          try
          {
            if (null != block) { created = NativeMethods.CArgsRhinoDimOrdinate_Construct(block, source); }
            constructed = true;
          }
          finally
          {
            if (!constructed) { NativeMethods.Delete((void*)block); }
          }
          m_ptr = created;
          m_cptr = m_ptr;
        }
        
        /// <summary>
        /// Produces an empty wrapper with no pointers and, by the field default, no ownership,
        /// until SetPointers and SetDoDeleteFlag supply them. The argument is unused.
        /// </summary>
        protected unsafe MArgsRhinoDimOrdinate(System.ValueType s) {
          m_ptr = null;
          m_cptr = null;
        }

        ~MArgsRhinoDimOrdinate()
        {
          Dispose(false);
        }
        #endregion

        #region virtual methods
        /// <summary>
        /// Borrowed wrapper: m_ptr stays null, so neither disposal path frees ptr.
        /// </summary>
        internal unsafe MArgsRhinoDimOrdinate(CArgsRhinoDimOrdinate* ptr, object owner)
        {
          m_cptr = ptr;
          m_ptr = null;
          m_bDoDelete = false;
          m_pOwnerObject = owner;
        }

        /// <summary>
        /// Adopts ptr for both reads and deletion, and handleDelete chooses whether disposal frees
        /// it.
        /// </summary>
        internal unsafe MArgsRhinoDimOrdinate(CArgsRhinoDimOrdinate* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
        {
          m_bDoDelete = handleDelete;
          m_ptr = ptr;
          m_cptr = ptr;
          m_pOwnerObject = null;
        }

        internal unsafe MArgsRhinoDimOrdinate(CArgsRhinoDimOrdinate* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
        {
          m_bDoDelete = handleDelete;
          m_ptr = ptr;
          m_cptr = ptr;
          m_pOwnerObject = owner;
        }

        /// <summary>
        /// From here on, disposal drops the pointers without destructing or freeing the native
        /// object.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
          m_bDoDelete = false;
        }

        internal unsafe void SetPointers(CArgsRhinoDimOrdinate* cptr, CArgsRhinoDimOrdinate* ptr)
        {
          m_cptr = cptr;
          m_ptr = ptr;
        }
        #endregion

        #region protected methods
        protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
        {
          m_bDoDelete = on;
        }

        protected void SetOwnerReference(object owner)
        {
          m_pOwnerObject = owner;
        }
        #endregion

        #region properties
        public unsafe IntPtr InternalPointer { 
          get { 
            IntPtr ptr = new IntPtr((void*)m_cptr);
            return ptr;
          }
        }
        #endregion

        #region public methods
        private unsafe void DestroyNative()
        {
          CArgsRhinoDimOrdinate* ptrToDelete = m_ptr;
          // Nothing is freed for a null m_ptr, a wrapper without ownership, or while g_InShutDown
          // is true. In every case the pointers are then cleared, so a repeat call does nothing.
          if (null != ptrToDelete && m_bDoDelete && !NativeMethods.g_InShutDown)
          {
            NativeMethods.CArgsRhinoDimOrdinate_Destruct(ptrToDelete);
            NativeMethods.Delete((void*)ptrToDelete);
          }
          m_bDoDelete = false;
          m_ptr = null;
          m_cptr = null;
          GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This mirrors DestroyNative for the finalizer, except that it does not suppress
        /// finalization.
        /// </summary>
        private unsafe void FinalizeNative()
        {
          CArgsRhinoDimOrdinate* ptrToDelete = m_ptr;
          if ( null != ptrToDelete && m_bDoDelete && !NativeMethods.g_InShutDown)
          {
            NativeMethods.CArgsRhinoDimOrdinate_Destruct(ptrToDelete);
            NativeMethods.Delete((void*)ptrToDelete);
          }
          m_bDoDelete = false;
          m_ptr = null;
          m_cptr = null;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
          if (disposing)
          {
            DestroyNative();
          }
          else
          {
            FinalizeNative();
          }
        }

        public void Dispose()
        {
          Dispose(true);
          GC.SuppressFinalize(this);
        }

        public static unsafe MArgsRhinoDimOrdinate WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
          if (ptr == IntPtr.Zero) { return null; }
          // A const pointer becomes a borrowed wrapper, so doDelete has no effect on this path.
          if (isConst) { return new MArgsRhinoDimOrdinate((CArgsRhinoDimOrdinate*)ptr.ToPointer(), owner); }
          return new MArgsRhinoDimOrdinate((CArgsRhinoDimOrdinate*)ptr.ToPointer(), doDelete, owner);
        }

        public static unsafe MArgsRhinoDimOrdinate WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
          if (ptr == IntPtr.Zero) { return null; }
          if (isConst) { return new MArgsRhinoDimOrdinate((CArgsRhinoDimOrdinate*)ptr.ToPointer(), null); }
          return new MArgsRhinoDimOrdinate((CArgsRhinoDimOrdinate*)ptr.ToPointer(), doDelete, null);
        }

        /// <summary>
        /// Reads byte 0 of the native object directly, without a native call, and any nonzero byte
        /// means true.
        /// </summary>
        public unsafe bool m_bIsInteractive {
          [return: MarshalAs(UnmanagedType.U1)]
          get { byte rc = (byte)*((byte*)m_cptr); return (rc != 0); }
        }
        #endregion
    }
}
