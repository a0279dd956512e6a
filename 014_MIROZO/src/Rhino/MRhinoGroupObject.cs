/*
 * Wraps a native CRhinoGroupObject as a subclass of MRhinoObject, keeping group-typed pointers
 * next to the CRhinoObject pointers held by the base. SetPointers keeps both levels in step, and
 * MemberCount asks the native group for its member count. Dispose clears the typed pointers and
 * then delegates cleanup, including any freeing, to MRhinoObject.Dispose.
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
  public unsafe partial class MRhinoGroupObject : MRhinoObject,IRhinoGroupObject
  {
    internal CRhinoGroupObject* m_ptr;
    internal CRhinoGroupObject* m_cptr;

    /// <summary>
    /// If clearing the pointers throws, Dispose(true) tears down what base(s) set up.
    /// </summary>
    protected MRhinoGroupObject (System.ValueType s):base(s)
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
    /// Forwarding the cast pointers keeps MRhinoObject's view and this typed view on the same
    /// native object.
    /// </summary>
    internal void SetPointers( CRhinoGroupObject* cptr, CRhinoGroupObject* ptr)
    {
      m_cptr=cptr;
      m_ptr=ptr;
      base.SetPointers((CRhinoObject*)cptr,(CRhinoObject*)ptr);
    }
    public static MRhinoGroupObject WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, Object owner)
    {
      // A zero pointer gives null, and isConst overrides doDelete.
      if (ptr == IntPtr.Zero) return null;
      if( isConst)
        return new MRhinoGroupObject( (CRhinoGroupObject*)ptr, owner);

      return new MRhinoGroupObject( (CRhinoGroupObject*)ptr, doDelete, owner);
    }
    public static MRhinoGroupObject WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if( isConst)
        return new MRhinoGroupObject( (CRhinoGroupObject*)ptr, null);

      return new MRhinoGroupObject( (CRhinoGroupObject*)ptr, doDelete, null);
    }

    /// <summary>
    /// Clears only the group-typed pointers; base pointers stay as they are.
    /// </summary>
    private void pty()
    {
      m_ptr = null;
      m_cptr = null;
    }



    public int MemberCount()
    {
      // Reads through m_cptr, so it also works on const wrappers; KeepAlive holds the wrapper
      // until the call returns.
      int rc = UnsafeNativeMethods.MRhinoGroupObject_MemberCount(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        // Typed pointers are cleared first, and the finally makes sure the base teardown still
        // runs.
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
