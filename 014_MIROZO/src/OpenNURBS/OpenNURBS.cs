/*
 * Managed wrappers around native objects, each holding a raw pointer and forwarding every call to
 * a Module1 function followed by GC.KeepAlive(this). A wrapper gets its object in one of three
 * ways: a public constructor allocates and constructs a new one that the wrapper owns;
 * WrapNativePointer or an internal constructor adopts an existing pointer; or the isConst path
 * borrows a pointer without owning it. Reads always go through m_cptr, while only m_ptr, when
 * m_bDoDelete is set, is destroyed and freed by Dispose or the finalizer path. After disposal both
 * pointers are null, so the wrapper must not be used again. OnFileHandle follows a simpler rule:
 * any non-null pointer it holds is released through Module1.nzr.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
    [Obsolete] 
    public partial class OnUuidIndex : IOnUuidIndex, IDisposable
    {
        /// <summary>
        /// Ownership flag: native memory is freed only when this is true, m_ptr is non-null and
        /// Module1.g_InShutDown is false.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)] internal bool m_bDoDelete;
        /// <summary>
        /// Pointer that disposal frees. The borrowing constructor leaves it null, so a borrowed
        /// wrapper frees nothing even if m_bDoDelete is later switched on.
        /// </summary>
        internal unsafe ON_UuidIndex* m_ptr;
        /// <summary>
        /// Pointer that every read goes through, whether the wrapper owns the object or only
        /// borrows it.
        /// </summary>
        internal unsafe ON_UuidIndex* m_cptr;
        /// <summary>
        /// Reference stored by whoever created the wrapper; as long as this wrapper is reachable,
        /// so is that object.
        /// </summary>
        internal object m_pOwnerObject;
        /// <summary>
        /// The argument is not read. Pointers start null and m_bDoDelete starts false, so a derived
        /// class must attach an object with SetPointers and SetDoDeleteFlag before calls do
        /// anything.
        /// </summary>
        protected unsafe OnUuidIndex(System.ValueType s) { m_ptr = null; m_cptr=null; }
        /// <summary>
        /// Borrowing form: only m_cptr is set, so Dispose clears the fields but never frees this
        /// pointer.
        /// </summary>
        internal unsafe OnUuidIndex(ON_UuidIndex* ptr, object owner) { m_cptr=ptr; m_ptr=null; m_bDoDelete=false; m_pOwnerObject = owner; }
        /// <summary>
        /// Both pointers are set to the same address, so handleDelete alone decides whether Dispose
        /// frees it.
        /// </summary>
        internal unsafe OnUuidIndex(ON_UuidIndex* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) { m_bDoDelete = handleDelete; m_ptr = ptr; m_cptr=ptr; m_pOwnerObject = null; }
        internal unsafe OnUuidIndex(ON_UuidIndex* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) { m_bDoDelete = handleDelete; m_ptr = ptr; m_cptr=ptr; m_pOwnerObject = owner; }
        /// <summary>
        /// After this call Dispose only nulls the fields and leaves the native object alive for its
        /// other holder.
        /// </summary>
        internal virtual void ReleaseOwnership() { m_bDoDelete = false; }
        /// <summary>
        /// cptr and ptr can differ. Only ptr is freed, so passing null for ptr turns the wrapper
        /// into a reader of cptr.
        /// </summary>
        internal unsafe void SetPointers(ON_UuidIndex* cptr, ON_UuidIndex* ptr) { m_cptr=cptr; m_ptr=ptr; }
        protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) { m_bDoDelete=on; }
        protected void SetOwnerReference(object owner) { m_pOwnerObject = owner; }
        /// <summary>
        /// Returns m_cptr, so borrowed wrappers expose their pointer too. After disposal it is
        /// IntPtr.Zero.
        /// </summary>
        public unsafe IntPtr InternalPointer { get { IntPtr rc = new IntPtr(m_cptr); return rc; } }
        
        /// <summary>
        /// Frees at most once: the fields are nulled afterwards, so a second Dispose finds m_ptr
        /// null and skips the delete.
        /// </summary>
        private unsafe void Destroy()
        {
            ON_UuidIndex* ptr = m_ptr;
            // While Module1.g_InShutDown is set, the memory is left in place, but the fields below
            // are still cleared.
            if (ptr!=null && m_bDoDelete && !Module1.g_InShutDown) {
                Module1.delete((void*)ptr, 20uL);
            }
            // Clearing all three fields makes the wrapper inert. Later calls pass a null pointer
            // to Module1.
            m_bDoDelete = false;
            m_ptr = null;
            m_cptr=null;
            global::System.GC.SuppressFinalize(this);
            // Keeps this wrapper reachable until the cleanup above has finished.
            global::System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Same release as Destroy, minus SuppressFinalize, since it runs on the finalizer path
        /// where suppressing is pointless.
        /// </summary>
        private unsafe void DestroyFromFinalizer()
        {
            ON_UuidIndex* ptr = m_ptr;
            if (ptr!=null && m_bDoDelete && !Module1.g_InShutDown) {
                Module1.delete((void*)ptr, 20uL);
            }
            m_bDoDelete = false;
            m_ptr = null;
            m_cptr=null;
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// A zero pointer gives null, not a wrapper. With isConst the wrapper only borrows the
        /// object: doDelete is ignored, so disposing never frees it.
        /// </summary>
        public static unsafe OnUuidIndex WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
            if (ptr == IntPtr.Zero) return null;
            if (isConst) return new OnUuidIndex((ON_UuidIndex*)(ptr.ToPointer()), owner);
            return new OnUuidIndex((ON_UuidIndex*)(ptr.ToPointer()), doDelete, owner);
        }

        /// <summary>
        /// Same rules as the overload above, with no owner reference stored.
        /// </summary>
        public static unsafe OnUuidIndex WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
            if (ptr == IntPtr.Zero) return null;
            if (isConst) return new OnUuidIndex((ON_UuidIndex*)(ptr.ToPointer()), null);
            return new OnUuidIndex((ON_UuidIndex*)(ptr.ToPointer()), doDelete, null);
        }

        /// <summary>
        /// Reads the Guid through m_cptr, so it works for borrowed wrappers; after disposal it
        /// passes a null pointer.
        /// </summary>
        public unsafe System.Guid Uuid { get { System.Guid rc = Module1.CopyFromON_UUID((_GUID*)m_cptr); global::System.GC.KeepAlive(this); return rc; } }
        
        /// <summary>
        /// true (explicit Dispose) selects Destroy, which also suppresses finalization; false
        /// selects DestroyFromFinalizer.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)  {
                this.Destroy();
            }
            else {
                this.DestroyFromFinalizer();
            }
        }

        /// <summary>
        /// Destroy already suppresses finalization; the second call here leaves the outcome
        /// unchanged.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Holds a native _iobuf pointer with no ownership flag, borrow mode or shutdown check:
    /// disposal always passes a non-null pointer to Module1.nzr.
    /// </summary>
    [Obsolete] 
    public class OnFileHandle : IDisposable
    {
        /// <summary>
        /// Read directly by OnCheckSum.CheckFile.
        /// </summary>
        internal unsafe _iobuf* m_ptr;
        /// <summary>
        /// Takes whatever pointer it is given, null included. A null pointer makes disposal a
        /// no-op.
        /// </summary>
        public unsafe OnFileHandle(_iobuf* ptr) { this.m_ptr = ptr; }

        /// <summary>
        /// Finalization is suppressed only when a pointer was actually released. The public Dispose
        /// covers the already-null case.
        /// </summary>
        private unsafe void Destroy() {
            _iobuf* ptr = this.m_ptr;
            if (null != ptr) { Module1.nzr(ptr); this.m_ptr = null; global::System.GC.SuppressFinalize(this);}
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Finalizer-path twin of Destroy. m_ptr is nulled after nzr, so a repeated call does
        /// nothing.
        /// </summary>
        private unsafe void DestroyFromFinalizer()         {
            _iobuf* ptr = this.m_ptr;
            if (null != ptr) { Module1.nzr(ptr); this.m_ptr = null; } 
            global::System.GC.KeepAlive(this);
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                this.Destroy();
            }
            else         {
                this.DestroyFromFinalizer();
            }
        }

        /// <summary>
        /// Safe to call more than once: the second Destroy sees m_ptr null.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    [Obsolete] 
    public partial class OnCheckSum : IOnCheckSum, IDisposable
    {
        /// <summary>
        /// Same ownership scheme as OnUuidIndex: m_ptr is freed when this flag allows, and m_cptr
        /// is read.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)] internal bool m_bDoDelete;
        internal unsafe ON_CheckSum* m_ptr;
        internal unsafe ON_CheckSum* m_cptr;
        internal object m_pOwnerObject;
        /// <summary>
        /// Creates and owns a new native checksum. Memory from Module1.Allocate(48uL) is
        /// constructed in place by Module1.kmr.
        /// </summary>
        public unsafe OnCheckSum()
        {
            unsafe {
                m_bDoDelete = true;
                ON_CheckSum* created;
                // The same 48 is passed to Module1.delete, here and in Destroy, so allocation and
                // release match.
                ON_CheckSum* memory = (ON_CheckSum*)Module1.Allocate(48uL);
                bool constructed = false;
                try {
                    // If Allocate returns null, created stays null and the wrapper holds null
                    // pointers; Destroy then skips freeing despite m_bDoDelete being true.
                    if (null != memory) {
                        created = Module1.kmr(memory);
                        constructed = true;
                    }
                    else {
                        created = null;
                        constructed = true;
                    }
                }
                finally {
                    // constructed is false only if kmr threw. The raw memory is then freed before
                    // the exception propagates, and the fields are never set.
                    if (!constructed) {
                        Module1.delete((void*)memory, 48uL);
                    }
                }
                // Both pointers get the same address, so this wrapper reads and frees the same
                // object.
                this.m_ptr = created;
                this.m_cptr = created;
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Argument unused; leaves the wrapper without a native object.
        /// </summary>
        protected unsafe OnCheckSum(System.ValueType s) { m_ptr = null; m_cptr=null; }
        /// <summary>
        /// Borrowing form: m_ptr stays null, so disposal frees nothing.
        /// </summary>
        internal unsafe OnCheckSum(ON_CheckSum* ptr, object owner) { m_cptr=ptr; m_ptr=null; m_bDoDelete=false;m_pOwnerObject = owner; }
        internal unsafe OnCheckSum(ON_CheckSum* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) { m_bDoDelete = handleDelete; m_ptr = ptr; m_cptr=ptr;m_pOwnerObject = null; }

        internal unsafe OnCheckSum(ON_CheckSum* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) { m_bDoDelete = handleDelete; m_ptr = ptr; m_cptr=ptr;m_pOwnerObject = owner; }
        /// <summary>
        /// Hands responsibility for the native object elsewhere; Dispose then only clears fields.
        /// </summary>
        internal virtual void ReleaseOwnership() { m_bDoDelete = false; }
        internal unsafe void SetPointers(ON_CheckSum* cptr, ON_CheckSum* ptr) { m_cptr=cptr; m_ptr=ptr; }
        protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) { m_bDoDelete=on; }
        protected void SetOwnerReference(object owner) { m_pOwnerObject = owner; }
        /// <summary>
        /// Yields IntPtr.Zero after disposal.
        /// </summary>
        public unsafe IntPtr InternalPointer { get { IntPtr rc = new IntPtr(m_cptr); return rc; } }

        /// <summary>
        /// Owned objects go through Module1.fbz before their memory is returned with delete.
        /// Borrowed ones (m_ptr null) or shutdown skip both steps.
        /// </summary>
        private unsafe void Destroy()
        {
            ON_CheckSum* ptr = this.m_ptr;
            if (ptr != null && m_bDoDelete && !Module1.g_InShutDown)
            {
                ON_CheckSum* target;
                target = ptr;
                Module1.fbz(target);
                Module1.delete((void*)target, 48uL);
            }
            m_bDoDelete = false;
            m_ptr=null;
            m_cptr=null;
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Same two-step release as Destroy, without suppressing finalization.
        /// </summary>
        private unsafe void DestroyFromFinalizer()        {
            ON_CheckSum* ptr = m_ptr;
            if (null!=ptr && m_bDoDelete && !Module1.g_InShutDown) {
                ON_CheckSum* target;
                target = ptr;
                Module1.fbz(target);
                Module1.delete((void*)target, 48uL);
            }
            m_bDoDelete = false;
            m_ptr=null;
            m_cptr=null;
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Zero gives null. isConst yields a borrowing wrapper and ignores doDelete; otherwise
        /// doDelete decides ownership.
        /// </summary>
        public static unsafe OnCheckSum WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
            if (ptr == IntPtr.Zero) return null;
            if (isConst) return new OnCheckSum((ON_CheckSum*)(ptr.ToPointer()), owner);
            return new OnCheckSum((ON_CheckSum*)(ptr.ToPointer()), doDelete, owner);
        }

        /// <summary>
        /// Owner-less variant of the overload above.
        /// </summary>
        public static unsafe OnCheckSum WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
            if (ptr == IntPtr.Zero) return null;
            if (isConst) return new OnCheckSum((ON_CheckSum*)(ptr.ToPointer()), null);
            return new OnCheckSum((ON_CheckSum*)(ptr.ToPointer()), doDelete);
        }

        /// <summary>
        /// Reads the first 8 bytes at m_cptr as a long and keeps the low 32 bits. For example,
        /// 0x1_0000_0005 gives 5 under the default unchecked conversion.
        /// </summary>
        public unsafe UInt32 m_size { get { return (UInt32)(*(long*)m_cptr); } }
        /// <summary>
        /// Forwards to Module1.kmp on m_cptr; the wrapper is kept alive until the call returns.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsSet() { bool rc = Module1.kmp(m_cptr); global::System.GC.KeepAlive(this); return rc; }
        /// <summary>
        /// Shorthand for the overload below with bSkipTimeCheck false. fp must be non-null, since
        /// its m_ptr is read.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CheckFile(OnFileHandle fp) { bool rc = Module1.kmn(m_cptr, fp.m_ptr, false); global::System.GC.KeepAlive(this); return rc; }
        /// <summary>
        /// Passes the file handle's raw _iobuf pointer alongside this checksum to Module1.kmn.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool CheckFile(OnFileHandle fp, [MarshalAs(UnmanagedType.U1)] bool bSkipTimeCheck) { bool rc = Module1.kmn(m_cptr, fp.m_ptr, bSkipTimeCheck); global::System.GC.KeepAlive(this); return rc; }
        /// <summary>
        /// ref is not reassigned here; only arg1.m_ptr is read and handed to Module1.kmm together
        /// with m_cptr.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Write(ref OnBinaryArchive arg1) { bool rc; ON_BinaryArchive* tmparg1 = arg1.m_ptr; rc = Module1.kmm(m_cptr, tmparg1); global::System.GC.KeepAlive(this); return rc; }
        
        /// <summary>
        /// true routes to Destroy, false to DestroyFromFinalizer; both free through fbz then
        /// delete.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                this.Destroy();
            }
            else {
                this.DestroyFromFinalizer();
            }
        }

        /// <summary>
        /// Disposes once; repeat calls find m_ptr null.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    [Obsolete] 
    public partial class OnUnitSystem : IOnUnitSystem, IDisposable
    {
        /// <summary>
        /// Ownership flag, freed pointer, read pointer and owner reference, used exactly as in
        /// OnCheckSum.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)] internal bool m_bDoDelete;
        internal unsafe ON_UnitSystem* m_ptr;
        internal unsafe ON_UnitSystem* m_cptr;
        internal object m_pOwnerObject;
        /// <summary>
        /// Creates and owns a new native unit system sized by Allocate(24uL) and constructed by
        /// Module1.emi with the converted units.
        /// </summary>
        public unsafe OnUnitSystem(IOn.unit_system arg1)
        {
            unsafe {
                m_bDoDelete = true;
                ON_UnitSystem* created;
                // The enum value passes through int unchanged, so both enums must keep the same
                // numeric values for each unit.
                ON.LengthUnitSystem units = (ON.LengthUnitSystem)((int)arg1);
                // If this returns null, the wrapper ends up with null pointers and nothing to
                // free.
                ON_UnitSystem* memory = (ON_UnitSystem*)Module1.Allocate(24uL);
                bool constructed = false;
                try {
                    if (null != memory) {
                        created = Module1.emi(memory, units);
                        constructed = true;
                    }
                    else {
                        created = null;
                        constructed = true;
                    }
                }
                finally {
                    // Only reached with constructed false when emi threw; the raw block is then
                    // returned before the exception leaves the constructor.
                    if (!constructed) {
                        Module1.delete((void*)memory, 24uL);
                    }
                }
                this.m_ptr = created;
                this.m_cptr = created;
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Copy constructor: builds an owned native copy of other's object, read through its
        /// m_cptr.
        /// </summary>
        public unsafe OnUnitSystem(IOnUnitSystem other)
        {
            // other must be an OnUnitSystem: any other IOnUnitSystem throws InvalidCastException
            // here, and null throws on the m_cptr read below.
            OnUnitSystem source = (OnUnitSystem)other;
            unsafe {
                m_bDoDelete = true;
                ON_UnitSystem* created;
                // Reads m_cptr, so copying from a borrowed wrapper works the same as from an
                // owning one.
                ON_UnitSystem* sourcePtr = source.m_cptr;
                ON_UnitSystem* memory = (ON_UnitSystem*)Module1.Allocate(24uL);
                bool constructed = false;
                try {
                    if (null != memory) {
                        created = Module1.emi(memory, sourcePtr);
                        constructed = true;
                    }
                    else {
                        created = null;
                        constructed = true;
                    }
                }
                finally {
                    if (!constructed) {
                        Module1.delete((void*)memory, 24uL);
                    }
                }
                this.m_ptr = created;
                this.m_cptr = created;
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Argument unused; pointers start null and ownership off.
        /// </summary>
        protected unsafe OnUnitSystem(System.ValueType s) { m_ptr = null; m_cptr=null; }
        /// <summary>
        /// Borrowing form: only m_cptr is set.
        /// </summary>
        internal unsafe OnUnitSystem(ON_UnitSystem* ptr, object owner) { m_cptr=ptr; m_ptr=null; m_bDoDelete=false;m_pOwnerObject = owner; }
        internal unsafe OnUnitSystem(ON_UnitSystem* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) { m_bDoDelete = handleDelete; m_ptr = ptr; m_cptr=ptr;m_pOwnerObject = null; }

        internal unsafe OnUnitSystem(ON_UnitSystem* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) { m_bDoDelete = handleDelete; m_ptr = ptr; m_cptr=ptr;m_pOwnerObject = owner; }
        /// <summary>
        /// After this, disposal clears fields without calling emj or delete.
        /// </summary>
        internal virtual void ReleaseOwnership() { m_bDoDelete = false; }
        internal unsafe void SetPointers(ON_UnitSystem* cptr, ON_UnitSystem* ptr) { m_cptr=cptr; m_ptr=ptr; }
        protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) { m_bDoDelete=on; }
        protected void SetOwnerReference(object owner) { m_pOwnerObject = owner; }
        public unsafe IntPtr InternalPointer { get { IntPtr rc = new IntPtr(m_cptr); return rc; } }

        /// <summary>
        /// Owned objects get Module1.emj before their memory is released with the same 24 used at
        /// allocation.
        /// </summary>
        private unsafe void Destroy()
        {
            ON_UnitSystem* ptr = this.m_ptr;
            if (ptr != null && m_bDoDelete && !Module1.g_InShutDown)
            {
                ON_UnitSystem* target;
                target = ptr;
                Module1.emj(target);
                Module1.delete((void*)target, 24uL);
            }
            m_bDoDelete = false;
            m_ptr=null;
            m_cptr=null;
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Finalizer-path twin of Destroy, leaving finalization unsuppressed.
        /// </summary>
        private unsafe void DestroyFromFinalizer()        {
            ON_UnitSystem* ptr = m_ptr;
            if (null!=ptr && m_bDoDelete && !Module1.g_InShutDown) {
                ON_UnitSystem* target;
                target = ptr;
                Module1.emj(target);
                Module1.delete((void*)target, 24uL);
            }
            m_bDoDelete = false;
            m_ptr=null;
            m_cptr=null;
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Zero gives null. isConst borrows and ignores doDelete.
        /// </summary>
        public static unsafe OnUnitSystem WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
            if (ptr == IntPtr.Zero) return null;
            if (isConst) return new OnUnitSystem((ON_UnitSystem*)(ptr.ToPointer()), owner);
            return new OnUnitSystem((ON_UnitSystem*)(ptr.ToPointer()), doDelete, owner);
        }

        public static unsafe OnUnitSystem WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
            if (ptr == IntPtr.Zero) return null;
            if (isConst) return new OnUnitSystem((ON_UnitSystem*)(ptr.ToPointer()), null);
            return new OnUnitSystem((ON_UnitSystem*)(ptr.ToPointer()), doDelete);
        }

        /// <summary>
        /// The reverse of the constructor's cast: the native enum value is reinterpreted as
        /// IOn.unit_system by number.
        /// </summary>
        public unsafe IOn.unit_system m_unit_system { get { ON.LengthUnitSystem rc = Module1.kmk(m_cptr); global::System.GC.KeepAlive(this); return (IOn.unit_system)rc; } }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsValid() { bool rc = Module1.kmf(m_cptr); global::System.GC.KeepAlive(this); return rc; }
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Write(ref OnBinaryArchive arg1) { bool rc; ON_BinaryArchive* tmparg1 = arg1.m_ptr; rc = Module1.kmd(m_cptr, tmparg1); global::System.GC.KeepAlive(this); return rc; }
        /// <summary>
        /// Only arg1.m_ptr is passed to Module1.kmc; the ref argument is never replaced.
        /// </summary>
        public unsafe void Dump(ref OnTextLog arg1) {  Module1.kmc(m_cptr, arg1.m_ptr); global::System.GC.KeepAlive(this); }
        
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                this.Destroy();
            }
            else {
                this.DestroyFromFinalizer();
            }
        }

        /// <summary>
        /// Repeat calls are no-ops once m_ptr is null.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Wraps a native color, with constructors from System.Drawing.Color, a packed UInt32 or
    /// integer channels, plus conversions, channel reads and comparisons.
    /// </summary>
    [Obsolete]
    public class OnColor: IOnColor, IDisposable
    {
        internal unsafe ON_Color* m_ptr;
        internal unsafe ON_Color* m_cptr;
        internal object m_pOwnerObject;
        /// <summary>
        /// Set true by every public constructor, so colors built here free their memory on Dispose.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)] internal bool m_bDoDelete;

        /// <summary>
        /// Channels are taken from color as R, G, B, A and passed to Module1.gmp in that order.
        /// </summary>
        public unsafe OnColor(ref Color color)
        {
            unsafe {
                m_bDoDelete = true;
                ON_Color* created;
                // Same allocate, construct and roll-back pattern as the other classes; a null
                // allocation leaves null pointers.
                ON_Color* memory = (ON_Color*)Module1.Allocate(4uL);
                bool constructed = false;
                try {
                    if (null != memory) {
                        created = Module1.gmp(memory, (int)color.R, (int)color.G, (int)color.B, (int)color.A);
                        constructed = true;
                    }
                    else {
                        created = null;
                        constructed = true;
                    }
                }
                finally {
                    if (!constructed) {
                        Module1.delete((void*)memory, 4uL);
                    }
                }
                this.m_ptr = created;
                this.m_cptr = created;
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Hands the whole 32-bit value to the single-value gmp overload.
        /// </summary>
        public unsafe OnColor(UInt32 arg1)
        {
            unsafe {
                m_bDoDelete = true;
                ON_Color* created;
                ON_Color* memory = (ON_Color*)Module1.Allocate(4uL);
                bool constructed = false;
                try {
                    if (null != memory) {
                        created = Module1.gmp(memory, (UInt32)arg1);
                        constructed = true;
                    }
                    else {
                        created = null;
                        constructed = true;
                    }
                }
                finally {
                    if (!constructed) {
                        Module1.delete((void*)memory, 4uL);
                    }
                }
                this.m_ptr = created;
                this.m_cptr = created;
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Passes the four ints to gmp unchanged, with no range check on this side.
        /// </summary>
        public unsafe OnColor(int red, int green, int blue, int alpha)
        {
            unsafe {
                m_bDoDelete = true;
                ON_Color* created;
                ON_Color* memory = (ON_Color*)Module1.Allocate(4uL);
                bool constructed = false;
                try {
                    if (null != memory) {
                        created = Module1.gmp(memory, (int)red, (int)green, (int)blue, (int)alpha);
                        constructed = true;
                    }
                    else {
                        created = null;
                        constructed = true;
                    }
                }
                finally {
                    if (!constructed) {
                        Module1.delete((void*)memory, 4uL);
                    }
                }
                this.m_ptr = created;
                this.m_cptr = created;
            }
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Uses the three-channel gmp overload; this constructor supplies no alpha value.
        /// </summary>
        public unsafe OnColor(int red, int green, int blue)
        {
            unsafe {
                m_bDoDelete = true;
                ON_Color* created;
                ON_Color* memory = (ON_Color*)Module1.Allocate(4uL);
                bool constructed = false;
                try {
                    if (null != memory) {
                        created = Module1.gmp(memory, (int)red, (int)green, (int)blue);
                        constructed = true;
                    }
                    else {
                        created = null;
                        constructed = true;
                    }
                }
                finally {
                    if (!constructed) {
                        Module1.delete((void*)memory, 4uL);
                    }
                }
                this.m_ptr = created;
                this.m_cptr = created;
            }
            global::System.GC.KeepAlive(this);
        }

        protected unsafe OnColor(System.ValueType s) { m_ptr = null; m_cptr=null; }
        /// <summary>
        /// Borrowing form used for isConst pointers; disposal never frees them.
        /// </summary>
        internal unsafe OnColor(ON_Color* ptr, object owner) { m_cptr=ptr; m_ptr=null; m_bDoDelete=false;m_pOwnerObject = owner; }
        internal unsafe OnColor(ON_Color* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) { m_bDoDelete = handleDelete; m_ptr = ptr; m_cptr=ptr;m_pOwnerObject = null; }

        internal unsafe OnColor(ON_Color* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) { m_bDoDelete = handleDelete; m_ptr = ptr; m_cptr=ptr;m_pOwnerObject = owner; }
        internal virtual void ReleaseOwnership() { m_bDoDelete = false; }
        internal unsafe void SetPointers(ON_Color* cptr, ON_Color* ptr) { m_cptr=cptr; m_ptr=ptr; }
        protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) { m_bDoDelete=on; }
        protected void SetOwnerReference(object owner) { m_pOwnerObject = owner; }
        public unsafe IntPtr InternalPointer { get { IntPtr rc = new IntPtr(m_cptr); return rc; } }
        
        /// <summary>
        /// Frees an owned color with delete alone, with no separate call first, unlike OnCheckSum
        /// and OnUnitSystem.
        /// </summary>
        private unsafe void Destroy()
        {
            ON_Color* ptr;
            ptr = this.m_ptr;
            if (null != ptr && m_bDoDelete && !Module1.g_InShutDown) {
                Module1.delete((void*)ptr, 4uL);
            }
            m_bDoDelete = false;
            m_ptr=null;
            m_cptr=null;
            global::System.GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Finalizer-path release; fields are nulled so a later Destroy does nothing.
        /// </summary>
        private unsafe void DestroyFromFinalizer()          {
            ON_Color* ptr;
            ptr = m_ptr;
            if (null!=ptr && m_bDoDelete && !Module1.g_InShutDown) {
                Module1.delete((void*)ptr, 4uL);
            }
            m_bDoDelete = false;
            m_ptr = null;
            m_cptr=null;
            global::System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Zero gives null. isConst borrows and ignores doDelete; otherwise doDelete decides
        /// ownership.
        /// </summary>
        public static unsafe OnColor WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
            if (ptr == IntPtr.Zero) return null;
            if (isConst) return new OnColor((ON_Color*)(ptr.ToPointer()), owner);
            return new OnColor((ON_Color*)(ptr.ToPointer()), doDelete, owner);
        }

        public static unsafe OnColor WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
            if (ptr == IntPtr.Zero) return null;
            if (isConst) return new OnColor((ON_Color*)(ptr.ToPointer()), null);
            return new OnColor((ON_Color*)(ptr.ToPointer()), doDelete, null);
        }

        /// <summary>
        /// c is a copied value, so passing it by ref cannot change the caller's Color.
        /// </summary>
        public static OnColor FromColor(Color c) { return new OnColor(ref c); }

        /// <summary>
        /// Packs the color through Module1.hya. The same packed value drives Equals and ToString.
        /// </summary>
        public static unsafe implicit operator UInt32(OnColor arg) { return Module1.hya(arg.m_cptr); }

        /// <summary>
        /// The reads are ordered to fit Color.FromArgb(alpha, red, green, blue): gml, gmm, gmn and
        /// gmo are the same calls Alpha, Red, Green and Blue use.
        /// </summary>
        public static unsafe implicit operator Color(OnColor arg) { ON_Color* native; native=arg.m_cptr; return Color.FromArgb(Module1.gml(native), Module1.gmm(native), Module1.gmn(native), Module1.gmo(native)); }

        /// <summary>
        /// Uses the same mlq comparison as CompareTo but has no null branch, so arg1 must be an
        /// OnColor.
        /// </summary>
        public unsafe int Compare(IOnColor arg1)
        {
            ON_Color* tmparg1 = ((OnColor)arg1).m_cptr;
            int rc = Module1.mlq(m_cptr, tmparg1);
            global::System.GC.KeepAlive(this);
            return rc;
        }

        /// <summary>
        /// Each channel getter reads one value through m_cptr and keeps the wrapper alive across
        /// the native call.
        /// </summary>
        public unsafe int Red() {  int rc = Module1.gmm(m_cptr); global::System.GC.KeepAlive(this); return rc; }
        public unsafe int Green() {  int rc = Module1.gmn(m_cptr); global::System.GC.KeepAlive(this); return rc; }
        public unsafe int Blue() {  int rc = Module1.gmo(m_cptr); global::System.GC.KeepAlive(this); return rc; }
        public unsafe int Alpha() {  int rc = Module1.gml(m_cptr); global::System.GC.KeepAlive(this); return rc; }
        /// <summary>
        /// The fraction and the hue, saturation and value getters each forward one native read on
        /// m_cptr.
        /// </summary>
        public unsafe double FractionRed() {  double rc = Module1.mlp(m_cptr); global::System.GC.KeepAlive(this); return rc; }
        public unsafe double FractionGreen() {  double rc = Module1.mlo(m_cptr); global::System.GC.KeepAlive(this); return rc; } 
        public unsafe double FractionBlue() {  double rc = Module1.mln(m_cptr); global::System.GC.KeepAlive(this); return rc; } 
        public unsafe double FractionAlpha() {  double rc = Module1.mlm(m_cptr); global::System.GC.KeepAlive(this); return rc; }
        public unsafe double Hue() {  double rc = Module1.mlf(m_cptr); global::System.GC.KeepAlive(this); return rc; } 
        public unsafe double Saturation() {  double rc = Module1.mle(m_cptr); global::System.GC.KeepAlive(this); return rc; } 
        public unsafe double Value() {  double rc = Module1.mld(m_cptr); global::System.GC.KeepAlive(this); return rc; }
        /// <summary>
        /// Compares the packed value from hya with value bit for bit.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool Equals(UInt32 value) { UInt32 argb; argb = Module1.hya(m_cptr); global::System.GC.KeepAlive(this); return argb==value; }
        /// <summary>
        /// c.ToArgb returns int; the cast to UInt32 keeps its bits, so -1 becomes 0xFFFFFFFF before
        /// the compare.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool Equals(Color c) { UInt32 argb; argb = Module1.hya(m_cptr); UInt32 otherArgb; otherArgb = (UInt32)c.ToArgb(); global::System.GC.KeepAlive(this); return argb==otherArgb; }
        /// <summary>
        /// null gives false. Otherwise both packed values come from hya, and a non-OnColor argument
        /// throws InvalidCastException.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool Equals(IOnColor other) {  if (null == other) { return false; } else { OnColor other1 = (OnColor)other; UInt32 argb; UInt32 otherArgb; argb = Module1.hya(m_cptr); otherArgb = Module1.hya((other1).m_cptr); global::System.GC.KeepAlive(this); return argb==otherArgb; }}
        /// <summary>
        /// The packed value is cast to int without changing its bits, rebuilt as a Color, and
        /// formatted with Color.ToString.
        /// </summary>
        public override unsafe string ToString() { Color color; color=Color.FromArgb((int)Module1.hya(m_cptr)); global::System.GC.KeepAlive(this); return color.ToString(); }
        /// <summary>
        /// A null other compares as smaller, returning 1, so null sorts before any color; otherwise
        /// mlq decides.
        /// </summary>
        public virtual unsafe int CompareTo(IOnColor other) {  if (null == other) { return 1; } else { OnColor a = (OnColor)other; int rc = Module1.mlq(m_cptr, a.m_cptr); global::System.GC.KeepAlive(this); return rc; }}
        
        /// <summary>
        /// true runs Destroy, false runs DestroyFromFinalizer; both free only owned, non-null
        /// memory.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                this.Destroy();
            }
            else {
                this.DestroyFromFinalizer();
            }
        }

        /// <summary>
        /// A second call finds m_ptr null and only clears fields again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
} // end MIROZO.OpenNURBS
