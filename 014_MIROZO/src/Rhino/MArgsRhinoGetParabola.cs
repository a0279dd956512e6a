using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
  // If you don't want to use IDisposable... just call Dispose() yourself.
  /// <summary>Wrapper for CArgsRhinoGetParabola</summary>
  [System.Obsolete]
  public class MArgsRhinoGetParabola : IArgsRhinoGetParabola, IDisposable
    {
    /// <summary>
    /// Only a non-null m_ptr together with m_bDoDelete lets disposal destroy and free the native
    /// object; ConstPointer alone is never freed.
    /// </summary>
    internal unsafe CArgsRhinoGetParabola* m_ptr; // Must make sure that Dispose() sets m_ptr=0 when m_bDoDelete==true;
    internal unsafe CArgsRhinoGetParabola* ConstPointer;
    internal object m_pOwnerObject; //override in derived types and hold reference to owner to keep it alive for garbage collector
    internal bool m_bDoDelete;
    /// <summary>
    /// Allocates 152 bytes of native memory and constructs the native object in it; this wrapper
    /// owns it.
    /// </summary>
    public unsafe MArgsRhinoGetParabola()
    {
      m_bDoDelete = true;
      CArgsRhinoGetParabola* ptr;
      CArgsRhinoGetParabola* memory = (CArgsRhinoGetParabola*) UnsafeNativeMethods.@new(152);
      bool constructed = false;
      try
      {
        if (memory != null)
        {
          ptr = UnsafeNativeMethods.CArgsRhinoGetParabola_Construct(memory);
        }
        else
        {
          ptr = null;
        }
        constructed = true;
      }
      finally
      {
        // Frees the raw block only if the native constructor threw, so a half-built object is
        // never left allocated.
        if (!constructed) UnsafeNativeMethods.delete(memory, 152);
      }
      m_ptr = ptr;
      ConstPointer = ptr;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Copy constructor into a fresh 152-byte block that this wrapper then owns. The cast throws
    /// InvalidCastException unless other is an MArgsRhinoGetParabola.
    /// </summary>
    public unsafe MArgsRhinoGetParabola(IArgsRhinoGetParabola other)
    {
      var other2 = (MArgsRhinoGetParabola)other;
      m_bDoDelete = true;
      CArgsRhinoGetParabola* _ret;
      CArgsRhinoGetParabola* source = other2.ConstPointer;
      CArgsRhinoGetParabola* memory = (CArgsRhinoGetParabola*) UnsafeNativeMethods.@new(152);
      bool constructed = false;
      try
      {
        if (memory != null)
        {
          _ret = UnsafeNativeMethods.CArgsRhinoGetParabola_Construct(memory, source);
        }
        else
        {
          _ret = null;
        }
        constructed = true;
      }
      finally
      {
        if (!constructed) UnsafeNativeMethods.delete(memory, 152);
      }
      m_ptr = _ret;
      ConstPointer = _ret;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Leaves both pointers zero and m_bDoDelete false; a derived type must set the pointers and
    /// ownership itself.
    /// </summary>
    protected unsafe MArgsRhinoGetParabola(ValueType s) {  m_ptr = (CArgsRhinoGetParabola*) IntPtr.Zero; ConstPointer = (CArgsRhinoGetParabola*) IntPtr.Zero; }
    /// <summary>
    /// Non-owning wrapper: m_ptr stays zero so disposal never frees the native object, and owner is
    /// held so it cannot be collected first.
    /// </summary>
    internal unsafe MArgsRhinoGetParabola(CArgsRhinoGetParabola* ptr, object owner)
    {
      ConstPointer = ptr;
      m_ptr = (CArgsRhinoGetParabola*)IntPtr.Zero;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    internal unsafe MArgsRhinoGetParabola(CArgsRhinoGetParabola* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe MArgsRhinoGetParabola(CArgsRhinoGetParabola* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = owner;
    }
    internal virtual void ReleaseOwnership() {m_bDoDelete = false;}
    internal unsafe void SetPointers(CArgsRhinoGetParabola* cptr, CArgsRhinoGetParabola* ptr)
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
    /// Frees only an owned object, and not during shutdown; the fields are cleared afterwards, so a
    /// repeated Dispose does nothing.
    /// </summary>
    unsafe void DisposeFinalizeMember()
    {
      CArgsRhinoGetParabola* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        CArgsRhinoGetParabola* ptr1 = ptr;
        UnsafeNativeMethods.CArgsRhinoGetParabola_Destruct(ptr1);
        UnsafeNativeMethods.delete(ptr1, 152);
      }
      m_bDoDelete = false;
      m_ptr = (CArgsRhinoGetParabola*) IntPtr.Zero;
      ConstPointer = (CArgsRhinoGetParabola*) IntPtr.Zero;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Finalizer path: the same release as explicit dispose but without SuppressFinalize.
    /// </summary>
    unsafe void DVDisposeFinalizeMember()
    {
      CArgsRhinoGetParabola* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !(UnsafeNativeMethods.g_InShutDown))
      {
        CArgsRhinoGetParabola* ptr1 = ptr;
        UnsafeNativeMethods.CArgsRhinoGetParabola_Destruct(ptr1);
        UnsafeNativeMethods.delete(ptr1, 152);
      }
      m_bDoDelete = false;
      m_ptr = (CArgsRhinoGetParabola*) IntPtr.Zero;
      ConstPointer = (CArgsRhinoGetParabola*) IntPtr.Zero;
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
    public static unsafe MArgsRhinoGetParabola WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      // A zero pointer yields null; a const pointer ignores doDelete, keeps owner and always gives a
      // non-owning wrapper.
      if(ptr == IntPtr.Zero) return null;
      if (isConst)
      {
        return new MArgsRhinoGetParabola((CArgsRhinoGetParabola*) ptr.ToPointer(), owner);
      }
      return new MArgsRhinoGetParabola((CArgsRhinoGetParabola*) ptr.ToPointer(), doDelete, owner);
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
    public static unsafe MArgsRhinoGetParabola WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if(ptr == IntPtr.Zero) return null;
      if (isConst)
      {
        return new MArgsRhinoGetParabola((CArgsRhinoGetParabola*) ptr.ToPointer(), null);
      }
      return new MArgsRhinoGetParabola((CArgsRhinoGetParabola*) ptr.ToPointer(), doDelete);
    }
    public unsafe String VertexPrompt()
    {
      // The native call returns a string object; its character buffer is taken and copied into a
      // managed string.
      String ret = new String(UnsafeNativeMethods.ON_wString_Pointer(UnsafeNativeMethods.CArgsRhinoGetParabola_VertexPrompt(ConstPointer)));
      GC.KeepAlive(this);
      return ret;
    }
    public unsafe String FocusPrompt()
    {
      String ret = new String(UnsafeNativeMethods.ON_wString_Pointer(UnsafeNativeMethods.CArgsRhinoGetParabola_FocusPrompt(ConstPointer)));
      GC.KeepAlive(this);
      return ret;
    }
    public unsafe String DirectionPrompt()
    {
      String ret = new String(UnsafeNativeMethods.ON_wString_Pointer(UnsafeNativeMethods.CArgsRhinoGetParabola_DirectionPrompt(ConstPointer)));
      GC.KeepAlive(this);
      return ret;
    }
    public unsafe String EndPrompt()
    {
      String ret = new String(UnsafeNativeMethods.ON_wString_Pointer(UnsafeNativeMethods.CArgsRhinoGetParabola_EndPrompt(ConstPointer)));
      GC.KeepAlive(this);
      return ret;
    }
    /// <summary>
    /// The native call writes the point into a fresh 24-byte buffer, three doubles, and the
    /// returned On3dPoint owns that buffer. The block is freed here only if the native call throws.
    /// </summary>
    public unsafe IOn3dPoint VertexPoint()
    {
      ON_3dPoint* buffer = (ON_3dPoint*) UnsafeNativeMethods.@new(24);
      bool constructed = false;
      ON_3dPoint* _ret;
      try
      {
        if (buffer != null)
        {
          _ret = UnsafeNativeMethods.CArgsRhinoGetParabola_VertexPoint(ConstPointer, buffer);
        }
        else
        {
          // On allocation failure, the returned point wraps a null pointer rather than throwing.
          _ret = (ON_3dPoint*) IntPtr.Zero;
        }
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          UnsafeNativeMethods.delete(buffer, 24);
        }
      }
      On3dPoint __result0 = new On3dPoint(_ret, true, null);
      GC.KeepAlive(this);
      return __result0;
    }
    public unsafe IOn3dPoint FocusPoint()
    {
      ON_3dPoint* buffer = (ON_3dPoint*) UnsafeNativeMethods.@new(24);
      bool constructed = false;
      ON_3dPoint* _ret;
      try
      {
        if (buffer != null)
        {
          _ret = UnsafeNativeMethods.CArgsRhinoGetParabola_FocusPoint(ConstPointer, buffer);
        }
        else
        {
          _ret = (ON_3dPoint*) IntPtr.Zero;
        }
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          UnsafeNativeMethods.delete(buffer, 24);
        }
      }
      On3dPoint __result0 = new On3dPoint(_ret, true, null);
      GC.KeepAlive(this);
      return __result0;
    }
    /// <summary>
    /// Same buffer handling as VertexPoint, but the 24 bytes hold a vector.
    /// </summary>
    public unsafe IOn3dVector Direction()
    {
      ON_3dVector* buffer = (ON_3dVector*) UnsafeNativeMethods.@new(24);
      bool constructed = false;
      ON_3dVector* _ret;
      try
      {
        if (buffer != null)
        {
          _ret = UnsafeNativeMethods.CArgsRhinoGetParabola_Direction(ConstPointer, buffer);
        }
        else
        {
          _ret = (ON_3dVector*) IntPtr.Zero;
        }
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          UnsafeNativeMethods.delete(buffer, 24);
        }
      }
      On3dVector __result0 = new On3dVector(_ret, true, null);
      GC.KeepAlive(this);
      return __result0;
    }
    public unsafe IOn3dPoint EndPoint()
    {
      ON_3dPoint* buffer = (ON_3dPoint*) UnsafeNativeMethods.@new(24);
      bool constructed = false;
      ON_3dPoint* _ret;
      try
      {
        if (buffer != null)
        {
          _ret = UnsafeNativeMethods.CArgsRhinoGetParabola_EndPoint(ConstPointer, buffer);
        }
        else
        {
          _ret = (ON_3dPoint*) IntPtr.Zero;
        }
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          UnsafeNativeMethods.delete(buffer, 24);
        }
      }
      On3dPoint __result0 = new On3dPoint(_ret, true, null);
      GC.KeepAlive(this);
      return __result0;
    }
    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool SurfaceMode()
    {
      // The native value is compared with 1, so any nonzero value other than 1 reads as false.
      bool _rc_ret = 1 == (UnsafeNativeMethods.CArgsRhinoGetParabola_SurfaceMode(ConstPointer));
      GC.KeepAlive(this);
      return _rc_ret;
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool VertexMode()
    {
      bool _rc_ret = 1 == (UnsafeNativeMethods.CArgsRhinoGetParabola_VertexMode(ConstPointer));
      GC.KeepAlive(this);
      return _rc_ret;
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool HalfMode()
    {
      bool _rc_ret = 1 == (UnsafeNativeMethods.CArgsRhinoGetParabola_HalfMode(ConstPointer));
      GC.KeepAlive(this);
      return _rc_ret;
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool CapMode()
    {
      bool _rc_ret = 1 == (UnsafeNativeMethods.CArgsRhinoGetParabola_CapMode(ConstPointer));
      GC.KeepAlive(this);
      return _rc_ret;
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool MarkFocus()
    {
      bool _rc_ret = 1 == (UnsafeNativeMethods.CArgsRhinoGetParabola_MarkFocus(ConstPointer));
      GC.KeepAlive(this);
      return _rc_ret;
    }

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
    /// Runs only if Dispose was never called, because both dispose paths suppress finalization.
    /// </summary>
    ~MArgsRhinoGetParabola() {Dispose(false);}
  }
}
