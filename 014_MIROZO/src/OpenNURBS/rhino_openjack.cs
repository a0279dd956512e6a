/*
 * Wraps native OpenNURBS point-grid, line, arc and polyline curve objects in managed classes,
 * alongside three mesh reference types that hold no state. Each wrapper keeps two typed native
 * pointers: m_cptr, which every query reads, and m_ptr, which the curve wrappers set only when
 * built as mutable. Callers get a wrapper through WrapNativePointer, which picks the const or
 * mutable constructor. SetPointers can later retarget the typed pointers together with those kept
 * by the base classes. Queries forward m_cptr to native helpers and then call GC.KeepAlive, and
 * Dispose(true) clears both pointers before handing cleanup to the base class.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// The vertex, edge and face reference types have no fields and only an empty constructor; in
  /// this code their only content is the obsolete marker.
  /// </summary>
  [Obsolete("IOnMeshEdgeRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", false)]
  public class OnMeshVertexRef
  {
    public OnMeshVertexRef()
    {
    }
  }

  [Obsolete("OnMeshEdgeRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", false)]
  public class OnMeshEdgeRef
  {
    public OnMeshEdgeRef()
    {
    }
  }

  [Obsolete("OnMeshFaceRef is not part of Rhino 6. Use Rhino.Geometry.MeshComponentRef.", false)]
  public class OnMeshFaceRef
  {
    public OnMeshFaceRef()
    {
    }
  }

  [Obsolete("See Rhino.Geometry.Point3dGrid for equivalent functionality")]
  public partial class OnPointGrid : OnGeometry, IOnPointGrid
  {
    /// <summary>
    /// Mutable native pointer; the ValueType constructor starts it as null, and SetPointers or
    /// Dispose are the shown places that change it.
    /// </summary>
    internal unsafe ON_PointGrid* m_ptr;
    /// <summary>
    /// Const native pointer read by every query below, so it must be set before IsClosed,
    /// PointCount, PointArrayStride or GetPoint are called.
    /// </summary>
    internal unsafe ON_PointGrid* m_cptr;

    /// <summary>
    /// Both typed pointers start null, so a grid built this way needs SetPointers before any query.
    /// The flag turns true only after both assignments succeed; if the try block throws, the
    /// finally block calls base.Dispose(true) so the partly built base object is released before
    /// the exception leaves the constructor.
    /// </summary>
    protected unsafe OnPointGrid(ValueType s)
      : base(s)
    {
      bool flag = false;
      try
      {
        this.m_ptr = (ON_PointGrid*) null;
        this.m_cptr = (ON_PointGrid*) null;
        flag = true;
      }
      finally
      {
        if (!flag)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Sets this class's typed pointers first, then passes the same addresses, cast to ON_Geometry,
    /// to OnGeometry, so both levels refer to one native object. Updating only one level would let
    /// base-class calls reach a different object.
    /// </summary>
    internal unsafe void SetPointers(ON_PointGrid* cptr, ON_PointGrid* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
      base.SetPointers((ON_Geometry*) cptr, (ON_Geometry*) ptr);
    }

    /// <summary>
    /// IntPtr.Zero yields null rather than a wrapper around an empty address. isConst picks the
    /// constructor, and owner is passed through unchanged.
    /// </summary>
    public static unsafe OnPointGrid WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return (OnPointGrid) null;
      // A const wrap ignores doDelete: the const constructor never
      // sets m_ptr, so the wrapper only reads the object.
      return isConst ? new OnPointGrid((ON_PointGrid*) ptr.ToPointer(), owner) : new OnPointGrid((ON_PointGrid*) ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the four-argument overload with a null owner.
    /// </summary>
    public static unsafe OnPointGrid WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return (OnPointGrid) null;
      return isConst ? new OnPointGrid((ON_PointGrid*) ptr.ToPointer(), (object) null) : new OnPointGrid((ON_PointGrid*) ptr.ToPointer(), doDelete, (object) null);
    }

    /// <summary>
    /// Clears only this class's typed pointers; the pointers held by OnGeometry are left as they
    /// are.
    /// </summary>
    private unsafe void ResetPointers()
    {
      this.m_ptr = (ON_PointGrid*) null;
      this.m_cptr = (ON_PointGrid*) null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsClosed(int dir)
    {
      // KeepAlive after the native call keeps this wrapper reachable until the call returns, so
      // finalization cannot start while m_cptr is still in use.
      bool closed = RhinoSdkOpenNurbsPointgrid.IsClosed(this.m_cptr, dir);
      GC.KeepAlive((object) this);
      return closed;
    }

    public unsafe int PointCount()
    {
      int num = RhinoSdkOpenNurbsPointgrid.PointCount(this.m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    public unsafe int PointCount(int dir)
    {
      // dir goes to the native helper unchanged; no range check is done here.
      int num = RhinoSdkOpenNurbsPointgrid.PointCount(this.m_cptr, dir);
      GC.KeepAlive((object) this);
      return num;
    }

    public unsafe int PointArrayStride(int arg1)
    {
      // arg1 is passed through unchanged, and the stride comes straight from the native helper.
      int num = RhinoSdkOpenNurbsPointgrid.PointArrayStride(this.m_cptr, arg1);
      GC.KeepAlive((object) this);
      return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetPoint(int i, int j, ref On3dPoint arg3)
    {
      // The native helper receives the pointer held inside arg3, so it works on the object arg3
      // wraps; the bool result is returned as the helper gives it.
      ON_3dPoint* pointPtr = arg3.m_ptr;
      bool result = RhinoSdkOpenNurbsPointgrid.GetPoint(this.m_cptr, i, j, pointPtr);
      GC.KeepAlive((object) this);
      return result;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // True means explicit disposal: the typed pointers are nulled, and base.Dispose(true) runs
      // in finally so base cleanup still happens if clearing throws. With false, only the base
      // class runs and these fields are left as they are.
      if (A_0)
      {
        try
        {
          this.m_ptr = (ON_PointGrid*) null;
          this.m_cptr = (ON_PointGrid*) null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }

  [Obsolete("See Rhino.Geometry.LineCurve for equivalent functionality")]
  public partial class OnLineCurve : OnCurve, IOnLineCurve
  {
    /// <summary>
    /// m_ptr stays null in a const wrap, which marks the wrapper read-only; m_cptr is set by both
    /// constructors.
    /// </summary>
    internal unsafe ON_LineCurve* m_ptr;
    internal unsafe ON_LineCurve* m_cptr;

    /// <summary>
    /// Const construction gives m_cptr the pointer, leaves m_ptr null, and hands OnCurve the
    /// pointer without a delete flag. If the assignments fail, the flag makes the finally block
    /// dispose the base.
    /// </summary>
    internal unsafe OnLineCurve(ON_LineCurve* ptr, object owner)
      : base((ON_Curve*) ptr, owner)
    {
      bool flag = false;
      try
      {
        this.m_cptr = ptr;
        this.m_ptr = (ON_LineCurve*) null;
        flag = true;
      }
      finally
      {
        if (!flag)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Mutable construction sets both typed pointers to ptr and passes handleDelete to OnCurve,
    /// which is left to decide deletion.
    /// </summary>
    internal unsafe OnLineCurve(ON_LineCurve* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
      : base((ON_Curve*) ptr, handleDelete, owner)
    {
      bool flag = false;
      try
      {
        this.m_ptr = ptr;
        this.m_cptr = ptr;
        flag = true;
      }
      finally
      {
        if (!flag)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Keeps three levels in step: this class's typed pointers, the OnCurve fields assigned
    /// directly, and the OnGeometry pointers set through its SetPointers. Skipping one would let
    /// base-class calls use a different native object from this class.
    /// </summary>
    internal unsafe void SetPointers(ON_LineCurve* cptr, ON_LineCurve* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
      base.m_cptr = (ON_Curve*) cptr;
      base.m_ptr = (ON_Curve*) ptr;
      ((OnGeometry) this).SetPointers((ON_Geometry*) cptr, (ON_Geometry*) ptr);
    }

    public static unsafe OnLineCurve WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return (OnLineCurve) null;
      // Const wraps ignore doDelete; only non-const wraps pass on who deletes the native
      // curve.
      return isConst ? new OnLineCurve((ON_LineCurve*) ptr.ToPointer(), owner) : new OnLineCurve((ON_LineCurve*) ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the four-argument overload with a null owner.
    /// </summary>
    public static unsafe OnLineCurve WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return (OnLineCurve) null;
      return isConst ? new OnLineCurve((ON_LineCurve*) ptr.ToPointer(), (object) null) : new OnLineCurve((ON_LineCurve*) ptr.ToPointer(), doDelete, (object) null);
    }

    private unsafe void ResetPointers()
    {
      this.m_ptr = (ON_LineCurve*) null;
      this.m_cptr = (ON_LineCurve*) null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // Same disposal order as the other wrappers: clear the typed pointers, then always let the
      // base dispose.
      if (A_0)
      {
        try
        {
          this.m_ptr = (ON_LineCurve*) null;
          this.m_cptr = (ON_LineCurve*) null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }

  [Obsolete("See Rhino.Geometry.ArcCurve for equivalent functionality")]
  public partial class OnArcCurve : OnCurve, IOnArcCurve
  {
    internal unsafe ON_ArcCurve* m_ptr;
    internal unsafe ON_ArcCurve* m_cptr;

    /// <summary>
    /// Const wrap: m_cptr is set and m_ptr stays null, so the arc queries still work because they
    /// read only m_cptr.
    /// </summary>
    internal unsafe OnArcCurve(ON_ArcCurve* ptr, object owner)
      : base((ON_Curve*) ptr, owner)
    {
      bool flag = false;
      try
      {
        this.m_cptr = ptr;
        this.m_ptr = (ON_ArcCurve*) null;
        flag = true;
      }
      finally
      {
        if (!flag)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Mutable wrap: both pointers are ptr, and handleDelete goes to OnCurve.
    /// </summary>
    internal unsafe OnArcCurve(ON_ArcCurve* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
      : base((ON_Curve*) ptr, handleDelete, owner)
    {
      bool flag = false;
      try
      {
        this.m_ptr = ptr;
        this.m_cptr = ptr;
        flag = true;
      }
      finally
      {
        if (!flag)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Updates the arc pointers, the OnCurve fields and the OnGeometry pointers together so every
    /// level points at the same native arc.
    /// </summary>
    internal unsafe void SetPointers(ON_ArcCurve* cptr, ON_ArcCurve* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
      base.m_cptr = (ON_Curve*) cptr;
      base.m_ptr = (ON_Curve*) ptr;
      ((OnGeometry) this).SetPointers((ON_Geometry*) cptr, (ON_Geometry*) ptr);
    }

    /// <summary>
    /// Zero yields null; otherwise isConst selects the const or the mutable constructor, and
    /// doDelete reaches only the mutable one.
    /// </summary>
    public static unsafe OnArcCurve WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return (OnArcCurve) null;
      return isConst ? new OnArcCurve((ON_ArcCurve*) ptr.ToPointer(), owner) : new OnArcCurve((ON_ArcCurve*) ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnArcCurve WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return (OnArcCurve) null;
      return isConst ? new OnArcCurve((ON_ArcCurve*) ptr.ToPointer(), (object) null) : new OnArcCurve((ON_ArcCurve*) ptr.ToPointer(), doDelete, (object) null);
    }

    private unsafe void ResetPointers()
    {
      this.m_ptr = (ON_ArcCurve*) null;
      this.m_cptr = (ON_ArcCurve*) null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsCircle()
    {
      // Each arc query reads through m_cptr and then keeps the wrapper alive until the native call
      // returns.
      bool flag = RhinoSdkOpenNurbsArccurve.IsCircle(this.m_cptr);
      GC.KeepAlive((object) this);
      return flag;
    }

    public unsafe double Radius()
    {
      double num = RhinoSdkOpenNurbsArccurve.Radius(this.m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    public unsafe double AngleRadians()
    {
      // Radians and degrees come from two separate native calls; no conversion between them is
      // done here.
      double num = RhinoSdkOpenNurbsArccurve.AngleRadians(this.m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    public unsafe double AngleDegrees()
    {
      double num = RhinoSdkOpenNurbsArccurve.AngleDegrees(this.m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        try
        {
          this.m_ptr = (ON_ArcCurve*) null;
          this.m_cptr = (ON_ArcCurve*) null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }

  [Obsolete("See Rhino.Geometry.PolylineCurve for equivalent functionality")]
  public partial class OnPolylineCurve : OnCurve, IOnPolylineCurve
  {
    /// <summary>
    /// m_cptr is used by PointCount; m_ptr is set only by the mutable constructor.
    /// </summary>
    internal unsafe ON_PolylineCurve* m_ptr;
    internal unsafe ON_PolylineCurve* m_cptr;

    /// <summary>
    /// Const wrap: m_ptr stays null, and a failure in the try block disposes the base through the
    /// flag check in finally.
    /// </summary>
    internal unsafe OnPolylineCurve(ON_PolylineCurve* ptr, object owner)
      : base((ON_Curve*) ptr, owner)
    {
      bool flag = false;
      try
      {
        this.m_cptr = ptr;
        this.m_ptr = (ON_PolylineCurve*) null;
        flag = true;
      }
      finally
      {
        if (!flag)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Mutable wrap: both pointers are ptr, and handleDelete goes to OnCurve.
    /// </summary>
    internal unsafe OnPolylineCurve(ON_PolylineCurve* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
      : base((ON_Curve*) ptr, handleDelete, owner)
    {
      bool flag = false;
      try
      {
        this.m_ptr = ptr;
        this.m_cptr = ptr;
        flag = true;
      }
      finally
      {
        if (!flag)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Keeps the polyline, OnCurve and OnGeometry pointers pointing at the same native curve.
    /// </summary>
    internal unsafe void SetPointers(ON_PolylineCurve* cptr, ON_PolylineCurve* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
      base.m_cptr = (ON_Curve*) cptr;
      base.m_ptr = (ON_Curve*) ptr;
      ((OnGeometry) this).SetPointers((ON_Geometry*) cptr, (ON_Geometry*) ptr);
    }

    /// <summary>
    /// Zero yields null; otherwise the constructor is chosen by isConst, and doDelete matters only
    /// for mutable wraps.
    /// </summary>
    public static unsafe OnPolylineCurve WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return (OnPolylineCurve) null;
      return isConst ? new OnPolylineCurve((ON_PolylineCurve*) ptr.ToPointer(), owner) : new OnPolylineCurve((ON_PolylineCurve*) ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnPolylineCurve WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return (OnPolylineCurve) null;
      return isConst ? new OnPolylineCurve((ON_PolylineCurve*) ptr.ToPointer(), (object) null) : new OnPolylineCurve((ON_PolylineCurve*) ptr.ToPointer(), doDelete, (object) null);
    }

    private unsafe void ResetPointers()
    {
      this.m_ptr = (ON_PolylineCurve*) null;
      this.m_cptr = (ON_PolylineCurve*) null;
    }

    public unsafe int PointCount()
    {
      // The count comes from the native polyline through m_cptr, so it works for const wraps too.
      int num = RhinoSdkOpenNurbsPolylinecurve.PointCount(this.m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // Clears the polyline pointers before base disposal on the explicit path; the finalizer path
      // only calls the base.
      if (A_0)
      {
        try
        {
          this.m_ptr = (ON_PolylineCurve*) null;
          this.m_cptr = (ON_PolylineCurve*) null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }
}
