/*
 * Wraps native OpenNURBS objects (Windows bitmaps, embedded bitmaps, instance references, revision
 * history and notes) in managed classes that each keep two native pointers. m_cptr is used for
 * every native call, while m_ptr is set only by constructors that receive a mutable object. The
 * WrapNativePointer factories choose the constructor: isConst picks the owner constructor, and
 * otherwise doDelete decides ownership. Each call passes m_cptr to a Module1 function and then
 * calls GC.KeepAlive(this). Dispose clears the pointers at each level before chaining to the base,
 * and the revision-history and notes classes free their own native allocation when they own it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnWindowsBitmap : OnBitmap, IOnWindowsBitmap
  {
    /// <summary>
    /// Mutable pointer, typed at this level so callers avoid casting from the base; null for
    /// wrappers built empty and after Dispose(true).
    /// </summary>
    internal unsafe ON_WindowsBitmap* m_ptr;
    /// <summary>
    /// Pointer used for every native call in this class; it must stay valid for as long as the
    /// wrapper is used.
    /// </summary>
    internal unsafe ON_WindowsBitmap* m_cptr;
    /// <summary>
    /// Builds a wrapper with both pointers null, leaving them to be set through SetPointers.
    /// </summary>
    protected unsafe OnWindowsBitmap(ValueType s) : base(s)
    {
      // bSuccess becomes true only as the last step of the try, so the finally block disposes the
      // base only if an exception escaped before that step.
      bool bSuccess = false;
      try
      {
        m_ptr = null;
        m_cptr = null;
        bSuccess = true;
      }
      finally
      {
        if( !bSuccess )
          base.Dispose(true);
      }
    }
    /// <summary>
    /// Updates this level and then the base with cast pointers; skipping the base call would leave
    /// OnBitmap pointing at a different native object than this class.
    /// </summary>
    internal unsafe void SetPointers(ON_WindowsBitmap* cptr, ON_WindowsBitmap* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((ON_Bitmap*)cptr, (ON_Bitmap*)ptr);
    }
    /// <summary>
    /// A zero pointer yields null rather than a wrapper. For a non-const pointer, doDelete is
    /// passed on to decide whether the wrapper deletes the object, and owner goes to the
    /// constructor in both cases.
    /// </summary>
    public static OnWindowsBitmap WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
    {
      unsafe
      {
        if( ptr==IntPtr.Zero )
          return null;
        // A const wrapper is built through the owner constructor, so it never
        // deletes.
        if( isConst )
          return new OnWindowsBitmap((ON_WindowsBitmap*)ptr.ToPointer(), owner);
        return new OnWindowsBitmap((ON_WindowsBitmap*)ptr.ToPointer(), doDelete, owner);
      }
    }
    /// <summary>
    /// Same choice as the overload above, with a null owner.
    /// </summary>
    public static OnWindowsBitmap WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      unsafe
      {
        if( ptr==IntPtr.Zero )
          return null;
        if( isConst )
          return new OnWindowsBitmap((ON_WindowsBitmap*)ptr.ToPointer(), null);
        return new OnWindowsBitmap((ON_WindowsBitmap*)ptr.ToPointer(), doDelete, null);
      }
    }
    /// <summary>
    /// Only arg1.m_ptr is read, so a const archive wrapper, whose m_ptr is null in the classes
    /// shown here, would pass null. arg1 itself is never reassigned here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool WriteCompressed(ref OnBinaryArchive arg1)
    {
        bool rc;
        ON_BinaryArchive* pArg1 = arg1.m_ptr;
        rc = Module1.ON_WindowsBitmap_WriteCompressed(m_cptr, pArg1);
        // Keeps the wrapper reachable until the native call returns, so a finalizer cannot release
        // the object behind m_cptr while the call still uses it.
        GC.KeepAlive(this);
        return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool WriteUncompressed(ref OnBinaryArchive arg1)
    {
        bool rc;
        ON_BinaryArchive* pArg1 = arg1.m_ptr;
        rc = Module1.ON_WindowsBitmap_WriteUncompressed(m_cptr, pArg1);
        GC.KeepAlive(this);
        return rc;
    }
    public unsafe int PaletteColorCount()
    {
        int rc = Module1.ON_WindowsBitmap_PaletteColorCount(m_cptr);
        GC.KeepAlive(this);
        return rc;
    }
    public unsafe int SizeofPalette()
    {
        int rc = Module1.ON_WindowsBitmap_SizeofPalette(m_cptr);
        GC.KeepAlive(this);
        return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsContiguous()
    {
        bool rc = Module1.ON_WindowsBitmap_IsContiguous(m_cptr);
        GC.KeepAlive(this);
        return rc;
    }
    /// <summary>
    /// On explicit disposal (A_0 true), this level clears its pointers first, and the finally block
    /// guarantees that the base still runs Dispose(true). On the false path nothing is cleared
    /// here, and only the base is told.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if( A_0 )
      {
        try
        {
          m_ptr = null;
          m_cptr = null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }
  /// <summary>
  /// Adds one more level to the hierarchy, whose m_ptr and m_cptr fields hide the OnWindowsBitmap
  /// fields of the same names.
  /// </summary>
  [Obsolete]
  public class OnWindowsBitmapEx : OnWindowsBitmap, IOnWindowsBitmapEx
  {
    /// <summary>
    /// Hides OnWindowsBitmap.m_ptr, so code at this level sees the ON_WindowsBitmapEx pointer, and
    /// base.m_ptr is needed to reach the other field.
    /// </summary>
    internal unsafe ON_WindowsBitmapEx* m_ptr;
    internal unsafe ON_WindowsBitmapEx* m_cptr;
    /// <summary>
    /// Read-only wrapper: only m_cptr is set at this level, so nothing here holds a mutable
    /// pointer.
    /// </summary>
    internal unsafe OnWindowsBitmapEx(ON_WindowsBitmapEx* ptr, Object owner) : base((ON_WindowsBitmap*)ptr, owner)
    {
      bool bSuccess = false;
      try
      {
        m_cptr = ptr;
        m_ptr = null;
        bSuccess = true;
      }
      finally
      {
        if( !bSuccess )
          base.Dispose(true);
      }
    }
    /// <summary>
    /// Owning wrapper: both pointers refer to the same object, and handleDelete travels to the base
    /// constructor unchanged.
    /// </summary>
    internal unsafe OnWindowsBitmapEx(ON_WindowsBitmapEx* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner) : base((ON_WindowsBitmap*)ptr, handleDelete, owner)
    {
      bool bSuccess = false;
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
        bSuccess = true;
      }
      finally
      {
        if( !bSuccess )
          base.Dispose(true);
      }
    }
    /// <summary>
    /// Passing ON_Bitmap* pointers makes base.SetPointers resolve to the OnBitmap overload, which
    /// bypasses OnWindowsBitmap.SetPointers. The two OnWindowsBitmap fields are therefore written
    /// directly first, so all three levels stay consistent.
    /// </summary>
    internal unsafe void SetPointers(ON_WindowsBitmapEx* cptr, ON_WindowsBitmapEx* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_WindowsBitmap*)cptr;
      base.m_ptr = (ON_WindowsBitmap*)ptr;
      base.SetPointers((ON_Bitmap*)cptr, (ON_Bitmap*)ptr);
    }
    /// <summary>
    /// isConst takes precedence: a const request ignores doDelete entirely.
    /// </summary>
    public static OnWindowsBitmapEx WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
    {
      unsafe
      {
        if( ptr==IntPtr.Zero )
          return null;
        if( isConst )
          return new OnWindowsBitmapEx((ON_WindowsBitmapEx*)ptr.ToPointer(), owner);
        return new OnWindowsBitmapEx((ON_WindowsBitmapEx*)ptr.ToPointer(), doDelete, owner);
      }
    }
    /// <summary>
    /// Overload without an owner, passing null to the constructors.
    /// </summary>
    public static OnWindowsBitmapEx WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      unsafe
      {
        if( ptr==IntPtr.Zero )
          return null;
        if( isConst )
          return new OnWindowsBitmapEx((ON_WindowsBitmapEx*)ptr.ToPointer(), null);
        return new OnWindowsBitmapEx((ON_WindowsBitmapEx*)ptr.ToPointer(), doDelete, null);
      }
    }
    /// <summary>
    /// Clears only the fields of this level before the base clears its own hidden fields, and the
    /// finally block keeps that chain running even if clearing fails.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if( A_0 )
      {
        try
        {
          m_ptr = null;
          m_cptr = null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }
  [Obsolete]
  public partial class OnEmbeddedBitmap : OnBitmap, IOnEmbeddedBitmap
  {
    /// <summary>
    /// Mutable pointer at this level; both it and m_cptr are null after Dispose(true).
    /// </summary>
    internal unsafe ON_EmbeddedBitmap* m_ptr;
    internal unsafe ON_EmbeddedBitmap* m_cptr;
    /// <summary>
    /// Empty wrapper with both pointers null, as in OnWindowsBitmap.
    /// </summary>
    protected unsafe OnEmbeddedBitmap(ValueType s) : base(s)
    {
      bool bSuccess = false;
      try
      {
        m_ptr = null;
        m_cptr = null;
        bSuccess = true;
      }
      finally
      {
        if( !bSuccess )
          base.Dispose(true);
      }
    }
    /// <summary>
    /// The cast to ON_Bitmap* keeps the OnBitmap level pointing at the same native object.
    /// </summary>
    internal unsafe void SetPointers(ON_EmbeddedBitmap* cptr, ON_EmbeddedBitmap* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((ON_Bitmap*)cptr, (ON_Bitmap*)ptr);
    }
    /// <summary>
    /// Zero gives null, and isConst picks the non-deleting owner constructor.
    /// </summary>
    public static OnEmbeddedBitmap WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
    {
      unsafe
      {
        if( ptr==IntPtr.Zero )
          return null;
        if( isConst )
          return new OnEmbeddedBitmap((ON_EmbeddedBitmap*)ptr.ToPointer(), owner);
        return new OnEmbeddedBitmap((ON_EmbeddedBitmap*)ptr.ToPointer(), doDelete, owner);
      }
    }
    public static OnEmbeddedBitmap WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      unsafe
      {
        if( ptr==IntPtr.Zero )
          return null;
        if( isConst )
          return new OnEmbeddedBitmap((ON_EmbeddedBitmap*)ptr.ToPointer(), null);
        return new OnEmbeddedBitmap((ON_EmbeddedBitmap*)ptr.ToPointer(), doDelete, null);
      }
    }
    /// <summary>
    /// Same disposal order as OnWindowsBitmap: clear this level, then base.Dispose(true) in
    /// finally.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if( A_0 )
      {
        try
        {
          m_ptr = null;
          m_cptr = null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }
  [Obsolete]
  public partial class OnInstanceRef : OnGeometry, IOnInstanceRef
  {
    /// <summary>
    /// Mutable pointer to the native instance reference; null when read-only or disposed.
    /// </summary>
    internal unsafe ON_InstanceRef* m_ptr;
    internal unsafe ON_InstanceRef* m_cptr;
    /// <summary>
    /// Empty wrapper; the OnGeometry base is disposed if this body fails.
    /// </summary>
    protected unsafe OnInstanceRef(ValueType s) : base(s)
    {
      bool bSuccess = false;
      try
      {
        m_ptr = null;
        m_cptr = null;
        bSuccess = true;
      }
      finally
      {
        if( !bSuccess )
          base.Dispose(true);
      }
    }
    /// <summary>
    /// Forwards the pointers as ON_Geometry* so the geometry base calls the same native object.
    /// </summary>
    internal unsafe void SetPointers(ON_InstanceRef* cptr, ON_InstanceRef* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }
    /// <summary>
    /// Zero gives null, a const request wraps without deletion, and otherwise doDelete decides
    /// ownership.
    /// </summary>
    public static OnInstanceRef WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
    {
      unsafe
      {
        if( ptr==IntPtr.Zero )
          return null;
        if( isConst )
          return new OnInstanceRef((ON_InstanceRef*)ptr.ToPointer(), owner);
        return new OnInstanceRef((ON_InstanceRef*)ptr.ToPointer(), doDelete, owner);
      }
    }
    public static OnInstanceRef WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      unsafe
      {
        if( ptr==IntPtr.Zero )
          return null;
        if( isConst )
          return new OnInstanceRef((ON_InstanceRef*)ptr.ToPointer(), null);
        return new OnInstanceRef((ON_InstanceRef*)ptr.ToPointer(), doDelete, null);
      }
    }
    /// <summary>
    /// The true path clears both pointers before the geometry base disposes; the false path only
    /// informs the base.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if( A_0 )
      {
        try
        {
          m_ptr = null;
          m_cptr = null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }
  [Obsolete]
  public partial class On3dmRevisionHistory : IOn3dmRevisionHistory, IDisposable
  {
    /// <summary>
    /// With no base class, this type manages ownership and disposal itself. It frees only through
    /// m_ptr, so a wrapper built with m_ptr null never frees its object.
    /// </summary>
    internal unsafe ON_3dmRevisionHistory* m_ptr;
    internal unsafe ON_3dmRevisionHistory* m_cptr;
    /// <summary>
    /// Held so that the owner stays reachable while this wrapper exists.
    /// </summary>
    internal Object m_pOwnerObject;
    /// <summary>
    /// Freeing happens only when this is true and m_ptr is non-null; it is set false after every
    /// disposal.
    /// </summary>
    internal bool m_bDoDelete;
    /// <summary>
    /// Allocates a raw block with Module1.Allocate and constructs the object in it with
    /// ON_3dmRevisionHistory_New. If Allocate returns null, rc is null and the wrapper holds null
    /// pointers but still claims deletion, which DisposeNative then skips because m_ptr is null.
    /// </summary>
    public unsafe On3dmRevisionHistory()
    {
      m_bDoDelete = true;
      ON_3dmRevisionHistory* rc;
      ON_3dmRevisionHistory* tmp0 = (ON_3dmRevisionHistory*)Module1.Allocate(96U);
      bool bSuccess = false;
      try
      {
        if (tmp0 != null)
        {
          rc = Module1.ON_3dmRevisionHistory_New(tmp0);
          bSuccess = true;
        }
        else
        {
          rc = null;
          bSuccess = true;
        }
      }
      finally
      {
        // The block is released only when construction threw; on success it belongs to the wrapper
        // through m_ptr. It is released with the same size that was allocated.
        if( !bSuccess )
          Module1.delete((void*)tmp0, 96U);
      }
      m_ptr = rc;
      m_cptr = rc;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// The cast requires other to be this concrete class and throws InvalidCastException otherwise.
    /// A null other fails when _other.m_cptr is read. The copy uses the source's m_cptr, so
    /// read-only wrappers can be copied too.
    /// </summary>
    public unsafe On3dmRevisionHistory(IOn3dmRevisionHistory other)
    {
      On3dmRevisionHistory _other = (On3dmRevisionHistory)other;
      m_bDoDelete = true;
      ON_3dmRevisionHistory* rc;
      ON_3dmRevisionHistory* ptr = _other.m_cptr;
      ON_3dmRevisionHistory* tmp1 = (ON_3dmRevisionHistory*)Module1.Allocate(96U);
      bool bSuccess = false;
      try
      {
        if (tmp1 != null)
        {
          rc = Module1.ON_3dmRevisionHistory_New(tmp1, ptr);
          bSuccess = true;
        }
        else
        {
          rc = null;
          bSuccess = true;
        }
      }
      finally
      {
        if( !bSuccess )
          Module1.delete((void*)tmp1, 96U);
      }
      m_ptr = rc;
      m_cptr = rc;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Leaves both pointers null and m_bDoDelete at its default false, so disposal does nothing
    /// until the pointers are set.
    /// </summary>
    protected unsafe On3dmRevisionHistory(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// Read-only wrapper: m_ptr is null and deletion is off, so disposal never frees this object.
    /// </summary>
    internal unsafe On3dmRevisionHistory(ON_3dmRevisionHistory* ptr, Object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Wraps a mutable pointer with no owner; handleDelete alone decides whether disposal frees it.
    /// </summary>
    internal unsafe On3dmRevisionHistory(ON_3dmRevisionHistory* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe On3dmRevisionHistory(ON_3dmRevisionHistory* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// After this call, disposal only clears the pointers and leaves the native object alive.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    /// <summary>
    /// Replaces both pointers without changing m_bDoDelete, so the existing ownership flag then
    /// applies to the new m_ptr.
    /// </summary>
    internal unsafe void SetPointers(ON_3dmRevisionHistory* cptr, ON_3dmRevisionHistory* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }
    protected void SetOwnerReference(Object owner)
    {
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Returns m_cptr, so read-only wrappers report their object too; after disposal it is
    /// IntPtr.Zero.
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        var rc = new IntPtr(m_cptr);
        return rc;
      }
    }
    /// <summary>
    /// Runs ON_3dmRevisionHistory_Delete, then releases the block with the allocation size. It
    /// skips both steps when Module1.g_InShutDown is set. Because the flag and both pointers are
    /// then cleared, a second Dispose finds m_ptr null and does nothing.
    /// </summary>
    private unsafe void DisposeNative()
    {
      ON_3dmRevisionHistory* pDelete = m_ptr;
      if( pDelete!=null && m_bDoDelete && !Module1.g_InShutDown )
      {
        var tmp0 = pDelete;
        Module1.ON_3dmRevisionHistory_Delete(tmp0);
        Module1.delete((void*)tmp0, 96U);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Same release steps as DisposeNative but without GC.SuppressFinalize; it runs when Dispose
    /// receives false.
    /// </summary>
    private unsafe void FinalizeNative()
    {
      ON_3dmRevisionHistory* pDelete = m_ptr;
      if( pDelete!=null && m_bDoDelete && !Module1.g_InShutDown )
      {
        var tmp0 = pDelete;
        Module1.ON_3dmRevisionHistory_Delete(tmp0);
        Module1.delete((void*)tmp0, 96U);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Zero gives null, isConst picks the non-deleting owner constructor, and otherwise doDelete
    /// sets ownership.
    /// </summary>
    public static unsafe On3dmRevisionHistory WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if( ptr==IntPtr.Zero )
        return null;
      if( isConst )
        return new On3dmRevisionHistory((ON_3dmRevisionHistory*)ptr.ToPointer(), owner);
      return new On3dmRevisionHistory((ON_3dmRevisionHistory*)ptr.ToPointer(), doDelete, owner);
    }
    public static unsafe On3dmRevisionHistory WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if( ptr==IntPtr.Zero )
        return null;
      if( isConst )
        return new On3dmRevisionHistory((ON_3dmRevisionHistory*)ptr.ToPointer(), null);
      return new On3dmRevisionHistory((ON_3dmRevisionHistory*)ptr.ToPointer(), doDelete, null);
    }
    /// <summary>
    /// new string(char*) copies the characters, so the returned string stays usable after the
    /// native object is freed.
    /// </summary>
    public unsafe string m_sCreatedBy
    {
      get
      {
        string rc = new string(Module1.ON_wString_Array((ON_wString*)m_cptr));
        GC.KeepAlive(this);
        return rc;
      }
    }
    /// <summary>
    /// The native result is compared with true, so only an exact true counts as valid.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid()
    {
      Boolean tmp0 = true;
      bool rc = tmp0 == Module1.ON_3dmRevisionHistory_IsValid(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Passes the archive's m_ptr and reports whether the native write returned true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Write(ref OnBinaryArchive arg1)
    {
      Boolean tmp0 = true;
      ON_BinaryArchive* pArg1 = arg1.m_ptr;
      bool rc = tmp0 == Module1.ON_3dmRevisionHistory_Write(m_cptr, pArg1);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Writes into the log through arg1.m_ptr; nothing is returned.
    /// </summary>
    public unsafe void Dump(ref OnTextLog arg1)
    {
      Module1.ON_3dmRevisionHistory_Dump(m_cptr, arg1.m_ptr);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// True selects DisposeNative, which also suppresses finalization; false selects
    /// FinalizeNative.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        DisposeNative();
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
  }
  [Obsolete("See Rhino.FileIO.File3dmNotes for equivalent functionality")]
  public partial class On3dmNotes : IOn3dmNotes, IDisposable
  {
    /// <summary>
    /// Mutable pointer, freed on disposal only when m_bDoDelete is true.
    /// </summary>
    internal unsafe ON_3dmNotes* m_ptr;
    internal unsafe ON_3dmNotes* m_cptr;
    /// <summary>
    /// Kept so the owner stays reachable for this wrapper's lifetime.
    /// </summary>
    internal Object m_pOwnerObject;
    internal bool m_bDoDelete;
    /// <summary>
    /// Same allocate-then-construct pattern as On3dmRevisionHistory, with a 32-byte block; a null
    /// allocation leaves both pointers null.
    /// </summary>
    public unsafe On3dmNotes()
    {
      m_bDoDelete = true;
      ON_3dmNotes* rc;
      ON_3dmNotes* tmp0 = (ON_3dmNotes*)Module1.Allocate(32U);
      bool bSuccess = false;
      try
      {
        if (tmp0 != null)
        {
          rc = Module1.ON_3dmNotes_New(tmp0);
          bSuccess = true;
        }
        else
        {
          rc = null;
          bSuccess = true;
        }
      }
      finally
      {
        // Releases the raw block only if ON_3dmNotes_New threw, with the size it was allocated
        // with.
        if( !bSuccess )
          Module1.delete((void*)tmp0, 32U);
      }
      m_ptr = rc;
      m_cptr = rc;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// other must be an On3dmNotes; the new object is constructed from other's m_cptr into a fresh
    /// owned block.
    /// </summary>
    public unsafe On3dmNotes(IOn3dmNotes other)
    {
      On3dmNotes _other = (On3dmNotes)other;
      m_bDoDelete = true;
      ON_3dmNotes* rc;
      ON_3dmNotes* ptr = _other.m_cptr;
      ON_3dmNotes* tmp1 = (ON_3dmNotes*)Module1.Allocate(32U);
      bool bSuccess = false;
      try
      {
        if (tmp1 != null)
        {
          rc = Module1.ON_3dmNotes_New(tmp1, ptr);
          bSuccess = true;
        }
        else
        {
          rc = null;
          bSuccess = true;
        }
      }
      finally
      {
        if( !bSuccess )
          Module1.delete((void*)tmp1, 32U);
      }
      m_ptr = rc;
      m_cptr = rc;
      GC.KeepAlive(this);
    }
    protected unsafe On3dmNotes(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// Read-only wrapper that never deletes, since m_ptr is null and m_bDoDelete is false.
    /// </summary>
    internal unsafe On3dmNotes(ON_3dmNotes* ptr, Object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    internal unsafe On3dmNotes(ON_3dmNotes* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe On3dmNotes(ON_3dmNotes* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Hands off deletion, so later disposal leaves the native notes alive.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    internal unsafe void SetPointers(ON_3dmNotes* cptr, ON_3dmNotes* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }
    protected void SetOwnerReference(Object owner)
    {
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Exposes m_cptr; it becomes IntPtr.Zero once the wrapper is disposed.
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        var rc = new IntPtr(m_cptr);
        return rc;
      }
    }
    /// <summary>
    /// Deletes and releases the 32-byte block only when the wrapper owns m_ptr and shutdown is not
    /// in progress, then clears everything so repeated calls are no-ops.
    /// </summary>
    private unsafe void DisposeNative()
    {
      ON_3dmNotes* pDelete = m_ptr;
      if( pDelete!=null && m_bDoDelete && !Module1.g_InShutDown )
      {
        var tmp0 = pDelete;
        Module1.ON_3dmNotes_Delete(tmp0);
        Module1.delete((void*)tmp0, 32U);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Same as DisposeNative except that it does not call GC.SuppressFinalize.
    /// </summary>
    private unsafe void FinalizeNative()
    {
      ON_3dmNotes* pDelete = m_ptr;
      if( pDelete!=null && m_bDoDelete && !Module1.g_InShutDown )
      {
        var tmp0 = pDelete;
        Module1.ON_3dmNotes_Delete(tmp0);
        Module1.delete((void*)tmp0, 32U);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }
    public static unsafe On3dmNotes WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if( ptr==IntPtr.Zero )
        return null;
      if( isConst )
        return new On3dmNotes((ON_3dmNotes*)ptr.ToPointer(), owner);
      return new On3dmNotes((ON_3dmNotes*)ptr.ToPointer(), doDelete, owner);
    }
    public static unsafe On3dmNotes WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if( ptr==IntPtr.Zero )
        return null;
      if( isConst )
        return new On3dmNotes((ON_3dmNotes*)ptr.ToPointer(), null);
      return new On3dmNotes((ON_3dmNotes*)ptr.ToPointer(), doDelete, null);
    }
    /// <summary>
    /// Copies the native characters into a new managed string on every read.
    /// </summary>
    public unsafe string m_notes
    {
      get
      {
        string rc = new string(Module1.ON_wString_Array((ON_wString*)m_cptr));
        GC.KeepAlive(this);
        return rc;
      }
    }
    /// <summary>
    /// True only when the native validity check returns exactly true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid()
    {
      Boolean tmp0 = true;
      bool rc = tmp0 == Module1.ON_3dmNotes_IsValid(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Write(ref OnBinaryArchive arg1)
    {
      Boolean tmp0 = true;
      ON_BinaryArchive* pArg1 = arg1.m_ptr;
      bool rc = tmp0 == Module1.ON_3dmNotes_Write(m_cptr, pArg1);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Dumps through arg1.m_ptr, then keeps this wrapper alive past the call.
    /// </summary>
    public unsafe void Dump(ref OnTextLog arg1)
    {
      Module1.ON_3dmNotes_Dump(m_cptr, arg1.m_ptr);
      GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        DisposeNative();
      }
      else
      {
        FinalizeNative();
      }
    }
    /// <summary>
    /// Runs DisposeNative through Dispose(true), then suppresses finalization of this wrapper.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
