/*
 * Wraps a native ON_2dPointArray pointer in a managed object, and hands the same address to the
 * base class as a NativeWorkspace pointer. Each wrapper holds two typed pointers.
 * ConstNativePointer is used for reads, and m_ptr is used for writes; m_ptr stays null when the
 * array is wrapped read-only. WrapNativePointer picks between the two constructors. SetPointers
 * later moves the typed fields and the base fields together, and Dispose clears the typed fields
 * before the base releases its state.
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
  public partial class On2dPointArray : ArrayOn2dPoint, IOn2dPointArray
  {
    /// <summary>
    /// Writable pointer. It is null for a read-only wrap and after Dispose(true).
    /// </summary>
    internal unsafe ON_2dPointArray* m_ptr;
    internal unsafe ON_2dPointArray* ConstNativePointer;

    /// <summary>
    /// Read-only wrap: only ConstNativePointer is set, and the base gets no handleDelete argument.
    /// If the body does not reach flag = true, the finally disposes the base so no half-built
    /// wrapper keeps the pointer.
    /// </summary>
    internal unsafe On2dPointArray(ON_2dPointArray* ptr, object owner) : base((NativeWorkspace*) ptr, owner)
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
    /// Writable wrap: both typed fields hold ptr, and handleDelete is passed unchanged to the base
    /// constructor.
    /// </summary>
    internal unsafe On2dPointArray(ON_2dPointArray* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) : base((NativeWorkspace*) ptr, handleDelete, owner)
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
    /// Repoints the typed fields and the base fields in one step, so they never disagree. Passing a
    /// null ptr with a non-null cptr leaves the wrapper in the same state as a read-only wrap.
    /// </summary>
    internal unsafe void SetPointers(ON_2dPointArray* cptr, ON_2dPointArray* ptr)
    {
      this.ConstNativePointer = cptr;
      this.m_ptr = ptr;
      base.m_cptr = (NativeWorkspace*) cptr;
      base.m_ptr = (NativeWorkspace*) ptr;
    }

    /// <summary>
    /// Returns null for IntPtr.Zero, so callers must check the result. When isConst is true,
    /// doDelete is ignored and the wrapper never frees the pointer.
    /// </summary>
    public static unsafe On2dPointArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        return new On2dPointArray((ON_2dPointArray*) ptr.ToPointer(), owner);
      }
      return new On2dPointArray((ON_2dPointArray*) ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the four-argument overload with a null owner.
    /// </summary>
    public static unsafe On2dPointArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        return new On2dPointArray((ON_2dPointArray*) ptr.ToPointer(), null);
      }
      return new On2dPointArray((ON_2dPointArray*) ptr.ToPointer(), doDelete, null);
    }

    private unsafe void ClearPointers()
    {
      this.m_ptr = null;
      this.ConstNativePointer = null;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The return inside try still runs the finally, so both pointers are nulled before
      // base.Dispose(true). On the finalizer path (disposing false), the typed fields are left
      // untouched.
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
