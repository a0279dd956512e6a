/*
 * Wraps a native DIB pointer on top of the UI DIB wrapper, with its own const and mutable pointer
 * fields hiding the base fields of the same name. The constructors, SetPointers and Dispose update
 * these copies alongside the base class so both views of the pointer agree. LastSaveName reads a
 * string from the native object.
 */
using System;

namespace MIROZO.Rhino
{
#region MRhinoDib
  [Obsolete]
  public unsafe class MRhinoDib : MIROZO.UI.MRhinoUiDib, IRhinoDib
  {
    internal new CRhinoDib* m_ptr;
    internal new CRhinoDib* NativeConstPointer;

    internal MRhinoDib(CRhinoDib* ptr, object owner) : base(ptr, owner)
    {
      // If the body fails, the finally block disposes the base so whatever the base constructor
      // took on is released.
      bool success = false;
      try
      {
        NativeConstPointer = ptr;
        // Leaving m_ptr null marks this wrapper as read-only, which matches the const path of the
        // base constructor.
        m_ptr = null;
        success = true;
      }
      finally
      {
        if (!success)
          base.Dispose(true);
      }
    }

    internal MRhinoDib(CRhinoDib* ptr, bool handleDelete, object owner) : base(ptr, handleDelete, owner)
    {
      bool success = false;
      try
      {
        m_ptr = ptr;
        NativeConstPointer = ptr;
        success = true;
      }
      finally
      {
        if (!success)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Both this class's fields and the hidden base fields are written, because base methods read
    /// base.NativeConstPointer and would otherwise keep using the old pointer.
    /// </summary>
    internal new void SetPointers(CRhinoDib* cptr, CRhinoDib* ptr)
    {
      NativeConstPointer = cptr;
      m_ptr = ptr;
      base.NativeConstPointer = cptr;
      base.m_ptr = ptr;
    }

    public static new MRhinoDib WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoDib((CRhinoDib*)ptr.ToPointer(), owner);
      return new MRhinoDib((CRhinoDib*)ptr.ToPointer(), doDelete, owner);
    }

    public static new MRhinoDib WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoDib((CRhinoDib*)ptr.ToPointer(), (object)null);
      return new MRhinoDib((CRhinoDib*)ptr.ToPointer(), doDelete, (object)null);
    }

    public string LastSaveName()
    {
      char* name = UnsafeNativeMethods.CRhinoDib_LastSaveName(NativeConstPointer);
      string last_name = new string(name);
      GC.KeepAlive(this);
      return last_name;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          m_ptr = null;
          NativeConstPointer = null;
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
  }
#endregion
}
