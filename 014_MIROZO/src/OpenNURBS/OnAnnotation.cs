/*
 * Wraps a native ON_Annotation for managed callers. WrapNativePointer turns an IntPtr into a
 * wrapper. Each instance query passes m_cptr to one Import call and converts the result to a
 * managed enum, string, bool or wrapper. The class keeps its own typed copies of pointers that
 * OnGeometry also holds, and SetPointers updates both levels together.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>

  /// An object that represents an annotation base class

  /// </summary>
  [Obsolete]
  public partial class OnAnnotation : OnGeometry, IOnAnnotation
  {
    #region members
    /// <summary>
    /// Writable typed pointer; derived classes such as OnLinearDimension declare fields of the same
    /// name that hide this one, so they set it through base.
    /// </summary>
    internal unsafe ON_Annotation* m_ptr = null;
    /// <summary>
    /// Read-side pointer that every instance query method below passes to native code.
    /// </summary>
    internal unsafe ON_Annotation* m_cptr = null;
    #endregion

    #region constructors

    /// <summary>
    /// Until SetPointers runs, m_cptr stays null and the query methods hand null to their native
    /// calls.
    /// </summary>
    protected OnAnnotation(ValueType s)
      : base(s)
    {
      unsafe
      {
      m_ptr = null;
      m_cptr = null;
      }
    }
    internal unsafe void SetPointers(ON_Annotation* cptr,				                           ON_Annotation* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      // Forwarding the cast pointers keeps the OnGeometry level aimed at the same native object as
      // this level.
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }
    /// <summary>
    /// Returns null for a zero pointer. The const path drops doDelete.
    /// </summary>
    public static OnAnnotation WrapNativePointer(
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
        return new OnAnnotation((ON_Annotation*)ptr, owner);
      }
      unsafe
      {
      return new OnAnnotation(
        (ON_Annotation*)ptr,
        doDelete,
        owner);
      }
    }
    public static OnAnnotation WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      unsafe
      {
      if (isConst)
        return new OnAnnotation((ON_Annotation*)ptr, null);
      }
      unsafe
      {
      return new OnAnnotation((ON_Annotation*)ptr, doDelete, null);
      }
    }

    #endregion

    /// <summary>
    /// Used internally for allocation.
    /// </summary>
    private void OnAnnotationAlloc()
    {
      unsafe {  m_ptr = null;  }
      unsafe {  m_cptr = null;  }
    }
    #region methods

    public static IOn3dmAnnotationSettings AnnotationSettings()
    {
      // Null owner means the settings wrapper is not tied to any annotation instance.
      unsafe { return new On3dmAnnotationSettings(Import.ON_Annotation_AnnotationSettings(), null); }
    }

    public bool IsText()
    {
      unsafe { return Import.ON_Annotation_IsText(m_cptr); }
    }

    public bool IsLeader()
    {
      unsafe { return Import.ON_Annotation_IsLeader(m_cptr); }
    }

    public bool IsDimension()
    {
      unsafe { return Import.ON_Annotation_IsDimension(m_cptr); }
    }

    public IOn.eAnnotationType Type()
    {
      unsafe { return (IOn.eAnnotationType)Import.ON_Annotation_Type(m_cptr); }
    }

    public IOn.eTextDisplayMode TextDisplayMode()
    {
      unsafe { return (IOn.eTextDisplayMode)Import.ON_Annotation_TextDisplayMode(m_cptr); }
    }

    public Int32 PointCount()
    {
      unsafe { return Import.ON_Annotation_PointCount(m_cptr); }
    }

    public IArrayOn2dPoint Points()
    {
      // Passing this as owner links the returned point array to this annotation.
      unsafe { return new ArrayOn2dPoint(Import.ON_Annotation_Points(m_cptr), this); }
    }

    public string UserText()
    {
      // The native wString is first turned into a character pointer, and new string copies those
      // characters, up to the terminating null, into a managed string.
      unsafe { return new string(Import.ON_wString_Array(Import.ON_Annotation_UserText(m_cptr))); }
    }

    public string DefaultText()
    {
      unsafe { return new string(Import.ON_wString_Array(Import.ON_Annotation_DefaultText(m_cptr))); }
    }

    public bool UserPositionedText()
    {
      unsafe { return Import.ON_Annotation_UserPositionedText(m_cptr); }
    }

    public bool GetECStoWCSXform(ref OnXform xform)
    {
      // Only the xform's native pointer is passed, so the native result lands in the caller's
      // existing OnXform; a null xform throws NullReferenceException on the m_ptr read.
      unsafe { ON_Xform* tmp_xform = xform.m_ptr;  return Import.ON_Annotation_GetECStoWCSXform(m_cptr, tmp_xform); }
    }

    public bool GeWCStoECSXform(ref OnXform xform)
    {
      unsafe { ON_Xform* tmp_xform = xform.m_ptr;  return Import.ON_Annotation_GeWCStoECSXform(m_cptr, tmp_xform); }
    }
    #endregion
     #region protection
   #region unmanaged cleanup

      [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      // When disposing, the pointers are cleared inside try so base.Dispose(true) still runs in
      // finally; on the finalizer path only base.Dispose(false) runs and the fields are left as
      // they are.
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
