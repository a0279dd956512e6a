/*
 * Gives managed code a disposable handle on a native cylinder, with every query delegated to a
 * Module1 helper. The three public constructors each allocate a 152-byte block and build a
 * cylinder in it, from a circle and height, from a circle alone, or with no input, and the wrapper
 * owns that block. Wrappers adopted through WrapNativePointer or the internal constructors either
 * only read the pointer or own it according to doDelete. Queries read m_cptr; release frees m_ptr
 * once and then zeroes both pointers and the delete flag.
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
  [Obsolete("See Rhino.Geometry.Cylinder for equivalent functionality")]
  public partial class OnCylinder : IOnCylinder, IDisposable
  {
    /// <summary>
    /// The freeable pointer; it is zero for read-only wrappers, and release only ever deletes
    /// through it.
    /// </summary>
    internal unsafe ON_Cylinder* m_ptr;
    /// <summary>
    /// The pointer all queries read from; it is set for both owning and read-only wrappers.
    /// </summary>
    internal unsafe ON_Cylinder* m_cptr;
    /// <summary>
    /// Keeps a reference to the object whose memory this wrapper may point into, keeping that
    /// object reachable while this wrapper is.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// Gates freeing in both release paths and is reset to false once they run.
    /// </summary>
    internal bool m_bDoDelete;

    public unsafe OnCylinder(IOnCircle arg1, double height)
    {
      this.m_bDoDelete = true;
      ON_Cylinder* onCylinderPtr1;
      ON_Circle* onCirclePtr = ((OnCircle) arg1).m_cptr;
      // Raw block sized for the native cylinder, used by all three public constructors.
      ON_Cylinder* onCylinderPtr2 = (ON_Cylinder*) Module1.Allocate(152UL /*0x98*/);
      bool flag = false;
      try
      {
        if (onCylinderPtr2 != (ON_Cylinder*) null)
        {
          onCylinderPtr1 = Module1.CreateCylinder(onCylinderPtr2, onCirclePtr, height);
          flag = true;
        }
        else
        {
          onCylinderPtr1 = (ON_Cylinder*) 0;
          flag = true;
        }
      }
      finally
      {
        // Reached with flag false only when CreateCylinder throws, so the raw block is freed
        // rather than leaked; if allocation returned null, both pointers end up zero and queries
        // receive a null pointer.
        if (!flag)
          Module1.delete((void*) onCylinderPtr2, 152UL /*0x98*/);
      }
      this.m_ptr = onCylinderPtr1;
      this.m_cptr = onCylinderPtr1;
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Same allocation pattern as above, but CreateCylinder gets only the circle, with no height
    /// argument.
    /// </summary>
    public unsafe OnCylinder(IOnCircle arg1)
    {
      this.m_bDoDelete = true;
      ON_Cylinder* onCylinderPtr1;
      ON_Circle* onCirclePtr = ((OnCircle) arg1).m_cptr;
      ON_Cylinder* onCylinderPtr2 = (ON_Cylinder*) Module1.Allocate(152UL /*0x98*/);
      bool flag = false;
      try
      {
        if (onCylinderPtr2 != (ON_Cylinder*) null)
        {
          onCylinderPtr1 = Module1.CreateCylinder(onCylinderPtr2, onCirclePtr);
          flag = true;
        }
        else
        {
          onCylinderPtr1 = (ON_Cylinder*) 0;
          flag = true;
        }
      }
      finally
      {
        if (!flag)
          Module1.delete((void*) onCylinderPtr2, 152UL /*0x98*/);
      }
      this.m_ptr = onCylinderPtr1;
      this.m_cptr = onCylinderPtr1;
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Builds into the block from no input; otherwise identical to the constructors above.
    /// </summary>
    public unsafe OnCylinder()
    {
      this.m_bDoDelete = true;
      ON_Cylinder* onCylinderPtr1;
      ON_Cylinder* onCylinderPtr2 = (ON_Cylinder*) Module1.Allocate(152UL /*0x98*/);
      bool flag = false;
      try
      {
        if (onCylinderPtr2 != (ON_Cylinder*) null)
        {
          onCylinderPtr1 = Module1.CreateCylinder(onCylinderPtr2);
          flag = true;
        }
        else
        {
          onCylinderPtr1 = (ON_Cylinder*) 0;
          flag = true;
        }
      }
      finally
      {
        if (!flag)
          Module1.delete((void*) onCylinderPtr2, 152UL /*0x98*/);
      }
      this.m_ptr = onCylinderPtr1;
      this.m_cptr = onCylinderPtr1;
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Sets no ownership: both pointers are zero and m_bDoDelete keeps its default false until a
    /// derived class calls SetPointers or SetDoDeleteFlag.
    /// </summary>
    protected unsafe OnCylinder(ValueType s)
    {
      this.m_ptr = (ON_Cylinder*) 0;
      this.m_cptr = (ON_Cylinder*) 0;
    }

    /// <summary>
    /// Read-only adoption: m_ptr is left zero, so neither release path can delete ptr even if the
    /// delete flag were later turned on.
    /// </summary>
    internal unsafe OnCylinder(ON_Cylinder* ptr, object owner)
    {
      this.m_cptr = ptr;
      this.m_ptr = (ON_Cylinder*) 0;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }

    internal unsafe OnCylinder(ON_Cylinder* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = (object) null;
    }

    internal unsafe OnCylinder(
      ON_Cylinder* ptr,
      [MarshalAs(UnmanagedType.U1)] bool handleDelete,
      object owner)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }

    internal virtual void ReleaseOwnership() => this.m_bDoDelete = false;

    /// <summary>
    /// Sets the read and free pointers independently; passing zero for ptr makes the wrapper
    /// read-only without changing m_bDoDelete.
    /// </summary>
    internal unsafe void SetPointers(ON_Cylinder* cptr, ON_Cylinder* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
    }

    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on) => this.m_bDoDelete = on;

    protected void SetOwnerReference(object owner) => this.m_pOwnerObject = owner;

    /// <summary>
    /// Exposes the read pointer, which is non-zero for read-only wrappers too.
    /// </summary>
    public unsafe IntPtr InternalPointer => new IntPtr((void*) this.m_cptr);

    private unsafe void ReleaseNativeObject()
    {
      ON_Cylinder* ptr = this.m_ptr;
      // Deletes only an owned, flagged pointer while g_InShutDown is false.
      // ReleaseCylinderResources runs on the object before its 152-byte block is deleted.
      if (ptr != (ON_Cylinder*) null && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_Cylinder* onCylinderPtr = ptr;
        Module1.ReleaseCylinderResources(onCylinderPtr);
        Module1.delete((void*) onCylinderPtr, 152UL /*0x98*/);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_Cylinder*) 0;
      this.m_cptr = (ON_Cylinder*) 0;
      // SuppressFinalize here means an explicit Dispose cancels finalization; the other release
      // path leaves it alone.
      GC.SuppressFinalize((object) this);
      GC.KeepAlive((object) this);
    }

    private unsafe void ReleaseNativeObjectOnFinalize()
    {
      ON_Cylinder* ptr = this.m_ptr;
      if (ptr != (ON_Cylinder*) null && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_Cylinder* onCylinderPtr = ptr;
        Module1.ReleaseCylinderResources(onCylinderPtr);
        Module1.delete((void*) onCylinderPtr, 152UL /*0x98*/);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_Cylinder*) 0;
      this.m_cptr = (ON_Cylinder*) 0;
      GC.KeepAlive((object) this);
    }

    public static unsafe OnCylinder WrapNativePointer(
      IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete,
      object owner)
    {
      if (ptr == IntPtr.Zero)
        return (OnCylinder) null;
      // A zero ptr returns null; otherwise isConst chooses the read-only constructor and discards
      // doDelete.
      return isConst ? new OnCylinder((ON_Cylinder*) ptr.ToPointer(), owner) : new OnCylinder((ON_Cylinder*) ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnCylinder WrapNativePointer(
      IntPtr ptr,
      [MarshalAs(UnmanagedType.U1)] bool isConst,
      [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return (OnCylinder) null;
      return isConst ? new OnCylinder((ON_Cylinder*) ptr.ToPointer(), (object) null) : new OnCylinder((ON_Cylinder*) ptr.ToPointer(), doDelete, (object) null);
    }

    /// <summary>
    /// Casts this cylinder's block to a circle pointer, so the returned circle views the start of
    /// this block, not a copy, and is given this cylinder as owner.
    /// </summary>
    unsafe IOnCircle IOnCylinder.circle => (IOnCircle) new OnCircle((ON_Circle*) this.m_cptr, (object) this);

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsValid()
    {
      bool flag = Module1.CheckCylinderValid(this.m_cptr);
      GC.KeepAlive((object) this);
      return (byte) (flag ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsFinite()
    {
      // The native finite check is returned unchanged; only the bool marshalling is added.
      bool flag = Module1.CheckCylinderFinite(this.m_cptr);
      GC.KeepAlive((object) this);
      return (byte) (flag ? 1 : 0) != 0;
    }

    public unsafe IOn3dVector Axis()
    {
      ON_3dVector* onDVectorPtr = Module1.GetCylinderAxis(this.m_cptr);
      GC.KeepAlive((object) this);
      return (IOn3dVector) new On3dVector(onDVectorPtr, (object) this);
    }

    public unsafe IOn3dPoint Center()
    {
      // The returned point wraps the native pointer directly, with this cylinder as owner.
      ON_3dPoint* onDPointPtr = Module1.GetCylinderCenter(this.m_cptr);
      GC.KeepAlive((object) this);
      return (IOn3dPoint) new On3dPoint(onDPointPtr, (object) this);
    }

    public unsafe double GetHeight()
    {
      double num = Module1.GetCylinderHeight(this.m_cptr);
      GC.KeepAlive((object) this);
      return num;
    }

    public unsafe int GetNurbForm(ref OnNurbsSurface arg1)
    {
      ON_NurbsSurface* m_ptr = arg1.m_ptr;
      // Unlike the cone version, the raw int result is returned without converting it to bool; the
      // surface pointer handed over is arg1's m_ptr.
      int num = Module1.GetCylinderNurbsForm(this.m_cptr, m_ptr);
      GC.KeepAlive((object) this);
      return num;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // true comes from Dispose(); the false path frees in the same way but does not call
      // SuppressFinalize.
      if (disposing)
      {
        this.ReleaseNativeObject();
      }
      else
      {
        this.ReleaseNativeObjectOnFinalize();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
    }
  }
}
