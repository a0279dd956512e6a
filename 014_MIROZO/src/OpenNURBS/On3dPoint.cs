/*
 * Wraps native point and vector records of three doubles in two classes that share one handle
 * pattern. The public constructors allocate a 24-byte native block and own it, so Dispose or the
 * finalizer frees it unless the module is shutting down. The internal constructors wrap a pointer
 * that comes from elsewhere. The two-argument form fills only the read handle and gives a
 * read-only view, while the three-argument form fills both handles and lets the caller decide
 * whether this wrapper frees the block. Getters read through m_cptr and setters write through
 * m_ptr.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  public interface IOn3dPoint
  {
    double x { get; }
    double y { get; }
    double z { get; }
  }

  /// <summary>
  /// Wraps a native 3D point. m_ptr is the owned, writable handle and m_cptr the read handle.
  /// </summary>
  [Obsolete("See Rhino.Geometry.Point3d for equivalent functionality")]
  public class On3dPoint : IOn3dPoint, IDisposable
  {
    internal unsafe ON_3dPoint* m_ptr;
    internal unsafe ON_3dPoint* m_cptr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    public unsafe On3dPoint(double x, double y, double z)
    {
      // The 24 bytes hold the three 8-byte doubles x, y and z, and the one owned block serves as
      // both the read and the write handle.
      m_ptr = m_cptr = (ON_3dPoint*)Module1.Allocate(24ul);
      m_bDoDelete = true;
      *m_ptr = new ON_3dPoint(x, y, z);
    }
    public On3dPoint() : this(0.0, 0.0, 0.0) { }
    public On3dPoint(IOn3dPoint p) : this(p.x, p.y, p.z) { }
    /// <summary>
    /// Leaves m_ptr null and m_bDoDelete false, so Dispose never frees memory that this wrapper
    /// only borrows.
    /// </summary>
    internal unsafe On3dPoint(ON_3dPoint* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
    internal unsafe On3dPoint(ON_3dPoint* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner;
    }

    public unsafe double x { get { return m_cptr->x; } set { m_ptr->x = value; } }
    public unsafe double y { get { return m_cptr->y; } set { m_ptr->y = value; } }
    public unsafe double z { get { return m_cptr->z; } set { m_ptr->z = value; } }

    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Only an owned, writable block is freed, and not during shutdown; clearing both handles
      // afterwards makes a repeated Dispose do nothing.
      if (m_ptr != null && m_bDoDelete && !Module1.g_InShutDown)
        Module1.delete(m_ptr, 24ul);
      m_ptr = null; m_cptr = null;
    }
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    ~On3dPoint() { Dispose(false); }
  }

  public interface IOn3dVector
  {
    double x { get; }
    double y { get; }
    double z { get; }
  }

  /// <summary>
  /// Wraps a native 3D vector, in the pattern of On3dPoint.
  /// </summary>
  [Obsolete("See Rhino.Geometry.Vector3d for equivalent functionality")]
  public class On3dVector : IOn3dVector, IDisposable
  {
    internal unsafe ON_3dVector* m_ptr;
    internal unsafe ON_3dVector* m_cptr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    public unsafe On3dVector(double x, double y, double z)
    {
      m_ptr = m_cptr = (ON_3dVector*)Module1.Allocate(24ul);
      m_bDoDelete = true;
      m_ptr->x = x; m_ptr->y = y; m_ptr->z = z;
    }
    public On3dVector() : this(0.0, 0.0, 0.0) { }
    public On3dVector(IOn3dVector v) : this(v.x, v.y, v.z) { }
    /// <summary>
    /// Gives a read-only view of a borrowed vector, as On3dPoint does for points.
    /// </summary>
    internal unsafe On3dVector(ON_3dVector* ptr, object owner) { m_cptr = ptr; m_pOwnerObject = owner; }
    internal unsafe On3dVector(ON_3dVector* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_ptr = m_cptr = ptr; m_bDoDelete = handleDelete; m_pOwnerObject = owner;
    }

    public unsafe double x { get { return m_cptr->x; } set { m_ptr->x = value; } }
    public unsafe double y { get { return m_cptr->y; } set { m_ptr->y = value; } }
    public unsafe double z { get { return m_cptr->z; } set { m_ptr->z = value; } }

    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (m_ptr != null && m_bDoDelete && !Module1.g_InShutDown)
        Module1.delete(m_ptr, 24ul);
      m_ptr = null; m_cptr = null;
    }
    public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    ~On3dVector() { Dispose(false); }
  }
}
