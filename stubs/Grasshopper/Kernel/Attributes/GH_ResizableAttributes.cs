// Stand-in for the node-editor host's GH_ResizableAttributes<T> (plain canvas layout with a resizable box).
using System.Drawing;
using System.Windows.Forms;
namespace Grasshopper.Kernel.Attributes
{
  public abstract class GH_ResizableAttributes<T> : GH_Attributes<T> where T : IGH_DocumentObject
  {
    protected GH_ResizableAttributes(T owner) : base(owner) { }
    protected abstract Size MinimumSize { get; }
    protected virtual Size MaximumSize => new Size(int.MaxValue, int.MaxValue);
    protected abstract Padding SizingBorders { get; }
  }
}
