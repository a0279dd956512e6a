// Managed types of the legacy SDK wrapper that its files use and no file defines: the wrapper pattern, only the members called.
using System;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;
using MIROZO.UI;
#pragma warning disable
namespace MIROZO.OpenNURBS
{
/// <summary>
/// Declares no members. Any class can implement it, so code can use it only as a type for
/// parameters, fields and properties.
/// </summary>
public interface IOnInterval {  }
public partial class OnBinaryArchive : System.IDisposable
{
  /// <summary>
  /// The three-argument constructor stores the same address in m_ptr and m_cptr. The two-argument
  /// constructor fills only m_cptr, so code that reads m_ptr on such an instance gets null.
  /// m_pOwnerObject holds a managed reference to whatever object was passed as owner, and that
  /// object stays reachable for as long as this wrapper is reachable.
  /// </summary>
  internal unsafe ON_BinaryArchive* m_ptr; internal unsafe ON_BinaryArchive* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  /// <summary>
  /// Sets only m_cptr and the owner. m_ptr stays null and m_bDoDelete stays false, so this wrapper
  /// records the address but takes on no delete flag.
  /// </summary>
  internal unsafe OnBinaryArchive(ON_BinaryArchive* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  /// <summary>
  /// The chained assignment writes the one address into both pointer fields. handleDelete is only
  /// stored in m_bDoDelete; nothing in this constructor acts on it.
  /// </summary>
  internal unsafe OnBinaryArchive(ON_BinaryArchive* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  /// <summary>
  /// The ValueType argument is ignored. The instance starts with both pointers null, no owner and
  /// m_bDoDelete false, so a derived class must set the fields itself before any pointer is read.
  /// </summary>
  protected OnBinaryArchive(System.ValueType s) { }
  /// <summary>
  /// Runs the cleanup with disposing set to true, then tells the garbage collector to skip
  /// finalization of this instance. Any cleanup placed in a finalizer therefore does not run after
  /// an explicit Dispose.
  /// </summary>
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  /// <summary>
  /// Clears both pointers whatever the value of disposing. The native object behind them is not
  /// touched, and m_pOwnerObject keeps its reference. A second Dispose call only assigns null
  /// again, so repeated calls do nothing more. An override that skips the base call leaves the
  /// pointers set.
  /// </summary>
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
/// <summary>
/// OnCircle.GetTightBoundingBox takes this type as its transform argument. With no members, any
/// implementing object or null is accepted.
/// </summary>
public interface IOnXform {  }
public partial class ArrayOnX_EVENT : System.IDisposable
{
  /// <summary>
  /// Same wrapper layout and life cycle as OnBinaryArchive, but both pointers are typed
  /// NativeIntersectionEvents*. A caller holding another pointer type must cast it before either
  /// constructor accepts it.
  /// </summary>
  internal unsafe NativeIntersectionEvents* m_ptr; internal unsafe NativeIntersectionEvents* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  /// <summary>
  /// The two-argument form leaves m_ptr null, so only m_cptr carries the address; code reading
  /// m_ptr on a wrapper built this way gets null.
  /// </summary>
  internal unsafe ArrayOnX_EVENT(NativeIntersectionEvents* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOnX_EVENT(NativeIntersectionEvents* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOnX_EVENT(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  /// <summary>
  /// Nulls the pointers but does not reset m_bDoDelete or the owner, so after Dispose those two
  /// fields still hold their constructor values.
  /// </summary>
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
/// <summary>
/// ISO has no named members, so its values exist only as casts from integers, and a default ISO is
/// 0. EvaluateQuadrant has one member, NE_quadrant, which is 0 because it is first and has no
/// initializer. An unset EvaluateQuadrant field therefore equals NE_quadrant.
/// </summary>
public interface IOnSurface { enum ISO { } enum EvaluateQuadrant { NE_quadrant } }
public interface IOn2dPoint {  }
/// <summary>
/// from_above is the only member and equals 0, so a default EvaluateSide reads as from_above.
/// </summary>
public interface IOnCurve { enum EvaluateSide { from_above } }
public partial class ArrayOn3dPoint : IArrayOn3dPoint, System.IDisposable
{
  /// <summary>
  /// The class implements IArrayOn3dPoint, so an instance can go wherever that interface is asked
  /// for. Its pointers are typed BlockRecord34*, and the constructors accept only that type.
  /// </summary>
  internal unsafe BlockRecord34* m_ptr; internal unsafe BlockRecord34* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  /// <summary>
  /// Gives a wrapper that holds the address in m_cptr alone. m_ptr stays null until a derived class
  /// or other code assigns it.
  /// </summary>
  internal unsafe ArrayOn3dPoint(BlockRecord34* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOn3dPoint(BlockRecord34* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOn3dPoint(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  /// <summary>
  /// Dispose leaves the owner reference in place, so the owner stays reachable until this wrapper
  /// itself becomes unreachable.
  /// </summary>
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IOnColor {  }
public interface IOn4dPoint {  }
public partial class On2dVector : IOn2dVector, System.IDisposable
{
  /// <summary>
  /// The class implements IOn2dVector, so it satisfies parameters typed by that interface. Its
  /// pointers are typed ON_2dVector*.
  /// </summary>
  internal unsafe ON_2dVector* m_ptr; internal unsafe ON_2dVector* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe On2dVector(ON_2dVector* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe On2dVector(ON_2dVector* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected On2dVector(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class OnMesh : System.IDisposable
{
  /// <summary>
  /// Unlike the point arrays, this class implements no interface other than IDisposable. It can be
  /// passed only as OnMesh or IDisposable.
  /// </summary>
  internal unsafe ON_Mesh* m_ptr; internal unsafe ON_Mesh* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe OnMesh(ON_Mesh* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  /// <summary>
  /// Passing handleDelete true only sets m_bDoDelete. Dispose as written clears the pointers
  /// without reading that flag.
  /// </summary>
  internal unsafe OnMesh(ON_Mesh* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected OnMesh(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IOnViewport {  }
public interface IOnGeometry {  }
public partial class OnCircle : System.IDisposable
{
  /// <summary>
  /// Its pointers are typed ON_Circle*. None of the query methods on this class reads either of
  /// them.
  /// </summary>
  internal unsafe ON_Circle* m_ptr; internal unsafe ON_Circle* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe OnCircle(ON_Circle* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe OnCircle(ON_Circle* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected OnCircle(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   /// <summary>
   /// Each virtual method returns false or 0 without reading a pointer, and none assigns its ref
   /// parameter, so the caller's bounding box or NURBS curve comes back exactly as passed. The
   /// three GetTightBoundingBox overloads differ only in the bGrowBox int and the IOnXform, and
   /// this class ignores both. For example, GetTightBoundingBox(ref box, 1, xform) returns false
   /// and leaves box unchanged. Different results come only from an override.
   /// </summary>
   public virtual bool IsValid() { return false; } public virtual bool GetTightBoundingBox(ref OnBoundingBox tight_bbox) { return false; } public virtual bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox) { return false; } public virtual bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox, IOnXform xform) { return false; } public virtual int GetNurbForm(ref OnNurbsCurve nurbs_curve) { return 0; }
}
public interface IOnObject {  }
/// <summary>
/// Implementers supply only a getter for m_vp, so callers can read the viewport through this
/// interface but cannot replace it.
/// </summary>
public interface IOn3dmView {  IOnViewport m_vp { get; }}
public partial class ArrayOn3fPoint : IArrayOn3fPoint, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed BlockRecord37*. Implementing IArrayOn3fPoint lets it be passed wherever
  /// that interface is taken.
  /// </summary>
  internal unsafe BlockRecord37* m_ptr; internal unsafe BlockRecord37* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOn3fPoint(BlockRecord37* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOn3fPoint(BlockRecord37* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOn3fPoint(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IOn2fPoint {  }
public interface IOnMaterial {  }
public interface IOn2dVector {  }
public interface IOn3dmObjectAttributes {  }
public interface IOnLight {  }
public interface IArrayOn3dPoint {  }
public partial class OnNurbsSurface : System.IDisposable
{
  /// <summary>
  /// Its pointers are typed ON_NurbsSurface*. It follows the same two constructor forms, so m_ptr
  /// is set only by the three-argument one.
  /// </summary>
  internal unsafe ON_NurbsSurface* m_ptr; internal unsafe ON_NurbsSurface* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe OnNurbsSurface(ON_NurbsSurface* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe OnNurbsSurface(ON_NurbsSurface* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected OnNurbsSurface(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class ArrayOn2fPoint : IArrayOn2fPoint, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed BlockRecord31*, and it implements IArrayOn2fPoint.
  /// </summary>
  internal unsafe BlockRecord31* m_ptr; internal unsafe BlockRecord31* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOn2fPoint(BlockRecord31* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOn2fPoint(BlockRecord31* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOn2fPoint(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IOn4fPoint {  }
public interface IOnObjRef {  }
public partial class OnNurbsCurve : System.IDisposable
{
  /// <summary>
  /// OnCircle.GetNurbForm takes this type by ref and leaves the caller's reference unchanged. Its
  /// pointers are typed ON_NurbsCurve*.
  /// </summary>
  internal unsafe ON_NurbsCurve* m_ptr; internal unsafe ON_NurbsCurve* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe OnNurbsCurve(ON_NurbsCurve* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe OnNurbsCurve(ON_NurbsCurve* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected OnNurbsCurve(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IArrayOn3fPoint {  }
public interface IOnAnnotation2 {  }
public partial class OnSphere : System.IDisposable
{
  /// <summary>
  /// Its pointers are typed ON_Sphere*. Like the other wrappers, disposing it only nulls the two
  /// pointer fields.
  /// </summary>
  internal unsafe ON_Sphere* m_ptr; internal unsafe ON_Sphere* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe OnSphere(ON_Sphere* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe OnSphere(ON_Sphere* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected OnSphere(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class On2fVector : IOn2fVector, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed ON_2fVector*. The class implements IOn2fVector.
  /// </summary>
  internal unsafe ON_2fVector* m_ptr; internal unsafe ON_2fVector* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe On2fVector(ON_2fVector* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe On2fVector(ON_2fVector* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected On2fVector(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class Arrayint : IArrayint, System.IDisposable
{
  /// <summary>
  /// Both pointers are untyped void*, so nothing ties them to an element layout; code reading
  /// through them must cast to the right native type itself. Any pointer converts to void*
  /// implicitly, so the constructors accept any address without a cast.
  /// </summary>
  internal unsafe void* m_ptr; internal unsafe void* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe Arrayint(void* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe Arrayint(void* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  /// <summary>
  /// As with the other wrappers, the ValueType argument is unused and all four fields keep their
  /// defaults.
  /// </summary>
  protected Arrayint(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class ArrayOn4dPoint : IArrayOn4dPoint, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed BlockRecord39*, and it implements IArrayOn4dPoint.
  /// </summary>
  internal unsafe BlockRecord39* m_ptr; internal unsafe BlockRecord39* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOn4dPoint(BlockRecord39* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOn4dPoint(BlockRecord39* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOn4dPoint(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class OnBrep : IOnBrep, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed ON_Brep*. It implements IOnBrep, so it can be passed where that
  /// interface is asked for.
  /// </summary>
  internal unsafe ON_Brep* m_ptr; internal unsafe ON_Brep* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe OnBrep(ON_Brep* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe OnBrep(ON_Brep* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected OnBrep(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IArrayOn4dPoint {  }
public interface IArrayint {  }
/// <summary>
/// m_plane is read-only through this interface; implementers decide what object it returns.
/// </summary>
public interface IOn3dmViewTraceImage {  IOnPlane m_plane { get; }}
public partial class OnAnnotation2 : IOnAnnotation2, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed ON_Annotation2*. It implements IOnAnnotation2.
  /// </summary>
  internal unsafe ON_Annotation2* m_ptr; internal unsafe ON_Annotation2* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe OnAnnotation2(ON_Annotation2* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe OnAnnotation2(ON_Annotation2* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected OnAnnotation2(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IOn3fPoint {  }
public partial class ArrayOn3dVector : IArrayOn3dVector, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed BlockRecord35*, and it implements IArrayOn3dVector.
  /// </summary>
  internal unsafe BlockRecord35* m_ptr; internal unsafe BlockRecord35* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOn3dVector(BlockRecord35* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOn3dVector(BlockRecord35* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOn3dVector(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IOn2fVector {  }
public interface IOn3dmWallpaperImage {  }
/// <summary>
/// Uuid returns a System.Guid. Guid is a struct, so the caller receives its own copy, and changing
/// that copy cannot affect the implementer.
/// </summary>
public interface IOnClassId { System.Guid Uuid(); }
public interface IArrayOn2dPoint {  }
public interface IOn3dmRenderSettings {  }
public interface IArraydouble {  }
public interface IOnBrep {  }
public partial class ArrayOnXform : System.IDisposable
{
  /// <summary>
  /// Uses untyped void* pointers like Arrayint, so readers must cast to the native element type
  /// before use. It implements no interface besides IDisposable.
  /// </summary>
  internal unsafe void* m_ptr; internal unsafe void* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOnXform(void* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOnXform(void* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOnXform(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class ArrayOnColor : IArrayOnColor, System.IDisposable
{
  /// <summary>
  /// Untyped void* pointers; it implements IArrayOnColor.
  /// </summary>
  internal unsafe void* m_ptr; internal unsafe void* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOnColor(void* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOnColor(void* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOnColor(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class ArrayOnObjRef : System.IDisposable
{
  /// <summary>
  /// Untyped void* pointers, and no interface besides IDisposable.
  /// </summary>
  internal unsafe void* m_ptr; internal unsafe void* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOnObjRef(void* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOnObjRef(void* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOnObjRef(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class On3fPoint : IOn3fPoint, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed ON_3fPoint*, and it implements IOn3fPoint.
  /// </summary>
  internal unsafe ON_3fPoint* m_ptr; internal unsafe ON_3fPoint* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe On3fPoint(ON_3fPoint* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe On3fPoint(ON_3fPoint* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected On3fPoint(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IOn4dPointArray {  }
public partial class On3dmAnnotationSettings : System.IDisposable
{
  /// <summary>
  /// Its pointers are typed ON_3dmAnnotationSettings*. It is constructed and disposed the same way
  /// as OnBinaryArchive.
  /// </summary>
  internal unsafe ON_3dmAnnotationSettings* m_ptr; internal unsafe ON_3dmAnnotationSettings* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe On3dmAnnotationSettings(ON_3dmAnnotationSettings* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe On3dmAnnotationSettings(ON_3dmAnnotationSettings* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected On3dmAnnotationSettings(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class OnUserData : System.IDisposable
{
  /// <summary>
  /// Its pointers are typed ON_UserData*. Only this class among the wrappers here adds a copy
  /// method.
  /// </summary>
  internal unsafe ON_UserData* m_ptr; internal unsafe ON_UserData* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe OnUserData(ON_UserData* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe OnUserData(ON_UserData* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected OnUserData(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   /// <summary>
   /// The body is empty, so a call leaves both objects as they were. A null argument is accepted
   /// because other is never read. Any actual copying happens only in an override.
   /// </summary>
   public virtual void CopyFrom(OnUserData other) { }
}
public interface IArraybool {  }
public partial class Arraydouble : IArraydouble, System.IDisposable
{
  /// <summary>
  /// Untyped void* pointers; it implements IArraydouble.
  /// </summary>
  internal unsafe void* m_ptr; internal unsafe void* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe Arraydouble(void* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe Arraydouble(void* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected Arraydouble(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IOn3dmGoo {  }
public partial class ArrayOn2dPoint : IArrayOn2dPoint, System.IDisposable
{
  /// <summary>
  /// The pointers are typed NativeWorkspace*, not a point type, so callers must pass that pointer
  /// type or cast to it. It implements IArrayOn2dPoint.
  /// </summary>
  internal unsafe NativeWorkspace* m_ptr; internal unsafe NativeWorkspace* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOn2dPoint(NativeWorkspace* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOn2dPoint(NativeWorkspace* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOn2dPoint(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IOn3dmViewPosition {  }
public partial class OnDimStyle : System.IDisposable
{
  /// <summary>
  /// Its pointers are typed ON_DimStyle*.
  /// </summary>
  internal unsafe ON_DimStyle* m_ptr; internal unsafe ON_DimStyle* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe OnDimStyle(ON_DimStyle* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe OnDimStyle(ON_DimStyle* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected OnDimStyle(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IArrayOn3dVector {  }
public interface IArrayOnColor {  }
public interface IOnNurbsCage {  }
public interface IOnBrepFace {  }
public partial class ArrayOnHatchLine : IArrayOnHatchLine, System.IDisposable
{
  /// <summary>
  /// Untyped void* pointers; it implements IArrayOnHatchLine.
  /// </summary>
  internal unsafe void* m_ptr; internal unsafe void* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOnHatchLine(void* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOnHatchLine(void* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOnHatchLine(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IOnMatrix {  }
public interface IOnBrepEdge {  }
public interface IOnBrepTrim {  }
public partial class ArrayOnMaterialRef : IArrayOnMaterialRef, System.IDisposable
{
  /// <summary>
  /// Untyped void* pointers; it implements IArrayOnMaterialRef.
  /// </summary>
  internal unsafe void* m_ptr; internal unsafe void* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOnMaterialRef(void* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOnMaterialRef(void* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOnMaterialRef(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IArrayOn2dVector {  }
public interface IArrayOn2fPoint {  }
public interface IArrayOn2fVector {  }
public partial class On3DM_CHUNK : System.IDisposable
{
  /// <summary>
  /// Untyped void* pointers and no interface besides IDisposable. The ValueType constructor below
  /// leaves everything at its defaults.
  /// </summary>
  internal unsafe void* m_ptr; internal unsafe void* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe On3DM_CHUNK(void* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe On3DM_CHUNK(void* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected On3DM_CHUNK(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IArrayOnInterval {  }
public interface IArrayOnMeshFace {  }
public interface IArrayOnMeshTopologyFace {  }
public partial class ArrayOnMMX_POINT : System.IDisposable
{
  /// <summary>
  /// The pointers are typed NativeMmxPointArray*, so either constructor needs that exact pointer
  /// type.
  /// </summary>
  internal unsafe NativeMmxPointArray* m_ptr; internal unsafe NativeMmxPointArray* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOnMMX_POINT(NativeMmxPointArray* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOnMMX_POINT(NativeMmxPointArray* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOnMMX_POINT(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IOnMMX_Polyline {  }
public partial class ArrayOn2dVector : IArrayOn2dVector, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed BlockRecord30*, and it implements IArrayOn2dVector.
  /// </summary>
  internal unsafe BlockRecord30* m_ptr; internal unsafe BlockRecord30* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOn2dVector(BlockRecord30* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOn2dVector(BlockRecord30* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOn2dVector(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class ArrayOn2fVector : IArrayOn2fVector, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed BlockRecord32*, and it implements IArrayOn2fVector.
  /// </summary>
  internal unsafe BlockRecord32* m_ptr; internal unsafe BlockRecord32* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOn2fVector(BlockRecord32* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOn2fVector(BlockRecord32* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOn2fVector(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class ArrayOn3fVector : IArrayOn3fVector, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed BlockRecord38*, and it implements IArrayOn3fVector.
  /// </summary>
  internal unsafe BlockRecord38* m_ptr; internal unsafe BlockRecord38* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOn3fVector(BlockRecord38* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOn3fVector(BlockRecord38* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOn3fVector(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IOn3fVector {  }
public partial class On3fVector : IOn3fVector, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed ON_3fVector*, and it implements IOn3fVector.
  /// </summary>
  internal unsafe ON_3fVector* m_ptr; internal unsafe ON_3fVector* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe On3fVector(ON_3fVector* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe On3fVector(ON_3fVector* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected On3fVector(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class ArrayOn4fPoint : System.IDisposable
{
  /// <summary>
  /// Its pointers are typed BlockRecord40*. Unlike ArrayOn4dPoint, it implements no array
  /// interface, so it is passed only by its own type.
  /// </summary>
  internal unsafe BlockRecord40* m_ptr; internal unsafe BlockRecord40* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOn4fPoint(BlockRecord40* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOn4fPoint(BlockRecord40* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOn4fPoint(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IOn4fPointArray {  }
public interface IOnWindowsBitmapEx {  }
public interface IOnBinaryFile {  }
public interface IOnBrepEdgeArray {  }
public interface IOnBrepFaceArray {  }
public interface IOnBrepLoopArray {  }
public interface IOnBrepTrimArray {  }
public interface IOnBrepVertexArray {  }
public interface IOnCageMorph {  }
public interface IOnCurveArray {  }
public interface IOnLeader {  }
public interface IOnLinearDimension {  }
public partial class ArrayOnLinetypeSegment : System.IDisposable
{
  /// <summary>
  /// Untyped void* pointers and no interface besides IDisposable.
  /// </summary>
  internal unsafe void* m_ptr; internal unsafe void* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayOnLinetypeSegment(void* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayOnLinetypeSegment(void* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayOnLinetypeSegment(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IOnRadialDimension {  }
public interface IOnXModel {  }
public interface IOnMeshVertexRef {  }
public interface IOnMeshEdgeRef {  }
public interface IOnMeshFaceRef {  }
public interface IArrayOn3fVector {  }
}
namespace MIROZO.Rhino
{
/// <summary>
/// GEOMETRY_TYPE has no named members. Its values come only from integer casts, and an unset field
/// of this type is 0.
/// </summary>
public interface IRhinoObject { enum GEOMETRY_TYPE { } }
public partial class MRhinoDoc : IRhinoDoc, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed CRhinoDoc*. It implements IRhinoDoc, so it satisfies parameters typed
  /// by that interface.
  /// </summary>
  internal unsafe CRhinoDoc* m_ptr; internal unsafe CRhinoDoc* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe MRhinoDoc(CRhinoDoc* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe MRhinoDoc(CRhinoDoc* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected MRhinoDoc(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class MRhinoDisplayPipeline : IRhinoDisplayPipeline, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed CRhinoDisplayPipeline*. Implementing IRhinoDisplayPipeline lets it be
  /// the value returned by IRhinoDrawGripsSettings.m_dp.
  /// </summary>
  internal unsafe CRhinoDisplayPipeline* m_ptr; internal unsafe CRhinoDisplayPipeline* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe MRhinoDisplayPipeline(CRhinoDisplayPipeline* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe MRhinoDisplayPipeline(CRhinoDisplayPipeline* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected MRhinoDisplayPipeline(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class MDisplayPipelineAttributes : System.IDisposable
{
  /// <summary>
  /// The fields are typed CDisplayPipelineAttributes*, yet both constructors below take void*.
  /// </summary>
  internal unsafe CDisplayPipelineAttributes* m_ptr; internal unsafe CDisplayPipelineAttributes* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  /// <summary>
  /// The void* argument is cast to CDisplayPipelineAttributes* with no check, so any address is
  /// accepted and is then read as that type.
  /// </summary>
  internal unsafe MDisplayPipelineAttributes(void* ptr, object owner) { m_cptr = (CDisplayPipelineAttributes*)ptr; m_pOwnerObject = owner; }
  /// <summary>
  /// Performs the same unchecked cast, then stores the result in both pointers and records
  /// handleDelete.
  /// </summary>
  internal unsafe MDisplayPipelineAttributes(void* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = (CDisplayPipelineAttributes*)ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected MDisplayPipelineAttributes(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public partial class MRhinoViewport : IRhinoViewport, System.IDisposable
{
  /// <summary>
  /// Its pointers are typed CRhinoViewport*, and it implements IRhinoViewport.
  /// </summary>
  internal unsafe CRhinoViewport* m_ptr; internal unsafe CRhinoViewport* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe MRhinoViewport(CRhinoViewport* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe MRhinoViewport(CRhinoViewport* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected MRhinoViewport(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IRhinoObjRef {  }
public interface IRhinoDoc {  }
public interface IRhinoView { enum drag_plane { } }
/// <summary>
/// m_xform is exposed as IOnXform with only a getter, so callers cannot replace it through this
/// interface.
/// </summary>
public interface IRhinoInstanceObjectPiece {  IOnXform m_xform { get; }}
public interface IRhinoViewport {  }
/// <summary>
/// TYPE and result have no named members; each takes its values from integer casts and defaults to
/// 0.
/// </summary>
public interface IRhinoGet { enum TYPE { } enum result { } }
public interface IRhinoTextLine {  }
public interface IRhinoGripObject { enum GRIP_TYPE { } }
public interface IRhinoProfileContext { enum context_location { } }
public interface IArgsRhinoDimLinear { enum eStyle { } }
public interface IArgsRhinoGetArc { enum eArcMode { } }
public interface IArgsRhinoGetEllipse { enum eEllipseMode { } }
public interface IRhinoGetFileDialog { enum file_dialog_type { } }
public interface IArgsRhinoGetCircle {  }
public interface IRhinoText {  }
public interface IRhinoAppAppearanceSettings { enum command_prompt_position { } }
public interface IRhinoAppFileSettings {  }
public interface IRhinoWireframeObject {  }
public interface IRhinoDisplayPipeline {  }
public partial class MRhinoDimStyle : System.IDisposable
{
  /// <summary>
  /// Its pointers are typed CRhinoDimStyle*. It follows the shared two-constructor pattern.
  /// </summary>
  internal unsafe CRhinoDimStyle* m_ptr; internal unsafe CRhinoDimStyle* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe MRhinoDimStyle(CRhinoDimStyle* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe MRhinoDimStyle(CRhinoDimStyle* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected MRhinoDimStyle(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
/// <summary>
/// The property type is fully qualified as MIROZO.OpenNURBS.IOn2dPoint even though that namespace
/// is imported at the top of the file.
/// </summary>
public interface IRhinoArrowhead {  MIROZO.OpenNURBS.IOn2dPoint m_point { get; }}
/// <summary>
/// The getter returns IRhinoDisplayPipeline, so an MRhinoDisplayPipeline instance can be handed
/// back here.
/// </summary>
public interface IRhinoDrawGripsSettings {  IRhinoDisplayPipeline m_dp { get; }}
public partial class ArrayMRhinoObjRef : System.IDisposable
{
  /// <summary>
  /// Untyped void* pointers, and no interface besides IDisposable.
  /// </summary>
  internal unsafe void* m_ptr; internal unsafe void* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayMRhinoObjRef(void* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayMRhinoObjRef(void* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayMRhinoObjRef(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IRhinoAnnotationSettings {  }
public interface IArgsRhinoGetPlane {  }
public interface IRhinoAppModelAidSettings { enum point_display_mode { } }
public interface IRhinoAppChooseOneObjectSettings {  }
public interface IRhinoAdvDisplaySettings {  }
public interface IRhinoMeshObjectsUI {  }
public interface IRhinoGetObject {  }
public interface IArgsRhinoDimOrdinate {  }
public interface IArgsRhinoGetCurve {  }
public interface IArgsRhinoGetLine {  }
public interface IArgsRhinoGetParabola {  }
public interface IArgsRhinoSweep1 {  }
public interface IArgsRhinoSweep2 {  }
/// <summary>
/// m_dig_origin is read-only through this interface and typed by the OpenNURBS point interface.
/// </summary>
public interface IRhinoDigitizerManager {  MIROZO.OpenNURBS.IOn3dPoint m_dig_origin { get; }}
public interface IRhinoHistory {  }
public partial class ArrayMRhinoInstanceObjectPiece : System.IDisposable
{
  /// <summary>
  /// Untyped void* pointers; built and disposed the same way as the other array wrappers.
  /// </summary>
  internal unsafe void* m_ptr; internal unsafe void* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayMRhinoInstanceObjectPiece(void* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayMRhinoInstanceObjectPiece(void* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayMRhinoInstanceObjectPiece(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IRhinoXformObjectList {  }
/// <summary>
/// m_startpoint is read-only through this interface; implementers supply the point object.
/// </summary>
public interface IArgsRhinoLoft {  MIROZO.OpenNURBS.IOn3dPoint m_startpoint { get; }}
public interface IRhinoAppDontRepeatCommandSettings {  }
public interface IRhinoAppGeneralSettings {  }
public interface IRhinoAppGridSettings {  }
public interface IRhinoAppViewSettings {  }
public interface IRhinoAppSpaceBallSettings {  }
public interface IRhinoAppShortcutKeys {  }
public interface IRhinoAppAliasList {  }
public interface IRhinoAppRenderMeshSettings {  }
public interface IRhinoEdgeAnalysisSettings {  }
public interface IRhinoZebraAnalysisSettings {  }
public interface IRhinoCurvatureGraphSettings {  }
public interface IRhinoOpenGLSettings {  }
public interface IRhinoDisplaySettings {  }
public interface IRhinoEmapAnalysisSettings {  }
public interface IRhinoDraftAngleAnalysisSettings {  }
public interface IRhinoCurvatureAnalysisSettings {  }
public interface IArgsRhinoGetCone {  }
public interface IArgsRhinoGetPolyline {  }
public interface IArgsRhinoGetSphere {  }
public partial class DisplayAttrsListEnumerator { }
public interface IRhinoAnnotationText {  }
public interface IRhinoLinearDimension {  }
public interface IRhinoRadialDimension {  }
public interface IRhinoScriptCommand {  }
public interface IRhinoTestCommand {  }
public interface IRhinoCommandManager {  }
public interface IRhinoGetAngle {  }
public interface IRhinoGetColor {  }
public interface IRhinoGetInteger {  }
public interface IRhinoGetNumber {  }
public interface IRhinoGetOption {  }
public interface IRhinoGetPoint {  }
public interface IRhinoGetString {  }
public interface IRhinoGetXform {  }
public interface IRhinoGripStatus {  }
public interface IRhinoHistoryManager {  }
public interface IRhinoInstanceDefinition {  }
public interface IRhinoInstanceDefinitionTable {  }
public interface IRhinoInstanceObject {  }
public interface IRhinoObjectGrips {  }
public interface IRhinoOrdinateDimension {  }
public interface IRhinoSpaceMorph {  }
public interface IRhinoUtilityPlugIn {  }
public interface IRhinoZBuffer {  }
public interface IRhinoRegProfileContext {  }
public partial class ArrayMRhinoTextLine : System.IDisposable
{
  /// <summary>
  /// Untyped void* pointers, and no interface besides IDisposable.
  /// </summary>
  internal unsafe void* m_ptr; internal unsafe void* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe ArrayMRhinoTextLine(void* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe ArrayMRhinoTextLine(void* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected ArrayMRhinoTextLine(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
   
}
public interface IRhinoDump {  }
public interface IRhinoPhantomObject {  }
public interface IRhinoObjRefArray {  }
public interface IRhinoGetDistance {  }
public interface IRhinoGetDirection {  }
}
namespace MIROZO.UI
{
public interface IRhinoUiToolBar {  }
public partial class MRhinoUiDockBar : System.IDisposable
{
  /// <summary>
  /// Its pointers are typed CRhinoUiDockBar*. Clearing them on Dispose does not affect the enums
  /// nested in this class.
  /// </summary>
  internal unsafe CRhinoUiDockBar* m_ptr; internal unsafe CRhinoUiDockBar* m_cptr; internal object m_pOwnerObject; internal bool m_bDoDelete;
  internal unsafe MRhinoUiDockBar(CRhinoUiDockBar* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
  internal unsafe MRhinoUiDockBar(CRhinoUiDockBar* ptr, bool handleDelete, object owner) { m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner; }
  protected MRhinoUiDockBar(System.ValueType s) { }
  public void Dispose() { Dispose(true); System.GC.SuppressFinalize(this); }
  protected virtual void Dispose(bool disposing) { unsafe { m_ptr = m_cptr = null; } }
  /// <summary>
  /// DockLocation numbers from 0 in order: cdlTop 0, cdlBottom 1, cdlLeft 2, cdlRight 3,
  /// cdlFloating 4. cdsDocked is 0, so a default DockStyle reads as docked.
  /// CalcDynamicLayoutOptions is backed by uint, and cdlSaveFloatSize is 1; combining it by bitwise
  /// OR with a value of 0 gives 1. caption_button and control_bar_flags have no named members and
  /// default to 0.
  /// </summary>
  public enum DockLocation { cdlTop, cdlBottom, cdlLeft, cdlRight, cdlFloating } public enum DockStyle { cdsDocked } public enum CalcDynamicLayoutOptions : uint { cdlSaveFloatSize = 1 } public enum caption_button {  } public enum control_bar_flags {  } 
}
public interface IRhinoUiDib {  }
}
