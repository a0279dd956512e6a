/*
 * Wraps a native space morph that is adopted rather than created here. Instances come from
 * WrapNativePointer or from internal constructors that take an existing pointer, either as owned
 * or as borrowed. The three query methods each read one setting through m_cptr, with GC.KeepAlive
 * holding the wrapper alive across each native call. Dispose routes to DeleteSelf on explicit
 * disposal and to FinalizeSelf otherwise.
 */
using MIROZO.OpenNURBS;
using System;

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnSpaceMorph : IOnSpaceMorph, IDisposable
  {
    /// <summary>
    /// Null for borrowed views, so only wrappers built with an owned pointer can release the native
    /// morph.
    /// </summary>
    internal unsafe ON_SpaceMorph* m_ptr;
    internal unsafe ON_SpaceMorph* m_cptr;
    internal Object m_pOwnerObject;
    internal bool m_bDoDelete;

    /// <summary>
    /// Leaves the pointers null and the delete flag false for a derived class to fill in through
    /// SetPointers.
    /// </summary>
    protected unsafe OnSpaceMorph(ValueType s)
    {
      this.m_ptr = (ON_SpaceMorph*) 0L;
      this.m_cptr = (ON_SpaceMorph*) 0L;
    }

    /// <summary>
    /// Borrowed const view that holds a reference to its owner and never takes delete
    /// responsibility.
    /// </summary>
    internal unsafe OnSpaceMorph(ON_SpaceMorph* ptr, Object owner)
    {
      this.m_cptr = ptr;
      this.m_ptr = (ON_SpaceMorph*) 0L;
      this.m_bDoDelete = false;
      this.m_pOwnerObject = owner;
    }

    internal unsafe OnSpaceMorph(ON_SpaceMorph* ptr, bool handleDelete)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = (Object) null;
    }

    internal unsafe OnSpaceMorph(ON_SpaceMorph* ptr, bool handleDelete, Object owner)
    {
      this.m_bDoDelete = handleDelete;
      this.m_ptr = ptr;
      this.m_cptr = ptr;
      this.m_pOwnerObject = owner;
    }

    /// <summary>
    /// After this call, the native morph is left for another holder to release.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      this.m_bDoDelete = false;
    }

    /// <summary>
    /// Sets the read pointer and the owned pointer separately; a null ptr makes this wrapper
    /// non-owning.
    /// </summary>
    internal unsafe void SetPointers(ON_SpaceMorph* cptr, ON_SpaceMorph* ptr)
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

    public static unsafe OnSpaceMorph WrapNativePointer(
      IntPtr ptr,
      bool isConst,
      bool doDelete,
      Object owner)
    {
      // A zero pointer yields null rather than an empty wrapper.
      if (ptr == IntPtr.Zero)
        return (OnSpaceMorph) null;
      // A const pointer ignores doDelete and is always wrapped as borrowed, never freed
      // here.
      return isConst ? new OnSpaceMorph((ON_SpaceMorph*) ptr.ToPointer(), owner) : new OnSpaceMorph((ON_SpaceMorph*) ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnSpaceMorph WrapNativePointer(
      IntPtr ptr,
      bool isConst,
      bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return (OnSpaceMorph) null;
      return isConst ? new OnSpaceMorph((ON_SpaceMorph*) ptr.ToPointer(), (Object) null) : new OnSpaceMorph((ON_SpaceMorph*) ptr.ToPointer(), doDelete, (Object) null);
    }

    public unsafe double Tolerance()
    {
      ON_SpaceMorph* cptr = this.m_cptr;
      // The value comes straight from the native accessor and is not cached on the managed side.
      double num = Module1.ON_SpaceMorph_Tolerance_double(cptr);
      GC.KeepAlive((Object) this);
      return num;
    }

    public unsafe bool QuickPreview()
    {
      ON_SpaceMorph* cptr = this.m_cptr;
      bool num = Module1.ON_SpaceMorph_QuickPreview_bool(cptr);
      GC.KeepAlive((Object) this);
      return num;
    }

    public unsafe bool PreserveStructure()
    {
      ON_SpaceMorph* cptr = this.m_cptr;
      bool num = Module1.ON_SpaceMorph_PreserveStructure_const(cptr);
      GC.KeepAlive((Object) this);
      return num;
    }

    /// <summary>
    /// true from Dispose selects DeleteSelf; false selects FinalizeSelf.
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
