/*
 * Wraps a native ON_MMX_POINT, and an ON_MMX_Polyline viewed as an array of those points, in
 * disposable managed objects. Each wrapper holds two native pointers. m_cptr is used for every
 * read and for InternalPointer. m_ptr is set only for writable wraps, and it is the only pointer
 * disposal may free. Native memory is freed only when m_ptr is set, m_bDoDelete is true and
 * Module1.g_InShutDown is false, so const wraps are never freed. Native calls are followed by
 * GC.KeepAlive so the wrapper cannot be finalized while native code still uses its pointer.
 */
using System;
using System.Runtime.ExceptionServices;

namespace MIROZO.OpenNURBS
{
  [System.Obsolete("See Rhino.Geometry.Intersect.Intersection for equivalent functionality")]
  public partial class OnMMX_POINT : IOnMMX_POINT, IDisposable
  {
    /// <summary>
    /// Writable pointer. It is null for const wraps and is the only pointer DisposeNative or
    /// FinalizeNative may delete.
    /// </summary>
    internal unsafe ON_MMX_POINT* m_ptr;
    internal unsafe ON_MMX_POINT* m_cptr;
    /// <summary>
    /// Held only so the object that owns the native memory stays reachable for as long as this
    /// wrapper does.
    /// </summary>
    internal Object m_pOwnerObject;
    /// <summary>
    /// When false, disposal clears the pointers but leaves the native memory alone.
    /// </summary>
    internal bool m_bDoDelete;

    public unsafe OnMMX_POINT()
    {
      m_bDoDelete = true;
      ON_MMX_POINT* rhcopy = null;
      // Allocates 256 bytes and constructs the native object in place. If Allocate returns null,
      // rhcopy stays null and both pointers end up null.
      ON_MMX_POINT* rhptr = (ON_MMX_POINT*)Module1.Allocate(256ul);
      try
      {
        if (null != rhptr)
        {
          rhcopy = Module1.ON_MMX_POINT_Construct(rhptr);
        }
      }
      catch
      {
        // If construction throws, the raw block is freed with the same 256-byte size before
        // rethrowing, so the allocation does not leak.
        if (null != rhptr)
          Module1.@delete((void*)rhptr, 256ul);
        throw;
      }
      m_ptr = rhcopy;
      m_cptr = rhcopy;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Leaves both pointers null and m_bDoDelete at its default of false, so a wrapper built this
    /// way owns nothing until SetPointers and SetDoDeleteFlag give it something.
    /// </summary>
    protected unsafe OnMMX_POINT(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }

    internal unsafe OnMMX_POINT(ON_MMX_POINT* ptr, object owner)
    {
      m_cptr = ptr;
      // Const wrap: m_ptr stays null, so DisposeNative and FinalizeNative skip the delete.
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe OnMMX_POINT(ON_MMX_POINT* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnMMX_POINT(ON_MMX_POINT* ptr, bool handleDelete, object owner)
    {

      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this call, disposal only clears the pointers and leaves the native object in place.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    /// <summary>
    /// Sets the two pointers independently. Passing null for ptr makes the wrap read-only and stops
    /// disposal from freeing it.
    /// </summary>
    internal unsafe void SetPointers(ON_MMX_POINT* cptr, ON_MMX_POINT* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(Object owner)
    {
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Returns the const internal C++ pointer to this object.
    /// Use this pointer with extreme caution, it should only be used
    /// as an argument to a C++ method that takes a "const ThisClass*"
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        IntPtr rc = new IntPtr(m_cptr);
        return rc;
      }
    }

    /// <summary>
    /// Runs on the Dispose(true) path. Example: a wrap made with handleDelete true frees its block
    /// here. If g_InShutDown is true, the block is left and only the pointers are cleared. Because
    /// m_ptr is then null, a second call deletes nothing.
    /// </summary>
    private unsafe void DisposeNative()
    {
      ON_MMX_POINT* cppbf = m_ptr;
      if (null != cppbf)
      {
        if (m_bDoDelete && !Module1.g_InShutDown)
        {
          Module1.@delete((void*)cppbf, 256ul);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Same steps as DisposeNative but without SuppressFinalize, since it runs on the
    /// Dispose(false) path.
    /// </summary>
    private unsafe void FinalizeNative()
    {
      ON_MMX_POINT* cppbf = m_ptr;
      if (null != cppbf)
      {
        if (m_bDoDelete && !Module1.g_InShutDown)
        {
          Module1.@delete((void*)cppbf, 256ul);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }

    ///<summary>
    /// wraps a C++ pointer to a ON_MMX_POINT object
    /// WARNING!!!!  Use this function t your own peril, only use it with a
    /// pointer carefully acquired via a call to a RunCommand option callback
    /// </summary>
    public static unsafe OnMMX_POINT WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, Object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        // Const wraps are never deleted, and doDelete is ignored.
        return new OnMMX_POINT((ON_MMX_POINT*)ptr.ToPointer(), owner);
      }
      return new OnMMX_POINT((ON_MMX_POINT*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Same as the four-argument overload with no owner, so nothing extra is kept alive by the
    /// wrapper.
    /// </summary>
    public static unsafe OnMMX_POINT WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        return new OnMMX_POINT((ON_MMX_POINT*)ptr.ToPointer(), null);
      }
      return new OnMMX_POINT((ON_MMX_POINT*)ptr.ToPointer(), doDelete, null);
    }

    unsafe IOnMESH_POINT IOnMMX_POINT.MeshPoint
    {
      // Reinterprets the const pointer as ON_MESH_POINT* and passes this as owner, so the returned
      // wrapper keeps this point reachable.
      get { return new OnMESH_POINT((ON_MESH_POINT*)m_cptr, this); }
    }

    public unsafe bool IsValid(OnTextLog text_log, double intersection_tolerance)
    {
      ON_TextLog* p_text_log = null;
      // A null log reaches native code as a null pointer.
      if (null != text_log) p_text_log = text_log.m_ptr;
      bool rc = Module1.ON_MMX_POINT_IsValid(m_cptr, p_text_log, intersection_tolerance);
      GC.KeepAlive(this);
      return rc;
    }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        this.DisposeNative();
      }
      else
      {
        this.FinalizeNative();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }

  [System.Reflection.DefaultMember("Item")]
  [System.Obsolete("See Rhino.Geometry.Intersect.Intersection for equivalent functionality")]
  public class OnMMX_Polyline : ArrayOnMMX_POINT, IOnMMX_Polyline
  {
    /// <summary>
    /// Typed views of the same native object that the base array holds. The base keeps its own
    /// copies of the pointers.
    /// </summary>
    internal unsafe ON_MMX_Polyline* m_ptr;
    internal unsafe ON_MMX_Polyline* m_cptr;

    /// <summary>
    /// Const wrap: only m_cptr is set. If anything after the base constructor throws, the finally
    /// block disposes the base so its wrap is released.
    /// </summary>
    internal unsafe OnMMX_Polyline(ON_MMX_Polyline* ptr, object owner)
      : base((NativeMmxPointArray*)(ptr), owner)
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

    internal unsafe OnMMX_Polyline(ON_MMX_Polyline* ptr, bool handleDelete, object owner)
      : base((NativeMmxPointArray*)(ptr), handleDelete, owner)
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
    /// Updates this class's pointers and the base array's pointers together, so reads through
    /// either type see the same native object.
    /// </summary>
    internal unsafe void SetPointers(ON_MMX_Polyline* cptr, ON_MMX_Polyline* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (NativeMmxPointArray*)cptr;
      base.m_ptr = (NativeMmxPointArray*)ptr;
    }

    ///<summary>
    /// wraps a C++ pointer to a ON_MMX_Polyline object
    /// WARNING!!!!  Use this function t your own peril, only use it with a
    /// pointer carefully acquired via a call to a RunCommand option callback
    /// </summary>
    public static unsafe OnMMX_Polyline WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete, Object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        return new OnMMX_Polyline((ON_MMX_Polyline*)ptr.ToPointer(), owner);
      }
      return new OnMMX_Polyline((ON_MMX_Polyline*)ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnMMX_Polyline WrapNativePointer(System.IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      if (isConst)
      {
        return new OnMMX_Polyline((ON_MMX_Polyline*)ptr.ToPointer(), null);
      }
      return new OnMMX_Polyline((ON_MMX_Polyline*)ptr.ToPointer(), doDelete, null);
    }

    private unsafe void ClearPointers()
    {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// Only clears this class's typed pointers, and any freeing of native memory is left to
    /// base.Dispose. The finally block runs base.Dispose even if clearing throws. On the finalizer
    /// path the typed pointers are left as they are.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.ClearPointers();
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
