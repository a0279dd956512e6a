/*
 * Wraps three native settings objects of a 3dm model as managed classes that share one ownership
 * pattern: the application record, the file properties, and the units and tolerances. Each wrapper
 * holds m_cptr, which every read and native call uses, and m_ptr, which is set only when the
 * wrapper may delete the object; m_bDoDelete decides whether it does. Copy constructors allocate
 * native memory and run the native copy constructor. Internal constructors and WrapNativePointer
 * adopt an existing pointer, either as a read-only view or with chosen ownership. Dispose frees
 * the object only when m_ptr is set, deletion is allowed and g_InShutDown is false, then clears
 * both pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using MIROZO.Rhino;
namespace MIROZO.OpenNURBS
{
  [Obsolete()]
  public partial class On3dmApplication : IOn3dmApplication, IDisposable
  {
    /// <summary>
    /// Pointer used for deletion; it is null in read-only wrappers, so DisposeImpl skips them.
    /// </summary>
    unsafe internal ON_3dmApplication* m_ptr;
    /// <summary>
    /// Pointer used by every accessor, native call and InternalPointer; the protected ValueType
    /// constructor leaves it null.
    /// </summary>
    unsafe internal ON_3dmApplication* m_cptr;
    /// <summary>
    /// Keeps the owning managed object reachable while this wrapper points into native memory it
    /// controls; nothing here reads it.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// True when Dispose must destroy and free m_ptr; disposal clears it, so a second Dispose frees
    /// nothing.
    /// </summary>
    internal bool m_bDoDelete;
    /// <summary>
    /// Allocates 24 bytes and runs the native default constructor in them, then nulls rh_new_obj so
    /// that the finally block frees the block only if the constructor threw. If Allocate returns
    /// null, both pointers end up null.
    /// </summary>
    public unsafe On3dmApplication() { m_bDoDelete = true; ON_3dmApplication* rh_new_obj = (ON_3dmApplication*)Module1.Allocate(24); try { if (rh_new_obj != null) { m_ptr = Module1.ON_3dmApplication_ctor(rh_new_obj); rh_new_obj = null; } else m_ptr = null; } finally { if (rh_new_obj != null) Module1.@delete(rh_new_obj, 24); }  m_cptr = m_ptr; GC.KeepAlive(this);   }

    /// <summary>
    /// Uses the same allocation pattern to copy the native object behind other. A non-null other
    /// must be an On3dmApplication, or the cast throws InvalidCastException. A null other throws
    /// NullReferenceException at og.m_cptr inside the try, and the finally block then frees the
    /// fresh allocation.
    /// </summary>
    public unsafe On3dmApplication(IOn3dmApplication other) { On3dmApplication og = (On3dmApplication)other; m_bDoDelete = true; ON_3dmApplication* rh_new_obj = (ON_3dmApplication*)Module1.Allocate(24); try { if (rh_new_obj != null) { m_ptr = Module1.ON_3dmApplication_ctor(rh_new_obj, og.m_cptr); rh_new_obj = null; } else m_ptr = null; } finally { if (rh_new_obj != null) Module1.@delete(rh_new_obj, 24); }  m_cptr = m_ptr; GC.KeepAlive(this);   }

    /// <summary>
    /// Leaves both pointers null and m_bDoDelete false, so Dispose does nothing unless SetPointers
    /// and SetDoDeleteFlag are called later.
    /// </summary>
    unsafe protected On3dmApplication(ValueType s) { m_ptr = null; m_cptr = null; }

    /// <summary>
    /// Read-only view: only m_cptr is set, so reads work but Dispose never deletes the object, and
    /// owner stays reachable.
    /// </summary>
    unsafe internal On3dmApplication(ON_3dmApplication* ptr, object owner) { m_cptr = ptr; m_ptr = null; m_bDoDelete = false; m_pOwnerObject = owner; }

    /// <summary>
    /// Sets both pointers, so Dispose deletes the object exactly when handleDelete is true.
    /// </summary>
    unsafe internal On3dmApplication(ON_3dmApplication* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) { m_bDoDelete = handleDelete; this.m_ptr = ptr; m_cptr = ptr; m_pOwnerObject = null; }

    /// <summary>
    /// Same as the previous constructor, and also keeps owner reachable.
    /// </summary>
    unsafe internal On3dmApplication(ON_3dmApplication* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) { m_bDoDelete = handleDelete; this.m_ptr = ptr; m_cptr = ptr; m_pOwnerObject = owner; }

    /// <summary>
    /// m_ptr stays set, but DisposeImpl will skip deletion from now on.
    /// </summary>
    internal virtual void ReleaseOwnership() { m_bDoDelete = false; }

    /// <summary>
    /// Replaces both pointers without touching m_bDoDelete; a null ptr makes the wrapper
    /// non-deleting whatever the flag says.
    /// </summary>
    unsafe internal void SetPointers(ON_3dmApplication* cptr, ON_3dmApplication* ptr) { m_cptr = cptr; m_ptr = ptr; }

    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) { m_bDoDelete = on; }
    protected void SetOwnerReference(object owner) { m_pOwnerObject = owner; }

    /// <summary>
    /// Returns IntPtr.Zero after Dispose or for an object built by the ValueType constructor.
    /// </summary>
    unsafe public IntPtr InternalPointer { get { IntPtr rc = new IntPtr(m_cptr); return rc; } }

    /// <summary>
    /// Runs the native destructor, then frees 24 bytes, the same size given to Allocate. While
    /// g_InShutDown is set nothing is freed, yet the pointers are still cleared, so a repeated call
    /// is harmless.
    /// </summary>
    unsafe private void DisposeImpl() { ON_3dmApplication* ptr = m_ptr; if (ptr!=null && m_bDoDelete && !Module1.g_InShutDown) { ON_3dmApplication* _ptr = ptr; Module1.ON_3dmApplication_Dtor(_ptr); Module1.@delete(_ptr, 24); } m_bDoDelete = false;  m_ptr = null; m_cptr = null; GC.SuppressFinalize(this); GC.KeepAlive(this); }// DisposeImpl()
    /// <summary>
    /// Same as DisposeImpl without GC.SuppressFinalize; used on the disposing == false path.
    /// </summary>
    unsafe private void DisposeImplFinalize() { ON_3dmApplication* ptr = m_ptr; if (ptr!=null && m_bDoDelete && !Module1.g_InShutDown) { ON_3dmApplication* _ptr = ptr; Module1.ON_3dmApplication_Dtor(_ptr); Module1.@delete(_ptr, 24); } m_bDoDelete = false;  m_ptr = null; m_cptr = null; GC.KeepAlive(this); }// DisposeImplFinalize()

    /// <summary>
    /// Returns null for a zero pointer. With isConst the doDelete argument is ignored, owner is
    /// kept, and the wrapper is read-only and never deletes.
    /// </summary>
    unsafe public static On3dmApplication WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) { if (ptr == IntPtr.Zero) return null; if (isConst) return new On3dmApplication( (ON_3dmApplication*)ptr.ToPointer(), owner); return new On3dmApplication( (ON_3dmApplication*)ptr.ToPointer(), doDelete, owner); }
    /// <summary>
    /// Same as the overload above with a null owner, so a read-only wrapper made here keeps nothing
    /// alive and the caller must keep the native object valid.
    /// </summary>
    unsafe public static On3dmApplication WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) { if (ptr == IntPtr.Zero) return null; if (isConst) return new On3dmApplication( (ON_3dmApplication*)ptr.ToPointer(), null); return new On3dmApplication( (ON_3dmApplication*)ptr.ToPointer(), doDelete, null); }

    //! Name of the application that saved the 3dm archive.

    unsafe public String m_application_name { get { string rc = new string(Module1.ON_wString_ConstPointer((ON_wString*)m_cptr)); GC.KeepAlive(this); return rc; } }

    /// <summary>
    /// GC.KeepAlive keeps this wrapper, and with it the native object, from being finalized before
    /// the native check returns.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool IsValid() { bool rc = (bool)true == Module1.ON_3dmApplication_IsValid(m_cptr); GC.KeepAlive(this); return rc; }

    /// <summary>
    /// Passes the archive's native pointer and returns the native success flag; arg1 is only read
    /// for its m_ptr.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool Write(ref OnBinaryArchive arg1) { ON_BinaryArchive* a1 = arg1.m_ptr; bool rc = (bool)true == Module1.ON_3dmApplication_Write(m_cptr, a1); GC.KeepAlive(this);return rc; }
    /// <summary>
    /// Sends a readable description of the native object to the text log's native pointer.
    /// </summary>
    unsafe public void Dump(ref OnTextLog arg1) { Module1.ON_3dmApplication_Dump(m_cptr, arg1.m_ptr); GC.KeepAlive(this); }

    /// <summary>
    /// disposing is true when called from Dispose() and false otherwise; both paths end with null
    /// pointers and m_bDoDelete false.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { if (disposing) DisposeImpl(); else DisposeImplFinalize(); }// Dispose
    /// <summary>
    /// DisposeImpl has already suppressed finalization; this repeats it and has no further effect.
    /// </summary>
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
  }//On3dmApplication

  [Obsolete()]
  public partial class On3dmProperties : IOn3dmProperties, IDisposable
  {
    /// <summary>
    /// Same ownership fields as On3dmApplication; here the native block is 512 bytes.
    /// </summary>
    unsafe internal ON_3dmProperties* m_ptr;
    unsafe internal ON_3dmProperties* m_cptr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;
    /// <summary>
    /// No default constructor is declared, so a new owned instance can only copy another
    /// On3dmProperties. The cast and null rules match On3dmApplication's copy constructor.
    /// </summary>
    public unsafe On3dmProperties(IOn3dmProperties other) { On3dmProperties og = (On3dmProperties)other; m_bDoDelete = true; ON_3dmProperties* rh_new_obj = (ON_3dmProperties*)Module1.Allocate(512); try { if (rh_new_obj != null) { m_ptr = Module1.ON_3dmProperties_ctor(rh_new_obj, og.m_cptr); rh_new_obj = null; } else m_ptr = null; } finally { if (rh_new_obj != null) Module1.@delete(rh_new_obj, 512); }  m_cptr = m_ptr; GC.KeepAlive(this);   }

    unsafe protected On3dmProperties(ValueType s) { m_ptr = null; m_cptr = null; }

    /// <summary>
    /// Read-only view; the revision history accessor below builds its wrapper through the matching
    /// constructor with this as owner.
    /// </summary>
    unsafe internal On3dmProperties(ON_3dmProperties* ptr, object owner) { m_cptr = ptr; m_ptr = null; m_bDoDelete = false; m_pOwnerObject = owner; }

    unsafe internal On3dmProperties(ON_3dmProperties* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) { m_bDoDelete = handleDelete; this.m_ptr = ptr; m_cptr = ptr; m_pOwnerObject = null; }

    unsafe internal On3dmProperties(ON_3dmProperties* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) { m_bDoDelete = handleDelete; this.m_ptr = ptr; m_cptr = ptr; m_pOwnerObject = owner; }

    /// <summary>
    /// Dispose leaves the native object alive once ownership is released.
    /// </summary>
    internal virtual void ReleaseOwnership() { m_bDoDelete = false; }

    unsafe internal void SetPointers(ON_3dmProperties* cptr, ON_3dmProperties* ptr) { m_cptr = cptr; m_ptr = ptr; }

    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) { m_bDoDelete = on; }
    protected void SetOwnerReference(object owner) { m_pOwnerObject = owner; }

    unsafe public IntPtr InternalPointer { get { IntPtr rc = new IntPtr(m_cptr); return rc; } }

    /// <summary>
    /// The 512 bytes freed here must match the size passed to Allocate in the copy constructor.
    /// </summary>
    unsafe private void DisposeImpl() { ON_3dmProperties* ptr = m_ptr; if (ptr!=null && m_bDoDelete && !Module1.g_InShutDown) { ON_3dmProperties* _ptr = ptr; Module1.ON_3dmProperties_Dtor(_ptr); Module1.@delete(_ptr, 512); } m_bDoDelete = false;  m_ptr = null; m_cptr = null; GC.SuppressFinalize(this); GC.KeepAlive(this); }// DisposeImpl()
    unsafe private void DisposeImplFinalize() { ON_3dmProperties* ptr = m_ptr; if (ptr!=null && m_bDoDelete && !Module1.g_InShutDown) { ON_3dmProperties* _ptr = ptr; Module1.ON_3dmProperties_Dtor(_ptr); Module1.@delete(_ptr, 512); } m_bDoDelete = false;  m_ptr = null; m_cptr = null; GC.KeepAlive(this); }// DisposeImplFinalize()

    unsafe public static On3dmProperties WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) { if (ptr == IntPtr.Zero) return null; if (isConst) return new On3dmProperties( (ON_3dmProperties*)ptr.ToPointer(), owner); return new On3dmProperties( (ON_3dmProperties*)ptr.ToPointer(), doDelete, owner); }
    /// <summary>
    /// Overload without an owner; a null pointer yields null.
    /// </summary>
    unsafe public static On3dmProperties WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) { if (ptr == IntPtr.Zero) return null; if (isConst) return new On3dmProperties( (ON_3dmProperties*)ptr.ToPointer(), null); return new On3dmProperties( (ON_3dmProperties*)ptr.ToPointer(), doDelete, null); }

    //! Version, modification history, and comments
    unsafe IOn3dmRevisionHistory IOn3dmProperties.m_RevisionHistory { get { return new On3dmRevisionHistory((ON_3dmRevisionHistory*)(m_cptr), this); } }

    /// <summary>
    /// Returns the native success flag for writing the properties into the archive.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool Write(ref OnBinaryArchive arg1) { ON_BinaryArchive* a1 = arg1.m_ptr; bool rc = (bool)true == Module1.ON_3dmProperties_Write(m_cptr, a1); GC.KeepAlive(this);return rc; }
    /// <summary>
    /// Writes the properties' description through the text log's native pointer.
    /// </summary>
    unsafe public void Dump(ref OnTextLog arg1) { Module1.ON_3dmProperties_Dump(m_cptr, arg1.m_ptr); GC.KeepAlive(this); }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { if (disposing) DisposeImpl(); else DisposeImplFinalize(); }// Dispose
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
  }//On3dmProperties

  [Obsolete()]
  public partial class On3dmUnitsAndTolerances : IOn3dmUnitsAndTolerances, IDisposable
  {
    /// <summary>
    /// Same ownership fields again; here the native block is 56 bytes.
    /// </summary>
    unsafe internal ON_3dmUnitsAndTolerances* m_ptr;
    unsafe internal ON_3dmUnitsAndTolerances* m_cptr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;
    /// <summary>
    /// Copy constructor only, with the same allocation, cast and null rules as the other classes.
    /// </summary>
    public unsafe On3dmUnitsAndTolerances(IOn3dmUnitsAndTolerances other) { On3dmUnitsAndTolerances og = (On3dmUnitsAndTolerances)other; m_bDoDelete = true; ON_3dmUnitsAndTolerances* rh_new_obj = (ON_3dmUnitsAndTolerances*)Module1.Allocate(56); try { if (rh_new_obj != null) { m_ptr = Module1.ON_3dmUnitsAndTolerances_ctor(rh_new_obj, og.m_cptr); rh_new_obj = null; } else m_ptr = null; } finally { if (rh_new_obj != null) Module1.@delete(rh_new_obj, 56); }  m_cptr = m_ptr; GC.KeepAlive(this);   }

    unsafe protected On3dmUnitsAndTolerances(ValueType s) { m_ptr = null; m_cptr = null; }

    /// <summary>
    /// Read-only view; the unit system accessor below wraps m_cptr with this as owner so that this
    /// object stays reachable.
    /// </summary>
    unsafe internal On3dmUnitsAndTolerances(ON_3dmUnitsAndTolerances* ptr, object owner) { m_cptr = ptr; m_ptr = null; m_bDoDelete = false; m_pOwnerObject = owner; }

    unsafe internal On3dmUnitsAndTolerances(ON_3dmUnitsAndTolerances* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) { m_bDoDelete = handleDelete; this.m_ptr = ptr; m_cptr = ptr; m_pOwnerObject = null; }

    unsafe internal On3dmUnitsAndTolerances(ON_3dmUnitsAndTolerances* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) { m_bDoDelete = handleDelete; this.m_ptr = ptr; m_cptr = ptr; m_pOwnerObject = owner; }

    internal virtual void ReleaseOwnership() { m_bDoDelete = false; }

    unsafe internal void SetPointers(ON_3dmUnitsAndTolerances* cptr, ON_3dmUnitsAndTolerances* ptr) { m_cptr = cptr; m_ptr = ptr; }

    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) { m_bDoDelete = on; }
    protected void SetOwnerReference(object owner) { m_pOwnerObject = owner; }

    unsafe public IntPtr InternalPointer { get { IntPtr rc = new IntPtr(m_cptr); return rc; } }

    /// <summary>
    /// Frees 56 bytes, matching the allocation, and does so only when this wrapper owns m_ptr.
    /// </summary>
    unsafe private void DisposeImpl() { ON_3dmUnitsAndTolerances* ptr = m_ptr; if (ptr!=null && m_bDoDelete && !Module1.g_InShutDown) { ON_3dmUnitsAndTolerances* _ptr = ptr; Module1.ON_3dmUnitsAndTolerances_Dtor(_ptr); Module1.@delete(_ptr, 56); } m_bDoDelete = false;  m_ptr = null; m_cptr = null; GC.SuppressFinalize(this); GC.KeepAlive(this); }// DisposeImpl()
    unsafe private void DisposeImplFinalize() { ON_3dmUnitsAndTolerances* ptr = m_ptr; if (ptr!=null && m_bDoDelete && !Module1.g_InShutDown) { ON_3dmUnitsAndTolerances* _ptr = ptr; Module1.ON_3dmUnitsAndTolerances_Dtor(_ptr); Module1.@delete(_ptr, 56); } m_bDoDelete = false;  m_ptr = null; m_cptr = null; GC.KeepAlive(this); }// DisposeImplFinalize()

    unsafe public static On3dmUnitsAndTolerances WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) { if (ptr == IntPtr.Zero) return null; if (isConst) return new On3dmUnitsAndTolerances( (ON_3dmUnitsAndTolerances*)ptr.ToPointer(), owner); return new On3dmUnitsAndTolerances( (ON_3dmUnitsAndTolerances*)ptr.ToPointer(), doDelete, owner); }
    /// <summary>
    /// Same zero-pointer and isConst rules as the overload above, with no owner kept.
    /// </summary>
    unsafe public static On3dmUnitsAndTolerances WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) { if (ptr == IntPtr.Zero) return null; if (isConst) return new On3dmUnitsAndTolerances( (ON_3dmUnitsAndTolerances*)ptr.ToPointer(), null); return new On3dmUnitsAndTolerances( (ON_3dmUnitsAndTolerances*)ptr.ToPointer(), doDelete, null); }

    //! Parameters that define model geometry element sizes and absolute tolerances
    unsafe IOnUnitSystem IOn3dmUnitsAndTolerances.m_unit_system { get { return new OnUnitSystem((ON_UnitSystem*)(m_cptr), this); } }

    /// <summary>
    /// Returns the native write result directly.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool Write(ref OnBinaryArchive arg1) { ON_BinaryArchive* a1 = arg1.m_ptr; bool rc = Module1.ON_3dmUnitsAndTolerances_Write(m_cptr, a1); GC.KeepAlive(this);return rc; }
    /// <summary>
    /// Writes a readable description through the text log's native pointer.
    /// </summary>
    unsafe public void Dump(ref OnTextLog arg1) { Module1.ON_3dmUnitsAndTolerances_Dump(m_cptr, arg1.m_ptr); GC.KeepAlive(this); }
    /// <summary>
    /// The enum cast keeps the integer value of arg1, so the result is right only if both enums
    /// number their units alike. The native scale is returned unchanged.
    /// </summary>
    unsafe public double Scale(IOn.unit_system arg1) { double rc = Module1.ON_3dmUnitsAndTolerances_Scale(m_cptr, (ON.LengthUnitSystem)arg1); GC.KeepAlive(this);return rc; }

    /// <summary>
    /// Routes to DisposeImpl or DisposeImplFinalize; neither deletes non-owned objects.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { if (disposing) DisposeImpl(); else DisposeImplFinalize(); }// Dispose
    /// <summary>
    /// Disposing twice is harmless because the first call clears the pointers and m_bDoDelete.
    /// </summary>
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
  }//On3dmUnitsAndTolerances
}
