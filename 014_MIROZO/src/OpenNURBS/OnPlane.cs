/*
 * Wraps a native plane in a disposable managed object. Four public constructors allocate a native
 * block and build the plane: from three points, from an origin and two direction vectors, from an
 * origin and a normal, or with no arguments. Internal constructors and WrapNativePointer adopt an
 * existing pointer as owned or borrowed. Queries read through m_cptr and return plain values or
 * borrowed point and vector views that hold this wrapper as owner. When this wrapper owns the
 * plane, DeleteSelf and FinalizeSelf run the native destructor and then free the block.
 */
using MIROZO.OpenNURBS;
using System;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.Plane for equivalent functionality")]
  public partial class OnPlane : IOnPlane, IDisposable
  {
    /// <summary>
    /// Set only when this wrapper may destroy the plane; borrowed views leave it null.
    /// </summary>
    internal unsafe ON_Plane* m_ptr;
    internal unsafe ON_Plane* m_cptr;
    internal Object m_pOwnerObject;
    internal bool m_bDoDelete;

    public unsafe OnPlane(IOn3dPoint origin, IOn3dPoint x_point, IOn3dPoint y_point)
    {
      this.m_bDoDelete = true;
      // Each argument must be a concrete On3dPoint, since the cast throws for other IOn3dPoint
      // implementations. Only their native pointers are passed on.
      ON_3dPoint* cPtr1 = ((On3dPoint) origin).m_cptr;
      ON_3dPoint* cPtr2 = ((On3dPoint) x_point).m_cptr;
      ON_3dPoint* cPtr3 = ((On3dPoint) y_point).m_cptr;
      ON_Plane* ptr1 = (ON_Plane*) Module1.Allocate(128UL);
      ON_Plane* ptr2;
      try
      {
        // A null allocation leaves both pointers null. If the native constructor throws, the block
        // is freed and the exception rethrown.
        ptr2 = ptr1 != null ? Module1.ON_Plane_new(ptr1, cPtr1, cPtr2, cPtr3) : (ON_Plane*) 0L;
      }
      catch
      {
        Module1.delete((void*) ptr1, 128UL);
        throw;
      }
      this.m_ptr = ptr2;
      this.m_cptr = ptr2;
      GC.KeepAlive((Object) this);
    }

    public unsafe OnPlane(IOn3dPoint origin, IOn3dVector x_dir, IOn3dVector y_dir)
    {
      this.m_bDoDelete = true;
      ON_3dPoint* cPtr1 = ((On3dPoint) origin).m_cptr;
      // The x and y directions must be concrete On3dVector instances; the same native constructor
      // name is selected here by the vector argument types.
      ON_3dVector* cPtr2 = ((On3dVector) x_dir).m_cptr;
      ON_3dVector* cPtr3 = ((On3dVector) y_dir).m_cptr;
      ON_Plane* ptr1 = (ON_Plane*) Module1.Allocate(128UL);
      ON_Plane* ptr2;
      try
      {
        ptr2 = ptr1 != null ? Module1.ON_Plane_new(ptr1, cPtr1, cPtr2, cPtr3) : (ON_Plane*) 0L;
      }
      catch
      {
        Module1.delete((void*) ptr1, 128UL);
        throw;
      }
      this.m_ptr = ptr2;
      this.m_cptr = ptr2;
      GC.KeepAlive((Object) this);
    }

    public unsafe OnPlane(IOn3dPoint origin, IOn3dVector normal)
    {
      this.m_bDoDelete = true;
      ON_3dPoint* cPtr1 = ((On3dPoint) origin).m_cptr;
      // normal must be a concrete On3dVector; this two-argument overload builds the plane from an
      // origin and a normal.
      ON_3dVector* cPtr2 = ((On3dVector) normal).m_cptr;
      ON_Plane* ptr1 = (ON_Plane*) Module1.Allocate(128UL);
      ON_Plane* ptr2;
      try
      {
        ptr2 = ptr1 != null ? Module1.ON_Plane_new(ptr1, cPtr1, cPtr2) : (ON_Plane*) 0L;
      }
      catch
      {
        Module1.delete((void*) ptr1, 128UL);
        throw;
      }
      this.m_ptr = ptr2;
      this.m_cptr = ptr2;
      GC.KeepAlive((Object) this);
    }

    public unsafe OnPlane()
    {
      this.m_bDoDelete = true;
      ON_Plane* ptr1 = (ON_Plane*) Module1.Allocate(128UL);
      ON_Plane* ptr2;
      try
      {
        ptr2 = ptr1 != null ? Module1.ON_Plane_new(ptr1) : (ON_Plane*) 0L;
      }
      catch
      {
        Module1.delete((void*) ptr1, 128UL);
        throw;
      }
      this.m_ptr = ptr2;
      this.m_cptr = ptr2;
      GC.KeepAlive((Object) this);
    }

    /// <summary>
    /// Both pointers start null and m_bDoDelete false; a derived class fills them through
    /// SetPointers and SetDoDeleteFlag.
    /// </summary>
    protected unsafe OnPlane(ValueType s)
    {
      this.m_ptr = (ON_Plane*) 0L;
      this.m_cptr = (ON_Plane*) 0L;
    }

    /// <summary>
    /// Borrowed const view: with m_ptr null, disposal releases nothing.
    /// </summary>
    internal unsafe OnPlane(ON_Plane* ptr, Object owner)
    {
      this.m_cptr = ptr;
      this.m_ptr = (ON_Plane*) 0L;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }

    internal unsafe OnPlane(ON_Plane* ptr, bool handleDelete)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = (Object) null;
    }

    internal unsafe OnPlane(ON_Plane* ptr, bool handleDelete, Object owner)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }

    internal virtual void ReleaseOwnership()
    {
      this.m_bDoDelete = false;
    }

    /// <summary>
    /// Sets the read pointer and the owned pointer independently. Passing a null ptr turns this
    /// wrapper into one that frees nothing.
    /// </summary>
    internal unsafe void SetPointers(ON_Plane* cptr, ON_Plane* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on)
    {
      this.m_bDoDelete = on;
    }

    protected void SetOwnerReference(Object owner)
    {
      this.m_pOwnerObject = owner;
    }

    public unsafe IntPtr InternalPointer => new IntPtr((void*) this.m_cptr);

    private unsafe void DeleteSelf()
    {
      ON_Plane* ptr = this.m_ptr;
      // Destroys and frees only when the plane is owned, flagged and shutdown is not in progress.
      // The destructor must run before delete, with the same byte count used in Allocate.
      if ((IntPtr) ptr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_Plane* cPtr = ptr;
        Module1.ON_Plane_dtor(cPtr);
        Module1.delete((void*) cPtr, 128UL);
      }
      // Nulling everything makes a second Dispose a no-op.
      this.m_bDoDelete = false;
      this.m_ptr = (ON_Plane*) 0L;
      this.m_cptr = (ON_Plane*) 0L;
      GC.SuppressFinalize((Object) this);
      GC.KeepAlive((Object) this);
    }

    private unsafe void FinalizeSelf()
    {
      ON_Plane* ptr = this.m_ptr;
      if ((IntPtr) ptr != IntPtr.Zero && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        ON_Plane* cPtr = ptr;
        Module1.ON_Plane_dtor(cPtr);
        Module1.delete((void*) cPtr, 128UL);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_Plane*) 0L;
      this.m_cptr = (ON_Plane*) 0L;
      GC.KeepAlive((Object) this);
    }

    public static unsafe OnPlane WrapNativePointer(
      IntPtr ptr,
      bool isConst,
      bool doDelete,
      Object owner)
    {
      if (ptr == IntPtr.Zero)
        return (OnPlane) null;
      // isConst overrides doDelete and yields a borrowed view.
      return isConst ? new OnPlane((ON_Plane*) ptr.ToPointer(), owner) : new OnPlane((ON_Plane*) ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnPlane WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return (OnPlane) null;
      return isConst ? new OnPlane((ON_Plane*) ptr.ToPointer(), (Object) null) : new OnPlane((ON_Plane*) ptr.ToPointer(), doDelete, (Object) null);
    }

    /// <summary>
    /// Reinterprets the start of the plane as a point. The view keeps this wrapper as its owner.
    /// </summary>
    unsafe IOn3dPoint IOnPlane.origin => (IOn3dPoint) new On3dPoint((ON_3dPoint*) this.m_cptr, (Object) this);

    public static unsafe bool operator ==(OnPlane arg1, IOnPlane arg2)
    {
      // Two nulls compare equal and a single null compares unequal; otherwise arg2 is cast to
      // OnPlane and the native operator decides. For example, a plane compared with null gives
      // false, and null compared with null gives true.
      return (Object) arg1 != null ? arg2 != null && Module1.ON_Plane_EqualsOperator(arg1.m_cptr, ((OnPlane) arg2).m_cptr) : arg2 == null;
    }

    public static bool operator !=(OnPlane arg1, IOnPlane arg2) => !(arg1 == arg2);

    public unsafe bool IsValid()
    {
      ON_Plane* cptr = this.m_cptr;
      bool num = Module1.ON_Plane_IsValid_const(cptr);
      GC.KeepAlive((Object) this);
      return num;
    }

    public unsafe IOn3dPoint GetOrigin()
    {
      ON_Plane* cptr = this.m_cptr;
      // The returned point is wrapped as a borrowed view with this plane as owner, so disposing it
      // frees nothing.
      ON_3dPoint* ptr = Module1.ON_Plane_GetOrigin_const(cptr);
      GC.KeepAlive((Object) this);
      return (IOn3dPoint) new On3dPoint(ptr, (Object) this);
    }

    public unsafe IOn3dVector GetXaxis()
    {
      ON_Plane* cptr = this.m_cptr;
      ON_3dVector* ptr = Module1.ON_Plane_GetXaxis_const(cptr);
      GC.KeepAlive((Object) this);
      return (IOn3dVector) new On3dVector(ptr, (Object) this);
    }

    public unsafe IOn3dVector GetYaxis()
    {
      ON_Plane* cptr = this.m_cptr;
      ON_3dVector* ptr = Module1.ON_Plane_GetYaxis_const(cptr);
      GC.KeepAlive((Object) this);
      return (IOn3dVector) new On3dVector(ptr, (Object) this);
    }

    public unsafe IOn3dVector Normal()
    {
      ON_Plane* cptr = this.m_cptr;
      ON_3dVector* ptr = Module1.ON_Plane_Normal_const(cptr);
      GC.KeepAlive((Object) this);
      return (IOn3dVector) new On3dVector(ptr, (Object) this);
    }

    public unsafe double DistanceTo(IOn3dPoint point)
    {
      ON_Plane* cptr1 = this.m_cptr;
      // point must be a concrete On3dPoint, because of the cast.
      ON_3dPoint* cptr2 = ((On3dPoint) point).m_cptr;
      double num = Module1.ON_Plane_DistanceTo(cptr1, cptr2);
      GC.KeepAlive((Object) this);
      return num;
    }

    /// <summary>
    /// Called with true by Dispose and with false by the finalizer-style path.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        this.DeleteSelf();
      }
      else
      {
        this.FinalizeSelf();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((Object) this);
    }
  }
}
