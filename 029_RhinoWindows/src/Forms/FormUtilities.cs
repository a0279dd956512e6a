using System;
using System.Windows.Forms;
using Rhino;
using Rhino.Geometry;
using Rhino.Input.Custom;
using Rhino.Runtime;
using Rhino.UI;
using RhinoWindows.Runtime;

namespace RhinoWindows.Forms
{
  public static partial class FormUtilities
  {
    #region cursor handling
    /// <summary>
    /// Sets the window handle for the active GetPoint cursor
    /// </summary>
    /// <param name="getPoint"></param>
    /// <param name="cursor"></param>
    public static void SetCursor(this GetPoint getPoint, Cursor cursor)
    {
      // A null cursor is passed to native code as a zero handle.
      var handle = null == cursor ? IntPtr.Zero : cursor.Handle;

      // Not bothering to do any error checking here because no error
      // is defined for GetPoint.GetCursor().
      IntPtr pGetPoint = Rhino.Runtime.Interop.NativeNonConstPointer(getPoint);
      UnsafeNativeMethods.CRhinoGetPoint_SetGetPointCursor(pGetPoint, handle);
    }
    #endregion

    #region pick button handling
    /// <summary>
    /// Hides the modal Windows form. Then allows the user to pick points and
    /// re-shows the form when the pick finishes. If form is not modal,
    /// then the form is hidden (if it is visible) and the pick function
    /// is called. After the pick function returns, the form is shown (if it
    /// was hidden. PushPickButton also calls RhinoApp.Wait() after hiding the
    /// form and just before calling the pick function so the "waiting for window
    /// to disappear thing" doesn't happen.
    /// </summary>
    /// <param name="form">Form that is to be hidden</param>
    /// <param name="pickFunction">
    /// Function that is to be called when form has been hidden. This is where any
    /// pick routines should be called.
    /// </param>
    public static void PushPickButton(this Form form, EventHandler<EventArgs> pickFunction)
    {
      if (null == form || null == pickFunction)
        return;

      // Reading Handle creates the window if needed; a zero handle aborts without picking.
      IntPtr hwnd = form.Handle;
      if (IntPtr.Zero == hwnd)
        return;

      if (form.Modal)
      {
        // Native helper that hides the modal form; a zero result means the pick function is never
        // called.
        IntPtr helper_ptr = UnsafeNativeMethods.RHC_PushPickButtonHide(hwnd);
        if (helper_ptr == IntPtr.Zero)
          return;

        try
        {
          // Make sure Rhino has control back from any dialogs or pick routines
          RhinoApp.Wait();

          // Pick or dialog may have going the focus to the wrong place
          RhinoApp.SetFocusToMainWindow();

          pickFunction(form, EventArgs.Empty);
        }
        catch (Exception ex)
        {
          // Exceptions are reported rather than rethrown so that PushPickButtonShow is always
          // reached and the form reappears.
          HostUtils.ExceptionReport(ex);
        }

        // Call this guy no matter if our function throws or not.
        // don't do helper_ptr = System.IntPtr.Zero; afterwards because we don't
        // own the memory. We're just borrowing it.
        UnsafeNativeMethods.RHC_PushPickButtonShow(helper_ptr);
      }
      else
      {
        form.Visible = false;
        // Make sure Rhino has control back from any dialogs or pick routines
        RhinoApp.Wait();
        // Pick or dialog may have going the focus to the wrong place
        RhinoApp.SetFocusToMainWindow();
        pickFunction(form, EventArgs.Empty);
        form.Visible = true;
      }
    }
    #endregion

    /// <summary>
    /// Shows the form modally over parent, or over the main window when parent is null, and returns
    /// the form's DialogResult. Throws when form is null.
    /// </summary>
    public static System.Windows.Forms.DialogResult ShowSemiModal(this Form form, object parent)
    {
      if (form == null)
      {
        throw new ArgumentNullException(nameof(form));
      }

      SemiModalFormHelper helper = new SemiModalFormHelper(form);

      // These handlers are attached before ShowDialog so they run for this showing.
      form.Load += (sender, args) => SemiModalHelper.SetHandle(sender);
      form.HandleDestroyed += (sender, args) => SemiModalHelper.Done(sender);

      helper.ShowDialog(parent);

      DialogResult result = helper.Result;
      return result;
    }

    class SemiModalFormHelper : SemiModalHelper
    {
      readonly Form m_form;

      public SemiModalFormHelper(Form form)
          : base(form)
      {
        this.m_form = form;
        // Result holds the form's current DialogResult until the dialog closes.
        this.Result = form.DialogResult;
      }

      public DialogResult Result { get; private set; }

      public override bool? ShowDialog(object parent)
      {
        if (parent == null)
        {
          parent = RhinoWinApp.MainWindow;
        }

        IWin32Window form_parent = WindowsInterop.ObjectAsIWin32Window(parent);
        this.Result = m_form.ShowDialog(form_parent);

        // Cancel and No map to false; OK, Retry and Yes map to true; any other result maps to
        // null.
        switch (this.Result)
        {
          case DialogResult.Cancel:
          case DialogResult.No:
            return false;
          case DialogResult.OK:
          case DialogResult.Retry:
          case DialogResult.Yes:
            return true;
          default:
            return null;
        }
      }

      public override void OnCancel()
      {
        // Clicking the cancel button runs its handlers; without one, the form is closed with
        // Cancel.
        if (m_form.CancelButton != null)
        {
          m_form.CancelButton.PerformClick();
        }
        else
        {
          m_form.DialogResult = DialogResult.Cancel;
          m_form.Close();
        }
      }

      public override void OnOk()
      {
        // Clicking the accept button runs its handlers; without one, the form is closed with OK.
        if (m_form.AcceptButton != null)
        {
          m_form.AcceptButton.PerformClick();
        }
        else
        {
          m_form.DialogResult = DialogResult.OK;
          m_form.Close();
        }
      }

      public override bool IsVisible
      {
        get
        {
          return m_form.Visible;
        }
      }

      public override IWin32Window Win32Window
      {
        get
        {
          return m_form;
        }
      }
    }
  }
}
