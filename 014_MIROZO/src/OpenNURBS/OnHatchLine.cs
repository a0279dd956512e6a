/*
 * Wraps a native hatch line, one dashed line family of a hatch pattern. A wrapper can copy another
 * line into freshly allocated native memory, or wrap a pointer it may or may not own. m_bDoDelete
 * records ownership, and only a wrapper with a non-null m_ptr and that flag set frees the native
 * line, through Dispose or the finalizer. Read-only wrappers leave m_ptr null, so they never free.
 * Every read goes through m_cptr and ends with GC.KeepAlive, so the finalizer cannot free the
 * memory during a native call.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.Hatch for equivalent functionality")]
  public partial class OnHatchLine : IOnHatchLine, IDisposable
  {
    #region SWIG generated code

    internal unsafe ON_HatchLine* m_ptr;
    internal unsafe ON_HatchLine* m_cptr;
    /// <summary>
    /// Holds the object that owns the native memory, so that object is not collected while this
    /// wrapper is in use.
    /// </summary>
    internal object m_pOwnerObject = null;
    internal bool m_bDoDelete = false;
    /// <summary>
    /// The cast throws if other is an IOnHatchLine of another class. Copies other's native line
    /// into 64 bytes from Module1.Allocate. If the native copy throws, the finally block returns
    /// the block; a null allocation leaves both pointers null.
    /// </summary>
    public unsafe OnHatchLine(IOnHatchLine other)
    {
      OnHatchLine _other = (OnHatchLine)other;
      m_bDoDelete = true;
      ON_HatchLine* ptr;
      ON_HatchLine* cptr_other = _other.m_cptr;
      ON_HatchLine* memory = (ON_HatchLine*)Module1.Allocate(64UL);
      bool constructed = false;
      try
      {
        if (null != memory)
          ptr = Module1.ON_HatchLine_Construct(memory, cptr_other);
        else
          ptr = null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete((void*)memory, 64UL);
      }
      // Both pointers are set, so this wrapper both reads and frees the copy.
      m_ptr = ptr; m_cptr = ptr; GC.KeepAlive(this);
    }

    protected unsafe OnHatchLine(ValueType s)
    {
      m_ptr = null; m_cptr = null;
    }

    /// <summary>
    /// Read-only wrapper: m_ptr stays null, so DestroyNative and FinalizeNative never free this
    /// pointer.
    /// </summary>
    internal unsafe OnHatchLine(ON_HatchLine* ptr, object owner)
    {
      m_cptr = ptr; m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnHatchLine(ON_HatchLine* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr; m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnHatchLine(ON_HatchLine* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr; m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this call the native line outlives the wrapper, and another owner must free it.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    internal unsafe void SetPointers(ON_HatchLine* cptr, ON_HatchLine* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }
    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    public unsafe IntPtr InternalPointer
    {
      get
      {
        IntPtr ret = new IntPtr(m_cptr);
        return ret;
      }
    }

    /// <summary>
    /// Runs from Dispose(true). Destruction is skipped while Module1.g_InShutDown is set, but the
    /// fields are still cleared. A second Dispose therefore finds m_ptr null and does nothing.
    /// </summary>
    private unsafe void DestroyNative() {

      ON_HatchLine* tmp = m_ptr;
      if (tmp != null && m_bDoDelete)
      {
        if (!Module1.g_InShutDown)
        {
          ON_HatchLine* ptr = tmp;
          Module1.ON_HatchLine_Destruct(ptr);
          Module1.delete((void*)ptr, 64UL);
        }
      }
      m_bDoDelete = false; m_ptr = null; m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Finalizer path of DestroyNative: same release and clearing, without suppressing
    /// finalization.
    /// </summary>
    private unsafe void FinalizeNative() {

      ON_HatchLine* tmp = m_ptr;
      if (tmp != null && m_bDoDelete)
      {
        if (!Module1.g_InShutDown)
        {
          ON_HatchLine* ptr = tmp;
          Module1.ON_HatchLine_Destruct(ptr);
          Module1.delete((void*)ptr, 64UL);
        }
      }
      m_bDoDelete = false; m_ptr = null; m_cptr = null;
      GC.KeepAlive(this);
    }

    public static unsafe OnHatchLine WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
      {
        return new OnHatchLine((ON_HatchLine*)ptr.ToPointer(), owner);
      }
      else
      {
        return new OnHatchLine((ON_HatchLine*)ptr.ToPointer(), doDelete, owner);
      }
    }
    public static unsafe OnHatchLine WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
      {
        return new OnHatchLine((ON_HatchLine*)ptr.ToPointer(), null);
      }
      else
      {
        return new OnHatchLine((ON_HatchLine*)ptr.ToPointer(), doDelete, null);
      }
    }

    /// <summary>
    /// Reads the same native value as Angle().
    /// </summary>
    public unsafe double m_angle
    {
      get
      {
        double rc = Module1.ON_HatchLine_angle_get(m_cptr);
        GC.KeepAlive(this);
        return rc;
      }
    }

    unsafe IArraydouble IOnHatchLine.m_dashes
    {
      get
      {
        // The dash array wrapper gets this line as owner, which keeps the line reachable while the
        // array is read.
        Arraydouble rc = new Arraydouble(Module1.ON_HatchLine_dashes_get(m_cptr), this);
        GC.KeepAlive(this);
        return rc;
      }
    }

    /// <summary>
    /// Two nulls compare equal, and exactly one null compares unequal; otherwise ON_HatchLineEQEQ
    /// decides. arg2 is cast to OnHatchLine, so another IOnHatchLine implementation throws
    /// InvalidCastException.
    /// </summary>
    public static unsafe bool	operator == (OnHatchLine arg1, IOnHatchLine arg2)
    {
      if (arg1 is null) {
        if (arg2 is null) return true;
      } else if (!(arg2 is null)) {
        ON_HatchLine* cptr_other=((OnHatchLine)arg2).m_cptr;
        return Module1.ON_HatchLineEQEQ(arg1.m_cptr,cptr_other);
      }
      return false;
    }
    public static bool operator !=(OnHatchLine arg1, IOnHatchLine arg2)
    {
      return !(arg1 == arg2);
    }

    public unsafe bool IsValid()
    {
      const bool arg1 = true;
      // Comparing with true turns the native boolean into a managed bool. Passing a null text log
      // asks for no diagnostic text.
      bool _rc = ((arg1) == Module1.ON_HatchLine_IsValid__SWIG_0(
                                                              m_cptr,
                                                              unchecked((ON_TextLog*)null)));
      bool ret = _rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }

    public unsafe bool IsValid(OnTextLog text_log)
    {
      const bool arg1 = true;
      ON_TextLog* arg2 = null;
      // A null text_log is passed on as a null native log, the same as the parameterless overload.
      if (text_log != null) arg2 = text_log.m_ptr;
      bool _rc = ((arg1) == Module1.ON_HatchLine_IsValid__SWIG_0(
                                                              m_cptr,
                                                              arg2));
      bool ret = _rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }

    public unsafe void Dump(ref OnTextLog arg1)
    {
      // arg1 is taken by ref but never reassigned; a null arg1 throws NullReferenceException
      // before the native call.
      Module1.ON_HatchLine_Dump(m_cptr, arg1.m_ptr);
      GC.KeepAlive(this);
    }

    public unsafe bool Write(ref OnBinaryArchive arg1)
    {
      const bool arg2 = true;
      bool _rc = ((arg2) == Module1.ON_HatchLine_Write(
                                                    m_cptr,
                                                    arg1.m_ptr));
      bool ret = _rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }

    public unsafe double Angle()
    {
      double _rc = Module1.ON_HatchLine_angle_get(m_cptr);
      double ret = (double)_rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }

    public unsafe int DashCount()
    {
      int _rc = Module1.ON_HatchLine_DashCount(m_cptr);
      int ret = (int)_rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }

    public unsafe double Dash(int index)
    {
      double _rc = Module1.ON_HatchLine_Dash(m_cptr, index);
      double ret = (double)_rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }

    public unsafe double GetPatternLength()
    {
      double _rc = Module1.ON_HatchLine_GetPatternLength(m_cptr);
      double ret = (double)_rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }
    #endregion

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions] protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        DestroyNative();
      }
      else
      {
        FinalizeNative();
      }
    }
    /// <summary>
    /// Deterministic release through DestroyNative; afterwards the finalizer no longer runs.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Only reached when Dispose was never called; FinalizeNative frees an owned line.
    /// </summary>
    ~OnHatchLine()
    {
      Dispose(false);
    }
  }
}
