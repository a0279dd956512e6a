using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace MIROZO.Rhino
{
	/// <summary>
	/// MRhinoGetNumber.
	/// </summary>
  [Obsolete(@"See Rhino.Input.Custom.GetNumber for equivalent functionality")]
  public partial class MRhinoGetNumber: MRhinoGetString, IRhinoGetNumber {
    /// <summary>
    /// m_ptr is set only for wrappers allowed to write; m_cptr is the read pointer every call uses.
    /// Both null until SetPointers for value-type construction.
    /// </summary>
    internal unsafe CRhinoGetNumber* m_ptr;
    internal unsafe CRhinoGetNumber* m_cptr;
    /// <summary>
    /// Used by derived types that supply their pointers afterwards through SetPointers.
    /// </summary>
    protected unsafe MRhinoGetNumber (System.ValueType s): base(s) {
      m_ptr = null;
      m_cptr = null;
      bool success = false;
      try {
        m_ptr = null;
        m_cptr = null;
        success = true;
      }
      finally {
        // Runs only when the try body threw, so partial construction is still disposed.
        if ( !success )
          Dispose(true);
      }
    }
    /// <summary>
    /// Keeps this class's pointers and the MRhinoGetString base pointers aimed at one native
    /// object.
    /// </summary>
    internal unsafe void SetPointers ( CRhinoGetNumber *cptr, CRhinoGetNumber *ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((CRhinoGetString *) cptr, (CRhinoGetString *) ptr);
    }

    /// <summary>
    /// Creates a managed instance from the informed native pointer.
    /// </summary>
    /// <param name="ptr">A native pointer (IntPtr) that points to an instance of MRhinoGetNumber.</param>
    /// <param name="isConst">True, makes the creation of a read-only c style instance of MRhinoGetNumber.</param>
    /// <param name="doDelete">Only takes effect when isConst is false. If true, will delete the native object at the same time when calling dispose.</param>
    /// <param name="owner">In some cases, the owner may need to be informed since the managed instance will be garbage collected.</param>
    /// <returns>An instance of MRhinoGetNumber - or null if the pointer was IntPtr.Zero</returns>
    public static unsafe MRhinoGetNumber WrapNativePointer (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
      // Zero gives null, so callers must null-check the result.
      if (ptr == IntPtr.Zero) return null;
      // The const branch ignores doDelete entirely.
      return isConst ? new MRhinoGetNumber((CRhinoGetNumber *) ptr.ToPointer(), owner) : new MRhinoGetNumber((CRhinoGetNumber *) ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Creates a managed instance from the informed native pointer.
    /// </summary>
    /// <param name="ptr">A native pointer (IntPtr) that points to an instance of MRhinoGetNumber.</param>
    /// <param name="isConst">True, makes the creation of a read-only c style instance of MRhinoGetNumber.</param>
    /// <param name="doDelete">Only takes effect when isConst is false. If true, will delete the native object at the same time when calling dispose.</param>
    /// <returns>An instance of MRhinoGetNumber - or null if the pointer was IntPtr.Zero</returns>
    public static unsafe MRhinoGetNumber WrapNativePointer (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
      if (ptr == IntPtr.Zero) return null;
      return isConst ? new MRhinoGetNumber((CRhinoGetNumber *) ptr.ToPointer(), null) : new MRhinoGetNumber((CRhinoGetNumber *) ptr.ToPointer(), doDelete, null);
    }
    #region Clean Up Section

    unsafe void NullPointers () {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// Corrupted-state exceptions from native release still reach the finally below.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose ([MarshalAs(UnmanagedType.U1)] bool A_0) {
      // False comes from the finalizer, which skips clearing fields and defers to the base.
      if ( A_0 ) {
        try {
          // Clearing first means no later call on this wrapper reaches freed native memory; the
          // finally guarantees base cleanup.
          NullPointers();
        } finally {
          base.Dispose(true);
        }
      } else base.Dispose(false);
    }
    #endregion
  }
}
