/*
 * Extends the font wrapper to a native CRhinoFont, which adds remap and sort indices and static
 * defaults. It keeps its own CRhinoFont-typed pointer pair, which hides the OnFont and OnObject
 * fields of the same names. SetPointers and SetNativePointers therefore have to keep all three
 * levels pointing at one object. Here too a null m_ptr marks a const wrapper whose setters throw
 * ConstException.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  public class MRhinoFont : MIROZO.OpenNURBS.OnFont, IRhinoFont
  {
    #region members
    /// <summary>
    /// Hides OnFont.m_ptr. Writes through this type must use this field, which is null for const
    /// wrappers.
    /// </summary>
    internal unsafe CRhinoFont* m_ptr;
    internal unsafe CRhinoFont* m_cptr;
    #endregion

    #region constructors
    /// <summary>
    /// Const constructor: only the read pointer is set. If the assignments fail, the base is
    /// disposed so the partly built wrapper is not left alive.
    /// </summary>
    internal unsafe MRhinoFont(CRhinoFont* ptr, object owner) : base((ON_Font *) ptr, owner)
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
    /// Writable constructor: both pointers refer to ptr, and handleDelete is passed to the base.
    /// </summary>
    internal unsafe MRhinoFont(CRhinoFont* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner): base((ON_Font *) ptr, handleDelete, owner)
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
    #endregion

    #region methods
    /// <summary>
    /// base.m_cptr here is OnFont's field. The casts to OnObject reach the fields that OnFont
    /// hides, so all three levels agree.
    /// </summary>
    internal unsafe void SetPointers(CRhinoFont* cptr, CRhinoFont* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_Font*)cptr;
      base.m_ptr = (ON_Font*) ptr;
      ((MIROZO.OpenNURBS.OnObject)this).m_cptr = (ON_Object*)cptr;
      ((MIROZO.OpenNURBS.OnObject)this).m_ptr = (ON_Object*)ptr;
    }

    /// <summary>
    /// Hides OnFont's version rather than overriding it. Like that one, it binds only when both
    /// pointers are null and ptr is non-zero, then calls the base to fill the lower levels.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected unsafe bool SetNativePointers(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool bConstOnly)
    {
      if (null == m_cptr && null == m_ptr && IntPtr.Zero != ptr)
      {
        m_cptr = (CRhinoFont*)ptr.ToPointer();
        if (!bConstOnly)
          m_ptr = (CRhinoFont*)ptr.ToPointer();
        base.SetNativePointers(ptr, bConstOnly);
        return true;
      }
      return false;
    }

    public static unsafe MRhinoFont WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (IntPtr.Zero == ptr)
        return null;
      // Like OnFont.WrapNativePointer, a const wrap ignores doDelete.
      if (isConst)
        return new MRhinoFont((CRhinoFont*)ptr.ToPointer(), owner);
      else
        return new MRhinoFont((CRhinoFont*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the overload above with no owner object.
    /// </summary>
    public static unsafe MRhinoFont WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (IntPtr.Zero == ptr)
        return null;
      if (isConst)
        return new MRhinoFont((CRhinoFont*)ptr.ToPointer(), null);
      else
        return new MRhinoFont((CRhinoFont*)ptr.ToPointer(), doDelete, null);
    }

    /// <summary>
    /// Clears only the CRhinoFont-typed fields. OnFont.Dispose later clears its own.
    /// </summary>
    unsafe void RemovePointersAndDestroy()
    {
      m_ptr = null;
      m_cptr = null;
    }

    #endregion methods

    #region properties
    /// <summary>
    /// Reads through m_cptr. Writes through m_ptr throw on a const wrapper.
    /// </summary>
    public unsafe int m_remap_index
    {
      get
      {
        return m_cptr->m_remap_index;
      }
      set 
      {
        CRhinoFont* ptr = m_ptr;
        if (null == ptr)
          throw new ConstException("MRhinoFont", "property_m_remap_index");
        ptr->m_remap_index = value; 
      }
    }
    public unsafe int m_sort_index
    {
      get
      {
        return m_cptr->m_sort_index;
      }
      set 
      {
        CRhinoFont* ptr = m_ptr;
        if (null == ptr)
          throw new ConstException("MRhinoFont", "property_m_sort_index");
        ptr->m_sort_index = value; 
      }
    }
    #endregion

    #region methods
    /// <summary>
    /// Static helpers call native functions that need no instance.
    /// </summary>
    public unsafe static string DefaultName()
    {
      return new string(UnsafeNativeMethods.CRhinoFont_DefaultName());
    }
    public unsafe static string DefaultFaceName()
    {
      return new string(UnsafeNativeMethods.CRhinoFont_DefaultFaceName());
    }
    public static int NormalFontHeight()
    {
      return UnsafeNativeMethods.CRhinoFont_NormalFontHeight();
    }
    public static double NormalLinefeed()
    {
      return UnsafeNativeMethods.CRhinoFont_NormalLinefeed();
    }
    /// <summary>
    /// Instance queries use the read pointer, so they work on const wrappers.
    /// </summary>
    public unsafe double HeightAdjustment()
    {
      return UnsafeNativeMethods.CRhinoFont_HeightAdjustment(m_cptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsDeleted()
    {
      return UnsafeNativeMethods.CRhinoFont_IsDeleted(m_cptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsReference()
    {
      return UnsafeNativeMethods.CRhinoFont_IsReference(m_cptr);
    }
    /// <summary>
    /// Clears this level's pointers, then defers to OnFont.Dispose, which clears the next level.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool a)
    {
      if (a)
      {
        try
        {
          RemovePointersAndDestroy();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
    #endregion methods
  }
}
