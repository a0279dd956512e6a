/*
 * Wraps a native ON_3dRay pointer for managed callers and decides whether disposal frees it.
 * m_cptr is the pointer every read uses. m_ptr and m_bDoDelete together decide whether the native
 * memory is deleted. WrapNativePointer chooses between two kinds of wrapper. A const wrapper never
 * frees anything. A mutable wrapper frees the memory on disposal when doDelete is set. Disposing
 * clears both pointers, so the wrapper is left empty afterwards.
 */
#pragma warning disable 1591

namespace MIROZO.OpenNURBS
{
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.ExceptionServices;
  
  /// <summary>Represents a 3d ray.</summary>
  [Obsolete("See Rhino.Geometry.Ray3d for equivalent functionality")]
  public partial class On3dRay : IOn3dRay, IDisposable
  {
    /// <summary>
    /// Set only by the mutable constructors, SetPointers and disposal. DisposeNative frees only
    /// this pointer, so a null here means nothing is deleted.
    /// </summary>
    internal unsafe ON_3dRay* m_ptr;
    /// <summary>
    /// Every read goes through this pointer, including InternalPointer and m_P. It is set for both
    /// const and mutable wrappers.
    /// </summary>
    internal unsafe ON_3dRay* m_cptr;
    internal Object m_pOwnerObject;
    internal bool m_bDoDelete;



    #region Constructors & Destructors

    /// <summary>
    /// Leaves both pointers null and m_bDoDelete false. The resulting wrapper owns nothing until
    /// SetPointers and SetDoDeleteFlag are called.
    /// </summary>
    protected unsafe On3dRay(ValueType s)
    {
      this.m_ptr = (ON_3dRay*) 0L;
      this.m_cptr = (ON_3dRay*) 0L;
    }

    /// <summary>
    /// This is the const wrap. m_ptr stays null and m_bDoDelete is false, so disposal can never
    /// delete the memory that ptr points to.
    /// </summary>
    internal unsafe On3dRay(ON_3dRay* ptr, Object owner)
    {
      this.m_cptr = ptr;
      this.m_ptr = (ON_3dRay*) 0L;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }

    internal unsafe On3dRay(ON_3dRay* ptr, [MarshalAsAttribute(UnmanagedType.U1)] Boolean handleDelete)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe On3dRay(ON_3dRay* ptr, [MarshalAsAttribute(UnmanagedType.U1)] Boolean handleDelete, Object owner)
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

    internal unsafe void SetPointers(ON_3dRay* cptr, ON_3dRay* ptr)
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
        IntPtr retval;
        // Returns the read pointer. After Dispose it is IntPtr.Zero, because disposal clears
        // m_cptr.
        IntPtr instance = new IntPtr((void*) this.m_cptr);
        retval = instance;
        GC.KeepAlive((object) this);
        return retval;
      }
    }

    #endregion


    #region Methods

    private unsafe void DisposeNative()
    {
      // Deletes only when this wrapper owns the memory, m_ptr is non-null and Module1.g_InShutDown
      // is unset. The fields are reset afterwards in every case, so a second Dispose does nothing.
      if (this.m_bDoDelete)
      {
        ON_3dRay* ptr = this.m_ptr;
              if (ptr != (ON_3dRay*) 0 && !Module1.g_InShutDown)
            Module1.delete((void*) ptr, 48UL);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_3dRay*) 0L;
      this.m_cptr = (ON_3dRay*) 0L;
      GC.SuppressFinalize((object) this);
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Does the same as DisposeNative except that it does not call GC.SuppressFinalize.
    /// </summary>
    private unsafe void FinalizeNative()
    {
      if (this.m_bDoDelete)
      {
        ON_3dRay* ptr = this.m_ptr;
              if (ptr != (ON_3dRay*) 0 && !Module1.g_InShutDown)
            Module1.delete((void*) ptr, 48UL);
      }
      this.m_bDoDelete = false;
      this.m_ptr = (ON_3dRay*) 0L;
      this.m_cptr = (ON_3dRay*) 0L;
      GC.KeepAlive((object) this);
    }

    public static unsafe On3dRay WrapNativePointer(IntPtr ptr, [MarshalAsAttribute(UnmanagedType.U1)] Boolean isConst, [MarshalAsAttribute(UnmanagedType.U1)] Boolean doDelete, Object owner)
    {
      if (new IntPtr((void*) ptr) == IntPtr.Zero)
        return null;
      // A const wrap ignores doDelete and never frees the memory.
      if (isConst)
        return new On3dRay((ON_3dRay*) (void*) ptr, owner);
      return new On3dRay((ON_3dRay*) (void*) ptr, doDelete, owner);
    }

    public static unsafe On3dRay WrapNativePointer(IntPtr ptr, [MarshalAsAttribute(UnmanagedType.U1)] Boolean isConst, [MarshalAsAttribute(UnmanagedType.U1)] Boolean doDelete)
    {
      if (new IntPtr((void*) ptr) == IntPtr.Zero)
        return null;
      if (isConst)
        return new On3dRay((ON_3dRay*) (void*) ptr, (Object) null);
      return new On3dRay((ON_3dRay*) (void*) ptr, doDelete, (Object) null);
    }

    unsafe IOn3dPoint IOn3dRay.m_P
      {

      // Reinterprets the ray's own read pointer as a point, with no copy made. This wrapper is
      // passed as the owner of the new point wrapper.
      get 
              { return new On3dPoint((ON_3dPoint*)m_cptr, this); }
    }
    #endregion



    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] Boolean disposing)
    {
      // True means an explicit Dispose call and uses DisposeNative. False uses FinalizeNative.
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
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
    }
  }
}

#pragma warning restore 1591
