// Stand-in for the node-editor host's GH_Attributes<T>.HasInputGrip: every object here has an input grip.
namespace Grasshopper.Kernel.Attributes
{
  public abstract partial class GH_Attributes<T>
  {
    public virtual bool HasInputGrip => true;
  }
}
