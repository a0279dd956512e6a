/*
 * Managed wrapper for a native get-angle object, layered on MRhinoGetPoint. It keeps a const and a
 * mutable typed pointer, and SetPointers passes the same pair to the base as CRhinoGetPoint
 * pointers so every level agrees. WrapNativePointer returns null for a zero pointer, otherwise
 * builds a const wrapper or one carrying the delete flag. Dispose clears both pointers and then
 * disposes the base.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  [Obsolete]
  public partial class MRhinoGetAngle : MRhinoGetPoint, IRhinoGetAngle
  {
    /// <summary>
    /// Set together by SetPointers and cleared together on disposal.
    /// </summary>
    internal unsafe CRhinoGetAngle* m_ptr;
    internal unsafe CRhinoGetAngle* m_cptr;

    protected unsafe MRhinoGetAngle(ValueType s)
      : base(s)
    {
      // A failure in the body disposes the base from finally before the exception escapes.
      bool allOK = false;
      try
      {
        this.m_ptr = null;
        this.m_cptr = null;
        allOK = true;
      }
      finally
      {
        if (!allOK)
        {
          base.Dispose(true);
        }
      }
    }
    internal unsafe void SetPointers(CRhinoGetAngle* cptr, CRhinoGetAngle* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
      // Base pointers are kept in step with these two.
      base.SetPointers((CRhinoGetPoint*) cptr, (CRhinoGetPoint*) ptr);
    }
    public static unsafe MRhinoGetAngle WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      // Const wrappers are built without the delete flag; other wrappers pass doDelete on.
      if (isConst)
      {
        return new MRhinoGetAngle((CRhinoGetAngle*) ptr.ToPointer(), owner);
      }
      return new MRhinoGetAngle((CRhinoGetAngle*) ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Same as the overload above, with a null owner.
    /// </summary>
    public static unsafe MRhinoGetAngle WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        return new MRhinoGetAngle((CRhinoGetAngle*) ptr.ToPointer(), null);
      }
      return new MRhinoGetAngle((CRhinoGetAngle*) ptr.ToPointer(), doDelete, null);
    }
    private unsafe void ClearPointers()
    {
      this.m_ptr = null;
      this.m_cptr = null;
    }
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // Explicit disposal clears the pointers, then base.Dispose(true) runs from finally; the
      // finalizer path only calls base.Dispose(false).
      if (A_0)
      {
        try
        {
          this.m_ptr = null;
          this.m_cptr = null;
        }
        finally
        {
          base.Dispose(true);
        }
        return;
      }
      base.Dispose(false);
    }
  }

}
