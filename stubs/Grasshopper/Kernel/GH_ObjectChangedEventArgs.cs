// Stand-in for the node-editor host's GH_ObjectChangedEventArgs.
using System;
namespace Grasshopper.Kernel
{
  public class GH_ObjectChangedEventArgs : EventArgs
  {
    public GH_ObjectChangedEventArgs(IGH_DocumentObject sender, GH_ObjectEventType type) { Sender = sender; Type = type; }
    public GH_ObjectChangedEventArgs(IGH_DocumentObject sender, string customType) : this(sender, GH_ObjectEventType.Custom) { CustomType = customType; }
    public IGH_DocumentObject Sender { get; }
    public GH_ObjectEventType Type { get; }
    public string CustomType { get; }
  }
}
