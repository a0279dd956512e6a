/*
 * Wraps native Rhino object, phantom object, proxy object, object-reference and reference-array
 * pointers in managed classes. Each wrapper holds a read-only pointer, m_cptr, and a writable
 * pointer, m_ptr. WrapNativePointer or an internal constructor sets both for an owning wrapper,
 * but only m_cptr for a const one. SetPointers rebinds them later, and the derived classes chain
 * to the base version so every typed view points at the same native object. Query methods pass
 * m_cptr to a native entry point and then call GC.KeepAlive. Dispose clears the pointers before
 * base disposal runs, and MRhinoObject also destroys the native object when it still owns it.
 */
using System.Runtime.InteropServices;
using System;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.DocObjects.RhinoObject for equivalent functionality")]
  public partial class MRhinoObject : OnObject, IRhinoObject
  {
    // pointers
    #region pointers
    internal unsafe CRhinoObject* m_ptr  = null; //non-const pointer when available
    /// <summary>
    /// Read-only view of the native object; every query below goes through this pointer, so it must
    /// be set for const and owning wrappers alike.
    /// </summary>
    internal unsafe CRhinoObject* m_cptr = null; //const pointer
#endregion

    // ctor that takes a native pointer
    #region ctor takes a native pointer
internal unsafe MRhinoObject(CRhinoObject* ptr, object owner) : base( (ON_Object*) ptr, owner)
{
  // Const wrapping sets m_cptr and leaves m_ptr null, so the finalizer never finds a writable
  // pointer to destroy. The flag turns true only after the assignments finish, so the finally
  // block disposes the base only if an exception escapes them.
  bool deleteOnError = false;
  try
  {
    m_cptr = ptr;
    m_ptr  = null;
    deleteOnError = true;
  }
  finally
  {
    if (!deleteOnError) base.Dispose(true);
  }
}
internal unsafe MRhinoObject(CRhinoObject* ptr, bool handleDelete, object owner) : base( (ON_Object*) ptr, handleDelete, owner)
{
  // Owning form: both pointers name the same object, and handleDelete goes to the base, which
  // decides whether disposal may destroy it.
  bool deleteOnError = false;
  try
  {
    m_ptr = ptr;
    m_cptr = ptr;
    deleteOnError = true;
  }
  finally
  {
    if (!deleteOnError) base.Dispose(true);
  }
}
#endregion

    // pointer management
    #region pointer management
internal new unsafe void SetPointers(CRhinoObject* cptr, CRhinoObject* ptr)
{
  // Updates this class's typed fields and the base ON_Object fields together, so base-class calls
  // and these wrappers keep addressing the same native object.
  m_cptr = cptr;
  m_ptr = ptr;
  base.m_cptr = (ON_Object*)cptr;
  base.m_ptr  = (ON_Object*)ptr;
}
#endregion

    #region wrap a native pointer
/// <summary>
/// A zero pointer yields null rather than a wrapper. When isConst is true, doDelete is
/// ignored and the wrapper never owns the object.
/// </summary>
public static unsafe MRhinoObject WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
{
  if (IntPtr.Zero==ptr) return null;
  else
  {
    if (isConst)
      return new MRhinoObject((CRhinoObject*)ptr.ToPointer(), owner);
    else
      return new MRhinoObject((CRhinoObject*)ptr.ToPointer(), doDelete, owner);
  }
}
/// <summary>
/// Same branching as the four-argument overload, with a null owner.
/// </summary>
public static unsafe MRhinoObject WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
{
  if (IntPtr.Zero==ptr) return null;
  else
  {
    if (isConst)
      return new MRhinoObject((CRhinoObject*)ptr.ToPointer(), null);
    else
      return new MRhinoObject((CRhinoObject*)ptr.ToPointer(), doDelete, null);
  }
}
#endregion

    // Finalizer
    #region Finalizer
private unsafe void finalizer()
{
  // Only an owning wrapper with a writable pointer destroys the native object. A non-null result
  // from Destruct clears m_bDoDelete.
  if(m_bDoDelete)
  {
    CRhinoObject* test = m_ptr;
    if(null != test && null != Destruct(test))
      m_bDoDelete = false;
  }
  // Both pointers are cleared whether or not anything was destroyed, so this wrapper no longer
  // reaches the native object.
  m_cptr = null;
  m_ptr  = null;
  // Keeps the wrapper reachable until the native destruction above has returned.
  GC.KeepAlive(this);
}
/// <summary>
/// Same steps as finalizer, taken on the finalization path of Dispose instead of the explicit one.
/// </summary>
private unsafe void finalizer2()
{
  if(m_bDoDelete)
  {
    CRhinoObject* test = m_ptr;
    if(null != test && null != Destruct(test))
      m_bDoDelete = false;
  }
  m_cptr = null;
  m_ptr  = null;
  GC.KeepAlive(this);
}
#endregion

    public unsafe uint m_runtime_object_serial_number    // serial number of this instance of the opennurbs object
    {
      // Reads the serial number through the const pointer each time it is called; nothing is
      // cached on the managed side.
      get {uint retval = ON_Object_m_runtime_object_serial_number(m_cptr); GC.KeepAlive(this); return retval;}
    }

    // statics
    #region statics

    public static int m_no_show_mark {
      // The native call returns a pointer to one shared static int. Getting reads through it and
      // setting writes through it, so a change is seen by every wrapper.
      get { unsafe { return *IRhinoObject_m_no_show_mark(); }  }
      set { unsafe { *IRhinoObject_m_no_show_mark() = value; }  }
    }

public static uint NextRuntimeObjectSerialNumber()
{
  return IRhinoObject_NextRuntimeObjectSerialNumber();
}
#endregion

    #region methods
public unsafe bool IsDeleted()
{
  // Pattern used by every query: call native with m_cptr, then GC.KeepAlive(this), so the
  // finalizer cannot clear or destroy the pointer while the native call is still using it.
  bool rc = IRhinoObject_IsDeleted(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
public unsafe int IsProxy()
{
  // The native result is returned as an int without conversion to bool.
  int rc = IRhinoObject_IsProxy(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool IsInstanceDefinitionGeometry()
{
  bool rc = IRhinoObject_IsInstanceDefinitionGeometry(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool IsNormal()
{
  bool rc = IRhinoObject_IsNormal(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool IsLocked()
{
  bool rc = IRhinoObject_IsLocked(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool IsHidden()
{
  bool rc = IRhinoObject_IsHidden(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool IsReference()
{
  bool rc = IRhinoObject_IsReference(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool IsModelObject()
{
  bool rc = IRhinoObject_IsModelObject(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool IsPageObject()
{
  bool rc = IRhinoObject_IsPageObject(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool IsVisible()
{
  bool rc = IRhinoObject_IsVisible(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
public unsafe int IsSelected()
{

    // Same as IsSelected(false): sub-object selection is not checked.
    int rc = IRhinoObject_IsSelected(m_cptr, false);
  GC.KeepAlive(this);
  return rc;
}
public unsafe int IsSelected( bool bCheckSubObjects )
{

    int rc = IRhinoObject_IsSelected(m_cptr, bCheckSubObjects);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool IsSelectable( bool bIgnoreSelectionState, bool bIgnoreGripsState, bool bIgnoreLayerLocking, bool bIgnoreLayerVisibility )
{
  // The only overload that forwards all four flags; the shorter ones below pass just two.
  bool rc = IRhinoObject_IsSelectable(m_cptr, bIgnoreSelectionState, bIgnoreGripsState, bIgnoreLayerLocking, bIgnoreLayerVisibility);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool IsSelectable()
{

    // Equivalent to IsSelectable(false, false): the selection and grips states both count.
    bool rc = IRhinoObject_IsSelectable(m_cptr, false, false);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool IsSelectable( bool bIgnoreSelectionState )
{

    bool rc = IRhinoObject_IsSelectable(m_cptr, bIgnoreSelectionState, false);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool IsSelectable( bool bIgnoreSelectionState, bool bIgnoreGripsState )
{

    bool rc = IRhinoObject_IsSelectable(m_cptr, bIgnoreSelectionState, bIgnoreGripsState);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool IsSubObjectSelectable( IOnCOMPONENT_INDEX component_index)
{

  bool rc;
  {
    // The argument must be an OnCOMPONENT_INDEX, or this cast throws InvalidCastException; the
    // index struct is dereferenced and passed to native by value.
    ON_COMPONENT_INDEX* p0 = ((OnCOMPONENT_INDEX)component_index).m_cptr;
     rc = IRhinoObject_IsSubObjectSelectable(m_cptr, *p0, false);
  }
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool IsSubObjectSelectable( IOnCOMPONENT_INDEX component_index, bool bIgnoreSelectionState )
{

  bool rc;
  {
    ON_COMPONENT_INDEX* p0 = ((OnCOMPONENT_INDEX)component_index).m_cptr;
     rc = IRhinoObject_IsSubObjectSelectable(m_cptr, *p0, bIgnoreSelectionState);
  }
  GC.KeepAlive(this);
  return rc;
}
public unsafe int Select( bool bSelect, bool bSynchHighlight, bool bPersistentSelect, bool bIgnoreGripsState, bool bIgnoreLayerLocking, bool bIgnoreLayerVisibility )
{
  // Only this overload forwards the layer-locking and layer-visibility flags; the shorter
  // overloads pass four arguments.
  int rc = IRhinoObject_Select(m_cptr, bSelect, bSynchHighlight, bPersistentSelect, bIgnoreGripsState, bIgnoreLayerLocking, bIgnoreLayerVisibility);
  GC.KeepAlive(this);
  return rc;
}
public unsafe int Select()
{

    // Defaults traced: select = true, synch highlight = true, persistent = true, ignore grips
    // state = false.
    int rc = IRhinoObject_Select(m_cptr, true, true, true, false);
  GC.KeepAlive(this);
  return rc;
}
public unsafe int Select( bool bSelect )
{

    // Only bSelect varies; the other arguments keep the defaults of Select().
    int rc = IRhinoObject_Select(m_cptr, bSelect, true, true, false);
  GC.KeepAlive(this);
  return rc;
}
public unsafe int Select( bool bSelect, bool bSynchHighlight )
{

    int rc = IRhinoObject_Select(m_cptr, bSelect, bSynchHighlight, true, false);
  GC.KeepAlive(this);
  return rc;
}
public unsafe int Select( bool bSelect, bool bSynchHighlight, bool bPersistentSelect )
{

    int rc = IRhinoObject_Select(m_cptr, bSelect, bSynchHighlight, bPersistentSelect, false);
  GC.KeepAlive(this);
  return rc;
}
public unsafe int Select( bool bSelect, bool bSynchHighlight, bool bPersistentSelect, bool bIgnoreGripsState )
{

    int rc = IRhinoObject_Select(m_cptr, bSelect, bSynchHighlight, bPersistentSelect, bIgnoreGripsState);
  GC.KeepAlive(this);
  return rc;
}
public unsafe int IsHighlighted()
{

    int rc = IRhinoObject_IsHighlighted(m_cptr, 0);
  GC.KeepAlive(this);
  return rc;
}
public unsafe int IsHighlighted( bool bCheckSubObjects )
{

    // The native side takes an int flag, so the bool maps to 1 or 0; the overload without
    // arguments passes 0.
    int p0 = ( bCheckSubObjects ) ? 1 : 0;
    int rc = IRhinoObject_IsHighlighted(m_cptr, p0);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool Highlight()
{

    // With no argument the object is highlighted (true); call Highlight(false) to remove it.
    bool rc = IRhinoObject_Highlight(m_cptr, true);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool Highlight( bool bHighlight )
{

    bool rc = IRhinoObject_Highlight(m_cptr, bHighlight);
  GC.KeepAlive(this);
  return rc;
}
public unsafe int IsMarked()
{
  int rc = IRhinoObject_IsMarked(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
public unsafe int GripsOn()
{
  int rc = IRhinoObject_GripsOn(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
public unsafe bool GripsSelected()
{
  bool rc = IRhinoObject_GripsSelected(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
public unsafe IRhinoLayer ObjectLayer()
{
  // The native result is wrapped with this object as owner and is not checked for a zero pointer,
  // unlike WrapNativePointer.
  CRhinoLayer* rc = IRhinoObject_ObjectLayer(m_cptr);
  GC.KeepAlive(this);
  return new MRhinoLayer(rc, this);
}
public unsafe IRhinoLinetype ObjectLinetype()
{
  // Same wrapping as ObjectLayer, with this object as owner of the linetype wrapper.
  CRhinoLinetype* rc = IRhinoObject_ObjectLinetype(m_cptr);
  GC.KeepAlive(this);
  return new MRhinoLinetype(rc, this);
}
public bool EnableAnalysisMode( Guid am_id )
{
// Delegates to the two-argument overload with true.
return EnableAnalysisMode(am_id,true);
}
public unsafe bool InAnalysisMode()
{
  bool rc = IRhinoObject_InAnalysisMode(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
public unsafe void GetRenderMeshParameters( ref OnMeshParameters mp)
{
  // Native code writes into the OnMeshParameters storage through mp.m_ptr. The ref parameter
  // itself is not reassigned.
  IRhinoObject_GetRenderMeshParameters(m_cptr, mp.m_ptr);
  GC.KeepAlive(this);
}
#endregion

    // overrides
    #region overrides
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose( bool disposing)
    {
      // The explicit path runs finalizer and the finalization path runs finalizer2. In both,
      // base.Dispose sits in finally so the base is disposed even if native destruction throws.
      // The attribute lets corrupted-state exceptions from native code reach that finally block.
      if (disposing)
      {
        try
        {
            finalizer();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
            finalizer2();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
#endregion
  }

  [Obsolete]
  public partial class MRhinoPhantomObject : MRhinoObject, IRhinoPhantomObject
  {
    // pointers
    #region pointers
    internal unsafe CRhinoPhantomObject* m_ptr  = null; //non-const pointer when available
    /// <summary>
    /// Phantom-typed read-only pointer, kept in step with the base fields through SetPointers.
    /// </summary>
    internal unsafe CRhinoPhantomObject* m_cptr = null; //const pointer
    /// <summary>
    /// Starts with both typed pointers null; the base constructor receives the value-type argument
    /// unchanged.
    /// </summary>
    protected unsafe MRhinoPhantomObject( System.ValueType s ) : base( s )
{
  bool deleteOnError = false;
  try
  {
  m_ptr = null;
  m_cptr = null;
    deleteOnError = true;
  }
  finally
  {
    // Runs base disposal only when an exception prevented the flag from being set.
    if (!deleteOnError) base.Dispose(true);
  }
}
#endregion

    // pointer management
    #region pointer management
internal new unsafe void SetPointers(CRhinoPhantomObject* cptr, CRhinoPhantomObject* ptr)
{
// The typed fields are set first, then the base chain is updated, so MRhinoObject and OnObject see
// the same object.
m_cptr = cptr;
m_ptr = ptr;
  base.SetPointers((CRhinoObject*)cptr,(CRhinoObject*)ptr);
}
#endregion

    #region wrap a native pointer
/// <summary>
/// Same branching as MRhinoObject.WrapNativePointer, returning the phantom wrapper type.
/// </summary>
public static unsafe MRhinoPhantomObject WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
{
  if (IntPtr.Zero==ptr) return null;
  else
  {
    if (isConst)
      return new MRhinoPhantomObject((CRhinoPhantomObject*)ptr.ToPointer(), owner);
    else
      return new MRhinoPhantomObject((CRhinoPhantomObject*)ptr.ToPointer(), doDelete, owner);
  }
}
/// <summary>
/// Four-argument behaviour with a null owner.
/// </summary>
public static unsafe MRhinoPhantomObject WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
{
  if (IntPtr.Zero==ptr) return null;
  else
  {
    if (isConst)
      return new MRhinoPhantomObject((CRhinoPhantomObject*)ptr.ToPointer(), null);
    else
      return new MRhinoPhantomObject((CRhinoPhantomObject*)ptr.ToPointer(), doDelete, null);
  }
}
#endregion

    // Finalizer
    #region Finalizer
private unsafe void finalizer()
{
m_ptr = null;
m_cptr = null;
}
#endregion

    // overrides
    #region overrides
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose( bool disposing)
    {
      // Only explicit disposal clears the phantom-typed pointers. Finalization goes straight to
      // the base, whose Dispose clears and may destroy the object.
      if (disposing)
      {
        try
        {
          m_ptr = null;
          m_cptr = null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
#endregion
  }

  [Obsolete]
  public partial class MRhinoProxyObject : MRhinoObject, IRhinoProxyObject
  {
    // pointers
    #region pointers
    internal unsafe CRhinoProxyObject* m_ptr  = null; //non-const pointer when available
    internal unsafe CRhinoProxyObject* m_cptr = null; //const pointer
    /// <summary>
    /// Starts with both proxy-typed pointers null; the base constructor receives the value-type
    /// argument unchanged.
    /// </summary>
    protected unsafe MRhinoProxyObject( System.ValueType s ) : base( s )
{
  bool deleteOnError = false;
  try
  {
  m_ptr = null;
  m_cptr = null;
    deleteOnError = true;
  }
  finally
  {
    if (!deleteOnError) base.Dispose(true);
  }
}
#endregion

    // pointer management
    #region pointer management
internal new unsafe void SetPointers(CRhinoProxyObject* cptr, CRhinoProxyObject* ptr)
{
// Proxy-typed fields are set before the base chain, as in the phantom class.
m_cptr = cptr;
m_ptr = ptr;
  base.SetPointers((CRhinoObject*)cptr,(CRhinoObject*)ptr);
}
#endregion

    #region wrap a native pointer
/// <summary>
/// Same branching as MRhinoObject.WrapNativePointer, returning the proxy wrapper type.
/// </summary>
public static unsafe MRhinoProxyObject WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
{
  if (IntPtr.Zero==ptr) return null;
  else
  {
    if (isConst)
      return new MRhinoProxyObject((CRhinoProxyObject*)ptr.ToPointer(), owner);
    else
      return new MRhinoProxyObject((CRhinoProxyObject*)ptr.ToPointer(), doDelete, owner);
  }
}
public static unsafe MRhinoProxyObject WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
{
  if (IntPtr.Zero==ptr) return null;
  else
  {
    if (isConst)
      return new MRhinoProxyObject((CRhinoProxyObject*)ptr.ToPointer(), null);
    else
      return new MRhinoProxyObject((CRhinoProxyObject*)ptr.ToPointer(), doDelete, null);
  }
}
#endregion

    // Finalizer
    #region Finalizer
private unsafe void finalizer()
{
m_ptr = null;
m_cptr = null;
}
#endregion

    #region data common to more than one overload of a function
    // geometry
    private OnGeometry m__internal_geometry = null;
#endregion
    #region methods
public unsafe bool DeleteGeometry()
{
  // Passes the const pointer, like the queries, even though the call is named as a change.
  bool rc = IRhinoProxyObject_DeleteGeometry(m_cptr);
  GC.KeepAlive(this);
  return rc;
}
#endregion

    // overrides
    #region overrides
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose( bool disposing)
    {
      // Same disposal order as the phantom class: typed pointers are cleared first, then
      // MRhinoObject.Dispose handles destruction.
      if (disposing)
      {
        try
        {
          m_ptr = null;
          m_cptr = null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
#endregion
  }

  [Obsolete("See Rhino.DocObjects.ObjRef for equivalent functionality")]
  public partial class MRhinoObjRef : OnObjRef, IRhinoObjRef
  {

    #region pointers
    /// <summary>
    /// Managed slot for the referenced object; every constructor and the finalizer reset it to
    /// null.
    /// </summary>
    internal IRhinoObject m_referenced_object = null;
    internal unsafe CRhinoObjRef* m_ptr  = null; //non-const pointer when available
    internal unsafe CRhinoObjRef* m_cptr = null; //const pointer
#endregion

    // ctor that takes a native pointer
    #region ctor takes a native pointer
internal unsafe MRhinoObjRef(CRhinoObjRef* ptr, object owner) : base( (ON_ObjRef*) ptr, owner)
{
  // Const reference: m_ptr stays null and the base gets the pointer as an ON_ObjRef. The flag
  // guards base disposal as in MRhinoObject.
  bool deleteOnError = false;
  try
  {
  m_referenced_object = null;
    m_cptr = ptr;
    m_ptr  = null;
    deleteOnError = true;
  }
  finally
  {
    if (!deleteOnError) base.Dispose(true);
  }
}
internal unsafe MRhinoObjRef(CRhinoObjRef* ptr, bool handleDelete, object owner) : base( (ON_ObjRef*) ptr, handleDelete, owner)
{
  // Owning reference: both pointers are set, and handleDelete goes to the base.
  bool deleteOnError = false;
  try
  {
  m_referenced_object = null;
    m_ptr = ptr;
    m_cptr = ptr;
    deleteOnError = true;
  }
  finally
  {
    if (!deleteOnError) base.Dispose(true);
  }
}
#endregion

    // pointer management
    #region pointer management
internal new unsafe void SetPointers(CRhinoObjRef* cptr, CRhinoObjRef* ptr)
{
  // Keeps the typed fields and the base ON_ObjRef fields aligned, as MRhinoObject.SetPointers
  // does.
  m_cptr = cptr;
  m_ptr = ptr;
  base.m_cptr = (ON_ObjRef*)cptr;
  base.m_ptr  = (ON_ObjRef*)ptr;
}
#endregion

    // Finalizer
    #region Finalizer
private unsafe void finalizer()
{
// Drops the managed referenced object along with both pointers; no native call is made here.
m_referenced_object = null;
m_ptr = null;
m_cptr = null;
}
#endregion

    // operators
    #region operators
public static unsafe bool operator==(MRhinoObjRef arg1, IRhinoObjRef arg2)
{
  if((object)arg1==null && arg2==null) return true; // IRhinoObjRef supports inequality with null
  if((object)arg1 != null && arg2 != null)
  {
    // When arg2 is non-null it must be an MRhinoObjRef, or this cast throws. The native comparison
    // takes arg1.m_cptr, which is set for both const and non-const wrapped refs.
    CRhinoObjRef* p0 = ((MRhinoObjRef)arg2).m_cptr;
    return IRhinoObjRef_EqualityOperator(arg1.m_cptr, p0);
  }
  return false;
}
public static bool operator!=(MRhinoObjRef arg1, IRhinoObjRef arg2)
{
  // Defined as the exact negation of operator==, so two nulls compare as not unequal.
  return !(arg1==arg2);
}
#endregion

    // methods
    #region methods
    public unsafe IRhinoObject.GEOMETRY_TYPE GeometryType()
    {
      // The native enum is cast to the managed enum by its numeric value, so the two enums must
      // keep matching values.
      CRhinoObject.GEOMETRY_TYPE rc = IRhinoObjRef_GeometryType(m_cptr);
      GC.KeepAlive(this);
      return (IRhinoObject.GEOMETRY_TYPE)rc;
    }
    [Obsolete("IOnMeshVertexRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.",true)]
    public IOnMeshVertexRef MeshVertex()
    {
      // Marked obsolete with error set to true, so any call fails to compile; the body only
      // returns null.
      return null;
    }
    [Obsolete("IOnMeshEdgeRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", true)]
    public IOnMeshEdgeRef MeshEdge()
    {
      return null;
    }
    [Obsolete("IOnMeshFaceRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", true)]
    public IOnMeshFaceRef MeshFace()
    {
      return null;
    }
    public unsafe bool IsSubGeometry()
    {
      // Same call-then-KeepAlive pattern as MRhinoObject, using the reference's const pointer.
      bool rc = IRhinoObjRef_IsSubGeometry(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int SelectionMethod()
    {
      int rc = IRhinoObjRef_SelectionMethod(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int SelectionStyle()
    {
      int rc = IRhinoObjRef_SelectionStyle(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double SelectionDepth()
    {
      double rc = IRhinoObjRef_SelectionDepth(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double SelectionDistance()
    {
      double rc = IRhinoObjRef_SelectionDistance(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe bool SelectionPoint( ref On3dPoint arg1)
    {
      bool rc;
      {
        // Native code writes the point through arg1.m_ptr into the caller's existing On3dPoint.
        ON_3dPoint* p0 = arg1.m_ptr;
         rc = IRhinoObjRef_SelectionPoint(m_cptr, p0);
      }
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int Flags()
    {
      // Returns the native flags as a raw int, without conversion.
      int rc = IRhinoObjRef_GetFlags(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
#endregion

    // overrides
    #region overrides
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose( bool disposing)
    {
      if (disposing)
      {
        try
        {
            finalizer();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
#endregion
  }

  /// <summary>
  /// Names Item as the default member, so reflection-based callers can use it as the indexer.
  /// </summary>
  [System.Reflection.DefaultMember("Item")]
  [Obsolete]
  public class MRhinoObjRefArray : ArrayMRhinoObjRef, IRhinoObjRefArray
  {
    // pointers
    #region pointers
    internal unsafe CRhinoObjRefArray* m_ptr  = null; //non-const pointer when available
    internal unsafe CRhinoObjRefArray* m_cptr = null; //const pointer
#endregion

    // ctor that takes a native pointer
    #region ctor takes a native pointer
internal unsafe MRhinoObjRefArray(CRhinoObjRefArray* ptr, object owner) : base( (HandleNode*) ptr, owner)
{
  // Const array wrapper: only m_cptr is set; the base sees the pointer as a HandleNode.
  bool deleteOnError = false;
  try
  {
    m_cptr = ptr;
    m_ptr  = null;
    deleteOnError = true;
  }
  finally
  {
    if (!deleteOnError) base.Dispose(true);
  }
}
/// <summary>
/// Owning array wrapper: both pointers are set and handleDelete goes to the base.
/// </summary>
internal unsafe MRhinoObjRefArray(CRhinoObjRefArray* ptr, bool handleDelete, object owner) : base( (HandleNode*) ptr, handleDelete, owner)
{
  bool deleteOnError = false;
  try
  {
    m_ptr = ptr;
    m_cptr = ptr;
    deleteOnError = true;
  }
  finally
  {
    if (!deleteOnError) base.Dispose(true);
  }
}
#endregion

    // pointer management
    #region pointer management
internal unsafe void SetPointers(CRhinoObjRefArray* cptr, CRhinoObjRefArray* ptr)
{
  // Declared without new, unlike the other SetPointers methods here. It aligns the base HandleNode
  // fields with the typed ones.
  m_cptr = cptr;
  m_ptr = ptr;
  base.m_cptr = (HandleNode*)cptr;
  base.m_ptr  = (HandleNode*)ptr;
}
#endregion

    #region wrap a native pointer
/// <summary>
/// Same branching as MRhinoObject.WrapNativePointer, returning the array wrapper type.
/// </summary>
public static unsafe MRhinoObjRefArray WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
{
  if (IntPtr.Zero==ptr) return null;
  else
  {
    if (isConst)
      return new MRhinoObjRefArray((CRhinoObjRefArray*)ptr.ToPointer(), owner);
    else
      return new MRhinoObjRefArray((CRhinoObjRefArray*)ptr.ToPointer(), doDelete, owner);
  }
}
public static unsafe MRhinoObjRefArray WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
{
  if (IntPtr.Zero==ptr) return null;
  else
  {
    if (isConst)
      return new MRhinoObjRefArray((CRhinoObjRefArray*)ptr.ToPointer(), null);
    else
      return new MRhinoObjRefArray((CRhinoObjRefArray*)ptr.ToPointer(), doDelete, null);
  }
}
#endregion

    // Finalizer
    #region Finalizer
private unsafe void finalizer()
{
m_ptr = null;
m_cptr = null;
}
#endregion

    // overrides
    #region overrides
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose( bool disposing)
    {
      // Explicit disposal clears the typed pointers before base disposal. Finalization skips that
      // step and calls the base directly.
      if (disposing)
      {
        try
        {
          m_ptr = null;
          m_cptr = null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
#endregion
  }
}
