namespace MIROZO.OpenNURBS {
  using System;
  using System.Runtime.ExceptionServices;
  using System.Windows.Forms;
  
  [System.Obsolete]
  public partial class OnMESH_POINT : IOnMESH_POINT, IDisposable {
    
    internal unsafe ON_MESH_POINT* m_ptr;
    
    internal unsafe ON_MESH_POINT* m_cptr;
    
    internal bool m_bDoDelete;
    
    internal object m_pOwnerObject;
    
    
    public unsafe OnMESH_POINT() {
      m_bDoDelete = true;
      ON_MESH_POINT* rc;
      ON_MESH_POINT* p = null;
      bool crc = false;
      // The 112-byte allocation must match the size used by delete in DestroyNative and
      // FinalizeNative.
      ON_MESH_POINT* p2 = (ON_MESH_POINT*)Module1.Allocate(112);
      try{
        if(p2 != null)
        {
          rc = Module1.MeshPointConstruct(p2);
          crc = true;
        }
        else
        {
          rc = null;
          crc = true;
        }
      } finally {
        if(!crc)
          Module1.delete((void*)p2, 112);
      }
      p = rc;
      m_ptr = p;
      m_cptr = p;
      GC.KeepAlive(this);
    }
    
    /// <summary>
    /// This is required boiler plate for all classes that have
    /// virtual or pure virtual functions.
    /// </summary>
    /// <param name="s">An instance of a classs used to avoid unused variable compile warning messages</param>
    protected unsafe OnMESH_POINT(System.ValueType s) {
      m_ptr = null;
      m_cptr = null;
    }
    
    internal unsafe OnMESH_POINT(ON_MESH_POINT* ptr, object owner) {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    
    internal unsafe OnMESH_POINT(ON_MESH_POINT* ptr, bool handleDelete) {
      this.m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnMESH_POINT(ON_MESH_POINT* ptr, bool handleDelete, object owner) {
      this.m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    
    /// <summary>
    /// Override this function to set a flag indicating an owner class
    /// will be responsible for deleting the object.
    /// </summary>
    internal virtual void ReleaseOwnership() {
      m_bDoDelete = false;
    }
    
    // When the C++ code sets the two pointers a derived class, these get data copied from the
    // base class.  ie, these are setters for internal m_cptr and m_ptr
    internal unsafe void SetPointers(ON_MESH_POINT* cptr, ON_MESH_POINT* ptr) {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    
    /// <summary>
    /// Used by derived classes to change the default behaior
    /// </summary>
    /// <param name="on"></param>
    protected void SetDoDeleteFlag(bool on) {
      m_bDoDelete = on;
    }
    
    /// <summary>
    /// Used by derived classes to track who owns a given instance
    /// </summary>
    /// <param name="owner"></param>
    protected void SetOwnerReference(object owner) {
      m_pOwnerObject = owner;
    }
    
    public unsafe IntPtr InternalPointer
    {
      get {
        IntPtr rc = new IntPtr(m_cptr);
        return rc;
      }
    }
    
    private unsafe void DestroyNative() {
      ON_MESH_POINT* ptr = m_ptr;
      if( ptr!=null && m_bDoDelete && !Module1.g_InShutDown )
      {
        // Freed without a native destructor call; only the 112-byte block is released.
        Module1.delete((void*)ptr, 112);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    private unsafe void FinalizeNative() {
      ON_MESH_POINT* ptr = m_ptr;
      if( ptr!=null && m_bDoDelete && !Module1.g_InShutDown )
      {
        Module1.delete((void*)ptr, 112);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Accessors are made public only in specific cases
    /// </summary>
    /// <param name="ptr"></param>
    /// <param name="owner"></param>
    /// <returns></returns>
    public static unsafe OnMESH_POINT WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
      if( ptr==IntPtr.Zero )
        return null;

      if (isConst)
        return new OnMESH_POINT((ON_MESH_POINT*)ptr.ToPointer(), owner);
      return new OnMESH_POINT((ON_MESH_POINT*)ptr.ToPointer(), doDelete, owner);
    }
    public static unsafe OnMESH_POINT WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete){
      if( ptr==IntPtr.Zero )
        return null;

      if (isConst)
        return new OnMESH_POINT((ON_MESH_POINT*)ptr.ToPointer(), null);
      return new OnMESH_POINT((ON_MESH_POINT*)ptr.ToPointer(), doDelete, null);
    }
    public unsafe IOnMesh m_mesh {
      get {
        // The first 8 bytes of the native struct are read as the mesh pointer. A zero value gives
        // null, and any other value gives a new OnMesh with no owner on each access.
        ulong rc = (ulong)(*(long*)m_cptr);
        if( rc == 0)
          return null;
        else
          return new OnMesh((ON_Mesh*)rc, null);
      }
    }

    public unsafe bool IsValid(OnTextLog text_log){
      bool rc;
    ON_TextLog* ppText_log = null;
    // A null text_log is passed to native code as a null pointer rather than rejected.
    if (text_log != null) ppText_log = text_log.m_ptr;
    rc = Module1.MeshPointIsValid(m_cptr, ppText_log);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// All three points must be non-null wrappers whose native storage receives the triangle
    /// corners; native arguments are ordered A, B, C.
    /// </summary>
    public unsafe bool GetTriangle(ref On3dPoint ptA, ref On3dPoint ptB, ref On3dPoint ptC){
      bool rc;
    ON_3dPoint* p1 = ptA.m_ptr;
    ON_3dPoint* p3 = ptC.m_ptr;
    ON_3dPoint* p2 = ptB.m_ptr;
    rc = Module1.MeshPointGetTriangle(m_cptr, p1, p2, p3);
      GC.KeepAlive(this);
      return rc;
    }
    
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool A_0) {
      if (A_0) { DestroyNative();
      } else { FinalizeNative(); }
    }
    
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    
    ~OnMESH_POINT() {
      Dispose(false);
    }
  }
}
