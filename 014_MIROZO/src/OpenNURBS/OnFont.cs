/*
 * Wraps a native ON_Font so managed code can read and edit its name, weight, italic flag, linefeed
 * ratio, index and id, and can call its native methods. Each wrapper holds two pointers to the
 * same object. m_cptr serves every read. m_ptr serves every write and is null for a const wrapper,
 * so setters and mutating methods throw ConstException instead of writing. WrapNativePointer,
 * Cast, ConstCast and Duplicate are the ways in, and each picks whether the wrapper is const and
 * whether it deletes the native object. Dispose clears this class's pointers before the base class
 * disposes.
 */
using System;
using System.Runtime.InteropServices;
using Rhino.Geometry;

namespace MIROZO.OpenNURBS
{
  public partial class OnFont : OnObject, IOnFont
  {
    /// <summary>
    /// Writable pointer. It stays null for a const wrapper, and every setter checks it before
    /// touching native memory.
    /// </summary>
    internal unsafe ON_Font* m_ptr;

    /// <summary>
    /// Read pointer. Getters and query methods use it, so reads work on const and writable wrappers
    /// alike.
    /// </summary>
    internal unsafe ON_Font* m_cptr;

    #region methods
    /// <summary>
    /// Sets these typed fields and the OnObject base fields together, so both levels of the
    /// hierarchy point at the same native object.
    /// </summary>
    internal unsafe void SetPointers(ON_Font* cptr, ON_Font* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_Object*)cptr;
      base.m_ptr = (ON_Object*)ptr;
    }

    /// <summary>
    /// Binds the wrapper only once: it succeeds only while both pointers are still null and ptr is
    /// non-zero, and otherwise returns false and changes nothing. With bConstOnly set, only the
    /// read pointer is filled, which makes a const wrapper.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected unsafe bool SetNativePointers(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool bConstOnly)
    {
      if (null == m_cptr && null == m_ptr && IntPtr.Zero != ptr)
      {
        m_cptr = (ON_Font*)ptr.ToPointer();
        if (!bConstOnly)
          m_ptr = (ON_Font*)ptr.ToPointer();
        base.SetNativePointers(ptr, bConstOnly);
        return true;
      }
      return false;
    }

    public static unsafe OnFont WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (IntPtr.Zero == ptr)
        return null;
      // A const wrapper gets no delete flag, so doDelete is ignored in
      // that case.
      if (isConst)
        return new OnFont((ON_Font*)ptr.ToPointer(), owner);
      else
        return new OnFont((ON_Font*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the overload above with no owner object.
    /// </summary>
    public static unsafe OnFont WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (IntPtr.Zero == ptr)
        return null;
      if (isConst)
        return new OnFont((ON_Font*)ptr.ToPointer(), null);
      else
        return new OnFont((ON_Font*)ptr.ToPointer(), doDelete, null);
    }

    /// <summary>
    /// Clears only this class's two fields. The OnObject fields are left for base.Dispose to deal
    /// with.
    /// </summary>
    unsafe void RemovePointersAndDestroy()
    {
      m_ptr = null;
      m_cptr = null;
    }

    #endregion methods

    #region properties
    /// <summary>
    /// Static value read by dereferencing the pointer the native call returns on each access.
    /// </summary>
    public static unsafe int m_metrics_char
    {
      get { return *UnsafeNativeMethods.ON_Font_Currentm_metrics_charGet(); }
    }


    public unsafe string m_font_name
    {
      // Builds a new managed string from the native character pointer, so later changes to the
      // font do not affect it.
      get { return new string(UnsafeNativeMethods.ON_Font_m_font_name_Get(m_cptr)); }
      set
      {
        ON_Font* ptr = m_ptr;
        if (null == ptr)
          throw new ConstException("OnFont", "property_m_font_name");
        // Copies the managed string into the native ON_wString member in place, through the
        // writable pointer.
        UnsafeNativeMethods.CopyToON_wString(value, (ON_wString*)&ptr->m_font_name);
      }
    }

    public unsafe int m_font_weight
    {
      get
      {
        return m_cptr->m_font_weight;
      }
      set
      {
        ON_Font* ptr = m_ptr;
        if (null == ptr)
          throw new ConstException("OnFont", "property_m_font_weight");
        ptr->m_font_weight = value;
      }
    }

    public unsafe bool m_font_italic
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return m_cptr->m_font_italic;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        ON_Font* ptr = m_ptr;
        if (null == ptr)
          throw new ConstException("OnFont", "property_m_font_italic");
        ptr->m_font_italic = value;
      }
    }

    public unsafe double m_linefeed_ratio
    {
      get
      {
        return m_cptr->m_linefeed_ratio;
      }
      set
      {
        ON_Font* ptr = m_ptr;
        if (null == ptr)
          throw new ConstException("OnFont", "property_m_linefeed_ratio");
        ptr->m_linefeed_ratio = value;
      }
    }

    public unsafe int m_font_index
    {
      get
      {
        return m_cptr->m_font_index;
      }
      set
      {
        ON_Font* ptr = m_ptr;
        if (null == ptr)
          throw new ConstException("OnFont", "property_m_font_index");
        ptr->m_font_index = value;
      }
    }

    public unsafe Guid m_font_id
    {
      get
      {
        // The struct is copied into a local so its address can be passed to the conversion into a
        // managed Guid.
        _GUID g = m_cptr->m_font_id;
        return UnsafeNativeMethods.CopyFromON_UUID(&g);
      }
      set
      {
        ON_Font* ptr = m_ptr;
        if (null == ptr)
          throw new ConstException("OnFont", "property_m_font_id");
        UnsafeNativeMethods.CopyToON_UUID(ref value, &ptr->m_font_id);
      }
    }
    #endregion


    #region methods

    /// <summary>
    /// Query methods call the native function on m_cptr. Mutators such as SetFontIndex take m_ptr
    /// and throw on a const wrapper.
    /// </summary>
    public unsafe string FontName()
    {
      return new string(UnsafeNativeMethods.ON_Font_FontName(m_cptr));
    }
    public unsafe void SetFontIndex(int arg1)
    {
      ON_Font* ptr = m_ptr;
      if (null == ptr)
        throw new ConstException("OnFont", "SetFontIndex");
      UnsafeNativeMethods.ON_Font_SetFontIndex(ptr, arg1);
    }
    public unsafe int FontIndex()
    {
      return UnsafeNativeMethods.ON_Font_FontIndex(m_cptr);
    }
    public unsafe double LinefeedRatio()
    {
      return UnsafeNativeMethods.ON_Font_LinefeedRatio(m_cptr);
    }
    public unsafe void SetLinefeedRatio(double linefeed_ratio)
    {
      ON_Font* ptr = m_ptr;
      if (null == ptr)
        throw new ConstException("OnFont", "SetLinefeedRatio");
      UnsafeNativeMethods.ON_Font_SetLinefeedRatio(ptr, linefeed_ratio);
    }
    public unsafe string FontFaceName()
    {
      return new string(UnsafeNativeMethods.ON_Font_FontFaceName(m_cptr));
    }
    public unsafe int FontWeight()
    {
      return UnsafeNativeMethods.ON_Font_FontWeight(m_cptr);
    }
    public unsafe void SetFontWeight(int arg1)
    {
      ON_Font* ptr = m_ptr;
      if (null == ptr)
        throw new ConstException("OnFont", "SetFontWeight");
      UnsafeNativeMethods.ON_Font_SetFontWeight(ptr, arg1);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsItalic()
    {
      return UnsafeNativeMethods.ON_Font_IsItalic(m_cptr);
    }
    public unsafe void SetIsItalic([MarshalAs(UnmanagedType.U1)] bool arg1)
    {
      ON_Font* ptr = m_ptr;
      if (null == ptr)
        throw new ConstException("OnFont", "SetIsItalic");
      UnsafeNativeMethods.ON_Font_SetIsItalic(ptr, arg1);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsBold()
    {
      return UnsafeNativeMethods.ON_Font_IsBold(m_cptr);
    }
    public unsafe void SetBold([MarshalAs(UnmanagedType.U1)] bool arg1)
    {
      ON_Font* ptr = m_ptr;
      if (null == ptr)
        throw new ConstException("OnFont", "SetBold");
      UnsafeNativeMethods.ON_Font_SetBold(ptr, arg1);
    }
    /// <summary>
    /// Resets the native font through the writable pointer, so it fails on a const wrapper like the
    /// other mutators.
    /// </summary>
    public unsafe void Defaults()
    {
      ON_Font* ptr = m_ptr;
      if (null == ptr)
        throw new ConstException("OnFont", "Defaults");
      UnsafeNativeMethods.ON_Font_Defaults(ptr);
    }
    public unsafe int HeightOfI()
    {
      return UnsafeNativeMethods.ON_Font_HeightOfI(m_cptr);
    }
    public unsafe int HeightOfLinefeed()
    {
      return UnsafeNativeMethods.ON_Font_HeightOfLinefeed(m_cptr);
    }
    public unsafe double AscentRatio()
    {
      return UnsafeNativeMethods.ON_Font_AscentRatio(m_cptr);
    }
    /// <summary>
    /// The native copy is wrapped with handleDelete true and no owner, so this new wrapper is
    /// responsible for the copy. A null result from the native call returns null.
    /// </summary>
    public unsafe OnFont Duplicate()
    {
      ON_Font* ptr = UnsafeNativeMethods.ON_Font_Duplicate(m_cptr);
      return ptr == null ? null : new OnFont(ptr, true, null);
    }
    /// <summary>
    /// Uses the source's writable pointer and returns a writable wrapper with from as its owner and
    /// no delete flag.
    /// </summary>
    public static unsafe OnFont Cast(OnObject from)
    {
      ON_Font* ptr = UnsafeNativeMethods.ON_Font_Cast(from.m_ptr);
      return ptr == null ? null : new OnFont(ptr, false, from);
    }
    /// <summary>
    /// Casts through the read pointer and returns a const wrapper owned by from. A from that is not
    /// an OnObject fails the explicit cast with InvalidCastException.
    /// </summary>
    public static unsafe IOnFont ConstCast(IOnObject from)
    {
      ON_Font* ptr = UnsafeNativeMethods.ON_Font_ConstCast(((OnObject)from).m_cptr);

      return ptr == null ? null : new OnFont(ptr, from);
    }
    /// <summary>
    /// The finally block makes sure the base disposes even if clearing the pointers throws.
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
