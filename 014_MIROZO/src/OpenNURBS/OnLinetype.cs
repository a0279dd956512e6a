/*
 * Wraps a native linetype for reading its index, id, pattern length, segment count and segments.
 * Index and id go through the shared model-component calls, while pattern and segment data use
 * linetype-specific calls on m_cptr. Const and writable wrappers differ as in the other object
 * wrappers, with only the writable one setting m_ptr. Every read calls GC.KeepAlive after its
 * native call.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// See Rhino.DocObjects.LineType for equivalent functionality
  /// </summary>
  [Obsolete("See Rhino.DocObjects.LineType for equivalent functionality")]
  public partial class OnLinetype : OnObject, IOnLinetype
  {
    internal unsafe ON_Linetype* m_ptr;
    internal unsafe ON_Linetype* m_cptr;

    /// <summary>
    /// Const wrapper: m_ptr stays null and no delete flag reaches the base. If the body fails, the
    /// base is disposed before the exception leaves.
    /// </summary>
    internal unsafe OnLinetype( ON_Linetype* ptr, object owner ) : base((ON_Object*)ptr, owner)
    {
      bool success = false;
      try
      {
        m_cptr = ptr;
        m_ptr = null;
        success = true;
      }
      finally
      {
        if (!success)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Writable wrapper: both pointers name the linetype, and handleDelete is passed to the base.
    /// </summary>
    internal unsafe OnLinetype( ON_Linetype* ptr, bool handleDelete, object owner ) : base((ON_Object*)ptr, handleDelete, owner)
    {
      bool success = false;
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
        success = true;
      }
      finally
      {
        if (!success)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Updates the typed and the base untyped pointers together so the two levels never disagree
    /// about which linetype is wrapped.
    /// </summary>
    internal unsafe void SetPointers(ON_Linetype* cptr, ON_Linetype* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_Object*)cptr;
      base.m_ptr = (ON_Object*)ptr;
    }

    /// <summary>
    /// Null for a zero pointer; for const wrappers doDelete is dropped.
    /// </summary>
    public static unsafe OnLinetype WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      else if (isConst)
        return new OnLinetype((ON_Linetype*)ptr.ToPointer(), owner);
      else
        return new OnLinetype((ON_Linetype*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Null-owner form of the overload above.
    /// </summary>
    public static unsafe OnLinetype WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      else if (isConst)
        return new OnLinetype((ON_Linetype*)ptr.ToPointer(), null);
      else
        return new OnLinetype((ON_Linetype*)ptr.ToPointer(), doDelete, null);
    }
    public unsafe int m_linetype_index { get {
      int rc = UnsafeNativeMethods.ON_ModelComponent_Index((ON_ModelComponent*)m_cptr);
      GC.KeepAlive(this);
      return rc;
    } }
    public unsafe System.Guid m_linetype_id { get {
      System.Guid rc = UnsafeNativeMethods.CopyFromON_UUID(UnsafeNativeMethods.ON_ModelComponent_Id((ON_ModelComponent*)m_cptr));
      GC.KeepAlive(this);
      return rc;
    } }
    public unsafe int LinetypeIndex()
    {
      // Same native call and value as m_linetype_index.
      int rc = UnsafeNativeMethods.ON_ModelComponent_Index((ON_ModelComponent*)m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe double PatternLength()
    {
      double rc = UnsafeNativeMethods.ON_Linetype_PatternLength(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int SegmentCount()
    {
      int rc = UnsafeNativeMethods.ON_Linetype_SegmentCount(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe IArrayOnLinetypeSegment Segments()
    {
      // The segment array stays native. Passing this as owner gives the returned
      // ArrayOnLinetypeSegment a reference to the linetype that holds the array.
      ON_LinetypeSegmentArray* rc = UnsafeNativeMethods.ON_Linetype_Segments(m_cptr);
      GC.KeepAlive(this);
      return new ArrayOnLinetypeSegment(rc, this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool A_0)
    {
      // The disposing path nulls both linetype pointers and then runs the base from finally; the
      // finalizer path calls only the base.
      if(A_0)
      {
        try
        {
          m_ptr = (ON_Linetype*)null;
          m_cptr = (ON_Linetype*)null;
        }
        finally
        {
          base.Dispose(A_0);
        }
      }
      else
      {
        base.Dispose(A_0);
      }
    }
  }
}
