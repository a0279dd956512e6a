/*
 * Exposes a native ON_Arc to managed code as a subclass of OnCircle. The same native pointer, cast
 * to ON_Circle*, goes to the base, so both levels address one object. This class keeps its own
 * typed m_cptr and m_ptr, which SetPointers and Dispose keep in step with the base fields. Each
 * query passes m_cptr to a Module1 ON_Arc function and then calls GC.KeepAlive, so the wrapper
 * cannot be finalized during the call. Freeing is left to the base: Dispose here only clears its
 * own pointers before calling base.Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// ON_Arc is a parametrically continuous arc. 
  /// The parameterization is the arc length.
  /// </summary>
  [System.Obsolete("See Rhino.Geometry.Arc for equivalent functionality")]
  public partial class OnArc : OnCircle, IOnArc
  {
    /// <summary>
    /// Owning pointer; it stays null for the read-only view, matching the base's own m_ptr.
    /// </summary>
    internal unsafe ON_Arc* m_ptr;

    internal unsafe ON_Arc* m_cptr;

    /// <summary>
    /// Read-only view: the base receives the pointer without a delete flag, and m_ptr stays null.
    /// </summary>
    internal unsafe OnArc(ON_Arc* ptr, object owner) :
      base((ON_Circle*)ptr, owner)
    {
      bool success = false;
      try {
        m_cptr  = ptr;
        m_ptr   = null;
        success = true;
      } finally {
        // If setting the fields fails, the base is disposed, so the partly built wrapper releases
        // what the base constructor took.
        if (!success) base.Dispose(true);
      }
    }

    internal unsafe OnArc(ON_Arc* ptr, bool handleDelete, object owner) :
      base((ON_Circle*)ptr, handleDelete, owner)
    {
      bool success = false;
      try {
        m_ptr = ptr;
        m_cptr = ptr;
        success = true;
      } finally {
        if (!success) base.Dispose(true);
      }
    }

    /// <summary>
    /// Updates this class's typed fields and the base's ON_Circle* fields together, so calls
    /// through either level reach the same object.
    /// </summary>
    internal unsafe void SetPointers(ON_Arc* cptr, ON_Arc* ptr) {
      m_cptr = cptr;
      m_ptr  = ptr;
      base.m_cptr = (ON_Circle*)cptr; base.m_ptr  = (ON_Circle*)ptr;
    }

    /// <summary>
    /// A zero pointer yields null instead of a wrapper.
    /// </summary>
    public static unsafe OnArc WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) {
        return null;
      }

      // isConst ignores doDelete and gives a wrapper that never frees.
      if(isConst) {
        return new OnArc((ON_Arc*)ptr, owner);
      }
      else {
        return new OnArc((ON_Arc*)ptr, doDelete, owner);
      }
    }

    /// <summary>
    /// Same as the overload above, but no owner reference is held.
    /// </summary>
    public static unsafe OnArc WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) {
        return null;
      }

      if(isConst) {
        return new OnArc((ON_Arc*)ptr, null);
      }
      else {
        return new OnArc((ON_Arc*)ptr, doDelete, null);
      }
    }

    private unsafe void Finalizer() {
      m_ptr = null;
      m_cptr = null;
    }

    public unsafe void Dump(ref OnTextLog dump)
    {
      Module1.ON_Arc_Dump(m_cptr, dump.m_ptr);
      GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool IsValid()
    {
      bool rc = Module1.ON_Arc_IsValid(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetBoundingBox(ref OnBoundingBox bbox)
    {
      bool rc;
      ON_BoundingBox* bbox_ptr = bbox.m_ptr;
      // Passes 0 for the grow argument, which is what the next overload does when it is given 0.
      rc = Module1.ON_Arc_GetBoundingBox(m_cptr, bbox_ptr, 0);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetBoundingBox(ref OnBoundingBox bbox, int bGrowBox)
    {
      bool rc;
      ON_BoundingBox* bbox_ptr = bbox.m_ptr;
      // bGrowBox is passed on unchanged as an int, unlike GetTightBoundingBox, which turns it into
      // a bool.
      rc = Module1.ON_Arc_GetBoundingBox(m_cptr, bbox_ptr, bGrowBox);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool GetTightBoundingBox(ref OnBoundingBox tight_bbox)
    {
      bool rc;
      ON_BoundingBox* tight_bbox_ptr = tight_bbox.m_ptr;
      // Passes false for growing and a null transform.
      rc = Module1.ON_Arc_GetTightBoundingBox(m_cptr, tight_bbox_ptr, false, null);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox)
    {
      bool rc;
      // Any nonzero value becomes true: bGrowBox 5 gives byte 1 and then true, while 0 gives
      // false.
      byte bGrowBox_as_byte = (byte)(bGrowBox==0?0:1);
      ON_BoundingBox* tight_bbox_ptr = tight_bbox.m_ptr;
      rc = Module1.ON_Arc_GetTightBoundingBox(m_cptr, tight_bbox_ptr, (bGrowBox_as_byte!=0?true:false), null);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public override unsafe bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox, IOnXform xform)
    {
      bool rc;
      byte bGrowBox_as_byte = (byte)(bGrowBox==0?0:1);
      ON_Xform* xform_temp;
      OnXform xform_ant = (OnXform)xform;
      // A null xform passes a null native pointer; a non-null xform must be an OnXform, or the
      // cast above throws.
      if (null != xform_ant)
        xform_temp = xform_ant.m_cptr;
      else
        xform_temp = null;
      ON_BoundingBox* tight_bbox_ptr = tight_bbox.m_ptr;
      rc = Module1.ON_Arc_GetTightBoundingBox(m_cptr, tight_bbox_ptr, (bGrowBox_as_byte!=0?true:false), xform_temp);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsCircle()
    {
      bool rc = Module1.ON_Arc_IsCircle(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe double AngleRadians()
    {
      double rc = Module1.ON_Arc_AngleRadians(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe double AngleDegrees()
    {
      double rc = Module1.ON_Arc_AngleDegrees(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe double Length()
    {
      double rc = Module1.ON_Arc_Length(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    public override unsafe int GetNurbForm(ref OnNurbsCurve nurbs_curve)
    {
      int rc;
      // nurbs_curve must wrap a native curve, which the native call writes into; its int result is
      // returned unchanged.
      ON_NurbsCurve* nurbs_curve_ptr = nurbs_curve.m_ptr;
      rc = Module1.ON_Arc_GetNurbForm(m_cptr, nurbs_curve_ptr);
      GC.KeepAlive(this);
      return rc;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing) {
      // Own fields are cleared first, and the finally makes sure base.Dispose(true), which does
      // any freeing, still runs.
      if( disposing ) {
        try {
          m_ptr = null;
          m_cptr = null;
        }
        finally {
          base.Dispose(true);
        }
      }
      else {
        // Finalization goes straight to the base, because this class frees nothing itself.
        base.Dispose(false);
      }
    }

  }
}
