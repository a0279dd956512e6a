using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
namespace MIROZO.OpenNURBS {

#region OnCurveArray

//<summary>When Dispose() is called, the unmanaged resource for this class is destoyed. If the unmanaged resource has already been destroyed, then nothing happens. This allows you to destory unmanaged resources without worrying about when the finalizer will be run.</summary>
[Obsolete]
public partial class OnCurveArray : IOnCurveArray, IDisposable
{
  #region members
  /// <summary>
  /// m_ptr is the writable pointer and stays null for a const (borrowed) wrapper; m_cptr is the
  /// pointer every read goes through.
  /// </summary>
  internal unsafe ON_CurveArray* m_ptr;
  internal unsafe ON_CurveArray* m_cptr;
  internal object m_pOwnerObject;
  internal bool m_bDoDelete;
  #endregion
  #region constructors
  protected unsafe OnCurveArray(System.ValueType s)
  {
    // m_cptr needs to be set to NULL here so
    // that destructors are correctly handeled
    m_ptr = null;
    m_cptr = null;
  }

  /// <summary>
  /// Const wrapper: only m_cptr is set and m_bDoDelete is false, so disposing never frees the
  /// native array. The owner reference keeps the object that owns that memory alive as long as this
  /// wrapper is.
  /// </summary>
  internal unsafe OnCurveArray( ON_CurveArray* ptr, object owner )
  {
    m_cptr = ptr;
    m_ptr = null;
    m_bDoDelete = false;
    m_pOwnerObject = owner;
  }
  /// <summary>
  /// Writable wrapper. It frees the native array on dispose only when handleDelete is true.
  /// </summary>
  internal unsafe OnCurveArray( ON_CurveArray* ptr, bool handleDelete )
  {
    m_bDoDelete = handleDelete;
    m_ptr = ptr;
    m_cptr = ptr;
    m_pOwnerObject = null;
  }
  internal unsafe OnCurveArray( ON_CurveArray* ptr, bool handleDelete, object owner )
  {
    m_bDoDelete = handleDelete;
    m_ptr = ptr;
    m_cptr = ptr;
    m_pOwnerObject = owner;
  }

  #endregion
  #region methods
  /// <summary>
  /// After this call the native object outlives the wrapper, so the caller or another owner has to
  /// free it.
  /// </summary>
  internal virtual void ReleaseOwnership()
  {
    m_bDoDelete = false;
  }
  
  /// <summary>
  /// The two pointers are set independently; passing null for ptr makes the wrapper read-only and
  /// stops dispose from freeing anything.
  /// </summary>
  internal unsafe void SetPointers( ON_CurveArray* cptr, ON_CurveArray* ptr )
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
  
  /// <summary>
  /// Returns null for a zero pointer. When isConst is true, doDelete is ignored and a
  /// non-owning const wrapper is returned.
  /// </summary>
  public static unsafe OnCurveArray WrapNativePointer( System.IntPtr ptr, bool isConst, bool doDelete, object owner)
  {
    if( ptr==System.IntPtr.Zero ) return null;
    if( isConst)  return new OnCurveArray( (ON_CurveArray*)ptr.ToPointer(), owner);
    else      return new OnCurveArray( (ON_CurveArray*)ptr.ToPointer(), doDelete, owner);
  }
  public static unsafe OnCurveArray WrapNativePointer( System.IntPtr ptr, bool isConst, bool doDelete)
  {
    if( ptr==System.IntPtr.Zero ) return null;
    if( isConst)  return new OnCurveArray( (ON_CurveArray*)ptr.ToPointer(), (object)null);
    else      return new OnCurveArray( (ON_CurveArray*)ptr.ToPointer(), doDelete, null);
}
  public unsafe int m_count{ get {
      // GC.KeepAlive keeps this wrapper from being finalized, and the native array from being
      // freed, while the native call is still running.
      int rc = UnsafeNativeMethods.CurveArray_m_count( (BlockRecord49*)m_cptr);GC.KeepAlive(this);return rc;}}
  public unsafe int m_capacity{ get {
      int rc = UnsafeNativeMethods.CurveArray_m_capacity( (BlockRecord49*)m_cptr);GC.KeepAlive(this);return rc;}}
  public unsafe int Count(){
    int rc = UnsafeNativeMethods.CurveArray_m_count( (BlockRecord49*)m_cptr);GC.KeepAlive(this);return rc;}
  public unsafe int Capacity(){
    int rc = UnsafeNativeMethods.CurveArray_m_capacity( (BlockRecord49*)m_cptr);GC.KeepAlive(this);return rc;}
  public unsafe uint SizeOfArray(){
    uint rc = UnsafeNativeMethods.CurveArray_SizeOfArray( (BlockRecord49*)m_cptr);GC.KeepAlive(this);return rc;
  }
  #endregion
  #region IEnumerable methods
  /// <summary>
  /// Each call returns a new enumerator over this wrapper.
  /// </summary>
  virtual public IEnumerator GetEnumerator()
  {
    return new CurveArrayEnumerator( this );
  }
  #endregion
  #region IDisposeable methods
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) { if (disposing) { DisposeManaged(); } else { DisposeUnmanaged(); } }
  public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
  #endregion
}
#endregion

}
