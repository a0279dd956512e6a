/*
 * Wraps native OpenNURBS geometry objects (sum surfaces, brep trim points, vertices, edges, trims
 * and loops) in managed classes that hold raw native pointers. Each wrapper keeps two pointers:
 * m_cptr, used for every read, and m_ptr, which is non-null only when the wrapper was created as
 * non-const. The WrapNativePointer factories pick a constructor from the isConst flag, and
 * SetPointers pushes a new pair of pointers down through each base-class layer so all of them
 * address the same native object. Query methods pass m_cptr to a NativeMethods call and then call
 * GC.KeepAlive. Dispose clears this class's pointers before handing off to the base class.
 */
using System;
using System.Runtime.ExceptionServices;
namespace MIROZO.OpenNURBS
{
  /// <summary>See Rhino.Geometry.SumSurface for equivalent functionality</summary>
  [Obsolete("See Rhino.Geometry.SumSurface for equivalent functionality")]
  public partial class OnSumSurface : MIROZO.OpenNURBS.OnSurface, MIROZO.OpenNURBS.IOnSumSurface
  {
    /// <summary>
    /// Mutable pointer; it stays null for const wrappers, so its being null is what marks a wrapper
    /// as read-only.
    /// </summary>
    internal unsafe ON_SumSurface* m_ptr;
    /// <summary>
    /// Const pointer used by reads; it is set for both const and non-const wrappers.
    /// </summary>
    internal unsafe ON_SumSurface* m_cptr;

    /// <summary>
    /// Const form: only m_cptr is set, so this layer never holds a mutable pointer to the native
    /// object.
    /// </summary>
    internal unsafe OnSumSurface(ON_SumSurface* ptr, object owner)
      : base((ON_Surface*)ptr, owner)
    {
      m_cptr = ptr;
      m_ptr = null;
    }

    /// <summary>
    /// Non-const form: both pointers address the same object, and handleDelete goes to the base
    /// constructor rather than being stored here.
    /// </summary>
    internal unsafe OnSumSurface(ON_SumSurface* ptr, bool handleDelete, object owner)
      : base((ON_Surface*)ptr, handleDelete, owner)
    {
      m_ptr = ptr;
      m_cptr = ptr;
    }

    /// <summary>
    /// Updates this class, then the OnSurface fields, then OnGeometry, so a later read through any
    /// layer reaches the same native object. The cast makes the last call resolve to OnGeometry's
    /// ON_Geometry* overload instead of recursing into this method.
    /// </summary>
    internal unsafe void SetPointers(ON_SumSurface* cptr, ON_SumSurface* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.NativeConstPointer = (ON_Surface*)cptr;
      base.m_ptr = (ON_Surface*)ptr;
      ((MIROZO.OpenNURBS.OnGeometry)this).SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// Returns null for a zero pointer. When isConst is true, doDelete is ignored and
    /// the result never frees the native object.
    /// </summary>
    public static unsafe OnSumSurface WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      // A zero handle yields null rather than a wrapper around a null pointer.
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnSumSurface((ON_SumSurface*)ptr.ToPointer(), owner);
      return new OnSumSurface((ON_SumSurface*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the four-argument overload with a null owner.
    /// </summary>
    public static unsafe OnSumSurface WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnSumSurface((ON_SumSurface*)ptr.ToPointer(), null);
      return new OnSumSurface((ON_SumSurface*)ptr.ToPointer(), doDelete, null);
    }

    /// <summary>
    /// Clears only this class's copies; the base layers' pointers are left to base.Dispose.
    /// </summary>
    private unsafe void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// The interface argument is cast to OnSumSurface, so any other implementation throws
    /// InvalidCastException and a null argument throws NullReferenceException. Both New overloads
    /// wrap the native result with handleDelete true.
    /// </summary>
    public static unsafe OnSumSurface New(MIROZO.OpenNURBS.IOnSumSurface rev_surface)
    { return new OnSumSurface(NativeMethods.ON_SumSurface_New(((OnSumSurface)rev_surface).m_cptr), true, null); }
    public static unsafe OnSumSurface New()
    { return new OnSumSurface(NativeMethods.ON_SumSurface_New(), true, null); }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      // On the explicit path the try/finally guarantees base.Dispose(true) runs even if clearing
      // fails. The finalizer path skips clearing and only calls the base.
      if (disposing)
      {
        try
        {
          ClearPointers();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
namespace MIROZO.OpenNURBS
{
  [Obsolete()]
  public partial class OnBrepTrimPoint : MIROZO.OpenNURBS.IOnBrepTrimPoint, IDisposable
  {
    /// <summary>
    /// Standalone wrapper with no base class, so it keeps its own ownership flag and owner
    /// reference and runs its own disposal.
    /// </summary>
    internal unsafe ON_BrepTrimPoint* m_ptr;
    internal unsafe ON_BrepTrimPoint* m_cptr;
    /// <summary>
    /// Holding the owner here keeps that object reachable for as long as this wrapper is alive.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// Disposal frees the native object only while this is true and m_ptr is non-null.
    /// </summary>
    internal bool m_bDoDelete;

    /// <summary>
    /// The argument is ignored; both pointers stay null and the delete flag keeps its default of
    /// false, so disposing such an instance frees nothing.
    /// </summary>
    protected unsafe OnBrepTrimPoint(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Const wrapper: m_ptr stays null and the delete flag is false, so this wrapper can never free
    /// the object.
    /// </summary>
    internal unsafe OnBrepTrimPoint(ON_BrepTrimPoint* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnBrepTrimPoint(ON_BrepTrimPoint* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnBrepTrimPoint(ON_BrepTrimPoint* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this call the native object outlives the wrapper, because both disposal paths check
    /// the flag before deleting.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    internal unsafe void SetPointers(ON_BrepTrimPoint* cptr, ON_BrepTrimPoint* ptr)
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
    /// Returns the const pointer, which is set for both const and non-const wrappers.
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get { return new IntPtr(m_cptr); }
    }

    /// <summary>
    /// Deletes only when a mutable pointer exists, ownership is held and the process is not
    /// shutting down. The fields are then cleared, so a second Dispose sees a null m_ptr and
    /// deletes nothing.
    /// </summary>
    private unsafe void DestroyNative()
    {
      ON_BrepTrimPoint* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !NativeMethods.g_InShutDown)
        NativeMethods.delete(ptr, 32UL);
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      // Keeps this instance reachable until the native delete and the field resets have finished.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Same release steps as DestroyNative, minus SuppressFinalize, because it already runs from
    /// the finalizer.
    /// </summary>
    private unsafe void FinalizeNative()
    {
      ON_BrepTrimPoint* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !NativeMethods.g_InShutDown)
        NativeMethods.delete(ptr, 32UL);
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }

    public static unsafe OnBrepTrimPoint WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepTrimPoint((ON_BrepTrimPoint*)ptr.ToPointer(), owner);
      return new OnBrepTrimPoint((ON_BrepTrimPoint*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnBrepTrimPoint WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepTrimPoint((ON_BrepTrimPoint*)ptr.ToPointer(), (object)null);
      return new OnBrepTrimPoint((ON_BrepTrimPoint*)ptr.ToPointer(), doDelete, (object)null);
    }

    /// <summary>
    /// Casts the trim point's const pointer to a 2d point pointer, so the returned point reads from
    /// the same native address, and passes this wrapper in as its second argument.
    /// </summary>
    unsafe MIROZO.OpenNURBS.IOn2dPoint MIROZO.OpenNURBS.IOnBrepTrimPoint.Point2D { get { return new On2dPoint((ON_2dPoint*)m_cptr, this); } }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
        DestroyNative();
      else
        FinalizeNative();
    }

    /// <summary>
    /// Dispose(true) already suppresses finalization inside DestroyNative; the repeated call here
    /// has no further effect.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Runs only if Dispose was never called, and takes the FinalizeNative path.
    /// </summary>
    ~OnBrepTrimPoint()
    {
      Dispose(false);
    }
  }
  /// <summary>See Rhino.Geometry.BrepVertex for equivalent functionality</summary>
  [Obsolete("See Rhino.Geometry.BrepVertex for equivalent functionality")]
  public partial class OnBrepVertex : MIROZO.OpenNURBS.OnPoint, MIROZO.OpenNURBS.IOnBrepVertex
  {
    internal unsafe ON_BrepVertex* m_ptr;
    internal unsafe ON_BrepVertex* m_cptr;

    internal unsafe OnBrepVertex(ON_BrepVertex* ptr, object owner)
      : base((ON_Point*)ptr, owner)
    {
      // Const form sets only m_cptr here; the OnPoint base receives the owner.
      m_cptr = ptr;
      m_ptr = null;
    }

    internal unsafe OnBrepVertex(ON_BrepVertex* ptr, bool handleDelete, object owner)
      : base((ON_Point*)ptr, handleDelete, owner)
    {
      m_ptr = ptr;
      m_cptr = ptr;
    }

    /// <summary>
    /// Writes the OnPoint fields directly and then calls the OnGeometry overload through the cast,
    /// so the vertex, point and geometry layers all agree.
    /// </summary>
    internal unsafe void SetPointers(ON_BrepVertex* cptr, ON_BrepVertex* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_Point*)cptr;
      base.m_ptr = (ON_Point*)ptr;
      ((MIROZO.OpenNURBS.OnGeometry)this).SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    public static unsafe OnBrepVertex WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepVertex((ON_BrepVertex*)ptr.ToPointer(), owner);
      return new OnBrepVertex((ON_BrepVertex*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the four-argument overload with a null owner.
    /// </summary>
    public static unsafe OnBrepVertex WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepVertex((ON_BrepVertex*)ptr.ToPointer(), null);
      return new OnBrepVertex((ON_BrepVertex*)ptr.ToPointer(), doDelete, null);
    }

    private unsafe void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// GC.KeepAlive after the native call keeps the wrapper from being collected, and possibly
    /// finalized, while native code is still reading through m_cptr. Every query in this file
    /// follows the same pattern.
    /// </summary>
    public unsafe double Tolerance()
    {
      double rc = NativeMethods.ON_BrepVertex_Tolerance(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int EdgeCount()
    {
      int rc = NativeMethods.ON_BrepVertex_EdgeCount(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          ClearPointers();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
  /// <summary>See Rhino.Geometry.BrepEdge for equivalent functionality</summary>
  [Obsolete("See Rhino.Geometry.BrepEdge for equivalent functionality")]
  public partial class OnBrepEdge : MIROZO.OpenNURBS.OnCurveProxy, MIROZO.OpenNURBS.IOnBrepEdge
  {
    internal unsafe ON_BrepEdge* m_ptr;
    internal unsafe ON_BrepEdge* m_cptr;

    /// <summary>
    /// The argument is only forwarded to the OnCurveProxy constructor; this layer starts with null
    /// pointers until SetPointers runs.
    /// </summary>
    protected unsafe OnBrepEdge(ValueType s)
      : base(s)
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Sets this layer and then OnCurveProxy's SetPointers, which carries the pointers further down
    /// the hierarchy.
    /// </summary>
    internal unsafe void SetPointers(ON_BrepEdge* cptr, ON_BrepEdge* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((ON_CurveProxy*)cptr, (ON_CurveProxy*)ptr);
    }

    public static unsafe OnBrepEdge WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepEdge((ON_BrepEdge*)ptr.ToPointer(), owner);
      return new OnBrepEdge((ON_BrepEdge*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the four-argument overload with a null owner.
    /// </summary>
    public static unsafe OnBrepEdge WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepEdge((ON_BrepEdge*)ptr.ToPointer(), (object)null);
      return new OnBrepEdge((ON_BrepEdge*)ptr.ToPointer(), doDelete, (object)null);
    }

    private unsafe void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }

    public unsafe int TrimCount()
    {
      int rc = NativeMethods.ON_BrepEdge_TrimCount(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// Passes a fixed default angle tolerance to the same native call that the overload below
    /// receives from the caller.
    /// </summary>
    public unsafe bool IsSmoothManifoldEdge()
    {
      bool rc = NativeMethods.ON_BrepEdge_IsSmoothManifoldEdge(m_cptr, 0.017453292519943295);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe bool IsSmoothManifoldEdge(double angle_tolerance)
    {
      bool rc = NativeMethods.ON_BrepEdge_IsSmoothManifoldEdge(m_cptr, angle_tolerance);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int EdgeCurveIndexOf()
    {
      int rc = NativeMethods.ON_BrepEdge_EdgeCurveIndexOf(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          // Clearing happens inside try so that the base disposal in finally always runs.
          ClearPointers();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
  /// <summary>See Rhino.Geometry.BrepTrim for equivalent functionality</summary>
  [Obsolete("See Rhino.Geometry.BrepTrim for equivalent functionality")]
  public partial class OnBrepTrim : MIROZO.OpenNURBS.OnCurveProxy, MIROZO.OpenNURBS.IOnBrepTrim
  {
    internal unsafe ON_BrepTrim* m_ptr;
    internal unsafe ON_BrepTrim* m_cptr;

    /// <summary>
    /// The argument is only forwarded to the OnCurveProxy constructor; both of this layer's
    /// pointers start null.
    /// </summary>
    protected unsafe OnBrepTrim(ValueType s)
      : base(s)
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Keeps this layer and OnCurveProxy pointing at the same native trim.
    /// </summary>
    internal unsafe void SetPointers(ON_BrepTrim* cptr, ON_BrepTrim* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((ON_CurveProxy*)cptr, (ON_CurveProxy*)ptr);
    }

    public static unsafe OnBrepTrim WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepTrim((ON_BrepTrim*)ptr.ToPointer(), owner);
      return new OnBrepTrim((ON_BrepTrim*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the four-argument overload with a null owner.
    /// </summary>
    public static unsafe OnBrepTrim WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepTrim((ON_BrepTrim*)ptr.ToPointer(), (object)null);
      return new OnBrepTrim((ON_BrepTrim*)ptr.ToPointer(), doDelete, (object)null);
    }

    private unsafe void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Like every query here, it reads through m_cptr, so it works on both const and non-const
    /// wrappers.
    /// </summary>
    public unsafe int TrimCurveIndexOf()
    {
      int rc = NativeMethods.ON_BrepTrim_TrimCurveIndexOf(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int EdgeCurveIndexOf()
    {
      int rc = NativeMethods.ON_BrepTrim_EdgeCurveIndexOf(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int SurfaceIndexOf()
    {
      int rc = NativeMethods.ON_BrepTrim_SurfaceIndexOf(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int FaceIndexOf()
    {
      int rc = NativeMethods.ON_BrepTrim_FaceIndexOf(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe bool IsSlit()
    {
      bool rc = NativeMethods.ON_BrepTrim_IsSlit(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe bool IsSeam()
    {
      bool rc = NativeMethods.ON_BrepTrim_IsSeam(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          ClearPointers();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
  /// <summary>See Rhino.Geometry.BrepLoop for equivalent functionality</summary>
  [Obsolete("See Rhino.Geometry.BrepLoop for equivalent functionality")]
  public partial class OnBrepLoop : MIROZO.OpenNURBS.OnGeometry, MIROZO.OpenNURBS.IOnBrepLoop
  {
    internal unsafe ON_BrepLoop* m_ptr;
    internal unsafe ON_BrepLoop* m_cptr;

    /// <summary>
    /// The argument is only forwarded to the OnGeometry constructor; this layer's pointers start
    /// null.
    /// </summary>
    protected unsafe OnBrepLoop(ValueType s)
      : base(s)
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Keeps this layer and OnGeometry pointing at the same native loop.
    /// </summary>
    internal unsafe void SetPointers(ON_BrepLoop* cptr, ON_BrepLoop* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    public static unsafe OnBrepLoop WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepLoop((ON_BrepLoop*)ptr.ToPointer(), owner);
      return new OnBrepLoop((ON_BrepLoop*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the four-argument overload with a null owner.
    /// </summary>
    public static unsafe OnBrepLoop WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnBrepLoop((ON_BrepLoop*)ptr.ToPointer(), (object)null);
      return new OnBrepLoop((ON_BrepLoop*)ptr.ToPointer(), doDelete, (object)null);
    }

    private unsafe void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }

    public unsafe int TrimCount()
    {
      int rc = NativeMethods.ON_BrepLoop_TrimCount(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    /// <summary>
    /// The trim must be an OnBrepTrim: any other implementation throws InvalidCastException, and a
    /// null trim throws NullReferenceException when its m_cptr field is read.
    /// </summary>
    public unsafe int IndexOfTrim(MIROZO.OpenNURBS.IOnBrepTrim trim)
    {
      ON_BrepTrim* trimPtr = ((OnBrepTrim)trim).m_cptr;
      int rc = NativeMethods.ON_BrepLoop_IndexOfTrim(m_cptr, trimPtr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int SurfaceIndexOf()
    {
      int rc = NativeMethods.ON_BrepLoop_SurfaceIndexOf(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool disposing)
    {
      // Same ordering as the other wrappers: clear this layer's pointers, then let OnGeometry
      // release its own state.
      if (disposing)
      {
        try
        {
          ClearPointers();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
