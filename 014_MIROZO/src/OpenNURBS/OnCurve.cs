using System;
using System.Runtime.InteropServices;
namespace MIROZO.OpenNURBS {
  /// <summary>
  /// See Rhino.Geometry.Curve for equivalent functionality
  /// </summary>
  [Obsolete("See Rhino.Geometry.Curve for equivalent functionality")]
  public partial class OnCurve : OnGeometry, IOnCurve {
    /// <summary>
    /// cast of m_this, no ownership
    /// </summary>
    internal unsafe ON_Curve* m_ptr;
    /// <summary>
    /// const cast of m_this, no ownership
    /// </summary>
    internal unsafe ON_Curve* m_cptr;

    #region constructors
    /// <summary>
    /// Native ON_Curve is an abstract class,
    /// ValueType is used to eliminate default constructor
    /// </summary>
    protected OnCurve(System.ValueType s) : base(s) {
      // created records whether the body finished. If anything before it throws, the finally
      // releases what the base constructor set up.
      bool created = false;
      try {
        unsafe {
          // Both pointers start null. A real curve is attached only by SetPointers after
          // construction.
          m_ptr = null;
          m_cptr = null;
        }
        created = true;
      } finally {
        // Reached only on an exception path, so the base resources do not leak from a half-built
        // object.
        if (created == false)
          base.Dispose(true);
      }
    }
    #endregion


    /// <summary>
    /// Sets the pointers that are used to manipulate data.
    /// This is called after a constructor has been called and is used to
    /// hook the instantiated class with the unmanaged data.
    /// </summary>
    internal unsafe void SetPointers(ON_Curve* cptr, ON_Curve* ptr) {
      // The typed pointers are cached here so the curve methods can avoid casting the base
      // geometry pointer on every call.
      m_ptr = ptr;
      m_cptr = cptr;
      // The base class must receive the same addresses as the typed fields, or base geometry calls
      // and curve calls would act on different objects.
      this.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// Wrap a native OpenNURBS pointer.
    /// </summary>
    /// <param name="ptr">
    /// Pointer to a native ON_Curve object
    /// </param>
    /// <param name="isConst">
    /// If true, the returned object is const, and users of this object cannot
    /// modifiy the object.
    /// </param>
    /// <param name="doDelete">
    /// If true, then the pointer will be deleted when owner is destroyed.
    /// If false, then the native point is not deleted when owner is destroyed.
    /// </param>
    /// <param name="owner">
    /// When managed owner is destroyed, then doDelete determines whether
    /// or not the pointer in ptr will be deleted.
    /// </param>
    public static unsafe OnCurve WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner) {
      OnCurve rc = null;
      // A zero pointer returns null rather than an empty wrapper, so callers must check the
      // result.
      if (ptr != IntPtr.Zero) {
        // On the const path doDelete is ignored. The wrapper gets a const pointer and
        // never deletes it.
        if(isConst)
          rc = new OnCurve((ON_Curve*)ptr.ToPointer(), owner);
        else
          rc = new OnCurve((ON_Curve*)ptr.ToPointer(), doDelete, owner);
      }
      return rc;
    }
    /// <summary>
    /// Same as the four-argument form with no owner, so no managed object governs the native
    /// pointer's lifetime.
    /// </summary>
    public static unsafe OnCurve WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
      OnCurve rc = null;
      if (ptr != IntPtr.Zero) {
        if(isConst)
          rc = new OnCurve((ON_Curve*)ptr.ToPointer(), null);
        else
          rc = new OnCurve((ON_Curve*)ptr.ToPointer(), doDelete, null);
      }
      return rc;
    }

    /// <summary>
    /// Set m_ptr=0
    /// </summary>
    private unsafe void piv() {
      // Clears only the typed copies. The pointers held by the base class are left as they were.
      m_ptr = null;
      m_cptr = null;
    }



    #region IOnCurve overrides

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsClosable(double tolerance)
    {
      // bool IsClosable( double tolerance, double min_abs_size=0.0, double min_rel_size=10.0 )
      bool rc = UnsafeNativeMethods.ON_Curve_IsClosable(m_cptr, tolerance, 0.0, 10.0);
      // GC.KeepAlive holds this wrapper reachable until the native call has returned. Without it
      // the finalizer could run during the call and release the native curve that m_cptr points
      // at.
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsClosable(double tolerance, double min_abs_size)
    {
      // bool IsClosable( double tolerance, double min_abs_size=0.0, double min_rel_size=10.0 )
      bool rc = UnsafeNativeMethods.ON_Curve_IsClosable(m_cptr, tolerance, min_abs_size, 10.0);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsClosable(double tolerance, double min_abs_size, double min_rel_size)
    {
      // bool IsClosable( double tolerance, double min_abs_size=0.0, double min_rel_size=10.0 )
      bool rc = UnsafeNativeMethods.ON_Curve_IsClosable(m_cptr, tolerance, min_abs_size, min_rel_size);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool FrameAt( double t, ref OnPlane plane )
    {
      // bool FrameAt( double, ON_Plane& ) const
      bool rc = true;
      // The result is written into the native object behind plane. The ref on the parameter does
      // not replace the caller's wrapper.
      ON_Plane* plane_ptr = plane.m_ptr;
      // Comparing against rc (always true) gives back the native result unchanged. The plane is
      // written through plane.m_ptr, so the caller's OnPlane must already wrap a live, writable
      // native plane.
      bool bCheck = (rc == UnsafeNativeMethods.ON_Curve_FrameAt(m_cptr, t, plane_ptr));
      GC.KeepAlive(this);
      return bCheck;

    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool EvPoint( double t, ref On3dPoint point )
    {
      // bool EvPoint( double t, ON_3dPoint& point ) const;
      bool rc;
      // The point is written in place through point.m_ptr. A const-wrapped point would have no
      // writable pointer to receive the value.
      ON_3dPoint* point_ptr = point.m_ptr;
      // Side 0 and a null hint select the native default side, with no evaluation hint reused
      // between calls.
      bool bCheck = UnsafeNativeMethods.ON_Curve_EvPoint(m_cptr, t, point_ptr, 0, null);
      GC.KeepAlive(this);
      if (bCheck)
        rc = true;
      else
        rc = false;
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool EvPoint( double t, ref On3dPoint point, int side )
    {
      //bool EvPoint( double t, ON_3dPoint& point, int side, int* hint) const;
      bool rc;
      ON_3dPoint* point_ptr = point.m_ptr;
      // The caller's side is forwarded, but the hint is always null, so repeated nearby
      // evaluations get no speed-up from a hint.
      bool bCheck = UnsafeNativeMethods.ON_Curve_EvPoint(m_cptr, t, point_ptr, side, null);
      GC.KeepAlive(this);
      if (bCheck)
        rc = true;
      else
        rc = false;
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Ev1Der(double t, ref On3dPoint point, ref On3dVector first_derivative)
    {
      // virtual bool Ev1Der( double,
      //            ON_3dPoint&,  // returns value of curve at t
      //            ON_3dVector&  // returns first derivative at t
      //            ) const;

      bool rc;
      ON_3dPoint* point_ptr = point.m_ptr;
      ON_3dVector* first_derivative_ptr = first_derivative.m_ptr;
      // Point and first derivative are both written through the wrappers' m_ptr fields. Both
      // wrappers must be writable.
      bool bCheck = UnsafeNativeMethods.ON_Curve_Ev1Der(m_cptr, t, point_ptr, first_derivative_ptr, 0, null);
      GC.KeepAlive(this);
      if (bCheck)
        rc = true;
      else
        rc = false;
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Ev1Der(double t, ref On3dPoint point, ref On3dVector first_derivative, int side)
    {
      // virtual bool Ev1Der( double,
      //            ON_3dPoint&,  // returns value of curve at t
      //            ON_3dVector&, // returns first derivative at t
      //            int,          // optional - determines which side to evaluate from
      //            int*          // optional - evaluation hint (int) that speeds
      //                          //            evaluation when t is near previous t.
      //                          //            Use evaluation hints with caution.
      //            ) const;

      bool rc;
      ON_3dPoint* point_ptr = point.m_ptr;
      ON_3dVector* first_derivative_ptr = first_derivative.m_ptr;
      // Same as the two-argument form except for side. The hint stays null.
      bool bCheck = UnsafeNativeMethods.ON_Curve_Ev1Der(m_cptr, t, point_ptr, first_derivative_ptr, side, null);
      GC.KeepAlive(this);
      if (bCheck)
        rc = true;
      else
        rc = false;
      return rc;
    }
  
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Ev2Der(double t, ref On3dPoint point, ref On3dVector first_derivative, ref On3dVector second_derivative)
    {
      // virtual bool Ev2Der( double,
      //            ON_3dPoint&,  // returns value of curve at t
      //            ON_3dVector&, // returns first derivative at t
      //            ON_3dVector&  // returns second derivative at t
      //            ) const;

      bool rc;
      ON_3dPoint* point_ptr =point.m_ptr;
      ON_3dVector* first_derivative_ptr = first_derivative.m_ptr;
      ON_3dVector* second_derivative_ptr = second_derivative.m_ptr;
      // Three outputs are written in place. Each wrapper must own or reference a writable native
      // value.
      bool bCheck = UnsafeNativeMethods.ON_Curve_Ev2Der(m_cptr, t, point_ptr, first_derivative_ptr, second_derivative_ptr, 0, null);
      GC.KeepAlive(this);
      if (bCheck)
        rc = true;
      else
        rc = false;
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool Ev2Der(double t, ref On3dPoint point, ref On3dVector first_derivative, ref On3dVector second_derivative, int side)
    {
      // virtual bool Ev2Der( double,
      //            ON_3dPoint&,  // returns value of curve at t
      //            ON_3dVector&, // returns first derivative at t
      //            ON_3dVector&, // returns second derivative at t
      //            int,          // optional - determines which side to evaluate from
      //            int*          // optional - evaluation hint (int) that speeds
      //                          //            evaluation when t is near previous t.
      //                          //            Use evaluation hints with caution.
      //            ) const;

      bool rc;
      ON_3dPoint* point_ptr = point.m_ptr;
      ON_3dVector* first_derivative_ptr = first_derivative.m_ptr;
      ON_3dVector* second_derivative_ptr = second_derivative.m_ptr;
      // The side is forwarded and the hint is null, as in the other side overloads.
      bool bCheck = UnsafeNativeMethods.ON_Curve_Ev2Der(m_cptr, t, point_ptr, first_derivative_ptr, second_derivative_ptr, side, null);
      GC.KeepAlive(this);
      if (bCheck)
        rc = true;
      else
        rc = false;
      return rc;
    }

    /****************************************************************
    * Wrappers to derivative evaluation functions
    ***************************************************************/

    /// <summary>
    /// Evaluate the first derivative at parameter t.
    /// </summary>
    /// <param name="t">
    /// parameter in domain
    /// </param>
    /// <param name="point">
    /// value returned by reference: value of curve at t
    /// </param>
    /// <param name="derivative1">
    /// value returned by reference: first derivative at t
    /// </param>
    /// <returns>
    /// C API returns true/false. true if successful.
    /// </returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public bool Evaluate1stDerivative(
      double t,
      out ValueTypes.Point3d point,
      out ValueTypes.Vector3d derivative1
      )
    {
      // Omitting the side means evaluating from above, so at a kink this returns the derivative of
      // the piece that starts at t.
      return Evaluate1stDerivative( t, out point, out derivative1, IOnCurve.EvaluateSide.from_above);
    }

    /// <summary>
    /// Evaluate the second derivative at parameter t.
    /// </summary>
    /// <param name="t">
    /// parameter in domain
    /// </param>
    /// <param name="point">
    /// value returned by reference: value of curve at t
    /// </param>
    /// <param name="derivative1">
    /// value returned by reference: first derivative at t
    /// </param>
    /// <param name="derivative2">
    /// value returned by reference: second derivative at t
    /// </param>
    /// <returns>
    /// C API returns true/false. true if successful.
    /// </returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public bool Evaluate2ndDerivative(
      double t,
      out ValueTypes.Point3d point,
      out ValueTypes.Vector3d derivative1,
      out ValueTypes.Vector3d derivative2
      )
    {
      // Same default side as Evaluate1stDerivative, so results from the two overloads at a kink
      // refer to the same piece.
      return Evaluate2ndDerivative( t, out point, out derivative1, out derivative2, IOnCurve.EvaluateSide.from_above);
    }

    /// <summary>
    /// Evaluate the third derivative at parameter t.
    /// </summary>
    /// <param name="t">
    /// parameter in domain
    /// </param>
    /// <param name="point">
    /// value returned by reference: value of curve at t
    /// </param>
    /// <param name="derivative1">
    /// value returned by reference: first derivative at t
    /// </param>
    /// <param name="derivative2">
    /// value returned by reference: second derivative at t
    /// </param>
    /// <param name="derivative3">
    /// value returned by reference: third derivative at t
    /// </param>
    /// <returns>
    /// C API returns true/false. true if successful.
    /// </returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public bool Evaluate3rdDerivative(
      double t,
      out ValueTypes.Point3d point,
      out ValueTypes.Vector3d derivative1,
      out ValueTypes.Vector3d derivative2,
      out ValueTypes.Vector3d derivative3
      )
    {
      // Defaults to from_above, like the lower-order overloads.
      return Evaluate3rdDerivative( t, out point, out derivative1, out derivative2, out derivative3, IOnCurve.EvaluateSide.from_above);
    }

    /// <summary>
    /// Evaluate the fourth derivative at parameter t.
    /// </summary>
    /// <param name="t">
    /// parameter in domain
    /// </param>
    /// <param name="point">
    /// value returned by reference: value of curve at t
    /// </param>
    /// <param name="derivative1">
    /// value returned by reference: first derivative at t
    /// </param>
    /// <param name="derivative2">
    /// value returned by reference: second derivative at t
    /// </param>
    /// <param name="derivative3">
    /// value returned by reference: third derivative at t
    /// </param>
    /// <param name="derivative4">
    /// value returned by reference: fourth derivative at t
    /// </param>
    /// <returns>
    /// C API returns true/false. true if successful.
    /// </returns>
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public bool Evaluate4thDerivative(
      double t,
      out ValueTypes.Point3d point,
      out ValueTypes.Vector3d derivative1,
      out ValueTypes.Vector3d derivative2,
      out ValueTypes.Vector3d derivative3,
      out ValueTypes.Vector3d derivative4
      )
    {
      // Defaults to from_above, like the lower-order overloads.
      return Evaluate4thDerivative (t, out point, out derivative1, out derivative2, out derivative3, out derivative4, IOnCurve.EvaluateSide.from_above);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool EvTangent(double t, ref On3dPoint point, ref On3dVector tangent)
    {
      // virtual bool EvTangent( double,
      //           // evaluate the curve at t.
      //           // Unlike Ev1Der(), the returned tangent is unitized
      //           // and has length() = 1.0.  Undefined if tangent does not exist.
      //           ON_3dPoint&,  // returns value of curve at t
      //           ON_3dVector& // returns first derivative at t
      //           ) const;

      bool rc;
      ON_3dPoint* point_ptr = point.m_ptr;
      ON_3dVector* tangent_ptr = tangent.m_ptr;
      // Unlike Ev1Der, the vector written into tangent has unit length. Per the native comment it
      // is undefined where no tangent exists, so check the returned bool before using it.
      bool bCheck = UnsafeNativeMethods.ON_Curve_EvTangent(m_cptr, t, point_ptr, tangent_ptr, 0, null);
      GC.KeepAlive(this);
      if (bCheck)
        rc = true;
      else
        rc = false;
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool EvTangent(double t, ref On3dPoint point, ref On3dVector tangent, int side)
    {
      // virtual bool EvTangent( double,
      //           // evaluate the curve at t.
      //           // Unlike Ev1Der(), the returned tangent is unitized
      //           // and has length() = 1.0.  Undefined if tangent does not exist.
      //           ON_3dPoint&,  // returns value of curve at t
      //           ON_3dVector&, // returns first derivative at t
      //           int,          // optional - determines which side to evaluate from
      //           int*          // optional - evaluation hint (int) that speeds
      //                         //            evaluation when t is near previous t.
      //                         //            Use evaluation hints with caution.
      //           ) const;

      bool rc;
      ON_3dPoint* point_ptr = point.m_ptr;
      ON_3dVector* tangent_ptr = tangent.m_ptr;
      // The caller's side is forwarded, and the hint stays null.
      bool bCheck = UnsafeNativeMethods.ON_Curve_EvTangent(m_cptr, t, point_ptr, tangent_ptr, side, null);
      GC.KeepAlive(this);
      if (bCheck)
        rc = true;
      else
        rc = false;
      return rc;
    }
  
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool EvCurvature(double t, ref On3dPoint point, ref On3dVector tangent, ref On3dVector kappa)
    {
      // virtual bool EvCurvature( double,
      //           // evaluate the curve at t.
      //           ON_3dPoint&,  // returns value of curve at t
      //           ON_3dVector&, // returns first derivative at t
      //           ON_3dVector&  // returns curvature vector at t
      //           ) const;

      bool rc;
      ON_3dPoint* point_ptr = point.m_ptr;
      ON_3dVector* tangent_ptr = tangent.m_ptr;
      ON_3dVector* kappa_ptr = kappa.m_ptr;
      // kappa receives the curvature vector, and tangent receives the unit tangent at t. Side 0
      // selects the native default.
      bool bCheck = UnsafeNativeMethods.ON_Curve_EvCurvature(m_cptr, t, point_ptr, tangent_ptr, kappa_ptr, 0, null);
      GC.KeepAlive(this);
      if (bCheck)
        rc = true;
      else
        rc = false;
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool EvCurvature(double t, ref On3dPoint point, ref On3dVector tangent, ref On3dVector kappa, int side)
    {
      // virtual bool EvCurvature( double,
      //           // evaluate the curve at t.
      //           ON_3dPoint&,  // returns value of curve at t
      //           ON_3dVector&, // returns first derivative at t
      //           ON_3dVector&, // returns curvature vector at t
      //           int,          // optional - determines which side to evaluate from
      //           int*          // optional - evaluation hint (int) that speeds
      //                         //            evaluation when t is near previous t.
      //                         //            Use evaluation hints with caution.
      //           ) const;

      bool rc;
      ON_3dPoint* point_ptr = point.m_ptr;
      ON_3dVector* tangent_ptr = tangent.m_ptr;
      ON_3dVector* kappa_ptr = kappa.m_ptr;
      // The side is forwarded and the hint is null.
      bool bCheck = UnsafeNativeMethods.ON_Curve_EvCurvature(m_cptr, t, point_ptr, tangent_ptr, kappa_ptr, side, null);
      GC.KeepAlive(this);
      if (bCheck)
        rc = true;
      else
        rc = false;
      return rc;
    }

    /// <summary>
    /// Finds intersections of two curves
    /// </summary>
    /// <param name="curveB">second curve</param>
    /// <param name="x">intersection results</param>
    /// <returns>number of intersection points</returns>
    public unsafe int IntersectCurve(IOnCurve curveB, ref ArrayOnX_EVENT x) {
      ON_Curve* curveB_ptr;
      // The explicit cast throws InvalidCastException when curveB implements IOnCurve but is not
      // an OnCurve. A null curveB passes the cast and reaches native code as a null pointer.
      OnCurve curveB_c = (OnCurve)curveB;
      curveB_ptr = null;
      if (curveB_c != null) curveB_ptr = curveB_c.m_cptr;
      NativeIntersectionEvents* x_ptr = x.m_ptr;
      int rc;
      // Both tolerances are passed as 0 and both sub-domains as null. How those values are read is
      // decided by the native side. Results are appended through x.m_ptr, and the return value is
      // the event count.
      rc = UnsafeNativeMethods.ON_Curve_IntersectCurve(m_cptr, curveB_ptr, x_ptr, 0, 0, null, null);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Finds intersections of two curves
    /// </summary>
    /// <param name="curveB">second curve</param>
    /// <param name="x">intersection results</param>
    /// <param name="intersection_tolerance">intersection_tolerance - distance between points for an intersection</param>
    /// <returns>number of intersection points</returns>
    public unsafe int IntersectCurve(IOnCurve curveB, ref ArrayOnX_EVENT x, double intersection_tolerance) {
      ON_Curve* curveB_ptr;
      OnCurve curveB_c = (OnCurve)curveB;
      curveB_ptr = null;
      if (curveB_c != null) curveB_ptr = curveB_c.m_cptr;
      NativeIntersectionEvents* x_ptr = x.m_ptr;
      int rc;
      // Overlap tolerance stays 0, and both domains are null, so the whole of each curve is
      // searched.
      rc = UnsafeNativeMethods.ON_Curve_IntersectCurve(m_cptr, curveB_ptr, x_ptr, intersection_tolerance, 0, null, null);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Finds intersections of two curves
    /// </summary>
    /// <param name="curveB">second curve</param>
    /// <param name="x">intersection results</param>
    /// <param name="intersection_tolerance">intersection_tolerance - distance between points for an intersection</param>
    /// <param name="overlap_tolerance">overlap_tolerance - distance between points for an intersection</param>
    /// <returns>number of intersection points</returns>
    public unsafe int IntersectCurve(IOnCurve curveB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance) {
      ON_Curve* curveB_ptr;
      OnCurve curveB_c = (OnCurve)curveB;
      curveB_ptr = null;
      if (curveB_c != null) curveB_ptr = curveB_c.m_cptr;
      NativeIntersectionEvents* x_ptr = x.m_ptr;
      int rc;
      // Both domains are null, so the whole of each curve is searched.
      rc = UnsafeNativeMethods.ON_Curve_IntersectCurve(m_cptr, curveB_ptr, x_ptr, intersection_tolerance, overlap_tolerance, null, null);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Finds intersections of two curves
    /// </summary>
    /// <param name="curveB">second curve</param>
    /// <param name="x">intersection results</param>
    /// <param name="intersection_tolerance">intersection_tolerance - distance between points for an intersection</param>
    /// <param name="overlap_tolerance">overlap_tolerance - distance between points for an intersection</param>
    /// <param name="curveA_domain">sub-domain of curve A in which to look for intersection</param>
    /// <returns>number of intersection points</returns>
    public unsafe int IntersectCurve(IOnCurve curveB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance, IOnInterval curveA_domain) {
      ON_Curve* curveB_ptr;
      OnCurve curveB_c = (OnCurve)curveB;
      curveB_ptr = null;
      if (curveB_c != null) curveB_ptr = curveB_c.m_cptr;
      NativeIntersectionEvents* x_ptr = x.m_ptr;
      ON_Interval* curveA_ptr;
      // An IOnInterval that is not an OnInterval throws here. Null maps to a null pointer, which
      // leaves curve A unrestricted.
      OnInterval curveA_c = (OnInterval)curveA_domain;
      curveA_ptr = null;
      if (curveA_c != null) curveA_ptr = curveA_c.m_cptr;
      int rc;
      // Curve B's domain is still null, so only curve A is restricted.
      rc = UnsafeNativeMethods.ON_Curve_IntersectCurve(m_cptr, curveB_ptr, x_ptr, intersection_tolerance, overlap_tolerance, curveA_ptr, null);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Finds intersections of two curves
    /// </summary>
    /// <param name="curveB">second curve</param>
    /// <param name="x">intersection results</param>
    /// <param name="intersection_tolerance">intersection_tolerance - distance between points for an intersection</param>
    /// <param name="overlap_tolerance">overlap_tolerance - distance between points for an intersection</param>
    /// <param name="curveA_domain">sub-domain of curve A in which to look for intersection</param>
    /// <param name="curveB_domain">sub-domain of curve B in which to look for intersection</param>
    /// <returns>number of intersection points</returns>
    public unsafe int IntersectCurve(IOnCurve curveB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance, IOnInterval curveA_domain, IOnInterval curveB_domain) {
      ON_Curve* curveB_ptr;
      OnCurve curveB_c = (OnCurve)curveB;
      curveB_ptr = null;
      if (curveB_c != null) curveB_ptr = curveB_c.m_cptr;
      NativeIntersectionEvents* x_ptr = x.m_ptr;
      ON_Interval* curveA_ptr;
      OnInterval curveA_c = (OnInterval)curveA_domain;
      curveA_ptr = null;
      if (curveA_c != null) curveA_ptr = curveA_c.m_cptr;
      ON_Interval* curveB_ptr_domain;
      // The same cast rule applies to curveB_domain. Null leaves curve B unrestricted.
      OnInterval curveB_c_domain = (OnInterval)curveB_domain;
      curveB_ptr_domain = null;
      if (curveB_c_domain != null) curveB_ptr_domain = curveB_c_domain.m_cptr;
      int rc;
      rc = UnsafeNativeMethods.ON_Curve_IntersectCurve(m_cptr, curveB_ptr, x_ptr, intersection_tolerance, overlap_tolerance, curveA_ptr, curveB_ptr_domain);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Finds intersections of a curve and a surface
    /// </summary>
    /// <param name="surfaceB">second surface</param>
    /// <param name="x"></param>intersection results
    /// <returns>number of intersection points</returns>
    public unsafe int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x) {
      ON_Surface* surfaceB_ptr;
      // The same cast rule as for curves: a non-OnSurface throws, and null becomes a null pointer.
      // Unlike the curve overloads, the native pointer comes from NativeConstPointer.
      OnSurface surfaceB_c = (OnSurface)surfaceB;
      surfaceB_ptr = null;
      if (surfaceB_c != null) surfaceB_ptr = surfaceB_c.NativeConstPointer;
      NativeIntersectionEvents* x_ptr = x.m_ptr;
      int rc;
      // The tolerances are 0 and the curve, u and v domains are all null. Results are appended
      // through x.m_ptr.
      rc = UnsafeNativeMethods.ON_Curve_IntersectSurface(m_cptr, surfaceB_ptr, x_ptr, 0, 0, null, null, null);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Finds intersections of a curve and a surface
    /// </summary>
    /// <param name="surfaceB">second surface</param>
    /// <param name="x"></param>intersection results
    /// <param name="intersection_tolerance">intersection_tolerance - distance between points for an intersection</param>
    /// <returns>number of intersection points</returns>
    public unsafe int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x, double intersection_tolerance) {
      ON_Surface* surfaceB_ptr;
      OnSurface surfaceB_c = (OnSurface)surfaceB;
      surfaceB_ptr = null;
      if (surfaceB_c != null) surfaceB_ptr = surfaceB_c.NativeConstPointer;
      NativeIntersectionEvents* x_ptr = x.m_ptr;
      int rc;
      // Overlap tolerance stays 0, and no domain is restricted.
      rc = UnsafeNativeMethods.ON_Curve_IntersectSurface(m_cptr, surfaceB_ptr, x_ptr, intersection_tolerance, 0, null, null, null);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Finds intersections of a curve and a surface
    /// </summary>
    /// <param name="surfaceB">second surface</param>
    /// <param name="x"></param>intersection results
    /// <param name="intersection_tolerance">intersection_tolerance - distance between points for an intersection</param>
    /// <param name="overlap_tolerance">overlap_tolerance - distance between points for an intersection</param>
    /// <returns>number of intersection points</returns>
    public unsafe int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance) {
      ON_Surface* surfaceB_ptr;
      OnSurface surfaceB_c = (OnSurface)surfaceB;
      surfaceB_ptr = null;
      if (surfaceB_c != null) surfaceB_ptr = surfaceB_c.NativeConstPointer;
      NativeIntersectionEvents* x_ptr = x.m_ptr;
      int rc;
      // No domain is restricted.
      rc = UnsafeNativeMethods.ON_Curve_IntersectSurface(m_cptr, surfaceB_ptr, x_ptr, intersection_tolerance, overlap_tolerance, null, null, null);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Finds intersections of a curve and a surface
    /// </summary>
    /// <param name="surfaceB">second surface</param>
    /// <param name="x"></param>intersection results
    /// <param name="intersection_tolerance">intersection_tolerance - distance between points for an intersection</param>
    /// <param name="overlap_tolerance">overlap_tolerance - distance between points for an intersection</param>
    /// <param name="curveA_domain">sub-domain of curve A in which to look for intersection</param>
    /// <returns>number of intersection points</returns>
    public unsafe int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance, IOnInterval curveA_domain) {
      ON_Surface* surfaceB_ptr;
      OnSurface surfaceB_c = (OnSurface)surfaceB;
      surfaceB_ptr = null;
      if (surfaceB_c != null) surfaceB_ptr = surfaceB_c.NativeConstPointer;
      NativeIntersectionEvents* x_ptr = x.m_ptr;
      ON_Interval* curveA_ptr;
      OnInterval curveA_c = (OnInterval)curveA_domain;
      curveA_ptr = null;
      if (curveA_c != null) curveA_ptr = curveA_c.m_cptr;
      int rc;
      // Only the curve's domain may be restricted. The surface's u and v domains stay null.
      rc = UnsafeNativeMethods.ON_Curve_IntersectSurface(m_cptr, surfaceB_ptr, x_ptr, intersection_tolerance, overlap_tolerance, curveA_ptr, null, null);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Finds intersections of a curve and a surface
    /// </summary>
    /// <param name="surfaceB">second surface</param>
    /// <param name="x"></param>intersection results
    /// <param name="intersection_tolerance">intersection_tolerance - distance between points for an intersection</param>
    /// <param name="overlap_tolerance">overlap_tolerance - distance between points for an intersection</param>
    /// <param name="curveA_domain">sub-domain of curve A in which to look for intersection</param>
    /// <param name="surfaceB_udomain">sub-domain of surface B's U direction in which to look for intersection</param>
    /// <returns>number of intersection points</returns>
    public unsafe int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance, IOnInterval curveA_domain, IOnInterval surfaceB_udomain) {
      ON_Surface* surfaceB_ptr;
      OnSurface surfaceB_c = (OnSurface)surfaceB;
      surfaceB_ptr = null;
      if (surfaceB_c != null) surfaceB_ptr = surfaceB_c.NativeConstPointer;
      NativeIntersectionEvents* x_ptr = x.m_ptr;
      ON_Interval* curveA_ptr;
      OnInterval curveA_c = (OnInterval)curveA_domain;
      curveA_ptr = null;
      if (curveA_c != null) curveA_ptr = curveA_c.m_cptr;
      ON_Interval* surfaceB_udomain_ptr;
      OnInterval surfaceB_udomain_c = (OnInterval)surfaceB_udomain;
      surfaceB_udomain_ptr = null;
      if (surfaceB_udomain_c != null) surfaceB_udomain_ptr = surfaceB_udomain_c.m_cptr;
      int rc;
      // The v domain stays null, so only u can be limited on the surface.
      rc = UnsafeNativeMethods.ON_Curve_IntersectSurface(m_cptr, surfaceB_ptr, x_ptr, intersection_tolerance, overlap_tolerance, curveA_ptr, surfaceB_udomain_ptr, null);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Finds intersections of a curve and a surface
    /// </summary>
    /// <param name="surfaceB">second surface</param>
    /// <param name="x"></param>intersection results
    /// <param name="intersection_tolerance">intersection_tolerance - distance between points for an intersection</param>
    /// <param name="overlap_tolerance">overlap_tolerance - distance between points for an intersection</param>
    /// <param name="curveA_domain">sub-domain of curve A in which to look for intersection</param>
    /// <param name="surfaceB_udomain">sub-domain of surface B's U direction in which to look for intersection</param>
    /// <param name="surfaceB_vdomain">sub-domain of surface B's V direction in which to look for intersection</param>
    /// <returns>number of intersection points</returns>
    public unsafe int IntersectSurface(IOnSurface surfaceB, ref ArrayOnX_EVENT x, double intersection_tolerance, double overlap_tolerance, IOnInterval curveA_domain, IOnInterval surfaceB_udomain, IOnInterval surfaceB_vdomain) {
      ON_Surface* surfaceB_ptr;
      OnSurface surfaceB_c = (OnSurface)surfaceB;
      surfaceB_ptr = null;
      if (surfaceB_c != null) surfaceB_ptr = surfaceB_c.NativeConstPointer;
      NativeIntersectionEvents* x_ptr = x.m_ptr;
      ON_Interval* curveA_ptr;
      OnInterval curveA_c = (OnInterval)curveA_domain;
      curveA_ptr = null;
      if (curveA_c != null) curveA_ptr = curveA_c.m_cptr;
      ON_Interval* surfaceB_udomain_ptr;
      OnInterval surfaceB_udomain_c = (OnInterval)surfaceB_udomain;
      surfaceB_udomain_ptr = null;
      if (surfaceB_udomain_c != null) surfaceB_udomain_ptr = surfaceB_udomain_c.m_cptr;
      ON_Interval* surfaceB_vdomain_ptr;
      OnInterval surfaceB_vdomain_c = (OnInterval)surfaceB_vdomain;
      surfaceB_vdomain_ptr = null;
      if (surfaceB_vdomain_c != null) surfaceB_vdomain_ptr = surfaceB_vdomain_c.m_cptr;
      int rc;
      // Each interval maps to null when the caller passes null, so any subset of the three domains
      // can be left open.
      rc = UnsafeNativeMethods.ON_Curve_IntersectSurface(m_cptr, surfaceB_ptr, x_ptr, intersection_tolerance, overlap_tolerance, curveA_ptr, surfaceB_udomain_ptr, surfaceB_vdomain_ptr);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool LengthMassProperties(ref OnMassProperties mp ) {
      // bool LengthMassProperties(
      //          ON_MassProperties& mp,
      //          bool bLengthLengthMassProperties = true,
      //          bool bFirstMomentLengthMassProperties = true,
      //          bool bSecondMomentLengthMassProperties = true,
      //          bool bProductMomentLengthMassProperties = true,
      //          double rel_tol = ON_INTEGRATION_TOLERANCE ) const;

      bool rc;
      ON_MassProperties* mp_ptr = mp.m_ptr;
      // Every moment is requested, and both relative and absolute tolerance are 1.0e-6. The native
      // signature comment lists no absolute tolerance, so this call passes one more value than
      // that comment shows. Results are written through mp.m_ptr.
      rc = UnsafeNativeMethods.ON_Curve_LengthMassProperties(m_cptr, mp_ptr, true, true, true, true, 1.0e-6, 1.0e-6);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool LengthMassProperties(ref OnMassProperties mp, [MarshalAs(UnmanagedType.U1)] bool bLength ) {
      // bool LengthMassProperties(
      //          ON_MassProperties& mp,
      //          bool bLengthLengthMassProperties = true,
      //          bool bFirstMomentLengthMassProperties = true,
      //          bool bSecondMomentLengthMassProperties = true,
      //          bool bProductMomentLengthMassProperties = true,
      //          double rel_tol = ON_INTEGRATION_TOLERANCE ) const;

      bool rc;
      ON_MassProperties* mp_ptr = mp.m_ptr;
      // Only the length flag comes from the caller. The other moments stay requested, and both
      // tolerances stay 1.0e-6.
      rc = UnsafeNativeMethods.ON_Curve_LengthMassProperties(m_cptr, mp_ptr, bLength, true, true, true, 1.0e-6, 1.0e-6);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool LengthMassProperties(ref OnMassProperties mp, [MarshalAs(UnmanagedType.U1)] bool bLength,
      [MarshalAs(UnmanagedType.U1)] bool bFirstMoments ) {
      // bool LengthMassProperties(
      //          ON_MassProperties& mp,
      //          bool bLengthLengthMassProperties = true,
      //          bool bFirstMomentLengthMassProperties = true,
      //          bool bSecondMomentLengthMassProperties = true,
      //          bool bProductMomentLengthMassProperties = true,
      //          double rel_tol = ON_INTEGRATION_TOLERANCE ) const;

      bool rc;
      ON_MassProperties* mp_ptr = mp.m_ptr;
      // Second and product moments stay requested.
      rc = UnsafeNativeMethods.ON_Curve_LengthMassProperties(m_cptr, mp_ptr, bLength, bFirstMoments, true, true, 1.0e-6, 1.0e-6);
      GC.KeepAlive(this);
      return rc;
    }
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public unsafe bool LengthMassProperties(
      ref OnMassProperties mp,
      [MarshalAs(UnmanagedType.U1)] bool bLength,
      [MarshalAs(UnmanagedType.U1)] bool bFirstMoments,
      [MarshalAs(UnmanagedType.U1)] bool bSecondMoments
      ) {
      // bool LengthMassProperties(
      //          ON_MassProperties& mp,
      //          bool bLengthLengthMassProperties = true,
      //          bool bFirstMomentLengthMassProperties = true,
      //          bool bSecondMomentLengthMassProperties = true,
      //          bool bProductMomentLengthMassProperties = true,
      //          double rel_tol = ON_INTEGRATION_TOLERANCE ) const;

      bool rc;
      ON_MassProperties* mp_ptr = mp.m_ptr;
      // Product moments stay requested.
      rc = UnsafeNativeMethods.ON_Curve_LengthMassProperties(m_cptr, mp_ptr, bLength, bFirstMoments, bSecondMoments, true, 1.0e-6, 1.0e-6);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool LengthMassProperties(
      ref OnMassProperties mp,
      [MarshalAs(UnmanagedType.U1)] bool bLength,
      [MarshalAs(UnmanagedType.U1)] bool bFirstMoments,
      [MarshalAs(UnmanagedType.U1)] bool bSecondMoments,
      [MarshalAs(UnmanagedType.U1)] bool bProductMoments
      ) {
      // bool LengthMassProperties(
      //          ON_MassProperties& mp,
      //          bool bLengthLengthMassProperties = true,
      //          bool bFirstMomentLengthMassProperties = true,
      //          bool bSecondMomentLengthMassProperties = true,
      //          bool bProductMomentLengthMassProperties = true,
      //          double rel_tol = ON_INTEGRATION_TOLERANCE ) const;

      bool rc;
      ON_MassProperties* mp_ptr = mp.m_ptr;
      // All four flags come from the caller. Both tolerances stay 1.0e-6.
      rc = UnsafeNativeMethods.ON_Curve_LengthMassProperties (m_cptr, mp_ptr, bLength, bFirstMoments, bSecondMoments, bProductMoments, 1.0e-6, 1.0e-6);
      GC.KeepAlive(this);
      return rc;
    }
    [
    return: MarshalAs(UnmanagedType.U1)
    ]
    public unsafe bool LengthMassProperties(
      ref OnMassProperties mp,
      [MarshalAs(UnmanagedType.U1)] bool bLength,
      [MarshalAs(UnmanagedType.U1)] bool bFirstMoments,
      [MarshalAs(UnmanagedType.U1)] bool bSecondMoments,
      [MarshalAs(UnmanagedType.U1)] bool bProductMoments,
      double rel_tol ) {
      // bool LengthMassProperties(
      //          ON_MassProperties& mp,
      //          bool bLengthLengthMassProperties = true,
      //          bool bFirstMomentLengthMassProperties = true,
      //          bool bSecondMomentLengthMassProperties = true,
      //          bool bProductMomentLengthMassProperties = true,
      //          double rel_tol = ON_INTEGRATION_TOLERANCE ) const;

      bool rc;
      ON_MassProperties* mp_ptr = mp.m_ptr;
      // abs_tol stays 1.0e-6 while rel_tol comes from the caller.
      rc = UnsafeNativeMethods.ON_Curve_LengthMassProperties(m_cptr, mp_ptr, bLength, bFirstMoments, bSecondMoments, bProductMoments, rel_tol, 1.0e-6);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool LengthMassProperties(
      ref OnMassProperties mp,
      [MarshalAs(UnmanagedType.U1)] bool bLength,
      [MarshalAs(UnmanagedType.U1)] bool bFirstMoments,
      [MarshalAs(UnmanagedType.U1)] bool bSecondMoments,
      [MarshalAs(UnmanagedType.U1)] bool bProductMoments,
      double rel_tol, double abs_tol) {
      // bool LengthMassProperties(
      //          ON_MassProperties& mp,
      //          bool bLengthLengthMassProperties = true,
      //          bool bFirstMomentLengthMassProperties = true,
      //          bool bSecondMomentLengthMassProperties = true,
      //          bool bProductMomentLengthMassProperties = true,
      //          double rel_tol = ON_INTEGRATION_TOLERANCE ) const;

      bool rc;
      ON_MassProperties* mp_ptr = mp.m_ptr;
      // Every option comes from the caller and is forwarded unchanged.
      rc = UnsafeNativeMethods.ON_Curve_LengthMassProperties(m_cptr, mp_ptr, bLength, bFirstMoments, bSecondMoments, bProductMoments, rel_tol, abs_tol);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool AreaMassProperties(IOn3dPoint base_point, IOn3dVector plane_normal, ref OnMassProperties mp ) {
      // bool AreaMassProperties(
      //          const ON_3dPoint& base_point,
      //          const ON_3dVector& plane_normal,
      //          ON_MassProperties& mp,
      //          bool bArea = true,
      //          bool bFirstMoments = true,
      //          bool bSecondMoments = true,
      //          bool bProductMoments = true,
      //          double rel_tol = ON_INTEGRATION_TOLERANCE ) const;
      bool rc;
      // base_point must be an On3dPoint. Any other IOn3dPoint makes the cast throw, and null makes
      // the m_cptr access throw NullReferenceException before native code runs. The same applies
      // to plane_normal on the next line. Their const pointers are read, never written.
      ON_3dPoint* base_ptr = ((On3dPoint)base_point).m_cptr;
      ON_3dVector* plane_normal_ptr = ((On3dVector)plane_normal).m_cptr;
      ON_MassProperties* mp_ptr = mp.m_ptr;
      // Every moment is requested, with relative and absolute tolerance both 1.0e-6. The output
      // lands in the native object behind mp.
      rc = UnsafeNativeMethods.ON_Curve_AreaMassProperties(m_cptr, base_ptr, plane_normal_ptr, mp_ptr, true, true, true, true, 1.0e-6, 1.0e-6);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool AreaMassProperties(IOn3dPoint base_point, IOn3dVector plane_normal, ref OnMassProperties mp, [MarshalAs(UnmanagedType.U1)] bool bArea ) {
      // bool AreaMassProperties(
      //          const ON_3dPoint& base_point,
      //          const ON_3dVector& plane_normal,
      //          ON_MassProperties& mp,
      //          bool bArea = true,
      //          bool bFirstMoments = true,
      //          bool bSecondMoments = true,
      //          bool bProductMoments = true,
      //          double rel_tol = ON_INTEGRATION_TOLERANCE ) const;
      bool rc;
      ON_3dPoint* base_ptr = ((On3dPoint)base_point).m_cptr;
      ON_3dVector* plane_normal_ptr = ((On3dVector)plane_normal).m_cptr;
      ON_MassProperties* mp_ptr = mp.m_ptr;
      // Only the area flag comes from the caller. The other moments stay requested.
      rc = UnsafeNativeMethods.ON_Curve_AreaMassProperties(m_cptr, base_ptr, plane_normal_ptr, mp_ptr, bArea, true, true, true, 1.0e-6, 1.0e-6);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool AreaMassProperties(IOn3dPoint base_point, IOn3dVector plane_normal, ref OnMassProperties mp, [MarshalAs(UnmanagedType.U1)] bool bArea, 
      [MarshalAs(UnmanagedType.U1)] bool bFirstMoments) {
      // bool AreaMassProperties(
      //          const ON_3dPoint& base_point,
      //          const ON_3dVector& plane_normal,
      //          ON_MassProperties& mp,
      //          bool bArea = true,
      //          bool bFirstMoments = true,
      //          bool bSecondMoments = true,
      //          bool bProductMoments = true,
      //          double rel_tol = ON_INTEGRATION_TOLERANCE ) const;
      bool rc;
      ON_3dPoint* base_ptr = ((On3dPoint)base_point).m_cptr;
      ON_3dVector* plane_normal_ptr = ((On3dVector)plane_normal).m_cptr;
      ON_MassProperties* mp_ptr = mp.m_ptr;
      // Second and product moments stay requested.
      rc = UnsafeNativeMethods.ON_Curve_AreaMassProperties(m_cptr, base_ptr, plane_normal_ptr, mp_ptr, bArea, bFirstMoments, true, true, 1.0e-6, 1.0e-6);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool AreaMassProperties(IOn3dPoint base_point, IOn3dVector plane_normal, ref OnMassProperties mp, [MarshalAs(UnmanagedType.U1)] bool bArea, 
      [MarshalAs(UnmanagedType.U1)] bool bFirstMoments, [MarshalAs(UnmanagedType.U1)] bool bSecondMoments) {
      // bool AreaMassProperties(
      //          const ON_3dPoint& base_point,
      //          const ON_3dVector& plane_normal,
      //          ON_MassProperties& mp,
      //          bool bArea = true,
      //          bool bFirstMoments = true,
      //          bool bSecondMoments = true,
      //          bool bProductMoments = true,
      //          double rel_tol = ON_INTEGRATION_TOLERANCE ) const;
      bool rc;
      ON_3dPoint* base_ptr = ((On3dPoint)base_point).m_cptr;
      ON_3dVector* plane_normal_ptr = ((On3dVector)plane_normal).m_cptr;
      ON_MassProperties* mp_ptr = mp.m_ptr;
      // Product moments stay requested.
      rc = UnsafeNativeMethods.ON_Curve_AreaMassProperties(m_cptr, base_ptr, plane_normal_ptr, mp_ptr, bArea, bFirstMoments, bSecondMoments, true, 1.0e-6, 1.0e-6);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool AreaMassProperties(
      IOn3dPoint base_point,
      IOn3dVector plane_normal,
      ref OnMassProperties mp, 
      [MarshalAs(UnmanagedType.U1)] bool bArea, 
      [MarshalAs(UnmanagedType.U1)] bool bFirstMoments,
      [MarshalAs(UnmanagedType.U1)] bool bSecondMoments,
      [MarshalAs(UnmanagedType.U1)] bool bProductMoments) {
      // bool AreaMassProperties(
      //          const ON_3dPoint& base_point,
      //          const ON_3dVector& plane_normal,
      //          ON_MassProperties& mp,
      //          bool bArea = true,
      //          bool bFirstMoments = true,
      //          bool bSecondMoments = true,
      //          bool bProductMoments = true,
      //          double rel_tol = ON_INTEGRATION_TOLERANCE ) const;
      bool rc;
      ON_3dPoint* base_ptr = ((On3dPoint)base_point).m_cptr;
      ON_3dVector* plane_normal_ptr = ((On3dVector)plane_normal).m_cptr;
      ON_MassProperties* mp_ptr = mp.m_ptr;
      // The tolerances stay at 1.0e-6 each.
      rc = UnsafeNativeMethods.ON_Curve_AreaMassProperties(m_cptr, base_ptr, plane_normal_ptr, mp_ptr, bArea, bFirstMoments, bSecondMoments, bProductMoments, 1.0e-6, 1.0e-6);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool AreaMassProperties(
      IOn3dPoint base_point,
      IOn3dVector plane_normal,
      ref OnMassProperties mp, [MarshalAs(UnmanagedType.U1)] bool bArea, 
      [MarshalAs(UnmanagedType.U1)] bool bFirstMoments,
      [MarshalAs(UnmanagedType.U1)] bool bSecondMoments, 
      [MarshalAs(UnmanagedType.U1)] bool bProductMoments,
      double rel_tol) {
      // bool AreaMassProperties(
      //          const ON_3dPoint& base_point,
      //          const ON_3dVector& plane_normal,
      //          ON_MassProperties& mp,
      //          bool bArea = true,
      //          bool bFirstMoments = true,
      //          bool bSecondMoments = true,
      //          bool bProductMoments = true,
      //          double rel_tol = ON_INTEGRATION_TOLERANCE ) const;
      bool rc;
      ON_3dPoint* base_ptr = ((On3dPoint)base_point).m_cptr;
      ON_3dVector* plane_normal_ptr = ((On3dVector)plane_normal).m_cptr;
      ON_MassProperties* mp_ptr = mp.m_ptr;
      // abs_tol stays 1.0e-6.
      rc = UnsafeNativeMethods.ON_Curve_AreaMassProperties(m_cptr, base_ptr, plane_normal_ptr, mp_ptr, bArea, bFirstMoments, bSecondMoments, bProductMoments, rel_tol, 1.0e-6);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool AreaMassProperties(
      IOn3dPoint base_point,
      IOn3dVector plane_normal,
      ref OnMassProperties mp, [MarshalAs(UnmanagedType.U1)] bool bArea, 
      [MarshalAs(UnmanagedType.U1)] bool bFirstMoments,
      [MarshalAs(UnmanagedType.U1)] bool bSecondMoments, 
      [MarshalAs(UnmanagedType.U1)] bool bProductMoments,
      double rel_tol, double abs_tol) {
      // bool AreaMassProperties(
      //          const ON_3dPoint& base_point,
      //          const ON_3dVector& plane_normal,
      //          ON_MassProperties& mp,
      //          bool bArea = true,
      //          bool bFirstMoments = true,
      //          bool bSecondMoments = true,
      //          bool bProductMoments = true,
      //          double rel_tol = ON_INTEGRATION_TOLERANCE ) const;
      bool rc;
      ON_3dPoint* base_ptr = ((On3dPoint)base_point).m_cptr;
      ON_3dVector* plane_normal_ptr = ((On3dVector)plane_normal).m_cptr;
      ON_MassProperties* mp_ptr = mp.m_ptr;
      // Every option is forwarded unchanged.
      rc = UnsafeNativeMethods.ON_Curve_AreaMassProperties(m_cptr, base_ptr, plane_normal_ptr, mp_ptr, bArea, bFirstMoments, bSecondMoments, bProductMoments, rel_tol, abs_tol);
      GC.KeepAlive(this);
      return rc;
    }

    #endregion


    #region Dispose
    /// <summary>
    /// This attribute lets a corrupted-state exception raised while tearing down native state be
    /// caught here instead of ending the process unhandled.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
      // The finalizer path skips clearing the fields and goes straight to the base.
      if (A_0) {
        // The typed pointers are cleared before the base frees the native object, so this wrapper
        // holds no address to freed memory once disposal is done.
        try {
          m_ptr = null;
          m_cptr = null;
        }
        finally {
          // It sits in finally so the base always disposes, even if clearing the fields throws.
          base.Dispose( true );
        }
      } else
        base.Dispose( A_0 );
    }
    #endregion Dispose
  }
}
