// Stand-in for the node-editor host's GH_DocumentObject members the script components use: help text,
// document membership, change events, autosave triggers and menu text boxes (plain: no document, no autosave).
using System.Windows.Forms;
using Grasshopper.GUI;
namespace Grasshopper.Kernel
{
  public abstract partial class GH_DocumentObject
  {
    public delegate void ObjectChangedEventHandler(IGH_DocumentObject sender, GH_ObjectChangedEventArgs e);
    public event ObjectChangedEventHandler ObjectChanged;
    public void OnObjectChanged(GH_ObjectEventType type) => ObjectChanged?.Invoke(this, new GH_ObjectChangedEventArgs(this, type));
    protected virtual string HtmlHelp_Source() => null;
    public virtual void AddedToDocument(GH_Document document) { }
    public virtual void RemovedFromDocument(GH_Document document) { }
    public virtual void TriggerAutoSave(GH_AutoSaveTrigger trigger) { }
    public static GH_MenuTextBox Menu_AppendTextItem(ToolStrip menu, string text, GH_MenuTextBox.KeyDownEventHandler keydown,
      GH_MenuTextBox.TextChangedEventHandler textchanged, bool enabled, int width, bool lockOnFocus)
      => new GH_MenuTextBox(menu, text, keydown, textchanged, enabled, width);
  }
}
