/*
 * Wraps a native viewport for managed callers, holding a read-only and a writable native pointer.
 * Both pointers are set together through SetPointers and cleared on construction failure and on
 * disposal. Each query method passes the read-only pointer to a native function, along with
 * pointers taken from the caller's point, vector, plane, box, line or transform wrappers. The
 * native function writes its results into those objects, and the method returns the native status
 * or value. Every native call is followed by GC.KeepAlive so the wrapper stays reachable until the
 * call has returned.
 */
using System;
using System.Runtime.ExceptionServices;
using MIROZO.OpenNURBS;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.DocObjects.ViewportInfo for equivalent functionality")]
  public partial class OnViewport : OnGeometry, IOnViewport
  {
    /// <summary>
    /// Writable native pointer; none of the query methods below read it.
    /// </summary>
    internal unsafe ON_Viewport* m_ptr;
    /// <summary>
    /// Read-only native pointer that every query method passes to native code; null until
    /// SetPointers runs.
    /// </summary>
    internal unsafe ON_Viewport* m_cptr;

    /// <summary>
    /// Base-class construction path; both pointers start null and are filled in later through
    /// SetPointers.
    /// </summary>
    protected OnViewport(ValueType s)
      : base(s)
    {
      bool constructed = false;
      try
      {
        unsafe
        {
          m_ptr = null;
          m_cptr = null;
        }
        constructed = true;
      }
      finally
      {
        // The flag is still false only if the try block threw, so the base part is released before
        // the exception leaves the constructor.
        if (!constructed)
          base.Dispose(true);
      }
    }

    internal unsafe void SetPointers(ON_Viewport* cptr, ON_Viewport* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      // The same two pointers, cast to the geometry base type, go to the base class so its own
      // calls see the same native object.
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// Returns null for a zero pointer instead of wrapping it. A const wrapper passes null as the
    /// writable pointer and ignores doDelete, so it never frees the native viewport.
    /// </summary>
    public static OnViewport WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      unsafe
      {
        if (ptr == IntPtr.Zero)
          return null;
        if (isConst)
          return new OnViewport((ON_Viewport*)ptr.ToPointer(), owner);

        return new OnViewport((ON_Viewport*)ptr.ToPointer(), doDelete, owner);
      }
    }

    /// <summary>
    /// Behaves like the overload above with a null owner.
    /// </summary>
    public static OnViewport WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
     unsafe
    {
     if (ptr == IntPtr.Zero)
       return null;
     if (isConst)
       return new OnViewport((ON_Viewport*)ptr.ToPointer(), null);

     return new OnViewport((ON_Viewport*)ptr.ToPointer(), doDelete, null);
    }
  }

    /// <summary>
    /// Hides the base member of the same name and only resets this class's two pointers.
    /// </summary>
    new private void EmptyConstructor()
    {
      unsafe
      {
        m_ptr = null;
        m_cptr = null;
      }
    }

    public bool IsValidCamera()
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_IsValidCamera(m_cptr); }
      // Keeps this wrapper reachable until the native call has returned, so it cannot be collected
      // or finalized while m_cptr is still in use; every method below follows the same pattern.
      GC.KeepAlive(this);
      return rc;
    }
    public bool IsValidFrustum()
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_IsValidFrustum(m_cptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public IOn.view_projection Projection()
    {
      IOn.view_projection rc;
      // The native integer is cast straight to the enum, with no range check.
      unsafe { rc = (IOn.view_projection)UnsafeNativeMethods.ON_Viewport_Projection(m_cptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public bool GetCameraFrame(out On3dPoint camera_location, out On3dVector camera_x, out On3dVector camera_y, out On3dVector camera_z)
    {
      // Fresh objects are created before the call, so the out parameters are always assigned even
      // when native code returns false; native code writes into them through their pointers.
      camera_location = new On3dPoint();
      camera_x = new On3dVector();
      camera_y = new On3dVector();
      camera_z = new On3dVector();
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetCameraFrame(m_cptr, camera_location.m_ptr, camera_x.m_ptr, camera_y.m_ptr, camera_z.m_ptr); }
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Gives the same result as the overload below with bGrowBox set to 0. cambox is filled in
    /// place through its pointer, so it must not be null; the ref references themselves are never
    /// reassigned.
    /// </summary>
    public bool GetCameraExtents(ref On3dPoint center, double radius, ref OnBoundingBox cambox)
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetCameraExtents(m_cptr, center.m_ptr, radius, cambox.m_ptr, 0); }
      GC.KeepAlive(this);
      return rc;
    }
    public bool GetCameraExtents(ref On3dPoint center, double radius, ref OnBoundingBox cambox, int bGrowBox)
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetCameraExtents(m_cptr, center.m_ptr, radius, cambox.m_ptr, bGrowBox); }
      GC.KeepAlive(this);
      return rc;
    }
    public bool GetCameraExtents(IOnBoundingBox worldbbox, ref OnBoundingBox cambbox)
    {
      bool rc;
      // worldbbox must be an OnBoundingBox at run time; any other IOnBoundingBox implementation
      // throws InvalidCastException here, before native code runs.
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetCameraExtents2(m_cptr, ((OnBoundingBox)worldbbox).m_cptr, cambbox.m_ptr, 0); }
      GC.KeepAlive(this);
      return rc;
    }
    public bool GetCameraExtents(IOnBoundingBox worldbbox, ref OnBoundingBox cambbox, int bGrowBox)
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetCameraExtents2(m_cptr, ((OnBoundingBox)worldbbox).m_cptr, cambbox.m_ptr, bGrowBox); }
      GC.KeepAlive(this);
      return rc;
    }
    public bool GetFrustumCenter(ref On3dPoint center)
    {
      // Unlike the methods around it, this replaces the caller's reference with a new point before
      // the call. The result therefore lands in the new object, and the object passed in is left
      // untouched.
      On3dPoint c = new On3dPoint();
      center = c;
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetFrustumCenter(m_cptr, c.m_ptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public double FrustumLeft()
    {
      double rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_FrustumLeft(m_cptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public double FrustumRight()
    {
      double rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_FrustumRight(m_cptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public double FrustumBottom()
    {
      double rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_FrustumBottom(m_cptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public double FrustumTop()
    {
      double rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_FrustumTop(m_cptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public double FrustumNear()
    {
      double rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_FrustumNear(m_cptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public double FrustumFar()
    {
      double rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_FrustumFar(m_cptr); }
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// The plane is written through its existing pointer, so near_plane must be non-null, or
    /// NullReferenceException is thrown before the native call; the other plane, rectangle and line
    /// getters below share this rule.
    /// </summary>
    public bool GetNearPlane(ref OnPlane near_plane)
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetNearPlane2(m_cptr, near_plane.m_ptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public bool GetFarPlane(ref OnPlane far_plane)
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetFarPlane2(m_cptr, far_plane.m_ptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public bool GetFrustumLeftPlane(ref OnPlane left_plane)
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetFrustumLeftPlane2(m_cptr, left_plane.m_ptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public bool GetFrustumRightPlane(ref OnPlane right_plane)
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetFrustumRightPlane2(m_cptr, right_plane.m_ptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public bool GetFrustumBottomPlane(ref OnPlane bottom_plane)
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetFrustumBottomPlane2(m_cptr, bottom_plane.m_ptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public bool GetFrustumTopPlane(ref OnPlane top_plane)
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetFrustumTopPlane2(m_cptr, top_plane.m_ptr); }
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// The four corners are written into the caller's existing point objects, so all four must be
    /// non-null.
    /// </summary>
    public bool GetNearRect(ref On3dPoint left_bottom, ref On3dPoint right_bottom, ref On3dPoint left_top, ref On3dPoint right_top)
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetNearRect(m_cptr, left_bottom.m_ptr, right_bottom.m_ptr, left_top.m_ptr, right_top.m_ptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public bool GetFarRect(ref On3dPoint left_bottom, ref On3dPoint right_bottom, ref On3dPoint left_top, ref On3dPoint right_top)
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetFarRect(m_cptr, left_bottom.m_ptr, right_bottom.m_ptr, left_top.m_ptr, right_top.m_ptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public bool GetXform(IOn.coordinate_system srcCS, IOn.coordinate_system destCS, ref OnXform matrix)
    {
      bool rc;
      // Both enum values reach native code as their underlying integers.
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetXform(m_cptr, (int)srcCS, (int)destCS, matrix.m_ptr); }
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// screenx and screeny are doubles, unlike the integer screen coordinates taken by
    /// GetDollyCameraVector.
    /// </summary>
    public bool GetFrustumLine(double screenx, double screeny, ref OnLine world_line)
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetFrustumLine(m_cptr, screenx, screeny, world_line.m_ptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public bool GetDollyCameraVector(int screen_x0, int screen_y0, int screen_x1, int screen_y1, double proj_plane_dist, ref On3dVector dolly_vector)
    {
      bool rc;
      // The two screen points and proj_plane_dist are forwarded unchanged, and the result is
      // written into dolly_vector's existing object.
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_GetDollyCameraVector(m_cptr, screen_x0, screen_y0, screen_x1, screen_y1, proj_plane_dist, dolly_vector.m_ptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public bool ClipModXformIsIdentity()
    {
      bool rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_ClipModXformIsIdentity(m_cptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public double PerspectiveMinNearOverFar()
    {
      double rc;
      // The native value is returned as is; nothing here checks the projection first.
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_PerspectiveMinNearOverFar(m_cptr); }
      GC.KeepAlive(this);
      return rc;
    }
    public double PerspectiveMinNearDist()
    {
      double rc;
      unsafe { rc = UnsafeNativeMethods.ON_Viewport_PerspectiveMinNearDist(m_cptr); }
      GC.KeepAlive(this);
      return rc;
    }

    [HandleProcessCorruptedStateExceptions]
    override protected void Dispose(bool A_0)
    {
      // With A_0 true the pointers are cleared first, and the finally block ensures base disposal
      // still runs if that step throws. With A_0 false only the base runs, and the pointers are
      // left as they are.
      if (A_0)
      {
        try
        {
          unsafe
          {
            m_ptr = null;
            m_cptr = null;
          }
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
