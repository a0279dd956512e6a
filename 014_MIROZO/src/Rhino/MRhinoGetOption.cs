using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace MIROZO.Rhino
{
  /// <summary>
  /// MRhinoGetOption.
  /// </summary>
  [Obsolete(@"See Rhino.Input.Custom.GetOption for equivalent functionality")]
  public partial class MRhinoGetOption: MRhinoGetString, IRhinoGetOption {
    /// <summary>
    /// m_ptr is set only when this wrapper may modify or delete the native object; m_cptr is the
    /// read pointer every call uses. A const wrapper has m_cptr set and m_ptr null.
    /// </summary>
    internal unsafe CRhinoGetOption* m_ptr;
    internal unsafe CRhinoGetOption* m_cptr;
    /// <summary>
    /// Value-type overload used by derived wrappers that set their pointers later through
    /// SetPointers; both pointers stay null until then.
    /// </summary>
    protected unsafe MRhinoGetOption (System.ValueType s): base(s) {
      m_ptr = null;
      m_cptr = null;
      bool success = false;
      try {
        m_ptr = null;
        m_cptr = null;
        success = true;
      }
      finally {
        // Only reached if the try body threw, so a half-built wrapper still passes through Dispose
        // and the base releases what it took.
        if ( !success )
          Dispose(true);
      }
    }
    /// <summary>
    /// Both this class's pointers and the base's must name the same native object, so the base is
    /// updated through the cast in the same call.
    /// </summary>
    internal unsafe void SetPointers ( CRhinoGetOption *cptr, CRhinoGetOption *ptr)
    {
      m_cptr = cptr;
      m_ptr = ptr;
      base.SetPointers((CRhinoGetString *) cptr, (CRhinoGetString *) ptr);
    }

    /// <summary>
    /// Creates a managed instance from the informed native pointer.
    /// </summary>
    /// <param name="ptr">A native pointer (IntPtr) that points to an instance of MRhinoGetOption.</param>
    /// <param name="isConst">True, makes the creation of a read-only c style instance of MRhinoGetOption.</param>
    /// <param name="doDelete">Only takes effect when isConst is false. If true, will delete the native object at the same time when calling dispose.</param>
    /// <param name="owner">In some cases, the owner may need to be informed since the managed instance will be garbage collected.</param>
    /// <returns>An instance of MRhinoGetOption - or null if the pointer was IntPtr.Zero</returns>
    public static unsafe MRhinoGetOption WrapNativePointer (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner) {
      // A zero pointer yields null rather than a wrapper around nothing; callers must check for
      // null.
      if (ptr == IntPtr.Zero) return null;
      // isConst picks the read-only constructor, which ignores doDelete.
      return isConst ? new MRhinoGetOption((CRhinoGetOption *) ptr.ToPointer(), owner) : new MRhinoGetOption((CRhinoGetOption *) ptr.ToPointer(), doDelete, owner);
    }
    /// <summary>
    /// Creates a managed instance from the informed native pointer.
    /// </summary>
    /// <param name="ptr">A native pointer (IntPtr) that points to an instance of MRhinoGetOption.</param>
    /// <param name="isConst">True, makes the creation of a read-only c style instance of MRhinoGetOption.</param>
    /// <param name="doDelete">Only takes effect when isConst is false. If true, will delete the native object at the same time when calling dispose.</param>
    /// <returns>An instance of MRhinoGetOption - or null if the pointer was IntPtr.Zero</returns>
    public static unsafe MRhinoGetOption WrapNativePointer (IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete) {
      if (ptr == IntPtr.Zero) return null;
      return isConst ? new MRhinoGetOption((CRhinoGetOption *) ptr.ToPointer(), null) : new MRhinoGetOption((CRhinoGetOption *) ptr.ToPointer(), doDelete, null);
    }
    #region Clean Up Section

    unsafe void NullPointers () {
      m_ptr = null;
      m_cptr = null;
    }
    /// <summary>
    /// Lets a corrupted-state exception raised while native memory is released reach this handler's
    /// finally instead of tearing straight through it.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose ([MarshalAs(UnmanagedType.U1)] bool A_0) {
      // A_0 is true on explicit disposal and false from the finalizer; the finalizer path skips
      // clearing managed fields and goes straight to the base.
      if ( A_0 ) {
        try {
          // Pointers are cleared before the base runs so this wrapper never again hands a freed
          // address to native code; the finally keeps base cleanup running even if clearing
          // throws.
          NullPointers();
        } finally {
          base.Dispose(true);
        }
      } else base.Dispose(false);
    }
    #endregion
  }
}
