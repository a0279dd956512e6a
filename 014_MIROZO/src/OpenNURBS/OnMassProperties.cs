/*
 * Wraps a native ON_MassProperties object and exposes its mass type, length, area and volume, each
 * read through m_cptr. The public constructor allocates and builds a native object that the
 * wrapper owns. The internal constructors and WrapNativePointer adopt an existing pointer, either
 * as a read-only view with m_ptr null or with ownership set by a flag. Dispose and the finalizer
 * free the object only when m_ptr is set, m_bDoDelete is true and Module1.g_InShutDown is false,
 * then null both pointers. GC.KeepAlive after each native call keeps the wrapper from being
 * finalized during the call.
 */
using System;
using System.Runtime.ExceptionServices;
namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Area and volume mass properties.
  /// </summary>
  [System.Obsolete("See Rhino.Geometry.AreaMassProperties and VolumeMassProperties for equivalent functionality")]
  public partial class OnMassProperties : IOnMassProperties, IDisposable
  {
    #region members
    /// <summary>
    /// Pointer that release code destroys and frees; it is null for read-only views.
    /// </summary>
    internal unsafe ON_MassProperties* m_ptr;

    /// <summary>
    /// Pointer passed to every native call, the m_mass_type read and InternalPointer.
    /// </summary>
    internal unsafe ON_MassProperties* m_cptr;

    /// <summary>
    /// Holds the object that owns the native memory so that it stays reachable while this wrapper
    /// is alive.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// Decides whether release code destroys m_ptr; it is reset to false after release, so a
    /// repeated Dispose does nothing.
    /// </summary>
    internal bool m_bDoDelete;
    #endregion

    #region Constructors/destructors
    /// <summary>
    /// Constructs a default MassProperties object.
    /// </summary>
    public unsafe OnMassProperties()
    {
      m_bDoDelete = true;
      ON_MassProperties* ptr = null;
      // Module1.delete must be given the same byte count, both here in the finally block and in
      // the release methods.
      ON_MassProperties* pThis = (ON_MassProperties*)Module1.Allocate(384UL);
      bool success = false;
      try {
        // If the allocation returns null, both pointers stay null and no exception is raised here.
        if( pThis != null )
        {
          ptr = Module1.ON_MassProperties_New(pThis);
        }
        success = true;
      } finally {
        // If ON_MassProperties_New throws, the raw block is freed before the exception leaves the
        // constructor.
        if (!success) Module1.delete((void*)pThis, 384UL);
      }
      m_ptr = m_cptr = ptr;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Builds a wrapper with null pointers; the argument is never read and only chooses this
    /// overload.
    /// </summary>
    protected unsafe OnMassProperties(System.ValueType s) {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Runs only when Dispose was not called first, because Dispose suppresses finalization.
    /// </summary>
    ~OnMassProperties()  {
      Dispose(false);
    }

    /// <summary>
    /// Read-only view: m_ptr is null and m_bDoDelete is false, so this wrapper never frees the
    /// object.
    /// </summary>
    internal unsafe OnMassProperties(ON_MassProperties* ptr, object owner) {
      m_cptr  = ptr;
      m_ptr   = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnMassProperties(ON_MassProperties* ptr, bool handleDelete) {
      m_bDoDelete = handleDelete;
      m_ptr   = ptr;
      m_cptr  = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnMassProperties(ON_MassProperties* ptr, bool handleDelete, object owner) {
      m_bDoDelete = handleDelete;
      m_ptr   = ptr;
      m_cptr  = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Afterwards Dispose and the finalizer only clear the pointers and leave the native object
    /// alive.
    /// </summary>
    internal virtual void ReleaseOwnership() {
      m_bDoDelete = false;
    }

    /// <summary>
    /// Setting ptr to null while cptr stays set produces a view that can read but not free.
    /// </summary>
    internal unsafe void SetPointers(ON_MassProperties* cptr, ON_MassProperties* ptr) {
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
      ON_MassProperties* pThis = m_ptr;
      // The finalizer uses the same three-part check, so whichever path runs first does the
      // freeing and clears the fields for the other.
      if(pThis!=null && m_bDoDelete && !Module1.g_InShutDown)
      {
        Module1.ON_MassProperties_Destruct(pThis);
        Module1.delete((void*)pThis, 384UL);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      // Once the object has been freed explicitly, the finalizer must not run again.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    private unsafe void Finalizer() {
      ON_MassProperties* pThis = m_ptr;
      if( pThis!=null && m_bDoDelete && !Module1.g_InShutDown)
      {
        Module1.ON_MassProperties_Destruct(pThis);
        Module1.delete((void*)pThis, 384UL);
      }

      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Zero gives null. isConst makes a non-owning view and ignores doDelete.
    /// </summary>
    public static unsafe OnMassProperties WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) {
        return null;
      }

      if(isConst) {
        return new OnMassProperties((ON_MassProperties*)ptr, owner);
      }
      else {
        return new OnMassProperties((ON_MassProperties*)ptr, doDelete, owner);
      }
    }

    /// <summary>
    /// Same as the overload above, but no owner reference is held.
    /// </summary>
    public static unsafe OnMassProperties WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) {
        return null;
      }

      if(isConst) {
        return new OnMassProperties((ON_MassProperties*)ptr, null);
      }
      else {
        return new OnMassProperties((ON_MassProperties*)ptr, doDelete, null);
      }
    }
    #endregion

    #region ON_MassProperties functions
    /// <summary>
    /// 0 = none, 
    /// 1 = volume_mass_properties, 
    /// 2 = area_mass_properties
    /// </summary>
    public unsafe int m_mass_type {
      get {
        // Reads the first 32-bit int of the native object directly through m_cptr, so m_cptr must
        // be live.
        int rc = *(int*)m_cptr;
        return rc;
      }
    }

    /// <summary>
    /// Adds the contents of this instance to a log.
    /// </summary>
    /// <param name="dump"></param>
    public unsafe void Dump(ref OnTextLog dump)
    {
      // dump must wrap a live native text log, because its m_ptr is handed straight to the native
      // call.
      Module1.ON_MassProperties_Dump(m_cptr, dump.m_ptr);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Length
    /// </summary>
    /// <returns></returns>
    public unsafe double Length()
    {
      // Each of the three measures is a separate native query, and its result is returned
      // unchanged.
      double rc = Module1.ON_MassProperties_Length(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe double Area()
    {
      double rc = Module1.ON_MassProperties_Area(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe double Volume()
    {
      double rc = Module1.ON_MassProperties_Volume(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    #endregion

    #region C#Dispose/Finalize Pattern

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing) {
      // Dispose passes true and also suppresses finalization; the finalizer passes false.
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
