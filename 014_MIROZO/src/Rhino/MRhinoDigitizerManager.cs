/*
 * Wraps a native digitizer manager in a managed object, either the application-wide one fetched by
 * the public constructor or a pointer handed in through WrapNativePointer. m_cptr is the pointer
 * every native call and InternalPointer use, while m_ptr is the pointer that disposal may free,
 * and only when m_bDoDelete is set. Query methods forward m_cptr to a native function and then
 * keep the wrapper alive. Dispose nulls both pointers, so later calls pass a null pointer to
 * native code.
 */
using System;
#pragma warning disable 1591

namespace MIROZO.Rhino {
  ///<summary>(obsolete)</summary>
  [Obsolete]
  public class MRhinoDigitizerManager : IRhinoDigitizerManager, IDisposable {
    internal unsafe CRhinoDigitizerManager* m_ptr;
    internal unsafe CRhinoDigitizerManager* m_cptr;
    internal object? m_pOwnerObject;
    internal bool m_bDoDelete;
    ///<summary>
    ///<para>Constructor.</para>
    ///</summary>
    public unsafe MRhinoDigitizerManager() {
      // The manager comes from the running application, so m_bDoDelete stays false and disposing
      // this wrapper never destroys it.
      CRhinoDigitizerManager* rc = UnsafeNativeMethods.CRhinoApp_GetDigitizerManager(UnsafeNativeMethods.Rhino_RhinoApp());
      this.m_ptr = rc;
      this.m_bDoDelete = false;
      this.m_cptr = rc;
      GC.KeepAlive(this);
    }  // MIROZO.Rhino.MRhinoDigitizerManager.MRhinoDigitizerManager

    /// <summary>
    /// Leaves both pointers null and m_bDoDelete false, so a wrapper built this way has nothing for
    /// disposal to free.
    /// </summary>
    protected unsafe MRhinoDigitizerManager(ValueType s) {
      this.m_ptr = null;
      this.m_cptr = null;
    }  // MRhinoDigitizerManager s
    /// <summary>
    /// Read-only wrapper: m_ptr stays null, so xDispose and xFinalize skip freeing even if
    /// SetDoDeleteFlag(true) is called later; owner is held only as a reference.
    /// </summary>
    internal unsafe MRhinoDigitizerManager(CRhinoDigitizerManager* ptr, object? owner) {
      this.m_cptr = ptr;
      this.m_ptr = null;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }  // MRhinoDigitizerManager CRhinoDigitizerManager* ptr
    /// <summary>
    /// When handleDelete is true, this wrapper owns the native object and frees it on Dispose.
    /// </summary>
    internal unsafe MRhinoDigitizerManager(CRhinoDigitizerManager* ptr, bool handleDelete) {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = null;
    }  // MRhinoDigitizerManager CRhinoDigitizerManager* ptr bool handleDelete
    internal unsafe MRhinoDigitizerManager(CRhinoDigitizerManager* ptr, bool handleDelete, object? owner) {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }  // MRhinoDigitizerManager CRhinoDigitizerManager* ptr bool handleDelete object? owner
    /// <summary>
    /// Clears only the delete flag; both pointers stay usable, so another holder must free the
    /// object.
    /// </summary>
    internal virtual void ReleaseOwnership() {
      this.m_bDoDelete = false;
    }  // void MIROZO.Rhino.MRhinoDigitizerManager.ReleaseOwnership
    /// <summary>
    /// Can make m_cptr and m_ptr differ, for example a const pointer with m_ptr null, which stops
    /// disposal from freeing it.
    /// </summary>
    internal unsafe void SetPointers(CRhinoDigitizerManager* cptr, CRhinoDigitizerManager* ptr) {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
    }  // void MIROZO.Rhino.MRhinoDigitizerManager.SetPointers CRhinoDigitizerManager* cptr CRhinoDigitizerManager* ptr
    protected void SetDoDeleteFlag(bool on) {
      this.m_bDoDelete = on;
    }  // void MIROZO.Rhino.MRhinoDigitizerManager.SetDoDeleteFlag bool on
    protected void SetOwnerReference(object owner) {
      this.m_pOwnerObject = owner;
    }  // void MIROZO.Rhino.MRhinoDigitizerManager.SetOwnerReference object owner
    public unsafe IntPtr InternalPointer { get {
      IntPtr cptr = new IntPtr(this.m_cptr);
      return cptr;
    } }

    /// <summary>
    /// Runs the native destructor before releasing the memory, because freeing first would leave
    /// the destructor running on released memory. The free is skipped during shutdown. Pointers are
    /// cleared on every path, so a second call does nothing.
    /// </summary>
    private unsafe void xDispose() {
      CRhinoDigitizerManager* tmp = this.m_ptr;
      if (tmp != null && this.m_bDoDelete && !UnsafeNativeMethods.g_InShutDown) {
        var ptr = tmp;
        UnsafeNativeMethods.CRhinoDigitizerManager_destructor(ptr);
        UnsafeNativeMethods.ON_free(ptr, 744);
      }
      this.m_bDoDelete = false;
      this.m_ptr = null;
      this.m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    } //  void MIROZO.Rhino.MRhinoDigitizerManager.xDispose

    /// <summary>
    /// Same steps as xDispose but without SuppressFinalize, because this path runs from the
    /// finalizer side.
    /// </summary>
    private unsafe void xFinalize() {
      CRhinoDigitizerManager* tmp = this.m_ptr;
      if (tmp != null && this.m_bDoDelete && !UnsafeNativeMethods.g_InShutDown) {
        var ptr = tmp;
        UnsafeNativeMethods.CRhinoDigitizerManager_destructor(ptr);
        UnsafeNativeMethods.ON_free(ptr, 744);
      }
      this.m_bDoDelete = false;
      this.m_ptr = null;
      this.m_cptr = null;
      GC.KeepAlive(this);
    } //  void MIROZO.Rhino.MRhinoDigitizerManager.xFinalize

    public static unsafe MRhinoDigitizerManager? WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
      // A zero pointer gives null rather than an empty wrapper. When isConst is true, doDelete is
      // ignored, so a const wrapper never frees memory.
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoDigitizerManager((CRhinoDigitizerManager*)ptr.ToPointer(), owner);
      return new MRhinoDigitizerManager((CRhinoDigitizerManager*)ptr.ToPointer(), doDelete, owner);
    }  // MRhinoDigitizerManager? MIROZO.Rhino.MRhinoDigitizerManager.WrapNativePointer IntPtr ptr bool isConst bool doDelete object owner
    public static unsafe MRhinoDigitizerManager? WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete) {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new MRhinoDigitizerManager((CRhinoDigitizerManager*)ptr.ToPointer(), null);
      return new MRhinoDigitizerManager((CRhinoDigitizerManager*)ptr.ToPointer(), doDelete, null);
    }  // MRhinoDigitizerManager? MIROZO.Rhino.MRhinoDigitizerManager.WrapNativePointer IntPtr ptr bool isConst bool doDelete
    unsafe MIROZO.OpenNURBS.IOn3dPoint IRhinoDigitizerManager.m_dig_origin { get {
      return new MIROZO.OpenNURBS.On3dPoint((ON_3dPoint*)this.m_cptr, this);
    } }
    public unsafe void SaveProfile(ref MRhinoProfileContext pc) {
      UnsafeNativeMethods.CRhinoDigitizerManager_SaveProfile(this.m_cptr, pc.m_ptr);

      GC.KeepAlive(this);
    }  // void MIROZO.Rhino.MRhinoDigitizerManager.SaveProfile ref MRhinoProfileContext pc

    public unsafe bool IsConnected() {
      // KeepAlive keeps the wrapper reachable until the native call returns, so finalization
      // cannot clear or free the pointer in the middle of the call.
      bool rc = UnsafeNativeMethods.CRhinoDigitizerManager_IsConnected(this.m_cptr);

      GC.KeepAlive(this);
      return rc;
    }  // bool MIROZO.Rhino.MRhinoDigitizerManager.IsConnected

    public unsafe bool IsCalibrated() {
      bool rc = UnsafeNativeMethods.CRhinoDigitizerManager_IsCalibrated(this.m_cptr);

      GC.KeepAlive(this);
      return rc;
    }  // bool MIROZO.Rhino.MRhinoDigitizerManager.IsCalibrated

    public unsafe bool IsPaused() {
      bool rc = UnsafeNativeMethods.CRhinoDigitizerManager_IsPaused(this.m_cptr);

      GC.KeepAlive(this);
      return rc;
    }  // bool MIROZO.Rhino.MRhinoDigitizerManager.IsPaused

    public unsafe bool IsActive() {
      bool rc = UnsafeNativeMethods.CRhinoDigitizerManager_IsActive(this.m_cptr);

      GC.KeepAlive(this);
      return rc;
    }  // bool MIROZO.Rhino.MRhinoDigitizerManager.IsActive

    public unsafe double UserScale() {
      double rc = UnsafeNativeMethods.CRhinoDigitizerManager_UserScale(this.m_cptr);

      GC.KeepAlive(this);
      return rc;
    }  // double MIROZO.Rhino.MRhinoDigitizerManager.UserScale

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool A_0) {
      if (A_0) {
        this.xDispose();
      } else {
        this.xFinalize();
      }
    } //  void MIROZO.Rhino.MRhinoDigitizerManager.Dispose bool A_0
    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }  // void MIROZO.Rhino.MRhinoDigitizerManager.Dispose

  }
}
