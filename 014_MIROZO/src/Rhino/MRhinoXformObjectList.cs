#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using MIROZO.OpenNURBS;
using MIROZO.Rhino;
namespace MIROZO.Rhino
{
  /// <summary>
  /// Obsolete wrapper over a native list of objects being transformed, with the same own-or-borrow
  /// rules as the other wrappers here.
  /// </summary>
  [Obsolete("See Rhino.Collections.TransformObjectList for equivalent functionality")]
  public class MRhinoXformObjectList : IRhinoXformObjectList, IDisposable
  {
    #region members
    /// <summary>
    /// Only this pointer is freed, and it is null for const wrappers.
    /// </summary>
    internal unsafe CRhinoXformObjectList* m_ptr; // m_ptr is for ON_CLASS void* m_ptr
    /// <summary>
    /// Queries read through this pointer, which is also the one InternalPointer returns.
    /// </summary>
    internal unsafe CRhinoXformObjectList* ConstNativePointer; // ConstNativePointer is for const ON_CLASS void* m_ptr
    /// <summary>
    /// Keeps the owning managed object reachable while this wrapper lives.
    /// </summary>
    internal object m_pOwnerObject = null;
    /// <summary>
    /// Controls whether cleanup destructs and frees the native list.
    /// </summary>
    internal bool m_bDoDelete;
    #endregion
    #region constructors and destructors
    /// <summary> Default constructor. Makes an object that can be used to
    /// set modified values. Any values not explicitly set will get their default
    /// values.  </summary>
    public unsafe MRhinoXformObjectList()
    {
      // This constructor always creates and so owns the native list.
      m_bDoDelete = true;
      CRhinoXformObjectList* rh_obj = (CRhinoXformObjectList*) IntPtr.Zero;
      bool bInitialized = false;
      CRhinoXformObjectList* rh_ptr = (CRhinoXformObjectList*) IntPtr.Zero;
      try
      {
        // Allocates 96 bytes. The same size must be used by OperatorDelete here and in both
        // cleanup paths.
        rh_obj = (CRhinoXformObjectList*) NativeMethods.OperatorNew(96);
        if (rh_obj != null)
        {
          rh_ptr = CRhinoXformObjectList.Construct(rh_obj);
          bInitialized = true;
        }
        else rh_ptr = null;
      }
      finally
      {
        // Releases the raw block only if Construct did not complete.
        if (!bInitialized && (rh_obj != null))
        NativeMethods.OperatorDelete(rh_obj, 96);
      }

      // Both pointers stay null if the allocation returned null.
      m_ptr = rh_ptr;
      ConstNativePointer = rh_ptr;
      GC.KeepAlive(this);
    }
    /// <summary>For internal use. Use the GetTransformObjectList factory function.</summary>
    /// <param name="other"></param>
    public unsafe MRhinoXformObjectList(IRhinoXformObjectList other)
    {
      // Throws InvalidCastException if other is some other implementation of the interface. A null
      // other passes the cast and fails on the next dereference, before anything is allocated.
      MRhinoXformObjectList cs_other = (MRhinoXformObjectList)(other);
      m_bDoDelete = true;
      CRhinoXformObjectList* rh_obj = (CRhinoXformObjectList*) IntPtr.Zero;
      bool bInitialized = false;
      CRhinoXformObjectList* rh_ptr = (CRhinoXformObjectList*) IntPtr.Zero;
      try
      {
        // The source is read through its const pointer; other is not modified.
        CRhinoXformObjectList* other_ptr = cs_other.ConstNativePointer;
        rh_obj = (CRhinoXformObjectList*) NativeMethods.OperatorNew(96);
        if (rh_obj != null)
        {
          // Copy-constructs the new native list from other's native list into the fresh block.
          rh_ptr = CRhinoXformObjectList.Construct((CRhinoXformObjectList*)rh_obj,(CRhinoXformObjectList*)other_ptr);
          bInitialized = true;
        }
        else rh_ptr = null;
      }
      finally
      {
        // Frees the raw block if the copy construction did not complete.
        if (!bInitialized && (rh_obj != null))
        NativeMethods.OperatorDelete(rh_obj, 96);
      }

      m_ptr = rh_ptr;
      ConstNativePointer = rh_ptr;
      GC.KeepAlive(this);
    }
    /// <summary>
    /// For use by classes that need to inhert from this class because they are
    /// extending with a veneer of C# functionality - dont call this directly
    /// </summary>
    /// <param name="s"></param>
    protected unsafe MRhinoXformObjectList(ValueType s)
    {
      // Pointers are filled in later by a derived class through SetPointers.
      m_ptr = (CRhinoXformObjectList*) IntPtr.Zero;
      ConstNativePointer = (CRhinoXformObjectList*) IntPtr.Zero;
    }
    /// <summary>
    /// Use to wrap a const pointer in a managed class - don't try to delete it.
    /// </summary>
    /// <param name="ptr"></param>
    /// <param name="owner">
    /// Optional owner.  If non-null, then 'owner' will be checked to see if it 
    /// is managed.  If owner is being deleted, then 'this' will become invalid.
    /// </param>
    internal unsafe MRhinoXformObjectList(CRhinoXformObjectList* ptr, object owner)
    {
      // Borrowed const pointer: m_ptr stays null, so cleanup never frees it.
      ConstNativePointer = ptr;
      m_ptr = (CRhinoXformObjectList*) IntPtr.Zero;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Used by the WrapNativePointer(...) factory functions below.
    /// </summary>
    /// <param name="ptr"></param>
    /// <param name="handleDelete"></param>
    internal unsafe MRhinoXformObjectList(CRhinoXformObjectList*  ptr, bool handleDelete)
    {
      // With handleDelete true, this wrapper takes over freeing ptr.
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstNativePointer = ptr;
      m_pOwnerObject = null;
    }
    /// <summary>
    /// Used by the WrapNativePointer(...) factory functions below.
    /// </summary>
    /// <param name="ptr"></param>
    /// <param name="handleDelete"></param>
    /// <param name="owner"></param>
    internal unsafe MRhinoXformObjectList(CRhinoXformObjectList* ptr, bool handleDelete, object owner)
    {
      // Adds an owner reference on top of the ownership flag.
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstNativePointer = ptr;
      m_pOwnerObject = owner;
    }
    /// called externally when we should ignore the destructor
    internal virtual void ReleaseOwnership() { m_bDoDelete = false; }
    /// <summary>  internally used to update pointers as necessary </summary>
    internal unsafe void SetPointers(CRhinoXformObjectList* cptr, CRhinoXformObjectList* ptr)
    {
      // Only ptr is freed later; cptr serves reads.
      ConstNativePointer = cptr;
      m_ptr = ptr;
    }
    /// <summary>Call when the class you are creating is not supposed to
    /// be deleted from the heap</summary>
    /// <param name="on">if true the gabage collector will be told not to
    /// delete these objects off the heap</param>
    protected void SetDoDeleteFlag(bool on)
    {
      m_bDoDelete = on;
    }
    /// <summary>Call when the class you are creating should keep a pointer
    /// to a managed object. Doing this will keep the owning class
    /// around longer than it ordinarily would be.
    /// </summary>
    /// <param name="owner">The managed object that owns the native
    /// data owned by this class</param>
    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    #region for internal use only
    /// <summary> Return the actual underlying pointer for the unmanaged resource being wrapped by this object.
    /// Internal use only.</summary>
    public  unsafe IntPtr InternalPointer
    {
      get { return (IntPtr)(ConstNativePointer); } 
    }
 
    private unsafe void DestroyNative()
    {
      // clean up as best we can avoiding any external dependencies
      // such as HeapMgr or smart pointers
      CRhinoXformObjectList* rh_ptr = m_ptr; // only delete m_ptr, never ConstNativePointer
      // Skips the native free during shutdown, and when the list is borrowed or already released.
      if (rh_ptr != null && m_bDoDelete && !NativeMethods.g_InShutDown)
      {
        CRhinoXformObjectList* rh_tmp = rh_ptr;
        // Destructs before the raw free, and uses the same 96-byte size as the allocation.
        CRhinoXformObjectList.Destruct(rh_tmp);
        NativeMethods.OperatorDelete(rh_tmp, 96);
      }
      // Clearing the flag and both pointers makes repeated cleanup harmless.
      m_bDoDelete = false;
      m_ptr = (CRhinoXformObjectList*) IntPtr.Zero;
      ConstNativePointer = (CRhinoXformObjectList*) IntPtr.Zero;

      // No finalizer run is needed once the native list is freed.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Finalizer path: the same cleanup as DestroyNative without suppressing finalization.
    /// </summary>
    private unsafe void FinalizeNative()
    {
     // clean up as best we can avoiding any external dependencies
      // such as HeapMgr or smart pointers
      CRhinoXformObjectList* rh_ptr = m_ptr; // only delete m_ptr, never ConstNativePointer
      if (rh_ptr != null && m_bDoDelete && !NativeMethods.g_InShutDown)
      {
        CRhinoXformObjectList* rh_tmp = rh_ptr;
        CRhinoXformObjectList.Destruct(rh_tmp);
        NativeMethods.OperatorDelete(rh_tmp, 96);
      }
      m_bDoDelete = false;
      m_ptr = (CRhinoXformObjectList*) IntPtr.Zero;
      ConstNativePointer = (CRhinoXformObjectList*) IntPtr.Zero;

      GC.KeepAlive(this);
    }

    /// <summary>
    /// This static function will return the appropriate C# class
    /// given a pointer to a Rhino C++ class.
    /// </summary>
    /// <param name="ptr">Native pointer as a System.IntPtr</param>
    /// <param name="isConst">If the object pointed to by ptr is const, then this
    /// should be true. If non-const, then false.</param>
    /// <param name="doDelete">If true, then ptr will be deleted from the heap when
    /// the Garbage Collector collects this object.
    /// </param>
    /// <using owner='true'/>
    /// <returns></returns>
    public static unsafe MRhinoXformObjectList WrapNativePointer(
      IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      // A zero pointer yields null.
      if (ptr == IntPtr.Zero)
        return null;

      MRhinoXformObjectList rc = null;
      // Const wrappers ignore doDelete and never free the pointer.
      if (isConst)
        rc = new MRhinoXformObjectList((CRhinoXformObjectList*)ptr.ToPointer(), owner);
      else
        rc = new MRhinoXformObjectList((CRhinoXformObjectList*)ptr.ToPointer(),
          doDelete, owner);

      return rc;
    }
	
	
    /// <summary>
    /// This static function will return the appropriate C# class
    /// given a pointer to a Rhino C++ class.
    /// </summary>
    /// <param name="ptr">Native pointer as a System.IntPtr</param>
    /// <param name="isConst">If the object pointed to by ptr is const, then this
    /// should be true. If non-const, then false.</param>
    /// <param name="doDelete">If true, then ptr will be deleted from the heap when
    /// the Garbage Collector collects this object.
    /// </param>
    /// <returns></returns>
    public static unsafe MRhinoXformObjectList WrapNativePointer(
      IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;

      MRhinoXformObjectList rc = null;
      if (isConst)
        rc = new MRhinoXformObjectList((CRhinoXformObjectList*)ptr.ToPointer(), null);
      else
        rc = new MRhinoXformObjectList((CRhinoXformObjectList*)ptr.ToPointer(),
          doDelete);

      return rc;
    }
	

    #endregion
    #endregion
    #region methods
    // needed for interface compliance
    /// <returns>bool</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasPolysurfaces()
    {
      // After disposal ConstNativePointer is zero, and that zero is what native code receives.
      bool rc = CRhinoXformObjectList.HasPolysurfaces(ConstNativePointer);
      // Keeps this reachable until the native query returns.
      GC.KeepAlive(this);
      return rc;
    }
    // needed for interface compliance
    /// <returns>bool</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasSurfaces()
    {
      bool rc = CRhinoXformObjectList.HasSurfaces(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    // needed for interface compliance
    /// <returns>bool</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasBreps()
    {
      bool rc = CRhinoXformObjectList.HasBreps(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    #endregion
    #region overrides

    /// <summary>
    /// This function should be called by IDispose classes
    /// and not by finalize
    /// </summary>
    /// <param name="disposing"></param>
    [HandleProcessCorruptedStateExceptions] // Necessary to catch AccessViolationExceptions that result from disposing twice
    protected virtual void Dispose(bool disposing)
    {
      // true means an explicit Dispose; false means finalization.
      if (disposing){
        DestroyNative();
      } else {
        FinalizeNative();
      }
    }
    /// <summary>
    /// Call this to clean up memory. After this has been called the class
    /// can no longer be used.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion
  }
}

#pragma warning restore 1591
