/*
 * Wraps a native ON_InstanceDefinition. WrapNativePointer creates the wrapper from an IntPtr, and
 * each instance query reads through m_cptr, either copying native text into managed strings or
 * wrapping the unit system with this object as owner. SetPointers updates this class's typed
 * pointers and OnGeometry's together, and Dispose clears the typed pointers before the base class
 * disposes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>

  /// An object that represents an instance definition.

  /// </summary>
  [Obsolete("See Rhino.DocObjects.InstanceDefinition for equivalent functionality")]
  public partial class OnInstanceDefinition : OnGeometry, IOnInstanceDefinition
  {
    #region members
    internal unsafe ON_InstanceDefinition* m_ptr = null;
    /// <summary>
    /// Pointer read by every instance query below.
    /// </summary>
    internal unsafe ON_InstanceDefinition* m_cptr = null;
    #endregion

    #region constructors

    /// <summary>
    /// Leaves both typed pointers null; until SetPointers runs, the query methods pass null to
    /// native code.
    /// </summary>
    protected OnInstanceDefinition(ValueType s)
      : base(s)
    {
      unsafe
      {
      m_ptr = null;
      m_cptr = null;
      }
    }
    internal unsafe void SetPointers(ON_InstanceDefinition* cptr,				                           ON_InstanceDefinition* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      // Forwarding the cast pointers keeps OnGeometry aimed at the same native object.
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }
    /// <summary>
    /// Returns null for a zero pointer. A const wrapper gets no delete flag, so
    /// isConst wins over doDelete.
    /// </summary>
    public static OnInstanceDefinition WrapNativePointer(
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
        return new OnInstanceDefinition((ON_InstanceDefinition*)ptr, owner);
      }
      unsafe
      {
      return new OnInstanceDefinition(
        (ON_InstanceDefinition*)ptr,
        doDelete,
        owner);
      }
    }
    /// <summary>
    /// Owner-less overload with the same null and isConst rules.
    /// </summary>
    public static OnInstanceDefinition WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      unsafe
      {
      if (isConst)
        return new OnInstanceDefinition((ON_InstanceDefinition*)ptr, null);
      }
      unsafe
      {
      return new OnInstanceDefinition((ON_InstanceDefinition*)ptr, doDelete, null);
      }
    }

    #endregion

    /// <summary>
    /// Used internally for allocation.
    /// </summary>
    private void OnInstanceDefinitionAlloc()
    {
      unsafe {  m_ptr = null;  }
      unsafe {  m_cptr = null;  }
    }
    #region methods

    /// <summary>
    /// Static method: it takes a plain int, lets native code map it, and casts the returned value
    /// to the enum; no instance pointer is involved.
    /// </summary>
    public static IOnInstanceDefinition.IDEF_UPDATE_TYPE IdefUpdateType(int i)
    {
      return (IOnInstanceDefinition.IDEF_UPDATE_TYPE)Import.ON_InstanceDefinition_IDEF_UPDATE_TYPE(i);
    }

    public string Name()
    {
      // new string copies the native characters up to the terminating null; Description, URL,
      // URL_Tag and SourceArchive use the same pattern.
      unsafe { return new string(Import.ON_InstanceDefinition_Name(m_cptr)); }
    }

    public string Description()
    {
      unsafe { return new string(Import.ON_InstanceDefinition_Description(m_cptr)); }
    }

    public string URL()
    {
      unsafe { return new string(Import.ON_InstanceDefinition_URL(m_cptr)); }
    }

    public string URL_Tag()
    {
      unsafe { return new string(Import.ON_InstanceDefinition_URL_Tag(m_cptr)); }
    }

    public string SourceArchive()
    {
      unsafe { return new string(Import.ON_InstanceDefinition_SourceArchive(m_cptr)); }
    }

    public IOnUnitSystem UnitSystem()
    {
      // The unit system wrapper gets this as owner, linking it to this definition.
      unsafe { return new OnUnitSystem(Import.ON_InstanceDefinition_UnitSystem(m_cptr), this); }
    }
    #endregion
     #region protection
   #region unmanaged cleanup

      [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      // Only the disposing path clears the pointers; finally makes base.Dispose(true) run
      // regardless.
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
