using System.Drawing;
using System.Windows.Forms;

namespace RhinoWindows.Forms.Help
{
  /// <summary>
  /// Small borderless window showing a help topic next to the pointer; a click or lost focus closes it.
  /// </summary>
  class HelpContextForm : Form
  {
    readonly Label m_label = new Label { Dock = DockStyle.Fill, AutoSize = false, Padding = new Padding(4) };

    public HelpContextForm()
    {
      FormBorderStyle = FormBorderStyle.None;
      StartPosition = FormStartPosition.Manual;
      ShowInTaskbar = false;
      BackColor = SystemColors.Info;
      Size = new Size(240, 60);
      Controls.Add(m_label);
      m_label.Click += (s, e) => Hide();
      Deactivate += (s, e) => Hide();
    }

    public bool ShowHelp(string topic, Point screenPoint)
    {
      if (string.IsNullOrEmpty(topic))
        return false;
      m_label.Text = topic;
      Location = screenPoint;
      Show();
      return true;
    }

    public void CloseHelpContextForm()
    {
      Close();
    }
  }
}
