// Stand-in for the node-editor host's IGH_Attributes.HasInputGrip: whether the object shows an input grip.
namespace Grasshopper.Kernel
{
  public partial interface IGH_Attributes
  {
    bool HasInputGrip { get; }
  }
}
