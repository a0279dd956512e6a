/*
 * Wraps a native ON_3fVectorArray pointer while leaving storage, ownership and deletion to the
 * ArrayOn3fVector base, which receives the same pointer cast to BlockRecord38*. The class keeps
 * its own typed copies of the two pointers. m_cptr is the read pointer and is set for every
 * wrapper. m_ptr is the writable pointer and is zero for const wrappers. SetPointers and Dispose
 * keep these copies in step with the base fields.
 */
using System;
using MIROZO.OpenNURBS;

using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete, System.Reflection.DefaultMember("Item")]
  public partial class On3fVectorArray : ArrayOn3fVector, IOn3fVectorArray
  {
    /// <summary>
    /// Writable typed pointer; zero when the wrapper was built as const.
    /// </summary>
    internal unsafe ON_3fVectorArray* m_ptr;
    internal unsafe ON_3fVectorArray* m_cptr;
    
    /// <summary>
    /// Const wrapper: only m_cptr is set, and the base gets no delete flag, so this overload never
    /// asks for deletion.
    /// </summary>
    internal unsafe On3fVectorArray( ON_3fVectorArray* ptr, object owner ) : base((BlockRecord38*)ptr, owner)
    {
      var success=false;
      try
      {
        m_cptr = ptr;
        m_ptr = (ON_3fVectorArray*)0;
        success=true;

      }
      finally
      {
        // Disposes the base if the body did not finish, so a half-built wrapper does not keep the
        // pointer it already handed to the base.
        if (!success) base.Dispose(true);
      }
    }

    /// <summary>
    /// Writable wrapper: both pointers are the same address, and handleDelete goes to the base,
    /// which decides whether the native array is freed.
    /// </summary>
    internal unsafe On3fVectorArray( ON_3fVectorArray* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner ) : base((BlockRecord38*)ptr, handleDelete, owner)
    {
      var success=false;
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
        success=true;

      }
      finally
      {
        if (!success) base.Dispose(true);
      }
    }

    
    /// <summary>
    /// Sets the typed copies and the base fields together, so code that reads either one sees the
    /// same addresses.
    /// </summary>
    internal unsafe void SetPointers(ON_3fVectorArray* cptr, ON_3fVectorArray* ptr)
    {  m_cptr = cptr;
       m_ptr = ptr;
       base.m_cptr = (BlockRecord38*)cptr;
       base.m_ptr = (BlockRecord38*)ptr;
    }


    /// <summary>
    /// A zero pointer gives null rather than a wrapper; isConst picks the const constructor and
    /// ignores doDelete.
    /// </summary>
    public static unsafe On3fVectorArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr==IntPtr.Zero)
        return null;
      else if (isConst)
        return new On3fVectorArray((ON_3fVectorArray*)ptr.ToPointer(), (null));
      else
        return new On3fVectorArray((ON_3fVectorArray*)ptr.ToPointer(), doDelete, (null));
    }

    public static unsafe On3fVectorArray WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr==IntPtr.Zero)
        return null;
      else if (isConst)
        return new On3fVectorArray((ON_3fVectorArray*)ptr.ToPointer(), owner);
      else
        return new On3fVectorArray((ON_3fVectorArray*)ptr.ToPointer(), doDelete, owner);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        try
        {
          // Clears the typed copies before the base runs, so this wrapper never reads a pointer
          // the base may be about to free.
          m_ptr = (ON_3fVectorArray*)0;
          m_cptr = (ON_3fVectorArray*)0;
          
        }
        finally
        {
          // In the finally block, so the base still releases its native state if clearing the
          // fields throws.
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
