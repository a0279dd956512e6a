/*
 * Wraps a native ON_3dPointArray pointer, passes the same address to the base class as a
 * BlockRecord34 pointer, and adds bounding-box queries. ConstNativePointer is the read pointer and
 * m_ptr the write pointer; m_ptr is null for a read-only wrap. Every bounding-box method reads
 * through ConstNativePointer, so the queries also work on read-only wraps. Each one then calls
 * GC.KeepAlive so the wrapper outlives the native call. Dispose nulls the typed fields before the
 * base disposes, so the queries must not be called after Dispose(true).
 */
using MIROZO;
using MIROZO.OpenNURBS;
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [DefaultMember("Item"), Obsolete]
  public partial class On3dPointArray : ArrayOn3dPoint, IOn3dPointArray
  {
    /// <summary>
    /// Writable pointer. It is null for a read-only wrap and after Dispose(true).
    /// </summary>
    internal unsafe ON_3dPointArray* m_ptr;
    internal unsafe ON_3dPointArray* ConstNativePointer;

    /// <summary>
    /// Read-only wrap: only ConstNativePointer is set, and the base gets no handleDelete argument.
    /// If the body does not reach flag = true, the finally disposes the base.
    /// </summary>
    internal unsafe On3dPointArray(ON_3dPointArray* ptr, object owner) : base((BlockRecord34*) ptr, owner)
    {
      bool flag = false;
      try
      {
        this.ConstNativePointer = ptr;
        this.m_ptr = null;
        flag = true;
      }
      finally
      {
        if (!flag)
        {
          base.Dispose(true);
        }
      }
    }

    /// <summary>
    /// Writable wrap: both typed fields hold ptr, and handleDelete passes unchanged to the base
    /// constructor.
    /// </summary>
    internal unsafe On3dPointArray(ON_3dPointArray* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) : base((BlockRecord34*) ptr, handleDelete, owner)
    {
      bool flag = false;
      try
      {
        this.m_ptr = ptr;
        this.ConstNativePointer = ptr;
        flag = true;
      }
      finally
      {
        if (!flag)
        {
          base.Dispose(true);
        }
      }
    }

    /// <summary>
    /// Moves the typed fields and the base fields together so they agree. A null ptr with a
    /// non-null cptr gives the read-only state.
    /// </summary>
    internal unsafe void SetPointers(ON_3dPointArray* cptr, ON_3dPointArray* ptr)
    {
      this.ConstNativePointer = cptr;
      this.m_ptr = ptr;
      base.m_cptr = (BlockRecord34*) cptr;
      base.m_ptr = (BlockRecord34*) ptr;
    }

    /// <summary>
    /// Returns null for IntPtr.Zero. A const wrap ignores doDelete, so it never frees the
    /// pointer.
    /// </summary>
    public static unsafe On3dPointArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        return new On3dPointArray((ON_3dPointArray*) ptr.ToPointer(), owner);
      }
      return new On3dPointArray((ON_3dPointArray*) ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the four-argument overload with a null owner.
    /// </summary>
    public static unsafe On3dPointArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        return new On3dPointArray((ON_3dPointArray*) ptr.ToPointer(), null);
      }
      return new On3dPointArray((ON_3dPointArray*) ptr.ToPointer(), doDelete, null);
    }

    private unsafe void ClearPointers()
    {
      this.m_ptr = null;
      this.ConstNativePointer = null;
    }

    /// <summary>
    /// Passes the read pointer and the native box behind bbox.m_ptr to Module1.nig with a grow
    /// argument of 0, and returns that call's result. Although bbox is passed by ref, the method
    /// never reassigns it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetBoundingBox(ref OnBoundingBox bbox)
    {
      bool flag;
      ON_BoundingBox* bbMin = bbox.m_ptr;
      flag = Module1.nig(this.ConstNativePointer, bbMin, 0);
      // Keeps this wrapper reachable until the native call has returned, so finalization cannot
      // start while ConstNativePointer is still in use.
      GC.KeepAlive(this);
      return flag;
    }

    /// <summary>
    /// bGrowBox is forwarded as an int without conversion, so 0 and 7 reach the native call as 0
    /// and 7.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetBoundingBox(ref OnBoundingBox bbox, int bGrowBox)
    {
      bool flag;
      ON_BoundingBox* bbMin = bbox.m_ptr;
      flag = Module1.nig(this.ConstNativePointer, bbMin, bGrowBox);
      GC.KeepAlive(this);
      return flag;
    }

    /// <summary>
    /// Calls Module1.nie with a grow flag of false and a null native transform.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetTightBoundingBox(ref OnBoundingBox tight_bbox)
    {
      bool flag;
      ON_BoundingBox* to = tight_bbox.m_ptr;
      flag = Module1.nie(this.ConstNativePointer, to, false, null);
      GC.KeepAlive(this);
      return flag;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox)
    {
      bool flag;
      byte num;
      ON_BoundingBox* to = tight_bbox.m_ptr;
      byte num2;
      // The int is turned into a bool for the native call. A value of 0 gives false, and any other
      // value, such as 1 or -3, gives true.
      if (bGrowBox == 0)
      {
        num2 = 0;
      }
      else
      {
        num2 = 1;
      }
      num = num2;
      flag = Module1.nie(this.ConstNativePointer, to, num != 0, null);
      GC.KeepAlive(this);
      return flag;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetTightBoundingBox(ref OnBoundingBox tight_bbox, int bGrowBox, IOnXform xform)
    {
      ON_Xform* pxform;
      OnXform xform2;
      bool flag;
      byte num;
      ON_BoundingBox* to = tight_bbox.m_ptr;
      // A null xform casts to null and leaves pxform null. A non-null IOnXform that is not an
      // OnXform throws InvalidCastException here, before any native call.
      xform2 = (OnXform) xform;
      pxform = null;
      if (xform2 != null)
      {
        // The transform is passed by its read pointer, m_cptr.
        pxform = xform2.m_cptr;
      }
      byte num2;
      if (bGrowBox == 0)
      {
        num2 = 0;
      }
      else
      {
        num2 = 1;
      }
      num = num2;
      flag = Module1.nie(this.ConstNativePointer, to, num != 0, pxform);
      GC.KeepAlive(this);
      return flag;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The finally runs even after the return, so the pointers are nulled before
      // base.Dispose(true). With disposing false, only the base runs.
      if (disposing)
      {
        try
        {
          this.m_ptr = null;
          this.ConstNativePointer = null;
          return;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      base.Dispose(false);
    }
  }
}
