using System;
using MIROZO.OpenNURBS;
#pragma warning disable 1591

namespace MIROZO.OpenNURBS
{
 [System.Obsolete("See Rhino.Geometry.BezierCurve for equivalent functionality")]
 public partial class OnBezierCurve : IOnBezierCurve, IDisposable
 {
  /// <summary>
  /// m_ptr is set only when this wrapper may modify and possibly free the native curve; m_cptr is
  /// always the pointer used for reads. A const view has m_ptr null and m_cptr set.
  /// </summary>
  internal unsafe ON_BezierCurve* m_ptr = null;
  /// <summary>
  /// Every query method reads through m_cptr, so a wrapper built by the const internal constructor
  /// can be queried but never frees or mutates the native object.
  /// </summary>
  internal unsafe ON_BezierCurve* m_cptr = null;
  /// <summary>
  /// Holds a managed reference to whatever owns the native curve, so that owner stays reachable and
  /// its native memory is not released while this wrapper is in use.
  /// </summary>
  internal object m_pOwnerObject = null;
  /// <summary>
  /// True only when this wrapper allocated or was handed ownership of the native curve. The
  /// destructor paths free native memory only when this flag is set.
  /// </summary>
  internal bool m_bDoDelete;

  public unsafe OnBezierCurve(IOn4dPointArray arg1)
  {
   m_bDoDelete = true;
   ON_4dPointArray* l0 = ((On4dPointArray) arg1).ConstNativePointer;
   // The 32-byte block is the native object size passed to both Allocate and delete. The same size
   // must be used in every constructor and in the destructors, or allocation and release will not
   // match.
   ON_BezierCurve* mem = (ON_BezierCurve*) Module1.Allocate(32);
   ON_BezierCurve* p = null;
   // The flag is set only after the native constructor returns normally. If that call throws, the
   // finally block frees the raw block so it does not leak.
   bool constructed = false;
   try
   {
    // If Allocate returns null, p stays null and the wrapper ends up with null pointers instead of
    // throwing.
    if(mem != null)
     p = Module1.ON_BezierCurve_Cpp_ctor(mem, l0);
    constructed = true;
   }
   finally
   {
    if(!constructed)
     Module1.delete(mem, 32);
   }
// Both pointers are set to the same object because this instance owns it and may both read and
// write it.
m_ptr=m_cptr = p;
   // Keeps this wrapper reachable until the pointers are stored, so a finalizer cannot run against
   // a half-initialized instance.
   System.GC.KeepAlive(this);
  }
  public unsafe OnBezierCurve(IOn3dPointArray arg1)
  {
   m_bDoDelete = true;
   ON_3dPointArray* l0 = ((On3dPointArray) arg1).ConstNativePointer;
   ON_BezierCurve* mem = (ON_BezierCurve*) Module1.Allocate(32);
   ON_BezierCurve* p = null;
   bool constructed = false;
   try
   {
    if(mem != null)
     p = Module1.ON_BezierCurve_Cpp_ctor(mem, l0);
    constructed = true;
   }
   finally
   {
    if(!constructed)
     Module1.delete(mem, 32);
   }
m_ptr=m_cptr = p;
   System.GC.KeepAlive(this);
  }
  public unsafe OnBezierCurve(IOn2dPointArray arg1)
  {
   m_bDoDelete = true;
   ON_2dPointArray* l0 = ((On2dPointArray) arg1).ConstNativePointer;
   ON_BezierCurve* mem = (ON_BezierCurve*) Module1.Allocate(32);
   ON_BezierCurve* p = null;
   bool constructed = false;
   try
   {
    if(mem != null)
     p = Module1.ON_BezierCurve_Cpp_ctor(mem, l0);
    constructed = true;
   }
   finally
   {
    if(!constructed)
     Module1.delete(mem, 32);
   }
m_ptr=m_cptr = p;
   System.GC.KeepAlive(this);
  }
  public unsafe OnBezierCurve(IOnPolynomialCurve arg1)
  {
   m_bDoDelete = true;
   // The native polynomial curve is read through its const pointer, so the source is only read and
   // not taken over.
   ON_PolynomialCurve* l0 = ((OnPolynomialCurve) arg1).m_cptr;
   ON_BezierCurve* mem = (ON_BezierCurve*) Module1.Allocate(32);
   ON_BezierCurve* p = null;
   bool constructed = false;
   try
   {
    if(mem != null)
     p = Module1.ON_BezierCurve_Cpp_ctor(mem, l0);
    constructed = true;
   }
   finally
   {
    if(!constructed)
     Module1.delete(mem, 32);
   }
m_ptr=m_cptr = p;
   System.GC.KeepAlive(this);
  }
  public unsafe OnBezierCurve(int dim, bool bIsRational, int order)
  {
   m_bDoDelete = true;
   // The bool is turned into 0 or 1 and back into a bool before it reaches the native constructor.
   // The value passed is always exactly true or false.
   int a0 = (int) ((bIsRational) ? 1 : 0);
   ON_BezierCurve* mem = (ON_BezierCurve*) Module1.Allocate(32);
   ON_BezierCurve* p = null;
   bool constructed = false;
   try
   {
    if(mem != null)
     p = Module1.ON_BezierCurve_Cpp_ctor(mem, dim, (byte)((a0 == 0) ? 0 : 1) != 0, order);
    constructed = true;
   }
   finally
   {
    if(!constructed)
     Module1.delete(mem, 32);
   }
m_ptr=m_cptr = p;
   System.GC.KeepAlive(this);
  }
  public unsafe OnBezierCurve()
  {
   m_bDoDelete = true;
   ON_BezierCurve* mem = (ON_BezierCurve*) Module1.Allocate(32);
   ON_BezierCurve* p = null;
   bool constructed = false;
   try
   {
    if(mem != null)
     p = Module1.ON_BezierCurve_Cpp_ctor(mem);
    constructed = true;
   }
   finally
   {
    if(!constructed)
     Module1.delete(mem, 32);
   }
m_ptr=m_cptr = p;
   System.GC.KeepAlive(this);
  }
  public unsafe OnBezierCurve(IOnBezierCurve other)
  {
   // The cast to the concrete class throws InvalidCastException for any other IOnBezierCurve
   // implementation, because the native pointer is needed. A null argument throws at the m_cptr
   // read.
   OnBezierCurve other_ = (OnBezierCurve) other;
   m_bDoDelete = true;
   // The native copy constructor reads the source through its const pointer, so a const view can
   // also be copied. The result is a new, owned native curve.
   ON_BezierCurve* other__cptr = other_.m_cptr;
   ON_BezierCurve* mem = (ON_BezierCurve*) Module1.Allocate(32);
   ON_BezierCurve* p = null;
   bool constructed = false;
   try
   {
    if(mem != null)
     p = Module1.ON_BezierCurve_Cpp_ctor(mem, other__cptr);
    constructed = true;
   }
   finally
   {
    if(!constructed)
     Module1.delete(mem, 32);
   }
m_ptr=m_cptr = p;
   System.GC.KeepAlive(this);
  }

  #region helper fuctions
  /// <summary>
  /// Leaves both pointers null and m_bDoDelete false, so a derived class must set them itself, for
  /// example through SetPointers and SetDoDeleteFlag.
  /// </summary>
  protected unsafe OnBezierCurve(System.ValueType s)
  {
   m_ptr = null;
   m_cptr = null;
  }
  /// <summary>
  /// Const view: reads only, never deletes. The owner reference keeps the real holder of the native
  /// memory alive.
  /// </summary>
  internal unsafe OnBezierCurve(ON_BezierCurve* ptr, object owner)
  {
   m_cptr = ptr;
   m_ptr = null;
   m_bDoDelete = false;
   m_pOwnerObject = owner;
  }
  /// <summary>
  /// Editable view. When handleDelete is true, this wrapper frees the native curve when it is
  /// disposed or finalized.
  /// </summary>
  internal unsafe OnBezierCurve(ON_BezierCurve* ptr, bool handleDelete)
  {
   m_bDoDelete = handleDelete;
   m_ptr = ptr;
   m_cptr = ptr;
   m_pOwnerObject = null;
  }
  internal unsafe OnBezierCurve(ON_BezierCurve* ptr, bool handleDelete, object owner)
  {
   m_bDoDelete = handleDelete;
   m_ptr = ptr;
   m_cptr = ptr;
   m_pOwnerObject = owner;
  }




  /// <summary>
  /// After this call, disposal only clears the pointers and leaves the native curve alive, so some
  /// other party must free it.
  /// </summary>
  internal virtual void ReleaseOwnership()
  {
        m_bDoDelete = false;
  }
  /// <summary>
  /// The pointers are replaced without freeing the previous native object or changing m_bDoDelete.
  /// The caller must keep ownership consistent.
  /// </summary>
  internal unsafe void SetPointers(ON_BezierCurve* cptr, ON_BezierCurve* ptr)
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
  #endregion
  #region properties
  public unsafe IntPtr InternalPointer
  {
        // Exposes the const pointer, which is set even for non-owning views. IntPtr.Zero means no
        // native object is attached.
        get{ return new IntPtr( m_cptr); }
  }
  #endregion

  #region methods
  /// <summary>
  /// Explicit disposal path. It frees the native curve only when this wrapper owns it and the
  /// process is not shutting down, then clears all state so a second call does nothing.
  /// </summary>
  private unsafe void Destructor()
  {
   ON_BezierCurve* p = m_ptr;
   // During shutdown the native runtime may already be gone, so deletion is skipped and the memory
   // is left to the process exit.
   if(p != null && m_bDoDelete && !Module1.g_InShutDown)
   {
    ON_BezierCurve* n = p;
    // The native destructor runs before the raw block is released, matching the
    // allocate-then-construct order in the constructors.
    Module1.ON_BezierCurve_Cpp_dtor(n);
    Module1.delete(n, 32);
   }
   m_bDoDelete = false;
   m_ptr = null;
   m_cptr = null;
   // The native memory is already released here, so the finalizer must not run again for this
   // instance.
   System.GC.SuppressFinalize(this);
   System.GC.KeepAlive(this);
  }
  /// <summary>
  /// Finalizer path. It does the same release as Destructor but does not call SuppressFinalize,
  /// since finalization is already under way.
  /// </summary>
  private unsafe void Destructor1()
  {
   ON_BezierCurve* p = m_ptr;
   if(p != null && m_bDoDelete && !Module1.g_InShutDown)
   {
    ON_BezierCurve* n = p;
    Module1.ON_BezierCurve_Cpp_dtor(n);
    Module1.delete(n, 32);
   }
   m_bDoDelete = false;
   m_ptr = null;
   m_cptr = null;
   System.GC.KeepAlive(this);
  }
  #endregion

  /// <summary>
  /// This static function will create an instance of the .NET wrapper class around a native
  /// OpenNURBS pointer
  /// </summary>
  /// <param name="ptr">OpenNURBS pointer</param>
  /// <param name="doDelete">flag indicating whether the .NET object should call the OpenNURBS destructor when the .NET wrapper object is destroyed</param>
  public static unsafe OnBezierCurve WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
  {
    // A zero pointer gives a null wrapper instead of one that would dereference null on first use.
    if( ptr == IntPtr.Zero ) return null;
    // With isConst true, doDelete is ignored: the result is read-only and never frees
    // the pointer.
    if( isConst )
      return new OnBezierCurve((ON_BezierCurve*)ptr.ToPointer(), owner );
    return new OnBezierCurve((ON_BezierCurve*)ptr.ToPointer(), doDelete, owner );
  }
  /// <summary>
  /// This static function will create an instance of the .NET wrapper class around a native
  /// OpenNURBS pointer
  /// </summary>
  /// <param name="ptr">OpenNURBS pointer</param>
  /// <param name="doDelete">flag indicating whether the .NET object should call the OpenNURBS destructor when the .NET wrapper object is destroyed</param>
  public static unsafe OnBezierCurve WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
  {
    // Same as the overload above but with no owner reference, so the caller must keep the native
    // memory alive for as long as the wrapper is used.
    if( ptr == IntPtr.Zero ) return null;
    if( isConst )
      return new OnBezierCurve((ON_BezierCurve*)ptr.ToPointer(), null );
    return new OnBezierCurve((ON_BezierCurve*)ptr.ToPointer(), doDelete, null );
  }
  #region ON_BezierCurve
  /// <summary>
  /// Reads the first int of the native object directly instead of calling the native Dimension.
  /// This depends on the native field layout placing the dimension at offset 0.
  /// </summary>
  public unsafe int m_dim { get { return *(int*)m_cptr; } }
  /// <summary>
  /// <para>Determine if a ON_BezierCurve is valid.</para>
  /// </summary>
  /// <returns>true if the curve is valid.</returns>
  public unsafe bool IsValid()
  {
    // Each KeepAlive after a native call prevents this wrapper from being finalized, and its
    // native memory freed, while the call is still using m_cptr.
    bool rc = Module1.ON_BezierCurve_IsValid(m_cptr);
    System.GC.KeepAlive(this);
    return rc;
  }

  /// <summary>
  /// <para>Dump curve definition to a text log. This function is used for debugging purposes.</para>
  /// </summary>
  /// <param name="arg1">dump destination.</param>
  public unsafe void Dump(ref OnTextLog arg1)
  {
    // The text log is passed through its editable pointer because the native dump writes into it.
    Module1.ON_BezierCurve_Dump(m_cptr, arg1.m_ptr);
    System.GC.KeepAlive(this);
  }
  /// <summary>
  /// <para>ON_Curve virtual function override.</para>
  /// <para>Returns the ON_Curve::Dimension of the curve.</para>
  /// </summary>
  /// <returns>ON_Curve::Dimension of the curve's control points.</returns>
  public unsafe int Dimension()
  {
    int rc = Module1.ON_BezierCurve_Dimension(m_cptr);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// <para>ON_Curve virtual function override.</para>
  /// <para>Get axis aligned bounding box.</para>
  /// </summary>
  /// <param name="bbox">The 3d bounding box.</param>
  /// <returns>true if successful.</returns>
  public unsafe bool GetBoundingBox(ref OnBoundingBox bbox)
  {
   bool rc;
   ON_BoundingBox* pbbox = bbox.m_ptr;
   // Passing 0 means the box is set rather than grown, so any earlier contents of bbox are
   // replaced.
   rc = Module1.ON_BezierCurve_GetBoundingBox_1(m_cptr, pbbox, 0);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// <para>ON_Curve virtual function override.</para>
  /// <para>Get axis aligned bounding box.</para>
  /// </summary>
  /// <param name="bbox">The 3d bounding box.</param>
  /// <returns>true if successful.</returns>
  public unsafe bool GetBoundingBox(ref OnBoundingBox bbox, int bGrowBox)
  {
   bool rc;
   ON_BoundingBox* pbbox = bbox.m_ptr;
   // Nonzero bGrowBox makes the native call enlarge the existing box to include this curve instead
   // of resetting it.
   rc = Module1.ON_BezierCurve_GetBoundingBox_1(m_cptr, pbbox, bGrowBox);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// <para>ON_Curve virtual function override.</para>
  /// <para>Get a tight fit axis aligned bounding box.</para>
  /// </summary>
  /// <param name="tight_bbox">The 3d bounding box.</param>
  /// <returns>true if successful.</returns>
  public unsafe bool GetTightBoundingBox(ref OnBoundingBox tight_bbox)
  {
   bool rc;
   ON_BoundingBox* ptight_bbox = tight_bbox.m_ptr;
   // A null transform means the box of the untransformed curve is computed.
   rc = Module1.ON_BezierCurve_GetTightBoundingBox_1(m_cptr, ptight_bbox, false, null);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// <para>ON_Curve virtual function override.</para>
  /// <para>Get a tight fit axis aligned bounding box.</para>
  /// </summary>
  /// <param name="bGrowBox">true == grow the box, false == set the box</param>
  /// <param name="tight_bbox">The 3d bounding box.</param>
  /// <returns>true if successful.</returns>
  public unsafe bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox)
  {
   bool rc;
   byte r0;
   ON_BoundingBox* ptight_bbox = tight_bbox.m_ptr;
   // Any nonzero int means grow. For example, 2 and -1 both behave like 1.
   r0 = (byte)((bGrowBox == 0) ? 0 : 1);
   rc = Module1.ON_BezierCurve_GetTightBoundingBox_1(m_cptr, ptight_bbox, r0 != 0, null);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// <para>ON_Curve virtual function override. Get a tight fit axis aligned bounding box. If 'xform' is not nullptr, the bounding box of the transformed geometry is calculated</para>
  /// </summary>
  /// <param name="bGrowBox">flag indicating whether or not tight_bbox parameter should be grown</param>
  /// <param name="xform">the transformation</param>
  /// <param name="tight_bbox">The 3d bounding box.</param>
  /// <returns>true if successful.</returns>
  public unsafe bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox, IOnXform xform)
  {
   bool rc;
   byte r0;
   OnXform xform_;
   ON_Xform* pxform = null;
   ON_BoundingBox* ptight_bbox = tight_bbox.m_ptr;
   xform_ = (OnXform) xform;
   pxform = null;
   // A null xform leaves pxform null, which gives the same result as the overload without a
   // transform.
   if(xform_ != null) pxform = xform_.m_cptr;
   r0 = (byte)((bGrowBox == 0) ? 0 : 1);
   rc = Module1.ON_BezierCurve_GetTightBoundingBox_1(m_cptr, ptight_bbox, r0 != 0, pxform);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// <para>ON_Curve virtual function override.</para>
  /// <para>Return point at a parameter.</para>
  /// </summary>
  /// <param name="t">evaluation parameter.</param>
  /// <param name="point">point value.</param>
  /// <returns>true if successful.</returns>
  public unsafe bool EvPoint(double t, ref On3dPoint point)
  {
    bool rc;
    ON_3dPoint* ppoint = point.m_ptr;
    // The result is written into the caller's point through its editable pointer, so the point
    // object must not be a const view.
    rc = Module1.ON_BezierCurve_EvPoint_1(m_cptr, t, ppoint);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// <para>ON_Curve virtual function override.</para>
  /// <para>Evaluate position and derivative at a parameter.</para>
  /// </summary>
  /// <param name="t">evaluation parameter.</param>
  /// <param name="point">point value.</param>
  /// <param name="first_derivative">first derivative value.</param>
  /// <returns>true if successful.</returns>
  public unsafe bool Ev1Der(double t, ref On3dPoint point, ref On3dVector first_derivative)
  {
    bool rc;
    ON_3dVector* pfirst_derivative;
    ON_3dPoint* ppoint = point.m_ptr;
    pfirst_derivative = first_derivative.m_ptr;
    rc = Module1.ON_BezierCurve_Ev1Der(m_cptr, t, ppoint, pfirst_derivative);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// <para>ON_Curve virtual function override.</para>
  /// <para>Evaluate position, 1st derivative and 2nd derivative at a parameter.</para>
  /// </summary>
  /// <param name="t">evaluation parameter.</param>
  /// <param name="point">point value.</param>
  /// <param name="first_derivative">first derivative value.</param>
  /// <param name="second_derivative">second derivative value.</param>
  /// <returns>true if successful.</returns>
  public unsafe bool Ev2Der(double t, ref On3dPoint point, ref On3dVector first_derivative, ref On3dVector second_derivative)
  {
    bool rc;
    ON_3dVector* psecond_derivative;
    ON_3dVector* pfirst_derivative;
    ON_3dPoint* ppoint = point.m_ptr;
    pfirst_derivative = first_derivative.m_ptr;
    psecond_derivative = second_derivative.m_ptr;
    rc = Module1.ON_BezierCurve_Ev2Der(m_cptr, t, ppoint, pfirst_derivative, psecond_derivative);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// <para>ON_Curve virtual function override.</para>
  /// <para>Unit tangent evaluation</para>
  /// </summary>
  /// <param name="t">evaluation parameter.</param>
  /// <param name="point">point value.</param>
  /// <param name="tangent">unit tangent value.</param>
  /// <returns>true if successful.</returns>
  public unsafe bool EvTangent(double t, ref On3dPoint point, ref On3dVector tangent)
  {
    bool rc;
    ON_3dVector* ptangent;
    ON_3dPoint* ppoint = point.m_ptr;
    ptangent = tangent.m_ptr;
    rc = Module1.ON_BezierCurve_EvTangent(m_cptr, t, ppoint, ptangent);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// <para>ON_Curve virtual function override.</para>
  /// <para>Evaluate the unit tangent and curvature vectors at a parameter.</para>
  /// </summary>
  /// <param name="t">evaluation parameter.</param>
  /// <param name="point">point value.</param>
  /// <param name="tangent">unit tangent value.</param>
  /// <param name="kappa">curvature value.</param>
  /// <returns>true if successful.</returns>
  public unsafe bool EvCurvature(double t, ref On3dPoint point, ref On3dVector tangent, ref On3dVector kappa)
  {
    bool rc;
    ON_3dVector* pkappa;
    ON_3dVector* ptangent;
    ON_3dPoint* ppoint = point.m_ptr;
    ptangent = tangent.m_ptr;
    pkappa = kappa.m_ptr;
    rc = Module1.ON_BezierCurve_EvCurvature(m_cptr, t, ppoint, ptangent, pkappa);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// <para>ON_Curve virtual function override.</para>
  /// <para>Get NURBS curve representation of this curve.</para>
  /// </summary>
  /// <param name="nurbs_curve">nurbs_curve</param>
  /// <returns>true if successful. An ON_BezierCurve is a Bezier Form NURBS
  /// curve. OnBezierCurve.GetNurbForm() returns a copy of this curve.</returns>
  public unsafe bool GetNurbForm(ref OnNurbsCurve nurbs_curve)
  {
    bool rc;
    ON_NurbsCurve* pnurbs_curve = nurbs_curve.m_ptr;
    // The native result is an int. Any nonzero value is treated as success.
    rc = ((0) != Module1.ON_BezierCurve_GetNurbForm(m_cptr, pnurbs_curve));
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// <para>ON_Curve virtual function override.</para>
  /// <para>Test to see if a curve is rational</para>
  /// </summary>
  /// <returns>true if curve is rational; false otherwise.</returns>
  public unsafe bool IsRational()
  {
    bool rc = Module1.ON_BezierCurve_IsRational(m_cptr);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <returns>1+dim+is_rat</returns>
  public unsafe int CVSize()
  {
    int rc = Module1.ON_BezierCurve_CVSize(m_cptr);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <returns>order</returns>
  public unsafe int CVCount()
  {
    int rc = Module1.ON_BezierCurve_CVCount(m_cptr);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <returns>order</returns>
  public unsafe int Order()
  {
    int rc = Module1.ON_BezierCurve_Order(m_cptr);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <returns>if order = 1, then constant degree 0.</returns>
  public unsafe int Degree()
  {
    int rc = Module1.ON_BezierCurve_Degree(m_cptr);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <returns>point if !IsRational(), and homogeneous otherwise</returns>
  public unsafe IOn.point_style CVStyle()
  {
    ON.point_style rc = Module1.ON_BezierCurve_CVStyle(m_cptr);
    System.GC.KeepAlive(this);
    return (IOn.point_style) rc;
  }
  public unsafe double Weight(int cv_index) {
    double rc = Module1.ON_BezierCurve_Weight(m_cptr, cv_index);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <param name="point">CV value</param>
  /// <returns>true if success</returns>
  public unsafe bool GetCV(int cv_index, ref On4dPoint point)
  {
   bool rc;
   ON_4dPoint* ppoint = point.m_ptr;
   // For a rational curve the 4d overload returns the homogeneous CV. The 3d overload gets the
   // point form from the native call.
   rc = Module1.ON_BezierCurve_GetCV_1(m_cptr, cv_index, ppoint);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <param name="point">CV value</param>
  /// <returns>true if success</returns>
  public unsafe bool GetCV(int cv_index, ref On3dPoint point)
  {
   bool rc;
   ON_3dPoint* ppoint = point.m_ptr;
   rc = Module1.ON_BezierCurve_GetCV_1(m_cptr, cv_index, ppoint);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// <para>Split a Bezier curve into to Bezier curves at a specified parameter.</para>
  /// </summary>
  /// <param name="t">Split parameter.</param>
  /// <param name="left_side">left portion of the curve on [*this.Domain[0], t]</param>
  /// <param name="right_side">right portion of the curve on [t, this.Domain[1]]</param>
  /// <returns>
  /// <para>true Success.</para>
  /// <para>false Failure, typically caused by a poor choice for the split parameter.</para>
  /// </returns>
  public unsafe bool Split(double t, ref OnBezierCurve left_side, ref OnBezierCurve right_side)
  {
    bool rc;
    ON_BezierCurve* right_side_;
    ON_BezierCurve* left_side_;
    // Both output curves are written through m_ptr, so they must be owning or editable wrappers. A
    // const view has m_ptr null.
    left_side_ = left_side.m_ptr;
    right_side_ = right_side.m_ptr;
    rc = Module1.ON_BezierCurve_Split(m_cptr, t, left_side_, right_side_);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <summary>
  /// <para>Return the length of the rational control polygon.</para>
  /// </summary>
  /// <returns>length of control polygon or ON_UNSET_POSITIVE_VALUE of failure.</returns>
  public unsafe double ControlPolygonLength()
  {
    double rc = Module1.ON_BezierCurve_ControlPolygonLength(m_cptr);
    System.GC.KeepAlive(this);
    return rc;
  }

  public unsafe int IntersectSelf(ref ArrayOnX_EVENT x)
  {
    NativeIntersectionEvents* x_ = x.m_ptr;
    // A tolerance of 0 is passed to the native call. Its meaning is left to the native
    // implementation.
    int rc = Module1.ON_BezierCurve_IntersectSelf(m_cptr, x_, 0);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <param name="intersection_tolerance"></param>
  /// <param name="x">x - [in/out] array of results</param>
  /// <returns>Returns the number of intersections, &lt; 0 indicates failure.</returns>
  public unsafe int IntersectSelf(ref ArrayOnX_EVENT x, double intersection_tolerance)
  {
    NativeIntersectionEvents* x_ = x.m_ptr;
    int rc = Module1.ON_BezierCurve_IntersectSelf(m_cptr, x_, intersection_tolerance);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <param name="bezierB"></param>
  /// <param name="x">x - [in/out] array of results</param>
  /// <returns>Returns the number of intersections.</returns>
  public unsafe int IntersectCurve(IOnBezierCurve bezierB, ref ArrayOnX_EVENT x)
  {
   OnBezierCurve bezierB_;
   ON_BezierCurve* bezierB__cptr = null;
   bezierB_ = (OnBezierCurve) bezierB;
   bezierB__cptr = null;
   // A null bezierB becomes a null native pointer instead of throwing, and the native call decides
   // the result.
   if(bezierB_ != null)
     bezierB__cptr = bezierB_.m_cptr;
   NativeIntersectionEvents* x_ = x.m_ptr;
    // Zero tolerances and null domains leave the default behavior to the native call.
    int rc = Module1.ON_BezierCurve_IntersectCurve_1(m_cptr, bezierB__cptr, x_, 0, 0, null, null);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <param name="bezierB"></param>
  /// <param name="x">x - [in/out] array of results</param>
  /// <param name="intersection_tolerance"></param>
  /// <returns>Returns the number of intersections.</returns>
  public unsafe int IntersectCurve(IOnBezierCurve bezierB, ref ArrayOnX_EVENT x, double intersection_tolerance)
  {
   OnBezierCurve bezierB_;
   ON_BezierCurve* bezierB__cptr = null;
   bezierB_ = (OnBezierCurve) bezierB;
   bezierB__cptr = null;
   if(bezierB_ != null)
     bezierB__cptr = bezierB_.m_cptr;
   NativeIntersectionEvents* x_ = x.m_ptr;
    int rc = Module1.ON_BezierCurve_IntersectCurve_1(m_cptr, bezierB__cptr, x_, intersection_tolerance, 0, null, null);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <param name="bezierB"></param>
  /// <param name="x">x - [in/out] array of results</param>
  /// <param name="intersection_tolerance"></param>
  /// <param name="overlap_tolerance"></param>
  /// <returns>Returns the number of intersections.</returns>
  public unsafe int IntersectCurve(IOnBezierCurve bezierB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance)
  {
   OnBezierCurve bezierB_;
   ON_BezierCurve* bezierB__cptr = null;
   bezierB_ = (OnBezierCurve) bezierB;
   bezierB__cptr = null;
   if(bezierB_ != null)
     bezierB__cptr = bezierB_.m_cptr;
   NativeIntersectionEvents* x_ = x.m_ptr;
    int rc = Module1.ON_BezierCurve_IntersectCurve_1(m_cptr, bezierB__cptr, x_, intersection_tolerance, overlap_tolerance, null, null);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <param name="bezierB"></param>
  /// <param name="x">x - [in/out] array of results</param>
  /// <param name="intersection_tolerance"></param>
  /// <param name="overlap_tolerance"></param>
  /// <param name="bezierA_domain"></param>
  /// <returns>Returns the number of intersections.</returns>
  public unsafe int IntersectCurve(IOnBezierCurve bezierB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance, IOnInterval bezierA_domain)
  {
   OnBezierCurve bezierB_;
   ON_BezierCurve* bezierB__cptr = null;
   ON_Interval* bezierA_domain_ = null;
   OnInterval bezierA_domain_1;
   bezierB_ = (OnBezierCurve) bezierB;
   bezierB__cptr = null;
   if(bezierB_ != null)
     bezierB__cptr = bezierB_.m_cptr;
   NativeIntersectionEvents* x_ = x.m_ptr;
   // A null interval leaves the pointer null, so the native call uses the curve's own domain.
   bezierA_domain_1 = (OnInterval) bezierA_domain;
   bezierA_domain_ = null;
   if(bezierA_domain_1 != null)
     bezierA_domain_ = bezierA_domain_1.m_cptr;
    int rc = Module1.ON_BezierCurve_IntersectCurve_1(m_cptr, bezierB__cptr, x_, intersection_tolerance, overlap_tolerance, bezierA_domain_, null);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <param name="bezierB"></param>
  /// <param name="x">x - [in/out] array of results</param>
  /// <param name="intersection_tolerance"></param>
  /// <param name="overlap_tolerance"></param>
  /// <param name="bezierA_domain"></param>
  /// <param name="bezierB_domain"></param>
  /// <returns>Returns the number of intersections.</returns>
  public unsafe int IntersectCurve(IOnBezierCurve bezierB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance, IOnInterval bezierA_domain, IOnInterval bezierB_domain)
  {
   OnBezierCurve bezierB_;
   ON_BezierCurve* bezierB__cptr = null;
   ON_Interval* bezierA_domain_ = null;
   OnInterval bezierA_domain_1;
   ON_Interval* bezierB_domain_ = null;
   OnInterval bezierB_domain_1;
   bezierB_ = (OnBezierCurve) bezierB;
   bezierB__cptr = null;
   if(bezierB_ != null)
     bezierB__cptr = bezierB_.m_cptr;
   NativeIntersectionEvents* x_ = x.m_ptr;
   bezierA_domain_1 = (OnInterval) bezierA_domain;
   bezierA_domain_ = null;
   if(bezierA_domain_1 != null)
     bezierA_domain_ = bezierA_domain_1.m_cptr;
   bezierB_domain_1 = (OnInterval) bezierB_domain;
   bezierB_domain_ = null;
   if(bezierB_domain_1 != null)
     bezierB_domain_ = bezierB_domain_1.m_cptr;
    int rc = Module1.ON_BezierCurve_IntersectCurve_1(m_cptr, bezierB__cptr, x_, intersection_tolerance, overlap_tolerance, bezierA_domain_, bezierB_domain_);
    System.GC.KeepAlive(this);
    return rc;
  }

  /// <param name="bezsrfB"></param>
  /// <param name="x">x - [in/out] array of results</param>
  /// <returns>Returns the number of intersections.</returns>
  public unsafe int IntersectSurface(IOnBezierSurface bezsrfB, ref ArrayOnX_EVENT x)
  {
   OnBezierSurface bezsrfB_;
   ON_BezierSurface* bezsrfB__cptr = null;
   bezsrfB_ = (OnBezierSurface) bezsrfB;
   bezsrfB__cptr = null;
   if(bezsrfB_ != null)
     bezsrfB__cptr = bezsrfB_.m_cptr;
   NativeIntersectionEvents* x_ = x.m_ptr;
    // The three null interval pointers are the curve domain and the surface u and v domains, in
    // that order.
    int rc = Module1.ON_BezierCurve_IntersectSurface_1(m_cptr, bezsrfB__cptr, x_, 0, 0, null, null, null);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <param name="bezsrfB"></param>
  /// <param name="x">x - [in/out] array of results</param>
  /// <param name="intersection_tolerance"></param>
  public unsafe int IntersectSurface(IOnBezierSurface bezsrfB, ref ArrayOnX_EVENT x, double intersection_tolerance)
  {
   OnBezierSurface bezsrfB_;
   ON_BezierSurface* bezsrfB__cptr = null;
   bezsrfB_ = (OnBezierSurface) bezsrfB;
   bezsrfB__cptr = null;
   if(bezsrfB_ != null)
     bezsrfB__cptr = bezsrfB_.m_cptr;
   NativeIntersectionEvents* x_ = x.m_ptr;
    int rc = Module1.ON_BezierCurve_IntersectSurface_1(m_cptr, bezsrfB__cptr, x_, intersection_tolerance, 0, null, null, null);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <param name="bezsrfB"></param>
  /// <param name="x">x - [in/out] array of results</param>
  /// <param name="intersection_tolerance"></param>
  /// <param name="overlap_tolerance"></param>
  public unsafe int IntersectSurface(IOnBezierSurface bezsrfB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance)
  {
   OnBezierSurface bezsrfB_;
   ON_BezierSurface* bezsrfB__cptr = null;
   bezsrfB_ = (OnBezierSurface) bezsrfB;
   bezsrfB__cptr = null;
   if(bezsrfB_ != null)
     bezsrfB__cptr = bezsrfB_.m_cptr;
   NativeIntersectionEvents* x_ = x.m_ptr;
    int rc = Module1.ON_BezierCurve_IntersectSurface_1(m_cptr, bezsrfB__cptr, x_, intersection_tolerance, overlap_tolerance, null, null, null);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <param name="bezsrfB"></param>
  /// <param name="x">x - [in/out] array of results</param>
  /// <param name="intersection_tolerance"></param>
  /// <param name="overlap_tolerance"></param>
  /// <param name="bezierA_domain"></param>
  public unsafe int IntersectSurface(IOnBezierSurface bezsrfB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance, IOnInterval bezierA_domain)
  {
   OnBezierSurface bezsrfB_;
   ON_BezierSurface* bezsrfB__cptr = null;
   ON_Interval* bezierA_domain_ = null;
   OnInterval bezierA_domain_1;
   bezsrfB_ = (OnBezierSurface) bezsrfB;
   bezsrfB__cptr = null;
   if(bezsrfB_ != null)
     bezsrfB__cptr = bezsrfB_.m_cptr;
   NativeIntersectionEvents* x_ = x.m_ptr;
   bezierA_domain_1 = (OnInterval) bezierA_domain;
   bezierA_domain_ = null;
   if(bezierA_domain_1 != null)
     bezierA_domain_ = bezierA_domain_1.m_cptr;
    int rc = Module1.ON_BezierCurve_IntersectSurface_1(m_cptr, bezsrfB__cptr, x_, intersection_tolerance, overlap_tolerance, bezierA_domain_, null, null);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <param name="bezsrfB"></param>
  /// <param name="x">x - [in/out] array of results</param>
  /// <param name="intersection_tolerance"></param>
  /// <param name="overlap_tolerance"></param>
  /// <param name="bezierA_domain"></param>
  /// <param name="bezsrfB_udomain"></param>
  public unsafe int IntersectSurface(IOnBezierSurface bezsrfB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance, IOnInterval bezierA_domain, IOnInterval bezsrfB_udomain)
  {
   OnBezierSurface bezsrfB_;
   ON_BezierSurface* bezsrfB__cptr = null;
   ON_Interval* bezierA_domain_ = null;
   OnInterval bezierA_domain_1;
   ON_Interval* bezsrfB_udomain_ = null;
   OnInterval bezsrfB_udomain_1;
   bezsrfB_ = (OnBezierSurface) bezsrfB;
   bezsrfB__cptr = null;
   if(bezsrfB_ != null)
     bezsrfB__cptr = bezsrfB_.m_cptr;
   NativeIntersectionEvents* x_ = x.m_ptr;
   bezierA_domain_1 = (OnInterval) bezierA_domain;
   bezierA_domain_ = null;
   if(bezierA_domain_1 != null)
     bezierA_domain_ = bezierA_domain_1.m_cptr;
   bezsrfB_udomain_1 = (OnInterval) bezsrfB_udomain;
   bezsrfB_udomain_ = null;
   if(bezsrfB_udomain_1 != null)
     bezsrfB_udomain_ = bezsrfB_udomain_1.m_cptr;
    int rc = Module1.ON_BezierCurve_IntersectSurface_1(m_cptr, bezsrfB__cptr, x_, intersection_tolerance, overlap_tolerance, bezierA_domain_, bezsrfB_udomain_, null);
    System.GC.KeepAlive(this);
    return rc;
  }
  /// <param name="bezsrfB"></param>
  /// <param name="x">x - [in/out] array of results</param>
  /// <param name="intersection_tolerance"></param>
  /// <param name="overlap_tolerance"></param>
  /// <param name="bezierA_domain"></param>
  /// <param name="bezsrfB_udomain"></param>
  /// <param name="bezsrfB_vdomain"></param>
  public unsafe int IntersectSurface(IOnBezierSurface bezsrfB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance, IOnInterval bezierA_domain, IOnInterval bezsrfB_udomain, IOnInterval bezsrfB_vdomain)
  {
   OnBezierSurface bezsrfB_;
   ON_BezierSurface* bezsrfB__cptr = null;
   ON_Interval* bezierA_domain_ = null;
   OnInterval bezierA_domain_1;
   ON_Interval* bezsrfB_udomain_ = null;
   OnInterval bezsrfB_udomain_1;
   ON_Interval* bezsrfB_vdomain_ = null;
   OnInterval bezsrfB_vdomain_1;
   bezsrfB_ = (OnBezierSurface) bezsrfB;
   bezsrfB__cptr = null;
   if(bezsrfB_ != null)
     bezsrfB__cptr = bezsrfB_.m_cptr;
   NativeIntersectionEvents* x_ = x.m_ptr;
   bezierA_domain_1 = (OnInterval) bezierA_domain;
   bezierA_domain_ = null;
   if(bezierA_domain_1 != null)
     bezierA_domain_ = bezierA_domain_1.m_cptr;
   bezsrfB_udomain_1 = (OnInterval) bezsrfB_udomain;
   bezsrfB_udomain_ = null;
   if(bezsrfB_udomain_1 != null)
     bezsrfB_udomain_ = bezsrfB_udomain_1.m_cptr;
   bezsrfB_vdomain_1 = (OnInterval) bezsrfB_vdomain;
   bezsrfB_vdomain_ = null;
   if(bezsrfB_vdomain_1 != null)
     bezsrfB_vdomain_ = bezsrfB_vdomain_1.m_cptr;
    // Each of the three domains can be null independently of the others.
    int rc = Module1.ON_BezierCurve_IntersectSurface_1(m_cptr, bezsrfB__cptr, x_, intersection_tolerance, overlap_tolerance, bezierA_domain_, bezsrfB_udomain_, bezsrfB_vdomain_);
    System.GC.KeepAlive(this);
    return rc;
  }
  #endregion
  public void Dispose()
  {
   // Dispose(true) takes the Destructor path, which already calls SuppressFinalize. The second
   // call here does no harm.
   Dispose(true);
   System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// This attribute lets the method see corrupted-state exceptions raised by native code during
  /// release, on .NET Framework.
  /// </summary>
  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose(bool A_0)
  {
   if(A_0)
    Destructor();
   else
    Destructor1();
  }

  ~OnBezierCurve()
  {
   Dispose(false);
  }
 }
}
#pragma warning restore 1591
