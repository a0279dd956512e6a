// Stand-in for the node-editor host's path box: a text box for a file path that reports each change.
using System.Windows.Forms;
namespace Grasshopper.GUI
{
  public class GH_FolderPathBrowser : UserControl
  {
    public delegate void PathChangedEventHandler(GH_FolderPathBrowser sender, string nPath);
    public event PathChangedEventHandler PathChanged;
    readonly TextBox m_box = new TextBox { Dock = DockStyle.Fill };
    public GH_FolderPathBrowser()
    {
      Controls.Add(m_box);
      m_box.TextChanged += (s, e) => PathChanged?.Invoke(this, m_box.Text);
    }
    public string Path { get => m_box.Text; set => m_box.Text = value; }
    public string BrowseText { get; set; }
    public string Filter { get; set; }
    public bool RequireExisting { get; set; }
  }
}
