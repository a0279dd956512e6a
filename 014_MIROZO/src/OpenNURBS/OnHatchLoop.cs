/*
 * Wraps a native hatch loop, a boundary curve of a hatch, typed through eLoopType. Constructors
 * allocate 16 bytes with ON_HatchLoop_new and build the loop empty, as a copy of another loop, or
 * around a 2D curve. If construction throws, the block goes back through ON_HatchLoop_delete. As
 * with hatch lines, m_bDoDelete together with a non-null m_ptr decides whether Dispose or the
 * finalizer destroys and frees the native loop, while reads go through m_cptr.
 */
using System;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.Hatch for equivalent functionality")]
  public partial class OnHatchLoop : IOnHatchLoop, IDisposable
  {
    #region SWIG generated code

    internal unsafe ON_HatchLoop* m_ptr;
    internal unsafe ON_HatchLoop* m_cptr;
    internal object m_pOwnerObject = null;
    internal bool m_bDoDelete = false;
    /// <summary>
    /// The curve wrapper's delete flag is cleared and its owner set to this loop, so it is no
    /// longer marked as owning the native curve handed to the loop. That reference also keeps the
    /// loop reachable while the curve wrapper lives. A null pCurve2d throws before any allocation.
    /// The loop type defaults to ltOuter.
    /// </summary>
    public unsafe OnHatchLoop(OnCurve pCurve2d)
    {
      ON_Curve* curve = pCurve2d.m_ptr;
      pCurve2d.m_bDoDelete = false; pCurve2d.m_pOwnerObject = this; m_bDoDelete = true;
      ON_HatchLoop* ptr;
      ON_HatchLoop* memory = (ON_HatchLoop*)Module1.ON_HatchLoop_new(16UL);
      bool constructed = false;
      try
      {
        if (null != memory)
          ptr = Module1.ON_HatchLoop_Construct(memory, curve, ON_HatchLoop.eLoopType.ltOuter);
        else
          ptr = null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.ON_HatchLoop_delete((void*)memory);
      }
      m_ptr = ptr; m_cptr = ptr; GC.KeepAlive(this);
    }

    /// <summary>
    /// Same as the one-argument constructor, but with the caller's type. The value is cast number
    /// for number to the native enum, so both enums must keep matching values.
    /// </summary>
    public unsafe OnHatchLoop(OnCurve pCurve2d, IOnHatchLoop.eLoopType type)
    {
      ON_Curve* curve = pCurve2d.m_ptr;
      pCurve2d.m_bDoDelete = false; pCurve2d.m_pOwnerObject = this; m_bDoDelete = true;
      ON_HatchLoop* ptr;
      ON_HatchLoop* memory = (ON_HatchLoop*)Module1.ON_HatchLoop_new(16UL);
      bool constructed = false;
      try
      {
        if (null != memory)
          ptr = Module1.ON_HatchLoop_Construct(memory, curve, (ON_HatchLoop.eLoopType)type);
        else
          ptr = null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.ON_HatchLoop_delete((void*)memory);
      }
      m_ptr = ptr; m_cptr = ptr; GC.KeepAlive(this);
    }

    /// <summary>
    /// Builds an empty native loop with the native default settings; this wrapper owns it.
    /// </summary>
    public unsafe OnHatchLoop()
    {
      m_bDoDelete = true;
      ON_HatchLoop* ptr;
      ON_HatchLoop* memory = (ON_HatchLoop*)Module1.ON_HatchLoop_new(16UL);
      bool constructed = false;
      try
      {
        if (null != memory)
          ptr = Module1.ON_HatchLoop_Construct(memory);
        else
          ptr = null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.ON_HatchLoop_delete((void*)memory);
      }
      m_ptr = ptr; m_cptr = ptr; GC.KeepAlive(this);
    }

    /// <summary>
    /// The cast throws unless other is an OnHatchLoop. The native copy belongs to this wrapper, and
    /// other keeps its own loop.
    /// </summary>
    public unsafe OnHatchLoop(IOnHatchLoop other)
    {
      OnHatchLoop _other = (OnHatchLoop)other;
      m_bDoDelete = true;
      ON_HatchLoop* ptr;
      ON_HatchLoop* cptr_other = _other.m_cptr;
      ON_HatchLoop* memory = (ON_HatchLoop*)Module1.ON_HatchLoop_new(16UL);
      bool constructed = false;
      try
      {
        if (null != memory)
          ptr = Module1.ON_HatchLoop_Construct(memory, cptr_other);
        else
          ptr = null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.ON_HatchLoop_delete((void*)memory);
      }
      m_ptr = ptr; m_cptr = ptr; GC.KeepAlive(this);
    }

    protected unsafe OnHatchLoop(ValueType s)
    {
      m_ptr = null; m_cptr = null;
    }

    /// <summary>
    /// Read-only wrapper: m_ptr stays null, so neither release path frees this pointer.
    /// </summary>
    internal unsafe OnHatchLoop(ON_HatchLoop* ptr, object owner)
    {
      m_cptr = ptr; m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnHatchLoop(ON_HatchLoop* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr; m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnHatchLoop(ON_HatchLoop* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr; m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// From here on, something other than this wrapper must free the native loop.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    internal unsafe void SetPointers(ON_HatchLoop* cptr, ON_HatchLoop* ptr)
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
    /// Runs from Dispose(true). Destruction is skipped during shutdown, but the fields are still
    /// cleared, so repeated Dispose calls do nothing.
    /// </summary>
    private unsafe void DestroyNative() {

      ON_HatchLoop* tmp = m_ptr;
      if (tmp != null && m_bDoDelete)
      {
        if (!Module1.g_InShutDown)
        {
          ON_HatchLoop* ptr = tmp;
          Module1.ON_HatchLoop_Destruct(ptr);
          Module1.ON_HatchLoop_delete((void*)ptr);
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

      ON_HatchLoop* tmp = m_ptr;
      if (tmp != null && m_bDoDelete)
      {
        if (!Module1.g_InShutDown)
        {
          ON_HatchLoop* ptr = tmp;
          Module1.ON_HatchLoop_Destruct(ptr);
          Module1.ON_HatchLoop_delete((void*)ptr);
        }
      }
      m_bDoDelete = false; m_ptr = null; m_cptr = null;
      GC.KeepAlive(this);
    }

    public static unsafe OnHatchLoop WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
      {
        return new OnHatchLoop((ON_HatchLoop*)ptr.ToPointer(), owner);
      }
      else
      {
        return new OnHatchLoop((ON_HatchLoop*)ptr.ToPointer(), doDelete, owner);
      }
    }
    public static unsafe OnHatchLoop WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
      {
        return new OnHatchLoop((ON_HatchLoop*)ptr.ToPointer(), null);
      }
      else
      {
        return new OnHatchLoop((ON_HatchLoop*)ptr.ToPointer(), doDelete, null);
      }
    }

    /// <summary>
    /// Copies arg1's native loop into a new wrapper that owns the copy, so the two never share
    /// native memory; null gives null. If allocation returns null, the new wrapper holds a null
    /// pointer.
    /// </summary>
    public static unsafe OnHatchLoop op_Implicit(IOnHatchLoop arg1)
    {
      if (arg1 != null)
      {
        ON_HatchLoop* cptr_self = ((OnHatchLoop)arg1).m_cptr;
        ON_HatchLoop* ptr;
        ON_HatchLoop* memory = (ON_HatchLoop*)Module1.ON_HatchLoop_new(16UL);
        bool constructed = false;
        try
        {
          if (null != memory)
            ptr = Module1.ON_HatchLoop_Construct(memory, cptr_self);
          else
            ptr = null;
          constructed = true;
        }
        finally
        {
          if (!constructed)
            Module1.ON_HatchLoop_delete((void*)memory);
        }
        return new OnHatchLoop(ptr, true, null);
      }
      return null;
    }

    public unsafe bool IsValid()
    {
      const bool arg1 = true;
      // Comparing with true yields a managed bool. The null log asks for no diagnostic text.
      bool _rc = ((arg1) == Module1.ON_HatchLoop_IsValid__SWIG_0(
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
      // A null text_log becomes a null native log.
      if (text_log != null) arg2 = text_log.m_ptr;
      bool _rc = ((arg1) == Module1.ON_HatchLoop_IsValid__SWIG_0(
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
      // A null arg1 throws NullReferenceException before the native call.
      Module1.ON_HatchLoop_Dump(m_cptr, arg1.m_ptr);
      GC.KeepAlive(this);
    }

    public unsafe bool Write(ref OnBinaryArchive arg1)
    {
      const bool arg2 = true;
      bool _rc = ((arg2) == Module1.ON_HatchLoop_Write(
                                                    m_cptr,
                                                    arg1.m_ptr));
      bool ret = _rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }

    public unsafe IOnHatchLoop.eLoopType Type()
    {
      ON_HatchLoop.eLoopType _rc = Module1.ON_HatchLoop_Type(m_cptr);
      // The native enum is converted number for number into the interface enum.
      IOnHatchLoop.eLoopType ret = (IOnHatchLoop.eLoopType)_rc;
      GC.KeepAlive(this);
      {
        return ret;
      }
    }
    #endregion

    /// <summary>
    /// Dispose() passes true and the finalizer passes false; both paths end with the fields
    /// cleared.
    /// </summary>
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
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    ~OnHatchLoop()
    {
      Dispose(false);
    }
  }
}
