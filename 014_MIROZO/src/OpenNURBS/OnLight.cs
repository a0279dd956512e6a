/*
 * Wraps a native light and exposes its enabled state, style, kind, coordinate system, transform,
 * power values, spot settings, shadow intensity, index and name. The protected constructor passes
 * a value-type argument to the geometry base and leaves both pointers null; SetPointers attaches
 * the native light later and forwards it up the chain. Bool results are normalised by comparing
 * the native value with true, and enum results are cast by numeric value. Every method calls
 * GC.KeepAlive after its native call.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// See Rhino.Geometry.Light for equivalent functionality
  /// </summary>
  [Obsolete("See Rhino.Geometry.Light for equivalent functionality")]
  public partial class OnLight : OnGeometry, IOnLight
  {
    internal unsafe ON_Light* m_ptr;
    internal unsafe ON_Light* m_cptr;

    /// <summary>
    /// Both typed pointers start null; SetPointers is what attaches the native light that every
    /// method reads through m_cptr.
    /// </summary>
    protected unsafe OnLight( System.ValueType s ) : base(s)
    {
      bool success = false;
      try
      {
        m_ptr = null;
        m_cptr = null;
        success = true;
      }
      finally
      {
        if (!success)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Hands the pair to the geometry base's SetPointers instead of writing base fields directly as
    /// the object-derived wrappers do.
    /// </summary>
    internal unsafe void SetPointers(ON_Light* cptr, ON_Light* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// Zero pointer gives null; isConst picks the const constructor and drops doDelete.
    /// </summary>
    public static unsafe OnLight WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      else if (isConst)
        return new OnLight((ON_Light*)ptr.ToPointer(), owner);
      else
        return new OnLight((ON_Light*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Null-owner form of the overload above, with the same zero and isConst handling.
    /// </summary>
    public static unsafe OnLight WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      else if (isConst)
        return new OnLight((ON_Light*)ptr.ToPointer(), null);
      else
        return new OnLight((ON_Light*)ptr.ToPointer(), doDelete, null);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsEnabled()
    { 
      bool rc_bool;
      bool ttbool0 = true;
      var rc = UnsafeNativeMethods.ON_Light_IsEnabled(m_cptr);
      // rc_bool is true only when the native result equals true; any other result gives false.
      rc_bool = (ttbool0==rc)?true:false;
      GC.KeepAlive(this);
      return rc_bool;
    }
    public unsafe IOn.light_style Style()
    { 
      IOn.light_style rc_IOn_light_style;
      var rc = UnsafeNativeMethods.ON_Light_Style(m_cptr);
      // The native style value is cast by number, so IOn.light_style has to keep the same numeric
      // values as the native enum.
      rc_IOn_light_style = (IOn.light_style)rc;
      GC.KeepAlive(this);
      return rc_IOn_light_style;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsPointLight()
    { 
      bool rc_bool;
      bool ttbool0 = true;
      var rc = UnsafeNativeMethods.ON_Light_IsPointLight(m_cptr);
      rc_bool = (ttbool0==rc)?true:false;
      GC.KeepAlive(this);
      return rc_bool;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsDirectionalLight()
    { 
      bool rc_bool;
      bool ttbool0 = true;
      var rc = UnsafeNativeMethods.ON_Light_IsDirectionalLight(m_cptr);
      rc_bool = (ttbool0==rc)?true:false;
      GC.KeepAlive(this);
      return rc_bool;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsSpotLight()
    { 
      bool rc_bool;
      bool ttbool0 = true;
      var rc = UnsafeNativeMethods.ON_Light_IsSpotLight(m_cptr);
      rc_bool = (ttbool0==rc)?true:false;
      GC.KeepAlive(this);
      return rc_bool;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsLinearLight()
    { 
      bool rc_bool;
      bool ttbool0 = true;
      var rc = UnsafeNativeMethods.ON_Light_IsLinearLight(m_cptr);
      rc_bool = (ttbool0==rc)?true:false;
      GC.KeepAlive(this);
      return rc_bool;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsRectangularLight()
    { 
      bool rc_bool;
      bool ttbool0 = true;
      var rc = UnsafeNativeMethods.ON_Light_IsRectangularLight(m_cptr);
      rc_bool = (ttbool0==rc)?true:false;
      GC.KeepAlive(this);
      return rc_bool;
    }
    public unsafe IOn.coordinate_system CoordinateSystem()
    { 
      IOn.coordinate_system rc_IOn_coordinate_system;
      var rc = UnsafeNativeMethods.ON_Light_CoordinateSystem(m_cptr);
      rc_IOn_coordinate_system = (IOn.coordinate_system)rc;
      GC.KeepAlive(this);
      return rc_IOn_coordinate_system;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetLightXform(IOnViewport vp, IOn.coordinate_system dest_cs, ref OnXform xform)
    { 
      bool rc_bool;
      bool ttbool0 = true;
      // vp has to be an OnViewport: any other IOnViewport makes the cast throw
      // InvalidCastException, and a null vp throws NullReferenceException when m_cptr is read.
      ON_Viewport* thisvp = ((OnViewport)vp).m_cptr;
      // The native call is given the existing OnXform's m_ptr, so it works on that object's native
      // storage; the ref parameter itself is never reassigned here.
      ON_Xform* thisxform = xform.m_ptr;
      // dest_cs is converted to the native coordinate_system enum by numeric value.
      var rc = UnsafeNativeMethods.ON_Light_GetLightXform(m_cptr, thisvp, (ON.coordinate_system)dest_cs, thisxform);
      rc_bool = (ttbool0==rc)?true:false;
      GC.KeepAlive(this);
      return rc_bool;
    }
    public unsafe double Intensity()
    { 
      double rc = UnsafeNativeMethods.ON_Light_Intensity(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double PowerWatts()
    { 
      double rc = UnsafeNativeMethods.ON_Light_PowerWatts(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double PowerLumens()
    { 
      double rc = UnsafeNativeMethods.ON_Light_PowerLumens(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double PowerCandela()
    { 
      double rc = UnsafeNativeMethods.ON_Light_PowerCandela(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double Attenuation(double arg1)
    { 
      // arg1 is passed to the native call unchanged, with no check here.
      double rc = UnsafeNativeMethods.ON_Light_Attenuation(m_cptr, arg1);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double SpotAngleDegrees()
    { 
      double rc = UnsafeNativeMethods.ON_Light_SpotAngleDegrees(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double SpotAngleRadians()
    { 
      double rc = UnsafeNativeMethods.ON_Light_SpotAngleRadians(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double SpotExponent()
    { 
      double rc = UnsafeNativeMethods.ON_Light_SpotExponent(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double HotSpot()
    { 
      double rc = UnsafeNativeMethods.ON_Light_HotSpot(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double ShadowIntensity()
    { 
      double rc = UnsafeNativeMethods.ON_Light_ShadowIntensity(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int LightIndex()
    { 
      int rc = UnsafeNativeMethods.ON_Light_LightIndex(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe string LightName()
    { 
      // The native name is read through ON_wString_Array and copied into a managed string before
      // KeepAlive, so the result does not depend on the native buffer afterwards.
      string rc = new string(UnsafeNativeMethods.ON_wString_Array((void*)UnsafeNativeMethods.ON_Light_LightName(m_cptr)));
      GC.KeepAlive(this);
      return rc;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool A_0)
    {
      // When disposing, the light pointers are cleared before the base dispose, which runs from
      // finally. Otherwise only the base runs.
      if(A_0)
      {
        try
        {
          m_ptr = (ON_Light*)null;
          m_cptr = (ON_Light*)null;
        }
        finally
        {
          base.Dispose(A_0);
        }
      }
      else
      {
        base.Dispose(A_0);
      }
    }
  }
}
