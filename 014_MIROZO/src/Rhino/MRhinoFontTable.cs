/////////////////////////////////////////////////////////////////////
// Source file for wrapped classes.
//

using System;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using MIROZO.Rhino;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
///////////////////////////////////////////////////////////////////////////////
// Wrapped class MRhinoFontTable definition

/// <summary>
/// Represents a Rhino Font Table to be used with text annotations
/// </summary>
public partial class MRhinoFontTable : IRhinoFontTable
{
  /// <summary>
  /// Writable pointer; it stays null for const wrappers, and every mutating method throws
  /// ConstException when it is null.
  /// </summary>
  internal unsafe CRhinoFontTable* m_ptr;
  /// <summary>
  /// Read pointer, set for const and writable wrappers alike; read-only calls and InternalPointer
  /// use it.
  /// </summary>
  internal unsafe CRhinoFontTable* m_cptr;
  /// <summary>
  /// Owner object passed in through the constructors or SetOwnerReference; this class only stores
  /// it.
  /// </summary>
  internal object m_pOwnerObject;

  /// <summary>
  /// Leaves both pointers null, so read calls send a null table to native code and mutating calls
  /// throw ConstException until SetPointers runs.
  /// </summary>
  protected unsafe MRhinoFontTable(System.ValueType s)
  {
    m_ptr=null;
    m_cptr=null;
  }
  /// <summary>
  /// Const wrapper: only m_cptr is set, so AddFont, ModifyFont, DeleteFont and the other mutators
  /// throw ConstException.
  /// </summary>
  internal unsafe MRhinoFontTable(CRhinoFontTable* ptr, object owner)
  {
    m_cptr = ptr;
    m_ptr = null;
    m_pOwnerObject = owner;
  }
  /// <summary>
  /// Writable wrapper: the same address goes into both m_ptr and m_cptr.
  /// </summary>
  internal unsafe MRhinoFontTable(CRhinoFontTable* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
  {
    m_ptr = ptr;
    m_cptr = ptr;
    m_pOwnerObject = owner;
  }
  /// <summary>
  /// Lets a caller set the two pointers on their own; passing null as ptr makes the wrapper behave
  /// as const.
  /// </summary>
  internal unsafe void SetPointers(CRhinoFontTable* cptr, CRhinoFontTable* ptr)
  {
    m_cptr = cptr;
    m_ptr = ptr;
  }
  internal  void SetOwnerReference(object owner)
  {
    m_pOwnerObject = owner;
  }
  /// <summary>
  /// A zero pointer gives null rather than a wrapper. When isConst is true, doDelete is
  /// ignored.
  /// </summary>
  public static unsafe MRhinoFontTable WrapNativePointer(System.IntPtr ptr,
                                       [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
  {
    if (ptr == System.IntPtr.Zero)
      return null;
      if (isConst)
        return new MRhinoFontTable( (CRhinoFontTable*)ptr.ToPointer(), owner);

      // The non-const path produces a writable wrapper whose two pointers are equal.
      return new MRhinoFontTable((CRhinoFontTable*)ptr.ToPointer(), doDelete, owner);
      }
  /// <summary>
  /// Behaves like the overload above, with a null owner.
  /// </summary>
  public static unsafe MRhinoFontTable WrapNativePointer(System.IntPtr ptr,
                                       [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
  {
    if (ptr == System.IntPtr.Zero)
      return null;
      if (isConst)
        return new MRhinoFontTable( (CRhinoFontTable*)ptr.ToPointer(), null);

      return new MRhinoFontTable((CRhinoFontTable*)ptr.ToPointer(), doDelete, null);
      }
  /// <summary>
  /// Exposes m_cptr, so it is nonzero for both const and writable wrappers, and zero only when
  /// neither pointer has been set.
  /// </summary>
  public unsafe System.IntPtr InternalPointer
  {
    get
    {
      System.IntPtr rc = new System.IntPtr(m_cptr);
      return rc;
    }
  }


    public unsafe MIROZO.Rhino.MRhinoDoc Document() {
      // Each call builds a new MRhinoDoc around the pointer from Module1.hyt, passing false and
      // this table as the owner.
      return new MIROZO.Rhino.MRhinoDoc(MIROZO.Rhino.Module1.hyt(m_cptr), false, this);
    }


    public unsafe void GetDefaultFontProperties(ref MIROZO.OpenNURBS.OnFont font) {
      // Passes the table and font.m_ptr to Module1.hyu; the ref variable itself is never
      // reassigned.
      MIROZO.Rhino.Module1.hyu(m_cptr, font.m_ptr);
    }


    public unsafe int FontCount() {
      return MIROZO.Rhino.Module1.hyv(m_cptr);
  }
  public unsafe MIROZO.Rhino.IRhinoFont this[int index] {
    get {
      // Each access builds a new MRhinoFont with a null owner, unlike CurrentFont, which passes
      // this table; index reaches native code without any range check here.
      return new MIROZO.Rhino.MRhinoFont(MIROZO.Rhino.Module1.hyw(m_cptr, index), null);
    }
  }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool SetCurrentFontIndex(int font_index) {
      CRhinoFontTable* ptr = m_ptr;
      if (null == ptr )
        throw new ConstException("MRhinoFontTable", "SetCurrentFontIndex");

      // Calls the same native routine as the bQuiet overload, with bQuiet fixed to false.
      return MIROZO.Rhino.Module1.hyx(ptr, font_index, false);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool SetCurrentFontIndex(int font_index, [MarshalAs(UnmanagedType.U1)] bool bQuiet) {
      CRhinoFontTable* ptr = m_ptr;
      if (null == ptr )
        throw new ConstException("MRhinoFontTable", "SetCurrentFontIndex");

      return MIROZO.Rhino.Module1.hyx(ptr, font_index, bQuiet);
    }


    public unsafe MIROZO.Rhino.IRhinoFont CurrentFont() {
      // Each call returns a fresh wrapper whose owner is this table.
      return new MIROZO.Rhino.MRhinoFont(MIROZO.Rhino.Module1.hyy(m_cptr), this);
    }


    public unsafe int CurrentFontIndex() {
      return MIROZO.Rhino.Module1.hyz(m_cptr);
    }


    public unsafe int AddFont(MIROZO.OpenNURBS.IOnFont font, [MarshalAs(UnmanagedType.U1)] bool bReference) {
      CRhinoFontTable* ptr = m_ptr;
      if (null == ptr )
        throw new ConstException("MRhinoFontTable", "AddFont");

      // font must be an OnFont at run time; any other IOnFont implementation makes this cast throw
      // InvalidCastException before native code runs.
      ON_Font* param0 = ((MIROZO.OpenNURBS.OnFont)font).m_cptr;
      return MIROZO.Rhino.Module1.hzd(ptr, param0,  bReference);
    }


    public unsafe int AddFont([MarshalAs(UnmanagedType.U1)] bool bReference) {
      CRhinoFontTable* ptr = m_ptr;
      if (null == ptr )
        throw new ConstException("MRhinoFontTable", "AddFont");

      // Calls the hzd overload that takes no font, so only bReference is passed.
      return MIROZO.Rhino.Module1.hzd(ptr,  bReference);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool ModifyFont(MIROZO.OpenNURBS.IOnFont font, int font_index) {
      CRhinoFontTable* ptr = m_ptr;
      if (null == ptr )
        throw new ConstException("MRhinoFontTable", "ModifyFont");

      ON_Font* param0 = ((MIROZO.OpenNURBS.OnFont)font).m_cptr;
      // Uses the same OnFont cast rule as AddFont, with bQuiet fixed to false.
      return MIROZO.Rhino.Module1.hze(ptr, param0, font_index, false);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool ModifyFont(MIROZO.OpenNURBS.IOnFont font, int font_index, [MarshalAs(UnmanagedType.U1)] bool bQuiet) {
      CRhinoFontTable* ptr = m_ptr;
      if (null == ptr )
        throw new ConstException("MRhinoFontTable", "ModifyFont");

      ON_Font* param0 = ((MIROZO.OpenNURBS.OnFont)font).m_cptr;
      return MIROZO.Rhino.Module1.hze(ptr, param0, font_index, bQuiet);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool UndoModifyFont(int font_index) {
      CRhinoFontTable* ptr = m_ptr;
      if (null == ptr )
        throw new ConstException("MRhinoFontTable", "UndoModifyFont");

      // Passes 0 as ur_sn; the two-argument overload forwards the caller's value instead.
      return MIROZO.Rhino.Module1.hzf(ptr, font_index, 0);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool UndoModifyFont(int font_index, uint ur_sn) {
      CRhinoFontTable* ptr = m_ptr;
      if (null == ptr )
        throw new ConstException("MRhinoFontTable", "UndoModifyFont");

      return MIROZO.Rhino.Module1.hzf(ptr, font_index, ur_sn);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool DeleteFont(int font_index, [MarshalAs(UnmanagedType.U1)] bool bQuiet) {
      CRhinoFontTable* ptr = m_ptr;
      if (null == ptr )
        throw new ConstException("MRhinoFontTable", "DeleteFont");

      return MIROZO.Rhino.Module1.hzg(ptr, font_index, bQuiet);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool DeleteFonts(MIROZO.OpenNURBS.Arrayint font_index, [MarshalAs(UnmanagedType.U1)] bool bQuiet) {
      // Checks m_ptr directly instead of copying it to a local first, but keeps the same const
      // rule as the other mutators.
      if (null == m_ptr )
        throw new ConstException("MRhinoFontTable", "DeleteFonts");

      dk* font_index1 = (dk*)font_index.m_ptr;
      int count1 = MIROZO.Rhino.Module1.fxd(font_index1);
      // The count comes from Module1.fxd, and the second value from Module1.hrb, both read from
      // the native array behind font_index; an empty array gives a count of 0.
      return MIROZO.Rhino.Module1.hzh(m_ptr, count1, MIROZO.Rhino.Module1.hrb(font_index1), bQuiet);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool UndeleteFont(int font_index) {
      CRhinoFontTable* ptr = m_ptr;
      if (null == ptr )
        throw new ConstException("MRhinoFontTable", "UndeleteFont");

      return MIROZO.Rhino.Module1.hzi(ptr, font_index);
    }


    public unsafe void SetRemapIndex(int font_index, int remap_index) {
      CRhinoFontTable* ptr = m_ptr;
      if (null == ptr )
        throw new ConstException("MRhinoFontTable", "SetRemapIndex");

      // Unlike the other mutators, this returns nothing, so any native result is not reported back
      // to the caller.
      MIROZO.Rhino.Module1.hzk(ptr, font_index, remap_index);
    }
}

}
