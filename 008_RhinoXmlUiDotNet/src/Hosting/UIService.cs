/*
 * Answers designer UI requests by showing forms and message boxes owned by the window given at
 * construction. Component editors, tool windows and UI refresh are not supported.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Hosting
{
  /// <summary>
  /// The designer host's user interface: dialogs and messages owned by the given window, the dialog font as its
  /// style, no component editors or tool windows.
  /// </summary>
  class UIService : IUIService
  {
    readonly IWin32Window m_owner;
    /// <summary>
    /// Styles handed to designers under the keys DialogFont and HighlightColor, filled from the
    /// system settings.
    /// </summary>
    readonly Hashtable m_styles = new Hashtable();

    public UIService(IWin32Window owner)
    {
      m_owner = owner;
      m_styles["DialogFont"] = SystemFonts.DialogFont;
      m_styles["HighlightColor"] = SystemColors.Highlight;
    }

    public IDictionary Styles { get { return m_styles; } }

    public bool CanShowComponentEditor(object component) { return false; }

    public IWin32Window GetDialogOwnerWindow() { return m_owner; }

    public void SetUIDirty() { }

    public bool ShowComponentEditor(object component, IWin32Window parent) { return false; }

    /// <summary>
    /// Forms open modal over the owner window.
    /// </summary>
    public DialogResult ShowDialog(Form form) { return form.ShowDialog(m_owner); }

    /// <summary>
    /// Errors show an error icon and an OK button, with no caption.
    /// </summary>
    public void ShowError(string message) { MessageBox.Show(m_owner, message, null, MessageBoxButtons.OK, MessageBoxIcon.Error); }

    public void ShowError(Exception ex) { ShowError(ex.Message); }

    /// <summary>
    /// The given message wins; the exception's message shows only when it is null.
    /// </summary>
    public void ShowError(Exception ex, string message) { ShowError(message ?? ex.Message); }

    public void ShowMessage(string message) { ShowMessage(message, null); }

    public void ShowMessage(string message, string caption) { MessageBox.Show(m_owner, message, caption); }

    public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons) { return MessageBox.Show(m_owner, message, caption, buttons); }

    public bool ShowToolWindow(Guid toolWindow) { return false; }
  }
}
