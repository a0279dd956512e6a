// Stand-in for the node-editor host's GH_Goo<T> serialization hooks.
using GH_IO.Serialization;
namespace Grasshopper.Kernel.Types
{
  public abstract partial class GH_Goo<T>
  {
    public virtual bool Write(GH_IWriter writer) => true;
    public virtual bool Read(GH_IReader reader) => true;
  }
}
