/*
 * Wraps a native arrowhead and, unlike the annotation wrappers, manages that object's lifetime
 * itself. The public constructors allocate a native arrowhead and own it, while the internal ones
 * adopt an existing pointer with or without the right to delete it. Deletion happens only through
 * m_ptr, only when m_bDoDelete is set, and never while NativeMethods.g_InShutDown is true. Both
 * Dispose paths then clear the pointers and the flag, so a second disposal does nothing.
 */
#define RHINO_SDK
#define MONO_COMPATIBLE

using System;
using System.Runtime.InteropServices;


namespace MIROZO.Rhino
{
  [Obsolete]
  public class MRhinoArrowhead: IRhinoArrowhead, IDisposable
  {
    /// <summary>
    /// Mutable pointer and the one used for deletion. It stays null for const wraps, so those never
    /// delete.
    /// </summary>
    internal unsafe CRhinoArrowhead* m_ptr;
    internal unsafe CRhinoArrowhead* m_cptr;
    /// <summary>
    /// Owner reference kept alongside the pointer.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// True when disposal may delete the native arrowhead.
    /// </summary>
    internal bool m_bDoDelete;

    /// <summary>
    /// Allocates a fresh native arrowhead that this wrapper owns.
    /// </summary>
    public unsafe MRhinoArrowhead()
    {
      m_bDoDelete = true;
      CRhinoArrowhead* ptrThis = NativeMethods.MRhinoArrowhead_New();
      m_ptr = ptrThis;
      m_cptr = ptrThis;
      // ON_PS_END_POP_WRAP_TEMPLATE_WITH_POINTER_NO_INSTANCE    
    }

    public unsafe MRhinoArrowhead(IRhinoArrowhead other)
    {
      // Needs the concrete MRhinoArrowhead type, otherwise the cast throws. The copy is made from
      // the other wrapper's read pointer.
      MRhinoArrowhead cast_other = (MRhinoArrowhead) other;
      m_bDoDelete = true;
      CRhinoArrowhead* ptrThis = NativeMethods.MRhinoArrowhead_New1(cast_other.m_cptr);
      m_ptr = ptrThis;
      m_cptr = ptrThis;

      // ON_PS_END_POP_WRAP_TEMPLATE_WITH_POINTER_NO_INSTANCE    
    }

    /// <summary>
    /// Leaves both pointers null and m_bDoDelete at its default of false.
    /// </summary>
    protected unsafe MRhinoArrowhead(System.ValueType s)
    {
      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Const wrap: read pointer only, never deletes.
    /// </summary>
    internal unsafe MRhinoArrowhead(CRhinoArrowhead* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    internal unsafe MRhinoArrowhead(CRhinoArrowhead* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    internal unsafe MRhinoArrowhead(CRhinoArrowhead* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this call disposal forgets the pointer without deleting it.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    internal unsafe void SetPointers(CRhinoArrowhead* cptr, CRhinoArrowhead* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Returns IntPtr.Zero once the wrapper is disposed, because m_cptr is cleared then.
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        return new IntPtr(m_cptr);
      }
    }

    /// <summary>
    /// Explicit-disposal path. It deletes when allowed, resets state and suppresses finalization.
    /// </summary>
    private unsafe void DeleteThisHelper()
    {
      CRhinoArrowhead* ptrThis = m_ptr;
      if (null != ptrThis && m_bDoDelete && !NativeMethods.g_InShutDown)
      {
        NativeMethods.MRhinoArrowhead_ExtDeleteThis(ptrThis);
      }

      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Same release as DeleteThisHelper, without suppressing finalization.
    /// </summary>
    private unsafe void FinalizerHelper()
    {
      CRhinoArrowhead* ptrThis = m_ptr;
      if (null != ptrThis && m_bDoDelete && !NativeMethods.g_InShutDown)
      {
        NativeMethods.MRhinoArrowhead_ExtDeleteThis(ptrThis);
      }

      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
    }

    // ON_PS_AX_CREATE_WRAP_TEMPLATE_NO_INSTANCE_POINTER
    public static unsafe MRhinoArrowhead WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero)
        return null;

      // The const path ignores doDelete: the wrapper never deletes.
      if (isConst)
        return new MRhinoArrowhead((CRhinoArrowhead*)ptr.ToPointer(),owner);

      return new MRhinoArrowhead((CRhinoArrowhead*)ptr.ToPointer(), doDelete, owner);
    }

    // ON_PS_AX_CREATE_WRAP_TEMPLATE_NO_INSTANCE_POINTER
    public static unsafe MRhinoArrowhead WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;

      if (isConst)
        return new MRhinoArrowhead((CRhinoArrowhead*)ptr.ToPointer(),null);

      return new MRhinoArrowhead((CRhinoArrowhead*)ptr.ToPointer(), doDelete, null );
    }


#region IRhinoArrowhead Members

    /// <summary>
    /// Reinterprets the arrowhead's own read pointer as a 2d point pointer and wraps it, with this
    /// object as owner.
    /// </summary>
    unsafe MIROZO.OpenNURBS.IOn2dPoint IRhinoArrowhead.m_point
    {
      get
      {
        return new MIROZO.OpenNURBS.On2dPoint((ON_2dPoint*)m_cptr, this);
      }
    }

    public unsafe int DisplayPointsWCS(ref MIROZO.OpenNURBS.On3dPointArray p3array)
    {
      ON_3dPointArray* ptr_p3array = p3array.m_ptr;
      // Fills the given array through its native pointer and returns the native int result.
      return NativeMethods.MRhinoArrowhead_DisplayPointsWCS(m_cptr, ptr_p3array);
    }

    public unsafe int DisplayPointsECS(ref MIROZO.OpenNURBS.On2dPointArray p2array)
    {
      ON_2dPointArray* ptr_p2array = p2array.m_ptr;
      return NativeMethods.MRhinoArrowhead_DisplayPointsECS(m_cptr, ptr_p2array);
    }
#endregion


    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // true takes the explicit-disposal path, false the finalizer path.
      if (A_0)
      {
        DeleteThisHelper();
      }
      else
      {
        FinalizerHelper();
      }
    }

    public void Dispose()
    {
      // DeleteThisHelper already suppresses finalization, so this second call has no further
      // effect.
      Dispose(true);
      GC.SuppressFinalize(this);
    }



    // ON_PS_END_TEMPLATE_ALL
  };
  // end of class MRhinoArrowhead
}
