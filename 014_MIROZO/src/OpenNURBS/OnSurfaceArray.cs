using System;
using System.Collections;
using System.Runtime.ExceptionServices;
using System.Security;

using Rhino.Runtime.InteropWrappers;
#pragma warning disable 1591
namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Do not use. Deprecated.
  /// </summary>
  [Obsolete]
  public partial class OnSurfaceArray :
    IOnSurfaceArray, IDisposable
  {
    /// <summary>
    /// Placeholder constructor for derived wrappers: both pointers start null, so no native array
    /// is bound until SetPointers is called.
    /// </summary>
    protected unsafe OnSurfaceArray(ValueType s)
    {
      m_ptr = null;
      NativeConstPointer = null;
    }

    internal unsafe ON_SurfaceArray* m_ptr;
    internal unsafe ON_SurfaceArray* NativeConstPointer;
    internal object m_pOwnerObject;
    internal bool m_bDoDelete;
    /// <summary>
    /// Const wrapper over an array owned elsewhere: m_ptr stays null, so only read-only access
    /// works, and the wrapper never deletes the array. Holding the owner keeps that object alive as
    /// long as this wrapper.
    /// </summary>
    internal unsafe OnSurfaceArray(ON_SurfaceArray* ptr, object owner)
    {
      NativeConstPointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Const and mutable pointers are the same here. When handleDelete is true, this wrapper takes
    /// responsibility for deleting the native array.
    /// </summary>
    internal unsafe OnSurfaceArray(ON_SurfaceArray* ptr, bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      NativeConstPointer = ptr;
      m_pOwnerObject = null;
    }
    internal unsafe OnSurfaceArray(ON_SurfaceArray* ptr, bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      NativeConstPointer = ptr;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// After this call the wrapper no longer deletes the native array. Both pointers are kept, so
    /// it can still be read and modified.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }
    /// <summary>
    /// The two pointers are set separately. Passing a null ptr with a non-null cptr gives a
    /// read-only wrapper.
    /// </summary>
    internal unsafe void SetPointers(ON_SurfaceArray* cptr, ON_SurfaceArray* ptr)
    {
      NativeConstPointer = cptr;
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
    /// Exposes the const pointer, so this is nonzero even for read-only wrappers.
    /// </summary>
    public unsafe IntPtr InternalPointer
      {
        get
        {
          var rc = new System.IntPtr(NativeConstPointer);
          return rc;
        }
      }

    /// <summary>
    /// A zero pointer yields null, not an empty wrapper. When isConst is true, doDelete
    /// is ignored and the wrapper never deletes.
    /// </summary>
    public static unsafe OnSurfaceArray WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      if (ptr == System.IntPtr.Zero) return null;
      return isConst
               ? new OnSurfaceArray((ON_SurfaceArray*)ptr.ToPointer(), owner)
               : new OnSurfaceArray((ON_SurfaceArray*)ptr.ToPointer(), doDelete, owner);
    }
    
    /// <summary>
    /// Same as the overload above but with no owner reference, so nothing outside keeps the native
    /// array alive.
    /// </summary>
    public static unsafe OnSurfaceArray WrapNativePointer(IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == System.IntPtr.Zero) return null;
      return isConst
               ? new OnSurfaceArray((ON_SurfaceArray*)ptr.ToPointer(), null)
               : new OnSurfaceArray((ON_SurfaceArray*)ptr.ToPointer(),doDelete, null);
    }

    /// <summary>
    /// Number of array elements that are in use. [0, Count()-1] elements can have valid values.
    /// </summary>
    public unsafe int m_count
      {
        get
        {
          // Reads through the const pointer, so this works for both const and mutable wrappers.
          var rc = Module1.ezx((SurfaceArrayHeader*) NativeConstPointer);
          GC.KeepAlive(this);   // pointers may go out of scope
          return rc;
        }
      }

    /// <summary>
    /// Capacity of array that has valid values.
    /// </summary>
    public unsafe int m_capacity
      {
        get
        {
          var rc = Module1.ezw((SurfaceArrayHeader*)NativeConstPointer);
          GC.KeepAlive(this);   // pointers may go out of scope
          return rc;
        }
      }

    /// <summary>
    /// Number of array elements that are in use. [0, Count()-1] elements can have valid values.
    /// </summary>
    public unsafe int Count()
    {
      var rc = Module1.ezx((SurfaceArrayHeader*)NativeConstPointer);
      GC.KeepAlive(this);   // pointers may go out of scope
      return rc;
    }
    /// <summary>
    /// Capacity of array that has valid values.
    /// </summary>
    public unsafe int Capacity()
    {
      var rc = Module1.ezw((SurfaceArrayHeader*)NativeConstPointer);
      GC.KeepAlive(this);   // pointers may go out of scope
      return rc;
    }

    /// <summary>
    /// Memory size of this object, excluded object pointed to by elements of the array
    /// </summary>
    public unsafe uint SizeOfArray()
    {
      // Counts only the array storage itself, not the surfaces its elements point to.
      var rc =  Module1.ezu((SurfaceArrayHeader*)NativeConstPointer);
      GC.KeepAlive(this);   // pointers may go out of scope
      return rc;
    }

    public virtual IEnumerator GetEnumerator()
    {
      return new SurfaceArrayEnumerator(this);
    }
    /// <summary>
    /// Lets native access faults during teardown be caught here instead of being left unhandled.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool A_0)
    {
      // A_0 is true for an explicit Dispose and false when called from the finalizer. Each case
      // takes its own cleanup path.
      if (A_0)
      {
        pje();
        return;
      }
      
      pjf();
    }
    public void Dispose()
    {
      // Cleanup has already run, so the finalizer is skipped.
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
