/*
 * Wraps a native ON_3dmRenderSettings pointer that comes from outside, since no public constructor
 * allocates one. Instances come from WrapNativePointer or the internal constructors. m_cptr serves
 * reads, while m_ptr is filled only by the constructors that can own. Dispose and the finalizer
 * route to the non-critical or critical teardown respectively.
 */
using System;
using System.Runtime.ExceptionServices;
namespace MIROZO.OpenNURBS {
  [Obsolete("See Rhino.Render.RenderSettings for equivalent functionality")]
  public partial class On3dmRenderSettings : IOn3dmRenderSettings, IDisposable {
    #region members
    internal unsafe ON_3dmRenderSettings* m_ptr = null;
    internal unsafe ON_3dmRenderSettings* m_cptr = null;
    internal object m_pOwnerObject = null;
    internal bool m_bDoDelete;
    #endregion

    #region constructor for simple type wrapper
    /// <summary>
    /// Leaves both pointers null; m_bDoDelete keeps its default of false until SetDoDeleteFlag
    /// changes it.
    /// </summary>
    protected unsafe On3dmRenderSettings(System.ValueType s) {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// m_ptr stays null and m_bDoDelete false, which marks this wrapper as non-owning.
    /// </summary>
    internal unsafe On3dmRenderSettings(ON_3dmRenderSettings* ptr, object owner)
      {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    #endregion

    #region constructors for class wrapper
    /// <summary>
    /// handleDelete decides ownership; when it is false the pointer still lands in m_ptr, but the
    /// flag says not to free it.
    /// </summary>
    internal unsafe On3dmRenderSettings(ON_3dmRenderSettings* ptr, bool handleDelete)
      {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe On3dmRenderSettings(ON_3dmRenderSettings* ptr, bool handleDelete, object owner) {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    #endregion

    /// <summary>
    /// After this call the native object is no longer this wrapper's to free; reads through m_cptr
    /// still work.
    /// </summary>
    internal virtual void ReleaseOwnership() {
      m_bDoDelete = false;
    }

    internal unsafe void SetPointers(ON_3dmRenderSettings* cptr, ON_3dmRenderSettings* ptr) {
      m_cptr = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on) {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner) {
      m_pOwnerObject = owner;
    }

    public unsafe IntPtr InternalPointer {
      get {
        // Exposes the read pointer, which is IntPtr.Zero when none is attached.
        IntPtr rc = new IntPtr(m_cptr);
        return rc;
      }
    }


    public static unsafe On3dmRenderSettings WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner) {
      // A zero pointer gives null instead of a wrapper.
      if (ptr == IntPtr.Zero) return null;
      // isConst ignores doDelete, so the returned wrapper never deletes.
      if (isConst)
        return new On3dmRenderSettings((ON_3dmRenderSettings*)ptr.ToPointer(), owner);
      return new On3dmRenderSettings((ON_3dmRenderSettings*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe On3dmRenderSettings WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete) {
      if (ptr == IntPtr.Zero) return null;
      if (isConst)
        return new On3dmRenderSettings((ON_3dmRenderSettings*)ptr.ToPointer(), (object)null);
      return new On3dmRenderSettings((ON_3dmRenderSettings*)ptr.ToPointer(), doDelete, (object)null);
    }

    #region idisposable
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing) {
      // true comes from Dispose() and false from the finalizer.
      if (disposing)
        DisposeNativeNonCritical();
      else {
        DisposeNativeCritical();
      }
    }

    /// <summary>
    /// Finalizer
    /// </summary>
    ~On3dmRenderSettings() {
      Dispose(false);
    }

    public void Dispose()
    // Implement IDisposable.
    {
      // Suppressing finalization keeps the finalizer from calling Dispose(false) after this
      // explicit dispose.
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
    #endregion
  }
}
