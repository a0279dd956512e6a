/*
 * Wraps native Rhino lights, the light table, point, point-cloud, grip, curve and mesh objects,
 * and mesh-density settings in managed classes that hold raw pointers and forward calls to
 * UnsafeNativeMethods entry points. Each wrapper keeps ConstNativePointer, which the native calls
 * shown here pass, and m_ptr, which the constructors and SetPointers fill only on the writable
 * path. Static WrapNativePointer factories turn an IntPtr into a wrapper: they return null for a
 * zero pointer and otherwise pick the two-argument or the handleDelete constructor from isConst.
 * Nearly every native call is followed by GC.KeepAlive(this), so the wrapper stays reachable until
 * the call returns. Object wrappers clear their own pointers on Dispose and then hand off to the
 * base Dispose, while MRhinoMeshDensity deletes its native object itself when it owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

#pragma warning disable 1591

namespace MIROZO.Rhino
{
  /// <summary>
  /// Light object.
  /// </summary>
  [Obsolete("See Rhino.DocObjects.LightObject for equivalent functionality")]
  public partial class MRhinoLight : MRhinoObject, IRhinoLight
  {
    /// <summary>
    /// Typed pointer for changing calls. The protected constructor sets it to null, and SetPointers
    /// replaces it.
    /// </summary>
    internal unsafe CRhinoLight* m_ptr;
    /// <summary>
    /// Every native call in this class passes this pointer, so reads still work on a wrapper whose
    /// m_ptr is null.
    /// </summary>
    internal unsafe CRhinoLight* ConstNativePointer;

    /// <summary>
    /// Starts with both typed pointers null. If the assignments throw, b4 stays false, and the
    /// finally disposes the base part that base(s) has already built.
    /// </summary>
    protected unsafe MRhinoLight( ValueType s ) : base(s)
    {
      bool b4=false;try{
      m_ptr = null;
      ConstNativePointer = null;
      b4=true;
    }finally{if(!b4)base.Dispose(true);}}

    /// <summary>
    /// Keeps this class's typed pointers and the base CRhinoObject pointers in step. Call it
    /// whenever the wrapped native object changes, so that inherited members and these members act
    /// on the same object.
    /// </summary>
    internal unsafe void SetPointers(CRhinoLight* cptr, CRhinoLight* ptr)
    {
      ConstNativePointer = cptr;
      m_ptr = ptr;
      base.SetPointers((CRhinoObject*) cptr, (CRhinoObject*) ptr);
    }
    
    /// <summary>
    /// A zero pointer maps to null rather than an empty wrapper. With isConst, the wrapper is
    /// read-only and the doDelete argument is ignored.
    /// </summary>
    public static new unsafe MRhinoLight WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete, object owner)
    {
      // A zero pointer yields null rather than a wrapper around nothing. Callers must therefore
      // check the result before using it.
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoLight( (CRhinoLight*) ptr.ToPointer(), owner);
      return new MRhinoLight( (CRhinoLight*) ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the overload above, but the wrapper is given a null owner.
    /// </summary>
    public static new unsafe MRhinoLight WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoLight( (CRhinoLight*) ptr.ToPointer(), null);
      return new MRhinoLight( (CRhinoLight*) ptr.ToPointer(), doDelete, null);}

    /// <summary>
    /// Returns the native ON_Light held by this light. The OnLight wrapper is given this object as
    /// owner, and the result is not checked for null.
    /// </summary>
    public unsafe new  OpenNURBS.IOnLight Light() {
      ON_Light* pRc = UnsafeNativeMethods.ON_Light_Light(ConstNativePointer);
      // Keeps this wrapper reachable until the native call has returned, so its finalizer cannot
      // run while the pointer is in use.
      GC.KeepAlive(this);
      return new MIROZO.OpenNURBS.OnLight(pRc, this);
    }
    /// <summary>
    /// Returns the native light's index unchanged, with no range check on the managed side.
    /// </summary>
    public unsafe int LightIndex() {
      int rc=UnsafeNativeMethods.CRhinoLight_LightIndex(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// With A_0 true, clears both typed pointers and then runs base.Dispose(true) in a finally,
    /// even if clearing throws. With false, which comes from a finalizer, it only forwards to the
    /// base.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe  void Dispose( [MarshalAs(UnmanagedType.U1)]bool A_0){if(A_0){try{m_ptr=null;ConstNativePointer=null;}finally{base.Dispose(true);}}else base.Dispose(false);}
  }
  [Obsolete("See Rhino.DocObjects.Tables.LightTable for equivalent functionality")]
  public partial class MRhinoLightTable : IRhinoLightTable
  {
    /// <summary>
    /// Set only by the handleDelete constructor and by SetPointers. The owner-only constructor
    /// leaves it null.
    /// </summary>
    internal unsafe CRhinoLightTable* m_ptr;
    /// <summary>
    /// Passed to every native call in this class and returned by InternalPointer.
    /// </summary>
    internal unsafe CRhinoLightTable* ConstNativePointer;
    /// <summary>
    /// Holding this reference keeps the owner reachable for as long as the table wrapper lives.
    /// </summary>
    internal Object m_pOwnerObject;
 
    /// <summary>
    /// Leaves both pointers and the owner null. The table has no usable native object until
    /// SetPointers is called.
    /// </summary>
    protected unsafe MRhinoLightTable( ValueType s )
    {
      m_ptr = null;
      ConstNativePointer = null;
    }
    /// <summary>
    /// Two-argument form: only ConstNativePointer is set, so m_ptr stays null.
    /// </summary>
    internal unsafe MRhinoLightTable(CRhinoLightTable* ptr, Object owner)
    {
      ConstNativePointer = ptr;
      m_ptr = null;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Writable form: both pointers refer to the same native table, and the owner is kept.
    /// </summary>
    internal unsafe MRhinoLightTable(CRhinoLightTable* ptr, [MarshalAs(UnmanagedType.U1)]bool handleDelete, Object owner)
    {
      m_ptr = ptr;
      ConstNativePointer = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Unlike the object wrappers, the table has no base pointers to update, so only its own two
    /// fields change.
    /// </summary>
    internal unsafe void SetPointers(CRhinoLightTable* cptr, CRhinoLightTable* ptr)
    {
      ConstNativePointer = cptr;
      m_ptr = ptr;
    }

    /// <summary>
    /// Replaces the kept owner reference. Passing null lets the previous owner be collected if
    /// nothing else holds it.
    /// </summary>
    internal void SetOwnerReference(Object owner)
    {
      m_pOwnerObject = owner;
    }
    
    /// <summary>
    /// A zero pointer yields null. isConst chooses the two-argument constructor, and otherwise
    /// doDelete goes to the handleDelete constructor.
    /// </summary>
    public static unsafe MRhinoLightTable WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete, object owner)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoLightTable( (CRhinoLightTable*) ptr.ToPointer(), owner);
      return new MRhinoLightTable( (CRhinoLightTable*) ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the overload above with a null owner.
    /// </summary>
    public static unsafe MRhinoLightTable WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoLightTable( (CRhinoLightTable*) ptr.ToPointer(), null);
      return new MRhinoLightTable( (CRhinoLightTable*) ptr.ToPointer(), doDelete, null);}

    /// <value>pointer To Native object</value>
    public unsafe IntPtr  InternalPointer{get{IntPtr A_0=new IntPtr((void*) ConstNativePointer);return A_0;}}

    /// <value>Light with specified index</value>
    public unsafe IRhinoLight  this[int index] {get{CRhinoLight* pRc = UnsafeNativeMethods.CRhinoLightTable_TableOperator( ConstNativePointer, index ); GC.KeepAlive(this); return new MRhinoLight(pRc, null);}}

    /// <summary>
    /// Wraps the table's document with false as the second argument and this table as owner. The
    /// pointer is not checked for null first.
    /// </summary>
    public unsafe MRhinoDoc Document() {
      CRhinoDoc* pRc = UnsafeNativeMethods.CRhinoLightTable_Document(ConstNativePointer);
      GC.KeepAlive(this);
      return new MRhinoDoc(pRc, false, this);
    }
    /// <summary>
    /// Returns the native count unchanged. The indexer takes an index and does no bounds check of
    /// its own.
    /// </summary>
    public unsafe int LightCount() {
      int rc=UnsafeNativeMethods.CRhinoLightTable_LightCount(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Draws through the viewport's display pipeline. When the viewport has no pipeline, nothing is
    /// drawn and nothing is reported.
    /// </summary>
    public unsafe void DrawWireframeIcons(
      ref MRhinoViewport vp
      )
    {
      // The pipeline is fetched from vp.m_ptr, the viewport's own pointer, and not from its const
      // pointer.
      CRhinoDisplayPipeline* pline=UnsafeNativeMethods.CRhinoViewport_DisplayPipeline(vp.m_ptr);
      if (pline!=null)
        UnsafeNativeMethods.CRhinoLightTable_DrawWireframeIcons(ConstNativePointer, pline);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Wraps the native default light with this table as owner, unlike the indexer, which passes a
    /// null owner. A null native result still produces a wrapper, because the constructor is called
    /// directly.
    /// </summary>
    public unsafe IRhinoLight  DefaultLight()
    {
      CRhinoLight* pRc = UnsafeNativeMethods.CRhinoLightTable_DefaultLight( ConstNativePointer );
      GC.KeepAlive(this);
      return new MRhinoLight(pRc, this);
    }
  }
  /// <summary>
  /// A point object.
  /// </summary>
  [Obsolete("See Rhino.DocObjects.PointObject for equivalent functionality")]
  public partial class MRhinoPointObject : MRhinoObject, IRhinoPointObject
  {
    /// <summary>
    /// Writable typed pointer. The protected constructor sets it to null, and SetPointers replaces
    /// it.
    /// </summary>
    internal unsafe CRhinoPointObject* m_ptr;
    /// <summary>
    /// Pointer passed to the native Point call, so reads do not depend on m_ptr.
    /// </summary>
    internal unsafe CRhinoPointObject* ConstNativePointer;

    /// <summary>
    /// If nulling the pointers throws, b4 stays false, and the finally disposes the base part that
    /// base(s) has built.
    /// </summary>
    protected unsafe MRhinoPointObject( ValueType s ) : base(s)
    {
      bool b4=false;try{
      m_ptr = null;
      ConstNativePointer = null;
      b4=true;
    }finally{if(!b4)base.Dispose(true);}}

    /// <summary>
    /// Updates this level and then the CRhinoObject level through base.SetPointers, so both views
    /// refer to the same native point.
    /// </summary>
    internal unsafe void SetPointers(CRhinoPointObject* cptr, CRhinoPointObject* ptr)
    {
      ConstNativePointer = cptr;
      m_ptr = ptr;
      base.SetPointers((CRhinoObject*) cptr, (CRhinoObject*) ptr);
    }
    
    /// <summary>
    /// A zero pointer yields null. isConst picks the owner-only constructor, and otherwise doDelete
    /// is passed on.
    /// </summary>
    public static new unsafe MRhinoPointObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete, object owner)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoPointObject( (CRhinoPointObject*) ptr.ToPointer(), owner);
      return new MRhinoPointObject( (CRhinoPointObject*) ptr.ToPointer(), doDelete, owner);
    }

    public static new unsafe MRhinoPointObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoPointObject( (CRhinoPointObject*) ptr.ToPointer(), null);
      return new MRhinoPointObject( (CRhinoPointObject*) ptr.ToPointer(), doDelete, null);}

    /// <summary>
    /// Returns the geometry held by the native point object, wrapped with this object as owner.
    /// </summary>
    public unsafe new  OpenNURBS.IOnPoint Point() {
      ON_Point* pRc = UnsafeNativeMethods.CRhinoPointObject_Point(ConstNativePointer);
      GC.KeepAlive(this);
      return new MIROZO.OpenNURBS.OnPoint(pRc, this);
    }
    /// <summary>
    /// On explicit dispose, clears the point pointers before base.Dispose(true). A finalizer call
    /// goes straight to base.Dispose(false).
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe  void Dispose( [MarshalAs(UnmanagedType.U1)]bool A_0){if(A_0){try{m_ptr=null;ConstNativePointer=null;}finally{base.Dispose(true);}}else base.Dispose(false);}  }
  /// <summary>
  /// A point cloud object.
  /// </summary>
  [Obsolete("See Rhino.DocObjects.PointCloudObject for equivalent functionality")]
  public partial class MRhinoPointCloudObject : MRhinoObject, IRhinoPointCloudObject
  {
    internal unsafe CRhinoPointCloudObject* m_ptr;
    internal unsafe CRhinoPointCloudObject* ConstNativePointer;

    /// <summary>
    /// If nulling the pointers throws, b4 stays false, and the finally disposes the base part that
    /// base(s) has built.
    /// </summary>
    protected unsafe MRhinoPointCloudObject( ValueType s ) : base(s)
    {
      bool b4=false;try{
      m_ptr = null;
      ConstNativePointer = null;
      b4=true;
    }finally{if(!b4)base.Dispose(true);}}

    /// <summary>
    /// Aligns the point-cloud pointers with the CRhinoObject pointers of the base class.
    /// </summary>
    internal unsafe void SetPointers(CRhinoPointCloudObject* cptr, CRhinoPointCloudObject* ptr)
    {
      ConstNativePointer = cptr;
      m_ptr = ptr;
      base.SetPointers((CRhinoObject*) cptr, (CRhinoObject*) ptr);
    }
    
    /// <summary>
    /// A zero pointer yields null. isConst selects the owner-only constructor, and otherwise
    /// doDelete is passed on.
    /// </summary>
    public static new unsafe MRhinoPointCloudObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete, object owner)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoPointCloudObject( (CRhinoPointCloudObject*) ptr.ToPointer(), owner);
      return new MRhinoPointCloudObject( (CRhinoPointCloudObject*) ptr.ToPointer(), doDelete, owner);
    }

    public static new unsafe MRhinoPointCloudObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoPointCloudObject( (CRhinoPointCloudObject*) ptr.ToPointer(), null);
      return new MRhinoPointCloudObject( (CRhinoPointCloudObject*) ptr.ToPointer(), doDelete, null);}

    /// <summary>
    /// Wraps the native point cloud with this object as owner. The returned pointer is not checked
    /// for null.
    /// </summary>
    public unsafe new  OpenNURBS.IOnPointCloud PointCloud(){
      ON_PointCloud* pRc = UnsafeNativeMethods.CRhinoPointCloudObject_PointCloud(ConstNativePointer);
      GC.KeepAlive(this);
      return new MIROZO.OpenNURBS.OnPointCloud(pRc, this);
    }
    /// <summary>
    /// Clears the point-cloud pointers and then disposes the base, in a finally so that the base
    /// always runs.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe  void Dispose( [MarshalAs(UnmanagedType.U1)]bool A_0){if(A_0){try{m_ptr=null;ConstNativePointer=null;}finally{base.Dispose(true);}}else base.Dispose(false);}  }
  /// <summary>
  /// A custom grip object.
  /// </summary>
  [Obsolete("See Rhino.DocObjects.GripObject for equivalent functionality")]
  public class MRhinoGripObject : MRhinoPointObject, IRhinoGripObject
  {
    /// <summary>
    /// Grip-typed pointers that hide MRhinoPointObject's fields of the same names. The base fields
    /// are separate storage and must be kept equal, which SetPointers does.
    /// </summary>
    internal unsafe CRhinoGripObject* m_ptr;
    internal unsafe CRhinoGripObject* ConstNativePointer;

    /// <summary>
    /// Two-argument form: the base gets the pointer as a point object, ConstNativePointer keeps it
    /// as a grip, and m_ptr stays null. If that fails, the base part is disposed.
    /// </summary>
    internal unsafe MRhinoGripObject( CRhinoGripObject* ptr, object owner ) : base( (CRhinoPointObject*) ptr, owner ) {bool b4=false;try{ConstNativePointer=ptr;m_ptr=null;b4=true;}finally{if(!b4)base.Dispose(true);}}
    /// <summary>
    /// Writable form: handleDelete and owner go to the base, and both grip pointers refer to the
    /// same native grip.
    /// </summary>
    internal unsafe MRhinoGripObject(CRhinoGripObject* ptr, [MarshalAs(UnmanagedType.U1)]bool handleDelete, object owner)
      : base((CRhinoPointObject*)ptr, handleDelete, owner) 
    {
      bool b4=false;try{
      m_ptr   = ptr;
      ConstNativePointer  = ptr;
      b4=true;
    }finally{if(!b4)base.Dispose(true);}}

    /// <summary>
    /// Updates three levels in turn. The base.SetPointers call with CRhinoObject* arguments cannot
    /// bind to MRhinoPointObject.SetPointers, whose parameters are CRhinoPointObject*. That is why
    /// the point-level fields are written directly beforehand.
    /// </summary>
    internal unsafe void SetPointers(CRhinoGripObject* cptr, CRhinoGripObject* ptr)
    {
      ConstNativePointer = cptr;
      m_ptr = ptr;
      base.ConstNativePointer = (CRhinoPointObject*)cptr;
      base.m_ptr = (CRhinoPointObject*)ptr;
      base.SetPointers((CRhinoObject*) cptr, (CRhinoObject*) ptr);
    }
    
    public static new unsafe MRhinoGripObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete, object owner)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoGripObject( (CRhinoGripObject*) ptr.ToPointer(), owner);
      return new MRhinoGripObject( (CRhinoGripObject*) ptr.ToPointer(), doDelete, owner);
    }

    public static new unsafe MRhinoGripObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoGripObject( (CRhinoGripObject*) ptr.ToPointer(), null);
      return new MRhinoGripObject( (CRhinoGripObject*) ptr.ToPointer(), doDelete, null);}

    /// <summary>
    /// Get xform that maps grip point
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetGripPointXform(
        ref OpenNURBS.OnXform xform
      )
    {
      // Passes xform's own native pointer, so whatever the native call writes lands in the
      // caller's OnXform. The bool result comes back from the native call unchanged.
      ON_Xform* pxform = xform.m_ptr;
      bool rc = UnsafeNativeMethods.CRhinoGripObject_GetGripPointXform(ConstNativePointer, pxform);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Get grip directions
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetGripDirections(
        ref OpenNURBS.On3dVector X, ref OpenNURBS.On3dVector Y, ref OpenNURBS.On3dVector Z
        )
    {
      // The three vectors are passed the same way as the transform above, each through its own
      // native pointer, so the results appear in the caller's On3dVector objects.
      ON_3dVector* pX = X.m_ptr; ON_3dVector* pY = Y.m_ptr; ON_3dVector* pZ = Z.m_ptr;
      bool rc = UnsafeNativeMethods.CRhinoGripObject_GetGripDirections(ConstNativePointer, pX, pY, pZ);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Forwards the offsets dr, ds and dt unchanged, with wrapping off. The result is built with
    /// the constructor rather than WrapNativePointer, so a zero native result still yields a grip
    /// wrapper whose grip pointers are null.
    /// </summary>
    public unsafe MRhinoGripObject NeighborGrip(
        int dr,
        int ds,
        int dt
      )
    {
      MRhinoGripObject rc = new MRhinoGripObject(UnsafeNativeMethods.CRhinoGripObject_NeighborGrip(ConstNativePointer, dr, ds, dt, false), false, this);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Same as the overload above, but bWrap is passed through instead of false.
    /// </summary>
    public unsafe MRhinoGripObject NeighborGrip(
        int dr,
        int ds,
        int dt,
        [MarshalAs(UnmanagedType.U1)]bool bWrap
      )
    {
      MRhinoGripObject rc = new MRhinoGripObject(UnsafeNativeMethods.CRhinoGripObject_NeighborGrip(ConstNativePointer, dr, ds, dt, bWrap), false, this);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Converts the native enum to the interface enum by a plain cast, so the two enums must share
    /// numeric values for the result to mean the same thing.
    /// </summary>
    public unsafe new IRhinoGripObject.GRIP_TYPE  GripType()
    {
      CRhinoGripObject.GRIP_TYPE rc =  UnsafeNativeMethods.CRhinoGripObject_GripType(ConstNativePointer);
      GC.KeepAlive(this);
      return (IRhinoGripObject.GRIP_TYPE)rc;
    }

    /// <summary>
    /// Wraps the next native grip with handleDelete false and this grip as owner. Without a next
    /// grip, it still returns a wrapper around a null pointer.
    /// </summary>
    public unsafe MRhinoGripObject Next()
    {
      MRhinoGripObject rc = new MRhinoGripObject( UnsafeNativeMethods.CRhinoGripObject_Next(ConstNativePointer), false, this);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Mirrors Next in the other direction, with the same null-pointer behaviour.
    /// </summary>
    public unsafe MRhinoGripObject Prev()
    {
      MRhinoGripObject rc = new MRhinoGripObject( UnsafeNativeMethods.CRhinoGripObject_Prev(ConstNativePointer), false, this);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Clears the grip-level pointers, then runs MRhinoPointObject's Dispose, which clears the
    /// point level before its own base.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe  void Dispose( [MarshalAs(UnmanagedType.U1)]bool A_0){if(A_0){try{m_ptr=null;ConstNativePointer=null;}finally{base.Dispose(true);}}else base.Dispose(false);}  }
  /// <summary>
  /// A curve object.
  /// </summary>
  [Obsolete("See Rhino.DocObjects.CurveObject for equivalent functionality")]
  public partial class MRhinoCurveObject : MRhinoObject, IRhinoCurveObject
  {
    internal unsafe CRhinoCurveObject* m_ptr;
    internal unsafe CRhinoCurveObject* ConstNativePointer;

    /// <summary>
    /// If nulling the pointers throws, b4 stays false, and the finally disposes the base part that
    /// base(s) has built.
    /// </summary>
    protected unsafe MRhinoCurveObject( ValueType s ) : base(s)
    {
      bool b4=false;try{
      m_ptr = null;
      ConstNativePointer = null;
      b4=true;
    }finally{if(!b4)base.Dispose(true);}}

    /// <summary>
    /// Aligns the curve pointers with the CRhinoObject pointers of the base class.
    /// </summary>
    internal unsafe void SetPointers(CRhinoCurveObject* cptr, CRhinoCurveObject* ptr)
    {
      ConstNativePointer = cptr;
      m_ptr = ptr;
      base.SetPointers((CRhinoObject*) cptr, (CRhinoObject*) ptr);
    }
    
    /// <summary>
    /// A zero pointer yields null. isConst selects the owner-only constructor, and otherwise
    /// doDelete is passed on.
    /// </summary>
    public static new unsafe MRhinoCurveObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete, object owner)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoCurveObject( (CRhinoCurveObject*) ptr.ToPointer(), owner);
      return new MRhinoCurveObject( (CRhinoCurveObject*) ptr.ToPointer(), doDelete, owner);
    }

    public static new unsafe MRhinoCurveObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoCurveObject( (CRhinoCurveObject*) ptr.ToPointer(), null);
      return new MRhinoCurveObject( (CRhinoCurveObject*) ptr.ToPointer(), doDelete, null);}

    /// <summary>
    /// Forwards through ConstNativePointer and returns nothing, so the caller gets no sign of
    /// success.
    /// </summary>
    public unsafe void DeleteCurveDisplay(){
      UnsafeNativeMethods.CRhinoCurveObject_DeleteCurveDisplay(ConstNativePointer);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Clears the curve pointers before base.Dispose(true). A finalizer call goes straight to
    /// base.Dispose(false).
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe  void Dispose( [MarshalAs(UnmanagedType.U1)]bool A_0){if(A_0){try{m_ptr=null;ConstNativePointer=null;}finally{base.Dispose(true);}}else base.Dispose(false);}  }
  /// <summary>
  /// A mesh object.
  /// </summary>
  [Obsolete("See Rhino.DocObjects.MeshObject for equivalent functionality")]
  public partial class MRhinoMeshObject : MRhinoObject, IRhinoMeshObject
  {
    internal unsafe CRhinoMeshObject* m_ptr;
    internal unsafe CRhinoMeshObject* ConstNativePointer;

    /// <summary>
    /// If nulling the pointers throws, b4 stays false, and the finally disposes the base part that
    /// base(s) has built.
    /// </summary>
    protected unsafe MRhinoMeshObject( ValueType s ) : base(s)
    {
      bool b4=false;try{
      m_ptr = null;
      ConstNativePointer = null;
      b4=true;
    }finally{if(!b4)base.Dispose(true);}}

    /// <summary>
    /// Aligns the mesh pointers with the CRhinoObject pointers of the base class.
    /// </summary>
    internal unsafe void SetPointers(CRhinoMeshObject* cptr, CRhinoMeshObject* ptr)
    {
      ConstNativePointer = cptr;
      m_ptr = ptr;
      base.SetPointers((CRhinoObject*) cptr, (CRhinoObject*) ptr);
    }
    
    /// <summary>
    /// A zero pointer yields null. isConst selects the owner-only constructor, and otherwise
    /// doDelete is passed on.
    /// </summary>
    public static new unsafe MRhinoMeshObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete, object owner)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoMeshObject( (CRhinoMeshObject*) ptr.ToPointer(), owner);
      return new MRhinoMeshObject( (CRhinoMeshObject*) ptr.ToPointer(), doDelete, owner);
    }

    public static new unsafe MRhinoMeshObject WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoMeshObject( (CRhinoMeshObject*) ptr.ToPointer(), null);
      return new MRhinoMeshObject( (CRhinoMeshObject*) ptr.ToPointer(), doDelete, null);}

    /// <summary>
    /// Clears the mesh pointers, then base.Dispose(true) runs in the finally.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe  void Dispose( [MarshalAs(UnmanagedType.U1)]bool A_0){if(A_0){try{m_ptr=null;ConstNativePointer=null;}finally{base.Dispose(true);}}else base.Dispose(false);}  }
  [Obsolete]
  public partial class MRhinoMeshDensity : IRhinoMeshDensity, IDisposable
  {
    internal unsafe CRhinoMeshDensity* m_ptr;
    internal unsafe CRhinoMeshDensity* ConstNativePointer;
    internal Object m_pOwnerObject;
    /// <summary>
    /// Decides whether DisposeNative and FinalizeNative delete the native object. It is true only
    /// for objects this wrapper created or was told to own.
    /// </summary>
    internal bool m_bDoDelete;

    /// <summary>
    /// Allocates and owns a new native density. The stored pointer is the value returned by
    /// SetDefaults, not the raw allocation.
    /// </summary>
    public unsafe MRhinoMeshDensity() {
      m_bDoDelete = true;
      CRhinoMeshDensity* rc;
      CRhinoMeshDensity* ptr = (CRhinoMeshDensity*)UnsafeNativeMethods.CRhinoMeshDensity_New();
      // If SetDefaults throws, b4 stays false, and the finally deletes the allocation so it is not
      // leaked. When New returns null, both pointers end up null.
      bool b4=false;try{
      if (ptr!=null) {
        rc = UnsafeNativeMethods.CRhinoMeshDensity_SetDefaults(ptr);
        b4=true;
      }
      else
        rc = null;
      b4=true;
    }finally{if(!b4)UnsafeNativeMethods.CRhinoMeshDensity_Delete((void*) ptr);}
      m_ptr  = rc;
      ConstNativePointer = rc;
      GC.KeepAlive(this);
    }

    protected unsafe MRhinoMeshDensity( ValueType s ) {
      m_ptr = null;
      ConstNativePointer = null;
    }
    /// <summary>
    /// Two-argument form: it never deletes, leaves m_ptr null, and keeps the owner alive through
    /// the stored reference.
    /// </summary>
    internal unsafe MRhinoMeshDensity(CRhinoMeshDensity* ptr, object owner) {
      ConstNativePointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Writable form with no owner. handleDelete decides whether disposal deletes the native
    /// object.
    /// </summary>
    internal unsafe MRhinoMeshDensity(CRhinoMeshDensity* ptr, [MarshalAs(UnmanagedType.U1)]bool handleDelete) {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstNativePointer = ptr;
      m_pOwnerObject  = null;
    }
    /// <summary>
    /// Same as the constructor above, but it also keeps an owner reference.
    /// </summary>
    internal unsafe MRhinoMeshDensity(CRhinoMeshDensity* ptr, [MarshalAs(UnmanagedType.U1)]bool handleDelete, object owner) {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstNativePointer = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this call, Dispose and the finalizer leave the native object alone, for cases where
    /// something else will delete it.
    /// </summary>
    internal virtual void ReleaseOwnership() {
      m_bDoDelete = false;
    }

    /// <summary>
    /// Replaces only the pointers. The ownership flag is left as it was, so it must still match the
    /// new m_ptr.
    /// </summary>
    internal unsafe void SetPointers(CRhinoMeshDensity* cptr, CRhinoMeshDensity* ptr)
    {
      ConstNativePointer = cptr;
      m_ptr = ptr;
    }
    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)]bool on) {
      m_bDoDelete = on;
    }
    protected void SetOwnerReference(Object owner) {
      m_pOwnerObject = owner;
    }



    /// <value>pointer To Native object</value>
    public unsafe IntPtr  InternalPointer{get{IntPtr A_0=new IntPtr((void*) ConstNativePointer);return A_0;}}
    /// <summary>
    /// Deletes only when m_ptr is set, this wrapper owns it and UnsafeNativeMethods.g_InShutDown is
    /// false. It then clears the flag and both pointers, so a second Dispose finds m_ptr null and
    /// deletes nothing.
    /// </summary>
    private unsafe void DisposeNative(){      CRhinoMeshDensity* ptr=m_ptr;
      if (   ((ptr!=null) && m_bDoDelete) && !UnsafeNativeMethods.g_InShutDown) UnsafeNativeMethods.CRhinoMeshDensity_Delete((void*) ptr);
      m_bDoDelete=false;
      m_ptr = null;
      ConstNativePointer = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this); }
  /// <summary>
  /// Applies the same delete rule as DisposeNative but does not call SuppressFinalize, because it
  /// already runs from the finalizer.
  /// </summary>
  private unsafe void FinalizeNative(){
    CRhinoMeshDensity* ptr = m_ptr;
    if( ptr!=null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown )
      UnsafeNativeMethods.CRhinoMeshDensity_Delete((void*)ptr);
    m_bDoDelete = false;
    m_ptr = null;
    ConstNativePointer = null;
    GC.KeepAlive(this);
  }

    public static unsafe MRhinoMeshDensity WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete, object owner)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoMeshDensity( (CRhinoMeshDensity*) ptr.ToPointer(), owner);
      return new MRhinoMeshDensity( (CRhinoMeshDensity*) ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe MRhinoMeshDensity WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete)
    {
      if( IntPtr.Zero == ptr )
        return null;
      if (isConst)
        return new MRhinoMeshDensity( (CRhinoMeshDensity*) ptr.ToPointer(), null);
      return new MRhinoMeshDensity( (CRhinoMeshDensity*) ptr.ToPointer(), doDelete, null);}

    /// <summary>
    /// Reads the first four bytes of the native object as an int straight from memory, without a
    /// native call.
    /// </summary>
    public unsafe int XValue {get{return *(int*)ConstNativePointer;}}

    /// <summary>
    /// check that object is valid
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid() {
      // Only a native return of exactly 1 counts as valid. For example, 0 or 2 both give false.
      var cpp_bool = 1 == UnsafeNativeMethods.CRhinoMeshDensity_IsValid(ConstNativePointer);
      GC.KeepAlive(this);return (byte)(cpp_bool ? 1 : 0)!=0;
    }

    /// <summary>
    /// true comes from Dispose() and runs DisposeNative. false comes from the finalizer and runs
    /// FinalizeNative.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0){if(A_0)DisposeNative();else FinalizeNative();}
    /// <summary>
    /// Explicit disposal path. Calling it twice is harmless, because DisposeNative clears m_ptr the
    /// first time.
    /// </summary>
    public void Dispose(){Dispose(true);GC.SuppressFinalize(this);}
    /// <summary>
    /// Runs only if Dispose was never called, since DisposeNative suppresses finalization.
    /// </summary>
    ~MRhinoMeshDensity(){Dispose(false);}
  }
}

#pragma warning restore 1591
