using Eto.Drawing;
using Eto.Forms;

namespace RhinoWindows.Forms
{
  /// <summary>
  /// Eto dialog asking for a line or block of text; ShowModal gives true on OK.
  /// </summary>
  class StringBoxDialog : Dialog<bool>
  {
    readonly TextControl m_text;

    public StringBoxDialog(string title, string message, bool multiline)
    {
      Title = title;
      m_text = multiline ? (TextControl)new TextArea { Size = new Size(300, 120) } : new TextBox { Width = 300 };
      Content = NumberBoxDialog.Layout(this, message, m_text);
    }

    public string Value
    {
      get { return m_text.Text; }
      set { m_text.Text = value; }
    }
  }
}
