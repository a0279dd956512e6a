/*
 * Wraps a native history manager pointer so managed code can switch and query history recording,
 * history update, object locking, the record-setting stack and broken-record warnings. Each
 * wrapper keeps two copies of the address. m_cptr is used for read-only queries and m_ptr for
 * calls that change state, and const wrappers made through WrapNativePointer leave m_ptr null.
 * Whether Dispose frees the native object depends on m_bDoDelete, which the constructor sets and
 * which ReleaseOwnership or SetDoDeleteFlag can change later. Every native call is followed by
 * GC.KeepAlive so the wrapper stays reachable until that call returns.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino {
  [Obsolete("See Rhino.ApplicationSettings.HistorySettings for equivalent functionality")]
  public class MRhinoHistoryManager : IRhinoHistoryManager, IDisposable {
    internal unsafe CRhinoHistoryManager* m_ptr; // C++ pointer
    internal unsafe CRhinoHistoryManager* m_cptr; // This will share the same numeric value as the m_ptr above
    internal Object m_pOwnerObject; // A reference to the object that owns this object (if any)
    internal bool m_bDoDelete; // If this is false, destruction will NOT delete the m_ptr connected to it.

    /// <summary>
    /// Constructor used by VS.NET
    /// </summary>
    protected unsafe MRhinoHistoryManager(System.ValueType s) {
      // Leaves both pointers null and m_bDoDelete at its default false, so a wrapper made here
      // owns nothing and Dispose frees nothing.
      m_ptr = (CRhinoHistoryManager*)0;
      m_cptr = (CRhinoHistoryManager*)0;
    }

    /// <summary>
    /// Const form: only m_cptr is set. Query methods work, while mutators such as
    /// EnableHistoryRecording receive a null m_ptr, and Destructor deletes nothing unless
    /// SetPointers and SetDoDeleteFlag later change that.
    /// </summary>
    internal unsafe MRhinoHistoryManager(CRhinoHistoryManager* ptr, Object owner) {
      m_cptr = ptr;
      m_ptr = (CRhinoHistoryManager*)0;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Writable form: both pointers get the same address, and handleDelete decides whether Dispose
    /// destructs and frees the native object.
    /// </summary>
    internal unsafe MRhinoHistoryManager(CRhinoHistoryManager* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete) {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = null;
    }

    /// <summary>
    /// Same as the writable form, but it also stores owner, so the owning managed object stays
    /// referenced for as long as this wrapper is reachable.
    /// </summary>
    internal unsafe MRhinoHistoryManager(CRhinoHistoryManager* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner) {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    /// <summary>
    /// Can be used to transfer ownership of this object to a different
    /// managed object.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      // After this, Destructor only clears the pointers and leaves the native object to whoever
      // now owns it.
      m_bDoDelete = false;
    }

    /// <summary>
    /// Sets the native pointers.
    /// </summary>
    internal unsafe void SetPointers(CRhinoHistoryManager* cptr, CRhinoHistoryManager* ptr)
    {
      // The addresses are stored exactly as given; a null ptr makes mutators and Destructor see no
      // writable object even when cptr is set.
      m_cptr = cptr;
      m_ptr = ptr;
    }

    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)] bool on)
    {
      m_bDoDelete = on;
    }
    
    protected void SetOwnerReference(Object owner)
    {
      m_pOwnerObject = owner;
    }
		
		/// <summary>
		/// Returns m_cptr, so const wrappers still expose the native address; after Dispose it is
		/// IntPtr.Zero.
		/// </summary>
		public unsafe IntPtr InternalPointer { get { 
			IntPtr ptr = new IntPtr(m_cptr); 
			return ptr; } }

    /// <summary>
    /// Destructor for the class.
    /// </summary>
    unsafe void Destructor()
    {
      // Frees only when all three conditions hold: a writable pointer, ownership, and g_InShutDown
      // being false. Custom_Destruct runs before delete so the object is torn down before its
      // memory is released.
      CRhinoHistoryManager* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {
        CRhinoHistoryManager* tptr = ptr;
        UnsafeNativeMethods.MRhinoHistoryManager_Custom_Destruct(tptr);
        UnsafeNativeMethods.delete(tptr, 72UL);
      }
      // Clearing the fields turns a second Dispose into a no-op instead of a second delete, and
      // later native calls receive null pointers.
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    /// <summary>
    /// Destructor for the class
    /// </summary>
    unsafe void Destructor_IgnoreRefCounter()
    {
      // Same steps as Destructor except that it does not suppress finalization; Dispose(false)
      // takes this path.
      CRhinoHistoryManager* ptr = m_ptr;
      if (ptr != null && m_bDoDelete && !UnsafeNativeMethods.g_InShutDown)
      {

        CRhinoHistoryManager* tptr = ptr;
        UnsafeNativeMethods.MRhinoHistoryManager_Custom_Destruct(tptr);
        UnsafeNativeMethods.delete(tptr, 72UL);
      }
      m_bDoDelete = false;
      m_ptr = null;
      m_cptr = null;
      GC.KeepAlive(this);
    }

    public static unsafe MRhinoHistoryManager WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
		{
			// A zero pointer yields null rather than a wrapper. isConst picks the read-only
			// constructor, and in that case doDelete is not used.
			if (ptr == IntPtr.Zero) return null;
			if (isConst)
				return new MRhinoHistoryManager((CRhinoHistoryManager*)ptr.ToPointer(), owner);
			else
				return new MRhinoHistoryManager((CRhinoHistoryManager*)ptr.ToPointer(), doDelete, owner);
		}

		public static unsafe MRhinoHistoryManager WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero) return null;
			if (isConst)
				return new MRhinoHistoryManager((CRhinoHistoryManager*)ptr.ToPointer(), null);
			else
				return new MRhinoHistoryManager((CRhinoHistoryManager*)ptr.ToPointer(), doDelete);
		}

    #region IDisposable implementation
    /// <summary>
    /// A_0 is true when called from the public Dispose and runs Destructor; false runs
    /// Destructor_IgnoreRefCounter.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
      if (A_0) {
				this.Destructor();
			} else {
				this.Destructor_IgnoreRefCounter();
			}
    }
    
		public void Dispose()
    {
			Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion

    /// <include file='src-doc/MRhinoHistoryManager.xml' path='MRhinoHistoryManager/M:EnableHistoryRecording' />
    public unsafe void EnableHistoryRecording([MarshalAs(UnmanagedType.U1)] bool bEnableHistoryRecording)
    {
      // Mutators pass m_ptr, which is null for a const wrapper, while the *Enabled queries below
      // pass m_cptr.
      UnsafeNativeMethods.MRhinoHistoryManager_EnableHistoryRecording(m_ptr, bEnableHistoryRecording);
      GC.KeepAlive(this);
    }

    /// <include file='src-doc/MRhinoHistoryManager.xml' path='MRhinoHistoryManager/M:EnableHistoryUpdate' />
    public unsafe void EnableHistoryUpdate([MarshalAs(UnmanagedType.U1)] bool bEnableHistoryUpdate)
    {
      UnsafeNativeMethods.MRhinoHistoryManager_EnableHistoryUpdate(m_ptr, bEnableHistoryUpdate);
      GC.KeepAlive(this);
    }

    /// <include file='src-doc/MRhinoHistoryManager.xml' path='MRhinoHistoryManager/M:EnableHistoryObjectLocking' />
    public unsafe void EnableHistoryObjectLocking([MarshalAs(UnmanagedType.U1)] bool bEnableHistoryObjectLocking)
    {
      UnsafeNativeMethods.MRhinoHistoryManager_EnableHistoryObjectLocking(m_ptr, bEnableHistoryObjectLocking);
      GC.KeepAlive(this);
    }

    /// <include file='src-doc/MRhinoHistoryManager.xml' path='MRhinoHistoryManager/M:HistoryRecordingEnabled' />
    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool HistoryRecordingEnabled()
    {
      bool rc = UnsafeNativeMethods.MRhinoHistoryManager_HistoryRecordingEnabled(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <include file='src-doc/MRhinoHistoryManager.xml' path='MRhinoHistoryManager/M:HistoryUpdateEnabled' />
    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool HistoryUpdateEnabled()
    {
      bool rc = UnsafeNativeMethods.MRhinoHistoryManager_HistoryUpdateEnabled(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <include file='src-doc/MRhinoHistoryManager.xml' path='MRhinoHistoryManager/M:HistoryObjectLockingEnabled' />
    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool HistoryObjectLockingEnabled()
    {
      bool rc = UnsafeNativeMethods.MRhinoHistoryManager_HistoryObjectLockingEnabled(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <include file='src-doc/MRhinoHistoryManager.xml' path='MRhinoHistoryManager/M:PushRecordSetting' />
    public unsafe void PushRecordSetting()
    {
      // Push and Pop both go through m_ptr; RecordSettingStackCount reads through m_cptr, so the
      // count is also available on a const wrapper.
      UnsafeNativeMethods.MRhinoHistoryManager_PushRecordSetting(m_ptr);
      GC.KeepAlive(this);
    }

    /// <include file='src-doc/MRhinoHistoryManager.xml' path='MRhinoHistoryManager/M:PopRecordSetting' />
    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool PopRecordSetting()
    {
      bool rc = UnsafeNativeMethods.MRhinoHistoryManager_PopRecordSetting(m_ptr);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int RecordSettingStackCount()
    {
      int rc = UnsafeNativeMethods.CRhinoHistoryManager_RecordSettingStackCount(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    // true if the next command should record history
    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool RecordNextCommand()
    {
      // Passes m_ptr, not m_cptr, so a const wrapper hands this query a null pointer;
      // BrokenRecordCount does the same.
      bool rc = UnsafeNativeMethods.CRhinoHistoryManager_RecordNextCommand(m_ptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <include file='src-doc/MRhinoHistoryManager.xml' path='MRhinoHistoryManager/M:SetRecordNextCommand' />
    public unsafe void SetRecordNextCommand([MarshalAs(UnmanagedType.U1)] bool bRecordNextCommand)
    {
      UnsafeNativeMethods.CRhinoHistoryManager_SetRecordNextCommand(m_ptr, bRecordNextCommand);
      GC.KeepAlive(this);
    }

    /// <include file='src-doc/MRhinoHistoryManager.xml' path='MRhinoHistoryManager/M:BrokenRecordWarningEnabled' />
    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool BrokenRecordWarningEnabled()
    {
      bool rc = UnsafeNativeMethods.CRhinoHistoryManager_BrokenRecordWarningEnabled(m_cptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <include file='src-doc/MRhinoHistoryManager.xml' path='MRhinoHistoryManager/M:EnableBrokenRecordWarning' />
    public unsafe void EnableBrokenRecordWarning([MarshalAs(UnmanagedType.U1)] bool bEnableBrokenRecordWarning)
    {
      UnsafeNativeMethods.CRhinoHistoryManager_EnableBrokenRecordWarning(m_ptr, bEnableBrokenRecordWarning);
      GC.KeepAlive(this);
    }

    /// <include file='src-doc/MRhinoHistoryManager.xml' path='MRhinoHistoryManager/M:BrokenRecordCountGet' />
    public unsafe int BrokenRecordCount()
    {
      int rc = UnsafeNativeMethods.CRhinoHistoryManager_BrokenRecordCount(m_ptr);
      GC.KeepAlive(this);
      return rc;
    }

    /// <include file='src-doc/MRhinoHistoryManager.xml' path='MRhinoHistoryManager/M:ZeroBrokenRecordCounter' />
    public unsafe void ZeroBrokenRecordCounter()
    {
      UnsafeNativeMethods.CRhinoHistoryManager_ZeroBrokenRecordCounter(m_ptr);
      GC.KeepAlive(this);
    }

    //<summary>
    // Delete an object and a object's history.  This function should only
    // be called while replaying history.  A typical implementation will call
    // Rhino.RhinoDoc.DeleteObject() and Rhino.RhinoDoc.PurgeObject().  Derived
    // versions of this history manager may redefine this to change the behavior.
    // Rhino calls this virtual function when a command that is replaying
    // history wants to delete an object.
    //</summary>
    //<param name="old_object">
    // object to delete
    //</param>
    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool DeleteObjectHelper(IRhinoObject old_object)
    {
      bool rc = false;
      {
        // The cast throws InvalidCastException if old_object is some other IRhinoObject. A null
        // argument passes the cast and leaves rc false without any native call.
        MRhinoObject old_object_local = (MRhinoObject)old_object;
        CRhinoObject* ptrold_object_local;
        if (null != old_object_local)
        {
          // The native helper receives the object's m_cptr together with this manager's m_ptr.
          ptrold_object_local = old_object_local.m_cptr;
          rc = UnsafeNativeMethods.MRhinoHistoryManager_DeleteObjectHelper(m_ptr, ptrold_object_local);
        }
      }
      GC.KeepAlive(this);
      return rc;
    }
  }

}
