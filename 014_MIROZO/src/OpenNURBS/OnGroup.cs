/*
 * Wraps a native group so managed code can read its name, index and id. Each wrapper holds two
 * typed pointers: m_cptr, which every read uses, and m_ptr, which only the writable constructor or
 * SetPointers fills. SetPointers also keeps the base class's untyped pair in step.
 * WrapNativePointer is the public way in and picks the constructor by isConst. Each read calls
 * GC.KeepAlive after its native call so the wrapper stays reachable until the call returns, and
 * Dispose clears the typed pointers before handing off to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// See Rhino.DocObjects.Tables.GroupTable for equivalent functionality
  /// </summary>
  [Obsolete("See Rhino.DocObjects.Tables.GroupTable for equivalent functionality")]
  public partial class OnGroup : OnObject, IOnGroup
  {
    /// <summary>
    /// Writable pointer; it stays null for a const wrapper, so only wrappers built through the
    /// handleDelete constructor or SetPointers have it.
    /// </summary>
    internal unsafe ON_Group* m_ptr;
    internal unsafe ON_Group* m_cptr;

    /// <summary>
    /// Const wrapper: the base gets no delete flag and only m_cptr is set. If the body throws,
    /// base.Dispose(true) releases what the base constructor took on before the exception leaves.
    /// </summary>
    internal unsafe OnGroup( ON_Group* ptr, object owner ) : base((ON_Object*)ptr, owner)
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
    /// Writable wrapper: both pointers name the same group, and handleDelete is passed to the base
    /// along with the object pointer.
    /// </summary>
    internal unsafe OnGroup( ON_Group* ptr, bool handleDelete, object owner ) : base((ON_Object*)ptr, handleDelete, owner)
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

    /// <summary>
    /// Sets this class's pointers and the base's untyped ones together, so both levels of the
    /// wrapper refer to the same native group.
    /// </summary>
    internal unsafe void SetPointers(ON_Group* cptr, ON_Group* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_Object*)cptr;
      base.m_ptr = (ON_Object*)ptr;
    }

    /// <summary>
    /// Zero pointer gives null; isConst ignores doDelete.
    /// </summary>
    public static unsafe OnGroup WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      else if (isConst)
        return new OnGroup((ON_Group*)ptr.ToPointer(), owner);
      else
        return new OnGroup((ON_Group*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the overload above, with a null owner.
    /// </summary>
    public static unsafe OnGroup WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      else if (isConst)
        return new OnGroup((ON_Group*)ptr.ToPointer(), null);
      else
        return new OnGroup((ON_Group*)ptr.ToPointer(), doDelete, null);
    }
    public unsafe string m_group_name { get {
      string rc = new string(UnsafeNativeMethods.ON_ModelComponent_Name((ON_ModelComponent*)m_cptr));
      GC.KeepAlive(this);
      return rc;
    } }
    public unsafe int m_group_index { get {
      int rc = UnsafeNativeMethods.ON_ModelComponent_Index((ON_ModelComponent*)m_cptr);
      GC.KeepAlive(this);
      return rc;
    } }
    public unsafe System.Guid m_group_id { get {
      System.Guid rc = UnsafeNativeMethods.CopyFromON_UUID(UnsafeNativeMethods.ON_ModelComponent_Id((ON_ModelComponent*)m_cptr));
      GC.KeepAlive(this);
      return rc;
    } }
    public unsafe string GroupName()
    {
      // As in the property above, the name is copied into a managed string before KeepAlive.
      char* rc = UnsafeNativeMethods.ON_ModelComponent_Name((ON_ModelComponent*)m_cptr);
      string name = new string(rc);
      GC.KeepAlive(this);
      return name;
    }
    public unsafe int GroupIndex()
    {
      int rc = UnsafeNativeMethods.ON_ModelComponent_Index((ON_ModelComponent*)m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool A_0)
    {
      // On the disposing path the typed pointers are cleared first and the base always runs from
      // finally. On the finalizer path only the base runs and these fields are left as they are.
      if(A_0)
      {
        try
        {
          m_ptr = (ON_Group*)null;
          m_cptr = (ON_Group*)null;
        }
        finally
        {
          base.Dispose(A_0);
        }
      }
      else
      {
        base.Dispose(A_0);
      }
    }
  }
}
