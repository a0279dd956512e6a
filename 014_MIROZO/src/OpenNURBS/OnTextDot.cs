/*
 * Wraps a native text dot as OnGeometry and reads its height, text and font name through Module1
 * getters on m_cptr. Each native string is copied into a managed string. Pointers are kept both
 * here and in OnGeometry, and SetPointers updates both. Dispose clears the text dot pointers
 * before handing off to the base.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.TextDot for equivalent functionality")]
  public partial class OnTextDot : OnGeometry, IOnTextDot
  {
    #region SWIG generated code

    internal unsafe ON_TextDot* m_ptr;
    internal unsafe ON_TextDot* m_cptr;

    /// <summary>
    /// If the base is built but this body throws, the finally block disposes the base.
    /// </summary>
    protected unsafe OnTextDot(ValueType s) : base(s)
    {
      bool bSuccess = false;
      try
      {
        m_ptr = null; m_cptr = null;
        bSuccess = true;
      }
      finally
      {
        if (!bSuccess)
          base.Dispose(true);
      }
    }
    internal unsafe void SetPointers(ON_TextDot* cptr, ON_TextDot* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// A zero pointer gives null. With isConst the wrapper is read-only and doDelete is ignored.
    /// </summary>
    public static new unsafe OnTextDot WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
      {
        return new OnTextDot((ON_TextDot*)ptr.ToPointer(), owner);
      }
      else
      {
        return new OnTextDot((ON_TextDot*)ptr.ToPointer(), doDelete, owner);
      }
    }
    public static new unsafe OnTextDot WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
      {
        return new OnTextDot((ON_TextDot*)ptr.ToPointer(), null);
      }
      else
      {
        return new OnTextDot((ON_TextDot*)ptr.ToPointer(), doDelete, null);
      }
    }

  #endregion

    public unsafe int m_height
    {
      get
      {
        int rc = Module1.TextDot_get_m_height(m_cptr);
        GC.KeepAlive(this);
        return rc;
      }
    }

    public unsafe string m_text
    {
      get
      {
        // new string(char*) copies the characters up to the first null, so the result does not
        // follow later native changes.
        string rc = new string(Module1.TextDot_get_m_text(m_cptr));
        GC.KeepAlive(this);
        return rc;
      }
    }

    public unsafe string m_fontface
    {
      get
      {
        // Reads the native font name under the name m_fontface.
        string rc = new string(Module1.TextDot_get_m_fontname(m_cptr));
        GC.KeepAlive(this);
        return rc;
      }
    }

    public int m_display
    {
      get
      {
        // Returns 0 without reading the native object.
        return 0;
      }
    }

    /// <summary>
    /// Same native read as the m_text property.
    /// </summary>
    public unsafe string TextString()
    {
      char* rc = Module1.TextDot_get_m_text(m_cptr);
      string text = new string(rc);
      GC.KeepAlive(this);
      return text;
    }
    public unsafe string FontFace()
    {
      char* rc = Module1.TextDot_get_m_fontname(m_cptr);
      string face = new string(rc);
      GC.KeepAlive(this);
      return face;
    }

    #region SWIG Extended Code

    /// <summary>
    /// The text dot pointers are cleared first, and the finally block runs base.Dispose(true) even
    /// if that throws.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions] protected override unsafe void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          m_ptr = null; m_cptr = null;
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
    #endregion
  }
}
