/*
 * Gives read access to a native CRhinoHatch as a subclass of MRhinoObject. Each pattern query
 * passes m_cptr to a native call and keeps the wrapper alive until that call returns. Typed
 * pointers sit next to the base CRhinoObject pointers. SetPointers updates both, and Dispose
 * clears the typed ones before delegating to MRhinoObject.Dispose, which decides whether the
 * native object is freed.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using Rhino;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.Runtime.InteropWrappers;

using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.DocObjects.HatchObject for equivalent functionality")]
  public unsafe partial class MRhinoHatch : MRhinoObject,IRhinoHatch
  {
    internal CRhinoHatch* m_ptr;
    internal CRhinoHatch* m_cptr;

    /// <summary>
    /// If clearing the pointers throws, Dispose(true) tears down what base(s) set up.
    /// </summary>
    protected MRhinoHatch (System.ValueType s):base(s)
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
        if( !success)
        {
          Dispose(true);
        }
      }
    }

    /// <summary>
    /// The casts to CRhinoObject* keep the base wrapper on the same native hatch.
    /// </summary>
    internal void SetPointers( CRhinoHatch* cptr, CRhinoHatch* ptr)
    {
      m_cptr=cptr;
      m_ptr=ptr;
      base.SetPointers((CRhinoObject*)cptr,(CRhinoObject*)ptr);
    }
    public static MRhinoHatch WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, Object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      // Const wrappers never delete the native object; doDelete is
      // ignored here.
      if( isConst)
        return new MRhinoHatch( (CRhinoHatch*)ptr, owner);

      return new MRhinoHatch( (CRhinoHatch*)ptr, doDelete, owner);
    }
    public static MRhinoHatch WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      // A zero pointer gives null here as well, and isConst again overrides doDelete.
      if (ptr == IntPtr.Zero) return null;
      if( isConst)
        return new MRhinoHatch( (CRhinoHatch*)ptr, null);

      return new MRhinoHatch( (CRhinoHatch*)ptr, doDelete, null);
    }

    /// <summary>
    /// Clears only the hatch-typed pointers and leaves the base ones as they are.
    /// </summary>
    private void ptw()
    {
      m_ptr = null;
      m_cptr = null;
    }



    /// <summary>
    /// Returns the native index unchanged, with no range check on this side.
    /// </summary>
    public int PatternIndex()
    {
      int rc = UnsafeNativeMethods.MRhinoHatch_PatternIndex(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    public double PatternRotation()
    {
      double rc = UnsafeNativeMethods.MRhinoHatch_PatternRotation(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    public double PatternScale()
    {
      double rc = UnsafeNativeMethods.MRhinoHatch_PatternScale(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <summary>
    /// The native HatchFillType is cast by numeric value, so each native value maps to the
    /// eFillType member with the same number.
    /// </summary>
    public IOnHatchPattern.eFillType FillType()
    {
      ON_HatchPattern.HatchFillType rc = UnsafeNativeMethods.MRhinoHatch_FillType(m_cptr);
      GC.KeepAlive(this);
      return (IOnHatchPattern.eFillType)rc;
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        // Clearing is wrapped so that base.Dispose(true) runs even if it throws.
        try
        {
          m_ptr = null;
          m_cptr = null;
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
