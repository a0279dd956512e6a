/*
 * Wraps a native hatch for managed callers. Each accessor passes the read-only pointer m_cptr to a
 * Module1 native function and returns the result, holding the wrapper alive across the call.
 * Pointers are kept twice: here as hatch pointers and in OnGeometry as geometry pointers.
 * SetPointers updates both levels together. On disposal the hatch pointers are cleared first, and
 * OnGeometry then decides whether native memory is released.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.Hatch for equivalent functionality")]
  public partial class OnHatch : OnGeometry, IOnHatch
  {
    #region SWIG generated code

    /// <summary>
    /// Stays null for read-only wrappers; every read goes through m_cptr instead.
    /// </summary>
    internal unsafe ON_Hatch* m_ptr;
    internal unsafe ON_Hatch* m_cptr;

    /// <summary>
    /// If the base is built but this body throws, the finally block disposes the base, so no
    /// half-built wrapper keeps native state.
    /// </summary>
    protected unsafe OnHatch(ValueType s) : base(s)
    {
      bool bSuccess = false;
      try
      {
        m_ptr = null; m_cptr = null;
        bSuccess = true;
      }
      finally
      {
        if (!bSuccess)
          base.Dispose(true);
      }
    }
    internal unsafe void SetPointers(ON_Hatch* cptr, ON_Hatch* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// A zero pointer gives null. With isConst a read-only wrapper is built and doDelete is
    /// ignored; otherwise doDelete decides whether the wrapper frees the native hatch.
    /// </summary>
    public static new unsafe OnHatch WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
      {
        return new OnHatch((ON_Hatch*)ptr.ToPointer(), owner);
      }
      else
      {
        return new OnHatch((ON_Hatch*)ptr.ToPointer(), doDelete, owner);
      }
    }
    public static new unsafe OnHatch WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
      {
        return new OnHatch((ON_Hatch*)ptr.ToPointer(), null);
      }
      else
      {
        return new OnHatch((ON_Hatch*)ptr.ToPointer(), doDelete, null);
      }
    }

  #endregion

    public unsafe IOnPlane Plane()
    {
      ON_Plane* _rc = Module1.ON_Hatch_Plane(m_cptr);
      // The plane wrapper gets this hatch as owner, so the hatch stays reachable while the plane
      // is in use.
      IOnPlane ret = new OnPlane(_rc, this);
      // Stops this wrapper from being collected and finalized while the native call still reads
      // m_cptr.
      GC.KeepAlive(this);
      {
        return ret;
      }
    }

    public unsafe double PatternRotation()
    {
      double _rc = Module1.ON_Hatch_PatternRotation(m_cptr);
      double ret = (double)_rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }

    public unsafe double PatternScale()
    {
      double _rc = Module1.ON_Hatch_PatternScale(m_cptr);
      double ret = (double)_rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }

    public unsafe int LoopCount()
    {
      int _rc = Module1.ON_Hatch_LoopCount(m_cptr);
      int ret = (int)_rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }

    public unsafe int PatternIndex()
    {
      int _rc = Module1.ON_Hatch_PatternIndex(m_cptr);
      int ret = (int)_rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }
    #region SWIG Extended Code

    /// <summary>
    /// The hatch pointers are cleared before base.Dispose(true). The finally block makes the base
    /// run even if clearing throws.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions] protected override unsafe void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          m_ptr = null; m_cptr = null;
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
    #endregion


  }
}
