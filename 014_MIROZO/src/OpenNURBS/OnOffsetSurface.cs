namespace MIROZO.OpenNURBS {
  using System;
  using System.Runtime.ExceptionServices;
  using System.Windows.Forms;
  
  [System.Obsolete]
  public partial class OnOffsetSurfaceValue : IOnOffsetSurfaceValue, IDisposable {
    
    internal unsafe ON_OffsetSurfaceValue* m_ptr;
    
    internal unsafe ON_OffsetSurfaceValue* m_cptr;
    
    internal bool m_bDoDelete;
    
    internal object m_pOwnerObject;
    
    
    /// <summary>
    /// This is required boiler plate for all classes that have
    /// virtual or pure virtual functions.
    /// </summary>
    /// <param name="s">An instance of a classs used to avoid unused variable compile warning messages</param>
    protected unsafe OnOffsetSurfaceValue(System.ValueType s) {
      m_ptr = null;
      m_cptr = null;
    }
    
    internal unsafe OnOffsetSurfaceValue(ON_OffsetSurfaceValue* ptr, object owner) {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    
    internal unsafe OnOffsetSurfaceValue(ON_OffsetSurfaceValue* ptr, bool handleDelete) {
      this.m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnOffsetSurfaceValue(ON_OffsetSurfaceValue* ptr, bool handleDelete, object owner) {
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
    internal unsafe void SetPointers(ON_OffsetSurfaceValue* cptr, ON_OffsetSurfaceValue* ptr) {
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
      ON_OffsetSurfaceValue* ptr = m_ptr;
      if( ptr!=null && m_bDoDelete && !Module1.g_InShutDown )
      {
        // Freed without a native destructor call; only the 40-byte block is released.
        Module1.delete((void*)ptr, 40);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    private unsafe void FinalizeNative() {
      ON_OffsetSurfaceValue* ptr = m_ptr;
      if( ptr!=null && m_bDoDelete && !Module1.g_InShutDown )
      {
        Module1.delete((void*)ptr, 40);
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
    public static unsafe OnOffsetSurfaceValue WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
      if( ptr==IntPtr.Zero )
        return null;

      if (isConst)
        return new OnOffsetSurfaceValue((ON_OffsetSurfaceValue*)ptr.ToPointer(), owner);
      return new OnOffsetSurfaceValue((ON_OffsetSurfaceValue*)ptr.ToPointer(), doDelete, owner);
    }
    public static unsafe OnOffsetSurfaceValue WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete){
      if( ptr==IntPtr.Zero )
        return null;

      if (isConst)
        return new OnOffsetSurfaceValue((ON_OffsetSurfaceValue*)ptr.ToPointer(), null);
      return new OnOffsetSurfaceValue((ON_OffsetSurfaceValue*)ptr.ToPointer(), doDelete, null);
    }
    public unsafe double SParameter {
      get {
        // Reads the first double of the native struct directly, with no call into native code and
        // no GC.KeepAlive.
        return *(double*)m_cptr;
      }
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
    
    ~OnOffsetSurfaceValue() {
      Dispose(false);
    }
  }
  
  [System.Obsolete]
  public partial class OnOffsetSurfaceFunction : IOnOffsetSurfaceFunction, IDisposable {
    
    internal unsafe ON_OffsetSurfaceFunction* m_ptr;
    
    internal unsafe ON_OffsetSurfaceFunction* m_cptr;
    
    internal bool m_bDoDelete;
    
    internal object m_pOwnerObject;
    
    
    public unsafe OnOffsetSurfaceFunction() {
      m_bDoDelete = true;
      ON_OffsetSurfaceFunction* rc;
      ON_OffsetSurfaceFunction* p = null;
      bool crc = false;
      // The 104-byte allocation size must match the size used by delete in DestroyNative and
      // FinalizeNative.
      ON_OffsetSurfaceFunction* p2 = (ON_OffsetSurfaceFunction*)Module1.Allocate(104);
      try{
        if(p2 != null)
        {
          rc = Module1.OffsetSurfaceFunctionConstruct(p2);
          crc = true;
        }
        else
        {
          rc = null;
          crc = true;
        }
      } finally {
        if(!crc)
          Module1.delete((void*)p2, 104);
      }
      p = rc;
      m_ptr = p;
      m_cptr = p;
      GC.KeepAlive(this);
    }
    
    public unsafe OnOffsetSurfaceFunction(IOnOffsetSurfaceFunction other) {
      // The copy constructor requires the concrete OnOffsetSurfaceFunction type and throws
      // InvalidCastException for any other implementation.
      OnOffsetSurfaceFunction cast = (OnOffsetSurfaceFunction) other;
      m_bDoDelete = true;
      ON_OffsetSurfaceFunction* rc;
      ON_OffsetSurfaceFunction* p = null;
      ON_OffsetSurfaceFunction* cpp_other = cast.m_cptr;
      bool crc = false;
      ON_OffsetSurfaceFunction* p2 = (ON_OffsetSurfaceFunction*)Module1.Allocate(104);
      try{
        if(p2 != null)
        {
          rc = Module1.OffsetSurfaceFunctionConstruct(p2, cpp_other);
          crc = true;
        }
        else
        {
          rc = null;
          crc = true;
        }
      } finally {
        if(!crc)
          Module1.delete((void*)p2, 104);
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
    protected unsafe OnOffsetSurfaceFunction(System.ValueType s) {
      m_ptr = null;
      m_cptr = null;
    }
    
    internal unsafe OnOffsetSurfaceFunction(ON_OffsetSurfaceFunction* ptr, object owner) {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    
    internal unsafe OnOffsetSurfaceFunction(ON_OffsetSurfaceFunction* ptr, bool handleDelete) {
      this.m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnOffsetSurfaceFunction(ON_OffsetSurfaceFunction* ptr, bool handleDelete, object owner) {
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
    internal unsafe void SetPointers(ON_OffsetSurfaceFunction* cptr, ON_OffsetSurfaceFunction* ptr) {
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
      ON_OffsetSurfaceFunction* ptr = m_ptr;
      if( ptr!=null && m_bDoDelete && !Module1.g_InShutDown )
      {
        ON_OffsetSurfaceFunction* p = ptr;
        Module1.OffsetSurfaceFunctionDestruct(p);
        Module1.delete((void*)p, 104);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    private unsafe void FinalizeNative() {
      ON_OffsetSurfaceFunction* ptr = m_ptr;
      if( ptr!=null && m_bDoDelete && !Module1.g_InShutDown )
      {
        ON_OffsetSurfaceFunction* p = ptr;
        Module1.OffsetSurfaceFunctionDestruct(p);
        Module1.delete((void*)p, 104);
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
    public static unsafe OnOffsetSurfaceFunction WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
      if( ptr==IntPtr.Zero )
        return null;

      if (isConst)
        return new OnOffsetSurfaceFunction((ON_OffsetSurfaceFunction*)ptr.ToPointer(), owner);
      return new OnOffsetSurfaceFunction((ON_OffsetSurfaceFunction*)ptr.ToPointer(), doDelete, owner);
    }
    public static unsafe OnOffsetSurfaceFunction WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete){
      if( ptr==IntPtr.Zero )
        return null;

      if (isConst)
        return new OnOffsetSurfaceFunction((ON_OffsetSurfaceFunction*)ptr.ToPointer(), null);
      return new OnOffsetSurfaceFunction((ON_OffsetSurfaceFunction*)ptr.ToPointer(), doDelete, null);
    }
    /// <summary>
    /// side is passed through unchecked; the native call decides which values are valid.
    /// </summary>
    public unsafe bool SideTangency(int side){
      bool rc;
    rc = Module1.OffsetSurfaceFunctionSideTangency(m_cptr, side);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int OffsetPointCount()
    {
      int rc = Module1.OffsetSurfaceFunctionOffsetPointCount(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// i is not range-checked here. Callers should keep it below OffsetPointCount().
    /// </summary>
    public unsafe double OffsetDistance(int i)
    {
      double rc = Module1.OffsetSurfaceFunctionOffsetDistance(m_cptr, i);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double DistanceAt(double s, double t)
    {
      double rc = Module1.OffsetSurfaceFunctionDistanceAt(m_cptr, s, t);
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
    
    ~OnOffsetSurfaceFunction() {
      Dispose(false);
    }
  }
  
  /// <summary>
  /// Offset surface
  /// </summary>
  [System.Obsolete]
  public partial class OnOffsetSurface : OnSurfaceProxy, IOnOffsetSurface {
    
    internal unsafe ON_OffsetSurface* m_ptr;
    
    internal unsafe ON_OffsetSurface* m_cptr;
    
    /// <summary>
    /// This is required boiler plate for all classes that have
    /// virtual or pure virtual functions.
    /// </summary>
    /// <param name="s">An instance of a classs used to avoid unused variable compile warning messages</param>
    protected unsafe OnOffsetSurface(System.ValueType s) : 
        base(s) {
      // If clearing the fields throws, the base proxy built by base(s) is disposed so it is not
      // left half-initialized.
      bool success = false;
      try {
        m_ptr = null;
        m_cptr = null;
        success = true;
      }
      finally { if(!success) { base.Dispose(true); } }
    }
    
    internal unsafe void SetPointers(ON_OffsetSurface* cptr, ON_OffsetSurface* ptr) {
      m_cptr = cptr;
      m_ptr = ptr;
      // Both pointer sets must stay in step, because base-class surface calls go through the
      // ON_SurfaceProxy pointers.
      base.SetPointers((ON_SurfaceProxy*) cptr, (ON_SurfaceProxy*) ptr);
    }
    
    
    // For concrete implementation classes, these statics will be manually implemented in their own
    // file.  Their name uses a class name and not the ON_ name.
    
    /// <summary>
    /// Accessors are made public only in specific cases
    /// </summary>
    /// <param name="ptr"></param>
    /// <param name="owner"></param>
    /// <returns></returns>
    public static unsafe OnOffsetSurface WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
      if( ptr==IntPtr.Zero )
        return null;

      if (isConst)
        return new OnOffsetSurface((ON_OffsetSurface*)ptr.ToPointer(), owner);
      return new OnOffsetSurface((ON_OffsetSurface*)ptr.ToPointer(), doDelete, owner);
    }
    public static unsafe OnOffsetSurface WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete){
      if( ptr==IntPtr.Zero )
        return null;

      if (isConst)
        return new OnOffsetSurface((ON_OffsetSurface*)ptr.ToPointer(), null);
      return new OnOffsetSurface((ON_OffsetSurface*)ptr.ToPointer(), doDelete, null);
    }
    
    /// <summary>
    /// This wrapper never frees the native surface itself; any release happens through the base
    /// class during Dispose.
    /// </summary>
    private unsafe void DestroyNative() {
      m_ptr = null;
      m_cptr = null;
    }
    
    internal virtual unsafe IOnOffsetSurfaceFunction iOffsetFunction() {
      ON_OffsetSurfaceFunction* rc = Module1.OffsetSurfaceOffsetFunction(m_cptr);
      GC.KeepAlive(this);
      // The function is borrowed from the surface's native object, and passing this as owner keeps
      // the surface alive while the function wrapper is in use.
      return new OnOffsetSurfaceFunction(rc, this);
    }
    IOnOffsetSurfaceFunction IOnOffsetSurface.OffsetFunction() {
      return this.iOffsetFunction();
    }
    
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool A_0) {
      // The local pointers are cleared before the base releases the native surface, and the base
      // call sits in finally so it runs even if clearing fails.
      if (A_0) { try { m_ptr = null;
      m_cptr = null;
      } finally { base.Dispose(true);
      }
      } else { base.Dispose(false);
      }
    }
  }
}
