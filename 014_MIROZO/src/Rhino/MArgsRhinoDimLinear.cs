/*
 * Wraps a native CArgsRhinoDimLinear object behind IArgsRhinoDimLinear, either allocating and
 * constructing one or adopting a pointer it is given. Every query reads through m_cptr, while
 * m_ptr and m_bDoDelete decide whether disposal destructs and frees the native block. The public
 * constructors own what they create, and the internal constructors and WrapNativePointer let
 * callers choose between owning and borrowing. Dispose and the finalizer both clear the pointers
 * afterward, so later calls pass a null pointer to native code.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    [Obsolete]
    public class MArgsRhinoDimLinear : IArgsRhinoDimLinear, IDisposable
    {
        #region members
        /// <summary>
        /// Disposal destructs and frees this pointer. The borrowing (ptr, owner) constructor leaves
        /// it null, so nothing is freed even if SetDoDeleteFlag later turns the flag on.
        /// </summary>
        internal unsafe CArgsRhinoDimLinear* m_ptr;
        /// <summary>
        /// Every native query and InternalPointer read through this pointer. It normally equals
        /// m_ptr, but SetPointers can set the two apart.
        /// </summary>
        internal unsafe CArgsRhinoDimLinear* m_cptr;
        /// <summary>
        /// This reference keeps the owner given at construction reachable for as long as this
        /// wrapper is.
        /// </summary>
        internal object m_pOwnerObject;
        /// <summary>
        /// When this is false, disposal skips the native destructor and the free but still clears
        /// both pointers.
        /// </summary>
        internal bool m_bDoDelete;
        #endregion

        #region constructors
        public unsafe MArgsRhinoDimLinear()
        {
          m_bDoDelete = true;
          // 672 bytes matches the 0x2a0 Size of the placeholder struct. If New returns null,
          // Construct is skipped and the wrapper ends up holding null pointers without throwing.
          CArgsRhinoDimLinear* block = (CArgsRhinoDimLinear*)NativeMethods.New(672ul);
          CArgsRhinoDimLinear* created = null;
          // This flag is set only after Construct returns. If Construct throws, the finally block
          // frees the raw block before the exception leaves the constructor.
          bool constructed = false;
          try
          {
            if (null != block) { created = NativeMethods.CArgsRhinoDimLinear_Construct(block, null, null); }
            constructed = true;
          }
          finally
          {
            if (!constructed) { NativeMethods.Delete((void*)block); }
          }
          m_ptr = created;
          m_cptr = m_ptr;
        }

        public unsafe MArgsRhinoDimLinear(IOn3dPoint arg1)
        {
          m_bDoDelete = true;
          // The cast throws InvalidCastException for an IOn3dPoint that is not an On3dPoint. A
          // null argument stays null and passes a null point pointer instead.
          On3dPoint pArg1 = (On3dPoint)arg1;
          ON_3dPoint* pArg1Point = null;
          if(null != pArg1) { pArg1Point = pArg1.m_cptr; }
          CArgsRhinoDimLinear* block = (CArgsRhinoDimLinear*)NativeMethods.New(672ul);
          CArgsRhinoDimLinear* created = null;
          bool constructed = false;
          try
          {
            if (null != block) { created = NativeMethods.CArgsRhinoDimLinear_Construct(block, pArg1Point, null); }
            constructed = true;
          }
          finally
          {
            if (!constructed) { NativeMethods.Delete((void*)block); }
          }
          m_ptr = created;
          m_cptr = m_ptr;
        }

        public unsafe MArgsRhinoDimLinear(IOn3dPoint arg1, IOn3dPoint arg2)
        {
          m_bDoDelete = true;
          On3dPoint pArg1 = (On3dPoint)arg1;
          ON_3dPoint* pArg1Point = null;
          if(null != pArg1) { pArg1Point = pArg1.m_cptr; }
          // The second point follows the same rules as the first, so either one, or both, may be
          // null.
          On3dPoint pArg2 = (On3dPoint)arg2;
          ON_3dPoint* pArg2Point = null;
          if(null != pArg2) { pArg2Point = pArg2.m_cptr; }
          CArgsRhinoDimLinear* block = (CArgsRhinoDimLinear*)NativeMethods.New(672ul);
          CArgsRhinoDimLinear* created = null;
          bool constructed = false;
          try
          {
            if (null != block) { created = NativeMethods.CArgsRhinoDimLinear_Construct(block, pArg1Point, pArg2Point); }
            constructed = true;
          }
          finally
          {
            if (!constructed) { NativeMethods.Delete((void*)block); }
          }
          m_ptr = created;
          m_cptr = m_ptr;
        }

        public unsafe MArgsRhinoDimLinear(IArgsRhinoDimLinear other)
        {
          // A null other fails with NullReferenceException when m_cptr is read below, and any
          // other implementation fails this cast. The copy uses the two-argument Construct with
          // the source's pointer.
          MArgsRhinoDimLinear tOther = (MArgsRhinoDimLinear) other;
          m_bDoDelete = true;
          CArgsRhinoDimLinear* source = tOther.m_cptr;
          CArgsRhinoDimLinear* block = (CArgsRhinoDimLinear*)NativeMethods.New(672ul);
          CArgsRhinoDimLinear* created = null;
          bool constructed = false;
          try
          {
            if (null != block) { created = NativeMethods.CArgsRhinoDimLinear_Construct(block, source); }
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
        /// Leaves both pointers null, and m_bDoDelete keeps its default of false, so this wrapper
        /// frees nothing until SetPointers and SetDoDeleteFlag supply state. The argument is never
        /// read.
        /// </summary>
        protected unsafe MArgsRhinoDimLinear(System.ValueType s) {
          m_ptr = null;
          m_cptr = null;
        }

        ~MArgsRhinoDimLinear()
        {
          Dispose(false);
        }
        #endregion

        #region virtual methods
        /// <summary>
        /// Borrowing constructor: only m_cptr is set, so DestroyNative and FinalizeNative never
        /// free ptr unless SetPointers later provides m_ptr.
        /// </summary>
        internal unsafe MArgsRhinoDimLinear(CArgsRhinoDimLinear* ptr, object owner)
        {
          m_cptr = ptr;
          m_ptr = null;
          m_bDoDelete = false;
          m_pOwnerObject = owner;
        }

        /// <summary>
        /// Adopts ptr for both reads and deletion, and handleDelete decides whether disposal
        /// destroys it.
        /// </summary>
        internal unsafe MArgsRhinoDimLinear(CArgsRhinoDimLinear* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
        {
          m_bDoDelete = handleDelete;
          m_ptr = ptr;
          m_cptr = ptr;
          m_pOwnerObject = null;
        }

        internal unsafe MArgsRhinoDimLinear(CArgsRhinoDimLinear* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
        {
          m_bDoDelete = handleDelete;
          m_ptr = ptr;
          m_cptr = ptr;
          m_pOwnerObject = owner;
        }

        /// <summary>
        /// After this call, disposal leaves the native object alive and only drops the pointers.
        /// </summary>
        internal virtual void ReleaseOwnership()
        {
          m_bDoDelete = false;
        }

        /// <summary>
        /// Sets the read and delete pointers independently. Passing null for ptr turns this into a
        /// borrowing wrapper.
        /// </summary>
        internal unsafe void SetPointers(CArgsRhinoDimLinear* cptr, CArgsRhinoDimLinear* ptr)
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
        /// <summary>
        /// Returns m_cptr rather than m_ptr, so borrowed wrappers still expose their address. After
        /// disposal it returns IntPtr.Zero.
        /// </summary>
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
          CArgsRhinoDimLinear* ptrToDelete = m_ptr;
          // Nothing is freed for a borrowed or released wrapper, or while
          // NativeMethods.g_InShutDown is true. Otherwise the destructor runs first, then Delete
          // returns the 672-byte block.
          if (null != ptrToDelete && m_bDoDelete && !NativeMethods.g_InShutDown)
          {
            NativeMethods.CArgsRhinoDimLinear_Destruct(ptrToDelete);
            NativeMethods.Delete((void*)ptrToDelete);
          }
          // Clearing this state makes a second Dispose do nothing, because ptrToDelete is null the
          // next time.
          m_bDoDelete = false;
          m_ptr = null;
          m_cptr = null;
          GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This is the finalizer path of the same release, and it does not call
        /// GC.SuppressFinalize.
        /// </summary>
        private unsafe void FinalizeNative()
        {
          CArgsRhinoDimLinear* ptrToDelete = m_ptr;
          if ( null != ptrToDelete && m_bDoDelete && !NativeMethods.g_InShutDown)
          {
            NativeMethods.CArgsRhinoDimLinear_Destruct(ptrToDelete);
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

        /// <summary>
        /// DestroyNative has already suppressed finalization, so this second call has no further
        /// effect.
        /// </summary>
        public void Dispose()
        {
          Dispose(true);
          GC.SuppressFinalize(this);
        }

        public static unsafe MArgsRhinoDimLinear WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
        {
          if (ptr == IntPtr.Zero) { return null; }
          // A const pointer is always wrapped as borrowed, so doDelete is ignored and
          // the native object is never freed from here.
          if (isConst) { return new MArgsRhinoDimLinear((CArgsRhinoDimLinear*)ptr.ToPointer(), owner); }
          // A non-const pointer is adopted for both reads and deletion. With doDelete false, m_ptr
          // is still set but is only freed if ownership is turned on later.
          return new MArgsRhinoDimLinear((CArgsRhinoDimLinear*)ptr.ToPointer(), doDelete, owner);
        }

        public static unsafe MArgsRhinoDimLinear WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
          if (ptr == IntPtr.Zero) { return null; }
          // Behaves like the four-argument overload, except that no owner reference is kept.
          if (isConst) { return new MArgsRhinoDimLinear((CArgsRhinoDimLinear*)ptr.ToPointer(), null); }
          return new MArgsRhinoDimLinear((CArgsRhinoDimLinear*)ptr.ToPointer(), doDelete, null);
        }

        /// <summary>
        /// new string copies the native text up to its terminating null, so the result does not
        /// depend on the native buffer afterward.
        /// </summary>
        public unsafe string FirstPointPrompt() {
          return new string(NativeMethods.MArgsRhinoDimLinear_FirstPointPrompt(m_cptr));
        }

        public unsafe string SecondPointPrompt() {
          return new string(NativeMethods.MArgsRhinoDimLinear_SecondPointPrompt(m_cptr));
        }

        public unsafe string DragPointPrompt() {
          return new string(NativeMethods.MArgsRhinoDimLinear_DragPointPrompt(m_cptr));
        }

        /// <summary>
        /// Each call builds a new MRhinoObjRef around the native result and passes this wrapper as
        /// its second argument.
        /// </summary>
        public unsafe IRhinoObjRef FirstPointObjRef() {
          return new MRhinoObjRef(NativeMethods.MArgsRhinoDimLinear_FirstPointObjRef(m_cptr), this);
        }

        public unsafe IRhinoObjRef SecondPointObjRef() {
          return new MRhinoObjRef(NativeMethods.MArgsRhinoDimLinear_SecondPointObjRef(m_cptr), this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool HaveFirstPoint() {
          // Only a native result of exactly 1 counts as true. Any other value, including other
          // nonzero values, gives false.
          return (1 == NativeMethods.MArgsRhinoDimLinear_HaveFirstPoint(m_cptr));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool HaveSecondPoint() {
          return (1 == NativeMethods.MArgsRhinoDimLinear_HaveSecondPoint(m_cptr));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool HaveDragPoint() {
          return (1 == NativeMethods.MArgsRhinoDimLinear_HaveDragPoint(m_cptr));
        }

        public unsafe IArgsRhinoDimLinear.eStyle Style() {
          // The native integer is cast to eStyle without a range check, so a value outside the
          // named members comes back unnamed.
          return (IArgsRhinoDimLinear.eStyle)NativeMethods.MArgsRhinoDimLinear_Style(m_cptr);
        }

        public unsafe double Angle() {
          return NativeMethods.MArgsRhinoDimLinear_Angle(m_cptr);
        }
        #endregion
    }
}
