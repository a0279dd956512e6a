/*
 * Wraps a native ON_LinearDimension on top of OnAnnotation, which supplies all the annotation
 * queries. The class holds a third pair of typed pointers, so the constructors and SetPointers
 * must keep this level, OnAnnotation and OnGeometry aimed at the same native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>

  /// An object that represents a linear dimension object.

  /// </summary>
  [Obsolete]
  public class OnLinearDimension : OnAnnotation, IOnLinearDimension
  {
    #region members
    /// <summary>
    /// These fields hide OnAnnotation's fields of the same name, so inside this class the base
    /// copies are reached only as base.m_ptr and base.m_cptr.
    /// </summary>
    internal unsafe ON_LinearDimension* m_ptr = null;
    internal unsafe ON_LinearDimension* m_cptr = null;
    #endregion

    #region constructors
    internal unsafe OnLinearDimension(ON_LinearDimension* ptr, object owner):base((ON_Annotation*)ptr, owner)
    {
      // Const wrapper: only the read pointer is set and m_ptr stays null, so this level has no
      // writable pointer.
      m_cptr = ptr; m_ptr = null;
    }
    internal unsafe OnLinearDimension(ON_LinearDimension* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
      : base((ON_Annotation*)ptr, handleDelete, owner)
    {
      // Non-const wrapper: the same address serves for both reading and writing.
      m_ptr = ptr; m_cptr = ptr;
    }
    internal unsafe void SetPointers(ON_LinearDimension* cptr,				                           ON_LinearDimension* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;    
      base.m_cptr = (ON_Annotation*)cptr;
      // OnAnnotation's fields are written directly, then the cast to OnGeometry selects that
      // class's SetPointers for the geometry level.
      base.m_ptr = (ON_Annotation*)ptr;    ((OnGeometry)this).SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }
    public static OnLinearDimension WrapNativePointer(
      IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete,
      object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      unsafe
      {
      // With isConst true, doDelete is dropped, so isConst=true, doDelete=true still builds the
      // const wrapper.
      if (isConst)
        return new OnLinearDimension((ON_LinearDimension*)ptr, owner);
      }
      unsafe
      {
      return new OnLinearDimension(
        (ON_LinearDimension*)ptr,
        doDelete,
        owner);
      }
    }
    public static OnLinearDimension WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      unsafe
      {
      if (isConst)
        return new OnLinearDimension((ON_LinearDimension*)ptr, null);
      }
      unsafe
      {
      return new OnLinearDimension((ON_LinearDimension*)ptr, doDelete, null);
      }
    }

    #endregion

    /// <summary>
    /// Used internally for allocation.
    /// </summary>
    private void OnLinearDimensionAlloc()
    {
      unsafe {  m_ptr = null;  }
      unsafe {  m_cptr = null;  }
    }
     #region protection
   #region unmanaged cleanup

      [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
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
