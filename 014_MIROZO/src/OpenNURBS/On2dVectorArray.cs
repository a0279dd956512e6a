/*
 * Wraps a native ON_2dVectorArray pointer, and passes the same address to the base class as a
 * BlockRecord30 pointer. ConstNativePointer serves reads and m_ptr serves writes; m_ptr is null
 * when the wrap is read-only. WrapNativePointer chooses the constructor from isConst. SetPointers
 * keeps the typed fields and the base fields in step, and Dispose clears the typed fields before
 * handing off to the base.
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
  public partial class On2dVectorArray : ArrayOn2dVector, IOn2dVectorArray
  {
    /// <summary>
    /// Writable pointer. It is null for a read-only wrap and after Dispose(true).
    /// </summary>
    internal unsafe ON_2dVectorArray* m_ptr;
    internal unsafe ON_2dVectorArray* ConstNativePointer;

    /// <summary>
    /// Read-only wrap: only ConstNativePointer is set, and the base gets no handleDelete argument.
    /// If the body does not reach flag = true, the finally disposes the base so a half-built
    /// wrapper does not keep the pointer.
    /// </summary>
    internal unsafe On2dVectorArray(ON_2dVectorArray* ptr, object owner) : base((BlockRecord30*) ptr, owner)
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
    /// Writable wrap: both typed fields hold ptr, and handleDelete goes unchanged to the base
    /// constructor.
    /// </summary>
    internal unsafe On2dVectorArray(ON_2dVectorArray* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) : base((BlockRecord30*) ptr, handleDelete, owner)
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
    /// Updates the typed fields and the base fields together so they cannot diverge. A null ptr
    /// with a non-null cptr gives the same state as a read-only wrap.
    /// </summary>
    internal unsafe void SetPointers(ON_2dVectorArray* cptr, ON_2dVectorArray* ptr)
    {
      this.ConstNativePointer = cptr;
      this.m_ptr = ptr;
      base.m_cptr = (BlockRecord30*) cptr;
      base.m_ptr = (BlockRecord30*) ptr;
    }

    /// <summary>
    /// Returns null for IntPtr.Zero. A const wrap ignores doDelete, so it never frees the
    /// pointer.
    /// </summary>
    public static unsafe On2dVectorArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        return new On2dVectorArray((ON_2dVectorArray*) ptr.ToPointer(), owner);
      }
      return new On2dVectorArray((ON_2dVectorArray*) ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the four-argument overload with a null owner.
    /// </summary>
    public static unsafe On2dVectorArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        return new On2dVectorArray((ON_2dVectorArray*) ptr.ToPointer(), null);
      }
      return new On2dVectorArray((ON_2dVectorArray*) ptr.ToPointer(), doDelete, null);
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
      // base.Dispose(true). When disposing is false, only the base runs and the typed fields stay
      // as they are.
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
