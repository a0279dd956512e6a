/*
 * Wraps a native hatch pattern as an OnObject. The typed pattern pointers are kept here, and the
 * same address goes to the base as an object pointer, so both levels reach the same native data.
 * Index, name and id are read through a model component view of the pointer. Fill type,
 * description and the line array are read through the pattern pointer, and each read ends with
 * GC.KeepAlive. Dispose clears the pattern pointers and leaves ownership to OnObject.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.Hatch for equivalent functionality")]
  public partial class OnHatchPattern : OnObject, IOnHatchPattern
  {
    #region SWIG generated code
    internal unsafe ON_HatchPattern* m_ptr;
    internal unsafe ON_HatchPattern* m_cptr;
    /// <summary>
    /// Read-only wrapper: only m_cptr is set, and the base receives owner, keeping the owning
    /// object reachable.
    /// </summary>
    internal unsafe OnHatchPattern(ON_HatchPattern* ptr, object owner) : base((ON_Object*)ptr, owner)
    {
      bool bSuccess = false;
      try
      {
        m_cptr = ptr;
        m_ptr = null;
        bSuccess = true;
      }
      finally
      {
        if (!bSuccess)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// handleDelete goes to the base, which decides whether the native pattern is freed.
    /// </summary>
    internal unsafe OnHatchPattern(ON_HatchPattern* ptr, bool handleDelete, object owner) : base((ON_Object*)ptr, handleDelete, owner)
    {
      bool bSuccess = false;
      try
      {
        m_ptr = ptr;
        m_cptr = ptr;
        bSuccess = true;
      }
      finally
      {
        if (!bSuccess)
          base.Dispose(true);
      }
    }

    /// <summary>
    /// Both levels are updated together, so base-class calls use the same address as this class.
    /// </summary>
    internal unsafe void SetPointers(ON_HatchPattern* cptr, ON_HatchPattern* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      ((OnObject)this).m_cptr = (ON_Object*)cptr;
      ((OnObject)this).m_ptr = (ON_Object*)ptr;
    }

    public static new unsafe OnHatchPattern	WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst) {
        return new OnHatchPattern((ON_HatchPattern*)ptr.ToPointer(),owner);
      }
      else {
        return new OnHatchPattern((ON_HatchPattern *)ptr.ToPointer(),doDelete,owner);
      }
    }
    public static new unsafe OnHatchPattern	WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst) {
        return new OnHatchPattern((ON_HatchPattern*)ptr.ToPointer(),null);
      }
      else {
        return new OnHatchPattern((ON_HatchPattern *)ptr.ToPointer(),doDelete,null);
      }
    }

    #endregion

    public unsafe int 	m_hatchpattern_index
    {
      get{
        // The getter takes the pointer as ON_ModelComponent*, the view also used for the name and
        // id.
        int rc=Module1.ON_HatchPattern_hatchpattern_index_get((ON_ModelComponent*)m_cptr);
        GC.KeepAlive(this);
        return rc;
      }
    }
    public unsafe string  m_hatchpattern_name
    {
      get
      {
        string rc = new string(Module1.ON_HatchPattern_hatchpattern_name_get((ON_ModelComponent*)m_cptr));
        GC.KeepAlive(this);
        return rc;
      }
    }
    public unsafe System.Guid m_hatchpattern_id
    {
      get
      {
        // The native UUID is converted into a managed Guid.
        System.Guid rc=Module1.CopyFromON_UUID(Module1.ON_HatchPattern_hatchpattern_id_get((ON_ModelComponent*)m_cptr));
        GC.KeepAlive(this);
        return rc;
      }
    }


    public unsafe IOnHatchPattern.eFillType m_type
    {
      get
      {
        ON_HatchPattern.HatchFillType _rc = Module1.ON_HatchPattern_type_get(m_cptr);
        // The native enum is converted number for number; FillType() reads the same value.
        IOnHatchPattern.eFillType rc = (IOnHatchPattern.eFillType)_rc;
        GC.KeepAlive(this);

        return rc;
      }
    }
    public unsafe string  m_description
    {
      get
      {
        string rc = new string(Module1.ON_wString_wchar(Module1.ON_HatchPattern_description_get(m_cptr)));
        GC.KeepAlive(this);
        return rc;
      }
    }
      
    unsafe IArrayOnHatchLine IOnHatchPattern.m_lines
    {
      get{
        // The array wrapper gets this pattern as owner, so the pattern stays alive while its lines
        // are read.
        ArrayOnHatchLine ret = 
        new ArrayOnHatchLine(Module1.ON_HatchPattern_m_lines_get(m_cptr), this); 
        GC.KeepAlive(this);     
        return ret;
      }
    }



    public unsafe IOnHatchPattern.eFillType FillType()
    {
      ON_HatchPattern.HatchFillType _rc = Module1.ON_HatchPattern_type_get(m_cptr);
      IOnHatchPattern.eFillType ret = (IOnHatchPattern.eFillType)_rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }

    /// <summary>
    /// Same native description as m_description, but converted through ON_wString_Array rather than
    /// ON_wString_wchar.
    /// </summary>
    public unsafe string Description()
    {
      char* rc = Module1.ON_wString_Array(Module1.ON_HatchPattern_description_get(m_cptr));
      string ret = new string(rc);
      GC.KeepAlive(this);
      return ret;
    }

    #region SWIG Extended Code

    /// <summary>
    /// The pattern pointers are cleared first; the finally block runs base.Dispose(true) even if
    /// that throws.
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
    /// <summary>
    /// Returns the same value as m_hatchpattern_index.
    /// </summary>
    public virtual unsafe int Index()
    {
      int _rc = (int)Module1.ON_HatchPattern_hatchpattern_index_get((ON_ModelComponent*)m_cptr);
      int ret = (int)_rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }

    public unsafe int HatchLineCount()
    {
      int _rc = Module1.ON_HatchPattern_HatchLineCount(m_cptr);
      int ret = (int)_rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }
  }
}
