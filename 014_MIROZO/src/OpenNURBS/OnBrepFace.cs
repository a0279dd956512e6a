/*
 * Wraps a native brep face as a surface proxy and keeps its own typed pointers beside those held
 * by the OnSurfaceProxy base. Reads go through m_cptr, so they also work on const wraps made by
 * WrapNativePointer. SetPointers and Dispose keep the two pointer layers in step: SetPointers
 * writes both layers, and Dispose clears this class's pointers before handing off to the base.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.BrepFace for equivalent functionality")]
  public partial class OnBrepFace : OnSurfaceProxy, IOnBrepFace
  {
    internal unsafe ON_BrepFace* m_ptr = null; //non-const pointer to ON_BrepFace
    internal unsafe ON_BrepFace* m_cptr = null; //const pointer to ON_BrepFace

    #region protected on disposed class
    protected unsafe OnBrepFace(System.ValueType s) : base(s)
    {
      // success turns true only after both assignments, so base.Dispose(true) runs only when
      // something before it throws.
      bool success = false;
      try
      {
        this.m_ptr = null;
        this.m_cptr = null;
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
    internal unsafe void SetPointers(ON_BrepFace* cptr, ON_BrepFace* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
      // The base gets the same addresses cast to its own type, so both layers point at the same
      // native face.
      base.SetPointers( (ON_SurfaceProxy*)cptr, (ON_SurfaceProxy*)ptr);
    }

    /// <summary>
    /// A zero pointer returns null rather than a wrapper.
    /// </summary>
    public static unsafe OnBrepFace WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool isConst, [MarshalAs(UnmanagedType.I1)] bool doDelete, Object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      // A const wrap gets no delete flag, so this wrapper never frees the native
      // face.
      if (isConst)
        return new OnBrepFace((ON_BrepFace*)ptr.ToPointer(), owner);
      
      return new OnBrepFace((ON_BrepFace*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnBrepFace WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.I1)] bool isConst, [MarshalAs(UnmanagedType.I1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepFace((ON_BrepFace*)ptr.ToPointer(), null);
      
      return new OnBrepFace((ON_BrepFace*)ptr.ToPointer(), doDelete, null);
    }
    #endregion

    #region internals
    /// <summary>
    /// Clears only this class's pointers; the base's copies are untouched.
    /// </summary>
    private unsafe void ReleasePointers()
    {
      this.m_ptr = null;
      this.m_cptr = null;
    }
    #endregion

    #region methods
    public unsafe int LoopCount()
    {
      // Goes through m_cptr, so this also works on const wraps.
      int rc = UnsafeNativeMethods.ON_BrepFace_LoopCount(this.m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int SurfaceIndexOf()
    {
      int rc = UnsafeNativeMethods.ON_BrepFace_SurfaceIndexOf(this.m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    #endregion
    
    #region overrides
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.I1)]bool isDisposing)
    {
      // Only the explicit path nulls this class's pointers; the finally still disposes the base if
      // that step throws.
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
