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
  /// Obsolete wrapper over a native fairing-arguments object. It either owns its native block
  /// (created here or handed over with doDelete) or borrows a const pointer that it never frees.
  /// </summary>
  [Obsolete]
  public partial class MArgsRhinoFair : IArgsRhinoFair, IDisposable
  {
    #region members
    /// <summary>
    /// Only this pointer is ever freed. It stays null for const wrappers, so DestroyNative and
    /// FinalizeNative leave borrowed memory alone.
    /// </summary>
    internal unsafe CArgsRhinoFair* m_ptr; // m_ptr is for ON_CLASS void* m_ptr
    /// <summary>
    /// Every getter reads through this pointer. It holds the same address as m_ptr for owned
    /// objects, and it is the only pointer set for const wrappers.
    /// </summary>
    internal unsafe CArgsRhinoFair* ConstNativePointer; // ConstNativePointer is for const ON_CLASS void* m_ptr
    /// <summary>
    /// Holding the owner here keeps it reachable for as long as this wrapper is, so the owner's
    /// native data outlives the borrowed pointer.
    /// </summary>
    internal object m_pOwnerObject = null;
    /// <summary>
    /// When true, disposal or finalization runs the native destructor and frees the block; when
    /// false, the pointer is only forgotten.
    /// </summary>
    internal bool m_bDoDelete;
    #endregion
    #region constructors and destructors
    /// <summary> Default constructor. Makes an object that can be used to
    /// set modified values. Any values not explicitly set will get their default
    /// values.  </summary>
    public unsafe MArgsRhinoFair()
    {
      // Set before allocating because this constructor always creates the native object itself and
      // so owns it.
      m_bDoDelete = true;
      CArgsRhinoFair* rh_obj = (CArgsRhinoFair*) IntPtr.Zero;
      bool bInitialized = false;
      CArgsRhinoFair* rh_ptr = (CArgsRhinoFair*) IntPtr.Zero;
      try
      {
        // Raw allocation of 40 bytes for the native object. The same 40 is passed to
        // OperatorDelete in the finally block and in both cleanup paths, so all of them must
        // change together.
        rh_obj = (CArgsRhinoFair*) NativeMethods.OperatorNew(40);
        if (rh_obj != null)
        {
          rh_ptr = CArgsRhinoFair.Construct(rh_obj);
          bInitialized = true;
        }
        else rh_ptr = null;
      }
      finally
      {
        // Frees the raw block only when Construct did not finish, for example when it threw. Once
        // construction succeeds, the block belongs to m_ptr.
        if (!bInitialized && (rh_obj != null))
        NativeMethods.OperatorDelete(rh_obj, 40);
      }

      // If OperatorNew returned null, both pointers stay null and the getters pass null to native
      // code.
      m_ptr = rh_ptr;
      ConstNativePointer = rh_ptr;
      // Keeps this object reachable until its pointers are stored, so a finalizer cannot run on a
      // half-built wrapper.
      GC.KeepAlive(this);
    }
    /// <summary>
    /// For use by classes that need to inhert from this class because they are
    /// extending with a veneer of C# functionality - dont call this directly
    /// </summary>
    /// <param name="s"></param>
    protected unsafe MArgsRhinoFair(ValueType s)
    {
      // Derived wrappers supply their pointers later through SetPointers. m_bDoDelete keeps its
      // default of false here.
      m_ptr = (CArgsRhinoFair*) IntPtr.Zero;
      ConstNativePointer = (CArgsRhinoFair*) IntPtr.Zero;
    }
    /// <summary>
    /// Use to wrap a const pointer in a managed class - don't try to delete it.
    /// </summary>
    /// <param name="ptr"></param>
    /// <param name="owner">
    /// Optional owner.  If non-null, then 'owner' will be checked to see if it 
    /// is managed.  If owner is being deleted, then 'this' will become invalid.
    /// </param>
    internal unsafe MArgsRhinoFair(CArgsRhinoFair* ptr, object owner)
    {
      // Const wrapper: m_ptr stays null and m_bDoDelete is false, so this object never deletes the
      // pointer.
      ConstNativePointer = ptr;
      m_ptr = (CArgsRhinoFair*) IntPtr.Zero;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }
    /// <summary>
    /// Used by the WrapNativePointer(...) factory functions below.
    /// </summary>
    /// <param name="ptr"></param>
    /// <param name="handleDelete"></param>
    internal unsafe MArgsRhinoFair(CArgsRhinoFair*  ptr, bool handleDelete)
    {
      // handleDelete decides whether disposing this wrapper frees the native object.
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
    internal unsafe MArgsRhinoFair(CArgsRhinoFair* ptr, bool handleDelete, object owner)
    {
      // Same as the two-argument form, but it also keeps the owner reachable while this wrapper
      // lives.
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      ConstNativePointer = ptr;
      m_pOwnerObject = owner;
    }
    /// called externally when we should ignore the destructor
    internal virtual void ReleaseOwnership() { m_bDoDelete = false; }
    /// <summary>  internally used to update pointers as necessary </summary>
    internal unsafe void SetPointers(CArgsRhinoFair* cptr, CArgsRhinoFair* ptr)
    {
      // The two pointers may differ. Only ptr is ever freed; cptr is used for reads.
      ConstNativePointer = cptr;
      m_ptr = ptr;
    }
    /// <summary>Call when the class you are creating is not supposed to
    /// be deleted from the heap</summary>
    /// <param name="on">if true the gabage collector will be told not to
    /// delete these objects off the heap</param>
    protected void SetDoDeleteFlag(bool on)
    {
      // Writes the flag exactly as given: true lets cleanup free the native object, and false
      // leaves it in place.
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
      // Gives the const pointer, which is zero after disposal or if allocation failed.
      get { return (IntPtr)(ConstNativePointer); } 
    }
 
    private unsafe void DestroyNative()
    {
      // clean up as best we can avoiding any external dependencies
      // such as HeapMgr or smart pointers
      CArgsRhinoFair* rh_ptr = m_ptr; // only delete m_ptr, never ConstNativePointer
      // Nothing is freed during shutdown; only the fields are cleared. A null m_ptr (const or
      // already disposed) also skips the delete.
      if (rh_ptr != null && m_bDoDelete && !NativeMethods.g_InShutDown)
      {
        CArgsRhinoFair* rh_tmp = rh_ptr;
        // The destructor runs first, then the raw free with the same size used at allocation, in
        // the reverse order of construction.
        CArgsRhinoFair.Destruct(rh_tmp);
        NativeMethods.OperatorDelete(rh_tmp, 40);
      }
      // Clearing the flag and both pointers makes any later call a no-op.
      m_bDoDelete = false;
      m_ptr = (CArgsRhinoFair*) IntPtr.Zero;
      ConstNativePointer = (CArgsRhinoFair*) IntPtr.Zero;

      // The native object is gone, so the finalizer has nothing left to do.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Finalizer path: the same cleanup as DestroyNative but without SuppressFinalize, since this
    /// runs from finalization.
    /// </summary>
    private unsafe void FinalizeNative()
    {
     // clean up as best we can avoiding any external dependencies
      // such as HeapMgr or smart pointers
      CArgsRhinoFair* rh_ptr = m_ptr; // only delete m_ptr, never ConstNativePointer
      if (rh_ptr != null && m_bDoDelete && !NativeMethods.g_InShutDown)
      {
        CArgsRhinoFair* rh_tmp = rh_ptr;
        CArgsRhinoFair.Destruct(rh_tmp);
        NativeMethods.OperatorDelete(rh_tmp, 40);
      }
      m_bDoDelete = false;
      m_ptr = (CArgsRhinoFair*) IntPtr.Zero;
      ConstNativePointer = (CArgsRhinoFair*) IntPtr.Zero;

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
    public static unsafe MArgsRhinoFair WrapNativePointer(
      IntPtr ptr, bool isConst, bool doDelete, object owner)
    {
      // A zero pointer yields null rather than a wrapper around nothing.
      if (ptr == IntPtr.Zero)
        return null;

      MArgsRhinoFair rc = null;
      // In the const case doDelete is ignored, so the wrapper only borrows the pointer.
      if (isConst)
        rc = new MArgsRhinoFair((CArgsRhinoFair*)ptr.ToPointer(), owner);
      else
        rc = new MArgsRhinoFair((CArgsRhinoFair*)ptr.ToPointer(),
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
    public static unsafe MArgsRhinoFair WrapNativePointer(
      IntPtr ptr, bool isConst, bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;

      MArgsRhinoFair rc = null;
      if (isConst)
        rc = new MArgsRhinoFair((CArgsRhinoFair*)ptr.ToPointer(), null);
      else
        rc = new MArgsRhinoFair((CArgsRhinoFair*)ptr.ToPointer(),
          doDelete);

      return rc;
    }
	

    #endregion
    #endregion
    #region methods
    // needed for interface compliance
    /// <returns>double</returns>
    public unsafe double Tolerance()
    {
      // Reads through the const pointer; after Dispose this passes a zero pointer to native code.
      double rc = CArgsRhinoFair.GetTolerance(ConstNativePointer);
      // Keeps this reachable until the native call returns, so finalization cannot free the object
      // mid-call.
      GC.KeepAlive(this);
      return rc;
    }
    // needed for interface compliance
    /// <returns>double</returns>
    public unsafe double AngleTolerance()
    {
      double rc = CArgsRhinoFair.GetAngleTolerance(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    // needed for interface compliance
    /// <returns>int</returns>
    public unsafe int ClampStart()
    {
      int rc = CArgsRhinoFair.GetClampStart(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    // needed for interface compliance
    /// <returns>int</returns>
    public unsafe int ClampEnd()
    {
      int rc = CArgsRhinoFair.GetClampEnd(ConstNativePointer);
      GC.KeepAlive(this);
      return rc;
    }
    // needed for interface compliance
    /// <returns>int</returns>
    public unsafe int IterationCount()
    {
      int rc = CArgsRhinoFair.GetIterationCount(ConstNativePointer);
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
      // true comes from Dispose() and suppresses finalization; false is the finalizer path.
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
      // Cleanup runs once; a second Dispose finds null pointers and does nothing.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion
	
  }
}

#pragma warning restore 1591
