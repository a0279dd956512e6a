/*
 * Reads counts and flags from a native point cloud: point count, ordering, plane, normals, colors
 * and hidden points. Each call goes through m_cptr to a point-cloud entry point and calls
 * GC.KeepAlive afterwards. Construction leaves both pointers null until SetPointers attaches a
 * cloud and forwards it to the geometry base. WrapNativePointer picks const or writable
 * construction.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// See Rhino.Geometry.PointCloud for equivalent functionality
  /// </summary>
  [Obsolete("See Rhino.Geometry.PointCloud for equivalent functionality")]
  public partial class OnPointCloud : OnGeometry, IOnPointCloud
  {
    internal unsafe ON_PointCloud* m_ptr;
    internal unsafe ON_PointCloud* m_cptr;

    /// <summary>
    /// The value-type argument goes to the geometry base. Both cloud pointers stay null until
    /// SetPointers runs.
    /// </summary>
    protected unsafe OnPointCloud( System.ValueType s ) : base(s)
    {
      bool success = false;
      try
      {
        m_ptr = null;
        m_cptr = null;
        success = true;
      }
      finally
      {
        if (!success)
          base.Dispose(true);
      }
    }

    internal unsafe void SetPointers(ON_PointCloud* cptr, ON_PointCloud* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      // Forwards the pair to the geometry base so the base pointers match the cloud pointers.
      base.SetPointers((ON_Geometry*)cptr, (ON_Geometry*)ptr);
    }

    /// <summary>
    /// Zero pointer gives null; const wrappers ignore doDelete.
    /// </summary>
    public static unsafe OnPointCloud WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      else if (isConst)
        return new OnPointCloud((ON_PointCloud*)ptr.ToPointer(), owner);
      else
        return new OnPointCloud((ON_PointCloud*)ptr.ToPointer(), doDelete, owner);
    }

    /// <summary>
    /// Null-owner form of the overload above.
    /// </summary>
    public static unsafe OnPointCloud WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
      {
        return null;
      }
      else if (isConst)
        return new OnPointCloud((ON_PointCloud*)ptr.ToPointer(), null);
      else
        return new OnPointCloud((ON_PointCloud*)ptr.ToPointer(), doDelete, null);
    }
    public unsafe int PointCount()
    {
      int rc = UnsafeNativeMethods.ON_PointCloud_PointCount(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsOrdered()
    {
      bool rc = UnsafeNativeMethods.ON_PointCloud_IsOrdered(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasPlane()
    {
      bool rc = UnsafeNativeMethods.ON_PointCloud_HasPlane(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasPointNormals()
    {
      bool rc = UnsafeNativeMethods.ON_PointCloud_HasPointNormals(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasPointColors()
    {
      bool rc = UnsafeNativeMethods.ON_PointCloud_HasPointColors(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int HiddenPointCount()
    {
      // The count comes from one native call rather than from looping over PointIsHidden.
      int rc = UnsafeNativeMethods.ON_PointCloud_HiddenPointCount(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool PointIsHidden(int point_index)
    {
      // point_index goes to native code with no range check here.
      bool rc = UnsafeNativeMethods.ON_PointCloud_PointIsHidden(m_cptr, point_index);
      GC.KeepAlive(this);
      return rc;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose(bool A_0)
    {
      // When disposing, the cloud pointers are nulled and the base runs from finally; otherwise
      // only the base runs.
      if(A_0)
      {
        try
        {
          m_ptr = (ON_PointCloud*)null;
          m_cptr = (ON_PointCloud*)null;
        }
        finally
        {
          base.Dispose(A_0);
        }
      }
      else
      {
        base.Dispose(A_0);
      }
    }
  }
}
