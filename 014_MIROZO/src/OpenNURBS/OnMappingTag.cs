/*
 * Wraps a native mapping tag record for managed callers, either owning a block it allocates and
 * constructs itself or viewing one whose lifetime belongs to native code or another managed
 * object. The constructor used decides ownership. The public constructor and the non-const
 * WrapNativePointer path set m_ptr, while the const path sets only ConstPointer and keeps an owner
 * reference. The identifier, Write, Dump, Compare and flag queries read through ConstPointer, and
 * all but the identifier end with GC.KeepAlive so the wrapper cannot be finalized in the middle of
 * a native call. Dispose or the finalizer frees the block only when m_ptr is set and m_bDoDelete
 * is true, then clears both pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Render.MappingTag for equivalent functionality")]
  public partial class OnMappingTag : IOnMappingTag, IDisposable
  {
    /// <summary>
    /// Non-null only for mutable wrappers; the disposal paths free memory through this pointer
    /// alone.
    /// </summary>
    unsafe internal ON_MappingTag* m_ptr;
    /// <summary>
    /// Pointer behind every read; const wrappers set it while m_ptr stays null.
    /// </summary>
    unsafe internal ON_MappingTag* ConstPointer;
    /// <summary>
    /// Keeps the object that holds borrowed native memory reachable for as long as this wrapper
    /// lives.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// When true and m_ptr is set, disposal frees the block with the same byte count used at
    /// allocation.
    /// </summary>
    internal bool m_bDoDelete;

    public unsafe OnMappingTag()
    {
      m_bDoDelete = true;
      // Allocate and delete use the same byte count, so the two must change together.
      ON_MappingTag* mem = (ON_MappingTag*)Module1.Allocate(152);
      ON_MappingTag* rc = null;
      bool constructed = false;
      // If the native constructor throws, constructed stays false and the finally block frees the
      // raw block. If Allocate returns null, construction is skipped, constructed becomes true and
      // both pointers end up null.
      try
      {
        if (mem != null)
          rc = Module1.ON_MappingTag_Construct(mem);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(mem, 152);
      }
      ConstPointer = m_ptr = rc;
      GC.KeepAlive(this);
    }

      
    /// <summary>
    /// Leaves both pointers null and m_bDoDelete false; a derived type can then attach native
    /// memory with SetPointers and SetDoDeleteFlag.
    /// </summary>
    protected unsafe OnMappingTag(System.ValueType s) { 
      m_ptr = null;
      ConstPointer = null;
    }
    
    /// <summary>
    /// Const view: m_ptr stays null, so disposal frees nothing even if SetDoDeleteFlag later turns
    /// deletion on.
    /// </summary>
    internal unsafe OnMappingTag(ON_MappingTag* ptr, object owner)
    {
      ConstPointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Mutable view with no owner reference; handleDelete alone decides whether disposal frees ptr.
    /// </summary>
    internal unsafe OnMappingTag(ON_MappingTag* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnMappingTag(ON_MappingTag* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = owner;
    }
    
    /// <summary>
    /// Afterwards the disposal paths clear the pointers without freeing, leaving the native object
    /// allocated.
    /// </summary>
    internal virtual void ReleaseOwnership() { m_bDoDelete = false; }

    /// <summary>
    /// Sets the two pointers independently; passing null for ptr makes the wrapper read-only and
    /// stops disposal from freeing anything.
    /// </summary>
    internal unsafe void SetPointers(ON_MappingTag* cptr, ON_MappingTag* ptr)
    {
      ConstPointer = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }
    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Returns ConstPointer, so a const wrapper still reports its address; after disposal this is
    /// IntPtr.Zero.
    /// </summary>
    public IntPtr InternalPointer
    {
      get
      {
        unsafe
        {
          IntPtr rc = new IntPtr(ConstPointer);
          return rc;
        }
      }
    }

    /// <summary>
    /// Dispose(true) path: frees the block only when owned and Module1.g_InShutDown is false, then
    /// clears the flag and both pointers so a second Dispose does nothing.
    /// </summary>
    private unsafe void DisposeAndSuppressFinalize()
    {
      ON_MappingTag* p = m_ptr;
      if (null != p)
      {
        if ( m_bDoDelete && !Module1.g_InShutDown )
        {
          Module1.delete(p, 152);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstPointer = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Finalizer path; same cleanup as DisposeAndSuppressFinalize but without GC.SuppressFinalize.
    /// </summary>
    private unsafe void DisposeNonVirtual()
    {
      ON_MappingTag* p = m_ptr;
      if (null != p)
      {
        if (m_bDoDelete && !Module1.g_InShutDown)
        {
          Module1.delete(p, 152);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstPointer = null;
      GC.KeepAlive(this);
    }

    // if the C++ object created the native C++ object, then it will want
  // to delete it as well.

  public static unsafe OnMappingTag WrapNativePointer( IntPtr ptr, 
                                         [MarshalAs(UnmanagedType.U1)]bool isConst,
                                         [MarshalAs(UnmanagedType.U1)]bool doDelete, 
                                         object owner)
  {
    // A zero pointer yields null rather than a wrapper around nothing.
    if (ptr == IntPtr.Zero)
      return null;

                // With isConst true, doDelete is ignored and the wrapper never frees the pointer.
                if (isConst)
                    return new OnMappingTag((ON_MappingTag*)ptr.ToPointer(), owner);
                else
                    return new OnMappingTag((ON_MappingTag*)ptr.ToPointer(), doDelete, owner);
  }
  
  public static unsafe OnMappingTag WrapNativePointer( IntPtr ptr, 
                                         [MarshalAs(UnmanagedType.U1)]bool isConst, 
                                         [MarshalAs(UnmanagedType.U1)]bool doDelete)
  {
    if (ptr == IntPtr.Zero)
      return null;

                if (isConst)
                    return new OnMappingTag((ON_MappingTag*)ptr.ToPointer(), null);
                else
                    return new OnMappingTag((ON_MappingTag*)ptr.ToPointer(), doDelete);
  }

    /// <summary>
    /// Copies the native identifier field, read through ConstPointer, into a managed Guid.
    /// </summary>
    public unsafe Guid m_mapping_id
    {
      get
      {
        Guid rc = Module1.CopyFromON_UUID((_GUID*)&ConstPointer->m_mapping_id);
        GC.KeepAlive(this);
        return rc;
      }
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Write( ref OnBinaryArchive arg1 )
    {
        bool rc;
        ON_BinaryArchive* native_arg1 = arg1.m_ptr; 
      rc = Module1.ON_MappingTag_Write(ConstPointer, native_arg1);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe void Dump( ref OnTextLog arg1 )
    {
      Module1.ON_MappingTag_Dump(ConstPointer, arg1.m_ptr);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// other must be an OnMappingTag, or the cast throws; a null other throws on the field access.
    /// All three flags are passed as true, so Compare(x) matches Compare(x, true, true, true).
    /// </summary>
    public unsafe int Compare( IOnMappingTag other )
    {
      ON_MappingTag* native_other = ((OnMappingTag)other).ConstPointer;
      int rc = Module1.ON_MappingTag_Compare(ConstPointer, native_other, true, true, true);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Flags that are not given default to true, so each shorter overload matches the four-argument
    /// form.
    /// </summary>
    public unsafe int Compare( IOnMappingTag other, [MarshalAs(UnmanagedType.U1)] bool bCompareId )
    {
      ON_MappingTag* native_other = ((OnMappingTag)other).ConstPointer;
      int rc = Module1.ON_MappingTag_Compare(ConstPointer, native_other, bCompareId, true, true);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int Compare( IOnMappingTag other, [MarshalAs(UnmanagedType.U1)] bool bCompareId, [MarshalAs(UnmanagedType.U1)] bool bCompareCRC )
    {
      ON_MappingTag* native_other = ((OnMappingTag)other).ConstPointer;
      int rc = Module1.ON_MappingTag_Compare(ConstPointer, native_other, bCompareId, bCompareCRC, true);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int Compare( IOnMappingTag other, [MarshalAs(UnmanagedType.U1)] bool bCompareId, [MarshalAs(UnmanagedType.U1)] bool bCompareCRC, [MarshalAs(UnmanagedType.U1)] bool bCompareXform )
    {
      ON_MappingTag* native_other = ((OnMappingTag)other).ConstPointer;
      int rc = Module1.ON_MappingTag_Compare(ConstPointer, native_other, bCompareId, bCompareCRC, bCompareXform);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsSet()
    {
      bool rc = Module1.ON_MappingTag_IsSet(ConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsDefaultSurfaceParameterMapping()
    {
      bool rc = Module1.ON_MappingTag_IsDefaultSurfaceParameterMapping(ConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeAndSuppressFinalize();
        }
        else
        {
            DisposeNonVirtual();
        }
    }

    /// <summary>
    /// Runs only if Dispose was never called, and takes the DisposeNonVirtual path.
    /// </summary>
    ~OnMappingTag()
    {
        Dispose(false);
    }

    /// <summary>
    /// Dispose leaves ConstPointer null, so no further member calls may follow.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
  }
}
