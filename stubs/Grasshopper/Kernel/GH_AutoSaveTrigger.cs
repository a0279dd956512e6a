// Stand-in for the node-editor host's GH_AutoSaveTrigger: why an autosave is asked for.
namespace Grasshopper.Kernel
{
  public enum GH_AutoSaveTrigger { unknown, object_added, object_removed, wire_event, object_generic }
}
