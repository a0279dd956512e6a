using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>

  /// An object that represents a text dot object.  A text dot

  /// is a small circle used to highlight an important point in a view.  

  /// The coordinate information for a text dot located in the PointGeometry

  /// object in an On_3dmObjectGeometry class representing

  /// an entry in an On_3dmObjectTable.

  /// </summary>
  [Obsolete]
  public partial class OnAnnotationTextDot : OnPoint, IOnAnnotationTextDot
  {
    #region members
    internal unsafe ON_AnnotationTextDot* m_ptr = null;
    internal unsafe ON_AnnotationTextDot* m_cptr = null;
    #endregion

    #region constructors
    internal unsafe OnAnnotationTextDot(ON_AnnotationTextDot* ptr, object owner):base((ON_Point*)ptr, owner)
    {
      // The const constructor sets only m_cptr; m_ptr stays null, so no write access is granted.
      m_cptr = ptr; m_ptr = null;
    }
    internal unsafe OnAnnotationTextDot(ON_AnnotationTextDot* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
      : base((ON_Point*)ptr, handleDelete, owner)
    {
      // The writable constructor points both fields at the same native object.
      m_ptr = ptr; m_cptr = ptr;
    }
    /// <summary>
    /// Sets the point-level pointers directly, then the geometry-level ones, so all three levels
    /// refer to the same native text dot.
    /// </summary>
    internal unsafe void SetPointers(ON_AnnotationTextDot* cptr,				                           ON_AnnotationTextDot* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;    
      base.m_cptr = (ON_Point*)cptr;
      // The cast to OnGeometry selects the geometry overload, so this method does not call itself.
      base.m_ptr = (ON_Point*)ptr;    ((OnGeometry)this).SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }
    /// <summary>
    /// Returns null for a zero pointer. The const path ignores doDelete.
    /// </summary>
    public static OnAnnotationTextDot WrapNativePointer(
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
        return new OnAnnotationTextDot((ON_AnnotationTextDot*)ptr, owner);
      }
      unsafe
      {
      return new OnAnnotationTextDot(
        (ON_AnnotationTextDot*)ptr,
        doDelete,
        owner);
      }
    }
    /// <summary>
    /// Same as the overload above, but the wrapper has no owner.
    /// </summary>
    public static OnAnnotationTextDot WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      unsafe
      {
      if (isConst)
        return new OnAnnotationTextDot((ON_AnnotationTextDot*)ptr, null);
      }
      unsafe
      {
      return new OnAnnotationTextDot((ON_AnnotationTextDot*)ptr, doDelete, null);
      }
    }

    #endregion

    /// <summary>
    /// Used internally for allocation.
    /// </summary>
    private unsafe void OnAnnotationTextDotAlloc()
    {
      unsafe {  m_ptr = null;  }
      unsafe {  m_cptr = null;  }
    }
     #region protection
   #region unmanaged cleanup

      [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      // Typed pointers are cleared before the base releases its references, so no pointer here
      // outlives them.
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
        // The finalizer path only forwards to the base.
        base.Dispose(false);
        return;
      }
    }
    #endregion
     #endregion

  }
}
