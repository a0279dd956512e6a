/*
 * Manages the lifetime of a native ON_PlugInRef object and exposes its plug-in id, archive writing
 * and text dump. The public constructors allocate 120 bytes and initialise them natively, and the
 * wrapper owns that block. The internal constructors and WrapNativePointer wrap an existing
 * pointer: a const wrapper sets only m_cptr, and a writable one sets both pointers and takes a
 * delete flag. Disposal and finalization free the block only when m_ptr is set, m_bDoDelete is on
 * and Module1.g_InShutDown is off. Every native call is followed by GC.KeepAlive(this), so the
 * finalizer cannot free the object while that call is still running.
 */
using System;
using MIROZO.OpenNURBS;

using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public partial class OnPlugInRef : IOnPlugInRef, IDisposable
  {
    /// <summary>
    /// Writable pointer, the only one disposal frees; zero for const wrappers.
    /// </summary>
    internal unsafe ON_PlugInRef* m_ptr;
    internal unsafe ON_PlugInRef* m_cptr;
    /// <summary>
    /// Held only so that the owner stays reachable for as long as this wrapper that points into it.
    /// </summary>
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    public unsafe OnPlugInRef()
    {
      m_bDoDelete = true;
      ON_PlugInRef* p = null;
      // The 120 here must match the size passed to Module1.delete in every path that frees this
      // block.
      ON_PlugInRef* ptemp = (ON_PlugInRef*)Module1.Allocate(120ul);
      var success=false;
      try
      {
        // If Allocate returns zero, p stays zero and the wrapper ends up holding null pointers
        // instead of throwing.
        p = (ON_PlugInRef*)((ptemp!=(ON_PlugInRef*)0) ? Module1.ON_PlugInRef_Set(ptemp) : (ON_PlugInRef*)0);
        success=true;

      }
      finally
      {
        // Frees the raw block only when initialisation threw; on success, ownership passes to
        // m_ptr.
        if (!success) Module1.delete((void*)ptemp, 120ul);
      }
      m_ptr = p;
      m_cptr = p; System.GC.KeepAlive(this);
    }

    public unsafe OnPlugInRef(IOnPlugInRef other)
    {
      // The cast throws if other is some other IOnPlugInRef implementation, and a null other fails
      // when m_cptr is read on the next line.
      OnPlugInRef cppobj1 = (OnPlugInRef)other;
      m_bDoDelete = true;
      ON_PlugInRef* p = null;
      ON_PlugInRef* ptemp = null;
      // The copy source is read through other's const pointer, so a const wrapper can be copied as
      // well.
      ON_PlugInRef* cppobj = cppobj1.m_cptr;
      ptemp = (ON_PlugInRef*)Module1.Allocate(120ul);
      var success=false;
      try
      {
        p = (ON_PlugInRef*)((ptemp!=(ON_PlugInRef*)0) ? Module1.ON_PlugInRef_Set(ptemp, cppobj) : (ON_PlugInRef*)0);
        success=true;

      }
      finally
      {
        if (!success) Module1.delete((void*)ptemp, 120ul);
      }
      m_ptr = p;
      m_cptr = p; System.GC.KeepAlive(this);
    }


    /// <summary>
    /// Leaves both pointers zero for a subclass to fill in later, for example through SetPointers.
    /// </summary>
    protected unsafe OnPlugInRef(System.ValueType s)
    {
      m_ptr = (ON_PlugInRef*)0;
      m_cptr = (ON_PlugInRef*)0;
    }

    /// <summary>
    /// Const wrapper: m_ptr stays zero and deletion is off, so this wrapper never frees the object.
    /// </summary>
    internal unsafe OnPlugInRef( ON_PlugInRef* ptr, object owner )
    {
      m_cptr = ptr;
      m_ptr = (ON_PlugInRef*)0;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnPlugInRef( ON_PlugInRef* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete )
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr; m_pOwnerObject = null;
    }

    internal unsafe OnPlugInRef( ON_PlugInRef* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner )
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr; m_pOwnerObject = owner;
    }
    
    /// <summary>
    /// Called by owner class after it removes the m_ptr from its ownership
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }


    internal unsafe void SetPointers(ON_PlugInRef* cptr, ON_PlugInRef* ptr)
    {  m_cptr = cptr;
       m_ptr = ptr;}

      protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Returns the const pointer, which is set for const and writable wrappers alike.
    /// </summary>
    public unsafe IntPtr InternalPointer {
      get{ return (IntPtr)m_cptr;}
    }
    
    
    private unsafe void DestroyNative() {
      var po = m_ptr;
      ON_PlugInRef* _helper_target_push_ref_parameter;
      // Before the delete, the native destructor runs and the block is freed with the same 120
      // bytes it was allocated with; all three conditions must hold.
      if (null != po  &&  m_bDoDelete  &&  !Module1.g_InShutDown) {
        _helper_target_push_ref_parameter = po;
        Module1.ON_PlugInRef_Destructor(_helper_target_push_ref_parameter);
        Module1.delete((void*)po, 120ul);
      }
      // Resetting the flag and both pointers makes a second Dispose, or a later finalizer run, do
      // nothing.
      m_bDoDelete = false;
      m_ptr = (ON_PlugInRef*)0;
      m_cptr = (ON_PlugInRef*)0;

      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Same steps as DestroyNative, but it leaves finalization alone, because it already runs on
    /// the finalizer path.
    /// </summary>
    private unsafe void FinalizeNative() {
      var po = m_ptr;
      ON_PlugInRef* _helper_target_push_ref_parameter;
      if (null != po  &&  m_bDoDelete  &&  !Module1.g_InShutDown) {
        _helper_target_push_ref_parameter = po;
        Module1.ON_PlugInRef_Destructor(_helper_target_push_ref_parameter);
        Module1.delete((void*)po, 120ul);
      }
      m_bDoDelete = false;
      m_ptr = (ON_PlugInRef*)0;
      m_cptr = (ON_PlugInRef*)0;

      System.GC.KeepAlive(this);
    }
    
    public static unsafe OnPlugInRef WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr==IntPtr.Zero)
        return null;
      else if (isConst)
        return new OnPlugInRef((ON_PlugInRef*)ptr.ToPointer(), (null));
      else
        return new OnPlugInRef((ON_PlugInRef*)ptr.ToPointer(), doDelete, (null));
    }

    public static unsafe OnPlugInRef WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr==IntPtr.Zero)
        return null;
      else if (isConst)
        return new OnPlugInRef((ON_PlugInRef*)ptr.ToPointer(), owner);
      else
        return new OnPlugInRef((ON_PlugInRef*)ptr.ToPointer(), doDelete, owner);
    }

    public unsafe System.Guid m_plugin_id
    {
      get
      {
        // Reads a GUID from the start of the native object at m_cptr and copies it into a managed
        // Guid.
        System.Guid rc = Module1.CopyFromON_UUID((_GUID*)(m_cptr));
        System.GC.KeepAlive(this);      return rc;
      }
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Write(ref OnBinaryArchive file)
    {
      bool rc;
      // Uses the archive's writable pointer; the ref parameter is only read and is never
      // reassigned.
      ON_BinaryArchive* file_ptr = file.m_ptr;
      rc = Module1.ON_PlugInRef_Write(m_cptr, file_ptr);
      System.GC.KeepAlive(this);      return rc;
    }

    public unsafe void Dump(ref OnTextLog text_log)
    {
      Module1.ON_PlugInRef_Dump(m_cptr, text_log.m_ptr);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// A_0 true means an explicit Dispose and goes to DestroyNative; false comes from the finalizer
    /// and goes to FinalizeNative.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        DestroyNative();
      }
      else
      {
        FinalizeNative();
      }
    }

    /// <summary>
    /// Runs only when Dispose was never called, because DestroyNative suppresses finalization.
    /// </summary>
    ~OnPlugInRef()
    {
      Dispose(false);
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
