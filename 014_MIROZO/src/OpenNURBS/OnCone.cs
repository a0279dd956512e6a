/*
 * Wraps a natively allocated cone in a disposable managed object and forwards each query to a
 * Module1 helper. The public constructors allocate a 144-byte block and own it. The internal
 * constructors and WrapNativePointer adopt an existing pointer, either read-only or with a chosen
 * delete flag. Reads go through m_cptr, but only m_ptr is ever freed, so a read-only wrapper can
 * query memory yet never release it. After each native call, GC.KeepAlive keeps the wrapper
 * reachable, so it cannot be finalized and its block freed while the call runs.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using MFCMIFC80;
using Rhino.FileIO;
using System.Runtime.Versioning;
using Rhino.UI;
using System.Windows.Forms;
using Rhino;
using Rhino.Geometry;
using Rhino.Display;
using Rhino.Runtime;

#nullable disable
namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.Cone for equivalent functionality")]
  public partial class OnCone : IOnCone, IDisposable
  {
    /// <summary>
    /// The pointer this wrapper may free; it is zero for read-only wrappers, so release skips them.
    /// </summary>
    internal unsafe ON_Cone* m_ptr;
    /// <summary>
    /// The pointer every query reads from; it equals m_ptr for owning wrappers and is the only
    /// pointer set for read-only ones.
    /// </summary>
    internal unsafe ON_Cone* m_cptr;
    /// <summary>
    /// Holds the object whose memory m_cptr may point into, keeping that object reachable as long
    /// as this wrapper is.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// Release frees m_ptr only while this is true; it is cleared after every release, so a second
    /// Dispose frees nothing.
    /// </summary>
    internal bool m_bDoDelete;

    public unsafe OnCone(IOnPlane plane, double height, double radius)
    {
      this.m_bDoDelete = true;
      ON_Cone* onConePtr1;
      ON_Plane* onPlanePtr = ((OnPlane) plane).m_cptr;
      // Raw allocation sized for the native cone; CreateCone then fills it inside the try block.
      ON_Cone* onConePtr2 = (ON_Cone*) Module1.Allocate(144UL /*0x90*/);
      bool flag = false;
      try
      {
        if (onConePtr2 != (ON_Cone*) null)
        {
          onConePtr1 = Module1.CreateCone(onConePtr2, onPlanePtr, height, radius);
          flag = true;
        }
        else
        {
          onConePtr1 = (ON_Cone*) 0;
          flag = true;
        }
      }
      finally
      {
        // flag stays false only if CreateCone throws, and then the raw block is freed here instead
        // of leaking; a null allocation leaves both pointers zero, so later release does nothing.
        if (!flag)
          Module1.delete((void*) onConePtr2, 144UL /*0x90*/);
      }
      this.m_ptr = onConePtr1;
      this.m_cptr = onConePtr1;
      GC.KeepAlive((object) this);
    }

    public unsafe OnCone()
    {
      this.m_bDoDelete = true;
      ON_Cone* onConePtr1;
      ON_Cone* onConePtr2 = (ON_Cone*) Module1.Allocate(144UL /*0x90*/);
      bool flag = false;
      try
      {
        if (onConePtr2 != (ON_Cone*) null)
        {
          onConePtr1 = Module1.CreateCone(onConePtr2);
          flag = true;
        }
        else
        {
          onConePtr1 = (ON_Cone*) 0;
          flag = true;
        }
      }
      finally
      {
        if (!flag)
          Module1.delete((void*) onConePtr2, 144UL /*0x90*/);
      }
      this.m_ptr = onConePtr1;
      this.m_cptr = onConePtr1;
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Leaves both pointers zero and m_bDoDelete at its default false, so a derived class can
    /// attach pointers later through SetPointers.
    /// </summary>
    protected unsafe OnCone(ValueType s)
    {
      this.m_ptr = (ON_Cone*) 0;
      this.m_cptr = (ON_Cone*) 0;
    }

    /// <summary>
    /// Read-only wrap: m_ptr stays zero and m_bDoDelete is false, so this wrapper never frees ptr.
    /// </summary>
    internal unsafe OnCone(ON_Cone* ptr, object owner)
    {
      this.m_cptr = ptr;
      this.m_ptr = (ON_Cone*) 0;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }

    internal unsafe OnCone(ON_Cone* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = (object) null;
    }

    internal unsafe OnCone(
      ON_Cone* ptr,
      [MarshalAs(UnmanagedType.U1)] bool handleDelete,
      object owner)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }

    /// <summary>
    /// The wrapper still reads the memory afterwards, but release will no longer free it.
    /// </summary>
    internal virtual void ReleaseOwnership() => this.m_bDoDelete = false;

    internal unsafe void SetPointers(ON_Cone* cptr, ON_Cone* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
    }

    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) => this.m_bDoDelete = on;

    protected void SetOwnerReference(object owner) => this.m_pOwnerObject = owner;

    public unsafe IntPtr InternalPointer => new IntPtr((void*) this.m_cptr);

    private unsafe void ReleaseNativeObject()
    {
      ON_Cone* ptr = this.m_ptr;
      // Frees only when there is an owned pointer, the delete flag is set and g_InShutDown is
      // false; in every case the fields below are still reset. ReleaseConeResources runs before
      // the block itself is deleted.
      if (ptr != (ON_Cone*) null && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_Cone* onConePtr = ptr;
        Module1.ReleaseConeResources(onConePtr);
        Module1.delete((void*) onConePtr, 144UL /*0x90*/);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_Cone*) 0;
      this.m_cptr = (ON_Cone*) 0;
      // Because of this call, an explicit Dispose also cancels the finalizer; the finalizer path
      // below omits it.
      GC.SuppressFinalize((object) this);
      GC.KeepAlive((object) this);
    }

    private unsafe void ReleaseNativeObjectOnFinalize()
    {
      ON_Cone* ptr = this.m_ptr;
      if (ptr != (ON_Cone*) null && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_Cone* onConePtr = ptr;
        Module1.ReleaseConeResources(onConePtr);
        Module1.delete((void*) onConePtr, 144UL /*0x90*/);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_Cone*) 0;
      this.m_cptr = (ON_Cone*) 0;
      GC.KeepAlive((object) this);
    }

    public static unsafe OnCone WrapNativePointer(
      IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete,
      object owner)
    {
      if (ptr == IntPtr.Zero)
        return (OnCone) null;
      // isConst takes precedence, so doDelete is ignored for a const wrap and that wrapper never
      // frees ptr.
      return isConst ? new OnCone((ON_Cone*) ptr.ToPointer(), owner) : new OnCone((ON_Cone*) ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnCone WrapNativePointer(
      IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return (OnCone) null;
      return isConst ? new OnCone((ON_Cone*) ptr.ToPointer(), (object) null) : new OnCone((ON_Cone*) ptr.ToPointer(), doDelete, (object) null);
    }

    /// <summary>
    /// Reinterprets this cone's own memory as a plane, so the result views the start of this block
    /// rather than a copy; this cone is passed as its owner.
    /// </summary>
    unsafe IOnPlane IOnCone.plane => (IOnPlane) new OnPlane((ON_Plane*) this.m_cptr, (object) this);

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid()
    {
      bool flag = true == Module1.CheckConeValid(this.m_cptr);
      GC.KeepAlive((object) this);
      return (byte) (flag ? 1 : 0) != 0;
    }

    public unsafe IOn3dPoint ApexPoint()
    {
      ON_3dPoint* onDPointPtr = Module1.GetConeApexPoint(this.m_cptr);
      GC.KeepAlive((object) this);
      return (IOn3dPoint) new On3dPoint(onDPointPtr, (object) this);
    }

    public unsafe IOn3dVector Axis()
    {
      ON_3dVector* onDVectorPtr = Module1.GetConeAxis(this.m_cptr);
      GC.KeepAlive((object) this);
      return (IOn3dVector) new On3dVector(onDVectorPtr, (object) this);
    }

    public unsafe double AngleInRadians()
    {
      double num = Module1.GetConeAngleRadians(this.m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    public unsafe double AngleInDegrees()
    {
      double num = Module1.GetConeAngleDegrees(this.m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetNurbForm(ref OnNurbsSurface arg1)
    {
      ON_NurbsSurface* m_ptr = arg1.m_ptr;
      // Converts the native result to bool by comparing it with 1; the surface pointer passed is
      // arg1's m_ptr, not its m_cptr.
      bool flag = 1 == Module1.GetConeNurbsForm(this.m_cptr, m_ptr);
      GC.KeepAlive((object) this);
      return (byte) (flag ? 1 : 0) != 0;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        this.ReleaseNativeObject();
      }
      else
      {
        this.ReleaseNativeObjectOnFinalize();
      }
    }

    ~OnCone()
    {
      this.Dispose(false);
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
    }
  }
}
