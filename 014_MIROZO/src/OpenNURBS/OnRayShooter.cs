/*
 * Wraps a native ON_RayShooter object in a disposable managed class. The public constructors
 * allocate a 360-byte native block, build the object in it and take ownership of it. The internal
 * constructors and WrapNativePointer adopt an existing pointer instead, either as a read-only view
 * (only m_cptr set) or as a writable one whose deletion depends on m_bDoDelete. Dispose destroys
 * and frees the native object only through m_ptr, and only when that flag is set, then clears both
 * pointers so later calls do nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
namespace MIROZO.OpenNURBS {
#region OnRayShooter
//<summary>When Dispose() is called, the unmanaged resource for this class is destoyed. If the unmanaged resource has already been destroyed, then nothing happens. This allows you to destory unmanaged resources without worrying about when the finalizer will be run.</summary>
[Obsolete("See Rhino.Geometry.Intersect.Intersection for equivalent functionality")]
public partial class OnRayShooter : IOnRayShooter, IDisposable
{
  public unsafe OnRayShooter()
  {
    m_bDoDelete = true;
    ON_RayShooter* ptr;
    // The native object is built in place in this block, and the same size, 360, is passed to
    // @delete in every free path below, so the numbers must change together. If the block is null,
    // both pointers end up null.
    ON_RayShooter* tmp = (ON_RayShooter*)UnsafeNativeMethods.Allocate(360);
    try
    {
      ptr = tmp!=null ? UnsafeNativeMethods.ON_RayShooter_new1( tmp) : null;
    }
    catch
    {
      // If the native constructor throws, the block is freed here before the exception propagates,
      // so a half-built object is not leaked.
      if( null != tmp )
        UnsafeNativeMethods.@delete( tmp, 360);
      throw;
    }
    m_ptr = ptr;
    m_cptr = ptr;
    GC.KeepAlive(this);
  }
  public unsafe OnRayShooter( IOnRayShooter other )
  {
    // A null argument throws NullReferenceException when its m_cptr is read, and an IOnRayShooter
    // that is not an OnRayShooter throws InvalidCastException.
    OnRayShooter other__ = (OnRayShooter)other;
    m_bDoDelete = true;
    ON_RayShooter* ptr;
    ON_RayShooter* p0 = other__.m_cptr;
    ON_RayShooter* tmp = (ON_RayShooter*)UnsafeNativeMethods.Allocate(360);
    try
    {
      ptr = tmp!=null ? UnsafeNativeMethods.ON_RayShooter_new1( tmp, p0) : null;
    }
    catch
    {
      if( null != tmp )
        UnsafeNativeMethods.@delete( tmp, 360);
      throw;
    }
    m_ptr = ptr;
    m_cptr = ptr;
    GC.KeepAlive(this);
  }
  #region members
  /// <summary>
  /// m_ptr is the writable, owned pointer and is null for read-only wrappers, while m_cptr is the
  /// one reads go through; dispose frees only m_ptr.
  /// </summary>
  internal unsafe ON_RayShooter* m_ptr;
  internal unsafe ON_RayShooter* m_cptr;
  internal object m_pOwnerObject;
  internal bool m_bDoDelete;
  #endregion
  #region constructors
  protected unsafe OnRayShooter(System.ValueType s)
  {
    // m_cptr needs to be set to NULL here so
    // that destructors are correctly handeled
    m_ptr = null;
    m_cptr = null;
  }

  /// <summary>
  /// Builds a read-only wrapper: m_ptr stays null, so disposing it never frees ptr.
  /// </summary>
  internal unsafe OnRayShooter( ON_RayShooter* ptr, object owner )
  {
    m_cptr = ptr;
    m_ptr = null;
    m_bDoDelete = false;
    m_pOwnerObject = owner;
  }
  internal unsafe OnRayShooter( ON_RayShooter* ptr, bool handleDelete )
  {
    m_bDoDelete = handleDelete;
    m_ptr = ptr;
    m_cptr = ptr;
    m_pOwnerObject = null;
  }
  internal unsafe OnRayShooter( ON_RayShooter* ptr, bool handleDelete, object owner )
  {
    m_bDoDelete = handleDelete;
    m_ptr = ptr;
    m_cptr = ptr;
    m_pOwnerObject = owner;
  }

  #endregion
  #region methods
  /// <summary>
  /// Once the flag is cleared, Dispose only clears the pointers and leaves the native object alive.
  /// </summary>
  internal virtual void ReleaseOwnership()
  {
    m_bDoDelete = false;
  }
  
  /// <summary>
  /// Replaces both pointers without freeing whatever they pointed to before.
  /// </summary>
  internal unsafe void SetPointers( ON_RayShooter* cptr, ON_RayShooter* ptr )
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
    ON_RayShooter* ptr = m_ptr;
    // Skipped during shutdown, for read-only wrappers and when not owned; otherwise the native
    // destructor runs first and then the 360-byte block is freed.
    if(ptr!=null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
    {
      ON_RayShooter* pThis = ptr;
      // destructor doesn't have a delete call
      UnsafeNativeMethods.ON_RayShooter_delete2( pThis);
      UnsafeNativeMethods.@delete( pThis, 360);
    }
    // Resetting the flag and both pointers makes a second Dispose a no-op.
    m_bDoDelete = false;
    m_ptr = null;
    m_cptr = null;
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
  
  /// <summary>
  /// Same cleanup as DisposeManaged, but reached from Dispose(false), so it does not touch
  /// finalization.
  /// </summary>
  private unsafe void DisposeUnmanaged()
  {
    ON_RayShooter* ptr = m_ptr;
    if(ptr!=null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
    {
      ON_RayShooter* pThis = ptr;
      // destructor doesn't have a delete call
      UnsafeNativeMethods.ON_RayShooter_delete2( pThis);
      UnsafeNativeMethods.@delete( pThis, 360);
    }
    m_bDoDelete = false;
    m_ptr = null;
    m_cptr = null;
    GC.KeepAlive(this);
  }
  public static unsafe OnRayShooter WrapNativePointer( System.IntPtr ptr, bool isConst, bool doDelete, object owner)
  {
    if( ptr==System.IntPtr.Zero ) return null;
    // A const wrapper ignores doDelete; for example, (p, true, true, o) gives an object that never
    // frees p.
    if( isConst)  return new OnRayShooter( (ON_RayShooter*)ptr.ToPointer(), owner);
    else      return new OnRayShooter( (ON_RayShooter*)ptr.ToPointer(), doDelete, owner);
  }
  public static unsafe OnRayShooter WrapNativePointer( System.IntPtr ptr, bool isConst, bool doDelete)
  {
    if( ptr==System.IntPtr.Zero ) return null;
    if( isConst)  return new OnRayShooter( (ON_RayShooter*)ptr.ToPointer(), (object)null);
    else      return new OnRayShooter( (ON_RayShooter*)ptr.ToPointer(), doDelete, null);
}
  /// <summary>
  /// Reads the first eight bytes of the native object as a double through the read-only pointer.
  /// </summary>
  public unsafe double m_min_travel_distance{ get { return *(double*)m_cptr; }}
  #endregion
  #region IDisposeable methods
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { if (disposing) { DisposeManaged(); } else { DisposeUnmanaged(); } }
  public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
  #endregion
}
#endregion

}
