/*
 * A topmost dialog shows an exception and each inner exception as one text block, and is localized
 * when it loads.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace RhinoSplash
{
  partial class ExceptionForm : Form
  {
    public ExceptionForm(Exception ex)
    {
      InitializeComponent();
      Exception e = ex;
      StringBuilder sb = new StringBuilder();
      // Each exception adds its message, target site and stack trace, and an "Inner Exception:"
      // header goes before each nested one.
      while (e != null)
      {
        sb.Append(e.Message).Append("\r\n");
        sb.Append(e.TargetSite).Append("\r\n\r\n");
        sb.Append(e.StackTrace).Append("\r\n");
        e = e.InnerException;
        if (e != null)
          sb.Append("\r\n\r\n").Append("Inner Exception:\r\n");
      }
      textBox1.Text = sb.ToString();
      textBox1.Select(0, 0);
    }

    private void ExceptionForm_Load(object sender, EventArgs e)
    {

        RhinoWindows.Localization.WinFormExtensions.LocalizeForm(this);

    }
  }
}
