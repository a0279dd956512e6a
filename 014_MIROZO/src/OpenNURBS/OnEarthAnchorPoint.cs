using System;

using System.Runtime.InteropServices;




namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// See Rhino.DocObjects.EarthAnchorPoint for equivalent functionality
  /// </summary>
  /// <remarks>
  /// Represents the earth location of origin of the model.
  /// </remarks>
  [Obsolete("See Rhino.DocObjects.EarthAnchorPoint for equivalent functionality")]
  public partial class OnEarthAnchorPoint : IOnEarthAnchorPoint, IDisposable
  {

    /// <summary>
    /// m_ptr is the writable pointer and is null for const wrappers; only m_ptr is ever freed, so a
    /// const wrapper never deletes the native object it reads through m_cptr.
    /// </summary>
    unsafe internal ON_EarthAnchorPoint* m_ptr; // "this" pointer when managed object has create physical constness, otherwise NULL
    unsafe internal ON_EarthAnchorPoint* m_cptr; // "this" pointer always (const or otherwise)
    /// <summary>
    /// Holds a reference to the owner so the garbage collector keeps it, and the native memory it
    /// owns, alive while this wrapper points into it.
    /// </summary>
    internal object m_pOwnerObject;
    [MarshalAs(UnmanagedType.U1)]
    internal bool m_bDoDelete;
    /// <summary>
    /// copy constructor
    /// </summary>
    unsafe public OnEarthAnchorPoint(IOnEarthAnchorPoint other)
    {
      // The cast assumes every IOnEarthAnchorPoint is an OnEarthAnchorPoint; another
      // implementation throws InvalidCastException here.
      OnEarthAnchorPoint og = (OnEarthAnchorPoint)other;
      m_bDoDelete = true;
      // Allocates 152 bytes and copy-constructs into them from the source's const pointer; if the
      // copy throws, the finally block frees the block so it is not leaked. A null allocation
      // leaves m_ptr null.
      ON_EarthAnchorPoint* ptr = (ON_EarthAnchorPoint*)Module1.Allocate(152); bool uu = false; try { if (ptr != null) { m_ptr = Module1.eoi(ptr, (og.m_cptr)); uu = true; } else { m_ptr = null; uu = true; } } finally { if (!uu) { Module1.delete(ptr, 152);} }
      // A copy owns writable storage, so both pointers refer to the same new native object.
      m_cptr = m_ptr;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// default ctor
    /// </summary>
    unsafe protected OnEarthAnchorPoint(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// For interfaces only - owner must stay valid for lifetime of this object
    /// </summary>
    unsafe internal OnEarthAnchorPoint(ON_EarthAnchorPoint* ptr, object owner)
    {
      // Read-only view: m_ptr stays null and m_bDoDelete false, so Destruct never frees memory
      // that the owner still holds.
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }
    #region Private Constructors
    /// <summary>
    /// When handleDelete is true this wrapper frees the native object on dispose; the caller must
    /// not free it as well.
    /// </summary>
    unsafe internal OnEarthAnchorPoint(ON_EarthAnchorPoint* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }
    unsafe internal OnEarthAnchorPoint(ON_EarthAnchorPoint* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    #endregion
    /// <summary>
    /// After this call, disposing leaves the native object alive, for use when ownership passes to
    /// native code.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    /// <summary>
    /// Callers must keep ptr either null (const) or equal to cptr; Destruct frees only ptr.
    /// </summary>
    unsafe internal void SetPointers(ON_EarthAnchorPoint* cptr, ON_EarthAnchorPoint* ptr)
    {
        m_cptr = cptr;
        m_ptr = ptr;
    }
    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Get the internal pointer only for testing purposes
    /// </summary>
    unsafe public IntPtr InternalPointer
    {
      get
      {
        IntPtr rc = new IntPtr(m_cptr);
        return rc;
      }
    }

    #region IDisposable members 

    /// <summary>
    /// Runs the native destructor, then frees the same 152 bytes the copy constructor allocated.
    /// Nothing is freed during shutdown, when native state may already be torn down.
    /// </summary>
    unsafe private void Destruct()
    {
      ON_EarthAnchorPoint* currentPtr = m_ptr;
      if (currentPtr != null && m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_EarthAnchorPoint* pThis = currentPtr;
        Module1.eoj(pThis);
        Module1.delete(pThis, 152);
      }
      // Clearing the flag and both pointers makes a second Dispose a no-op instead of a double
      // free.
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Same release as Destruct, but without SuppressFinalize, because it is reached from the
    /// finalizer path.
    /// </summary>
    unsafe private void FinalizeNative()
    {
      ON_EarthAnchorPoint* currentPtr = m_ptr;
      if (currentPtr != null && m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_EarthAnchorPoint* pThis = currentPtr;
        Module1.eoj(pThis);
        Module1.delete(pThis, 152);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Used to construct .NET objects from native pointers
    /// </summary>
    unsafe public static OnEarthAnchorPoint WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      // A zero pointer yields null, not a wrapper around nothing.
      if (ptr == IntPtr.Zero)
        return null;
      // Const wrappers ignore doDelete: they never free.
      if (isConst)
        return new OnEarthAnchorPoint((ON_EarthAnchorPoint*)ptr.ToPointer(), owner);
      return new OnEarthAnchorPoint((ON_EarthAnchorPoint*)ptr.ToPointer(), doDelete, owner);
    }

    unsafe public static OnEarthAnchorPoint WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnEarthAnchorPoint((ON_EarthAnchorPoint*)ptr.ToPointer(), null);
      return new OnEarthAnchorPoint((ON_EarthAnchorPoint*)ptr.ToPointer(), doDelete, null);
    }    
    #endregion

    #region data properties 
    /// <summary>
    /// Earth basepoint latitude in degrees north of the equator.
    /// </summary>
    unsafe public double m_earth_basepoint_latitude
    {
      get
      {
        // Reads go through m_cptr, so they work on const and owned wrappers alike; on a disposed
        // wrapper m_cptr is null.
        double value = Module1.nup(m_cptr, 0);
        // Keeps this wrapper reachable until the native read finishes, so the finalizer cannot
        // free the memory mid-call.
        GC.KeepAlive(this);
        return value;
      }
    }
    /// <summary>
    /// Earth basepoint longitude in degrees east of Greenwhich, England
    /// </summary>
    unsafe public double m_earth_basepoint_longitude
    {
      get
      {
        double value = Module1.nun(m_cptr, 0);
        GC.KeepAlive(this);
        return value;
      }
    }
    /// <summary>
    /// Earth basepoint elevation above WGS84 ellipsoid
    /// </summary>
    unsafe public double m_earth_basepoint_elevation
    {
      get
      {
        double value = Module1.nul(m_cptr);
        GC.KeepAlive(this);
        return value;
      }
    }
    /// <summary>
    /// Earth basepoint zero elevation datum
    /// </summary>
    unsafe public int m_earth_basepoint_elevation_zero
    {
      get
      {
        // The native datum enum is exposed as its raw integer value.
        ON.EarthCoordinateSystem rc = Module1.nuj(m_cptr);
        GC.KeepAlive(this);
        return (int)rc;
      }
    }
    /// <summary>
    /// Model space location of earth basepoint
    /// </summary>
    unsafe IOn3dPoint IOnEarthAnchorPoint.m_model_basepoint
    {
      get
      {
        // The point wraps memory inside this anchor point and passes this as its owner, so the
        // anchor stays alive while the point is used.
        On3dPoint rc = new On3dPoint(Module1.nug(m_cptr), this);
        GC.KeepAlive(this);
        return rc;
      }
    }
    /// <summary>
    /// Earth basepoint north direction in model space
    /// </summary>
    unsafe IOn3dVector IOnEarthAnchorPoint.m_model_north
    {
      get
      {
        On3dVector rc = new On3dVector(Module1.nue(m_cptr), this);
        GC.KeepAlive(this);
        return rc;
      }
    }
    /// <summary>
    /// Earth basepoint east direction in model space
    /// </summary>
    unsafe IOn3dVector IOnEarthAnchorPoint.m_model_east
    {
      get
      {
        On3dVector rc = new On3dVector(Module1.nuc(m_cptr), this);
        GC.KeepAlive(this);
        return rc;
      }
    } 
    #endregion

    #region methods 

    /// <summary>
    /// Write data to a binary file archive. 
    /// </summary>
    /// <param name="arg1"> - [in] binary archive opened for writing </param>
    /// <returns>true if successful</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool Write(ref OnBinaryArchive arg1)
    {
      bool rc;
      // Uses the archive's writable pointer; a const archive wrapper has a null m_ptr.
      ON_BinaryArchive* ptr0 = arg1.m_ptr;
      rc = Module1.ntv(m_cptr,ptr0);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Compute compass that defines the earth anchor point in model space
    /// </summary>
    /// <param name="model_compass"> - [out] compass that defines the world_to_model_xform </param>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool GetModelCompass(ref OnPlane model_compass)
    {
      bool rc;
      // Writes into the plane's writable pointer, so model_compass must be a non-const wrapper.
      ON_Plane * ptr0 = model_compass.m_ptr;
      rc = Module1.ntu(m_cptr, ptr0);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Compute transformation from model space to earth coordinate space
    /// </summary>
    /// <param name="model_unit_system"> - [in] units used in model</param>
    /// <param name="model_to_earth"> - [out] model coordinates to earth coordinates transformation </param>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe public bool GetModelToEarthXform(IOnUnitSystem model_unit_system, ref OnXform model_to_earth)
    {
      bool rc;
      // The cast requires an OnUnitSystem implementation; other IOnUnitSystem types throw here.
      ON_UnitSystem* ptr0 = ((OnUnitSystem)model_unit_system).m_cptr;
      ON_Xform * ptr1 = model_to_earth.m_ptr;
      rc = Module1.ntt(m_cptr, ptr0, ptr1);
      GC.KeepAlive(this);
      return rc;
    } 
    #endregion
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
// An explicit dispose also suppresses finalization in Destruct; the finalizer path only frees.
if (disposing) {
Destruct();
} else {
 FinalizeNative();
}
  }

    /// <summary>
    /// Calls Dispose(true);
    /// </summary>
    public void Dispose()
    {
      Dispose(true);

      // Repeats Destruct's suppression; calling it twice does no harm.
      GC.SuppressFinalize(this); 
    }
  }
}
