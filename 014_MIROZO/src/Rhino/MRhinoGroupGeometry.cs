/*
 * Wraps a native CRhinoGroupGeometry as an OnGeometry subclass, keeping typed pointers next to the
 * ON_Geometry pointers held by the base. SetPointers updates both levels together. Dispose only
 * clears the typed pointers and then hands the real cleanup, including any freeing, to
 * OnGeometry.Dispose.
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
  [Obsolete]
  public unsafe partial class MRhinoGroupGeometry : OnGeometry,IRhinoGroupGeometry
  {
    internal CRhinoGroupGeometry* m_ptr;
    internal CRhinoGroupGeometry* m_cptr;

    /// <summary>
    /// If clearing the pointers throws, Dispose(true) tears down what base(s) set up before the
    /// exception escapes.
    /// </summary>
    protected MRhinoGroupGeometry (System.ValueType s):base(s)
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
    /// Both levels must change together; the casts to ON_Geometry* let OnGeometry see the same
    /// native object.
    /// </summary>
    internal void SetPointers( CRhinoGroupGeometry* cptr, CRhinoGroupGeometry* ptr)
    {
      m_cptr=cptr;
      m_ptr=ptr;
      base.SetPointers((ON_Geometry*)cptr,(ON_Geometry*)ptr);
    }
    public static MRhinoGroupGeometry WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, Object owner)
    {
      // A zero pointer gives null. Const wrappers ignore doDelete and never delete.
      if (ptr == IntPtr.Zero) return null;
      if( isConst)
        return new MRhinoGroupGeometry( (CRhinoGroupGeometry*)ptr, owner);

      return new MRhinoGroupGeometry( (CRhinoGroupGeometry*)ptr, doDelete, owner);
    }
    public static MRhinoGroupGeometry WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if( isConst)
        return new MRhinoGroupGeometry( (CRhinoGroupGeometry*)ptr, null);

      return new MRhinoGroupGeometry( (CRhinoGroupGeometry*)ptr, doDelete, null);
    }

    /// <summary>
    /// Clears only this class's typed pointers and leaves the base ones untouched.
    /// </summary>
    private void ptx()
    {
      m_ptr = null;
      m_cptr = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        // The finally makes base.Dispose(true) run even if clearing the typed pointers fails.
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
