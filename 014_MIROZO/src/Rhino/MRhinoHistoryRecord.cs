/*
 * Wraps a native history record so managed code can read what it stores: object references, points
 * on objects, antecedent ids, the history version, the record index and a text report. Every
 * member reads through m_cptr, so wrappers made by either WrapNativePointer branch can answer
 * queries. Results come back through the native call into objects the caller passes in, each
 * reached through its own pointer field. The class has no Dispose and frees nothing.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino {
  [Obsolete]
  public partial class MRhinoHistoryRecord : IRhinoHistoryRecord {
    internal unsafe CRhinoHistoryRecord* m_ptr; // C++ pointer
    internal unsafe CRhinoHistoryRecord* m_cptr; // This will share the same numeric value as the m_ptr above
    internal Object m_pOwnerObject; // A reference to the object that owns this object (if any)
    #region Constructors

    /// <summary>
    /// Constructor used by VS.NET
    /// </summary>
    protected unsafe MRhinoHistoryRecord(System.ValueType s) {
      m_ptr = (CRhinoHistoryRecord*)0;
      m_cptr = (CRhinoHistoryRecord*)0;
    }

    /// <summary>
    /// Const form: only m_cptr is set, which is enough here because every member reads through
    /// m_cptr.
    /// </summary>
    internal unsafe MRhinoHistoryRecord(CRhinoHistoryRecord* ptr, Object owner) {
      m_cptr = ptr;
      m_ptr = (CRhinoHistoryRecord*)0;
      m_pOwnerObject = owner;
    }

    internal unsafe MRhinoHistoryRecord(CRhinoHistoryRecord* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, Object owner) {
      m_ptr = ptr;
      m_cptr = ptr;
      m_pOwnerObject = owner;
    }

    #endregion

    /// <summary>
    /// Sets the native pointers.
    /// </summary>
    internal unsafe void SetPointers(CRhinoHistoryRecord* cptr, CRhinoHistoryRecord* ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
    }
    internal void SetOwnerReference(Object owner)
    {
      m_pOwnerObject = owner;
    }
    public static unsafe MRhinoHistoryRecord WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, Object owner)
		{
			// A zero pointer yields null; isConst selects the constructor that leaves m_ptr null.
			if (ptr == IntPtr.Zero) return null;
			if (isConst)
				return new MRhinoHistoryRecord((CRhinoHistoryRecord*)ptr.ToPointer(), owner);
			else
				return new MRhinoHistoryRecord((CRhinoHistoryRecord*)ptr.ToPointer(), doDelete, owner);
		}

		public static unsafe MRhinoHistoryRecord WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
		{
			if (ptr == IntPtr.Zero) return null;
			if (isConst)
				return new MRhinoHistoryRecord((CRhinoHistoryRecord*)ptr.ToPointer(), null);
			else
				return new MRhinoHistoryRecord((CRhinoHistoryRecord*)ptr.ToPointer(), doDelete, null);
		}
		/// <summary>
		/// Returns m_cptr, the same address whether the wrapper was made const or not.
		/// </summary>
		public unsafe IntPtr InternalPointer { get { 
			IntPtr ptr = new IntPtr(m_cptr); 
			return ptr; } }

    #region IRhinoHistoryRecord Members

    unsafe IOnHistoryRecord IRhinoHistoryRecord.m_hr
    {
      get {
        // Reads the first 64-bit word stored at the native record and uses it as the
        // ON_HistoryRecord address, wrapping it with this record as owner; m_cptr must be non-null
        // for the read.
        return new OnHistoryRecord((ON_HistoryRecord*)*(long*)this.m_cptr, this);
      }
    }

    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetRhinoObjRef(IOnObjRef @or, ref MRhinoObjRef objref)
    {
      bool rc;
      CRhinoHistoryRecord* ptrThis = m_cptr;
      // The cast requires an OnObjRef. objref is taken by ref but never reassigned; what the
      // native call produces reaches the caller through the object at objref.m_ptr.
      ON_ObjRef* ptror = ((OnObjRef)@or).m_cptr;
      CRhinoObjRef* ptrobjref = objref.m_ptr;
      rc = UnsafeNativeMethods.MRhinoHistoryRecord_GetRhinoObjRef(ptrThis, ptror, ptrobjref);
      GC.KeepAlive(this);
      return rc;
    }

    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetRhinoObjRef(int value_id, ref MRhinoObjRef objref)
    {
      bool rc;
      CRhinoHistoryRecord* ptrThis = m_cptr;
      CRhinoObjRef* ptrobjref = objref.m_ptr;
      // This overload identifies the stored value by value_id instead of by an ON_ObjRef.
      rc = UnsafeNativeMethods.MRhinoHistoryRecord_GetRhinoObjRef(ptrThis, value_id, ptrobjref);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int GetRhinoObjRefList(int value_id, ref ArrayMRhinoObjRef objref_list)
    {
      CRhinoHistoryRecord* ptrThis = m_cptr;
      // The list's m_ptr is reinterpreted as a HandleNode pointer for the native call, and the int
      // it returns is passed back unchanged.
      HandleNode* instanceptr = (HandleNode*)objref_list.m_ptr;
      int rc = UnsafeNativeMethods.MRhinoHistoryRecord_GetRhinoObjRefList(ptrThis, value_id, instanceptr);
      GC.KeepAlive(this);
      return rc;
    }

    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetRhinoPointOnObject(IRhinoObjRef @or, ref On3dPoint point)
    {
      bool rc;
      CRhinoHistoryRecord* ptrThis = m_cptr;
      // This overload takes an MRhinoObjRef through its m_cptr, and the next one takes an
      // OnObjRef; both pass point.m_ptr to the native call.
      CRhinoObjRef* ptror = ((MRhinoObjRef)@or).m_cptr;
      ON_3dPoint* ptrpoint = point.m_ptr;
      rc = UnsafeNativeMethods.MRhinoHistoryRecord_GetRhinoPointOnObject(ptrThis, ptror, ptrpoint);
      GC.KeepAlive(this);
      return rc;
    }

    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetRhinoPointOnObject(IOnObjRef @or, ref On3dPoint point)
    {
      bool rc;
      CRhinoHistoryRecord* ptrThis = m_cptr;
      ON_ObjRef* ptror = ((OnObjRef)@or).m_cptr;
      ON_3dPoint* ptrpoint = point.m_ptr;
      rc = UnsafeNativeMethods.MRhinoHistoryRecord_GetRhinoPointOnObject(ptrThis, ptror, ptrpoint);
      GC.KeepAlive(this);
      return rc;
    }

    [return:MarshalAs(UnmanagedType.U1)]
    public unsafe bool GetRhinoPointOnObject(int value_id, ref On3dPoint point)
    {
      bool rc;
      CRhinoHistoryRecord* ptrThis = m_cptr;
      ON_3dPoint* ptrpoint = point.m_ptr;
      rc = UnsafeNativeMethods.MRhinoHistoryRecord_GetRhinoPointOnObject(ptrThis, value_id, ptrpoint);
      GC.KeepAlive(this);
      return rc;
    }
    public unsafe int HistoryVersion()
    {
      CRhinoHistoryRecord* ptrThis = m_cptr;
      int rc = UnsafeNativeMethods.MRhinoHistoryRecord_HistoryVersion(ptrThis);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe int GetAntecedents(ref OnUuidList uuid_list)
    {
      CRhinoHistoryRecord* ptrThis = m_cptr;
      // The list's m_ptr goes to the native call, and its int result is returned as is.
      ON_UuidList* instanceptr = uuid_list.m_ptr;
      int rc = UnsafeNativeMethods.MRhinoHistoryRecord_GetAntecedents(ptrThis, instanceptr);
      GC.KeepAlive(this);
      return rc;
    }

    public unsafe void Report(ref OnTextLog text_log)
    {
      CRhinoHistoryRecord* ptrThis = m_cptr;
      ON_TextLog* ptr_text_log = text_log.m_ptr;
      UnsafeNativeMethods.MRhinoHistoryRecord_Report(ptrThis, ptr_text_log);
      GC.KeepAlive(this);
    }

    public unsafe int RecordIndex()
    {
      CRhinoHistoryRecord* ptrThis = m_cptr;
      int rc = UnsafeNativeMethods.MRhinoHistoryRecord_RecordIndex(ptrThis);
      GC.KeepAlive(this);
      return rc;
    }
    #endregion
  }
}
