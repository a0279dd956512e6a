/*
 * Wraps a natively allocated ellipse behind the IOnEllipse interface, and passes each query on
 * this ellipse to a Module1 function through m_cptr. Each instance holds two pointers: m_cptr is
 * used for reads, and m_ptr is set only when the wrapper may change or free the native object. The
 * release code checks m_ptr, not m_cptr. The public constructors allocate and build their own
 * native ellipse and own it. The internal constructors and WrapNativePointer adopt an existing
 * pointer and may record an owner object. Dispose or the finalizer frees the native object only
 * when m_bDoDelete is set, and in every case clears both pointers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  [Obsolete("See Rhino.Geometry.Ellipse for equivalent functionality")]
  public partial class OnEllipse : IOnEllipse, IDisposable
  {
    #region members
    /// <summary>
    /// The writable pointer; it is null in const wrappers, so release code never frees through
    /// them.
    /// </summary>
    internal unsafe ON_Ellipse* m_ptr;
    /// <summary>
    /// The pointer every query on this object passes to Module1; it equals m_ptr except in const
    /// wrappers.
    /// </summary>
    internal unsafe ON_Ellipse* m_cptr;
    /// <summary>
    /// Holds a reference to the object that owns the native memory, so that object stays reachable
    /// as long as this wrapper is.
    /// </summary>
    internal Object m_pOwnerObject;
    /// <summary>
    /// When true, release code calls Module1.fbi on m_ptr and then frees it with Module1.delete.
    /// </summary>
    internal bool m_bDoDelete = false;
    #endregion
    #region constructors
    public unsafe OnEllipse ( IOnCircle arg1)
    {
      m_bDoDelete = true;

      ON_Circle* pCircle = ((OnCircle)arg1).m_cptr;
      // If Module1.mes throws, constructed stays false and the finally block frees the block with
      // the same size it was allocated with. If Allocate returns null, both pointers end up null.
      ON_Ellipse* pThis = (ON_Ellipse*)Module1.Allocate(0x90);
      ON_Ellipse* pEllipse;
      bool constructed = false;
      try
      {
        if (pThis != null)
        {
          pEllipse = Module1.mes(pThis, pCircle);
        }
        else pEllipse = null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(pThis, 0x90);
      }
      m_ptr = m_cptr = pEllipse;

      GC.KeepAlive(this);
    }

    /// <summary>
    /// Follows the same allocate, construct or free pattern as the circle constructor, passing the
    /// plane, x and y to Module1.mes.
    /// </summary>
    public unsafe OnEllipse ( IOnPlane arg1, double x, double y)
    {
      m_bDoDelete = true;

      ON_Plane* pPlane = ((OnPlane)arg1).m_cptr;
      ON_Ellipse* pThis = (ON_Ellipse*)Module1.Allocate(0x90);
      ON_Ellipse* pEllipse;
      bool constructed = false;
      try
      {
        if (pThis != null)
        {
          pEllipse = Module1.mes(pThis, pPlane, x, y);
        }
        else pEllipse = null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(pThis, 0x90);
      }
      m_ptr = m_cptr = pEllipse;

      GC.KeepAlive(this);
    }

    public unsafe OnEllipse ()
    {
      m_bDoDelete = true;

      ON_Ellipse* pThis = (ON_Ellipse*)Module1.Allocate(0x90);
      ON_Ellipse* pEllipse;
      bool constructed = false;
      try
      {
        if (pThis != null)
        {
          pEllipse = Module1.mes(pThis);
        }
        else pEllipse = null;
        constructed = true;
      }
      finally
      {
        if (!constructed)
          Module1.delete(pThis, 0x90);
      }
      m_ptr = m_cptr = pEllipse;

      GC.KeepAlive(this);
    }

    /// <summary>
    /// Leaves both pointers null and m_bDoDelete false, so release does nothing until SetPointers
    /// assigns them.
    /// </summary>
    protected unsafe OnEllipse(ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// A const wrapper: m_ptr stays null, so this wrapper never frees ptr.
    /// </summary>
    internal unsafe OnEllipse(ON_Ellipse* ptr, Object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// A writable wrapper with no owner; handleDelete decides whether release frees ptr.
    /// </summary>
    internal unsafe OnEllipse(ON_Ellipse* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe OnEllipse(ON_Ellipse* ptr, bool handleDelete, Object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// After this call, release only clears the pointers and leaves the native object to its other
    /// holder.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    /// <summary>
    /// Passing null for ptr makes the wrapper read-only and stops release from freeing anything.
    /// </summary>
    internal unsafe void SetPointers(ON_Ellipse* cptr, ON_Ellipse* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    #endregion

    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(Object owner)
    {
      m_pOwnerObject = owner;
    }


    public unsafe IntPtr InternalPointer
    {
      get
      {
        // Returns the read pointer, so const wrappers still report an address.
        IntPtr rc = new IntPtr(m_cptr);
        return rc;
      }
    }

    ~OnEllipse()
    {
      Dispose(false);
    }

    /// <summary>
    /// Runs from Dispose(true). During shutdown the native object is left alone, but the pointers
    /// are still cleared, so a second call does nothing.
    /// </summary>
    private unsafe void ReleaseNative()
    {
      ON_Ellipse* pThis = m_ptr;
      if (pThis != null)
      {
        if( m_bDoDelete && !Module1.g_InShutDown)
        {
          Module1.fbi(pThis);
          Module1.delete(pThis,0x90);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The same as ReleaseNative but without GC.SuppressFinalize, since it already runs from the
    /// finalizer.
    /// </summary>
    private unsafe void ReleaseNativeFromFinalizer()
    {
      ON_Ellipse* pThis = m_ptr;
      if (pThis != null)
      {
        if( m_bDoDelete && !Module1.g_InShutDown)
        {
          Module1.fbi(pThis);
          Module1.delete(pThis,0x90);
        }
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }

    public static unsafe OnEllipse WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, Object owner)
    {
      // A zero pointer yields null instead of a wrapper.
      if (ptr == IntPtr.Zero) return null;
      // The const form drops doDelete, so the pointer is never freed through this
      // wrapper.
      if( isConst ) return new OnEllipse((ON_Ellipse*)ptr.ToPointer(), owner);
      else return new OnEllipse((ON_Ellipse*)ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// The const form here records no owner, so the caller must keep the native object alive.
    /// </summary>
    public static unsafe OnEllipse WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if( isConst ) return new OnEllipse((ON_Ellipse*)ptr.ToPointer(), null);
      else return new OnEllipse((ON_Ellipse*)ptr.ToPointer(), doDelete);
    }

    unsafe IOnPlane IOnEllipse.plane
    {
      get
      {
        // Reinterprets the ellipse pointer as a plane pointer and passes this wrapper as the
        // owner.
        OnPlane rc = new OnPlane((ON_Plane*)(m_cptr), this);
        return rc;
      }
    }

    public unsafe bool IsValid()
    {
      bool b = true;
      bool rc = (b == Module1.mep(m_cptr));
      // Keeps this object alive until the native call returns, so the finalizer cannot free m_cptr
      // during the call.
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool IsCircle()
    {
      bool b = true;
      bool rc = (b == Module1.meo(m_cptr));
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe double GetRadius(int axis)
    {
      double rc = Module1.men(m_cptr, axis);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe IOn3dPoint Center()
    {
      ON_3dPoint* pC  = Module1.mem(m_cptr);
      // Passes this ellipse as the owner alongside the native point pointer returned by
      // Module1.mem.
      On3dPoint rc = new On3dPoint(pC, this);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe IOn3dVector Normal()
    {
      ON_3dVector* pC  = Module1.mel(m_cptr);
      On3dVector rc = new On3dVector(pC, this);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe IOnPlane GetPlane()
    {
      ON_Plane* pC  = Module1.mek(m_cptr);
      OnPlane rc = new OnPlane(pC, this);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe double FocalDistance()
    {
      double rc = Module1.mej(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe bool GetFoci(ref On3dPoint F1, ref On3dPoint F2)
    {
      bool rc;
      // F1 and F2 are outputs; their writable m_ptr pointers are what Module1.mei receives.
      ON_3dPoint* p1  = F1.m_ptr;
      ON_3dPoint* p2  = F2.m_ptr;
      rc = Module1.mei(m_cptr, p1, p2);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe double EquationAt(IOn2dPoint arg1)
    {
      double rc;
      ON_2dPoint* pp = ((On2dPoint)arg1).m_cptr;
      rc = Module1.mec(m_cptr, pp);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int GetNurbForm(ref OnNurbsCurve arg1)
    {
      ON_NurbsCurve* p1 = arg1.m_ptr;
      // The result of Module1.mdy is cast to int and returned unchanged.
      int rc = (int)(Module1.mdy(m_cptr, p1));
      GC.KeepAlive(this);
      return rc;
    }

    [HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // true comes from the public Dispose; false comes from the finalizer.
      if (disposing)
      {
        ReleaseNative();
      }
      else
      {
        ReleaseNativeFromFinalizer();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

  }
}
