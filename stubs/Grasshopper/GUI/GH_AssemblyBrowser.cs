// Stand-in for the node-editor host's assembly browser (plain: a dialog that lists the referenced assemblies
// and gives them back unchanged).
using System.Collections.Generic;
using System.Windows.Forms;
namespace Grasshopper.GUI
{
  public class GH_AssemblyBrowser : Form
  {
    readonly List<string> m_assemblies = new List<string>();
    readonly ListBox m_list = new ListBox { Dock = DockStyle.Fill };
    public GH_AssemblyBrowser()
    {
      Text = "Referenced Assemblies";
      var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
      var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
      Controls.Add(m_list); Controls.Add(ok); Controls.Add(cancel);
      AcceptButton = ok; CancelButton = cancel;
    }
    public List<string> Assemblies => m_assemblies;
    public bool AssembliesChanged => false;
    public void AddAssemblies(IEnumerable<string> assemblies)
    {
      foreach (var a in assemblies) { m_assemblies.Add(a); m_list.Items.Add(a); }
    }
    public void AssignExtraAssemblies(string category, List<string> assemblies)
    {
      foreach (var a in assemblies) m_list.Items.Add(category + ": " + a);
    }
  }
}
