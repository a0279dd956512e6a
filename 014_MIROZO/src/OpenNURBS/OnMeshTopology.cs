/*
 * Wraps a native mesh topology record so managed code can query its counts, look up edges between
 * vertices, sort vertex edges and check hidden flags. Each query forwards ConstPointer to a
 * matching Module1 function and then calls GC.KeepAlive, so the wrapper cannot be finalized, and
 * its block freed, while native code still uses the pointer. The public constructor builds an
 * owned instance, and WrapNativePointer builds owned or borrowed views. Disposal destroys and
 * frees only an owned m_ptr. The mesh accessor hands out a fresh wrapper around the referenced
 * mesh on each read, tied to this wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.Mesh for equivalent functionality")]
  public partial class OnMeshTopology : IOnMeshTopology, IDisposable
  {
    /// <summary>
    /// Non-null only for mutable wrappers; the one pointer disposal destroys and frees.
    /// </summary>
    unsafe internal ON_MeshTopology* m_ptr;
    unsafe internal ON_MeshTopology* ConstPointer;
    /// <summary>
    /// Keeps the object owning borrowed native memory reachable.
    /// </summary>
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    public unsafe OnMeshTopology()
    {
      m_bDoDelete = true;
      // Allocate and delete use the same byte count, so change them together.
      ON_MeshTopology* mem = (ON_MeshTopology*)Module1.Allocate(120);
      ON_MeshTopology* rc = null;
      bool constructed = false;
      // A throw from the native constructor frees the raw block in finally; a null allocation
      // skips construction and leaves both pointers null.
      try
      {
        if (mem != null)
          rc = Module1.ON_MeshTopology_Construct(mem);
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(mem, 120);
      }
      ConstPointer = m_ptr = rc;
      GC.KeepAlive(this);
    }

      
    /// <summary>
    /// Leaves the wrapper empty with no ownership; SetPointers can attach native memory later.
    /// </summary>
    protected unsafe OnMeshTopology(System.ValueType s) { 
      m_ptr = null;
      ConstPointer = null;
    }
    
    /// <summary>
    /// Borrowed read-only view: ConstPointer is set and m_ptr is null, so disposal only clears
    /// fields.
    /// </summary>
    internal unsafe OnMeshTopology(ON_MeshTopology* ptr, object owner)
    {
      ConstPointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// handleDelete true hands ownership to this wrapper, and disposal will then destroy and free
    /// ptr.
    /// </summary>
    internal unsafe OnMeshTopology(ON_MeshTopology* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnMeshTopology(ON_MeshTopology* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstPointer = ptr;
      m_pOwnerObject = owner;
    }
    
    internal virtual void ReleaseOwnership() { m_bDoDelete = false; }

    /// <summary>
    /// cptr and ptr may differ. Only ptr is ever destroyed or freed, so pass null there to keep the
    /// native object alive.
    /// </summary>
    internal unsafe void SetPointers(ON_MeshTopology* cptr, ON_MeshTopology* ptr)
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
    /// Exposes ConstPointer as an IntPtr; it is IntPtr.Zero after disposal or for an empty wrapper.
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
    /// Dispose(true) path: when owned and not in shutdown, Destroy runs before delete. The pointers
    /// and flag are then cleared, so repeated Dispose calls do nothing.
    /// </summary>
    private unsafe void DisposeAndSuppressFinalize()
    {
      ON_MeshTopology* p = m_ptr;
      if (null != p)
      {
        if ( m_bDoDelete && !Module1.g_InShutDown )
        {
          Module1.ON_MeshTopology_Destroy(p);
          Module1.delete(p, 120);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstPointer = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Finalizer path; the same cleanup but without GC.SuppressFinalize.
    /// </summary>
    private unsafe void DisposeNonVirtual()
    {
      ON_MeshTopology* p = m_ptr;
      if (null != p)
      {
        if (m_bDoDelete && !Module1.g_InShutDown)
        {
          Module1.ON_MeshTopology_Destroy(p);
          Module1.delete(p, 120);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstPointer = null;
      GC.KeepAlive(this);
    }

    // if the C++ object created the native C++ object, then it will want
  // to delete it as well.

  public static unsafe OnMeshTopology WrapNativePointer( IntPtr ptr, 
                                         [MarshalAs(UnmanagedType.U1)]bool isConst,
                                         [MarshalAs(UnmanagedType.U1)]bool doDelete, 
                                         object owner)
  {
    if (ptr == IntPtr.Zero)
      return null;

                // isConst ignores doDelete, so a const wrapper never deletes; it holds owner to
                // keep the native data alive.
                if (isConst)
                    return new OnMeshTopology((ON_MeshTopology*)ptr.ToPointer(), owner);
                else
                    return new OnMeshTopology((ON_MeshTopology*)ptr.ToPointer(), doDelete, owner);
  }
  
  public static unsafe OnMeshTopology WrapNativePointer( IntPtr ptr, 
                                         [MarshalAs(UnmanagedType.U1)]bool isConst, 
                                         [MarshalAs(UnmanagedType.U1)]bool doDelete)
  {
    // A zero pointer gives null. Otherwise isConst chooses a non-owning view regardless of
    // doDelete, with no owner reference.
    if (ptr == IntPtr.Zero)
      return null;

                if (isConst)
                    return new OnMeshTopology((ON_MeshTopology*)ptr.ToPointer(), null);
                else
                    return new OnMeshTopology((ON_MeshTopology*)ptr.ToPointer(), doDelete);
  }

    /// <summary>
    /// Returns null when the native mesh pointer is null. Otherwise a new OnMesh is built on each
    /// read from that pointer and this wrapper, so repeated reads return distinct objects.
    /// </summary>
    public unsafe IOnMesh  m_mesh
    {
      get
      {
        ON_Mesh* p = ConstPointer->m_mesh;
        IOnMesh rc = (p == null) ? null : new OnMesh(p, this);
        return rc;
      }
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid()
    {
      bool rc = Module1.ON_MeshTopology_IsValid(ConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe void Dump( ref OnTextLog arg1 )
    {
      Module1.ON_MeshTopology_Dump(ConstPointer, arg1.m_ptr);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The count queries read the native topology through ConstPointer, and KeepAlive holds this
    /// wrapper reachable until the native call returns.
    /// </summary>
    public unsafe int TopVertexCount()
    {
      int rc = Module1.ON_MeshTopology_TopVertexCount(ConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int TopEdgeCount()
    {
      int rc = Module1.ON_MeshTopology_TopEdgeCount(ConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int TopFaceCount()
    {
      int rc = Module1.ON_MeshTopology_TopFaceCount(ConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Each component-reference overload is marked obsolete with the error flag set, so calls to it
    /// do not compile; the bodies only return null.
    /// </summary>
    [Obsolete("OnMeshVertexRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", true)]
    public OnMeshVertexRef VertexRef(int topv_index) { return null; }
    [Obsolete("OnMeshVertexRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", true)]
    public OnMeshVertexRef VertexRef(IOnCOMPONENT_INDEX ci) { return null; }
    [Obsolete("OnMeshEdgeRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", true)]
    public OnMeshEdgeRef EdgeRef(int tope_index) { return null; }
    [Obsolete("OnMeshEdgeRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", true)]
    public OnMeshEdgeRef EdgeRef(IOnCOMPONENT_INDEX ci) { return null; }
    [Obsolete("OnMeshFaceRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", true)]
    public OnMeshFaceRef FaceRef(int topf_index) { return null; }
    [Obsolete("OnMeshFaceRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", true)]
    public OnMeshFaceRef FaceRef(IOnCOMPONENT_INDEX ci) { return null; }

    /// <summary>
    /// Forwards both vertex indices to the native lookup and returns its result unchanged.
    /// </summary>
    public unsafe int TopEdge(int arg1, int arg2)
    {
      int rc = Module1.ON_MeshTopology_TopEdge(ConstPointer, arg1, arg2);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// This overload covers the whole topology; the one below passes a single topology vertex
    /// index.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool SortVertexEdges()
    {
      bool rc = Module1.ON_MeshTopology_SortVertexEdges(ConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool SortVertexEdges(int  topvi)
    {
      bool rc = Module1.ON_MeshTopology_SortVertexEdges(ConstPointer, topvi);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// The hidden-flag queries pass the index through with no managed range check.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool TopVertexIsHidden(int topvi)
    {
      bool rc = Module1.ON_MeshTopology_TopVertexIsHidden(ConstPointer, topvi);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool TopEdgeIsHidden(int topei)
    {
      bool rc = Module1.ON_MeshTopology_TopEdgeIsHidden(ConstPointer, topei);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool TopFaceIsHidden(int topfi)
    {
      bool rc = Module1.ON_MeshTopology_TopFaceIsHidden(ConstPointer, topfi);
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
    /// Runs only for wrappers that were not disposed explicitly.
    /// </summary>
    ~OnMeshTopology()
    {
        Dispose(false);
    }

    /// <summary>
    /// After this, ConstPointer is null, so no other member may be called.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
  }
}
