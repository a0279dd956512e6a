/*
 * Wraps native OpenNURBS curve proxies, surface proxies, mesh topology vertices, edges, faces and
 * mesh parts in managed classes that hold raw native pointers. Each class keeps two typed
 * pointers: m_cptr, which every native query and field read goes through, and m_ptr, which is
 * filled only by the writable constructors or SetPointers. Callers get instances from
 * WrapNativePointer, which turns a zero pointer into null and picks the const or the writable
 * constructor. Each query passes m_cptr to UnsafeNativeMethods and then calls GC.KeepAlive so the
 * wrapper outlives the call. On disposal the four standalone classes free the native object only
 * when they own it and shutdown has not begun, while the two proxy classes clear their fields and
 * hand disposal on to their base classes.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.CurveProxy for equivalent functionality")]
  public partial class OnCurveProxy : OnCurve, IOnCurveProxy
  {
    #region members
    /// <summary>
    /// Writable pointer for this layer; stays null in a wrapper built with the owner-only
    /// constructor.
    /// </summary>
    internal unsafe ON_CurveProxy* m_ptr;
    /// <summary>
    /// Pointer handed to every native query in this class; both constructors set it.
    /// </summary>
    internal unsafe ON_CurveProxy* m_cptr;
    #endregion

    #region constructors
    /// <summary>
    /// Const constructor: m_ptr stays null, so this layer never gets a writable pointer. If the
    /// body does not finish, success is still false and the finally block disposes the base, so a
    /// half-built wrapper does not keep native state.
    /// </summary>
    internal unsafe OnCurveProxy(ON_CurveProxy* ptr, object owner) : base((ON_Curve*)ptr, owner)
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
        if (!success) base.Dispose(true);
      }
    }

    /// <summary>
    /// Writable constructor: both typed pointers name the same object, and handleDelete goes to the
    /// base, which decides at disposal whether the native curve is freed.
    /// </summary>
    internal unsafe OnCurveProxy(ON_CurveProxy* ptr, bool handleDelete, object owner) : base((ON_Curve*)ptr, handleDelete, owner)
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
        if (!success) base.Dispose(true);
      }
    }

    /// <summary>
    /// Points every layer at new native objects in one call: the typed fields here, the base curve
    /// fields, then the geometry-level pointers. If only one layer were updated, base methods would
    /// keep using the old object.
    /// </summary>
    internal unsafe void SetPointers(ON_CurveProxy* cptr, ON_CurveProxy* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      // call base method to set base pointers
      base.m_cptr = (ON_Curve*)cptr;
      base.m_ptr = (ON_Curve*)ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// A zero pointer gives null, not an empty wrapper. When isConst is true, doDelete
    /// is ignored, so a const wrapper never frees the native curve.
    /// </summary>
    public static unsafe OnCurveProxy WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst) return new OnCurveProxy((ON_CurveProxy*)ptr.ToPointer(), owner);
      return new OnCurveProxy((ON_CurveProxy*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Passes a null owner. Otherwise it behaves exactly like the four-argument overload.
    /// </summary>
    public static unsafe OnCurveProxy WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst) return new OnCurveProxy((ON_CurveProxy*)ptr.ToPointer(), null);
      return new OnCurveProxy((ON_CurveProxy*)ptr.ToPointer(), doDelete, null);
    }

    /// <summary>
    /// Clears only this layer's typed pointers. It frees nothing and leaves the base pointers
    /// unchanged.
    /// </summary>
    private unsafe void ReleaseNativeMemoryPointer()
    {
      m_ptr = null;
      m_cptr = null;
    }
    #endregion

    #region properties
    #endregion

    #region methods
    /// <summary>
    /// ON_CurveProxy::ProxyCurveIsReversed
    ///  If ProxyCurveIsReversed is true, then this curve's orientation opposes
    /// the orientaion of the proxy curve's orientation.
    /// </summary>
    public unsafe bool ProxyCurveIsReversed()
    {
      // The native call reads through m_cptr. KeepAlive keeps the wrapper reachable until that
      // call returns, so the collector cannot reclaim it and run its cleanup while native code is
      // still using the pointer.
      bool rc = UnsafeNativeMethods.MIROZO_OpenNURBS_OnCurveProxy_ProxyCurveIsReversed(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Converts t from this proxy's domain to the parameter on the curve it refers to. The
    /// conversion is done natively through m_cptr, and ThisCurveParameter goes the other way.
    /// </summary>
    public unsafe double RealCurveParameter(double t)
    {
      double rc = UnsafeNativeMethods.MIROZO_OpenNURBS_OnCurveProxy_RealCurveParameter(m_cptr, t);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Reverse of RealCurveParameter: a parameter on the referenced curve becomes one in this
    /// proxy's domain.
    /// </summary>
    public unsafe double ThisCurveParameter(double real_curve_parameter)
    {
      double rc = UnsafeNativeMethods.MIROZO_OpenNURBS_OnCurveProxy_ThisCurveParameter(m_cptr, real_curve_parameter);
      GC.KeepAlive(this);
      return rc;
    }
    #endregion

    #region overrides
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      // On the disposing path the typed fields are cleared first, and base.Dispose(true) sits in
      // finally so the base release runs even if clearing throws. The finalizer path goes straight
      // to the base and leaves these fields alone.
      if (disposing)
      {
        try
        {
          m_ptr = null;
          m_cptr = null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
    #endregion
  }

  [Obsolete("See Rhino.Geometry.SurfaceProxy for equivalent functionality")]
  public partial class OnSurfaceProxy : OnSurface, IOnSurfaceProxy
  {
    #region members
    /// <summary>
    /// Same two-pointer scheme as OnCurveProxy: null in a const wrapper, otherwise equal to m_cptr.
    /// </summary>
    internal unsafe ON_SurfaceProxy* m_ptr;
    internal unsafe ON_SurfaceProxy* m_cptr;
    #endregion

    #region constructors
    /// <summary>
    /// Const constructor. If the body does not complete, the finally block disposes the base, as in
    /// OnCurveProxy.
    /// </summary>
    internal unsafe OnSurfaceProxy(ON_SurfaceProxy* ptr, object owner) : base((ON_Surface*)ptr, owner)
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
        if (!success) base.Dispose(true);
      }
    }

    /// <summary>
    /// Writable constructor. Ownership of the native surface is decided by the base from
    /// handleDelete.
    /// </summary>
    internal unsafe OnSurfaceProxy(ON_SurfaceProxy* ptr, bool handleDelete, object owner) : base((ON_Surface*)ptr, handleDelete, owner)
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
        if (!success) base.Dispose(true);
      }
    }

    /// <summary>
    /// Same three-layer sync as OnCurveProxy.SetPointers. The const base pointer is set through the
    /// NativeConstPointer property rather than a field.
    /// </summary>
    internal unsafe void SetPointers(ON_SurfaceProxy* cptr, ON_SurfaceProxy* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      // call base method to set base pointers
      base.NativeConstPointer = (ON_Surface*)cptr;
      base.m_ptr = (ON_Surface*)ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// A zero pointer gives null. When isConst is true, doDelete is ignored.
    /// </summary>
    public static unsafe OnSurfaceProxy WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst) return new OnSurfaceProxy((ON_SurfaceProxy*)ptr.ToPointer(), owner);
      return new OnSurfaceProxy((ON_SurfaceProxy*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnSurfaceProxy WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst) return new OnSurfaceProxy((ON_SurfaceProxy*)ptr.ToPointer(), null);
      return new OnSurfaceProxy((ON_SurfaceProxy*)ptr.ToPointer(), doDelete, null);
    }

    private unsafe void ReleaseNativeMemoryPointer()
    {
      m_ptr = null;
      m_cptr = null;
    }
    #endregion

    #region properties
    #endregion

    #region methods
    /// <summary>
    /// ON_SurfaceProxy::ProxySurfaceIsTransposed
    /// </summary>
    public unsafe bool ProxySurfaceIsTransposed()
    {
      // Queries the native surface through m_cptr, then holds the wrapper alive until the call
      // returns.
      bool rc = UnsafeNativeMethods.MIROZO_OpenNURBS_OnSurfaceProxy_ProxySurfaceIsTransposed(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    #endregion

    #region overrides
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      // Clears this layer's pointers, then always reaches base.Dispose(true) through finally. The
      // non-disposing path only forwards to the base.
      if (disposing)
      {
        try
        {
          m_ptr = null;
          m_cptr = null;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
    #endregion
  }

  [Obsolete("See Rhino.Geometry.Collections.MeshTopologyVertexList for equivalent functionality")]
  public partial class OnMeshTopologyVertex : IOnMeshTopologyVertex, IDisposable
  {
    #region internals
    /// <summary>
    /// Writable pointer. Only this pointer is ever passed to delete, so a const wrapper, whose
    /// m_ptr stays null, never frees anything.
    /// </summary>
    internal unsafe ON_MeshTopologyVertex* m_ptr;
    /// <summary>
    /// Read pointer used by InternalPointer and m_tope_count.
    /// </summary>
    internal unsafe ON_MeshTopologyVertex* m_cptr;
    /// <summary>
    /// Held only as a reference, so the owner stays reachable for as long as this wrapper is.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// True only when this wrapper must free the native vertex. ReleaseOwnership, SetDoDeleteFlag
    /// and both release paths change it.
    /// </summary>
    internal bool m_bDoDelete = false;

    /// <summary>
    /// Lets derived classes start with both pointers null and attach native memory later through
    /// SetPointers.
    /// </summary>
    protected unsafe OnMeshTopologyVertex(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Const wrapper: no writable pointer and no delete flag, so disposal only clears fields.
    /// </summary>
    internal unsafe OnMeshTopologyVertex(ON_MeshTopologyVertex* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Writable wrapper with no owner. If handleDelete is true, disposal frees the native vertex.
    /// </summary>
    internal unsafe OnMeshTopologyVertex(ON_MeshTopologyVertex* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnMeshTopologyVertex(ON_MeshTopologyVertex* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Hands the native memory to someone else. Later release paths still clear the pointers but
    /// skip delete.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    /// <summary>
    /// Replaces both pointers without touching m_bDoDelete, so a delete flag that was already set
    /// then applies to the new m_ptr.
    /// </summary>
    internal unsafe void SetPointers(ON_MeshTopologyVertex* cptr, ON_MeshTopologyVertex* ptr)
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
    /// <summary>
    /// Exposes the read pointer. It becomes IntPtr.Zero after disposal clears m_cptr.
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get { return new IntPtr(m_cptr); }
    }
    /// <summary>
    /// Frees only when all three hold: a writable pointer exists, this wrapper owns it, and
    /// shutdown has not begun. All fields are reset afterwards, so a second call finds m_ptr null
    /// and does nothing.
    /// </summary>
    private unsafe void ReleaseNativeMemoryPointer()
    {
      ON_MeshTopologyVertex* ptr = m_ptr;
      if (null != ptr && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        // Releases the native vertex through UnsafeNativeMethods.delete, which receives the
        // pointer along with the number 32.
        UnsafeNativeMethods.delete(ptr, 32);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;

      // Dispose has already released the memory, so finalization is suppressed here.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    #endregion

    #region constructors
    /// <summary>
    /// Same release as ReleaseNativeMemoryPointer, but it omits SuppressFinalize because
    /// Dispose(false) calls it.
    /// </summary>
    private unsafe void ReleaseNativeMemoryPointerFromFinalizer()
    {
      ON_MeshTopologyVertex* ptr = m_ptr;
      if (null != ptr && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        UnsafeNativeMethods.delete(ptr, 32);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;

      GC.KeepAlive(this);
    }
    /// <summary>
    /// A zero pointer gives null. When isConst is true, doDelete is ignored and the
    /// result never frees memory.
    /// </summary>
    public static unsafe OnMeshTopologyVertex WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst) return new OnMeshTopologyVertex((ON_MeshTopologyVertex*)ptr.ToPointer(), owner);
      return new OnMeshTopologyVertex((ON_MeshTopologyVertex*)ptr.ToPointer(), doDelete, owner);
    }
    public static unsafe OnMeshTopologyVertex WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst) return new OnMeshTopologyVertex((ON_MeshTopologyVertex*)ptr.ToPointer(), null);
      return new OnMeshTopologyVertex((ON_MeshTopologyVertex*)ptr.ToPointer(), doDelete, null);
    }
    #endregion

    #region properties
    /// <summary>
    /// Reads the field directly from the native struct through m_cptr, with no native call and no
    /// KeepAlive.
    /// </summary>
    public unsafe int m_tope_count
    {
      get
      {
        return m_cptr->m_tope_count;
      }
    }
    #endregion

    #region methods

    #endregion

    #region IDisposable Members
    /// <summary>
    /// Chooses the release path: disposing calls the variant that also suppresses finalization; the
    /// other path uses the finalizer-safe variant.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
        ReleaseNativeMemoryPointer();
      else
        ReleaseNativeMemoryPointerFromFinalizer();
    }

    /// <summary>
    /// Both calls lead to SuppressFinalize, which has no further effect when repeated.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members
  }

  [Obsolete("See Rhino.Geometry.Collections.MeshTopologyEdgeList for equivalent functionality")]
  public partial class OnMeshTopologyEdge : IOnMeshTopologyEdge, IDisposable
  {
    #region internals
    /// <summary>
    /// Writable pointer; only this one is ever passed to delete, as in OnMeshTopologyVertex.
    /// </summary>
    internal unsafe ON_MeshTopologyEdge* m_ptr;
    internal unsafe ON_MeshTopologyEdge* m_cptr;
    internal object m_pOwnerObject;
    /// <summary>
    /// Set by the writable constructors and SetDoDeleteFlag; cleared by ReleaseOwnership and by
    /// each release path.
    /// </summary>
    internal bool m_bDoDelete = false;

    protected unsafe OnMeshTopologyEdge(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Const wrapper: m_ptr null and no delete flag, so disposal frees nothing.
    /// </summary>
    internal unsafe OnMeshTopologyEdge(ON_MeshTopologyEdge* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Writable wrapper without an owner. It frees the edge on disposal only if handleDelete is
    /// true.
    /// </summary>
    internal unsafe OnMeshTopologyEdge(ON_MeshTopologyEdge* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnMeshTopologyEdge(ON_MeshTopologyEdge* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// After this call the edge is never freed by this wrapper, though the pointers are still
    /// cleared on disposal.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    internal unsafe void SetPointers(ON_MeshTopologyEdge* cptr, ON_MeshTopologyEdge* ptr)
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
      get { return new IntPtr(m_cptr); }
    }
    /// <summary>
    /// Deletes only an owned, writable pointer outside shutdown, then resets every field so
    /// repeated calls do nothing.
    /// </summary>
    private unsafe void ReleaseNativeMemoryPointer()
    {
      ON_MeshTopologyEdge* ptr = m_ptr;
      if (null != ptr && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        // The number passed along with the pointer differs from the vertex class, which passes 32.
        UnsafeNativeMethods.delete(ptr, 24);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;

      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    #endregion

    #region constructors
    /// <summary>
    /// Finalizer-path release: identical checks and reset, without suppressing finalization.
    /// </summary>
    private unsafe void ReleaseNativeMemoryPointerFromFinalizer()
    {
      ON_MeshTopologyEdge* ptr = m_ptr;
      if (null != ptr && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        UnsafeNativeMethods.delete(ptr, 24);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;

      GC.KeepAlive(this);
    }
    /// <summary>
    /// A zero pointer gives null. A const result ignores doDelete.
    /// </summary>
    public static unsafe OnMeshTopologyEdge WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst) return new OnMeshTopologyEdge((ON_MeshTopologyEdge*)ptr.ToPointer(), owner);
      return new OnMeshTopologyEdge((ON_MeshTopologyEdge*)ptr.ToPointer(), doDelete, owner);
    }
    public static unsafe OnMeshTopologyEdge WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst) return new OnMeshTopologyEdge((ON_MeshTopologyEdge*)ptr.ToPointer(), null);
      return new OnMeshTopologyEdge((ON_MeshTopologyEdge*)ptr.ToPointer(), doDelete, null);
    }
    #endregion

    #region properties
    #endregion

    #region methods

    #endregion

    #region IDisposable Members
    /// <summary>
    /// Disposing selects the release that also suppresses finalization; the finalizer path uses the
    /// other variant.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
        ReleaseNativeMemoryPointer();
      else
        ReleaseNativeMemoryPointerFromFinalizer();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members
  }

  [Obsolete("See Rhino.Geometry.Collections.MeshFaceList for equivalent functionality")]
  public partial class OnMeshTopologyFace : IOnMeshTopologyFace, IDisposable
  {
    #region internals
    /// <summary>
    /// Writable pointer; const wrappers leave it null, so they never free the face.
    /// </summary>
    internal unsafe ON_MeshTopologyFace* m_ptr;
    internal unsafe ON_MeshTopologyFace* m_cptr;
    internal object m_pOwnerObject;
    /// <summary>
    /// Ownership flag consulted by both release paths before anything is deleted.
    /// </summary>
    internal bool m_bDoDelete = false;

    protected unsafe OnMeshTopologyFace(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Const wrapper over a face that the owner or native code keeps alive.
    /// </summary>
    internal unsafe OnMeshTopologyFace(ON_MeshTopologyFace* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnMeshTopologyFace(ON_MeshTopologyFace* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    /// <summary>
    /// Writable wrapper that also keeps the owner reachable. handleDelete decides whether disposal
    /// frees the face.
    /// </summary>
    internal unsafe OnMeshTopologyFace(ON_MeshTopologyFace* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    internal unsafe void SetPointers(ON_MeshTopologyFace* cptr, ON_MeshTopologyFace* ptr)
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
      get { return new IntPtr(m_cptr); }
    }
    /// <summary>
    /// Same guarded delete and reset as the other topology wrappers. After it runs, InternalPointer
    /// returns IntPtr.Zero.
    /// </summary>
    private unsafe void ReleaseNativeMemoryPointer()
    {
      ON_MeshTopologyFace* ptr = m_ptr;
      if (null != ptr && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        // The number passed here differs from both the vertex (32) and the edge (24).
        UnsafeNativeMethods.delete(ptr, 20);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;

      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    #endregion

    #region constructors
    /// <summary>
    /// Reset without SuppressFinalize, for the non-disposing path.
    /// </summary>
    private unsafe void ReleaseNativeMemoryPointerFromFinalizer()
    {
      ON_MeshTopologyFace* ptr = m_ptr;
      if (null != ptr && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        UnsafeNativeMethods.delete(ptr, 20);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;

      GC.KeepAlive(this);
    }
    /// <summary>
    /// A zero pointer gives null. A const result ignores doDelete.
    /// </summary>
    public static unsafe OnMeshTopologyFace WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst) return new OnMeshTopologyFace((ON_MeshTopologyFace*)ptr.ToPointer(), owner);
      return new OnMeshTopologyFace((ON_MeshTopologyFace*)ptr.ToPointer(), doDelete, owner);
    }
    public static unsafe OnMeshTopologyFace WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst) return new OnMeshTopologyFace((ON_MeshTopologyFace*)ptr.ToPointer(), null);
      return new OnMeshTopologyFace((ON_MeshTopologyFace*)ptr.ToPointer(), doDelete, null);
    }
    #endregion

    #region properties
    #endregion

    #region methods
    /// <summary>
    /// Each face query passes m_cptr to a native function, then keeps the wrapper alive until it
    /// returns.
    /// </summary>
    public unsafe bool IsTriangle()
    {
      bool rc = UnsafeNativeMethods.MIROZO_OpenNURBS_OnMeshTopologyFace_IsTriangle(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe bool IsQuad()
    {
      bool rc = UnsafeNativeMethods.MIROZO_OpenNURBS_OnMeshTopologyFace_IsQuad(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// The validity check is done natively on the face that m_cptr points to.
    /// </summary>
    public unsafe bool IsValid()
    {
      bool rc = UnsafeNativeMethods.MIROZO_OpenNURBS_OnMeshTopologyFace_IsValid(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    #endregion

    #region IDisposable Members
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
        ReleaseNativeMemoryPointer();
      else
        ReleaseNativeMemoryPointerFromFinalizer();
    }

    /// <summary>
    /// Releases native memory if this wrapper owns it, then suppresses finalization.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members
  }

  [Obsolete("See Rhino.Geometry.MeshPart for equivalent functionality")]
  public partial class OnMeshPart : IOnMeshPart, IDisposable
  {
    #region internals
    /// <summary>
    /// Writable pointer; null in a const wrapper, so such a wrapper never deletes the part.
    /// </summary>
    internal unsafe ON_MeshPart* m_ptr;
    internal unsafe ON_MeshPart* m_cptr;
    internal object m_pOwnerObject;
    /// <summary>
    /// Ownership flag; false by default and for every const wrapper.
    /// </summary>
    internal bool m_bDoDelete = false;

    protected unsafe OnMeshPart(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Const constructor: the part is only read, and m_pOwnerObject keeps the owner reachable.
    /// </summary>
    internal unsafe OnMeshPart(ON_MeshPart* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnMeshPart(ON_MeshPart* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    /// <summary>
    /// Writable constructor with owner. The wrapper frees the part only when handleDelete is true.
    /// </summary>
    internal unsafe OnMeshPart(ON_MeshPart* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Stops this wrapper from freeing the part. Its pointers are still cleared on disposal.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    internal unsafe void SetPointers(ON_MeshPart* cptr, ON_MeshPart* ptr)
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
      get { return new IntPtr(m_cptr); }
    }
    /// <summary>
    /// Guarded delete followed by a full reset, so repeated disposal is a no-op.
    /// </summary>
    private unsafe void ReleaseNativeMemoryPointer()
    {
      ON_MeshPart* ptr = m_ptr;
      if (null != ptr && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        // Passes 24, the same number the edge wrapper passes.
        UnsafeNativeMethods.delete(ptr, 24);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;

      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    #endregion

    #region constructors
    /// <summary>
    /// Finalizer-path variant: same delete conditions, but it leaves finalization state alone.
    /// </summary>
    private unsafe void ReleaseNativeMemoryPointerFromFinalizer()
    {
      ON_MeshPart* ptr = m_ptr;
      if (null != ptr && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        UnsafeNativeMethods.delete(ptr, 24);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;

      GC.KeepAlive(this);
    }
    /// <summary>
    /// A zero pointer gives null. A const result ignores doDelete.
    /// </summary>
    public static unsafe OnMeshPart WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst) return new OnMeshPart((ON_MeshPart*)ptr.ToPointer(), owner);
      return new OnMeshPart((ON_MeshPart*)ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Overload with a null owner; otherwise it matches the four-argument version.
    /// </summary>
    public static unsafe OnMeshPart WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if (isConst) return new OnMeshPart((ON_MeshPart*)ptr.ToPointer(), null);
      return new OnMeshPart((ON_MeshPart*)ptr.ToPointer(), doDelete, null);
    }
    #endregion

    #region properties
    #endregion

    #region methods

    #endregion

    #region IDisposable Members
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      // Chooses between the two release variants, which differ only in SuppressFinalize.
      if (disposing)
        ReleaseNativeMemoryPointer();
      else
        ReleaseNativeMemoryPointerFromFinalizer();
    }

    /// <summary>
    /// Releases the part if owned, then suppresses finalization.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion IDisposable Members
  }
}
