/*
 * Wraps a native texture coordinate record. It either owns an instance built here, empty or as a
 * copy of another wrapper, or views one held by native code or another managed object. The pointer
 * pair and the m_bDoDelete flag decide whether disposal runs the native destroy call and frees the
 * block. Beyond lifetime handling, its only member is an explicit interface property that exposes
 * the embedded mapping tag as a borrowed OnMappingTag tied to this wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.Collections.MeshTextureCoordinateList for equivalent functionality")]
  public partial class OnTextureCoordinates : IOnTextureCoordinates, IDisposable
  {
    /// <summary>
    /// Non-null only for mutable wrappers; disposal destroys and frees through this pointer alone.
    /// </summary>
    unsafe internal ON_TextureCoordinates* m_ptr;
    unsafe internal ON_TextureCoordinates* ConstPointer;
    /// <summary>
    /// Keeps the object owning borrowed native memory reachable for this wrapper's lifetime.
    /// </summary>
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    public unsafe OnTextureCoordinates()
    {
      m_bDoDelete = true;
      // This byte count must match the value passed to delete everywhere in this class.
      ON_TextureCoordinates* mem = (ON_TextureCoordinates*)Module1.Allocate(184);
      ON_TextureCoordinates* rc = null;
      bool constructed = false;
      try
      {
        if (mem != null)
          rc = Module1.ON_TextureCoordinates_Construct(mem);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(mem, 184);
      }
      ConstPointer = m_ptr = rc;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Copy constructor: other must be an OnTextureCoordinates, or the cast throws. Its
    /// ConstPointer is the source, and the new copy is owned by this wrapper.
    /// </summary>
    public unsafe OnTextureCoordinates( IOnTextureCoordinates other )
    {
      OnTextureCoordinates p = (OnTextureCoordinates)other;
      m_bDoDelete = true;
      ON_TextureCoordinates* source = p.ConstPointer;
      ON_TextureCoordinates* mem = (ON_TextureCoordinates*)Module1.Allocate(184);
      ON_TextureCoordinates* rc = null;
      bool constructed = false;
      // An exception from the native copy leaves constructed false, so finally frees the raw block
      // before the exception propagates.
      try
      {
        if (mem != null)
          rc = Module1.ON_TextureCoordinates_Construct(mem, source);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(mem, 184);
      }
      ConstPointer = m_ptr = rc;
      GC.KeepAlive(this);
    }
      
    protected unsafe OnTextureCoordinates(System.ValueType s) { 
      m_ptr = null;
      ConstPointer = null;
    }
    
    /// <summary>
    /// Borrowed view; m_ptr null keeps disposal from touching the native object.
    /// </summary>
    internal unsafe OnTextureCoordinates(ON_TextureCoordinates* ptr, object owner)
    {
      ConstPointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnTextureCoordinates(ON_TextureCoordinates* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnTextureCoordinates(ON_TextureCoordinates* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = owner;
    }
    
    /// <summary>
    /// Drops ownership, so disposal only clears the pointers.
    /// </summary>
    internal virtual void ReleaseOwnership() { m_bDoDelete = false; }

    internal unsafe void SetPointers(ON_TextureCoordinates* cptr, ON_TextureCoordinates* ptr)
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
    /// Destroy runs before delete when owned and not in Module1.g_InShutDown; clearing the fields
    /// afterwards makes a second call free nothing.
    /// </summary>
    private unsafe void DisposeAndSuppressFinalize()
    {
      ON_TextureCoordinates* p = m_ptr;
      if (null != p)
      {
        if ( m_bDoDelete && !Module1.g_InShutDown )
        {
          Module1.ON_TextureCoordinates_Destroy(p);
          Module1.delete(p, 184);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstPointer = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Finalizer counterpart, skipping GC.SuppressFinalize.
    /// </summary>
    private unsafe void DisposeNonVirtual()
    {
      ON_TextureCoordinates* p = m_ptr;
      if (null != p)
      {
        if (m_bDoDelete && !Module1.g_InShutDown)
        {
          Module1.ON_TextureCoordinates_Destroy(p);
          Module1.delete(p, 184);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstPointer = null;
      GC.KeepAlive(this);
    }

    // if the C++ object created the native C++ object, then it will want
  // to delete it as well.

  public static unsafe OnTextureCoordinates WrapNativePointer( IntPtr ptr, 
                                         [MarshalAs(UnmanagedType.U1)]bool isConst,
                                         [MarshalAs(UnmanagedType.U1)]bool doDelete, 
                                         object owner)
  {
    if (ptr == IntPtr.Zero)
      return null;

                // isConst forces a non-owning view and ignores doDelete.
                if (isConst)
                    return new OnTextureCoordinates((ON_TextureCoordinates*)ptr.ToPointer(), owner);
                else
                    return new OnTextureCoordinates((ON_TextureCoordinates*)ptr.ToPointer(), doDelete, owner);
  }
  
  public static unsafe OnTextureCoordinates WrapNativePointer( IntPtr ptr, 
                                         [MarshalAs(UnmanagedType.U1)]bool isConst, 
                                         [MarshalAs(UnmanagedType.U1)]bool doDelete)
  {
    if (ptr == IntPtr.Zero)
      return null;

                if (isConst)
                    return new OnTextureCoordinates((ON_TextureCoordinates*)ptr.ToPointer(), null);
                else
                    return new OnTextureCoordinates((ON_TextureCoordinates*)ptr.ToPointer(), doDelete);
  }

        /// <summary>
        /// Reachable only through IOnTextureCoordinates. Each read makes a new OnMappingTag over
        /// the address of the embedded tag field and passes this as owner, which keeps these
        /// coordinates alive while the tag wrapper lives. That tag wrapper never frees the field,
        /// and it must not be used after this wrapper is disposed, because the field lives inside
        /// this block.
        /// </summary>
        unsafe IOnMappingTag IOnTextureCoordinates.m_tag
        {
          get
          {
            IOnMappingTag rc = new OnMappingTag(&ConstPointer->m_tag, this);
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
    /// Runs only when Dispose was not called.
    /// </summary>
    ~OnTextureCoordinates()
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
