/*
 * Gives managed callers a wrapper around a native ON_PlaneEquation, whose memory is either
 * allocated here or adopted through WrapNativePointer. Every query method casts its interface
 * arguments to the concrete wrapper types and passes their m_cptr to a Module1 function. After
 * that call it uses GC.KeepAlive so the wrapper stays reachable until native code returns.
 * Ownership follows the same pattern as the other wrappers. Reads always use m_cptr. Disposal
 * deletes m_ptr only when m_bDoDelete is set, then clears both pointers.
 */
#pragma warning disable 1591

namespace MIROZO.OpenNURBS
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  
  /// <summary> 
  /// Represents the plane equation "ax+by+cz+d=0" and can
  /// be used to evaluate the plane equation for points, boxes, and NURBS leaf nodes.
  /// </summary>
  [Obsolete]
  public partial class OnPlaneEquation : IOnPlaneEquation, IDisposable
  {
    internal unsafe ON_PlaneEquation* m_ptr;
    internal unsafe ON_PlaneEquation* m_cptr;
    internal Object m_pOwnerObject;
    internal bool m_bDoDelete;



    #region Constructors & Destructors

    /// <summary>
    /// Allocates 32 bytes and constructs the native object in them by calling Module1.ksh with four
    /// zero arguments. This wrapper owns the result, so Dispose frees the same 32 bytes.
    /// </summary>
    public unsafe OnPlaneEquation()
    {
      bool doDelete = true;
      m_bDoDelete = doDelete;
      ON_PlaneEquation* instance;
      ON_PlaneEquation* memory = (ON_PlaneEquation*) Module1.Allocate(32UL);
      bool constructed = false;
      try {
        // If Allocate returns null, the constructor still completes, but both pointers stay null.
        // Later native calls then receive a null m_cptr.
        if (memory != null) {
          instance = Module1.ksh(memory, 0.0, 0.0, 0.0, 0.0);
          constructed = true;
        } else {
          instance = null;
          constructed = true;
        }
      } finally {
        // constructed stays false only if Module1.ksh throws. In that case the raw memory is
        // deleted here, so nothing leaks, and the exception propagates.
        bool succeeded = constructed;
        if (!succeeded) {
          Module1.delete(memory, 32UL);
        }
      }
      m_ptr = instance;
      m_cptr = (ON_PlaneEquation*) instance;
      GC.KeepAlive((object) this);
    }

    protected unsafe OnPlaneEquation(ValueType s)
    {
      this.m_ptr = (ON_PlaneEquation*) 0L;
      this.m_cptr = (ON_PlaneEquation*) 0L;
    }

    /// <summary>
    /// This is the const wrap. With m_ptr null and m_bDoDelete false, disposal never deletes ptr
    /// even if the caller asked for doDelete.
    /// </summary>
    internal unsafe OnPlaneEquation(ON_PlaneEquation* ptr, Object owner)
    {
      this.m_cptr = ptr;
      this.m_ptr = (ON_PlaneEquation*) 0L;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }

    /// <summary>
    /// This is the mutable wrap. Whether the memory is freed on disposal depends only on
    /// handleDelete, and no owner reference is kept.
    /// </summary>
    internal unsafe OnPlaneEquation(ON_PlaneEquation* ptr, [MarshalAsAttribute(UnmanagedType.U1)] Boolean handleDelete)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnPlaneEquation(ON_PlaneEquation* ptr, [MarshalAsAttribute(UnmanagedType.U1)] Boolean handleDelete, Object owner)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }

    /// <summary>
    /// Used when another object takes over the native memory. After this call, disposal clears the
    /// pointers without deleting anything.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      this.m_bDoDelete = false;
    }

    /// <summary>
    /// The two pointers are independent here. Setting cptr while leaving ptr null gives a read-only
    /// view that is never freed.
    /// </summary>
    internal unsafe void SetPointers(ON_PlaneEquation* cptr, ON_PlaneEquation* ptr)
    {
      this.m_cptr = cptr;
      this.m_ptr = ptr;
    }

    protected void SetDoDeleteFlag([MarshalAsAttribute(UnmanagedType.U1)] Boolean on)
    {
      this.m_bDoDelete = on;
    }

    protected void SetOwnerReference(Object owner)
    {
      this.m_pOwnerObject = owner;
    }
    #endregion


    #region Properties
    public unsafe IntPtr InternalPointer
      {

      get
      {
        unsafe
        {
          IntPtr retval;
          // Returns IntPtr.Zero after disposal or after a failed allocation.
          IntPtr instance = new IntPtr((void*) this.m_cptr);
          retval = instance;
          GC.KeepAlive((object) this);
          return retval;
        }
      }
    }

    #endregion


    #region Methods

    private unsafe void DisposeNative()
    {
      // Frees only owned memory, and not while Module1.g_InShutDown is set. The size given to
      // delete matches the 32 bytes allocated by the constructor.
      if (this.m_bDoDelete)
      {
        ON_PlaneEquation* ptr = this.m_ptr;
              if (ptr != (ON_PlaneEquation*) 0 && !Module1.g_InShutDown)
            Module1.delete((void*) ptr, 32UL);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_PlaneEquation*) 0L;
      this.m_cptr = (ON_PlaneEquation*) 0L;
      GC.SuppressFinalize((object) this);
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Called from Dispose(false). It does the same as DisposeNative but does not suppress
    /// finalization.
    /// </summary>
    private unsafe void FinalizeNative()
    {
      if (this.m_bDoDelete)
      {
        ON_PlaneEquation* ptr = this.m_ptr;
              if (ptr != (ON_PlaneEquation*) 0 && !Module1.g_InShutDown)
            Module1.delete((void*) ptr, 32UL);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_PlaneEquation*) 0L;
      this.m_cptr = (ON_PlaneEquation*) 0L;
      GC.KeepAlive((object) this);
    }

    public static unsafe OnPlaneEquation WrapNativePointer(IntPtr ptr, [MarshalAsAttribute(UnmanagedType.U1)] Boolean isConst, [MarshalAsAttribute(UnmanagedType.U1)] Boolean doDelete, Object owner)
    {
      if (new IntPtr((void*) ptr) == IntPtr.Zero)
        return null;
      // A const wrap ignores doDelete and never frees the memory.
      if (isConst)
        return new OnPlaneEquation((ON_PlaneEquation*) (void*) ptr, owner);
      return new OnPlaneEquation((ON_PlaneEquation*) (void*) ptr, doDelete, owner);
    }

    public static unsafe OnPlaneEquation WrapNativePointer(IntPtr ptr, [MarshalAsAttribute(UnmanagedType.U1)] Boolean isConst, [MarshalAsAttribute(UnmanagedType.U1)] Boolean doDelete)
    {
      // A zero pointer gives null rather than an empty wrapper. This overload records no owner.
      if (new IntPtr((void*) ptr) == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnPlaneEquation((ON_PlaneEquation*) (void*) ptr, (Object) null);
      return new OnPlaneEquation((ON_PlaneEquation*) (void*) ptr, doDelete, (Object) null);
    }

    [return:MarshalAsAttribute(UnmanagedType.U1)]
    public virtual unsafe Boolean IsValid()
    {
      Boolean retval;
      // Passes the read pointer to Module1.ksg and returns its result unchanged.
      bool result = Module1.ksg(m_cptr);
      retval = result;
      GC.KeepAlive((object) this);
      return retval;
    }

    public unsafe Double ValueAt(Double x, Double y, Double z)
    {
      Double retval;
      Double result = Module1.kse(m_cptr, x, y, z);
      retval = result;
      GC.KeepAlive((object) this);
      return retval;
    }

    public unsafe Double ValueAt(IOn3dVector P)
    {
      Double retval;
      // The cast requires P to be an On3dVector; any other IOn3dVector implementation throws
      // InvalidCastException, and a null P throws NullReferenceException.
      ON_3dVector* vector = ((On3dVector) P).m_cptr;
      // The vector is dereferenced and passed to Module1.kse as a value, so the native side sees a
      // copy of the vector, not the wrapper's memory.
      Double result = Module1.kse(this.m_cptr, *vector);
      retval = result;
      GC.KeepAlive((object) this);
      return retval;
    }

    public unsafe Double ValueAt(IOn4dPoint P)
    {
      Double retval;
      ON_4dPoint* point = ((On4dPoint) P).m_cptr;
      Double result = Module1.kse(this.m_cptr, *point);
      retval = result;
      GC.KeepAlive((object) this);
      return retval;
    }

    public unsafe Double ValueAt(IOn3dPoint P)
    {
      Double retval;
      ON_3dPoint* point = ((On3dPoint) P).m_cptr;
      Double result = Module1.kse(this.m_cptr, *point);
      retval = result;
      GC.KeepAlive((object) this);
      return retval;
    }

    /// <summary>
    /// Each MinimumValueAt overload casts its box argument to the concrete wrapper and passes that
    /// wrapper's read pointer to Module1.ksb. The same cast failures apply as for ValueAt.
    /// </summary>
    public unsafe Double MinimumValueAt(IOnSurfaceLeafBox srfleafbox)
    {
      Double retval;
      ON_SurfaceLeafBox* leafBox = ((OnSurfaceLeafBox) srfleafbox).m_cptr;
      Double result = Module1.ksb(this.m_cptr, leafBox);
      retval = result;
      GC.KeepAlive((object) this);
      return retval;
    }

    public unsafe Double MinimumValueAt(IOnCurveLeafBox crvleafbox)
    {
      Double retval;
      ON_CurveLeafBox* leafBox = ((OnCurveLeafBox) crvleafbox).m_cptr;
      Double result = Module1.ksb(this.m_cptr, leafBox);
      retval = result;
      GC.KeepAlive((object) this);
      return retval;
    }

    public unsafe Double MinimumValueAt(IOnBoundingBox bbox)
    {
      Double retval;
      ON_BoundingBox* box = ((OnBoundingBox) bbox).m_cptr;
      Double result = Module1.ksb(this.m_cptr, box);
      retval = result;
      GC.KeepAlive((object) this);
      return retval;
    }

    /// <summary>
    /// Follows the same pattern as MinimumValueAt, but the call goes to Module1.ksa. The cast of
    /// m_cptr to its own type changes nothing.
    /// </summary>
    public unsafe Double MaximumValueAt(IOnSurfaceLeafBox srfleafbox)
    {
      Double retval;
      ON_SurfaceLeafBox* leafBox = ((OnSurfaceLeafBox) srfleafbox).m_cptr;
      Double result = Module1.ksa((ON_PlaneEquation*) this.m_cptr, leafBox);
      retval = result;
      GC.KeepAlive((object) this);
      return retval;
    }

    public unsafe Double MaximumValueAt(IOnCurveLeafBox crvleafbox)
    {
      Double retval;
      ON_CurveLeafBox* leafBox = ((OnCurveLeafBox) crvleafbox).m_cptr;
      Double result = Module1.ksa((ON_PlaneEquation*) this.m_cptr, leafBox);
      retval = result;
      GC.KeepAlive((object) this);
      return retval;
    }

    public unsafe Double MaximumValueAt(IOnBoundingBox bbox)
    {
      Double retval;
      ON_BoundingBox* box = ((OnBoundingBox) bbox).m_cptr;
      Double result = Module1.ksa((ON_PlaneEquation*) this.m_cptr, box);
      retval = result;
      GC.KeepAlive((object) this);
      return retval;
    }
    #endregion



    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] Boolean disposing)
    {
      // True means an explicit Dispose call, which uses DisposeNative. False uses FinalizeNative,
      // which leaves finalization alone.
      if (disposing)
      {
        DisposeNative();
      }
      else
      {
        FinalizeNative();
      }
    }

    public void Dispose()
    {
      // Dispose(true) already suppresses finalization through DisposeNative. Calling
      // GC.SuppressFinalize again here has no further effect.
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
    }
  }
}

#pragma warning restore 1591
