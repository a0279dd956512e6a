/*
 * Wraps a native ON_3dmGoo object for managed code through two raw pointers: m_cptr, used for
 * every read and native call, and m_ptr, the one this wrapper may free. The public constructors
 * allocate and build a native object that the wrapper owns. The internal constructors and
 * WrapNativePointer adopt an existing pointer, either as a read-only view with m_ptr null or with
 * ownership set by a flag, and may hold an owner object. Dispose and the finalizer free m_ptr only
 * when it is set, m_bDoDelete is true and Module1.g_InShutDown is false, then null both pointers.
 */
using System;
using System.Runtime.ExceptionServices;
namespace MIROZO.OpenNURBS
{
  [System.Obsolete]
  public class On3dmGoo : IOn3dmGoo, IDisposable
  {
    #region members
    /// <summary>
    /// Pointer the release code destroys and frees; it stays null for read-only views, so they
    /// never free anything.
    /// </summary>
    internal unsafe ON_3dmGoo* m_ptr;

    /// <summary>
    /// Pointer passed to every native call and returned by InternalPointer; it is set for owning
    /// wrappers and read-only views alike.
    /// </summary>
    internal unsafe ON_3dmGoo* m_cptr;

    /// <summary>
    /// Stored reference that keeps the holder of the native memory reachable for as long as this
    /// wrapper is reachable.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// True when release code must destroy and free m_ptr; it is cleared after release, so a second
    /// Dispose frees nothing.
    /// </summary>
    internal bool m_bDoDelete;
    #endregion

    #region Constructors/destructors
    /// <summary>
    /// Constructs a default 3dm object.
    /// </summary>
    public unsafe On3dmGoo()
    {
      m_bDoDelete = true;
      ON_3dmGoo* ptr = null;
      // The same byte count must be passed to Module1.delete, as in the finally block below and in
      // both release methods.
      ON_3dmGoo* pThis = (ON_3dmGoo*)Module1.Allocate(32UL);
      bool success = false;
      try {
        // A null allocation leaves ptr null, so the wrapper ends up with null pointers instead of
        // throwing here.
        if( pThis != null )
        {
          ptr = Module1.ON_3dmGoo_New(pThis);
        }
        success = true;
      } finally {
        // If ON_3dmGoo_New throws, success stays false and the raw block is freed, so it does not
        // leak; on success the wrapper keeps it.
        if (!success) Module1.delete((void*)pThis, 32UL);
      }
      m_ptr = m_cptr = ptr;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Copies another 3dm object.
    /// </summary>
    /// <param name="other"></param>
    public unsafe On3dmGoo(IOn3dmGoo other)
    {
      // The cast requires other to be an On3dmGoo; its m_cptr is the source the native copy reads
      // from.
      On3dmGoo other_ant = (On3dmGoo)other;
      m_bDoDelete = true;
      ON_3dmGoo* other_ptr = (other_ant).m_cptr;
      ON_3dmGoo* ptr = null;
      ON_3dmGoo* pThis = (ON_3dmGoo*)Module1.Allocate(32UL);
      bool success = false;
      try {
        if( pThis != null )
        {
          ptr = Module1.ON_3dmGoo_New(pThis, other_ptr);
        }
        success = true;
      } finally {
        if (!success) Module1.delete((void*)pThis, 32UL);
      }
      m_ptr = m_cptr = ptr;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Leaves both pointers null; the ValueType argument is never read and only selects this
    /// overload.
    /// </summary>
    protected unsafe On3dmGoo(System.ValueType s) {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Runs only when Dispose was not called, since Dispose suppresses finalization.
    /// </summary>
    ~On3dmGoo()  {
      Dispose(false);
    }

    /// <summary>
    /// Read-only view: m_ptr stays null, so release code never destroys the object.
    /// </summary>
    internal unsafe On3dmGoo(ON_3dmGoo* ptr, object owner) {
      m_cptr  = ptr;
      m_ptr   = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe On3dmGoo(ON_3dmGoo* ptr, bool handleDelete) {
      m_bDoDelete = handleDelete;
      m_ptr   = ptr;
      m_cptr  = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe On3dmGoo(ON_3dmGoo* ptr, bool handleDelete, object owner) {
      m_bDoDelete = handleDelete;
      m_ptr   = ptr;
      m_cptr  = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Afterwards release code skips destroying the object and only clears the pointers.
    /// </summary>
    internal virtual void ReleaseOwnership() {
      m_bDoDelete = false;
    }

    /// <summary>
    /// The two pointers are set independently, so passing null for ptr turns this wrapper into a
    /// non-owning view.
    /// </summary>
    internal unsafe void SetPointers(ON_3dmGoo* cptr, ON_3dmGoo* ptr) {
      m_cptr = cptr;
      m_ptr  = ptr;
    }
    #endregion

    #region methods

    protected void SetDoDeleteFlag(bool on) {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner) {
      m_pOwnerObject = owner;
    }

    public unsafe IntPtr InternalPointer {
      get {
        IntPtr ptr = new IntPtr( m_cptr );
        return ptr;
      }
    }
    #endregion

    #region IDisposable Members

    private unsafe void InternalDestructor() {
      ON_3dmGoo* pThis = m_ptr;
      // While Module1.g_InShutDown is set, native cleanup is skipped, but the pointers are still
      // cleared below.
      if(pThis!=null && m_bDoDelete && !Module1.g_InShutDown)
      {
        Module1.ON_3dmGoo_Destruct(pThis);
        Module1.delete((void*)pThis, 32UL);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    private unsafe void Finalizer() {
      ON_3dmGoo* pThis = m_ptr;
      if( pThis!=null && m_bDoDelete && !Module1.g_InShutDown)
      {
        Module1.ON_3dmGoo_Destruct(pThis);
        Module1.delete((void*)pThis, 32UL);
      }

      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Zero gives null, not a wrapper. With isConst set, doDelete is ignored, owner is still held,
    /// and the result never frees the memory.
    /// </summary>
    public static unsafe On3dmGoo WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) {
        return null;
      }

      if(isConst) {
        return new On3dmGoo((ON_3dmGoo*)ptr, owner);
      }
      else {
        return new On3dmGoo((ON_3dmGoo*)ptr, doDelete, owner);
      }
    }

    /// <summary>
    /// Same as the overload above, but no owner reference is held.
    /// </summary>
    public static unsafe On3dmGoo WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) {
        return null;
      }

      if(isConst) {
        return new On3dmGoo((ON_3dmGoo*)ptr, null);
      }
      else {
        return new On3dmGoo((ON_3dmGoo*)ptr, doDelete, null);
      }
    }
    #endregion

    #region ON_3dmGoo functions
    public unsafe uint m_typecode {
      get {
        // Reads the first 32-bit value of the native object through m_cptr and reinterprets its
        // bits as unsigned, so it needs a live m_cptr.
        int rc = *(int*)m_cptr;
        return (uint)rc;
      }
    }

    /// <summary>
    /// Adds detailed information to the dump.
    /// </summary>
    /// <param name="log"></param>
    public unsafe void Dump(ref OnTextLog log)
    {
      // log must wrap a live native text log, because its m_ptr is passed straight through.
      Module1.ON_3dmGoo_Dump(m_cptr, log.m_ptr);
      GC.KeepAlive(this);
    }
    #endregion

    #region C#Dispose/Finalize Pattern

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing) {
      // true comes from Dispose and also suppresses finalization; false comes from the finalizer.
      if( disposing ) {
        InternalDestructor();
      }
      else {
        Finalizer();
      }
    }

    /// <summary>
    /// Disposes of any unmanaged memory for this instance.
    /// </summary>
    /// <remarks>
    /// https://msdn.microsoft.com/en-us/library/b1yfkh5e(v=vs.100).aspx
    /// </remarks>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion
  }
}
