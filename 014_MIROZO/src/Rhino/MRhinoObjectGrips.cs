/*
 * Wraps a native CRhinoObjectGrips through IRhinoObjectGrips with the same ownership scheme as the
 * other wrappers: m_cptr for reads, m_ptr set only when the wrapper may free, and m_pOwnerObject
 * keeping an owner reachable. The shorter SelectGrips overloads fill in true for each omitted flag
 * and all end in the three-argument overload. HasGripsSelected() forwards false to its
 * one-argument form. Dragging reads native state and needs no instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using Rhino;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.Runtime.InteropWrappers;

using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
  [Obsolete]
  public unsafe partial class MRhinoObjectGrips : IRhinoObjectGrips,IDisposable
  {
    internal CRhinoObjectGrips* m_ptr;
    internal CRhinoObjectGrips* m_cptr;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;

    public delegate void TurnOnGripsHandler(MRhinoObject obj);
    /// <summary>
    /// Pointers start null and m_bDoDelete false, so SetPointers must follow before use.
    /// </summary>
    protected MRhinoObjectGrips (System.ValueType s)
    {

      m_ptr = null;
      m_cptr = null;
    }

    /// <summary>
    /// Const view: with m_ptr null, this wrapper is never the one to free the block.
    /// </summary>
    internal MRhinoObjectGrips(CRhinoObjectGrips* ptr, object owner)
    {
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    internal MRhinoObjectGrips(CRhinoObjectGrips* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = (CRhinoObjectGrips*)ptr;
      m_cptr = (CRhinoObjectGrips*)ptr;
      m_pOwnerObject = null;
    }
    internal MRhinoObjectGrips(CRhinoObjectGrips* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = (CRhinoObjectGrips*)ptr;
      m_cptr = (CRhinoObjectGrips*)ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this, Dispose will not free the block.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }

    internal void SetPointers( CRhinoObjectGrips* cptr, CRhinoObjectGrips* ptr)
    {
      m_cptr=cptr;
      m_ptr=ptr;
    }

    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    public IntPtr InternalPointer { get { return new IntPtr(m_cptr); } }
    /// <summary>
    /// With isConst true, doDelete has no effect.
    /// </summary>
    public static MRhinoObjectGrips WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, Object owner)
    {
      // A zero pointer gives null. Const wrappers ignore doDelete.
      if (ptr == IntPtr.Zero) return null;
      if( isConst)
        return new MRhinoObjectGrips( (CRhinoObjectGrips*)ptr, owner);

      return new MRhinoObjectGrips( (CRhinoObjectGrips*)ptr, doDelete, owner);
    }
    public static MRhinoObjectGrips WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      if( isConst)
        return new MRhinoObjectGrips( (CRhinoObjectGrips*)ptr, null);

      return new MRhinoObjectGrips( (CRhinoObjectGrips*)ptr, doDelete, null);
    }

    /// <summary>
    /// Each shorter overload passes true for every missing argument; for example,
    /// SelectGrips(false) becomes SelectGrips(false, true, true).
    /// </summary>
    public void SelectGrips()
    {
      SelectGrips(true, true, true);
    }

    public void SelectGrips([MarshalAs(UnmanagedType.U1)] bool bSelect)
    {
      SelectGrips(bSelect, true, true);
    }

    public void SelectGrips([MarshalAs(UnmanagedType.U1)] bool bSelect, [MarshalAs(UnmanagedType.U1)] bool bSynchHighlight)
    {
      SelectGrips(bSelect, bSynchHighlight, true);
    }

    /// <summary>
    /// Virtual, so a subclass can change the parameterless form; the base version asks
    /// HasGripsSelected(false).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool HasGripsSelected()
    {
      return HasGripsSelected(false);
    }

    /// <summary>
    /// Static, because it reads native drag state rather than this wrapper's block, so there is no
    /// instance to keep alive.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool Dragging()
    {
      bool rc = UnsafeNativeMethods.MRhinoObjectGrips_g_bDragging();
      return rc;
    }
    [HandleProcessCorruptedStateExceptions]
    virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0)
      {
        puf();
      }
      else
      {
        pug();
      }

    }
    /// <summary>
    /// Finalization is suppressed after the explicit dispose, so no second teardown follows.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
