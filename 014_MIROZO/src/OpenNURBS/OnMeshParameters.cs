/*
 * Exposes a native 224-byte ON_MeshParameters block through read-only properties, equality
 * operators, Compare, Dump and Write. Every getter and call reads through m_cptr with its own
 * Module1 function and then calls GC.KeepAlive, so the wrapper stays alive until the native call
 * returns. Ownership follows the same scheme as the other wrappers: m_ptr is set only for writable
 * wrappers, and teardown frees those 224 bytes only when m_bDoDelete is true and
 * Module1.g_InShutDown is false. Equality against another parameters object is decided by native
 * comparison. Equality against a mesh is decided by reference identity.
 */
namespace MIROZO.OpenNURBS;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
///  See Rhino.Geometry.MeshParameters for equivalent functionality
/// </summary>
[Obsolete("See Rhino.Geometry.MeshParameters for equivalent functionality")]
public class OnMeshParameters : IOnMeshParameters, IDisposable
{
  /// <summary>
  /// Writable pointer; the only one teardown frees, and null for const wrappers.
  /// </summary>
  internal unsafe ON_MeshParameters* m_ptr;
  internal unsafe ON_MeshParameters* m_cptr;
  /// <summary>
  /// Holds a reference to the owning object for the wrapper's lifetime.
  /// </summary>
  internal object m_pOwnerObject;
  internal bool m_bDoDelete;

  /// <summary>
  /// Leaves both pointers null and m_bDoDelete false until a subclass supplies them.
  /// </summary>
  protected unsafe OnMeshParameters(System.ValueType s)
  {
    this.m_ptr = null;
    this.m_cptr = null;
  }

  /// <summary>
  /// Const form: m_ptr stays null, so these parameters are readable here but never freed by this
  /// wrapper.
  /// </summary>
  internal unsafe OnMeshParameters(ON_MeshParameters* ptr, object owner)
  {
    this.m_cptr = ptr;
    this.m_ptr = null;
    this.m_bDoDelete = false;
    this.m_pOwnerObject = owner;
  }

  internal unsafe OnMeshParameters(
    ON_MeshParameters* ptr,
    [MarshalAs(UnmanagedType.U1)] bool handleDelete)
  {
    this.m_bDoDelete = handleDelete;
    this.m_ptr = ptr;
    this.m_cptr = ptr;
    this.m_pOwnerObject = null;
  }

  internal unsafe OnMeshParameters(
    ON_MeshParameters* ptr,
    [MarshalAs(UnmanagedType.U1)] bool handleDelete,
    object owner)
  {
    this.m_bDoDelete = handleDelete;
    this.m_ptr = ptr;
    this.m_cptr = ptr;
    this.m_pOwnerObject = owner;
  }

  /// <summary>
  /// Teardown afterwards still nulls the pointers but leaves the 224-byte block allocated.
  /// </summary>
  internal virtual void ReleaseOwnership() => this.m_bDoDelete = false;

  internal unsafe void SetPointers(ON_MeshParameters* cptr, ON_MeshParameters* ptr)
  {
    this.m_cptr = cptr;
    this.m_ptr = ptr;
  }

  protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) => this.m_bDoDelete = on;

  protected void SetOwnerReference(object owner) => this.m_pOwnerObject = owner;

  public unsafe nint InternalPointer => (IntPtr) this.m_cptr;

  /// <summary>
  /// Reached from Dispose(true); after the pointers are nulled, a repeated Dispose finds m_ptr null
  /// and frees nothing.
  /// </summary>
  private unsafe void DestroyNative()
  {
    ON_MeshParameters* ptr = this.m_ptr;
    if ((IntPtr) ptr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
      Module1.delete((void*) ptr, 224UL);
    this.m_bDoDelete = false;
    this.m_ptr = null;
    this.m_cptr = null;
    GC.SuppressFinalize((object) this);
    GC.KeepAlive((object) this);
  }

  /// <summary>
  /// Finalizer-path twin of DestroyNative that leaves finalization registration untouched.
  /// </summary>
  private unsafe void FinalizeNative()
  {
    ON_MeshParameters* ptr = this.m_ptr;
    if ((IntPtr) ptr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
      Module1.delete((void*) ptr, 224UL);
    this.m_bDoDelete = false;
    this.m_ptr = null;
    this.m_cptr = null;
    GC.KeepAlive((object) this);
  }

  public static unsafe OnMeshParameters WrapNativePointer(
    IntPtr ptr,
    [MarshalAs(UnmanagedType.U1)] bool isConst,
    [MarshalAs(UnmanagedType.U1)] bool doDelete,
    object owner)
  {
    // A zero pointer gives null rather than a wrapper; isConst ignores doDelete, so a
    // const wrapper never frees the pointer.
    return ptr == IntPtr.Zero ? (OnMeshParameters) null : (isConst ? new OnMeshParameters((ON_MeshParameters*) ptr.ToPointer(), owner) : new OnMeshParameters((ON_MeshParameters*) ptr.ToPointer(), doDelete, owner));
  }

  /// <summary>
  /// Same as the overload above except that no owner reference is kept.
  /// </summary>
  public static unsafe OnMeshParameters WrapNativePointer(
    IntPtr ptr,
    [MarshalAs(UnmanagedType.U1)] bool isConst,
    [MarshalAs(UnmanagedType.U1)] bool doDelete)
  {
    return ptr == IntPtr.Zero ? (OnMeshParameters) null : (isConst ? new OnMeshParameters((ON_MeshParameters*) ptr.ToPointer(), (object) null) : new OnMeshParameters((ON_MeshParameters*) ptr.ToPointer(), doDelete, (object) null));
  }

  /// <summary>
  /// The getters below are read-only; none has a setter, so these values cannot be changed through
  /// this wrapper.
  /// </summary>
  public unsafe bool m_bCustomSettings
  {
    [return: MarshalAs(UnmanagedType.U1)] get
    {
      bool customSettings = Module1.lor(this.m_cptr);
      GC.KeepAlive((object) this);
      return customSettings;
    }
  }

  public unsafe bool m_bComputeCurvature
  {
    [return: MarshalAs(UnmanagedType.U1)] get
    {
      bool bComputeCurvature = Module1.lop(this.m_cptr);
      GC.KeepAlive((object) this);
      return bComputeCurvature;
    }
  }

  public unsafe bool m_bSimplePlanes
  {
    [return: MarshalAs(UnmanagedType.U1)] get
    {
      bool bSimplePlanes = Module1.lon(this.m_cptr);
      GC.KeepAlive((object) this);
      return bSimplePlanes;
    }
  }

  public unsafe bool m_bRefine
  {
    [return: MarshalAs(UnmanagedType.U1)] get
    {
      bool bRefine = Module1.lol(this.m_cptr);
      GC.KeepAlive((object) this);
      return bRefine;
    }
  }

  public unsafe bool m_bJaggedSeams
  {
    [return: MarshalAs(UnmanagedType.U1)] get
    {
      bool bJaggedSeams = Module1.loj(this.m_cptr);
      GC.KeepAlive((object) this);
      return bJaggedSeams;
    }
  }

  public unsafe int m_texture_range
  {
    get
    {
      // The native result is cast to int before return.
      int textureRange = (int) Module1.loh(this.m_cptr);
      GC.KeepAlive((object) this);
      return textureRange;
    }
  }

  public unsafe double m_tolerance
  {
    get
    {
      double tolerance = Module1.loe(this.m_cptr);
      GC.KeepAlive((object) this);
      return tolerance;
    }
  }

  public unsafe double m_relative_tolerance
  {
    get
    {
      double relativeTolerance = Module1.loc(this.m_cptr);
      GC.KeepAlive((object) this);
      return relativeTolerance;
    }
  }

  public unsafe double m_min_tolerance
  {
    get
    {
      double minTolerance = Module1.loa(this.m_cptr);
      GC.KeepAlive((object) this);
      return minTolerance;
    }
  }

  public unsafe double m_min_edge_length
  {
    get
    {
      double minEdgeLength = Module1.lny(this.m_cptr);
      GC.KeepAlive((object) this);
      return minEdgeLength;
    }
  }

  public unsafe double m_max_edge_length
  {
    get
    {
      double maxEdgeLength = Module1.lnw(this.m_cptr);
      GC.KeepAlive((object) this);
      return maxEdgeLength;
    }
  }

  public unsafe double m_grid_aspect_ratio
  {
    get
    {
      double gridAspectRatio = Module1.lnu(this.m_cptr);
      GC.KeepAlive((object) this);
      return gridAspectRatio;
    }
  }

  public unsafe int m_grid_min_count
  {
    get
    {
      int gridMinCount = Module1.lns(this.m_cptr);
      GC.KeepAlive((object) this);
      return gridMinCount;
    }
  }

  public unsafe int m_grid_max_count
  {
    get
    {
      int gridMaxCount = Module1.lnq(this.m_cptr);
      GC.KeepAlive((object) this);
      return gridMaxCount;
    }
  }

  public unsafe double m_grid_angle
  {
    get
    {
      double gridAngle = Module1.lno(this.m_cptr);
      GC.KeepAlive((object) this);
      return gridAngle;
    }
  }

  public unsafe double m_grid_amplification
  {
    get
    {
      double gridAmplification = Module1.lnm(this.m_cptr);
      GC.KeepAlive((object) this);
      return gridAmplification;
    }
  }

  public unsafe double m_refine_angle
  {
    get
    {
      double refineAngle = Module1.lnk(this.m_cptr);
      GC.KeepAlive((object) this);
      return refineAngle;
    }
  }

  public unsafe int m_face_type
  {
    get
    {
      // Cast to int as well, so callers see a plain number rather than a typed value.
      int faceType = (int) Module1.lni(this.m_cptr);
      GC.KeepAlive((object) this);
      return faceType;
    }
  }

  /// <summary>
  /// Static, so no wrapper or native block is needed; both arguments go straight to Module1.lng.
  /// </summary>
  public static double Tolerance(double relative_tolerance, double actual_size) => Module1.lng(relative_tolerance, actual_size);

  [return: MarshalAs(UnmanagedType.U1)]
  public static bool operator !=(OnMeshParameters arg1, IOnMesh arg2) => !(arg1 == arg2);

  /// <summary>
  /// Against an IOnMesh this is reference identity only: true when both are the same object or both
  /// null, otherwise false.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool operator ==(OnMeshParameters arg1, IOnMesh arg2) => (object) arg1 == (object) arg2;

  /// <summary>
  /// Negates the settings comparison below, so its null handling carries over.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public static bool operator !=(OnMeshParameters arg1, IOnMeshParameters arg2) => !(arg1 == arg2);

  [return: MarshalAs(UnmanagedType.U1)]
  public static unsafe bool operator ==(OnMeshParameters arg1, IOnMeshParameters arg2)
  {
    // Both null are equal and a single null is unequal; otherwise the cast to OnMeshParameters and
    // Module1.lnf decide, so the result depends on the native blocks, not wrapper identity.
    if ((object) arg1 == null)
      return arg2 == null;
    return arg2 != null && Module1.lnf(arg1.m_cptr, ((OnMeshParameters) arg2).m_cptr);
  }

  public unsafe void Dump(ref OnTextLog test_log)
  {
    // The log is written through its own pointer; this wrapper supplies only its const pointer.
    Module1.lnd(this.m_cptr, test_log.m_ptr);
    GC.KeepAlive((object) this);
  }

  /// <summary>
  /// Marked obsolete with error set to true, so any call fails to compile.
  /// </summary>
  [Obsolete("No longer available", true)]
  public void Default()
  {
  }

  public unsafe int Compare(IOnMeshParameters arg1)
  {
    // arg1 must be an OnMeshParameters, or the cast throws; its const pointer is compared with
    // this one by Module1.lnc.
    ON_MeshParameters* cptr = ((OnMeshParameters) arg1).m_cptr;
    int num = Module1.lnc(this.m_cptr, cptr);
    GC.KeepAlive((object) this);
    return num;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool Write(ref OnBinaryArchive arg1)
  {
    // The archive's writable pointer and this wrapper's const pointer go to Module1.nis, whose
    // result is returned.
    ON_BinaryArchive* ptr = arg1.m_ptr;
    bool flag = Module1.nis(this.m_cptr, ptr);
    GC.KeepAlive((object) this);
    return flag;
  }

  /// <summary>
  /// true comes from Dispose() and routes to DestroyNative; false routes to FinalizeNative.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
  {
    if (A_0)
    {
      this.DestroyNative();
    }
    else
    {
      this.FinalizeNative();
    }
  }

  /// <summary>
  /// Releases through Dispose(true), then suppresses finalization for this object.
  /// </summary>
  public void Dispose()
  {
    Dispose(true);
    System.GC.SuppressFinalize((object)this);
  }
}
