using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 1591 // xml doc warnings

namespace MIROZO.OpenNURBS
{
  [Obsolete]
  public partial class OnBitmap : OnObject, IOnBitmap
  {
    /// <summary>
    /// m_ptr is null when the wrapper is const; m_cptr is set whenever a native object is wrapped.
    /// </summary>
    internal unsafe ON_Bitmap* m_ptr;
    internal unsafe ON_Bitmap* m_cptr;

    #region pointer

    /// <summary>
    /// constructs an OnBitmap object from an ON_ object pointer. this
    /// constructor is called by various internal .NET and MCFMCLR
    /// processes and is not intended to be used outside of this assembly.
    /// </summary>
    internal unsafe OnBitmap(ON_Bitmap* ptr, object owner) : base((ON_Object*)ptr, owner) {
      try {
        // The owner-only overload wraps the pointer as const: m_ptr stays null, so only read
        // access through m_cptr is possible.
        m_cptr = ptr;
        m_ptr = null;
      }
      catch {
        base.Dispose(true);
        throw;
      }
    }

    /// <summary>
    /// constructs an OnBitmap object from an ON_ object pointer. this
    /// constructor is called by various internal .NET and MCFMCLR
    /// processes and is not intended to be used outside of this assembly.
    /// </summary>
    internal unsafe OnBitmap(ON_Bitmap* ptr, [MarshalAs(UnmanagedType.U1)] bool handleDelete, object owner) : base((ON_Object*)ptr, handleDelete, owner) {
      try {
        m_ptr = ptr;
        // Both fields point to the same object here: a writable wrapper reads through m_cptr like
        // a const one.
        m_cptr = ptr;
      }
      catch {
        base.Dispose(true);
        throw;
      }
    }

    /// <summary>
    /// For internal use only.
    /// </summary>
    internal unsafe void SetPointers(ON_Bitmap* cptr, ON_Bitmap* ptr) {
      // Both this class's typed fields and the base class's ON_Object fields are updated together
      // so the two views of the pointer never disagree.
      m_cptr = cptr;
      m_ptr = ptr;
      base.m_cptr = (ON_Object*)cptr;
      base.m_ptr = (ON_Object*)ptr;
    }

    /// <summary>
    /// Builds an instance from native pointer.
    /// </summary>
    /// <param name="ptr">Native bitmap pointer</param>
    /// <param name="isConst">If true, the pointer is wrapped as const.</param>
    /// <param name="doDelete">Passed on when the pointer is not const.</param>
    /// <param name="owner">Owner instance.</param>
    /// <returns>
    /// Either a bitmap instance wrapping the pointer, or null if pointer is IntPtr.Zero.
    /// </returns>
    public static unsafe OnBitmap WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete, object owner)
    {
      if (ptr == IntPtr.Zero) return null;
      // A const wrapper ignores doDelete; only the non-const
      // path forwards doDelete.
      return isConst ? new OnBitmap((ON_Bitmap*) ptr.ToPointer(), owner) : new OnBitmap((ON_Bitmap*) ptr.ToPointer(), doDelete, owner);
    }

    public static unsafe OnBitmap WrapNativePointer(IntPtr ptr, [MarshalAs(UnmanagedType.U1)] bool isConst, [MarshalAs(UnmanagedType.U1)] bool doDelete)
    {
      if (ptr == IntPtr.Zero) return null;
      return isConst ? new OnBitmap((ON_Bitmap*)ptr.ToPointer(), null) : new OnBitmap((ON_Bitmap*)ptr.ToPointer(), doDelete, null);
    }

    #endregion
    #region methods

    private unsafe void ClearPointers() {
      m_ptr = null;
      m_cptr = null;
    }
    public unsafe Guid m_bitmap_id{ 
      get{
        Guid rc = Module1.CopyFromON_UUID(Module1.mzs((ON_ModelComponent*)m_cptr));
        // Keeps this wrapper reachable until the native read returns, so finalization cannot
        // release m_cptr while the call is still using it.
        GC.KeepAlive(this);
        return rc;
      }
    }
    
    public unsafe int m_bitmap_index{ 
      get{
        int rc = Module1.hcq((ON_ModelComponent*)m_cptr);
        GC.KeepAlive(this);
        return rc;
      }
    }
    
    public unsafe string m_bitmap_name{ 
      get{
        string rc = new String(Module1.mzp((ON_ModelComponent*)m_cptr));
        GC.KeepAlive(this);
        return rc;
      }
    }
    
    public unsafe string m_bitmap_filename{ 
      get{
        string rc = new String(Module1.nvj(Module1.hux(m_cptr)));
        GC.KeepAlive(this);
        return rc;
      }
    }
    /// <summary>
    /// Called by dispose, in derived classes you should override this
    /// method to delete any unmanaged resources that were allocated
    /// by this class.
    /// </summary>
    /// <param name="disposing">
    /// If true, dispose was called explicitly and both managed and
    /// unmanaged resources can be freed.
    /// If false, Dispose was called by the finalizer and only unmanaged
    /// resources can be freed.
    /// </param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        try {
          // The fields are cleared before base.Dispose runs, and the finally block makes sure the
          // base release still happens if clearing throws.
          m_ptr = null;
          m_cptr = null;
        }
        finally {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
    #endregion
  }
}
#pragma warning restore 1591
