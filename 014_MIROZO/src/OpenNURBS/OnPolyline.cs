/*
 * Exposes a native polyline through the managed point-array class it derives from, forwarding
 * validity, closure, count and length queries to Module1. Its two pointers alias the native block
 * that the base class also tracks, and SetPointers updates both views together. This class never
 * deletes native memory itself: its Dispose zeroes its own pointers and hands the actual release
 * to the base class.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Reflection;
using MFCMIFC80;
using Rhino.FileIO;
using System.Runtime.Versioning;
using Rhino.UI;
using System.Windows.Forms;
using Rhino;
using Rhino.Geometry;
using Rhino.Display;
using Rhino.Runtime;

#nullable disable
namespace MIROZO.OpenNURBS
{
  [DefaultMember("Item")]
  [Obsolete("See Rhino.Geometry.Polyline for equivalent functionality")]
  public partial class OnPolyline : On3dPointArray, IOnPolyline
  {
    /// <summary>
    /// Writable alias of the polyline block; the base class holds the same address as a point
    /// array.
    /// </summary>
    internal unsafe ON_Polyline* m_ptr;
    /// <summary>
    /// The pointer every polyline query reads.
    /// </summary>
    internal unsafe ON_Polyline* m_cptr;

    protected unsafe OnPolyline(ValueType s)
      : base(s)
    {
      bool flag = false;
      try
      {
        this.m_ptr = (ON_Polyline*) 0;
        this.m_cptr = (ON_Polyline*) 0;
        flag = true;
      }
      finally
      {
        // Runs only if a field assignment throws, so the base part built by base(s) is disposed
        // rather than left half-built.
        if (!flag)
          base.Dispose(true);
      }
    }

    internal unsafe void SetPointers(ON_Polyline* cptr, ON_Polyline* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
      // Also passes both pointers, cast to point arrays, to the base class, so base operations and
      // polyline queries see the same block.
      this.SetPointers((ON_3dPointArray*) cptr, (ON_3dPointArray*) ptr);
    }

    public static unsafe OnPolyline WrapNativePointer(
      IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete,
      object owner)
    {
      if (ptr == IntPtr.Zero)
        return (OnPolyline) null;
      // A const wrap's m_ptr stays zero, so doDelete is ignored and the wrapper
      // never frees the memory.
      return isConst ? new OnPolyline((ON_Polyline*) ptr.ToPointer(), owner) : new OnPolyline((ON_Polyline*) ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnPolyline WrapNativePointer(
      IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return (OnPolyline) null;
      return isConst ? new OnPolyline((ON_Polyline*) ptr.ToPointer(), (object) null) : new OnPolyline((ON_Polyline*) ptr.ToPointer(), doDelete, (object) null);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid()
    {
      // A tolerance of 0.0 is passed for the overload without one.
      bool flag = Module1.CheckValidity(this.m_cptr, 0.0);
      GC.KeepAlive((object) this);
      return (byte) (flag ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid(double tolerance)
    {
      bool flag = Module1.CheckValidity(this.m_cptr, tolerance);
      GC.KeepAlive((object) this);
      return (byte) (flag ? 1 : 0) != 0;
    }

    public unsafe int PointCount()
    {
      int num = Module1.GetPointCount(this.m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    public unsafe int SegmentCount()
    {
      int num = Module1.GetSegmentCount(this.m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsClosed()
    {
      // Checks closure with tolerance 0.0 when no tolerance is given.
      bool flag = Module1.CheckClosed(this.m_cptr, 0.0);
      GC.KeepAlive((object) this);
      return (byte) (flag ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsClosed(double tolerance)
    {
      bool flag = Module1.CheckClosed(this.m_cptr, tolerance);
      GC.KeepAlive((object) this);
      return (byte) (flag ? 1 : 0) != 0;
    }

    public unsafe double Length()
    {
      double num = Module1.GetLength(this.m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // Zeroes only this class's aliases; no memory is freed here.
          this.m_ptr = (ON_Polyline*) 0;
          this.m_cptr = (ON_Polyline*) 0;
        }
        finally
        {
          // Runs in finally, so base disposal happens even if clearing the pointers fails.
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }
}
