// Stand-in for the node-editor host's assembly browser: a dialog that lists the referenced assemblies; a path typed
// into its box is added (Add) or removed (Remove), and the changed list is given back.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Grasshopper.GUI
{
  public class GH_AssemblyBrowser : Form
  {
    readonly List<string> m_assemblies = new List<string>();
    readonly ListBox m_list = new ListBox { Dock = DockStyle.Fill };
    readonly TextBox m_path = new TextBox { Dock = DockStyle.Top };
    public GH_AssemblyBrowser()
    {
      Text = "Referenced Assemblies";
      var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
      var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
      var add = new Button { Text = "Add", Dock = DockStyle.Bottom };
      var remove = new Button { Text = "Remove", Dock = DockStyle.Bottom };
      add.Click += (s, e) => Change(true);
      remove.Click += (s, e) => Change(false);
      Controls.Add(m_list); Controls.Add(m_path); Controls.Add(add); Controls.Add(remove); Controls.Add(ok); Controls.Add(cancel);
      AcceptButton = ok; CancelButton = cancel;
    }
    public List<string> Assemblies => m_assemblies;
    public bool AssembliesChanged { get; private set; }
    public void AddAssemblies(IEnumerable<string> assemblies)
    {
      foreach (var a in assemblies) { m_assemblies.Add(a); m_list.Items.Add(a); }
    }
    public void AssignExtraAssemblies(string category, List<string> assemblies)
    {
      foreach (var a in assemblies) m_list.Items.Add(category + ": " + a);
    }
    void Change(bool add)
    {
      string path = m_path.Text.Trim();
      int at = m_assemblies.FindIndex(a => string.Equals(a, path, StringComparison.OrdinalIgnoreCase));
      if (path.Length == 0 || add == at >= 0) return;
      if (add) { m_assemblies.Add(path); m_list.Items.Add(path); }
      else { m_list.Items.Remove(m_assemblies[at]); m_assemblies.RemoveAt(at); }
      m_path.Text = "";
      AssembliesChanged = true;
    }
  }
}
