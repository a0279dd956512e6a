/*
 * Wraps two native objects, a display pipeline material and a set of channel attributes, in
 * managed classes that hold raw pointers and decide whether to free them. Each wrapper keeps a
 * writable pointer m_ptr and a read pointer ConstNativePointer. Public constructors create a new
 * native object through UnsafeNativeMethods and own it. Internal constructors and
 * WrapNativePointer adopt an existing pointer, either read-only or with a caller-chosen delete
 * flag. Reads, equality and InternalPointer go through ConstNativePointer, while deletion goes
 * only through m_ptr. Both Dispose paths free the object when it is owned and then null both
 * pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
  [Obsolete( "See Rhino.Display.DisplayMaterial for equivalent functionality" )]
  public partial class MDisplayPipelineMaterial : IDisplayPipelineMaterial, IDisposable
  {
    #region members
    /// <summary>
    /// Writable pointer and the only one the dispose helpers delete through; it is null for const
    /// wrappers.
    /// </summary>
    internal unsafe CDisplayPipelineMaterial* m_ptr;
    /// <summary>
    /// Read pointer used by every getter, InternalPointer and equality; in owned wrappers it equals
    /// m_ptr.
    /// </summary>
    internal unsafe CDisplayPipelineMaterial* ConstNativePointer;
    /// <summary>
    /// Strong reference to whatever owns the native memory, so that object stays reachable as long
    /// as this wrapper is.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// When true, disposal calls the native delete, but only if m_ptr is also non-null.
    /// </summary>
    internal bool  m_bDoDelete;
    #endregion
    #region constructors and destructors
    /// <summary>
    /// Both arguments are cast to MDisplayAttributeMaterial, so another implementation throws
    /// InvalidCastException, and a null argument throws NullReferenceException when its field is
    /// read.
    /// </summary>
    public unsafe MDisplayPipelineMaterial(IDisplayAttributeMaterial arg1, IDisplayAttributeMaterial arg2 )
    {
      m_bDoDelete = true;
      CDisplayAttributeMaterial* pArg1 = default(CDisplayAttributeMaterial*);
      {
        pArg1 = ((MDisplayAttributeMaterial)arg1).nativeConstPointer;
      }
      CDisplayAttributeMaterial* pArg2 = default(CDisplayAttributeMaterial*);
      {
        pArg2 = ((MDisplayAttributeMaterial)arg2).nativeConstPointer;
      }
      m_ptr = UnsafeNativeMethods.CRhCmnDisplayPipelineMaterial_New2(pArg1, pArg2);
      ConstNativePointer = m_ptr;
      // Keeps this object reachable until the native call and both field stores have finished.
      GC.KeepAlive(this);
    }
    public unsafe MDisplayPipelineMaterial(IDisplayAttributeMaterial arg1)
    {
      m_bDoDelete = true;
      CDisplayAttributeMaterial* pArg1 = default(CDisplayAttributeMaterial*);
      {
        pArg1 = ((MDisplayAttributeMaterial)arg1).nativeConstPointer;
      }
      m_ptr = UnsafeNativeMethods.CRhCmnDisplayPipelineMaterial_New3(pArg1);
      ConstNativePointer = m_ptr;
      GC.KeepAlive(this);
    }
    public unsafe MDisplayPipelineMaterial(IOnMaterial arg1)
    {
      m_bDoDelete = true;
      ON_Material* pArg1 = default(ON_Material*);
      {
        pArg1 = ((OnMaterial)arg1).m_cptr;
      }
      m_ptr = UnsafeNativeMethods.CRhCmnDisplayPipelineMaterial_New4(pArg1);
      ConstNativePointer = m_ptr;
      GC.KeepAlive(this);
    }
    public unsafe MDisplayPipelineMaterial()
    {
      m_bDoDelete = true;
      m_ptr = UnsafeNativeMethods.CRhCmnDisplayPipelineMaterial_New();
      ConstNativePointer = m_ptr;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Copies from other's ConstNativePointer, so a const wrapper can be the source; the new native
    /// object belongs to this wrapper.
    /// </summary>
    public unsafe MDisplayPipelineMaterial(IDisplayPipelineMaterial other)
    {
      MDisplayPipelineMaterial p_other = (MDisplayPipelineMaterial)other;
      m_bDoDelete = true;
      m_ptr = UnsafeNativeMethods.CRhCmnDisplayPipelineMaterial_New5(p_other.ConstNativePointer);
      ConstNativePointer = m_ptr;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Leaves both pointers null and m_bDoDelete false, so a derived type must supply pointers
    /// later through SetPointers and SetDoDeleteFlag.
    /// </summary>
    protected unsafe MDisplayPipelineMaterial(System.ValueType s)
    {
      m_ptr = null;
      ConstNativePointer = null;
    }
    /// <summary>
    /// Because m_ptr stays null, this wrapper never deletes, even if SetDoDeleteFlag(true) is
    /// called later.
    /// </summary>
    internal unsafe MDisplayPipelineMaterial(CDisplayPipelineMaterial* ptr, object owner)
    {//const version
      ConstNativePointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    internal unsafe MDisplayPipelineMaterial(CDisplayPipelineMaterial* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstNativePointer = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe MDisplayPipelineMaterial(CDisplayPipelineMaterial* ptr, 
          bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstNativePointer = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Stops deletion, so the native object outlives this wrapper while both pointers stay usable.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    /// <summary>
    /// Sets the two pointers independently; passing null for ptr makes the wrapper read-only and
    /// non-deleting.
    /// </summary>
    internal unsafe void SetPointers(CDisplayPipelineMaterial* cptr, CDisplayPipelineMaterial* ptr)
    {
      ConstNativePointer = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Exposes the read pointer, which is IntPtr.Zero after Dispose.
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        IntPtr rc = new IntPtr((void*)ConstNativePointer);
        return rc;
      }
    }

    /// <summary>
    /// Path for Dispose(true): deletes only when m_ptr is non-null, owned and not in shutdown, then
    /// clears all state, so a second call deletes nothing.
    /// </summary>
    private unsafe void _DontUseThisName()
    {
      CDisplayPipelineMaterial* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
    CDisplayPipelineMaterial* p = ptr;
        UnsafeNativeMethods.CRhCmnDisplayPipelineMaterial_Delete(p);
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstNativePointer = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Same cleanup as _DontUseThisName, except that it does not suppress finalization.
    /// </summary>
    private unsafe void _DontUseThisName2()
    {
      CDisplayPipelineMaterial* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
    CDisplayPipelineMaterial* p = ptr;
        UnsafeNativeMethods.CRhCmnDisplayPipelineMaterial_Delete(p);
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstNativePointer = null;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// A zero pointer gives null. For example, isConst false with doDelete true gives a wrapper
    /// that deletes the object on Dispose.
    /// </summary>
    public static unsafe MDisplayPipelineMaterial WrapNativePointer(IntPtr ptr, 
          bool isConst, bool doDelete, object owner)
    {
      if (ptr==IntPtr.Zero)
        return null;
      unsafe{
        // When isConst is true, doDelete is ignored. The result never deletes the
        // object and keeps the owner reference.
        if (isConst)
          return new MDisplayPipelineMaterial((CDisplayPipelineMaterial*)ptr.ToPointer(), owner);
      }
      return new MDisplayPipelineMaterial((CDisplayPipelineMaterial*)ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Same as the overload above, but no owner reference is kept.
    /// </summary>
    public static unsafe MDisplayPipelineMaterial WrapNativePointer(IntPtr ptr, 
          bool isConst, bool doDelete)
    {
      if (ptr==IntPtr.Zero)
        return null;
      unsafe{
        if (isConst)
          return new MDisplayPipelineMaterial((CDisplayPipelineMaterial*)ptr.ToPointer(), null);
      }
      return new MDisplayPipelineMaterial((CDisplayPipelineMaterial*)ptr.ToPointer(), doDelete, null);
    }
    #endregion
    #region methods and functions
    /// <summary>
    /// Reads the first byte of the native object at ConstNativePointer; any nonzero value gives
    /// true.
    /// </summary>
    public unsafe bool m_bUseBackMaterial
    {
      get
      {
        CDisplayPipelineMaterial* pThis = ConstNativePointer;
        byte rc = (*(byte*)pThis);
        return rc != 0;
      }
    }
    /// <summary>
    /// Two nulls are equal and a single null is unequal; otherwise the native pointers are
    /// compared. An arg2 that is not an MDisplayPipelineMaterial throws InvalidCastException.
    /// </summary>
    public static unsafe bool operator==(MDisplayPipelineMaterial arg1,  IDisplayPipelineMaterial arg2 )
    {
      unsafe {
      if ((object)arg1 != null) {
        if (arg2 != null) {
          // Both sides use ConstNativePointer, so a wrapper made through the const constructor
          // can sit on either side.
          CDisplayPipelineMaterial* pArg1 = arg1.ConstNativePointer;
          CDisplayPipelineMaterial* p_other = ((MDisplayPipelineMaterial)arg2).ConstNativePointer;
          return UnsafeNativeMethods.CRhCmnDisplayPipelineMaterial__EqualEqual(pArg1, p_other);
        }
      }
      else if (arg2 == null)
      {
        return true;
      }
      }
      return false;
    }
    /// <summary>
    /// Defined as the negation of ==, so the two operators always agree, including for nulls.
    /// </summary>
    public static bool operator!=(MDisplayPipelineMaterial arg1,  IDisplayPipelineMaterial arg2 )
    {
      return !(arg1 == arg2);
    }
    #endregion

    #region IDisposable Members
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool A_0)
    {
      if (A_0)
        _DontUseThisName();
      else
        _DontUseThisName2();
    }
    ///<summary>
    ///Call Dispose when you are finished using the MDisplayPipelineMaterial. The
    ///Dispose method leaves the MDisplayPipelineMaterial in an unusable state. After
    ///calling Dispose, you must release all references to the
    ///MDisplayPipelineMaterial so the garbage collector can reclaim the memory that
    ///the MDisplayPipelineMaterial was occupying.</summary>
    public void Dispose()
    {
      // Runs the full cleanup and then suppresses finalization a second time, which does no harm.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion
  }
  [Obsolete]
  public partial class MChannelAttributes : IChannelAttributes, IDisposable
  {
    #region members
    /// <summary>
    /// Writable pointer that deletion uses; null for const wrappers.
    /// </summary>
    internal unsafe CChannelAttributes* m_ptr;
    /// <summary>
    /// Read pointer for the getters and InternalPointer; equal to m_ptr when owned.
    /// </summary>
    internal unsafe CChannelAttributes* ConstNativePointer;
    internal object m_pOwnerObject;
    /// <summary>
    /// When true, disposal deletes through m_ptr, provided it is non-null.
    /// </summary>
    internal bool  m_bDoDelete;
    #endregion
    #region constructors and destructors
    public unsafe MChannelAttributes()
    {
      m_bDoDelete = true;
      m_ptr = UnsafeNativeMethods.CRhCmnChannelAttributes_New();
      ConstNativePointer = m_ptr;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Casts to MChannelAttributes, so other implementations throw, and copies through the source's
    /// read pointer so a const source also works.
    /// </summary>
    public unsafe MChannelAttributes(IChannelAttributes other)
    {
      MChannelAttributes p_other = (MChannelAttributes)other;
      m_bDoDelete = true;
      m_ptr = UnsafeNativeMethods.CRhCmnChannelAttributes_New2(p_other.ConstNativePointer);
      ConstNativePointer = m_ptr;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Leaves everything null and non-owning for a derived type to set up later.
    /// </summary>
    protected unsafe MChannelAttributes(System.ValueType s)
    {
      m_ptr = null;
      ConstNativePointer = null;
    }
    /// <summary>
    /// m_ptr stays null, so no later change to the delete flag can cause a delete.
    /// </summary>
    internal unsafe MChannelAttributes(CChannelAttributes* ptr, object owner)
    {//const version
      ConstNativePointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    internal unsafe MChannelAttributes(CChannelAttributes* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstNativePointer = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe MChannelAttributes(CChannelAttributes* ptr, 
          bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstNativePointer = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Hands the native object back to whoever else frees it; reads still work.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    internal unsafe void SetPointers(CChannelAttributes* cptr, CChannelAttributes* ptr)
    {
      ConstNativePointer = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }

    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }

    public unsafe IntPtr InternalPointer
    {
      get
      {
        IntPtr rc = new IntPtr((void*)ConstNativePointer);
        return rc;
      }
    }

    /// <summary>
    /// Deletes only an owned, writable pointer outside shutdown, then nulls both pointers, so
    /// repeated calls are harmless.
    /// </summary>
    private unsafe void _DontUseThisName()
    {
      CChannelAttributes* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
    CChannelAttributes* p = ptr;
        UnsafeNativeMethods.CRhCmnChannelAttributes_Delete(p);
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstNativePointer = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Same as _DontUseThisName, but without suppressing finalization.
    /// </summary>
    private unsafe void _DontUseThisName2()
    {
      CChannelAttributes* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
    CChannelAttributes* p = ptr;
        UnsafeNativeMethods.CRhCmnChannelAttributes_Delete(p);
      }
      m_bDoDelete = false;
      m_ptr = null;
      ConstNativePointer = null;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// A zero pointer gives null; isConst true yields a read-only wrapper that keeps owner.
    /// </summary>
    public static unsafe MChannelAttributes WrapNativePointer(IntPtr ptr, 
          bool isConst, bool doDelete, object owner)
    {
      if (ptr==IntPtr.Zero)
        return null;
      unsafe{
        // With isConst true, doDelete is ignored, and the wrapper never deletes the
        // object.
        if (isConst)
          return new MChannelAttributes((CChannelAttributes*)ptr.ToPointer(), owner);
      }
      return new MChannelAttributes((CChannelAttributes*)ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Same as the overload above, with no owner kept.
    /// </summary>
    public static unsafe MChannelAttributes WrapNativePointer(IntPtr ptr, 
          bool isConst, bool doDelete)
    {
      if (ptr==IntPtr.Zero)
        return null;
      unsafe{
        if (isConst)
          return new MChannelAttributes((CChannelAttributes*)ptr.ToPointer(), null);
      }
      return new MChannelAttributes((CChannelAttributes*)ptr.ToPointer(), doDelete, null);
    }
    #endregion
    #region methods and functions
    /// <summary>
    /// Reads the first four bytes of the native object as an int and reinterprets them as unsigned,
    /// so for example -1 becomes 4294967295.
    /// </summary>
    public unsafe uint m_nActiveChannel
    {
      get
      {
        CChannelAttributes* pThis = ConstNativePointer;
        int rc = (*(int*)pThis);
        return (uint)rc;
      }
    }
    public MIROZO.UI.IRhinoUiDib m_pBgBitmap
    {
      get
      {
        MIROZO.UI.IRhinoUiDib rc = null;
        return rc;
      }
      set
      {
      }
    }
    #endregion
    #region IDisposable Members
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool A_0)
    {
      // True means an explicit Dispose call, which also suppresses finalization.
      if (A_0)
        _DontUseThisName();
      else
        _DontUseThisName2();
    }
    ///<summary>
    ///Call Dispose when you are finished using the MChannelAttributes. The Dispose
    ///method leaves the MChannelAttributes in an unusable state. After calling
    ///Dispose, you must release all references to the MChannelAttributes so the
    ///garbage collector can reclaim the memory that the MChannelAttributes was
    ///occupying.</summary>
    public void Dispose()
    {
      // Runs the full cleanup and then suppresses finalization again.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion
  }
}
