// Stand-in for the node-editor host's GH_ObjectEventType: what changed on a document object.
namespace Grasshopper.Kernel
{
  public enum GH_ObjectEventType
  {
    Custom, NickName, NickNameAccepted, Description, Icon, IconDisplayMode, Enabled, Preview, Layout, PersistentData,
    Sources, DataMapping, WireDisplay, Phantom, BeforeAttributes, AfterAttributes, BeforeSelection, AfterSelection,
    RuntimeMessages, Clipboard, Options
  }
}
