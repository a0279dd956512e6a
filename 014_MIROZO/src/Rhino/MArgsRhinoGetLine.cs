using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
  // If you don't want to use IDisposable... just call Dispose() yourself.
  /// <summary>Wrapper for CArgsRhinoGetLine</summary>
  [System.Obsolete("See Rhino.Input.Custom.GetLine for equivalent functionality")]
  public class MArgsRhinoGetLine : IArgsRhinoGetLine, IDisposable
    {
    /// <summary>
    /// Only a non-null m_ptr together with m_bDoDelete lets disposal destroy and free the native
    /// object; ConstPointer alone is never freed.
    /// </summary>
    internal unsafe CArgsRhinoGetLine* m_ptr; // Must make sure that Dispose() sets m_ptr=0 when m_bDoDelete==true;
    /// <summary>
    /// All getters read through this pointer, so a wrapper built over a borrowed pointer can read
    /// while m_ptr stays zero and nothing is freed.
    /// </summary>
    internal unsafe CArgsRhinoGetLine* ConstPointer;
    /// <summary>
    /// Holding the owner here keeps it reachable for as long as this wrapper lives, so the owner
    /// cannot be collected and free the native object this wrapper borrows.
    /// </summary>
    internal object m_pOwnerObject; //override in derived types and hold reference to owner to keep it alive for garbage collector
    internal bool m_bDoDelete;
    /// <summary>
    /// Allocates 640 bytes of native memory and runs the native constructor in it; this wrapper
    /// owns the result and frees it on dispose.
    /// </summary>
    public unsafe MArgsRhinoGetLine()
    {
      m_bDoDelete = true;
      CArgsRhinoGetLine* ptr;
      // The size must match the size passed to delete, both here and in the dispose paths.
      CArgsRhinoGetLine* memory = (CArgsRhinoGetLine*) UnsafeNativeMethods.@new(640);
      bool constructed = false;
      try
      {
        // If allocation returns null, both pointers stay null and every later getter gets a null
        // native pointer.
        if (memory != null)
        {
          ptr = UnsafeNativeMethods.CArgsRhinoGetLine_Construct(memory);
        }
        else
        {
          ptr = null;
        }
        constructed = true;
      }
      finally
      {
        // Only when the native constructor throws is the raw block returned, so a half-built
        // object is never left allocated.
        if (!constructed) UnsafeNativeMethods.delete(memory, 640);
      }
      m_ptr = ptr;
      ConstPointer = ptr;
      // Keeps this instance alive until both pointers are stored, so a finalizer cannot run
      // against a half-set wrapper.
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Copy constructor: the native copy constructor fills a fresh 640-byte block, which this
    /// wrapper then owns. The cast throws InvalidCastException unless other is an
    /// MArgsRhinoGetLine, and other must not be null.
    /// </summary>
    public unsafe MArgsRhinoGetLine(IArgsRhinoGetLine other)
    {
      var other2 = (MArgsRhinoGetLine)other;
      m_bDoDelete = true;
      CArgsRhinoGetLine* _ret;
      CArgsRhinoGetLine* source = other2.ConstPointer;
      CArgsRhinoGetLine* memory = (CArgsRhinoGetLine*) UnsafeNativeMethods.@new(640);
      bool constructed = false;
      try
      {
        if (memory != null)
        {
          _ret = UnsafeNativeMethods.CArgsRhinoGetLine_Construct(memory, source);
        }
        else
        {
          _ret = null;
        }
        constructed = true;
      }
      finally
      {
        if (!constructed) UnsafeNativeMethods.delete(memory, 640);
      }
      m_ptr = _ret;
      ConstPointer = _ret;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Leaves both pointers zero and m_bDoDelete false, so a derived type must call SetPointers and
    /// SetDoDeleteFlag itself before the wrapper is usable or owning.
    /// </summary>
    protected unsafe MArgsRhinoGetLine(ValueType s) {  m_ptr = (CArgsRhinoGetLine*) IntPtr.Zero; ConstPointer = (CArgsRhinoGetLine*) IntPtr.Zero; }
    /// <summary>
    /// Borrowing wrapper: m_ptr stays zero, so disposing it never frees the native object; owner
    /// keeps the real holder alive.
    /// </summary>
    internal unsafe MArgsRhinoGetLine(CArgsRhinoGetLine* ptr, object owner)
    {
      ConstPointer = ptr;
      m_ptr = (CArgsRhinoGetLine*)IntPtr.Zero;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// With handleDelete true, this wrapper takes ownership and frees the pointer on dispose; with
    /// false it only borrows it.
    /// </summary>
    internal unsafe MArgsRhinoGetLine(CArgsRhinoGetLine* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe MArgsRhinoGetLine(CArgsRhinoGetLine* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// After this call the native object outlives the wrapper, and whoever took it over must free
    /// it.
    /// </summary>
    internal virtual void ReleaseOwnership() {m_bDoDelete = false;}
    /// <summary>
    /// The caller keeps both pointers consistent; m_ptr decides what is freed, so setting it to a
    /// borrowed pointer while m_bDoDelete is true would free memory this wrapper does not own.
    /// </summary>
    internal unsafe void SetPointers(CArgsRhinoGetLine* cptr, CArgsRhinoGetLine* ptr)
    {
      ConstPointer = cptr;
      m_ptr = ptr;
    }
    protected void SetDoDeleteFlag(bool on) { m_bDoDelete = on;}
    protected void SetOwnerReference(object owner) { m_pOwnerObject = owner; }
    /// <summary>This value is for INTERNAL USE ONLY and is subject to change.  It could be used for
    /// quick, temporary interop but should never be persisted.</summary>
    public unsafe IntPtr InternalPointer
    {
      get { return new IntPtr(ConstPointer); }
    }
    /// <summary>
    /// Explicit-dispose path. Native memory is freed only when owned, and not during shutdown, when
    /// native teardown may already have happened. Fields are cleared afterwards, so a second
    /// Dispose does nothing.
    /// </summary>
    unsafe void DisposeFinalizeMember()
    {
      CArgsRhinoGetLine* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        CArgsRhinoGetLine* ptr1 = ptr;
        UnsafeNativeMethods.CArgsRhinoGetLine_Destruct(ptr1);
        UnsafeNativeMethods.delete(ptr1, 640);
      }
      m_bDoDelete = false;
      m_ptr = (CArgsRhinoGetLine*) IntPtr.Zero;
      ConstPointer = (CArgsRhinoGetLine*) IntPtr.Zero;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Finalizer path: same release as explicit dispose, but it does not call SuppressFinalize
    /// because finalization is already under way.
    /// </summary>
    unsafe void DVDisposeFinalizeMember()
    {
      CArgsRhinoGetLine* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !(UnsafeNativeMethods.g_InShutDown))
      {
        CArgsRhinoGetLine* ptr1 = ptr;
        UnsafeNativeMethods.CArgsRhinoGetLine_Destruct(ptr1);
        UnsafeNativeMethods.delete(ptr1, 640);
      }
      m_bDoDelete = false;
      m_ptr = (CArgsRhinoGetLine*) IntPtr.Zero;
      ConstPointer = (CArgsRhinoGetLine*) IntPtr.Zero;
      GC.KeepAlive(this);
    }
    /// <summary>Create managed or unmanaged wrapper class</summary>
    /// <param name="ptr">Native pointer to source object</param>
    /// <param name="isConst">
    ///   If pointer is const then the returned wrapper neither owns nor deletes it.
    /// </param>
    /// <param name="doDelete">
    ///   Should the unmanaged memory be deleted when the C# instance is
    ///   garbage collected? Typically false unless the constructor takes no arguments
    /// </param>
    /// <param name="owner">
    /// Another C# object that is referenced by this instance. The reference will be held
    /// in m_pOwnerObject which will keep an existing reference to the object from being
    /// garbaged collected.
    /// </param>
    public static unsafe MArgsRhinoGetLine WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      // A zero pointer yields null rather than a wrapper around nothing.
      if(ptr == IntPtr.Zero) return null;
      if (isConst)
      {
        // A const pointer ignores doDelete and always gives a non-owning
        // wrapper.
        return new MArgsRhinoGetLine((CArgsRhinoGetLine*) ptr.ToPointer(), owner);
      }
      return new MArgsRhinoGetLine((CArgsRhinoGetLine*) ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>Create managed or unmanaged wrapper class</summary>
    /// <param name="ptr">Native pointer to source object</param>
    /// <param name="isConst">
    ///   If pointer is const then the returned wrapper neither owns nor deletes it.
    /// </param>
    /// <param name="doDelete">
    ///   Should the unmanaged memory be deleted when the C# instance is
    ///   garbage collected? Typically false unless the constructor takes no arguments
    /// </param>
    public static unsafe MArgsRhinoGetLine WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if(ptr == IntPtr.Zero) return null;
      if (isConst)
      {
        return new MArgsRhinoGetLine((CArgsRhinoGetLine*) ptr.ToPointer(), null);
      }
      return new MArgsRhinoGetLine((CArgsRhinoGetLine*) ptr.ToPointer(), doDelete);
    }
    public unsafe String FirstPointPrompt()
    {
      // The native call returns a character pointer; new String copies it, so the result stays
      // valid after this wrapper is disposed.
      String ret = new String(UnsafeNativeMethods.CArgsRhinoGetLine_FirstPointPrompt(ConstPointer));
      GC.KeepAlive(this);
      return ret;
    }
    public unsafe String MidPointPrompt()
    {
      String ret = new String(UnsafeNativeMethods.CArgsRhinoGetLine_MidPointPrompt(ConstPointer));
      GC.KeepAlive(this);
      return ret;
    }
    public unsafe String SecondPointPrompt()
    {
      String ret = new String(UnsafeNativeMethods.CArgsRhinoGetLine_SecondPointPrompt(ConstPointer));
      GC.KeepAlive(this);
      return ret;
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool AcceptZeroLengthLine()
    {
      // The native value is compared with 1, so any nonzero value other than 1 reads as false.
      bool _rc_ret = 1 == (UnsafeNativeMethods.CArgsRhinoGetLine_AcceptZeroLengthLine(ConstPointer));
      GC.KeepAlive(this);
      return _rc_ret;
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool HaveFeedbackColor()
    {
      bool _rc_ret = 1 == (UnsafeNativeMethods.CArgsRhinoGetLine_HaveFeedbackColor(ConstPointer));
      GC.KeepAlive(this);
      return _rc_ret;
    }

    public unsafe double Length()
    {
      double ret = UnsafeNativeMethods.CArgsRhinoGetLine_Length(ConstPointer);
      GC.KeepAlive(this);
      return ret;
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool MidPointOption()
    {
      bool _rc_ret = 1 == (UnsafeNativeMethods.CArgsRhinoGetLine_MidPointOption(ConstPointer));
      GC.KeepAlive(this);
      return _rc_ret;
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool FromMidPoint()
    {
      bool _rc_ret = 1 == (UnsafeNativeMethods.CArgsRhinoGetLine_FromMidPoint(ConstPointer));
      GC.KeepAlive(this);
      return _rc_ret;
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool ShowVariations()
    {
      bool _rc_ret = 1 == (UnsafeNativeMethods.CArgsRhinoGetLine_ShowVariations(ConstPointer));
      GC.KeepAlive(this);
      return _rc_ret;
    }

    public unsafe int LineMode()
    {
      int ret = UnsafeNativeMethods.CArgsRhinoGetLine_LineMode(ConstPointer);
      GC.KeepAlive(this);
      return ret;
    }

    /// <summary>
    /// With this attribute, process-corrupting exceptions thrown by native destruction can be
    /// caught during dispose.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
    {
      if (disposing)
      {
        DisposeFinalizeMember();
        return;
      }
      DVDisposeFinalizeMember();
    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Reaches the finalizer path only if Dispose was never called, because both dispose paths
    /// suppress finalization.
    /// </summary>
    ~MArgsRhinoGetLine() {Dispose(false);}
  }
}
