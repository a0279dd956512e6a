/*
 * Wraps three native openNURBS objects (a transform, a clipping region and a localizer) in
 * disposable C# classes that hold raw pointers and pass most operations on to Module1. All three
 * classes follow one pattern. Public constructors allocate a fixed-size native block with
 * Module1.Allocate and construct into it. Internal constructors and WrapNativePointer adopt an
 * existing pointer, either as an owner or as a read-only view. Dispose frees the block with the
 * same byte count. m_ptr is the writable, deletable pointer and m_cptr the readable one; queries
 * read through m_cptr while freeing looks only at m_ptr, so read-only views never free memory.
 * Methods that call Module1 end with GC.KeepAlive(this), so the wrapper cannot be finalized while
 * native code still uses its pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Permissions;
namespace MIROZO.OpenNURBS
{
 /// <summary>
 /// Managed handle to a native ON_Xform. m_bDoDelete decides whether disposing frees it, and
 /// m_pOwnerObject keeps an owning managed object reachable for as long as this handle exists.
 /// </summary>
 [Obsolete("See Rhino.Geometry.Transform for equivalent functionality")]
 public class OnXform : IOnXform, IDisposable
 {
  /// <summary>
  /// Writable pointer and the only one DisposeNative frees. It is null for read-only views made by
  /// the (ptr, owner) constructor.
  /// </summary>
  internal unsafe ON_Xform* m_ptr = null;
  /// <summary>
  /// Read pointer used by every query and by InternalPointer. It equals m_ptr except in read-only
  /// views or after SetPointers gives them different values.
  /// </summary>
  internal unsafe ON_Xform* m_cptr = null;

  /// <summary>
  /// When non-null, this object can only be used within the lifetime of m_pOwner.
  /// </summary>
  internal object m_pOwnerObject = null;
  /// <summary>
  /// True when this wrapper must free m_ptr on dispose. Public constructors set it, adopted
  /// pointers take it from the caller, and dispose clears it, so a second Dispose frees nothing.
  /// </summary>
  internal bool m_bDoDelete;
  #region methods
  /// <summary>
  /// Builds the transform natively from a point and three vectors. Each argument must be the
  /// concrete On3dPoint or On3dVector class or the cast throws InvalidCastException; a null
  /// argument throws NullReferenceException before anything is allocated.
  /// </summary>
  public unsafe OnXform(IOn3dPoint P, IOn3dVector X, IOn3dVector Y, IOn3dVector Z)
  {
   m_bDoDelete = true;
   ON_Xform* rc = null;
   ON_3dPoint* arg_P = ((On3dPoint)P).m_cptr;
   ON_3dVector* arg_X = ((On3dVector)X).m_cptr;
   ON_3dVector* arg_Y = ((On3dVector)Y).m_cptr;
   ON_3dVector* arg_Z = ((On3dVector)Z).m_cptr;
   ON_Xform* old_m_ptr = null;
   // Allocate returns raw memory that ON_Xform_new then constructs in place; Module1.delete must
   // later receive the same byte count.
   old_m_ptr = (ON_Xform*)Module1.Allocate(128ul);
       bool created = false;
   try
   {
       // A null allocation leaves both pointers null instead of throwing, so later queries pass a
       // null m_cptr to native code.
       if (old_m_ptr == null)
       {
           rc = null;
           created = true;
       }
       else
       {
   rc = Module1.ON_Xform_new(old_m_ptr, arg_P, arg_X, arg_Y, arg_Z);
           created = true;
       }
   }
   finally
   {
     // created is set in both branches, so this delete runs only when ON_Xform_new throws. The raw
     // block is returned instead of leaked, and the exception still propagates.
     if (!created) Module1.delete(old_m_ptr, 128ul);
   }
   m_ptr = rc;
   m_cptr = rc;
   System.GC.KeepAlive(this);
  }

  /// <summary>
  /// Constructs from a native ON_Matrix, using the same allocate, construct and cleanup steps as
  /// the point-and-vectors constructor.
  /// </summary>
  public unsafe OnXform(IOnMatrix arg1)
  {
   m_bDoDelete = true;
   ON_Xform* rc = null;
   ON_Matrix* arg_arg1 = ((OnMatrix)arg1).m_cptr;
   ON_Xform* old_m_ptr = null;
   old_m_ptr = (ON_Xform*)Module1.Allocate(128ul);
       bool created = false;
   try
   {
       if (old_m_ptr == null)
       {
           rc = null;
           created = true;
       }
       else
       {
   rc = Module1.ON_Xform_new(old_m_ptr, arg_arg1);
           created = true;
       }
   }
   finally
   {
     if (!created) Module1.delete(old_m_ptr, 128ul);
   }
   m_ptr = rc;
   m_cptr = rc;
   System.GC.KeepAlive(this);
  }

  /// <summary>
  /// Passes d straight to the native constructor. The int overload below converts its argument to
  /// double and is otherwise identical.
  /// </summary>
  public unsafe OnXform(double d)
  {
   m_bDoDelete = true;
   ON_Xform* rc = null;
   ON_Xform* old_m_ptr = null;
   old_m_ptr = (ON_Xform*)Module1.Allocate(128ul);
       bool created = false;
   try
   {
       if (old_m_ptr == null)
       {
           rc = null;
           created = true;
       }
       else
       {
   rc = Module1.ON_Xform_new(old_m_ptr, d);
           created = true;
       }
   }
   finally
   {
     if (!created) Module1.delete(old_m_ptr, 128ul);
   }
   m_ptr = rc;
   m_cptr = rc;
   System.GC.KeepAlive(this);
  }

  public unsafe OnXform(int d)
  {
   m_bDoDelete = true;
   ON_Xform* rc = null;
   ON_Xform* old_m_ptr = null;
   old_m_ptr = (ON_Xform*)Module1.Allocate(128ul);
       bool created = false;
   try
   {
       if (old_m_ptr == null)
       {
           rc = null;
           created = true;
       }
       else
       {
   rc = Module1.ON_Xform_new(old_m_ptr, (double)d);
           created = true;
       }
   }
   finally
   {
     if (!created) Module1.delete(old_m_ptr, 128ul);
   }
   m_ptr = rc;
   m_cptr = rc;
   System.GC.KeepAlive(this);
  }

  public unsafe OnXform()
  {
   m_bDoDelete = true;
   ON_Xform* rc = null;
   ON_Xform* old_m_ptr = null;
   old_m_ptr = (ON_Xform*)Module1.Allocate(128ul);
       bool created = false;
   try
   {
       if (old_m_ptr == null)
       {
           rc = null;
           created = true;
       }
       else
       {
   rc = Module1.ON_Xform_new(old_m_ptr);
           created = true;
       }
   }
   finally
   {
     if (!created) Module1.delete(old_m_ptr, 128ul);
   }
   m_ptr = rc;
   m_cptr = rc;
   System.GC.KeepAlive(this);
  }

  #endregion

  ///<summary>
  ///explicitly provides non-const constructor for use in deriving
  ///from ValueType
  ///</summary>
  ///<param name="s">use this parameter default value null</param>
  protected unsafe OnXform(System.ValueType s)
  {
   // Both pointers stay null and m_bDoDelete keeps its default false, so a derived class must
   // supply a pointer through SetPointers and SetDoDeleteFlag before use.
   m_ptr = null;
   m_cptr = null;
  }

  /// <summary>
  /// Read-only view: m_ptr stays null, so only m_cptr is usable and disposing never frees the
  /// adopted object.
  /// </summary>
  internal unsafe OnXform(ON_Xform* ptr, object owner)
  {
   m_cptr = ptr;
   m_ptr = null;
   m_bDoDelete = false;
   m_pOwnerObject = owner;
  }

  /// <summary>
  /// Adopts ptr as both the read and the write pointer. With handleDelete true, ptr must be a block
  /// that Module1.delete can free with the size DisposeNative passes.
  /// </summary>
  internal unsafe OnXform(ON_Xform* ptr, bool handleDelete)
  {
   m_bDoDelete = handleDelete;
   m_ptr = ptr;
   m_cptr = ptr;
   m_pOwnerObject = null;
  }

  internal unsafe OnXform(ON_Xform* ptr, bool handleDelete, object owner)
  {
   m_bDoDelete = handleDelete;
   m_ptr = ptr;
   m_cptr = ptr;
   m_pOwnerObject = owner;
  }

  /// <summary>
  /// After this call, disposing still clears the pointers but no longer frees the native object.
  /// </summary>
  internal virtual void ReleaseOwnership()
  {
   m_bDoDelete = false;
  }

  /// <summary>
  /// Replaces both pointers without freeing the old m_ptr or touching m_bDoDelete, so the caller
  /// must keep the flag consistent with the new m_ptr.
  /// </summary>
  internal unsafe void SetPointers(ON_Xform* cptr, ON_Xform* ptr)
  {
   m_cptr = cptr;
   m_ptr = ptr;
  }

  protected void SetDoDeleteFlag(bool on)
  {
   m_bDoDelete = on;
  }

  protected void SetOwnerReference(object owner)
  {
   m_pOwnerObject = owner;
  }

  /// <summary>
  /// Returns m_cptr, so a read-only view still yields a nonzero address. Zero means the wrapper is
  /// empty or disposed.
  /// </summary>
  public nint InternalPointer
  {
   get
   {
    unsafe
    {
     nint rc = new IntPtr(m_cptr);
     return rc;
    }
   }
  }

  /// <summary>
  /// Frees m_ptr only when this wrapper owns it and Module1.g_InShutDown is false. It then clears
  /// the flag and both pointers in every case, so later calls see null rather than freed memory.
  /// </summary>
  private unsafe void DisposeNative()
  {
   ON_Xform* ptr = m_ptr;
   if (ptr != null)
   {
    if (m_bDoDelete && !Module1.g_InShutDown)
    {
     Module1.delete(ptr, 128ul);
    }
   }
   m_bDoDelete = false;
   m_ptr = null;
   m_cptr = null;
   // Native cleanup is done, so finalization is no longer needed for this object.
   System.GC.SuppressFinalize(this);
   System.GC.KeepAlive(this);
  }

  /// <summary>
  /// Frees and clears exactly like DisposeNative but skips SuppressFinalize, because this path runs
  /// during finalization.
  /// </summary>
  private unsafe void FinalizeNative()
  {
   ON_Xform* ptr = m_ptr;
   if (ptr != null)
   {
    if (m_bDoDelete && !Module1.g_InShutDown)
    {
     Module1.delete(ptr, 128ul);
    }
   }
   m_bDoDelete = false;
   m_ptr = null;
   m_cptr = null;
   System.GC.KeepAlive(this);
  }

  /// <summary>
  /// A zero pointer yields null rather than a wrapper. When isConst is true, doDelete is
  /// ignored and a non-owning, read-only view is returned.
  /// </summary>
  public static unsafe OnXform WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
  {
   if (ptr == IntPtr.Zero)
    return null;
   if (isConst)
    return new OnXform((ON_Xform*)ptr.ToPointer(), owner);
   return new OnXform((ON_Xform*)ptr.ToPointer(), doDelete, owner);
  }

  /// <summary>
  /// Same as the overload above but with no owner, so the wrapper keeps no managed object alive.
  /// </summary>
  public static unsafe OnXform WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
  {
   if (ptr == IntPtr.Zero)
    return null;
   if (isConst)
    return new OnXform((ON_Xform*)ptr.ToPointer(), null);
   return new OnXform((ON_Xform*)ptr.ToPointer(), doDelete, null);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool IsValid()
  {
   bool rc = Module1.ON_Xform_IsValid(m_cptr);
   System.GC.KeepAlive(this);
   return rc;
  }

  /// <summary>
  /// Passes 0 as zero_tolerance, so this behaves like IsIdentity(0.0).
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool IsIdentity()
  {
   bool rc = Module1.ON_Xform_IsIdentity(m_cptr, 0);
   System.GC.KeepAlive(this);
   return rc;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool IsIdentity(double zero_tolerance)
  {
   bool rc = Module1.ON_Xform_IsIdentity(m_cptr, zero_tolerance);
   System.GC.KeepAlive(this);
   return rc;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool IsTranslation(double zero_tolerance)
  {
   bool rc = Module1.ON_Xform_IsTranslation(m_cptr, zero_tolerance);
   System.GC.KeepAlive(this);
   return rc;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool IsZero()
  {
   bool rc = Module1.ON_Xform_IsZero(m_cptr);
   System.GC.KeepAlive(this);
   return rc;
  }

  public unsafe int IsSimilarity()
  {
   int rc = Module1.ON_Xform_IsSimilarity(m_cptr);
   System.GC.KeepAlive(this);
   return rc;
  }

  /// <summary>
  /// Passes null as the native routine's second argument, so only the returned rank comes back;
  /// Determinant below does the same.
  /// </summary>
  public unsafe int Rank()
  {
   int rc = Module1.ON_Xform_Rank(m_cptr, null);
   System.GC.KeepAlive(this);
   return rc;
  }

  public unsafe double Determinant()
  {
   double rc = Module1.ON_Xform_Determinant(m_cptr, null);
   System.GC.KeepAlive(this);
   return rc;
  }

  /// <summary>
  /// N_xform is an output: the native call writes through N_xform.m_ptr, so N_xform must be a
  /// writable wrapper. The ref is never reassigned, and the native double result is returned
  /// unchanged.
  /// </summary>
  public unsafe double GetSurfaceNormalXform(ref OnXform N_xform)
  {
   double rc;
   ON_Xform* arg_N_xform = N_xform.m_ptr;
   rc = Module1.ON_Xform_GetSurfaceNormalXform(m_cptr, arg_N_xform);
   System.GC.KeepAlive(this);
   return rc;
  }

  /// <summary>
  /// Fills both output transforms in place through their m_ptr, under the same writable-wrapper
  /// rule as GetSurfaceNormalXform.
  /// </summary>
  public unsafe double GetMappingXforms(ref OnXform P_xform, ref OnXform N_xform)
  {
   double rc;
   ON_Xform* arg_P_xform = P_xform.m_ptr;
   ON_Xform* arg_N_xform = N_xform.m_ptr;
   rc = Module1.ON_Xform_GetMappingXforms(m_cptr, arg_P_xform, arg_N_xform);
   System.GC.KeepAlive(this);
   return rc;
  }

  /// <summary>
  /// The result goes into ans's own storage via ON_4dPoint_AsDoubleArray(ans.m_ptr), so ans must be
  /// writable. ActOnRight below uses the same output path.
  /// </summary>
  public unsafe void ActOnLeft(double x, double y, double z, double w, ref On4dPoint ans)
  {
   Module1.ON_Xform_ActOnLeft(m_cptr, x, y, z, w, Module1.ON_4dPoint_AsDoubleArray(ans.m_ptr));
   System.GC.KeepAlive(this);
  }

  public unsafe void ActOnRight(double x, double y, double z, double w, ref On4dPoint ans)
  {
   Module1.ON_Xform_ActOnRight(m_cptr, x, y, z, w, Module1.ON_4dPoint_AsDoubleArray(ans.m_ptr));
   System.GC.KeepAlive(this);
  }

  /// <summary>
  /// disposing true runs DisposeNative and false runs FinalizeNative; both free and clear in the
  /// same way.
  /// </summary>
  [ HandleProcessCorruptedStateExceptions ]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
   if (disposing)
    DisposeNative();
   else
   {
    FinalizeNative();
   }
  }

  public void Dispose()
  {
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }

 [Obsolete]
 public partial class OnClippingRegion : IOnClippingRegion, IDisposable
 {
  /// <summary>
  /// Same pointer and ownership layout as OnXform, with 784-byte native blocks allocated and freed
  /// by this class.
  /// </summary>
  internal unsafe ON_ClippingRegion* m_ptr = null;
  internal unsafe ON_ClippingRegion* m_cptr = null;

  /// <summary>
  /// When non-null, this object can only be used within the lifetime of m_pOwner.
  /// </summary>
  internal object m_pOwnerObject = null;
  internal bool m_bDoDelete;
  #region methods
  /// <summary>
  /// Constructs a native ON_ClippingRegion in place. A failed allocation leaves null pointers, and
  /// if ON_ClippingRegion_new throws, the finally returns the block.
  /// </summary>
  public unsafe OnClippingRegion()
  {
   m_bDoDelete = true;
   ON_ClippingRegion* rc = null;
   ON_ClippingRegion* old_m_ptr = null;
   old_m_ptr = (ON_ClippingRegion*)Module1.Allocate(784ul);
       bool created = false;
   try
   {
       if (old_m_ptr == null)
       {
           rc = null;
           created = true;
       }
       else
       {
   rc = Module1.ON_ClippingRegion_new(old_m_ptr);
           created = true;
       }
   }
   finally
   {
     if (!created) Module1.delete(old_m_ptr, 784ul);
   }
   m_ptr = rc;
   m_cptr = rc;
   System.GC.KeepAlive(this);
  }

  #endregion

  ///<summary>
  ///explicitly provides non-const constructor for use in deriving
  ///from ValueType
  ///</summary>
  ///<param name="s">use this parameter default value null</param>
  protected unsafe OnClippingRegion(System.ValueType s)
  {
   m_ptr = null;
   m_cptr = null;
  }

  internal unsafe OnClippingRegion(ON_ClippingRegion* ptr, object owner)
  {
   m_cptr = ptr;
   m_ptr = null;
   m_bDoDelete = false;
   m_pOwnerObject = owner;
  }

  internal unsafe OnClippingRegion(ON_ClippingRegion* ptr, bool handleDelete)
  {
   m_bDoDelete = handleDelete;
   m_ptr = ptr;
   m_cptr = ptr;
   m_pOwnerObject = null;
  }

  internal unsafe OnClippingRegion(ON_ClippingRegion* ptr, bool handleDelete, object owner)
  {
   m_bDoDelete = handleDelete;
   m_ptr = ptr;
   m_cptr = ptr;
   m_pOwnerObject = owner;
  }

  internal virtual void ReleaseOwnership()
  {
   m_bDoDelete = false;
  }

  internal unsafe void SetPointers(ON_ClippingRegion* cptr, ON_ClippingRegion* ptr)
  {
   m_cptr = cptr;
   m_ptr = ptr;
  }

  protected void SetDoDeleteFlag(bool on)
  {
   m_bDoDelete = on;
  }

  protected void SetOwnerReference(object owner)
  {
   m_pOwnerObject = owner;
  }

  public nint InternalPointer
  {
   get
   {
    unsafe
    {
     nint rc = new IntPtr(m_cptr);
     return rc;
    }
   }
  }

  /// <summary>
  /// Frees with Module1.delete alone, with no separate destructor call, unlike OnLocalizer.
  /// </summary>
  private unsafe void DisposeNative()
  {
   ON_ClippingRegion* ptr = m_ptr;
   if (ptr != null)
   {
    if (m_bDoDelete && !Module1.g_InShutDown)
    {
     Module1.delete(ptr, 784ul);
    }
   }
   m_bDoDelete = false;
   m_ptr = null;
   m_cptr = null;
   System.GC.SuppressFinalize(this);
   System.GC.KeepAlive(this);
  }

  private unsafe void FinalizeNative()
  {
   ON_ClippingRegion* ptr = m_ptr;
   if (ptr != null)
   {
    if (m_bDoDelete && !Module1.g_InShutDown)
    {
     Module1.delete(ptr, 784ul);
    }
   }
   m_bDoDelete = false;
   m_ptr = null;
   m_cptr = null;
   System.GC.KeepAlive(this);
  }

  public static unsafe OnClippingRegion WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
  {
   if (ptr == IntPtr.Zero)
    return null;
   if (isConst)
    return new OnClippingRegion((ON_ClippingRegion*)ptr.ToPointer(), owner);
   return new OnClippingRegion((ON_ClippingRegion*)ptr.ToPointer(), doDelete, owner);
  }

  public static unsafe OnClippingRegion WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
  {
   if (ptr == IntPtr.Zero)
    return null;
   if (isConst)
    return new OnClippingRegion((ON_ClippingRegion*)ptr.ToPointer(), null);
   return new OnClippingRegion((ON_ClippingRegion*)ptr.ToPointer(), doDelete, null);
  }

  /// <summary>
  /// Passes the array's element count and a pointer to its first element, both read from the same
  /// array at call time. The cast requires the concrete ArrayOn4dPoint class.
  /// </summary>
  public unsafe int InViewFrustum(IArrayOn4dPoint p)
  {
   ArrayOn4dPoint P = (ArrayOn4dPoint)p;
   int count = P.Count();
   ON_4dPoint* arg_p = Module1.ON_4dPointArray_Array(P.m_cptr);
   int rc = Module1.ON_ClippingRegion_InViewFrustum(m_cptr, count, arg_p);
   System.GC.KeepAlive(this);
   return rc;
  }

  /// <summary>
  /// Same as the 4d overload but for double-precision 3d points; the next overload takes float
  /// points.
  /// </summary>
  public unsafe int InViewFrustum(IArrayOn3dPoint p)
  {
   ArrayOn3dPoint P = (ArrayOn3dPoint)p;
   int count = P.Count();
   ON_3dPoint* arg_p = Module1.ON_3dPointArray_Array(P.m_cptr);
   int rc = Module1.ON_ClippingRegion_InViewFrustum(m_cptr, count, arg_p);
   System.GC.KeepAlive(this);
   return rc;
  }

  public unsafe int InViewFrustum(IArrayOn3fPoint p)
  {
   ArrayOn3fPoint P = (ArrayOn3fPoint)p;
   int count = P.Count();
   ON_3fPoint* arg_p = Module1.ON_3fPointArray_Array(P.m_cptr);
   int rc = Module1.ON_ClippingRegion_InViewFrustum(m_cptr, count, arg_p);
   System.GC.KeepAlive(this);
   return rc;
  }

  public unsafe int InViewFrustum(IOnBoundingBox bbox)
  {
   ON_BoundingBox* arg_bbox = ((OnBoundingBox)bbox).m_cptr;
   int rc = Module1.ON_ClippingRegion_InViewFrustum(m_cptr, arg_bbox);
   System.GC.KeepAlive(this);
   return rc;
  }

  /// <summary>
  /// Dereferences the point so the native call receives a copy by value. A null or non-On3dPoint
  /// argument throws before the native call.
  /// </summary>
  public unsafe int InViewFrustum(IOn3dPoint P)
  {
   ON_3dPoint* arg_P = ((On3dPoint)P).m_cptr;
   int rc = Module1.ON_ClippingRegion_InViewFrustum(m_cptr, *arg_P);
   System.GC.KeepAlive(this);
   return rc;
  }

  /// <summary>
  /// Matches InViewFrustum overload for overload but calls the clip-plane native test; the int
  /// result is returned unchanged.
  /// </summary>
  public unsafe int InClipPlaneRegion(IArrayOn4dPoint p)
  {
   ArrayOn4dPoint P = (ArrayOn4dPoint)p;
   int count = P.Count();
   ON_4dPoint* arg_p = Module1.ON_4dPointArray_Array(P.m_cptr);
   int rc = Module1.ON_ClippingRegion_InClipPlaneRegion(m_cptr, count, arg_p);
   System.GC.KeepAlive(this);
   return rc;
  }

  public unsafe int InClipPlaneRegion(IArrayOn3dPoint p)
  {
   ArrayOn3dPoint P = (ArrayOn3dPoint)p;
   int count = P.Count();
   ON_3dPoint* arg_p = Module1.ON_3dPointArray_Array(P.m_cptr);
   int rc = Module1.ON_ClippingRegion_InClipPlaneRegion(m_cptr, count, arg_p);
   System.GC.KeepAlive(this);
   return rc;
  }

  public unsafe int InClipPlaneRegion(IArrayOn3fPoint p)
  {
   ArrayOn3fPoint P = (ArrayOn3fPoint)p;
   int count = P.Count();
   ON_3fPoint* arg_p = Module1.ON_3fPointArray_Array(P.m_cptr);
   int rc = Module1.ON_ClippingRegion_InClipPlaneRegion(m_cptr, count, arg_p);
   System.GC.KeepAlive(this);
   return rc;
  }

  public unsafe int InClipPlaneRegion(IOnBoundingBox bbox)
  {
   ON_BoundingBox* arg_bbox = ((OnBoundingBox)bbox).m_cptr;
   int rc = Module1.ON_ClippingRegion_InClipPlaneRegion(m_cptr, arg_bbox);
   System.GC.KeepAlive(this);
   return rc;
  }

  public unsafe int InClipPlaneRegion(IOn3dPoint P)
  {
   ON_3dPoint* arg_P = ((On3dPoint)P).m_cptr;
   int rc = Module1.ON_ClippingRegion_InClipPlaneRegion(m_cptr, *arg_P);
   System.GC.KeepAlive(this);
   return rc;
  }

  /// <summary>
  /// Same five-overload shape again. The int returned is the native result, not reduced to a bool.
  /// </summary>
  public unsafe int IsVisible(IArrayOn4dPoint p)
  {
   ArrayOn4dPoint P = (ArrayOn4dPoint)p;
   int count = P.Count();
   ON_4dPoint* arg_p = Module1.ON_4dPointArray_Array(P.m_cptr);
   int rc = Module1.ON_ClippingRegion_IsVisible(m_cptr, count, arg_p);
   System.GC.KeepAlive(this);
   return rc;
  }

  public unsafe int IsVisible(IArrayOn3dPoint p)
  {
   ArrayOn3dPoint P = (ArrayOn3dPoint)p;
   int count = P.Count();
   ON_3dPoint* arg_p = Module1.ON_3dPointArray_Array(P.m_cptr);
   int rc = Module1.ON_ClippingRegion_IsVisible(m_cptr, count, arg_p);
   System.GC.KeepAlive(this);
   return rc;
  }

  public unsafe int IsVisible(IArrayOn3fPoint p)
  {
   ArrayOn3fPoint P = (ArrayOn3fPoint)p;
   int count = P.Count();
   ON_3fPoint* arg_p = Module1.ON_3fPointArray_Array(P.m_cptr);
   int rc = Module1.ON_ClippingRegion_IsVisible(m_cptr, count, arg_p);
   System.GC.KeepAlive(this);
   return rc;
  }

  public unsafe int IsVisible(IOnBoundingBox bbox)
  {
   ON_BoundingBox* arg_bbox = ((OnBoundingBox)bbox).m_cptr;
   int rc = Module1.ON_ClippingRegion_IsVisible(m_cptr, arg_bbox);
   System.GC.KeepAlive(this);
   return rc;
  }

  public unsafe int IsVisible(IOn3dPoint P)
  {
   ON_3dPoint* arg_P = ((On3dPoint)P).m_cptr;
   int rc = Module1.ON_ClippingRegion_IsVisible(m_cptr, *arg_P);
   System.GC.KeepAlive(this);
   return rc;
  }

  /// <summary>
  /// Q is an output filled through Q.m_ptr, so it must be a writable wrapper; the native uint
  /// result is returned as is. Here a float input point yields a double-precision Q.
  /// </summary>
  public unsafe uint TransformPoint(IOn3fPoint P, ref On3dPoint Q)
  {
   uint rc;
   ON_3fPoint* arg_P = ((On3fPoint)P).m_cptr;
   ON_3dPoint* arg_Q = Q.m_ptr;
   rc = Module1.ON_ClippingRegion_TransformPoint(m_cptr, arg_P, arg_Q);
   System.GC.KeepAlive(this);
   return rc;
  }

  public unsafe uint TransformPoint(IOn3dPoint P, ref On3dPoint Q)
  {
   uint rc;
   ON_3dPoint* arg_P = ((On3dPoint)P).m_cptr;
   ON_3dPoint* arg_Q = Q.m_ptr;
   rc = Module1.ON_ClippingRegion_TransformPoint(m_cptr, arg_P, arg_Q);
   System.GC.KeepAlive(this);
   return rc;
  }

  /// <summary>
  /// Both the input and the output are 4d points, under the same writable-output rule.
  /// </summary>
  public unsafe uint TransformPoint(IOn4dPoint P, ref On4dPoint Q)
  {
   uint rc;
   ON_4dPoint* arg_P = ((On4dPoint)P).m_cptr;
   ON_4dPoint* arg_Q = Q.m_ptr;
   rc = Module1.ON_ClippingRegion_TransformPoint(m_cptr, arg_P, arg_Q);
   System.GC.KeepAlive(this);
   return rc;
  }

  [ HandleProcessCorruptedStateExceptions ]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
   if (disposing)
    DisposeNative();
   else
   {
    FinalizeNative();
   }
  }

  public void Dispose()
  {
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }

 [Obsolete]
 public partial class OnLocalizer : IOnLocalizer, IDisposable
 {
  /// <summary>
  /// Same pointer and ownership layout as the other classes, with 88-byte native blocks.
  /// </summary>
  internal unsafe ON_Localizer* m_ptr = null;
  internal unsafe ON_Localizer* m_cptr = null;

  /// <summary>
  /// When non-null, this object can only be used within the lifetime of m_pOwner.
  /// </summary>
  internal object m_pOwnerObject = null;
  internal bool m_bDoDelete;
  #region methods
  public unsafe OnLocalizer()
  {
   m_bDoDelete = true;
   ON_Localizer* rc = null;
   ON_Localizer* old_m_ptr = null;
   old_m_ptr = (ON_Localizer*)Module1.Allocate(88ul);
       bool created = false;
   try
   {
       if (old_m_ptr == null)
       {
           rc = null;
           created = true;
       }
       else
       {
   rc = Module1.ON_Localizer_new(old_m_ptr);
           created = true;
       }
   }
   finally
   {
     if (!created) Module1.delete(old_m_ptr, 88ul);
   }
   m_ptr = rc;
   m_cptr = rc;
   System.GC.KeepAlive(this);
  }

  /// <summary>
  /// Copy constructor: other must be a non-null instance of the concrete OnLocalizer class. Its
  /// m_cptr goes to ON_Localizer_new, so the copy gets its own block, which this wrapper owns.
  /// </summary>
  public unsafe OnLocalizer(IOnLocalizer other)
  {
   OnLocalizer arg_other = (OnLocalizer)other;
   m_bDoDelete = true;
   ON_Localizer* rc = null;
   ON_Localizer* arg_other_cptr = arg_other.m_cptr;
   ON_Localizer* old_m_ptr = null;
   old_m_ptr = (ON_Localizer*)Module1.Allocate(88ul);
       bool created = false;
   try
   {
       if (old_m_ptr == null)
       {
           rc = null;
           created = true;
       }
       else
       {
   rc = Module1.ON_Localizer_new(old_m_ptr, arg_other_cptr);
           created = true;
       }
   }
   finally
   {
     if (!created) Module1.delete(old_m_ptr, 88ul);
   }
   m_ptr = rc;
   m_cptr = rc;
   System.GC.KeepAlive(this);
  }

  #endregion

  ///<summary>
  ///explicitly provides non-const constructor for use in deriving
  ///from ValueType
  ///</summary>
  ///<param name="s">use this parameter default value null</param>
  protected unsafe OnLocalizer(System.ValueType s)
  {
   m_ptr = null;
   m_cptr = null;
  }

  internal unsafe OnLocalizer(ON_Localizer* ptr, object owner)
  {
   m_cptr = ptr;
   m_ptr = null;
   m_bDoDelete = false;
   m_pOwnerObject = owner;
  }

  internal unsafe OnLocalizer(ON_Localizer* ptr, bool handleDelete)
  {
   m_bDoDelete = handleDelete;
   m_ptr = ptr;
   m_cptr = ptr;
   m_pOwnerObject = null;
  }

  internal unsafe OnLocalizer(ON_Localizer* ptr, bool handleDelete, object owner)
  {
   m_bDoDelete = handleDelete;
   m_ptr = ptr;
   m_cptr = ptr;
   m_pOwnerObject = owner;
  }

  internal virtual void ReleaseOwnership()
  {
   m_bDoDelete = false;
  }

  internal unsafe void SetPointers(ON_Localizer* cptr, ON_Localizer* ptr)
  {
   m_cptr = cptr;
   m_ptr = ptr;
  }

  protected void SetDoDeleteFlag(bool on)
  {
   m_bDoDelete = on;
  }

  protected void SetOwnerReference(object owner)
  {
   m_pOwnerObject = owner;
  }

  public nint InternalPointer
  {
   get
   {
    unsafe
    {
     nint rc = new IntPtr(m_cptr);
     return rc;
    }
   }
  }

  /// <summary>
  /// Runs ON_Localizer_Destruct before delete. Freeing first would leave the destructor working on
  /// released memory.
  /// </summary>
  private unsafe void DisposeNative()
  {
   ON_Localizer* ptr = m_ptr;
   if (ptr != null)
   {
    if (m_bDoDelete && !Module1.g_InShutDown)
    {
     {
      ON_Localizer* __ptr = ptr;
      Module1.ON_Localizer_Destruct(__ptr);
      Module1.delete(__ptr, 88ul);
     }
    }
   }
   m_bDoDelete = false;
   m_ptr = null;
   m_cptr = null;
   System.GC.SuppressFinalize(this);
   System.GC.KeepAlive(this);
  }

  /// <summary>
  /// Finalizer path, with the same destruct-then-free order and the same clearing of the flag and
  /// pointers.
  /// </summary>
  private unsafe void FinalizeNative()
  {
   ON_Localizer* ptr = m_ptr;
   if (ptr != null)
   {
    if (m_bDoDelete && !Module1.g_InShutDown)
    {
     {
      ON_Localizer* __ptr = ptr;
      Module1.ON_Localizer_Destruct(__ptr);
      Module1.delete(__ptr, 88ul);
     }
    }
   }
   m_bDoDelete = false;
   m_ptr = null;
   m_cptr = null;
   System.GC.KeepAlive(this);
  }

  public static unsafe OnLocalizer WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
  {
   if (ptr == IntPtr.Zero)
    return null;
   if (isConst)
    return new OnLocalizer((ON_Localizer*)ptr.ToPointer(), owner);
   return new OnLocalizer((ON_Localizer*)ptr.ToPointer(), doDelete, owner);
  }

  public static unsafe OnLocalizer WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
  {
   if (ptr == IntPtr.Zero)
    return null;
   if (isConst)
    return new OnLocalizer((ON_Localizer*)ptr.ToPointer(), null);
   return new OnLocalizer((ON_Localizer*)ptr.ToPointer(), doDelete, null);
  }

  /// <summary>
  /// Reads the first int of the native object through m_cptr and casts it to TYPE, with no native
  /// call or KeepAlive. The wrapper must still hold a pointer.
  /// </summary>
  public unsafe IOnLocalizer.TYPE m_type
  {
   get
   {
    return (IOnLocalizer.TYPE)(*(int*)m_cptr);
   }
  }

  /// <summary>
  /// Serializes through arg1.m_ptr, so the archive wrapper must be writable; the native success
  /// flag is returned.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool Write(ref OnBinaryArchive arg1)
  {
   bool rc;
   ON_BinaryArchive* arg_arg1 = arg1.m_ptr;
   rc = Module1.ON_Localizer_Write(m_cptr, arg_arg1);
   System.GC.KeepAlive(this);
   return rc;
  }

  /// <summary>
  /// Passes the distance to the native evaluator. The point overload below sends a copy of the
  /// point by value instead.
  /// </summary>
  public unsafe double Value(double distance)
  {
   double rc = Module1.ON_Localizer_Value(m_cptr, distance);
   System.GC.KeepAlive(this);
   return rc;
  }

  public unsafe double Value(IOn3dPoint P)
  {
   double rc;
   ON_3dPoint* arg_P = ((On3dPoint)P).m_cptr;
   rc = Module1.ON_Localizer_Value(m_cptr, *arg_P);
   System.GC.KeepAlive(this);
   return rc;
  }

  /// <summary>
  /// Passes the box by pointer and returns the native flag unchanged; a non-OnBoundingBox argument
  /// fails the cast.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool IsZero(IOnBoundingBox bbox)
  {
   bool rc;
   ON_BoundingBox* arg_bbox = ((OnBoundingBox)bbox).m_cptr;
   rc = Module1.ON_Localizer_IsZero(m_cptr, arg_bbox);
   System.GC.KeepAlive(this);
   return rc;
  }

  [ HandleProcessCorruptedStateExceptions ]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
   if (disposing)
    DisposeNative();
   else
   {
    FinalizeNative();
   }
  }

  public void Dispose()
  {
   Dispose(true);
   GC.SuppressFinalize(this);
  }
 }

}
