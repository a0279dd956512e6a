/*
 * Wraps a native ON_AnnotationArrow and adds no query methods of its own. WrapNativePointer builds
 * the wrapper from an IntPtr, SetPointers keeps this class's typed pointers and OnGeometry's in
 * step, and Dispose clears them before the base class disposes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>

  /// An object that represents an arrow head

  /// at the end of the leader line.

  /// </summary>
  [Obsolete]
  public partial class OnAnnotationArrow : OnGeometry, IOnAnnotationArrow
  {
    #region members
    internal unsafe ON_AnnotationArrow* m_ptr = null;
    internal unsafe ON_AnnotationArrow* m_cptr = null;
    #endregion

    #region constructors

    protected OnAnnotationArrow(ValueType s)
      : base(s)
    {
      unsafe
      {
      m_ptr = null;
      m_cptr = null;
      }
    }
    internal unsafe void SetPointers(ON_AnnotationArrow* cptr,				                           ON_AnnotationArrow* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }
    /// <summary>
    /// Returns null for a zero pointer. With isConst true the two-argument constructor is used and
    /// doDelete is ignored, so isConst=true, doDelete=true still yields a wrapper built without a
    /// delete flag.
    /// </summary>
    public static OnAnnotationArrow WrapNativePointer(
      IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete,
      object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      unsafe
      {
      if (isConst)
        return new OnAnnotationArrow((ON_AnnotationArrow*)ptr, owner);
      }
      unsafe
      {
      return new OnAnnotationArrow(
        (ON_AnnotationArrow*)ptr,
        doDelete,
        owner);
      }
    }
    /// <summary>
    /// Follows the same rules as the overload above, with a null owner.
    /// </summary>
    public static OnAnnotationArrow WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      unsafe
      {
      if (isConst)
        return new OnAnnotationArrow((ON_AnnotationArrow*)ptr, null);
      }
      unsafe
      {
      return new OnAnnotationArrow((ON_AnnotationArrow*)ptr, doDelete, null);
      }
    }

    #endregion

    /// <summary>
    /// Used internally for allocation.
    /// </summary>
    private void OnAnnotationArrowAlloc()
    {
      unsafe {  m_ptr = null;  }
      unsafe {  m_cptr = null;  }
    }
     #region protection
   #region unmanaged cleanup

      [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      // Pointers are cleared only when disposing; finally makes base.Dispose(true) run even if the
      // try block exits early.
      if (disposing)
      {
      try{
        unsafe {  m_ptr = null;  }
        unsafe {  m_cptr = null;  }
      }
      finally
      {
      base.Dispose(true);
      }
      }
      else
      {
        base.Dispose(false);
        return;
      }
    }
    #endregion
     #endregion

  }
}
