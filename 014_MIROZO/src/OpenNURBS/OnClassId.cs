using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  /// <summary>
  /// Used for class identification and casting.
  ///
  /// A class based on ON_ClassId manages 4 pieces of indentifiy information.
  /// </summary>
  [System.Obsolete("ClassId was used for casting operations. You should be able to do all casting in RhinoCommon using standard casting operations in .NET")]
  public partial class OnClassId : IOnClassId, IDisposable
  {
    /// <summary>
    /// for non-const objects
    /// </summary>
    internal unsafe ON_ClassId* m_ptr;
    /// <summary>
    /// for const objects
    /// </summary>
    internal unsafe ON_ClassId* m_cptr;
    /// <summary>
    /// m_ptr and m_cptr are pointers to native objects and users may choose not to dispose this object
    /// if they own the parent object. AutoDelete objects are the child of a native object and disposed
    /// when their parent object is deleted. A list of child objects is maintainted at all times and this
    /// owner reference can be used to determine if this object is an AutoDelete object or not.
    /// This value will be null for non-AutoDelete object.
    /// </summary>
    internal object m_pOwnerObject;
    /// <summary>
    /// Indicates that the native pointer should be deleted when this object is destroyed
    /// </summary>
    internal bool m_bDoDelete;

    /// <summary>
    /// ctor for non-const data
    /// </summary>
    /// <param name="ptr"></param>
    /// <param name="handleDelete"></param>
    internal unsafe OnClassId(ON_ClassId* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete )
    {
      // Both pointers share one address; m_ptr allows mutation and deletion, m_cptr is used by
      // every query.
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    /// <summary>
    /// ctor for non-const data
    /// </summary>
    /// <param name="ptr"></param>
    /// <param name="handleDelete"></param>
    /// <param name="owner"></param>
    internal unsafe OnClassId(ON_ClassId* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner )
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Called in derived classes that want to keep the pointer provided,
    /// but want to prevent these base class destructors from calling "delete".
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }


    /// <summary>
    /// ctor for const data
    /// </summary>
    /// <param name="ptr"></param>
    /// <param name="owner"></param>
    internal unsafe OnClassId(ON_ClassId* ptr, object owner )
    {
      // No native delete is ever attempted for const data: m_ptr stays null, so Cleanup skips the
      // delete branch even if SetDoDeleteFlag later turns deletion on.
      m_cptr = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// If you do not call one of the ctors that provides a pointer to an unmanaged object, you need to call SetPointers explicitly
    /// This is for SWIGification class
    /// </summary>
    protected unsafe OnClassId(ValueType s)
    {
      // Both pointers start null, so every query uses a null native pointer until SetPointers is
      // called.
      m_ptr = null;
      m_cptr = null;
    }

    internal unsafe void SetPointers(ON_ClassId* cptr, ON_ClassId* ptr)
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
    /// Returns pointer to native objct.
    /// </summary>
    public unsafe IntPtr InternalPointer
    {
      get
      {
        IntPtr rc = new IntPtr(m_cptr);
        return rc;
      }
    }

    unsafe private void Cleanup ()
    {
      ON_ClassId* n = m_ptr;

      // Deletion needs a non-const pointer, the delete flag and a process not in shutdown; when
      // shut down the native memory is left alone and only the managed fields are reset.
      if (n != null && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        
        // fap runs on the native object before its memory is released, so the order of these two
        // calls must be kept.
        Module1.fap(n);

        Module1.delete((void*) n,272UL);
      }

      // Clearing the flag and both pointers makes a second Dispose a no-op instead of a double
      // delete.
      this.m_bDoDelete = false;
      this.m_ptr = null;
      this.m_cptr = null;
      // Cleanup runs only on explicit disposal, so the finalizer is suppressed here;
      // CleanupInShutdown, reached from the finalizer path, does not do this.
      GC.SuppressFinalize((object) this);
      
      // Keeps this wrapper reachable until the native delete has finished, so a finalizer cannot
      // run on it mid-call.
      GC.KeepAlive((object) this);
    }

    unsafe private void CleanupInShutdown ()
    {
      ON_ClassId* n = m_ptr;
      
      if (null != n && this.m_bDoDelete && !Module1.g_InShutDown)
      {
        
        Module1.fap(n);

        Module1.delete((void*) n,272UL);
      }

      this.m_bDoDelete = false;
      this.m_ptr = null;
      this.m_cptr = null;
      
      GC.KeepAlive((object) this);
    }

    /// <summary>
    /// Wrap a native ClassId pointer and return an equivalent instance of an OnClassId disposable class
    /// </summary>
    /// <param name="ptr"></param>
    /// <param name="isConst"></param>
    /// <param name="doDelete"></param>
    /// <param name="owner"></param>
    /// <returns></returns>
    public static unsafe OnClassId WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      // A zero pointer yields null rather than a wrapper around nothing.
      if (ptr == IntPtr.Zero)
        return null;
      // Const wraps ignore doDelete, so the wrapper never deletes const data.
      if (isConst)
        return new OnClassId((ON_ClassId*)ptr.ToPointer(), owner);
      return new OnClassId((ON_ClassId*)ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Wrap a native ClassId pointer and return an equivalent instance of an OnClassId disposable class
    /// </summary>
    /// <param name="ptr"></param>
    /// <param name="isConst"></param>
    /// <param name="doDelete"></param>
    /// <returns></returns>
    public static unsafe OnClassId WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero)
        return null;
      if (isConst)
        return new OnClassId((ON_ClassId*)ptr.ToPointer(), null);
      return new OnClassId((ON_ClassId*)ptr.ToPointer(), doDelete, null);
    }

    /// <summary>
    /// The class manages a static mark value that is incremented by
    /// calls to IncrementMark and assigned to newly created OnClassId
    /// classes.
    /// The intended use of these functions is to help identify
    /// memory leaks.  Also, see OnClassId::Mark() and
    /// OnClassId::Purge().
    /// </summary>
    public static int IncrementMark()
    {
      return Module1.lcr();
    }

    /// <summary>
    /// Deletes all ON_ClassId class instances with the specified mark.
    /// </summary>
    /// <param name="mark"></param>
    /// <returns>Number of pieces of class information with the
    /// specified mark.</returns>
    ///
    public static int Purge(int mark)
    {
      return Module1.lcq(mark);
    }

    /// <summary>
    /// Dumps all OnClassId class instance info
    /// :: Does not dump per instance info !! So the marks are deliberately hidden
    /// </summary>
    /// <param name="dump"></param>
    public static unsafe void Dump(ref OnTextLog dump)
    {
      Module1.lcp(dump.m_ptr);
    }

    /// <summary>
    /// </summary>
    /// <returns>class id name</returns>
    public unsafe string ClassName()
    {
      sbyte* rc = Module1.lco(m_cptr);
      // Keeps the wrapper, and so the native pointer it guards, alive until the native call
      // returns and before its result is copied.
      GC.KeepAlive(this);
      // The native result is copied into a managed string at once; the returned char pointer is
      // not kept.
      string str = new string(rc);
      return str;
    }

    /// <summary>
    /// </summary>
    /// <returns>base class id name</returns>
    public unsafe string BaseClassName()
    {
      sbyte* rc = Module1.lcn(m_cptr);
      GC.KeepAlive(this);
      string str = new string(rc);
      return str;
    }

    /// <summary>
    /// Get
    /// If "this is derived from "potential_parent".
    /// Use this to find out if an instance of a class can
    /// be cast to a pointer of other opennurbs type.
    ///
    /// Example:
    ///
    ///         ON_3dmArchiveTableComponent* p;
    ///         if ( instance.IsDerivedFrom( &ON_3dmLayerTableRecord::m_ON_3dmLayerTableRecord_class_id)
    ///              p = (ON_3dmArchiveTableComponent*)&instance;
    ///</summary>
    /// <param name="potential_parent">
    /// (pointer to potential parent class id)
    /// </param>
    /// <returns>Returns true if "this" is the same or derived
    /// from "potential_parent"</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsDerivedFrom(IOnClassId potential_parent )
    {
      // A null parent is passed through as a null native pointer rather than rejected.
      ON_ClassId* other = null;
      if (potential_parent != null)
        other = ((OnClassId)potential_parent).m_cptr;
      bool rc = Module1.lcl(m_cptr, other);
      GC.KeepAlive(this);
      int result;
      // Folds the native result into a plain 0 or 1 before returning it as bool.
      if (!rc)
        result = 0;
      else
        result = 1;
      bool b = result != 0;
      return b;
    }

    /// <summary>
    /// </summary>
    /// <returns>Mark value associated with this class.</returns>
    public unsafe int Mark()
    {
      int rc = Module1.lci(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Equals(IOnClassId other)
    {
      if (null == other)
        return false;
      // Two class ids are equal when their Uuids match, whatever their names or native addresses.
      Guid id = other.Uuid();
      return Uuid() == id;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public override bool Equals(object obj)
    {
      if (null == obj)
        return false;
      IOnClassId classId = obj as IOnClassId;
      if (classId != null)
        return Equals(classId);
      return false;
    }

    public override string ToString()
    {
      Guid id = Uuid();
      // Formats as class name, base class name and Uuid separated by colons, for example
      // "Derived:Base:" followed by the Guid.
      return string.Format("{0}:{1}:{2}", ClassName(), BaseClassName(), id);
    }

    #region IDisposable Members

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      // True means explicit Dispose and also suppresses finalization; false is the finalizer path,
      // which resets pointers without suppressing.
      if (A_0)
      {
        this.Cleanup();

      }
      else
      {
        this.CleanupInShutdown();
      }
    }


    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    #endregion
  }
}
