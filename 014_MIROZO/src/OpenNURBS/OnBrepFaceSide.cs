/*
 * Wraps a native brep face side as an OnObject and exposes its surface normal direction. Each
 * constructor hands the same pointer, cast to ON_Object*, to the OnObject base and then fills this
 * class's typed pointers, so both layers address one native object. WrapNativePointer picks the
 * const or the owning constructor. Dispose clears the typed pointers before the base disposes.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.BrepRegionFaceSide for equivalent functionality")]
  public partial class OnBrepFaceSide : OnObject, IOnBrepFaceSide
  {
    internal unsafe ON_BrepFaceSide* m_ptr = null; //non-const pointer to ON_BrepFaceSide
    internal unsafe ON_BrepFaceSide* m_cptr = null; //const pointer to ON_BrepFaceSide

    #region constructors
    /// <summary>
    /// Const wrap: the base gets the pointer and owner but no delete flag, and m_ptr stays null.
    /// </summary>
    internal unsafe OnBrepFaceSide(ON_BrepFaceSide* ptr, Object owner) : base((ON_Object*)ptr, owner)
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
        // success is still false only if an assignment threw, and then the already built base is
        // disposed.
        if (!success)
          base.Dispose(true);
      }
    }
 
 
    /// <summary>
    /// Owning wrap: handleDelete goes to the base and both typed pointers are set.
    /// </summary>
    internal unsafe OnBrepFaceSide(ON_BrepFaceSide* ptr, [MarshalAs(UnmanagedType.I1)] bool handleDelete, Object owner) : base((ON_Object*)ptr, handleDelete, owner)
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
    /// <summary>
    /// Writes the base fields directly, so both layers stay on the same addresses.
    /// </summary>
    internal unsafe void SetPointers(ON_BrepFaceSide* cptr, ON_BrepFaceSide* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
      base.m_cptr = (ON_Object*)cptr;
      base.m_ptr = (ON_Object*)ptr;
    }

    /// <summary>
    /// isConst true ignores doDelete; a zero pointer returns null.
    /// </summary>
    public static unsafe OnBrepFaceSide WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool isConst, [MarshalAs(UnmanagedType.I1)] bool doDelete, Object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepFaceSide((ON_BrepFaceSide*)ptr.ToPointer(), owner);
      
      return new OnBrepFaceSide((ON_BrepFaceSide*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnBrepFaceSide WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool isConst, [MarshalAs(UnmanagedType.I1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepFaceSide((ON_BrepFaceSide*)ptr.ToPointer(), null);
      
      return new OnBrepFaceSide((ON_BrepFaceSide*)ptr.ToPointer(), doDelete, null);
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
    public unsafe int SurfaceNormalDirection()
    {
      // Reads through m_cptr, so this also works on const wraps.
      int rc = UnsafeNativeMethods.ON_BrepFaceSide_SurfaceNormalDirection(this.m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    #endregion
    
    #region overrides
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.I1)]bool isDisposing)
    {
      // Typed pointers are nulled only on explicit disposal; base disposal runs in the finally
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
