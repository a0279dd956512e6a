/*
 * Wraps a native annotation text object and adds one query for its string. Construction, pointer
 * retargeting and disposal follow the same pattern as the other annotation wrappers. A const wrap
 * keeps only the read pointer, and a non-const wrap keeps both and hands the delete flag to the
 * base. SetPointers updates this level, the annotation level and the object level together.
 */
#define RHINO_SDK
#define MONO_COMPATIBLE

using System;
using System.Runtime.InteropServices;


namespace MIROZO.Rhino
{
  /// <summary>
  /// Text-specific wrapper. Every other query is inherited from the annotation base.
  /// </summary>
  [Obsolete ("See Rhino.DocObjects.TextObject for equivalent functionality")]
  public class MRhinoAnnotationText : MRhinoAnnotationObject, IRhinoAnnotationText
  {
    /// <summary>
    /// Mutable pointer, null for const wraps.
    /// </summary>
    internal unsafe CRhinoAnnotationText* m_ptr;
    internal unsafe CRhinoAnnotationText* m_cptr;

    /// <summary>
    /// Const constructor: m_ptr stays null and no delete flag is passed on.
    /// </summary>
    internal unsafe MRhinoAnnotationText(CRhinoAnnotationText* ptr, object owner) : base((CRhinoAnnotationObject*)(ptr), owner)
    {
      // A failure while storing the fields disposes the base before rethrowing.
      try
      {
        m_cptr = ptr;
        m_ptr = null;
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }

    /// <summary>
    /// Non-const constructor: both pointers are the same, and handleDelete goes to the base.
    /// </summary>
    internal unsafe MRhinoAnnotationText(CRhinoAnnotationText* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) : base((CRhinoAnnotationObject*)(ptr), handleDelete, owner)
    {
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }

    /// <summary>
    /// The base annotation fields are set directly because the call below binds to the object-level
    /// overload.
    /// </summary>
    internal unsafe new void SetPointers(CRhinoAnnotationText* cptr, CRhinoAnnotationText* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (CRhinoAnnotationObject*)(cptr);
      base.m_ptr = (CRhinoAnnotationObject*)(ptr);
      base.SetPointers((CRhinoObject*)cptr, (CRhinoObject*)ptr);
    }

    // ON_PS_BEG_POP_WRAP_TEMPLATE_WITH_POINTER
    // ON_PS_AX_CREATE_WRAP_TEMPLATE_NO_INSTANCE_POINTER
    public static unsafe MRhinoAnnotationText WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      // Zero gives null. The const path ignores doDelete.
      if (ptr == IntPtr.Zero)
        return null;

      if (isConst)
        return new MRhinoAnnotationText((CRhinoAnnotationText*)ptr.ToPointer(), owner );

      return new MRhinoAnnotationText((CRhinoAnnotationText*)ptr.ToPointer(), doDelete, owner);
    }

    // ON_PS_AX_CREATE_WRAP_TEMPLATE_NO_INSTANCE_POINTER
    public static unsafe MRhinoAnnotationText WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      // Same as above with a null owner.
      if (ptr == IntPtr.Zero)
        return null;

      if (isConst)
        return new MRhinoAnnotationText((CRhinoAnnotationText*)ptr.ToPointer(), null );

      return new MRhinoAnnotationText((CRhinoAnnotationText*)ptr.ToPointer(), doDelete, null );
    }


    /// <summary>
    /// Forgets this level's pointers without freeing anything.
    /// </summary>
    private unsafe void FinalizerHelper()
    {
      m_ptr = null;
      m_cptr = null;
    }
#region IRhinoAnnotationText Members

    public unsafe String String()
    {
      // Copies the null-terminated native text into a new managed string. A null native pointer
      // gives an empty string.
      return new string(NativeMethods.MRhinoAnnotationText_String(m_cptr));
    }

#endregion


    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // Clearing runs first on explicit disposal. The finally still lets the base dispose if it
      // throws.
      if (A_0)
      {
        try
        {
          FinalizerHelper();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }



    // ON_PS_END_TEMPLATE_WITH_POINTER 
  };
  // end of class MRhinoAnnotationText
}
