using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace MIROZO.Rhino
{
  /// <summary>
  /// MRhinoMeshRef.
  /// </summary>
  [Obsolete]
  public partial class MRhinoMeshRef: MRhinoObjRef, IRhinoMeshRef {
    /// <summary>
    /// m_ptr marks write access, m_cptr read access. The pointer constructor below is read-only, so
    /// m_ptr stays null there.
    /// </summary>
    internal unsafe CRhinoMeshRef* m_ptr;
    internal unsafe CRhinoMeshRef* m_cptr;
    /// <summary>
    /// Value-type overload for derived wrappers; pointers come later through SetPointers.
    /// </summary>
    protected unsafe MRhinoMeshRef (System.ValueType s): base(s) {
      m_ptr = null;
      m_cptr = null;
      bool success = false;
      try {
        m_ptr = null;
        m_cptr = null;
        success = true;
      }
      finally {
        // Only reached if the try body threw; disposes the partial wrapper.
        if ( !success )
          Dispose(true);
      }
    }
    /// <summary>
    /// Read-only form: m_cptr holds the object and m_ptr stays null.
    /// </summary>
    internal unsafe MRhinoMeshRef ( CRhinoMeshRef *param_ptr, object owner ) : base((CRhinoObjRef *) param_ptr, owner) {
      m_cptr = param_ptr;
      m_ptr = null;
      bool success = false;
      try {
        m_cptr = param_ptr;
        m_ptr = null;
        success = true;
      }
      finally {
        if ( !success )
          Dispose(true);
      }
    }
    /// <summary>
    /// Passes the same object down to the MRhinoObjRef level so both levels agree.
    /// </summary>
    internal unsafe void SetPointers ( CRhinoMeshRef *cptr, CRhinoMeshRef *ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((CRhinoObjRef *) cptr, (CRhinoObjRef *) ptr);
    }

    /// <summary>
    /// Creates a managed instance from the informed native pointer.
    /// </summary>
    /// <param name="ptr">A native pointer (IntPtr) that points to an instance of MRhinoMeshRef.</param>
    /// <param name="isConst">True, makes the creation of a read-only c style instance of MRhinoMeshRef.</param>
    /// <param name="doDelete">Only takes effect when isConst is false. If true, will delete the native object at the same time when calling dispose.</param>
    /// <param name="owner">In some cases, the owner may need to be informed since the managed instance will be garbage collected.</param>
    /// <returns>An instance of MRhinoMeshRef - or null if the pointer was IntPtr.Zero</returns>
    public static unsafe MRhinoMeshRef WrapNativePointer (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
      // Zero yields null; callers must check.
      if (ptr == IntPtr.Zero) return null;
      // The non-const branch calls a three-argument constructor that takes doDelete and owner.
      return isConst ? new MRhinoMeshRef((CRhinoMeshRef *) ptr.ToPointer(), owner) : new MRhinoMeshRef((CRhinoMeshRef *) ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Creates a managed instance from the informed native pointer.
    /// </summary>
    /// <param name="ptr">A native pointer (IntPtr) that points to an instance of MRhinoMeshRef.</param>
    /// <param name="isConst">True, makes the creation of a read-only c style instance of MRhinoMeshRef.</param>
    /// <param name="doDelete">Only takes effect when isConst is false. If true, will delete the native object at the same time when calling dispose.</param>
    /// <returns>An instance of MRhinoMeshRef - or null if the pointer was IntPtr.Zero</returns>
    public static unsafe MRhinoMeshRef WrapNativePointer (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
      if (ptr == IntPtr.Zero) return null;
      return isConst ? new MRhinoMeshRef((CRhinoMeshRef *) ptr.ToPointer(), null) : new MRhinoMeshRef((CRhinoMeshRef *) ptr.ToPointer(), doDelete, null);
    }
    #region Clean Up Section

    unsafe void NullPointers () {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// Corrupted-state exceptions from native release still reach the finally.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose ([MarshalAs(UnmanagedType.U1)] bool A_0) {
      // Finalizer calls pass false and only the base cleanup runs.
      if ( A_0 ) {
        try {
          // Cleared first so no call on this wrapper can reach freed native memory afterwards.
          NullPointers();
        } finally {
          base.Dispose(true);
        }
      } else base.Dispose(false);
    }
    #endregion
  }
}
