/*
 * Wraps a native brep region as an OnObject and forwards finiteness, bounding box, mass property
 * and point containment queries to native code. As with the other brep wrappers, the OnObject base
 * and this class hold the same native address under different types, set together by the
 * constructors and SetPointers. Every query goes through m_cptr, so const wraps made by
 * WrapNativePointer can run all of them. Point arguments reach native code as copies made by
 * dereferencing their const pointers.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.BrepRegion for equivalent functionality")]
  public partial class OnBrepRegion : OnObject, IOnBrepRegion
  {
    internal unsafe ON_BrepRegion* m_ptr = null; //non-const pointer to ON_BrepRegion
    internal unsafe ON_BrepRegion* m_cptr = null; //const pointer to ON_BrepRegion

    #region constructors
    /// <summary>
    /// Const wrap: no delete flag reaches the base and m_ptr stays null.
    /// </summary>
    internal unsafe OnBrepRegion(ON_BrepRegion* ptr, Object owner) : base((ON_Object*)ptr, owner)
    {
      bool success = false;
      try
      {
        this.m_cptr = ptr;
        this.m_ptr = null;
        success = true;
      }
      finally
      {
        // success becomes true only after both fields are set, so the base is disposed only if an
        // assignment throws.
        if (!success)
          base.Dispose(true);
      }
    }
 
 
    /// <summary>
    /// handleDelete is forwarded to OnObject, which holds the delete flag for this type.
    /// </summary>
    internal unsafe OnBrepRegion(ON_BrepRegion* ptr, [MarshalAs(UnmanagedType.I1)] bool handleDelete, Object owner) : base((ON_Object*)ptr, handleDelete, owner)
    {
      bool success = false;
      try
      {
        this.m_ptr = ptr;
        this.m_cptr = ptr;
        success = true;
      }
      finally
      {
        if (!success)
          base.Dispose(true);
      }
    }
    #endregion

    #region internals
    internal unsafe void SetPointers(ON_BrepRegion* cptr, ON_BrepRegion* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
      // Base fields are cast to ON_Object* so both layers keep addressing one native region.
      base.m_cptr = (ON_Object*)cptr;
      base.m_ptr = (ON_Object*)ptr;
    }

    /// <summary>
    /// A zero pointer gives null; isConst true drops the doDelete request.
    /// </summary>
    public static unsafe OnBrepRegion WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool isConst, [MarshalAs(UnmanagedType.I1)] bool doDelete, Object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepRegion((ON_BrepRegion*)ptr.ToPointer(), owner);
      
      return new OnBrepRegion((ON_BrepRegion*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnBrepRegion WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool isConst, [MarshalAs(UnmanagedType.I1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepRegion((ON_BrepRegion*)ptr.ToPointer(), null);
      
      return new OnBrepRegion((ON_BrepRegion*)ptr.ToPointer(), doDelete, null);
    }
    #endregion

    #region internals
    private unsafe void ReleasePointers()
    {
      this.m_ptr = null;
      this.m_cptr = null;
    }
    #endregion

    #region methods
    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool IsFinite()
    {
      bool rc = UnsafeNativeMethods.ON_BrepRegion_IsFinite(this.m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe IOnBoundingBox BoundingBox()
    {
      ON_BoundingBox* rc  = UnsafeNativeMethods.ON_BrepRegion_BoundingBox(this.m_cptr);
      GC.KeepAlive(this);
      // The returned native pointer is wrapped with this region passed as its owner argument.
      return new OnBoundingBox(rc, this );
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool AreaMassProperties(ref OnMassProperties mp, [MarshalAs(UnmanagedType.I1)]bool bArea, [MarshalAs(UnmanagedType.I1)]bool bFirstMoments, [MarshalAs(UnmanagedType.I1)]bool bSecondMoments, [MarshalAs(UnmanagedType.I1)]bool bProductMoments, double rel_tol, double abs_tol)
    {
      bool rc;
      // The native call receives mp's non-const pointer; the ref parameter itself is never
      // reassigned, so the caller keeps the same mp object.
      ON_MassProperties* remember_mp1 = mp.m_ptr;
      {
      // The four flags choose which quantities to compute, the tolerances pass straight through,
      // and the native bool is returned unchanged.
      rc = UnsafeNativeMethods.ON_BrepRegion_AreaMassProperties(this.m_cptr,
                                          remember_mp1,
                                          bArea,
                                          bFirstMoments,
                                          bSecondMoments,
                                          bProductMoments,
                                          rel_tol,
                                          abs_tol);
      }
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool VolumeMassProperties(ref OnMassProperties mp, [MarshalAs(UnmanagedType.I1)]bool bVolume, [MarshalAs(UnmanagedType.I1)]bool bFirstMoments, [MarshalAs(UnmanagedType.I1)]bool bSecondMoments, [MarshalAs(UnmanagedType.I1)]bool bProductMoments, On3dPoint base_point, double rel_tol, double abs_tol)
    {
      bool rc;
      ON_MassProperties* remember_mp1 = mp.m_ptr;
      // Only the const pointer of base_point is needed, since the point is copied by value into the call.
      ON_3dPoint* remember_base_point2 = base_point.m_cptr;
      {
      // Takes the same path as AreaMassProperties, with the base point added as a value argument.
      rc = UnsafeNativeMethods.ON_BrepRegion_VolumeMassProperties(this.m_cptr,
                                          remember_mp1,
                                          bVolume,
                                          bFirstMoments,
                                          bSecondMoments,
                                          bProductMoments,
                                          *remember_base_point2,
                                          rel_tol,
                                          abs_tol);
      }
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.I1)]
    public unsafe bool IsPointInside(IOn3dPoint P, double tolerance, [MarshalAs(UnmanagedType.I1)]bool bStrictlyInside)
    {
      bool rc;
      // P must be an On3dPoint: any other IOn3dPoint makes the cast throw InvalidCastException,
      // and a null P throws NullReferenceException on the field read.
      ON_3dPoint* remember_P = ((On3dPoint)P).m_cptr;
      {
      // Dereferencing remember_P copies the point into the call, so the native side gets a value,
      // not the caller's point.
      rc = UnsafeNativeMethods.ON_BrepRegion_IsPointInside(this.m_cptr,
                                          *remember_P,
                                          tolerance,
                                          bStrictlyInside);
      }
      GC.KeepAlive(this);
      return rc;
    }

    #endregion
    
    #region overrides
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.I1)]bool isDisposing)
    {
      // Only the explicit path clears the region pointers; base disposal runs in the finally
      // either way.
      if (isDisposing)
      {
        try
        {
          this.m_ptr = null;
          this.m_cptr = null;
        }
        finally
        {
          base.Dispose(isDisposing);
        }
      }
      else
        base.Dispose(isDisposing);
    }
    #endregion
  }
}
