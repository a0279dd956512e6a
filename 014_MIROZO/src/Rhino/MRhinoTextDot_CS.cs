/*
 * Adds CRhinoTextDot-typed pointers to MRhinoObject and reads a text dot's string, font face,
 * height and screen rectangle size through native calls on m_cptr. Each reader calls GC.KeepAlive
 * after the native call, so the wrapper cannot be finalized while native code uses its pointer.
 * Dispose(true) nulls the typed pointers before running the base disposal.
 */
using System;
using System.Runtime.InteropServices; // for Marshal
using System.Data.SqlTypes;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;

namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.DocObjects.TextDot for equivalent functionality")]
  public partial class MRhinoTextDot: MRhinoObject, IRhinoTextDot
  {
  #region members
    internal unsafe CRhinoTextDot* m_ptr;//not const
    internal unsafe CRhinoTextDot* m_cptr;//const
  #endregion
  #region constructors
    /// <summary>
    /// Leaves both typed pointers null; base.Dispose(true) runs only if the body fails.
    /// </summary>
    protected unsafe MRhinoTextDot(System.ValueType s):base(s)
    {
      bool success=false;
      try
      {
        m_ptr = null;
        m_cptr = null;
        success=true;
      }
      finally
      {
        if(!success)
          base.Dispose(true);
      }
    }
    internal unsafe void SetPointers(CRhinoTextDot* cptr, CRhinoTextDot* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      // Both levels get the same addresses, so base members and the readers here see one object.
      base.SetPointers((CRhinoObject*)cptr, (CRhinoObject*)ptr);
    }
    public unsafe static MRhinoTextDot
    WrapNativePointer(System.IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete,
      object owner)
    {
      if( ptr==System.IntPtr.Zero )
        return null;
      if( isConst )
        return new MRhinoTextDot((CRhinoTextDot*)ptr.ToPointer(), owner );
      return new MRhinoTextDot((CRhinoTextDot*)ptr.ToPointer(), doDelete, owner );
    }
    public unsafe static MRhinoTextDot WrapNativePointer
      ( System.IntPtr ptr,
        [MarshalAs(UnmanagedType.U1)] bool isConst,
        [MarshalAs(UnmanagedType.U1)] bool doDelete )
    {
      if( ptr == System.IntPtr.Zero )
        return null;

      if( isConst )
        return new MRhinoTextDot( (CRhinoTextDot*)ptr.ToPointer(), (object)null );

      return new MRhinoTextDot( (CRhinoTextDot*)ptr.ToPointer(), doDelete, (object)null );
    }

    private unsafe void ClearPointers()
    {
      m_ptr=null;
      m_cptr=null;
    }
    public unsafe string TextString()
    {
      char* str;
      // Read through the const pointer, which is null after Dispose(true).
      str = NativeMethods.text_string2(m_cptr);
      // The string is copied up to the first null character while KeepAlive still holds this
      // wrapper, and with it any owner reference.
     string text = new string(str);
      GC.KeepAlive(this);
     return text;
    }
    /// <summary>
    /// As in TextString, the characters are copied up to the first null, and a null pointer from
    /// the native call becomes an empty string.
    /// </summary>
    public unsafe string FontFace()
    {
      char* str;
      str = NativeMethods.font_face2(m_cptr);
     string face = new string(str);
      GC.KeepAlive(this);
     return face;
    }
    public unsafe int TextHeight()
    {
     int rc=0;
      rc = NativeMethods.text_height0(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// rect is passed by ref but not reassigned; native code receives rect.m_ptr, and the returned
    /// flag comes straight from the native call.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetScreenRectangleSize(ref On2dPoint rect)
    {
     bool rc=false;
      ON_2dPoint* p0=rect.m_ptr;
      rc = NativeMethods.GetScreenRectangleSize0(m_cptr, p0);
      GC.KeepAlive(this);
      return rc;
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // The explicit path clears the typed pointers first; base.Dispose(true) in the finally runs
      // even if that throws.
      if( A_0 ) {
        try {
          ClearPointers();
        } finally {
          base.Dispose(true);
        }
      } else {
        try {
        } finally {
          base.Dispose(false);
        }
      }
    }

  #endregion
  } //end of class MRhinoTextDot
}
