using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace MIROZO.Rhino
{
  /// <summary>
  /// MRhinoGetColor.
  /// </summary>
  [Obsolete]
  public partial class MRhinoGetColor: MRhinoGetString, IRhinoGetColor {
    /// <summary>
    /// m_ptr marks write access and m_cptr read access; both null until SetPointers when built from
    /// a value type.
    /// </summary>
    internal unsafe CRhinoGetColor* m_ptr;
    internal unsafe CRhinoGetColor* m_cptr;
    /// <summary>
    /// Used by derived wrappers that assign pointers later through SetPointers.
    /// </summary>
    protected unsafe MRhinoGetColor (System.ValueType s): base(s) {
      m_ptr = null;
      m_cptr = null;
      bool success = false;
      try {
        m_ptr = null;
        m_cptr = null;
        success = true;
      }
      finally {
        // Only runs if construction threw, so partial state is still released.
        if ( !success )
          Dispose(true);
      }
    }
    /// <summary>
    /// Keeps this level and the MRhinoGetString base aimed at the same native object.
    /// </summary>
    internal unsafe void SetPointers ( CRhinoGetColor *cptr, CRhinoGetColor *ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((CRhinoGetString *) cptr, (CRhinoGetString *) ptr);
    }

    /// <summary>
    /// Creates a managed instance from the informed native pointer.
    /// </summary>
    /// <param name="ptr">A native pointer (IntPtr) that points to an instance of MRhinoGetColor.</param>
    /// <param name="isConst">True, makes the creation of a read-only c style instance of MRhinoGetColor.</param>
    /// <param name="doDelete">Only takes effect when isConst is false. If true, will delete the native object at the same time when calling dispose.</param>
    /// <param name="owner">In some cases, the owner may need to be informed since the managed instance will be garbage collected.</param>
    /// <returns>An instance of MRhinoGetColor - or null if the pointer was IntPtr.Zero</returns>
    public static unsafe MRhinoGetColor WrapNativePointer (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
      // A zero pointer returns null; callers must check.
      if (ptr == IntPtr.Zero) return null;
      // The const path drops doDelete.
      return isConst ? new MRhinoGetColor((CRhinoGetColor *) ptr.ToPointer(), owner) : new MRhinoGetColor((CRhinoGetColor *) ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Creates a managed instance from the informed native pointer.
    /// </summary>
    /// <param name="ptr">A native pointer (IntPtr) that points to an instance of MRhinoGetColor.</param>
    /// <param name="isConst">True, makes the creation of a read-only c style instance of MRhinoGetColor.</param>
    /// <param name="doDelete">Only takes effect when isConst is false. If true, will delete the native object at the same time when calling dispose.</param>
    /// <returns>An instance of MRhinoGetColor - or null if the pointer was IntPtr.Zero</returns>
    public static unsafe MRhinoGetColor WrapNativePointer (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
      if (ptr == IntPtr.Zero) return null;
      return isConst ? new MRhinoGetColor((CRhinoGetColor *) ptr.ToPointer(), null) : new MRhinoGetColor((CRhinoGetColor *) ptr.ToPointer(), doDelete, null);
    }
    #region Clean Up Section

    unsafe void NullPointers () {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// Corrupted-state exceptions during native cleanup still reach the finally.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose ([MarshalAs(UnmanagedType.U1)] bool A_0) {
      // False means finalizer; managed fields are left and the base handles release.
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
