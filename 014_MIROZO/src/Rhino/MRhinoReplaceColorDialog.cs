/*
 * Gives a managed class a native replace-color-dialog counterpart whose color prompt is supplied
 * by a subclass through ColorDialog. The public constructor allocates a 40-byte native block, runs
 * the native constructor in it with this managed instance and owns the result. The internal
 * constructor wraps an existing native dialog without ownership. Dispose(true) and Dispose(false)
 * go to separate native cleanup routines chosen by the disposing flag.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
    [System.Obsolete]
    public abstract partial class MRhinoReplaceColorDialog : IDisposable
    {
      internal unsafe CRhinoReplaceColorDialog *m_ptr;
      /// <summary>
      /// True only for dialogs created by the public constructor, false when an existing native
      /// dialog is wrapped.
      /// </summary>
      internal bool m_bDoDelete;

      [return: MarshalAs(UnmanagedType.U1)]
      public abstract bool ColorDialog(
        IWin32Window hWndParent,
        ref OnColor color,
        [MarshalAs(UnmanagedType.U1)] bool bIncludeButtonColors,
        string lpsDialogTitle);

      public unsafe MRhinoReplaceColorDialog()
      {
        // The 40 here must stay equal to the size passed to delete at 584.
        RhinoNativeReplaceColorDialog* pThis = (RhinoNativeReplaceColorDialog*) UnsafeNativeMethods.@new(40UL);
        RhinoNativeReplaceColorDialog* replaceColorDialogPtr;
        try
        {
          // The native constructor receives this managed object, so the native block is tied to
          // this instance. A null allocation leaves m_ptr null.
          replaceColorDialogPtr = pThis != null ? UnsafeNativeMethods.RhinoNativeReplaceColorDialog_RhinoNativeReplaceColorDialog(pThis, this) : (RhinoNativeReplaceColorDialog *) null;
        }
        catch
        {
          UnsafeNativeMethods.delete((void *) pThis, 40UL);
          throw;
        }
        // The native type is stored through a cast to the pointer type declared for m_ptr.
        this.m_ptr = (CRhinoReplaceColorDialog *) replaceColorDialogPtr;
        this.m_bDoDelete = true;
        GC.KeepAlive((object) this);
      }

      /// <summary>
      /// Borrowed dialog: ownership is off.
      /// </summary>
      internal unsafe MRhinoReplaceColorDialog(CRhinoReplaceColorDialog *pDlg)
      {
        this.m_ptr = pDlg;
        this.m_bDoDelete = false;
      }

      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        if (disposing)
          this.DisposeNative();
        else
          this.FinalizeNative();
      }

      public void Dispose()
      {
        this.Dispose(true);
        GC.SuppressFinalize((object) this);
      }
    }

    /// <summary>
    /// Concrete subclass whose ColorDialog always returns false and never changes color.
    /// </summary>
    internal class MRhinoNativeReplaceColorDialog : MRhinoReplaceColorDialog
    {
      [return: MarshalAs(UnmanagedType.U1)]
      public override bool ColorDialog(
        IWin32Window hWndParent,
        ref OnColor color,
        [MarshalAs(UnmanagedType.U1)] bool bIncludeButtonColors,
        string lpsDialogTitle)
      {
        return false;
      }
    }
}
