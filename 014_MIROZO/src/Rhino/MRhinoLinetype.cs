/*
 * Extends the OpenNURBS linetype wrapper with pointers to a native CRhinoLinetype and a few
 * read-only queries on it. SetPointers stores both pointers here and passes the same addresses,
 * cast to ON_Linetype, to the base class, so both layers refer to one native object. Each query
 * passes m_cptr to a NativeMethods call and then keeps the wrapper alive. Disposal clears the
 * local pointers before the base class disposes.
 */
using System;
using MIROZO.OpenNURBS;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.Rhino
{
  [ObsoleteAttribute("See Rhino.DocObjects.LineType for equivalent functionality")]
  public partial class MRhinoLinetype : MIROZO.OpenNURBS.OnLinetype, Rhino.IRhinoLinetype
  {
    internal unsafe Rhino.CRhinoLinetype* m_ptr;
    internal unsafe Rhino.CRhinoLinetype* m_cptr;
    protected unsafe MRhinoLinetype(System.ValueType s) : base(s)
    {
      // b becomes true only after both fields are set, so the finally block disposes the base
      // object only when an exception escaped the try block.
      bool b = false;
      try
      {
        m_ptr = null;
        m_cptr = null;
        b = true;
      }
      finally
      {
        if (!b)
        {
          base.Dispose(true);
        }
      }
    }
    internal unsafe void SetPointers(Rhino.CRhinoLinetype* cptr, Rhino.CRhinoLinetype* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((MIROZO.OpenNURBS.ON_Linetype*)cptr, (MIROZO.OpenNURBS.ON_Linetype*)ptr);
    }

    public static unsafe Rhino.MRhinoLinetype WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new MRhinoLinetype((Rhino.CRhinoLinetype*)ptr, owner);
      return new MRhinoLinetype((Rhino.CRhinoLinetype*)ptr, doDelete, owner);
    }

    public static unsafe Rhino.MRhinoLinetype WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new MRhinoLinetype((Rhino.CRhinoLinetype*)ptr, null);
      return new MRhinoLinetype((Rhino.CRhinoLinetype*)ptr, doDelete, null);
    }
    
    private unsafe void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }
    public int m_linetype_sn { set { } }

    public unsafe bool IsDeleted()
    {
      bool R2 = NativeMethods.LinetypeIsDeleted(m_cptr);
      // Keeps the wrapper reachable until the native call returns, so a finalizer cannot run in
      // the middle of it.
      System.GC.KeepAlive(this);
      return R2;
    }

    public unsafe bool IsReference()
    {
      bool R2 = NativeMethods.ModelComponentIsReference((MIROZO.OpenNURBS.ON_ModelComponent*)m_cptr);
      System.GC.KeepAlive(this);
      return R2;
    }

    public unsafe bool IsModified()
    {
      bool R2 = NativeMethods.LinetypeIsModified(m_cptr);
      System.GC.KeepAlive(this);
      return R2;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
      if (disposing)
      {
        try
        {
          // The return still runs the finally block, so base.Dispose(true) follows the clearing
          // even if ClearPointers throws.
          ClearPointers();
          return;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      // The finalizer path leaves the pointers as they are and only lets the base class finalize.
      base.Dispose(false);
    }
  }
}
