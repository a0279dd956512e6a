/*
 * Wraps native ON_SurfaceTreeNode objects, and through OnSurfaceTree native surface trees, as
 * disposable managed classes. They use the same ownership scheme as the ray shooter wrapper:
 * either a 128-byte block built in place and owned, or an adopted pointer that is freed only if it
 * is writable and flagged for deletion. The node methods forward to native calls on m_cptr,
 * passing the native pointers of other wrappers or null for missing ones, and keep the wrapper
 * alive until each call returns. OnSurfaceTree hides the node's pointer fields with tree-typed
 * copies kept in step with the base ones, and its Dispose clears those before the base frees the
 * native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace MIROZO.OpenNURBS {
#region OnSurfaceTreeNode
//<summary>When Dispose() is called, the unmanaged resource for this class is destoyed. If the unmanaged resource has already been destroyed, then nothing happens. This allows you to destory unmanaged resources without worrying about when the finalizer will be run.</summary>
[Obsolete]
public partial class OnSurfaceTreeNode : IOnSurfaceTreeNode, IDisposable
{
  public unsafe OnSurfaceTreeNode()
  {
    m_bDoDelete = true;
    ON_SurfaceTreeNode* ptr;
    // The size, 128, is matched by the @delete calls in the catch block and in both dispose paths.
    // A null block leaves both pointers null.
    ON_SurfaceTreeNode* tmp = (ON_SurfaceTreeNode*)UnsafeNativeMethods.Allocate(128);
    try
    {
      ptr = tmp!=null ? UnsafeNativeMethods.ON_SurfaceTreeNode_new1( tmp) : null;
    }
    catch
    {
      // Frees the block if the native constructor throws, then rethrows.
      if( null != tmp )
        UnsafeNativeMethods.@delete( tmp, 128);
      throw;
    }
    m_ptr = ptr;
    m_cptr = ptr;
    GC.KeepAlive(this);
  }
  #region members
  /// <summary>
  /// m_ptr is writable and owned and is null for read-only wrappers; m_cptr serves all reads and
  /// native calls. Dispose frees only through m_ptr.
  /// </summary>
  internal unsafe ON_SurfaceTreeNode* m_ptr;
  internal unsafe ON_SurfaceTreeNode* m_cptr;
  internal object m_pOwnerObject;
  internal bool m_bDoDelete;
  #endregion
  #region constructors
  protected unsafe OnSurfaceTreeNode(System.ValueType s)
  {
    // m_cptr needs to be set to NULL here so
    // that destructors are correctly handeled
    m_ptr = null;
    m_cptr = null;
  }

  /// <summary>
  /// Builds a read-only wrapper: m_ptr stays null, so disposal never deletes ptr.
  /// </summary>
  internal unsafe OnSurfaceTreeNode( ON_SurfaceTreeNode* ptr, object owner )
  {
    m_cptr = ptr;
    m_ptr = null;
    m_bDoDelete = false;
    m_pOwnerObject = owner;
  }
  internal unsafe OnSurfaceTreeNode( ON_SurfaceTreeNode* ptr, bool handleDelete )
  {
    m_bDoDelete = handleDelete;
    m_ptr = ptr;
    m_cptr = ptr;
    m_pOwnerObject = null;
  }
  internal unsafe OnSurfaceTreeNode( ON_SurfaceTreeNode* ptr, bool handleDelete, object owner )
  {
    m_bDoDelete = handleDelete;
    m_ptr = ptr;
    m_cptr = ptr;
    m_pOwnerObject = owner;
  }

  #endregion
  #region methods
  /// <summary>
  /// Keeps the native node alive past Dispose, which then only clears the pointers.
  /// </summary>
  internal virtual void ReleaseOwnership()
  {
    m_bDoDelete = false;
  }
  
  internal unsafe void SetPointers( ON_SurfaceTreeNode* cptr, ON_SurfaceTreeNode* ptr )
  {
    m_cptr = cptr;
    m_ptr = ptr;
  }
  protected void SetDoDeleteFlag( bool on )
  {
    m_bDoDelete = on;
  }
  protected void SetOwnerReference( object owner )
  {
    m_pOwnerObject = owner;
  }
  #endregion
  #region properties
  
  public unsafe System.IntPtr InternalPointer{
    get { return new System.IntPtr((void*)m_cptr); }
  }
  
  private unsafe void DisposeManaged()
  {
    ON_SurfaceTreeNode* ptr = m_ptr;
    // Runs the native destructor and then frees the 128-byte block. This is skipped when the
    // wrapper is read-only or not owned, or during shutdown.
    if(ptr!=null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
    {
      ON_SurfaceTreeNode* pThis = ptr;
      // destructor doesn't have a delete call
      UnsafeNativeMethods.ON_SurfaceTreeNode_delete2( pThis);
      UnsafeNativeMethods.@delete( pThis, 128);
    }
    // Resetting the flag and both pointers makes repeated Dispose calls harmless.
    m_bDoDelete = false;
    m_ptr = null;
    m_cptr = null;
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
  
  /// <summary>
  /// Reached from Dispose(false); does the same cleanup as DisposeManaged without touching
  /// finalization.
  /// </summary>
  private unsafe void DisposeUnmanaged()
  {
    ON_SurfaceTreeNode* ptr = m_ptr;
    if(ptr!=null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
    {
      ON_SurfaceTreeNode* pThis = ptr;
      // destructor doesn't have a delete call
      UnsafeNativeMethods.ON_SurfaceTreeNode_delete2( pThis);
      UnsafeNativeMethods.@delete( pThis, 128);
    }
    m_bDoDelete = false;
    m_ptr = null;
    m_cptr = null;
    GC.KeepAlive(this);
  }
  public static unsafe OnSurfaceTreeNode WrapNativePointer( System.IntPtr ptr, bool isConst, bool doDelete, object owner)
  {
    if( ptr==System.IntPtr.Zero ) return null;
    // isConst takes precedence over doDelete and gives a non-owning wrapper.
    if( isConst)  return new OnSurfaceTreeNode( (ON_SurfaceTreeNode*)ptr.ToPointer(), owner);
    else      return new OnSurfaceTreeNode( (ON_SurfaceTreeNode*)ptr.ToPointer(), doDelete, owner);
  }
  public static unsafe OnSurfaceTreeNode WrapNativePointer( System.IntPtr ptr, bool isConst, bool doDelete)
  {
    if( ptr==System.IntPtr.Zero ) return null;
    if( isConst)  return new OnSurfaceTreeNode( (ON_SurfaceTreeNode*)ptr.ToPointer(), (object)null);
    else      return new OnSurfaceTreeNode( (ON_SurfaceTreeNode*)ptr.ToPointer(), doDelete, null);
  }
  #endregion
  #region virtual methods
  
  virtual public unsafe bool IsValid()
  {
    // The shorter overloads fill in defaults of no log, level 0, side -1 and no surface; a given
    // log is passed by its m_ptr, or null.
    bool rc = UnsafeNativeMethods.ON_SurfaceTreeNode_IsValid1( m_cptr,null,0,-1, null);GC.KeepAlive(this);return rc;}
          
  virtual public unsafe bool IsValid(OnTextLog text_log)
  {
    ON_TextLog* p2 = null;
    if( text_log!=null ) p2 = text_log.m_ptr;bool rc = UnsafeNativeMethods.ON_SurfaceTreeNode_IsValid1( m_cptr,p2,0,-1, null);GC.KeepAlive(this);return rc;}
          
  virtual public unsafe bool IsValid( OnTextLog text_log, int level)
  {
    ON_TextLog* p2 = null;
    if( text_log!=null ) p2 = text_log.m_ptr;bool rc = UnsafeNativeMethods.ON_SurfaceTreeNode_IsValid1( m_cptr,p2,level,-1, null);GC.KeepAlive(this);return rc;}
          
  virtual public unsafe bool IsValid( OnTextLog text_log, int level, int side)
  {
    ON_TextLog* p2 = null;
    if( text_log!=null ) p2 = text_log.m_ptr;bool rc = UnsafeNativeMethods.ON_SurfaceTreeNode_IsValid1( m_cptr,p2,level, side, null);GC.KeepAlive(this);return rc;}
          
  virtual public unsafe bool IsValid( OnTextLog text_log, int level, int side, IOnSurface surface)
  {
    ON_TextLog* p2 = null;
    if( text_log!=null ) p2 = text_log.m_ptr;
    // A non-null argument that is not an OnSurface throws InvalidCastException; a null one passes
    // a null surface pointer.
    OnSurface surface__ = (OnSurface)surface;
    ON_Surface* p4 = null;
    if( surface__!=null ) p4 = surface__.NativeConstPointer;
    bool rc = UnsafeNativeMethods.ON_SurfaceTreeNode_IsValid1( m_cptr,p2,level,side, p4);GC.KeepAlive(this);return rc;
  }
          
  #endregion
  #region methods
  
  public unsafe bool AdjustParameter(){
    bool rc = UnsafeNativeMethods.ON_SurfaceTreeNode_AdjustParameter( m_cptr);GC.KeepAlive(this);return rc;}
  
  public unsafe int SplitDir()
  {
    int rc = UnsafeNativeMethods.ON_SurfaceTreeNode_SplitDir( m_cptr);GC.KeepAlive(this);return rc;}
  
  public unsafe double MinimumDistanceLowerBound(IOnSurfaceTreeNode other){
    ON_SurfaceTreeNode* A_0;
    OnSurfaceTreeNode other__ = (OnSurfaceTreeNode)other;
    A_0 = null;
    // A null other is passed to native code as a null pointer rather than being rejected here.
    if( other__!=null ) A_0 = other__.m_cptr;
    double rc = UnsafeNativeMethods.ON_SurfaceTreeNode_MinimumDistanceLowerBound1( m_cptr,A_0);
    GC.KeepAlive(this);return rc;}
  
  public unsafe double MinimumDistanceLowerBound(IOnCurveTreeNode other){
    ON_CurveTreeNode* A_0;
    OnCurveTreeNode other__ = (OnCurveTreeNode)other;
    A_0 = null;
    if( other__!=null ) A_0 = other__.m_cptr;
    double rc = UnsafeNativeMethods.ON_SurfaceTreeNode_MinimumDistanceLowerBound1( m_cptr,A_0);
    GC.KeepAlive(this);return rc;}
  
  public unsafe double MinimumDistanceLowerBound(IOn3dPoint P)
  {
    ON_3dPoint* p1;
      // P is required: null throws NullReferenceException. The point is passed by value by
      // dereferencing its read-only pointer.
      p1 = ((On3dPoint)P).m_cptr;
    double rc = UnsafeNativeMethods.ON_SurfaceTreeNode_MinimumDistanceLowerBound1( m_cptr,*p1);
    GC.KeepAlive(this);return rc;}
  
  public unsafe double MinimumDistanceUpperBound(IOnSurfaceTreeNode other){
    ON_SurfaceTreeNode* A_0;
    OnSurfaceTreeNode other__ = (OnSurfaceTreeNode)other;
    A_0 = null;
    if( other__!=null ) A_0 = other__.m_cptr;
    double rc = UnsafeNativeMethods.ON_SurfaceTreeNode_MinimumDistanceUpperBound1( m_cptr,A_0);
    GC.KeepAlive(this);return rc;}
  
  public unsafe double MinimumDistanceUpperBound(IOnCurveTreeNode other){
    ON_CurveTreeNode* A_0;
    OnCurveTreeNode other__ = (OnCurveTreeNode)other;
    A_0 = null;
    if( other__!=null ) A_0 = other__.m_cptr;
    double rc = UnsafeNativeMethods.ON_SurfaceTreeNode_MinimumDistanceUpperBound1( m_cptr,A_0);
    GC.KeepAlive(this);return rc;}
  
  public unsafe double MinimumDistanceUpperBound(IOn3dPoint P)
  {
    ON_3dPoint* p1;
      p1 = ((On3dPoint)P).m_cptr;
    double rc = UnsafeNativeMethods.ON_SurfaceTreeNode_MinimumDistanceUpperBound1( m_cptr,*p1);
    GC.KeepAlive(this);return rc;}
  
  public unsafe bool IsFartherThan( double d, IOnCurveTreeNode other ){
    ON_CurveTreeNode* A_0;
    OnCurveTreeNode other__ = (OnCurveTreeNode)other;
    A_0 = null;
    if( other__!=null ) A_0 = other__.m_cptr;
    bool rc = UnsafeNativeMethods.ON_SurfaceTreeNode_IsFartherThan( m_cptr,d,A_0);
    GC.KeepAlive(this);return rc;}
  
  /// <summary>
  /// The child nodes are given by their m_ptr, so read-only wrappers pass null. The ref parameters
  /// are never reassigned, and a null one throws NullReferenceException.
  /// </summary>
  public unsafe bool Split( int dir, double s, ref OnSurfaceTreeNode left_node, ref OnSurfaceTreeNode right_node )
  {
    ON_SurfaceTreeNode* p2;
      p2 = left_node.m_ptr;
    ON_SurfaceTreeNode* p3;
      p3 = right_node.m_ptr;
    bool rc=UnsafeNativeMethods.ON_SurfaceTreeNode_Split1( m_cptr,dir,s, p2,p3);
    GC.KeepAlive(this);return rc;}
  
  public unsafe bool IsNearSingularity( double s0, double s1 ){
    bool rc = UnsafeNativeMethods.ON_SurfaceTreeNode_IsNearSingularity( m_cptr,s0,s1);GC.KeepAlive(this);return rc;
  }
  #endregion
  #region IDisposeable methods
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { if (disposing) { DisposeManaged(); } else { DisposeUnmanaged(); } }
  public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
  #endregion
}
#endregion

#region OnSurfaceTree
[Obsolete]
public partial class OnSurfaceTree : OnSurfaceTreeNode, IOnSurfaceTree
{
  /// <summary>
  /// These hide the base m_ptr and m_cptr with tree-typed pointers to the same native object.
  /// Methods declared in this class use these fields, and inherited node methods use the base ones.
  /// </summary>
  internal unsafe ON_SurfaceTree* m_ptr;
  internal unsafe ON_SurfaceTree* m_cptr;
  internal unsafe OnSurfaceTree( ON_SurfaceTree* ptr, object owner ) : base( (ON_SurfaceTreeNode*)ptr, owner)
  {
    // success stays false only if an assignment throws; in that case the base wrapper is disposed
    // so it does not keep a half-built object.
    bool success = false;
    try {
      m_cptr = ptr;
      m_ptr = null;
      success=true; }
    finally { 
      if( !success) 
        base.Dispose( disposing:true);
    }
  }
  internal unsafe OnSurfaceTree( ON_SurfaceTree* ptr, bool handleDelete, object owner ) : base( (ON_SurfaceTreeNode*)ptr, handleDelete, owner)
  {
    bool success = false;
    try {
      m_ptr = ptr;
      m_cptr = ptr;
      success=true; }
    finally { 
      if( !success) 
        base.Dispose( disposing:true);
    }
  }
  /// <summary>
  /// Updates both the tree-typed and node-typed pairs so the two views keep pointing at one object;
  /// the old object is not freed.
  /// </summary>
  internal unsafe void SetPointers( ON_SurfaceTree* cptr, ON_SurfaceTree* ptr )
  {
    m_cptr = cptr;
    m_ptr = ptr;
    base.m_cptr = (ON_SurfaceTreeNode*)cptr;
    base.m_ptr = (ON_SurfaceTreeNode*)ptr;
  }
  public static unsafe OnSurfaceTree WrapNativePointer( System.IntPtr ptr, bool isConst, bool doDelete, object owner)
  {
    if( ptr==System.IntPtr.Zero ) return null;
    if( isConst)  return new OnSurfaceTree( (ON_SurfaceTree*)ptr.ToPointer(), owner);
    else      return new OnSurfaceTree( (ON_SurfaceTree*)ptr.ToPointer(), doDelete, owner);
  }
  public static unsafe OnSurfaceTree WrapNativePointer( System.IntPtr ptr, bool isConst, bool doDelete)
  {
    if( ptr==System.IntPtr.Zero ) return null;
    if( isConst)  return new OnSurfaceTree( (ON_SurfaceTree*)ptr.ToPointer(), (object)null);
    else      return new OnSurfaceTree( (ON_SurfaceTree*)ptr.ToPointer(), doDelete, null);
}

  /// <summary>
  /// Only clears the tree-typed pointers; the base Dispose afterwards does the freeing through its
  /// own m_ptr.
  /// </summary>
  private unsafe void DisposeManaged()
  {
    m_ptr = null;
    m_cptr = null;
  }
  #region virtual methods
  
  /// <summary>
  /// Overrides the node check, so it also runs when called through an OnSurfaceTreeNode reference.
  /// The level and side overloads are not overridden and still run the node check.
  /// </summary>
  public override unsafe bool IsValid()
  {
    bool rc = UnsafeNativeMethods.ON_SurfaceTree_IsValid1( m_cptr, null, null);GC.KeepAlive(this);return rc;}
  
  public override unsafe bool IsValid(OnTextLog text_log)
  {
    ON_TextLog* p2 = null;
    if( text_log!=null ) p2 = text_log.m_ptr;bool rc = UnsafeNativeMethods.ON_SurfaceTree_IsValid1( m_cptr,p2, null);GC.KeepAlive(this);return rc;}
          
  virtual public unsafe bool IsValid( OnTextLog text_log, IOnSurface surface)
  {
    ON_TextLog* p2 = null;
    if( text_log!=null ) p2 = text_log.m_ptr;
    OnSurface surface__ = (OnSurface)surface;
    ON_Surface* p3 = null;
    if( surface__!=null ) p3 = surface__.NativeConstPointer;
    bool rc = UnsafeNativeMethods.ON_SurfaceTree_IsValid1( m_cptr,p2, p3);GC.KeepAlive(this);return rc;
  }
  #endregion
  #region properties
  #endregion
  #region IDisposeable methods
  /// <summary>
  /// Dispose(true) clears the tree fields first and, through finally, always reaches
  /// base.Dispose(true), which frees the native object; Dispose(false) goes straight to the base.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { if (disposing) { try { DisposeManaged(); } finally { base.Dispose(true); } } else { base.Dispose(false); } }
  #endregion
}
#endregion

}
