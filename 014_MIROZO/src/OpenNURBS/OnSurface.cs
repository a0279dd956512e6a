using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

using MIROZO.OpenNURBS.ValueTypes;
using Rhino.Runtime.InteropWrappers;
#pragma warning disable 1591

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Do not use. Deprecated. Use Rhino.Geometry.Surface for equivalent functionality.
  /// </summary>
  [Obsolete("See Rhino.Geometry.Surface for equivalent functionality")]
  public partial class OnSurface : OnGeometry, IOnSurface
  {
    /// <summary>
    /// If this body throws, the finally block disposes the base so no half-built wrapper keeps
    /// native state.
    /// </summary>
    protected unsafe OnSurface(ValueType s) : base(s)
    {
      bool createSucceeded = false;
      try
      {
        m_ptr = null;
        NativeConstPointer = null;
        createSucceeded = true;
      }
      finally
      {
        if (!createSucceeded)
          base.Dispose(true);
      }
    }

    internal unsafe ON_Surface* m_ptr;
    internal unsafe ON_Surface* NativeConstPointer;

    /// <summary>
    /// The base class keeps its own copy of the pointers, so both levels must be updated together
    /// or they would disagree.
    /// </summary>
    internal unsafe void SetPointers(ON_Surface* cptr, ON_Surface* ptr)
    {
      NativeConstPointer = cptr;
      m_ptr = ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// When isConst is true, doDelete is ignored, and the surface can only be read
    /// through NativeConstPointer.
    /// </summary>
    public static unsafe OnSurface WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (IntPtr.Zero == ptr)
        return null;
      return isConst
               ? new OnSurface((ON_Surface*) ptr.ToPointer(), owner)
               : new OnSurface((ON_Surface*) ptr.ToPointer(), doDelete, owner);
    }
    public static unsafe OnSurface WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (IntPtr.Zero == ptr)
        return null;
      return isConst
               ? new OnSurface((ON_Surface*)ptr.ToPointer(), null)
               : new OnSurface((ON_Surface*)ptr.ToPointer(), doDelete, null);
    }

    private unsafe void ReleasePointers()
    {
      m_ptr = null;
      NativeConstPointer = null;
    }
    /// <summary>
    /// The default tolerance is 2^-32, a value tight enough that only a surface that is almost
    /// exactly a sphere qualifies.
    /// </summary>
    public OnSphere IsSphere()
    {
      return IsSphere(2.3283064365386963e-10);
    }

    /// <summary>
    /// Uses the same 2^-32 default tolerance as IsSphere.
    /// </summary>
    public OnCylinder IsCylinder()
    {
      return IsCylinder(2.3283064365386963e-10);
    }

    public OnCone IsCone()
    {
      return IsCone(2.3283064365386963e-10);
    }

    public OnTorus IsTorus()
    {
      return IsTorus(2.3283064365386963e-10);
    }

    /// <summary>
    /// Determine if the surface at a parameter (u,v) is singular. Examples of singular points include
    /// the poles of a sphere, cone, or bi-cubic patch.
    /// </summary>
    /// <param name="s">The u parameter coordinate</param>
    /// <param name="t">The v parameter coordinate</param>
    /// <returns>
    /// True if the surface is a singular point, otherwise False
    /// </returns>
    public unsafe bool IsAtSingularity(double s, double t)
    {
      // This overload asks for an exact singularity test.
      bool rc = Module1.kkn(NativeConstPointer, s, t, true);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool IsAtSingularity(double s, double t, bool bExact )
    {
      bool rc = Module1.kkn(NativeConstPointer, s, t, bExact );
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int IsAtSeam(double s, double t)
    {
      // Forwards the native result unchanged, as an int rather than a bool.
      int rc = Module1.kkm(NativeConstPointer, s, t );
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// The frame is written in place through its native pointer, so the caller's OnPlane must
    /// already wrap a valid native plane.
    /// </summary>
    public unsafe bool FrameAt(double u, double v, ref OnPlane frame)
    {
      bool rc = true;

      ON_Plane* pframe = frame.m_ptr;
      // Comparing against true turns the native result into a plain bool.
      rc = rc == Module1.kkj(NativeConstPointer, u, v, pframe);

      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// Quadrant 0 is passed, so the evaluation side at a singularity is left to the native default.
    /// </summary>
    public unsafe bool EvPoint(double u, double v, ref On3dPoint point)
    {
      bool rc;

      ON_3dPoint* ppoint = point.m_ptr;
      // The result is written through the point's native pointer, so the managed point must
      // already wrap valid native storage.
      rc = Module1.kki(NativeConstPointer, u, v, ppoint, 0, null);

      GC.KeepAlive(this);
      // Normalizes the native result to a canonical true or false.
      rc = (bool)rc ? true : false;
      return rc;
    }

    /// <summary>
    /// quadrant chooses which side of a singularity or seam the surface is evaluated from.
    /// </summary>
    public unsafe bool EvPoint(double u, double v, ref On3dPoint point, int quadrant )
    {
      bool rc;

      ON_3dPoint* ppoint = point.m_ptr;
      rc = Module1.kki(NativeConstPointer, u, v, ppoint, quadrant, null);

      GC.KeepAlive(this);
      rc = (bool)rc ? true : false;
      return rc;
    }

    /// <summary>
    /// point, du and dv are all written in place, and each must already wrap valid native storage.
    /// </summary>
    public unsafe bool Ev1Der(double u, double v, ref On3dPoint point, ref On3dVector du, ref On3dVector dv)
    {
      bool rc;

      ON_3dPoint* ppoint = point.m_ptr;
      ON_3dVector* pdu = du.m_ptr;
      ON_3dVector* pdv = dv.m_ptr;
      rc = Module1.kkh(NativeConstPointer, u, v, ppoint, pdu, pdv, 0, null);

      GC.KeepAlive(this);
      rc = (bool)rc ? true : false;
      return rc;
    }

    public unsafe bool Ev1Der(double u, double v, ref On3dPoint point, ref On3dVector du, ref On3dVector dv, int quadrant )
    {
      bool rc;

      ON_3dPoint* ppoint = point.m_ptr;
      ON_3dVector* pdu = du.m_ptr;
      ON_3dVector* pdv = dv.m_ptr;
      rc = Module1.kkh(NativeConstPointer, u, v, ppoint, pdu, pdv, quadrant, null);

      GC.KeepAlive(this);
      rc = (bool)rc ? true : false;
      return rc;
    }

    /// <summary>
    /// All six outputs are written through their native pointers, and none of them may be empty
    /// wrappers.
    /// </summary>
    public unsafe bool Ev2Der(double u, double v, ref On3dPoint point, ref On3dVector du, ref On3dVector dv, ref On3dVector duu, ref On3dVector duv, ref On3dVector dvv)
    {
      bool rc;

      ON_3dPoint* ppoint = point.m_ptr;
      ON_3dVector* pdu = du.m_ptr;
      ON_3dVector* pdv = dv.m_ptr;
      ON_3dVector* pduu = duu.m_ptr;
      ON_3dVector* pduv = duv.m_ptr;
      ON_3dVector* pdvv = dvv.m_ptr;
      rc = Module1.kkg(NativeConstPointer, u, v, ppoint, pdu, pdv, pduu, pduv, pdvv, 0, null);

      GC.KeepAlive(this);
      rc = (bool)rc ? true : false;
      return rc;
    }

    public unsafe bool Ev2Der(double u, double v, ref On3dPoint point, ref On3dVector du, ref On3dVector dv, ref On3dVector duu, ref On3dVector duv, ref On3dVector dvv, int quadrant)
    {
      bool rc;

      ON_3dPoint* ppoint = point.m_ptr;
      ON_3dVector* pdu = du.m_ptr;
      ON_3dVector* pdv = dv.m_ptr;
      ON_3dVector* pduu = duu.m_ptr;
      ON_3dVector* pduv = duv.m_ptr;
      ON_3dVector* pdvv = dvv.m_ptr;
      rc = Module1.kkg(NativeConstPointer, u, v, ppoint, pdu, pdv, pduu, pduv, pdvv, quadrant, null);

      GC.KeepAlive(this);
      rc = (bool)rc ? true : false;
      return rc;
    }

    /// <summary>
    /// <para>Evaluates 1st derivative information at a point inside the nurbs surface.</para>
    /// <para>If the surface is singular at the evaluation point, the quadrant parameter
    /// identifies the direction from which the surface is to be evaluated 
    /// in the neighborhood of the singularity.</para>
    /// </summary>
    /// <param name="u">Evaluation parameter</param>
    /// <param name="v">Evaluation parameter</param>
    /// <param name="point">Value of the point at (u, v)</param>
    /// <param name="du">Value of the 1st partial derivative in the u direction at (u, v)</param>
    /// <param name="dv">Value of the 1st partial derivative in the v direction at (u, v)</param>
    /// <returns>True if successful, False otherwise</returns>
    [return:MarshalAs(UnmanagedType.U1)]
    public bool Evaluate1stDerivative(double u, double v, out Point3d point, out Vector3d du, out Vector3d dv)
    {
      // Uses the NE quadrant by default, so at a singular point the surface is evaluated from that
      // side.
      return Evaluate1stDerivative(u, v, out point, out du, out dv, IOnSurface.EvaluateQuadrant.NE_quadrant);
    }

    /// <summary>
    /// <para>Evaluates 2nd derivatives information at a point inside the nurbs surface.</para>
    /// <para>If the surface is singular at the evaluation point, the quadrant parameter
    /// identifies the direction from which the surface is to be evaluated
    /// in the neighborhood of the singularity.</para>
    /// </summary>
    /// <param name="u">Evaluation parameter</param>
    /// <param name="v">Evaluation parameter</param>
    /// <param name="point">Value of the point at (u, v)</param>
    /// <param name="du">Value of the 1st partial derivative in the u direction at (u, v)</param>
    /// <param name="dv">Value of the 1st partial derivative in the v direction at (u, v)</param>
    /// <param name="duu">Value of the 2nd partial derivative in the u direction at (u, v)</param>
    /// <param name="duv">Value of the mixed partial derivative (once in the u, once in the v direction) at (u, v)</param>
    /// <param name="dvv">Value of the 2nd partial derivative in the v direction at (u, v)</param>
    /// <returns>True if successful, False otherwise</returns>
    [return:MarshalAs(UnmanagedType.U1)]
    public bool Evaluate2ndDerivative(double u, double v, out Point3d point, out Vector3d du, out Vector3d dv, out Vector3d duu, out Vector3d duv, out Vector3d dvv)
    {
      return Evaluate2ndDerivative(u, v, out point, out du, out dv, out duu, out duv, out dvv, IOnSurface.EvaluateQuadrant.NE_quadrant);
    }

    /// <summary>
    /// <para>Evaluates 3rd derivatives information at a point inside the nurbs surface.</para>
    /// <para>If the surface is singular at the evaluation point, the quadrant parameter
    /// identifies the direction from which the surface is to be evaluated
    /// in the neighborhood of the singularity.</para>
    /// </summary>
    /// <param name="u">Evaluation parameter</param>
    /// <param name="v">Evaluation parameter</param>
    /// <param name="point">Value of the point at (u, v)</param>
    /// <param name="du">Value of the 1st partial derivative in the u direction at (u, v)</param>
    /// <param name="dv">Value of the 1st partial derivative in the v direction at (u, v)</param>
    /// <param name="duu">Value of the 2nd partial derivative in the u direction at (u, v)</param>
    /// <param name="duv">Value of the mixed partial derivative (once in the u, once in the v direction) at (u, v)</param>
    /// <param name="dvv">Value of the 2nd partial derivative in the v direction at (u, v)</param>
    /// <param name="duuu">Value of the 3rd partial derivative in the u direction at (u, v)</param>
    /// <param name="duuv">Value of the 3rd mixed partial derivative (twice in the u, once in the v direction) at (u, v)</param>
    /// <param name="duvv">Value of the 3rd mixed partial derivative (once in the u, twice in the v direction) at (u, v)</param>
    /// <param name="dvvv">Value of the 3rd partial derivative in the v direction at (u, v)</param>
    /// <returns>True if successful, False otherwise</returns>
    [return:MarshalAs(UnmanagedType.U1)]
    public bool Evaluate3rdDerivative(double u, double v, out Point3d point, out Vector3d du, out Vector3d dv, out Vector3d duu, out Vector3d duv, out Vector3d dvv, out Vector3d duuu, out Vector3d duuv, out Vector3d duvv, out Vector3d dvvv)
    {
      return Evaluate3rdDerivative(u, v, out point, out du, out dv, out duu, out duv, out dvv, out duuu, out duuv, out duvv, out dvvv, IOnSurface.EvaluateQuadrant.NE_quadrant);
    }

    /// <summary>
    /// Evaluates normal information at a point inside the nurbs surface.
    /// </summary>
    /// <returns>
    /// A boolean value that signals outcome
    /// </returns>
    public unsafe bool EvNormal(double u, double v, ref On3dPoint point, ref On3dVector du, ref On3dVector dv, ref On3dVector normal)
    {
      // Quadrant 0 is passed to the native call.
      bool rc;

      ON_3dPoint* ppoint = point.m_ptr;
      ON_3dVector* pdu = du.m_ptr;
      ON_3dVector* pdv = dv.m_ptr;
      ON_3dVector* pnormal = normal.m_ptr;
      rc = Module1.kkf(NativeConstPointer, u, v, ppoint, pdu, pdv, pnormal, 0, null);

      GC.KeepAlive(this);
      rc = (bool)rc ? true : false;
      return rc;
    }

    /// <summary>
    /// <para>Evaluates normal information at a point inside the nurbs surface.</para>
    /// <para>If the surface is singular at the evaluation point, the quadrant parameter
    /// identifies the direction from which the surface is to be evaluated 
    /// in the neighborhood of the singularity.</para>
    /// </summary>
    /// <returns>
    /// A boolean value that signals outcome
    /// </returns>
    public unsafe bool EvNormal(double u, double v, ref On3dPoint point, ref On3dVector du, ref On3dVector dv, ref On3dVector normal, int quadrant)
    {
      bool rc;

      ON_3dPoint* ppoint = point.m_ptr;
      ON_3dVector* pdu = du.m_ptr;
      ON_3dVector* pdv = dv.m_ptr;
      ON_3dVector* pnormal = normal.m_ptr;
      rc = Module1.kkf(NativeConstPointer, u, v, ppoint, pdu, pdv, pnormal, quadrant, null);

      GC.KeepAlive(this);
      rc = (bool)rc ? true : false;
      return rc;
    }

    /// <summary>
    /// Evaluates normal information at a point inside the nurbs surface.
    /// </summary>
    /// <returns>
    /// A boolean value that signals outcome
    /// </returns>
    public unsafe bool EvNormal(double u, double v, ref On3dVector normal)
    {
      // This overload fills only the normal, with quadrant 0.
      bool rc;

      ON_3dVector* pnormal = normal.m_ptr;
      rc = Module1.kkf(NativeConstPointer, u, v, pnormal, 0, null);

      GC.KeepAlive(this);
      rc = (bool)rc ? true : false;
      return rc;
    }
 
    /// <summary>
    /// Evaluates normal information at a point inside the nurbs surface.
    /// </summary>
    /// <returns>
    /// A boolean value that signals outcome
    /// </returns>
    public unsafe bool EvNormal(double u, double v, ref On3dVector normal, int quadrant)
    {
      bool rc;

      ON_3dVector* pnormal = normal.m_ptr;
      rc = Module1.kkf(NativeConstPointer, u, v, pnormal, quadrant, null);

      GC.KeepAlive(this);
      rc = (bool)rc ? true : false;
      return rc;
    }

    /// <summary>
    /// Evaluates normal information at a point inside the nurbs surface.
    /// </summary>
    /// <returns>
    /// A boolean value that signals outcome
    /// </returns>
    public unsafe bool EvNormal(double u, double v, ref On3dPoint point, ref On3dVector normal)
    {
      bool rc;

      ON_3dPoint* ppoint = point.m_ptr;
      ON_3dVector* pnormal = normal.m_ptr;
      rc = Module1.kkf(NativeConstPointer, u, v, ppoint, pnormal, 0, null);

      GC.KeepAlive(this);
      rc = (bool)rc ? true : false;
      return rc;
    }

    /// <summary>
    /// Evaluates normal information at a point inside the nurbs surface.
    /// </summary>
    /// <returns>
    /// A boolean value that signals outcome
    /// </returns>
    public unsafe bool EvNormal(double u, double v, ref On3dPoint point, ref On3dVector normal, int quadrant)
    {
      bool rc;

      ON_3dPoint* ppoint = point.m_ptr;
      ON_3dVector* pnormal = normal.m_ptr;
      rc = Module1.kkf(NativeConstPointer, u, v, ppoint, pnormal, quadrant, null);

      GC.KeepAlive(this);
      rc = (bool)rc ? true : false;
      return rc;
    }

    /// <summary>
    /// Computes every moment kind, with relative and absolute tolerances of 1e-6.
    /// </summary>
    public unsafe bool AreaMassProperties(ref OnMassProperties mp)
    {
      bool rc;

      ON_MassProperties* pmp = mp.m_ptr;
      // The shorter overloads fill in true for omitted flags and 1e-6 for omitted tolerances.
      rc = Module1.kkb(NativeConstPointer, pmp, true, true, true, true, 1e-06, 1e-06);

      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool AreaMassProperties(ref OnMassProperties mp, bool bArea)
    {
      bool rc;

      ON_MassProperties* pmp = mp.m_ptr;
      rc = Module1.kkb(NativeConstPointer, pmp, bArea, true, true, true, 1e-06, 1e-06);

      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool AreaMassProperties(ref OnMassProperties mp, bool bArea, bool bFirstMoments)
    {
      bool rc;

      ON_MassProperties* pmp = mp.m_ptr;
      rc = Module1.kkb(NativeConstPointer, pmp, bArea, bFirstMoments, true, true, 1e-06, 1e-06);

      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool AreaMassProperties(ref OnMassProperties mp, bool bArea, bool bFirstMoments, bool bSecondMoments)
    {
      bool rc;

      ON_MassProperties* pmp = mp.m_ptr;
      rc = Module1.kkb(NativeConstPointer, pmp, bArea, bFirstMoments, bSecondMoments, true, 1e-06, 1e-06);

      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool AreaMassProperties(ref OnMassProperties mp, bool bArea, bool bFirstMoments, bool bSecondMoments, bool bProductMoments)
    {
      bool rc;

      ON_MassProperties* pmp = mp.m_ptr;
      rc = Module1.kkb(NativeConstPointer, pmp, bArea, bFirstMoments, bSecondMoments, bProductMoments, 1e-06, 1e-06);

      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool AreaMassProperties( ref OnMassProperties mp, bool bArea, bool bFirstMoments, bool bSecondMoments, bool bProductMoments, double rel_tol)
    {
      bool rc;

      ON_MassProperties* pmp = mp.m_ptr;
      rc = Module1.kkb(NativeConstPointer, pmp, bArea, bFirstMoments, bSecondMoments, bProductMoments, rel_tol, 1e-06);

      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool AreaMassProperties(ref OnMassProperties mp, bool bArea, bool bFirstMoments, bool bSecondMoments, bool bProductMoments, double rel_tol, double abs_tol)
    {
      bool rc;

      ON_MassProperties* pmp = mp.m_ptr;
      rc = Module1.kkb(NativeConstPointer, pmp, bArea, bFirstMoments, bSecondMoments, bProductMoments, rel_tol, abs_tol);

      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// The base point is read through its const pointer and copied by value, so the point itself is
    /// left unchanged. base_point must be an On3dPoint, or the cast throws.
    /// </summary>
    public unsafe bool VolumeMassProperties(ref OnMassProperties mp, bool bVolume, bool bFirstMoments, bool bSecondMoments, bool bProductMoments, IOn3dPoint base_point)
    {
      bool rc;

      ON_MassProperties* pmp = mp.m_ptr;
      ON_3dPoint* pbase_point = ((On3dPoint)base_point).m_cptr;
      // The tolerances default to 1e-6, the same as in the area overloads.
      rc = Module1.kka(NativeConstPointer, pmp, bVolume, bFirstMoments, bSecondMoments, bProductMoments, *pbase_point, 1e-06, 1e-06);

      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool VolumeMassProperties(ref OnMassProperties mp, bool bVolume, bool bFirstMoments, bool bSecondMoments, bool bProductMoments, IOn3dPoint base_point, double rel_tol)
    {
      bool rc;

      ON_MassProperties* pmp = mp.m_ptr;
      ON_3dPoint* pbase_point = ((On3dPoint)base_point).m_cptr;
      rc = Module1.kka(NativeConstPointer, pmp, bVolume, bFirstMoments, bSecondMoments, bProductMoments, *pbase_point, rel_tol, 1e-06);

      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool VolumeMassProperties(ref OnMassProperties mp, bool bVolume, bool bFirstMoments, bool bSecondMoments, bool bProductMoments, IOn3dPoint base_point, double rel_tol, double abs_tol)
    {
      bool rc;

      ON_MassProperties* pmp = mp.m_ptr;
      ON_3dPoint* pbase_point = ((On3dPoint)base_point).m_cptr;
      rc = Module1.kka(NativeConstPointer, pmp, bVolume, bFirstMoments, bSecondMoments, bProductMoments, *pbase_point, rel_tol, abs_tol);

      GC.KeepAlive(this);
      return rc;
    }



    #region IDisposable (In C++ parlance, a destructor)
    /// <summary>
    /// Native faults during teardown are routed to this handler instead of being left unhandled.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool A_0)
    {
      if (A_0)
      {
        // The finally block ensures the base disposal always runs, even when the return happens
        // inside the try.
        try
        {
          // Always sets member pointers to IntPtr.Zero
          m_ptr = null;
          NativeConstPointer = null;
          return;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      
      // The finalizer path hands off directly to the base class and does not clear the pointers
      // here.
      base.Dispose(false);
    }
    #endregion
  }
}
