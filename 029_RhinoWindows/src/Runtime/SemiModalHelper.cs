/*
 * Keeps a static dictionary that links each dialog object to its helper and to a native semi-modal
 * session. A subclass constructor registers the dialog, DoModal shows it, SetHandle starts the
 * native session once a window handle exists, and Done ends that session and unregisters the
 * dialog. Native code reports OK or Cancel through one shared static callback, which finds the
 * helper by its native pointer and closes the dialog through the subclass's OnOk or OnCancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Forms = System.Windows.Forms;

#pragma warning disable 1591

namespace RhinoWindows.Runtime
{
  internal abstract class SemiModalHelper
  {
    static readonly Dictionary<object, SemiModalHelper> g_dictionary = new Dictionary<object, SemiModalHelper>();

    protected SemiModalHelper(object dialog)
    {
      if (dialog == null)
        throw new ArgumentNullException("dialog");
      // A dialog object can be registered only once, so a second helper for the same object throws
      // until Done removes the first.
      if (g_dictionary.ContainsKey(dialog))
        throw new System.IO.InvalidDataException("dialog is already being shown in a semi-modal state");
      DialogObject = dialog;
      g_dictionary.Add(dialog, this);
    }
    public object DialogObject {get; private set; }

    public abstract System.Nullable<bool> ShowDialog(object parent);
    public Nullable<bool> DoModal(object parent)
    {
      try
      {
        var rc = ShowDialog(parent);
        return rc;
      }
      finally
      {
        // Runs even when showing throws, so the entry is removed; a later Done for the same dialog
        // finds no entry and returns.
        SemiModalHelper.Done(DialogObject);
      }
    }
    public static void SetHandle(object dialog)
    {
      var semi_modal = FromDialog(dialog);
      if (semi_modal == null)
        return;

      // Only the first call that sees a nonzero handle starts a native session; every later call
      // returns here.
      if (semi_modal.Pointer != IntPtr.Zero)
        return;

      var handle = semi_modal.Handle;
      if (IntPtr.Zero == handle)
        return;

      semi_modal.Pointer = RhinoWindows.Interop.UnsafeNativeMethods.RHC_SemiModalDialogBegin(handle, g_callback);
    }
    public IntPtr Pointer { get; set; }

    public static void Done(object dialog)
    {
      if (dialog == null)
        return;

      SemiModalHelper dialog_data;
      if (!g_dictionary.TryGetValue(dialog, out dialog_data))
        return;

      if (dialog_data.Pointer != IntPtr.Zero)
        RhinoWindows.Interop.UnsafeNativeMethods.RHC_SemiModalDialogEnd(dialog_data.Pointer);
      g_dictionary.Remove(dialog);
    }
    static SemiModalHelper FromDialog(object dialog)
    {
      SemiModalHelper rc;
      g_dictionary.TryGetValue(dialog, out rc);
      return rc;
    }

    internal delegate void SemiModalCallback(IntPtr pointer, UnsafeNativeMethods.CRhCmnSemiModalMode mode);
    /// <summary>
    /// Kept in a static field so the delegate handed to native code is not collected while native
    /// code can still call it.
    /// </summary>
    static readonly SemiModalCallback g_callback = new SemiModalCallback(DoSemiModalCallback);
    static void DoSemiModalCallback(IntPtr pointer, UnsafeNativeMethods.CRhCmnSemiModalMode mode)
    {
      // Linear search of all registered helpers for the one whose native pointer matches.
      var semi_modal = g_dictionary.Where(item => (IntPtr)item.Value.Pointer == pointer).Select(item => item.Value).FirstOrDefault();
      if (semi_modal != null)
        semi_modal.CloseDialog(mode);
    }
    public IntPtr Handle
    {
      get
      {
        var win32 = Win32Window;
        return win32 != null ? win32.Handle : IntPtr.Zero;
      }
    }
    public abstract System.Windows.Forms.IWin32Window Win32Window { get; }
    public void CloseDialog(UnsafeNativeMethods.CRhCmnSemiModalMode mode)
    {
      // Hidden dialogs ignore the request, and any mode other than OK or Cancel does nothing.
      if (!IsVisible)
        return;

      switch (mode)
      {
        case UnsafeNativeMethods.CRhCmnSemiModalMode.OK:
          OnOk();
          break;
        case UnsafeNativeMethods.CRhCmnSemiModalMode.Cancel:
          OnCancel();
          break;
      }
    }
    public abstract void OnCancel();
    public abstract void OnOk();
    public abstract bool IsVisible { get; }
  }
}
