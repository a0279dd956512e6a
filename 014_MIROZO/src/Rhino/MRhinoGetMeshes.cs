using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace MIROZO.Rhino
{
  /// <summary>
  /// MRhinoGetMeshes.
  /// </summary>
  [Obsolete]
  public class MRhinoGetMeshes: MRhinoGet, IRhinoGetMeshes {
    /// <summary>
    /// Hides the MRhinoGet fields with the same names; SetPointers writes both levels so they never
    /// diverge.
    /// </summary>
    internal unsafe CRhinoGetMeshes* m_ptr;
    internal unsafe CRhinoGetMeshes* m_cptr;
    /// <summary>
    /// Read-only form: only m_cptr is set, so this wrapper never owns the native object.
    /// </summary>
    internal unsafe MRhinoGetMeshes ( CRhinoGetMeshes *param_ptr, object owner ) : base((CRhinoGet *) param_ptr, owner) {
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
    /// Writable form; handleDelete goes to the base, which decides on native deletion.
    /// </summary>
    internal unsafe MRhinoGetMeshes ( CRhinoGetMeshes *param_ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner ): base((CRhinoGet *) param_ptr, handleDelete, owner) {
      m_ptr = param_ptr;
      m_cptr = param_ptr;
      bool success = false;
      try {
        m_ptr = param_ptr;
        m_cptr = param_ptr;
        success = true;
      }
      finally {
        // Runs only if construction threw, so the partly built wrapper is still disposed.
        if ( !success )
          Dispose(true);
      }
    }
    internal unsafe void SetPointers ( CRhinoGetMeshes *cptr, CRhinoGetMeshes *ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      // The base fields are set directly because they are hidden here; calls made at the MRhinoGet
      // level would otherwise use old pointers.
      base.m_cptr = (CRhinoGet *) cptr;
      base.m_ptr = (CRhinoGet *) ptr;
    }

    /// <summary>
    /// Creates a managed instance from the informed native pointer.
    /// </summary>
    /// <param name="ptr">A native pointer (IntPtr) that points to an instance of MRhinoGetMeshes.</param>
    /// <param name="isConst">True, makes the creation of a read-only c style instance of MRhinoGetMeshes.</param>
    /// <param name="doDelete">Only takes effect when isConst is false. If true, will delete the native object at the same time when calling dispose.</param>
    /// <param name="owner">In some cases, the owner may need to be informed since the managed instance will be garbage collected.</param>
    /// <returns>An instance of MRhinoGetMeshes - or null if the pointer was IntPtr.Zero</returns>
    public static unsafe MRhinoGetMeshes WrapNativePointer (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
      // Zero returns null, not a wrapper.
      if (ptr == IntPtr.Zero) return null;
      // The const path drops doDelete.
      return isConst ? new MRhinoGetMeshes((CRhinoGetMeshes *) ptr.ToPointer(), owner) : new MRhinoGetMeshes((CRhinoGetMeshes *) ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Creates a managed instance from the informed native pointer.
    /// </summary>
    /// <param name="ptr">A native pointer (IntPtr) that points to an instance of MRhinoGetMeshes.</param>
    /// <param name="isConst">True, makes the creation of a read-only c style instance of MRhinoGetMeshes.</param>
    /// <param name="doDelete">Only takes effect when isConst is false. If true, will delete the native object at the same time when calling dispose.</param>
    /// <returns>An instance of MRhinoGetMeshes - or null if the pointer was IntPtr.Zero</returns>
    public static unsafe MRhinoGetMeshes WrapNativePointer (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
      if (ptr == IntPtr.Zero) return null;
      return isConst ? new MRhinoGetMeshes((CRhinoGetMeshes *) ptr.ToPointer(), null) : new MRhinoGetMeshes((CRhinoGetMeshes *) ptr.ToPointer(), doDelete, null);
    }
    private unsafe void NullPointers () {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// Reads through m_cptr, so it works for read-only and writable wrappers; after disposal the
    /// pointer is null.
    /// </summary>
    public unsafe int MeshCount()
    {
      int __result0;
      __result0 = MarshalNative.CRhinoGetMeshes_MeshCount(m_cptr);
      // Keeps the wrapper from being finalized while native code uses m_cptr.
      GC.KeepAlive(this);
      return __result0;
    }
    #region Clean Up Section

    /// <summary>
    /// Corrupted-state exceptions from native cleanup still reach the finally.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose ([MarshalAs(UnmanagedType.U1)] bool A_0) {
      if ( A_0 ) {
        try {
          // Clears this level's hidden pointers before the base clears its own copies.
          NullPointers();
        } finally {
          base.Dispose(true);
        }
      } else base.Dispose(false);
    }
    #endregion
  }
}
