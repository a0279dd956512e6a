using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
namespace MIROZO.OpenNURBS {
  [Obsolete("See Rhino.Geometry.RevSurface for equivalent functionality")]
  public partial class OnRevSurface : OnSurface, IOnRevSurface {
    /// <summary>For internal use only.</summary>

    internal unsafe ON_RevSurface* m_ptr;
    /// <summary>For internal use only.</summary>
    internal unsafe ON_RevSurface* m_cptr;
    /// <summary>For internal use only.</summary>

    internal unsafe OnRevSurface(ON_RevSurface* ptr, object owner):base((ON_Surface*)ptr, owner) {

      // The flag stays false only if an assignment throws, and in that case the finally block
      // disposes the base so the partly built wrapper does not keep the native pointer.
      bool gc_alloc_ok=false;
      try {

        // Const wrapper: only the read pointer is set and m_ptr stays null, so the object can be
        // queried but offers no writable pointer.
        m_cptr=ptr;
        m_ptr=null;
        gc_alloc_ok=true;
      }
      finally {

        if(!gc_alloc_ok) {
          base.Dispose(true);
        }
      }
    }
    /// <summary>For internal use only.</summary>
    internal unsafe OnRevSurface(ON_RevSurface* ptr, [MarshalAs(UnmanagedType.U1)]bool handleDelete, object owner):base((ON_Surface*)ptr, handleDelete, owner) {

      bool gc_alloc_ok=false;
      try {

        // Non-const wrapper: the read and write pointers refer to the same native object, and the
        // base constructor receives handleDelete, which decides whether it frees that object.
        m_ptr = ptr;
        m_cptr = ptr;
        gc_alloc_ok=true;
      }
      finally {

        if(!gc_alloc_ok) {
          base.Dispose(true);
        }
      }
    }
    internal unsafe void SetPointers(ON_RevSurface* cptr, ON_RevSurface* ptr) {

      m_cptr = cptr;
      m_ptr = ptr;

      // The base class keeps its own copies of the const and mutable pointers, so all three levels
      // have to be updated together or the base would go on using stale addresses.
      base.NativeConstPointer = (ON_Surface*)cptr;
      base.m_ptr = (ON_Surface*)ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }
    /// <summary>For internal use only.</summary>
    public static unsafe OnRevSurface WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete, object owner) {

      // A zero handle gives null instead of a wrapper around a null native object.
      if(ptr == IntPtr.Zero) return null;
      if(isConst) {

        // A const wrapper ignores doDelete, and the two-argument constructor never
        // passes handleDelete to the base.
        return new OnRevSurface((ON_RevSurface*)ptr, owner);
      }
      return new OnRevSurface((ON_RevSurface*)ptr, doDelete, owner);
    }
    /// <summary>For internal use only.</summary>
    public static unsafe OnRevSurface WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete) {

      if(ptr == IntPtr.Zero) return null;
      if(isConst) {

        return new OnRevSurface((ON_RevSurface*)ptr, null);
      }
      return new OnRevSurface((ON_RevSurface*)ptr, doDelete, null);
    }
    private unsafe void ClearPointers() {

      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// Constructs a RevSurface that is a copy of <para>rev_surface</para>.
    /// </summary>
    public static unsafe OnRevSurface New(IOnRevSurface rev_surface) {
      // The argument must be an OnRevSurface or the cast throws; only its const pointer is read.
      // The copy belongs to the new wrapper because handleDelete is true.
      return new OnRevSurface(UnsafeNativeMethods.ON_RevSurface_New(((OnRevSurface)rev_surface).m_cptr), true, null);
    }
    /// <summary>
    /// Constructs a NULL RevSurface.
    /// </summary>
    public static unsafe OnRevSurface New() {
      // The new empty native surface is owned by the wrapper (handleDelete true) and has no owner
      // object.
      return new OnRevSurface(UnsafeNativeMethods.ON_RevSurface_New(), true, null);
    }

    /// <summary>
    /// Determine if surface is a spherical.
    /// </summary>
    /// <returns>
    /// true if surface is a spherical.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsSpherical() {
      
      // No output object is passed, so only the yes/no answer comes back. The default tolerance is
      // 2^-32 (about 2.33e-10).
      bool rc = (true == UnsafeNativeMethods.ON_RevSurface_IsSpherical(m_cptr, null, 2.3283064365386963e-10));

      // Keeps this wrapper reachable until the native call returns, so a finalizer cannot release
      // m_cptr while it is still in use.
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Determine if surface is a spherical.
    /// </summary>
    /// <param name="sphere">
    /// if not null and surface is a spherical, then surface's sphere parameters are returned.
    /// </param>
    /// <returns>
    /// true if surface is a spherical.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsSpherical(OnSphere sphere) {
      
      // With a null sphere the native call receives a null pointer and only performs the test;
      // nothing is written back.
      ON_Sphere* pSphere = null;
      if(null!=sphere)
        pSphere = sphere.m_ptr;

      // The same default tolerance of 2^-32 as the overload without parameters.
      bool rc = (true == UnsafeNativeMethods.ON_RevSurface_IsSpherical(m_cptr, pSphere, 2.3283064365386963e-10));

      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Determine if surface is a spherical.
    /// </summary>
    /// <param name="sphere">
    /// if not null and surface is a spherical, then surface's sphere parameters are returned.
    /// </param>
    /// <param name="tolerance">
    /// closeness to sphere test tolerance.
    /// </param>
    /// <returns>
    /// true if surface is a spherical.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsSpherical(OnSphere sphere, double tolerance) {
      
      ON_Sphere* pSphere = null;
      if(null!=sphere)
        pSphere = sphere.m_ptr;

      bool rc = (true == UnsafeNativeMethods.ON_RevSurface_IsSpherical(m_cptr, pSphere, tolerance));

      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Determine if surface is a cylindrical.
    /// </summary>
    /// <returns>
    /// true if surface is a cylindrical.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsCylindrical() {
      
      bool rc = (true == UnsafeNativeMethods.ON_RevSurface_IsCylindrical(m_cptr, null, 2.3283064365386963e-10));

      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Determine if surface is a cylindrical.
    /// </summary>
    /// <param name="cylinder">
    /// if not null and surface is a cylindrical, then surface's cylinder parameters are returned.
    /// </param>
    /// <returns>
    /// true if surface is a cylindrical.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsCylindrical(OnCylinder cylinder) {
      
      // With a null cylinder only the test runs; otherwise the parameters are written into the
      // cylinder's native object.
      ON_Cylinder* pCylinder = null;
      if(null!=cylinder)
        pCylinder = cylinder.m_ptr;

      bool rc = (true == UnsafeNativeMethods.ON_RevSurface_IsCylindrical(m_cptr, pCylinder, 2.3283064365386963e-10));

      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Determine if surface is a cylindrical.
    /// </summary>
    /// <param name="cylinder">
    /// if not null and surface is a cylindrical, then surface's cylinder parameters are returned.
    /// </param>
    /// <param name="tolerance">
    /// closeness to cylinder test tolerance.
    /// </param>
    /// <returns>
    /// true if surface is a cylindrical.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsCylindrical(OnCylinder cylinder, double tolerance) {
      
      ON_Cylinder* pCylinder = null;
      if(null!=cylinder)
        pCylinder = cylinder.m_ptr;

      bool rc = (true == UnsafeNativeMethods.ON_RevSurface_IsCylindrical(m_cptr, pCylinder, tolerance));

      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Determine if surface is a conical.
    /// </summary>
    /// <returns>
    /// true if surface is a conical.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsConical() {
      
      bool rc = (true == UnsafeNativeMethods.ON_RevSurface_IsConical(m_cptr, null, 2.3283064365386963e-10));

      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Determine if surface is a conical.
    /// </summary>
    /// <param name="cone">
    /// if not null and surface is a conical, then surface's cone parameters are returned.
    /// </param>
    /// <returns>
    /// true if surface is a conical.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsConical(OnCone cone) {
      
      // With a null cone only the test runs; otherwise the parameters are written into the cone's
      // native object.
      ON_Cone* pCone = null;
      if(null!=cone)
        pCone = cone.m_ptr;

      bool rc = (true == UnsafeNativeMethods.ON_RevSurface_IsConical(m_cptr, pCone, 2.3283064365386963e-10));

      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Determine if surface is a conical.
    /// </summary>
    /// <param name="cone">
    /// if not null and surface is a conical, then surface's cone parameters are returned.
    /// </param>
    /// <param name="tolerance">
    /// closeness to cone test tolerance.
    /// </param>
    /// <returns>
    /// true if surface is a conical.
    /// </returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsConical(OnCone cone, double tolerance) {
      
      ON_Cone* pCone = null;
      if(null!=cone)
        pCone = cone.m_ptr;

      bool rc = (true == UnsafeNativeMethods.ON_RevSurface_IsConical(m_cptr, pCone, tolerance));

      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Processes corrupted-state exceptions so a fault raised while tearing down native state can
    /// be observed here; the finally block still hands disposal to the base class.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0) {

      if(A_0) {

        try {

          m_ptr = null;
          m_cptr = null;
        }
        finally {

          // The fields are cleared before the base releases the native object, so this wrapper
          // never keeps a pointer to memory the base may free. The finally block makes sure the
          // base runs even if clearing throws.
          base.Dispose(true);
        }
      } else {

        // On the finalizer path (A_0 false) the fields are left as they are and only the base
        // cleanup runs.
        base.Dispose(false);
      }
    }
  }
}
