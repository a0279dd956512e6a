/*
 * Wraps a native CRhinoGripsEnabler pointer together with a delete flag and an optional owner
 * reference. The static WrapNativePointer factories choose the constructor: a zero pointer gives
 * null, a const request sets only the read pointer m_cptr and leaves the flag false, and otherwise
 * both pointers are set and the caller's doDelete is stored. Dispose sends explicit disposal to
 * DestroyWrapper and finalization to FinalizeWrapper.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.Rhino
{
  [ObsoleteAttribute]
  public partial class MRhinoGripsEnabler : Rhino.IRhinoGripsEnabler, System.IDisposable
  {
    /// <summary>
    /// Writable pointer, which stays null for const wrappers, so only m_cptr can be relied on for
    /// reads.
    /// </summary>
    internal unsafe Rhino.CRhinoGripsEnabler* m_ptr;
    internal unsafe Rhino.CRhinoGripsEnabler* m_cptr;
    /// <summary>
    /// Keeps the object this wrapper came from reachable for as long as the wrapper itself is
    /// reachable.
    /// </summary>
    internal System.Object m_pOwnerObject;
    internal bool m_bDoDelete;
    /// <summary>
    /// Both pointers stay null until SetPointers assigns them.
    /// </summary>
    protected unsafe MRhinoGripsEnabler(System.ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }
    internal unsafe MRhinoGripsEnabler(Rhino.CRhinoGripsEnabler* ptr, System.Object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    internal unsafe MRhinoGripsEnabler(Rhino.CRhinoGripsEnabler* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe MRhinoGripsEnabler(Rhino.CRhinoGripsEnabler* ptr, bool handleDelete, System.Object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Clears only the delete flag, so the pointers stay set and the wrapper remains usable.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    internal unsafe void SetPointers(Rhino.CRhinoGripsEnabler* cptr, Rhino.CRhinoGripsEnabler* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }
    protected void SetOwnerReference(System.Object owner)
    {
      m_pOwnerObject = owner;
    }
    public unsafe System.IntPtr InternalPointer
    {
      // Exposes the read pointer, which is set for const and non-const wrappers alike.
      get { return new System.IntPtr(m_cptr); }
    }

    /// <summary>
    /// Returns null for a zero pointer; isConst wraps read-only and ignores
    /// doDelete.
    /// </summary>
    public static unsafe Rhino.MRhinoGripsEnabler WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new MRhinoGripsEnabler((Rhino.CRhinoGripsEnabler*)ptr, owner);
      return new MRhinoGripsEnabler((Rhino.CRhinoGripsEnabler*)ptr, doDelete, owner);
    }

    public static unsafe Rhino.MRhinoGripsEnabler WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      if (isConst) return new MRhinoGripsEnabler((Rhino.CRhinoGripsEnabler*)ptr, null);
      return new MRhinoGripsEnabler((Rhino.CRhinoGripsEnabler*)ptr, doDelete, null);
    }
    
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
    {
      if (disposing)
      {
        DestroyWrapper();
        return;
      }
      FinalizeWrapper();
    }
    
    public void Dispose()
    {
      Dispose(true);
      // Explicit disposal has already run DestroyWrapper, so the finalizer path is skipped.
      System.GC.SuppressFinalize(this);
    }
  }
}
