/*
 * Wraps a native mesh partition record, either owning one built here (empty or copied from another
 * wrapper) or viewing one held elsewhere. m_ptr together with m_bDoDelete decides whether disposal
 * runs the native destroy call and frees the block. ConstPointer serves the one data read, the
 * maximum vertex count. Dispose and the finalizer both clear the pointers, so the wrapper must not
 * be read after disposal.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnMeshPartition : IOnMeshPartition, IDisposable
  {
    /// <summary>
    /// Set only for mutable wrappers; disposal destroys and frees through this pointer alone.
    /// </summary>
    unsafe internal ON_MeshPartition* m_ptr;
    unsafe internal ON_MeshPartition* ConstPointer;
    internal object m_pOwnerObject;
    /// <summary>
    /// When true and m_ptr is set, disposal destroys the native object and then frees its block.
    /// </summary>
    internal bool m_bDoDelete;

    public unsafe OnMeshPartition()
    {
      m_bDoDelete = true;
      // This byte count must match the one passed to delete in the constructors and disposal
      // paths.
      ON_MeshPartition* mem = (ON_MeshPartition*)Module1.Allocate(32);
      ON_MeshPartition* rc = null;
      bool constructed = false;
      try
      {
        if (mem != null)
          rc = Module1.ON_MeshPartition_Construct(mem);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(mem, 32);
      }
      ConstPointer = m_ptr = rc;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Copy constructor: other must be an OnMeshPartition, or the cast throws. The source is read
    /// through its ConstPointer, so even a const view can be copied, and the copy is owned, with
    /// m_bDoDelete set to true.
    /// </summary>
    public unsafe OnMeshPartition( IOnMeshPartition other )
    {
      OnMeshPartition p = (OnMeshPartition)other;
      m_bDoDelete = true;
      ON_MeshPartition* source = p.ConstPointer;
      ON_MeshPartition* mem = (ON_MeshPartition*)Module1.Allocate(32);
      ON_MeshPartition* rc = null;
      bool constructed = false;
      // A throwing native copy leaves constructed false, so the finally block releases the raw
      // memory before the exception propagates.
      try
      {
        if (mem != null)
          rc = Module1.ON_MeshPartition_Construct(mem, source);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(mem, 32);
      }
      ConstPointer = m_ptr = rc;
      GC.KeepAlive(this);
    }
      
    protected unsafe OnMeshPartition(System.ValueType s) { 
      m_ptr = null;
      ConstPointer = null;
    }
    
    /// <summary>
    /// Const view: m_ptr null means disposal never destroys or frees, and owner keeps the holder of
    /// the memory reachable.
    /// </summary>
    internal unsafe OnMeshPartition(ON_MeshPartition* ptr, object owner)
    {
      ConstPointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnMeshPartition(ON_MeshPartition* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnMeshPartition(ON_MeshPartition* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = owner;
    }
    
    /// <summary>
    /// Clearing the flag makes disposal drop the pointers without destroying the native object.
    /// </summary>
    internal virtual void ReleaseOwnership() { m_bDoDelete = false; }

    internal unsafe void SetPointers(ON_MeshPartition* cptr, ON_MeshPartition* ptr)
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
    /// Destroy runs before delete, so the object is torn down before its memory is returned. Both
    /// steps are skipped while Module1.g_InShutDown is set, though the pointers are still cleared.
    /// </summary>
    private unsafe void DisposeAndSuppressFinalize()
    {
      ON_MeshPartition* p = m_ptr;
      if (null != p)
      {
        if ( m_bDoDelete && !Module1.g_InShutDown )
        {
          Module1.ON_MeshPartition_Destroy(p);
          Module1.delete(p, 32);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstPointer = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Finalizer counterpart of DisposeAndSuppressFinalize, without the GC.SuppressFinalize call.
    /// </summary>
    private unsafe void DisposeNonVirtual()
    {
      ON_MeshPartition* p = m_ptr;
      if (null != p)
      {
        if (m_bDoDelete && !Module1.g_InShutDown)
        {
          Module1.ON_MeshPartition_Destroy(p);
          Module1.delete(p, 32);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstPointer = null;
      GC.KeepAlive(this);
    }

    // if the C++ object created the native C++ object, then it will want
  // to delete it as well.

  public static unsafe OnMeshPartition WrapNativePointer( IntPtr ptr, 
                                         [MarshalAs(UnmanagedType.U1)]bool isConst,
                                         [MarshalAs(UnmanagedType.U1)]bool doDelete, 
                                         object owner)
  {
    if (ptr == IntPtr.Zero)
      return null;

                // isConst picks the non-owning constructor and ignores doDelete.
                if (isConst)
                    return new OnMeshPartition((ON_MeshPartition*)ptr.ToPointer(), owner);
                else
                    return new OnMeshPartition((ON_MeshPartition*)ptr.ToPointer(), doDelete, owner);
  }
  
  public static unsafe OnMeshPartition WrapNativePointer( IntPtr ptr, 
                                         [MarshalAs(UnmanagedType.U1)]bool isConst, 
                                         [MarshalAs(UnmanagedType.U1)]bool doDelete)
  {
    if (ptr == IntPtr.Zero)
      return null;

                if (isConst)
                    return new OnMeshPartition((ON_MeshPartition*)ptr.ToPointer(), null);
                else
                    return new OnMeshPartition((ON_MeshPartition*)ptr.ToPointer(), doDelete);
  }

    /// <summary>
    /// Reads the field directly through ConstPointer, with no native call.
    /// </summary>
    public unsafe int m_partition_max_vertex_count
    {
      get
      {
        int rc = (int)ConstPointer->m_partition_max_vertex_count;
        return rc;
      }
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
    /// Reached only when Dispose was never called.
    /// </summary>
    ~OnMeshPartition()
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
