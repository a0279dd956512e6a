/*
 * Wraps a native mouse-settings object held by pointer and decides whether this wrapper frees it.
 * Constructors and WrapNativePointer set two pointers: constNativePtr serves every read and native
 * call, while m_ptr is used only for deletion. Const wrappers leave m_ptr zero, so they never free
 * the object. Dispose and the finalizer both free the object only when m_ptr is non-zero, the
 * delete flag is set and the native side is not shutting down, then zero both pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.Rhino
{
  [System.Obsolete("See Rhino.ApplicationSettings namespace for equivalent functionality")]
  public partial class MRhinoAppMouseSettings : MIROZO.Rhino.IRhinoAppMouseSettings, System.IDisposable
  {
    /// <summary>
    /// Pointer that may be freed on release; zero for const wrappers.
    /// </summary>
    internal IntPtr m_ptr;
    internal IntPtr constNativePtr;
    internal Object m_pOwnerObject = null;
    /// <summary>
    /// Cleared after any release, so a second Dispose deletes nothing.
    /// </summary>
    internal bool m_bDoDelete;

    // constructor
    public MRhinoAppMouseSettings()
    {
      m_bDoDelete = true;
      IntPtr ptr = UnsafeNativeMethods.CRhinoAppMouseSettings_new();
      m_ptr = ptr;
      constNativePtr = ptr;
      // Keeps this wrapper alive until the native pointer has been stored.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Leaves both pointers zero and m_bDoDelete false; a derived class fills them in through
    /// SetPointers and SetDoDeleteFlag.
    /// </summary>
    protected MRhinoAppMouseSettings(ValueType s)
    {
      m_ptr = IntPtr.Zero;
      constNativePtr = IntPtr.Zero;
    }

    /// <summary>
    /// Const wrapper: only constNativePtr is set, so release never deletes and the owner reference
    /// keeps the owner reachable.
    /// </summary>
    internal MRhinoAppMouseSettings(IntPtr ptr, Object owner)
    {
      constNativePtr = ptr;
      m_ptr = IntPtr.Zero;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal MRhinoAppMouseSettings(IntPtr ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      constNativePtr = ptr;
      m_pOwnerObject = null;
    }

    internal MRhinoAppMouseSettings(IntPtr ptr, bool handleDelete, Object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      constNativePtr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Afterwards releasing this wrapper leaves the native object alive.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    /// <summary>
    /// Lets the read pointer and the deletable pointer differ; passing zero for ptr turns off
    /// deletion.
    /// </summary>
    internal void SetPointers(IntPtr cptr, IntPtr ptr)
    {
      constNativePtr = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(Object owner)
    {
      m_pOwnerObject = owner;
    }

    // properties
    public IntPtr InternalPointer
    {
      get { return constNativePtr; }
    }

    // destructor
    ~MRhinoAppMouseSettings()
    {
      Dispose(false);
    }

    private void DestroyNative()
    {
      IntPtr ptr = m_ptr;
      // During native shutdown the object is left unfreed even when this wrapper owns it.
      if (!ptr.Equals(IntPtr.Zero) && m_bDoDelete && !UnsafeNativeMethods.CRhinoAppMouseSettings_InShutDown())
        UnsafeNativeMethods.CRhinoAppMouseSettings_delete(ptr);
      m_bDoDelete = false;
      m_ptr = IntPtr.Zero;
      // Zeroing both pointers makes later calls see zero instead of a freed object.
      constNativePtr = IntPtr.Zero;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    private void FinalizeNative()
    {
      IntPtr ptr = m_ptr;
      if (!ptr.Equals(IntPtr.Zero) && m_bDoDelete && !UnsafeNativeMethods.CRhinoAppMouseSettings_InShutDown())
        UnsafeNativeMethods.CRhinoAppMouseSettings_delete(ptr);
      m_bDoDelete = false;
      m_ptr = IntPtr.Zero;
      constNativePtr = IntPtr.Zero;
      GC.KeepAlive(this);
    }

    ///<summary>
    /// Linking back to the same base native C++ pointer. No memory allocation for true constness
    ///</summary>
    public static MRhinoAppMouseSettings WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, Object owner)
    {
      // A zero pointer yields null, not an empty wrapper.
      if (ptr.Equals(IntPtr.Zero))
        return null;
      // Const wrappers ignore doDelete and never free the native object.
      if (isConst)
      {
        MRhinoAppMouseSettings rc = new MRhinoAppMouseSettings(ptr, owner);
        return rc;
      }
      MRhinoAppMouseSettings rh = new MRhinoAppMouseSettings(ptr, doDelete, owner);
      return rh;
    }

    ///<summary>
    /// Linking back to the same base native C++ pointer. No memory allocation for true constness
    ///</summary>
    public static MRhinoAppMouseSettings WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr.Equals(IntPtr.Zero))
        return null;
      if (isConst)
      {
        MRhinoAppMouseSettings rc = new MRhinoAppMouseSettings(ptr, null);
        return rc;
      }
      MRhinoAppMouseSettings rh = new MRhinoAppMouseSettings(ptr, doDelete, null);
      return rh;
    }

    /// <summary>
    /// Reads a 32-bit integer at offset zero of the native object.
    /// </summary>
    public int m_left_mouse_down_remap
    {
      get { return Marshal.ReadInt32(constNativePtr); }
    }

    public unsafe void SaveProfile(ref MRhinoProfileContext arg1)
    {
      // Passes the profile context's stored pointer directly; the ref is not reassigned.
      UnsafeNativeMethods.CRhinoAppMouseSettings_SaveProfile(constNativePtr, arg1.m_ptr);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      // True means an explicit Dispose call; false means the finalizer, which skips
      // SuppressFinalize.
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

  }
}
