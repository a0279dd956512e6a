/*
 * Extends the OpenNURBS object-attributes wrapper with pointers to a native CRhinoObjectAttributes
 * and a plot-weight query. SetPointers stores both pointers locally and passes them, cast to
 * ON_3dmObjectAttributes, to the base class, so both layers refer to the same native object.
 * PlotWeight hands the read pointer and an optional document pointer to one native call. On
 * explicit disposal Dispose clears the local pointers first, and on both paths it lets the base
 * class dispose.
 */
using System;
using MIROZO.OpenNURBS;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.Rhino
{
  [ObsoleteAttribute("See Rhino.DocObjects.ObjectAttributes for equivalent functionality")]
  public partial class MRhinoObjectAttributes : MIROZO.OpenNURBS.On3dmObjectAttributes, Rhino.IRhinoObjectAttributes
  {
    internal unsafe Rhino.CRhinoObjectAttributes* m_ptr;
    internal unsafe Rhino.CRhinoObjectAttributes* m_cptr;
    protected unsafe MRhinoObjectAttributes(System.ValueType s) : base(s)
    {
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
    internal unsafe void SetPointers(Rhino.CRhinoObjectAttributes* cptr, Rhino.CRhinoObjectAttributes* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((MIROZO.OpenNURBS.ON_3dmObjectAttributes*)cptr, (MIROZO.OpenNURBS.ON_3dmObjectAttributes*)ptr);
    }

    public static unsafe Rhino.MRhinoObjectAttributes WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new MRhinoObjectAttributes((Rhino.CRhinoObjectAttributes*)ptr, owner);
      return new MRhinoObjectAttributes((Rhino.CRhinoObjectAttributes*)ptr, doDelete, owner);
    }

    public static unsafe Rhino.MRhinoObjectAttributes WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new MRhinoObjectAttributes((Rhino.CRhinoObjectAttributes*)ptr, null);
      return new MRhinoObjectAttributes((Rhino.CRhinoObjectAttributes*)ptr, doDelete, null);
    }
    
    private unsafe void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }

    public unsafe double PlotWeight()
    {
      // Passes a null document pointer, which is the same as calling the other overload with null.
      double R2 = NativeMethods.ObjectAttributesPlotWeight(m_cptr, null);
      System.GC.KeepAlive(this);
      return R2;
    }

    public unsafe double PlotWeight(Rhino.IRhinoDoc arg1)
    {
      Rhino.CRhinoDoc* A0;
      // The explicit cast throws InvalidCastException for an IRhinoDoc that is not an MRhinoDoc. A
      // null argument passes through and yields a null document pointer.
      Rhino.MRhinoDoc R1 = (Rhino.MRhinoDoc)(arg1);
      A0 = null;
      if (R1 != null) A0 = R1.m_cptr;
      double R2 = NativeMethods.ObjectAttributesPlotWeight(m_cptr, A0);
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
          ClearPointers();
          return;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      // On finalization the local pointers are left as they are.
      base.Dispose(false);
    }
  }
}
