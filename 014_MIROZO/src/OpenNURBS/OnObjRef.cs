namespace MIROZO.OpenNURBS {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  using System.Windows.Forms;
  
  [System.Obsolete("See Rhino.DocObjects.ObjRef for equivalent functionality")]
  public class OnObjRef : IOnObjRef, IDisposable {
    
    /// <summary>
    /// Owned native object; it stays null when the wrapper only borrows, so DestroyNative and
    /// FinalizeNative free nothing in that case.
    /// </summary>
    internal unsafe ON_ObjRef* m_ptr;
    
    /// <summary>
    /// Pointer used for every read and call. It equals m_ptr for owned objects and is the only
    /// pointer set for borrowed ones.
    /// </summary>
    internal unsafe ON_ObjRef* m_cptr;
    
    internal bool m_bDoDelete;
    
    /// <summary>
    /// Holds the owning managed object so the collector cannot free it while this wrapper still
    /// points into its native data.
    /// </summary>
    internal object m_pOwnerObject;
    
    
    public unsafe OnObjRef() {
      m_bDoDelete = true;
      ON_ObjRef* rc;
      ON_ObjRef* p = null;
      bool crc = false;
      // 224 bytes must match the size passed to delete in the destructors. If allocation returns
      // null, the wrapper is left with null pointers and no exception is thrown.
      ON_ObjRef* p2 = (ON_ObjRef*)Module1.Allocate(224);
      try{
        if(p2 != null)
        {
          rc = Module1.ObjRefConstruct(p2);
          crc = true;
        }
        else
        {
          rc = null;
          crc = true;
        }
      } finally {
        // crc is still false only when construction threw, so the raw block is freed here and not
        // leaked.
        if(!crc)
          Module1.delete((void*)p2, 224);
      }
      p = rc;
      m_ptr = p;
      m_cptr = p;
      GC.KeepAlive(this);
    }
    
    public unsafe OnObjRef(IOnObjRef other) {
      // Throws InvalidCastException if other is not an OnObjRef. The native copy is built from the
      // source's m_cptr, so a borrowed source can still be copied.
      OnObjRef cast = (OnObjRef) other;
      m_bDoDelete = true;
      ON_ObjRef* rc;
      ON_ObjRef* p = null;
      ON_ObjRef* cpp_other = cast.m_cptr;
      bool crc = false;
      ON_ObjRef* p2 = (ON_ObjRef*)Module1.Allocate(224);
      try{
        if(p2 != null)
        {
          rc = Module1.ObjRefConstruct(p2, cpp_other);
          crc = true;
        }
        else
        {
          rc = null;
          crc = true;
        }
      } finally {
        if(!crc)
          Module1.delete((void*)p2, 224);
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
    protected unsafe OnObjRef(System.ValueType s) {
      m_ptr = null;
      m_cptr = null;
    }
    
    /// <summary>
    /// Borrowing wrapper: m_ptr stays null and delete is off, so the native object is never
    /// destroyed through this instance.
    /// </summary>
    internal unsafe OnObjRef(ON_ObjRef* ptr, object owner) {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    
    internal unsafe OnObjRef(ON_ObjRef* ptr, bool handleDelete) {
      this.m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnObjRef(ON_ObjRef* ptr, bool handleDelete, object owner) {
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
    internal unsafe void SetPointers(ON_ObjRef* cptr, ON_ObjRef* ptr) {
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
      ON_ObjRef* ptr = m_ptr;
      // Nothing is freed during application shutdown, when the native heap may already be gone.
      // The pointers are still cleared, so a second Dispose does nothing.
      if( ptr!=null && m_bDoDelete && !Module1.g_InShutDown )
      {
        ON_ObjRef* p = ptr;
        Module1.ObjRefDestruct(p);
        Module1.delete((void*)p, 224);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      // The object is already released, so the finalizer would have no work left.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    private unsafe void FinalizeNative() {
      ON_ObjRef* ptr = m_ptr;
      if( ptr!=null && m_bDoDelete && !Module1.g_InShutDown )
      {
        ON_ObjRef* p = ptr;
        Module1.ObjRefDestruct(p);
        Module1.delete((void*)p, 224);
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
    public static unsafe OnObjRef WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
      if( ptr==IntPtr.Zero )
        return null;

      // Constant pointers are always wrapped as borrowed, and doDelete is ignored; only
      // non-const pointers can hand over ownership.
      if (isConst)
        return new OnObjRef((ON_ObjRef*)ptr.ToPointer(), owner);
      return new OnObjRef((ON_ObjRef*)ptr.ToPointer(), doDelete, owner);
    }
    public static unsafe OnObjRef WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete){
      if( ptr==IntPtr.Zero )
        return null;

      if (isConst)
        return new OnObjRef((ON_ObjRef*)ptr.ToPointer(), null);
      return new OnObjRef((ON_ObjRef*)ptr.ToPointer(), doDelete, null);
    }
    public unsafe Guid Uuid {
      get {
        // Reads the start of the native object as a GUID, so this relies on the UUID being its
        // first member.
        Guid rc = Module1.CopyFromON_UUID((_GUID*)m_cptr);
        GC.KeepAlive(this);
        return rc;
      }
    }
    public unsafe bool Write(ref OnBinaryArchive arg1){
      bool rc;
    ON_BinaryArchive* p1 = arg1.m_ptr;
    rc = Module1.ObjRefWrite(m_cptr, p1);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int ProxyReferenceCount()
    {
      int rc = Module1.ObjRefProxyReferenceCount(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    
    /// <summary>
    /// Lets a native access violation during cleanup reach a handler here instead of ending the
    /// process.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool A_0) {
      if (A_0) { DestroyNative();
      } else { FinalizeNative(); }
    }
    
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    
    ~OnObjRef() {
      Dispose(false);
    }
  }
}
