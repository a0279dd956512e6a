using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace MIROZO.Rhino
{
	/// <summary>
	/// MRhinoGetInteger.
	/// </summary>
  [Obsolete(@"See Rhino.Input.Custom.GetInteger for equivalent functionality")]
  public class MRhinoGetInteger: MRhinoGetNumber, IRhinoGetInteger {
    /// <summary>
    /// These fields hide the MRhinoGetNumber fields of the same name, so both sets must be kept
    /// equal; SetPointers writes both explicitly.
    /// </summary>
    internal unsafe CRhinoGetInteger* m_ptr;
    internal unsafe CRhinoGetInteger* m_cptr;
    /// <summary>
    /// Read-only form: m_cptr set, m_ptr null, so this wrapper is never the one allowed to change
    /// the native object.
    /// </summary>
    internal unsafe MRhinoGetInteger ( CRhinoGetInteger *param_ptr, object owner ) : base((CRhinoGetNumber *) param_ptr, owner) {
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
    /// Writable form: both pointers name the object, and handleDelete is passed to the base, which
    /// decides on native deletion.
    /// </summary>
    internal unsafe MRhinoGetInteger ( CRhinoGetInteger *param_ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner ): base((CRhinoGetNumber *) param_ptr, handleDelete, owner) {
      m_ptr = param_ptr;
      m_cptr = param_ptr;
      bool success = false;
      try {
        m_ptr = param_ptr;
        m_cptr = param_ptr;
        success = true;
      }
      finally {
        // Reached only if the try body threw; disposes the partly built wrapper.
        if ( !success )
          Dispose(true);
      }
    }
    internal unsafe void SetPointers ( CRhinoGetInteger *cptr, CRhinoGetInteger *ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      // The base fields are hidden here, so they are set through base. as well; otherwise
      // MRhinoGetNumber calls would use stale pointers.
      base.m_cptr = (CRhinoGetNumber *) cptr;
      base.m_ptr = (CRhinoGetNumber *) ptr;
      // Continues the chain so the MRhinoGetString level receives the same object too.
      base.SetPointers((CRhinoGetString *) cptr, (CRhinoGetString *) ptr);
    }

    /// <summary>
    /// Creates a managed instance from the informed native pointer.
    /// </summary>
    /// <param name="ptr">A native pointer (IntPtr) that points to an instance of MRhinoGetInteger.</param>
    /// <param name="isConst">True, makes the creation of a read-only c style instance of MRhinoGetInteger.</param>
    /// <param name="doDelete">Only takes effect when isConst is false. If true, will delete the native object at the same time when calling dispose.</param>
    /// <param name="owner">In some cases, the owner may need to be informed since the managed instance will be garbage collected.</param>
    /// <returns>An instance of MRhinoGetInteger - or null if the pointer was IntPtr.Zero</returns>
    public static unsafe MRhinoGetInteger WrapNativePointer (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
      // Zero returns null rather than an empty wrapper.
      if (ptr == IntPtr.Zero) return null;
      // isConst true ignores doDelete.
      return isConst ? new MRhinoGetInteger((CRhinoGetInteger *) ptr.ToPointer(), owner) : new MRhinoGetInteger((CRhinoGetInteger *) ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Creates a managed instance from the informed native pointer.
    /// </summary>
    /// <param name="ptr">A native pointer (IntPtr) that points to an instance of MRhinoGetInteger.</param>
    /// <param name="isConst">True, makes the creation of a read-only c style instance of MRhinoGetInteger.</param>
    /// <param name="doDelete">Only takes effect when isConst is false. If true, will delete the native object at the same time when calling dispose.</param>
    /// <returns>An instance of MRhinoGetInteger - or null if the pointer was IntPtr.Zero</returns>
    public static unsafe MRhinoGetInteger WrapNativePointer (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
      if (ptr == IntPtr.Zero) return null;
      return isConst ? new MRhinoGetInteger((CRhinoGetInteger *) ptr.ToPointer(), null) : new MRhinoGetInteger((CRhinoGetInteger *) ptr.ToPointer(), doDelete, null);
    }
    #region Clean Up Section

    unsafe void NullPointers () {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// Lets corrupted-state exceptions from native cleanup still reach the finally.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose ([MarshalAs(UnmanagedType.U1)] bool A_0) {
      if ( A_0 ) {
        try {
          // Clears only this level's hidden fields; the base clears its own copies in its Dispose.
          NullPointers();
        } finally {
          base.Dispose(true);
        }
      } else base.Dispose(false);
    }
    #endregion
  }
}
