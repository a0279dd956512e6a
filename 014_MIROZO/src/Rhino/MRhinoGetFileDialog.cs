/*
 * Wraps a native Rhino file-dialog object behind a managed class that reads its results through
 * native calls. It holds two native pointers: NativeConstPointer, which every query method reads,
 * and m_ptr. A flag records whether the wrapper owns the native object, and an optional owner
 * object is kept referenced. WrapNativePointer turns a raw IntPtr into a wrapper, and the
 * constructor it picks sets which pointers are filled. Each instance query passes
 * NativeConstPointer to a native call, then calls GC.KeepAlive so the wrapper stays reachable
 * until that call has returned.
 */
using System;
using System.Runtime.InteropServices;

namespace MIROZO.Rhino
{
  [System.Obsolete("See Rhino.Input.RhinoGet for equivalent functionality")]
  public partial class MRhinoGetFileDialog : IRhinoGetFileDialog, System.IDisposable
  {
    #region dtor & memebers
    internal unsafe CRhinoGetFileDialog* m_ptr;

    internal unsafe CRhinoGetFileDialog* NativeConstPointer;

    /// <summary>
    /// Holding this managed reference keeps the owner reachable for as long as the wrapper is.
    /// </summary>
    internal object m_pOwnerObject;

    internal bool m_bDoDelete;

    /// <summary>
    /// Leaves both pointers null and the delete flag at its default of false, so queries have no
    /// native object until SetPointers is called.
    /// </summary>
    protected MRhinoGetFileDialog(System.ValueType s)
    {
      unsafe
      {
        m_ptr = null;
        NativeConstPointer = null;
      }
    }


    /// <summary>
    /// Builds a read-only wrapper: only NativeConstPointer is set and the delete flag is false.
    /// </summary>
    internal unsafe MRhinoGetFileDialog(CRhinoGetFileDialog* ptr, object owner)
    {
      NativeConstPointer = ptr;
      m_ptr = null;
      m_bDoDelete = false;
      m_pOwnerObject = owner;
    }


    /// <summary>
    /// Points both pointers at the same native object, and records ownership from handleDelete.
    /// </summary>
    internal unsafe MRhinoGetFileDialog(CRhinoGetFileDialog* ptr, [MarshalAs(UnmanagedType.U1)]bool handleDelete)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      NativeConstPointer = ptr;
      m_pOwnerObject = null;
    }


    internal unsafe MRhinoGetFileDialog(CRhinoGetFileDialog* ptr, [MarshalAs(UnmanagedType.U1)]bool handleDelete, object owner)
    {
      m_bDoDelete = handleDelete;
      m_ptr = ptr;
      NativeConstPointer = ptr;
      m_pOwnerObject = owner;
    }


    /// <summary>
    /// Clears the ownership flag without touching either pointer.
    /// </summary>
    internal virtual void ReleaseOwnership()
    {
      m_bDoDelete = false;
    }


    /// <summary>
    /// The two pointers can differ; every query reads cptr, not ptr.
    /// </summary>
    internal unsafe void SetPointers(CRhinoGetFileDialog* cptr, CRhinoGetFileDialog* ptr)
    {
      NativeConstPointer = cptr;
      m_ptr = ptr;
    }


    protected void SetDoDeleteFlag([MarshalAs(UnmanagedType.U1)]bool on)
    {
      m_bDoDelete = on;
    }


    protected void SetOwnerReference(object owner)
    {
      m_pOwnerObject = owner;
    }
    #endregion
    #region manual additions

    /// <summary>
    /// Internal Use:
    /// </summary>
    public unsafe System.IntPtr InternalPointer
    {
      // A wrapper with a null NativeConstPointer yields IntPtr.Zero.
      get { System.IntPtr rc = new System.IntPtr(NativeConstPointer); return rc; }
    }


    public static unsafe MIROZO.Rhino.MRhinoGetFileDialog WrapNativePointer(System.IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete, object owner)
    {
      // A zero pointer produces null rather than an empty wrapper.
      if (ptr == System.IntPtr.Zero)
        return null;
      // A const wrapper never deletes the native dialog and ignores doDelete; it sets
      // only NativeConstPointer, leaving m_ptr null.
      if (isConst)
        return new MIROZO.Rhino.MRhinoGetFileDialog((CRhinoGetFileDialog*)ptr.ToPointer(), owner);
      return new MIROZO.Rhino.MRhinoGetFileDialog((CRhinoGetFileDialog*)ptr.ToPointer(), doDelete, owner);
    }


    public static unsafe MIROZO.Rhino.MRhinoGetFileDialog WrapNativePointer(System.IntPtr ptr, [MarshalAs(UnmanagedType.U1)]bool isConst, [MarshalAs(UnmanagedType.U1)]bool doDelete)
    {
      if (ptr == System.IntPtr.Zero)
        return null;
      // Same choice as the overload above, with no owner object attached.
      if (isConst)
        return new MIROZO.Rhino.MRhinoGetFileDialog((CRhinoGetFileDialog*)ptr.ToPointer(), null);
      return new MIROZO.Rhino.MRhinoGetFileDialog((CRhinoGetFileDialog*)ptr.ToPointer(), doDelete, null);
    }
    #endregion

    [return: MarshalAs(UnmanagedType.U1)]
    public bool DisplayFileDialog(IRhinoGetFileDialog.file_dialog_type arg1)
    {
      // Both short overloads forward to the three-argument form, passing null for any name or
      // window not supplied.
      return DisplayFileDialog(arg1, (string)null, (System.Windows.Forms.IWin32Window)null);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public bool DisplayFileDialog(IRhinoGetFileDialog.file_dialog_type arg1, string lpsDefName)
    {
      return DisplayFileDialog(arg1, lpsDefName, (System.Windows.Forms.IWin32Window)null);
    }


    public unsafe string FileName()
    {
      char* rc = Module1.jlp(NativeConstPointer);
      string name = new string(rc);
      GC.KeepAlive(this);
      return name;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool FileNameIsVersion4()
    {
      // The three version checks test one native value against a fixed number, so at most one can
      // be true; a value of 3 makes only FileNameIsVersion3 return true.
      bool rc = 4 == Module1.jlo(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool FileNameIsVersion3()
    {
      bool rc = 3 == Module1.jlo(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool FileNameIsVersion2()
    {
      bool rc = 2 == Module1.jlo(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool ShowPreview()
    {
      // Only a native value of exactly 1 counts as true, so 2 gives false here.
      bool rc = 1 == Module1.jln(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }


    public unsafe int BitmapTypes()
    {
      int rc = Module1.jll(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }


    public unsafe int PlugInExtensionIndex()
    {
      int rc = Module1.jlg(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool UseAsDeafultTemplate()
    {
      // Same rule as ShowPreview: only a native value of exactly 1 counts as true.
      bool rc = 1 == Module1.jlf(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }


    public unsafe string GetDefaultDirectory()
    {
      char* rc = Module1.jla(NativeConstPointer);
      GC.KeepAlive(this);
      return new string(rc);
    }


    public static unsafe string GetDefaultDirectory(IRhinoGetFileDialog.file_dialog_type ft)
    {
      // Casts the managed enum to the native one and needs no dialog instance.
      return new string(Module1.jla((CRhinoGetFileDialog.file_dialog_type)ft));
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool UpdateEmbededInstanceDefinitions()
    {
      bool rc = Module1.jkw(NativeConstPointer);
      GC.KeepAlive(this);
      return rc;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
      // With disposing true only pvf runs; the finalizer path with false runs only pvg.
      if (disposing)
      {
        pvf();
        return;
      }
      pvg();
    }


    public void Dispose()
    {
      Dispose(true);
      // Finalization is suppressed only after Dispose(true) has completed.
      GC.SuppressFinalize(this);
    }



  }
}
