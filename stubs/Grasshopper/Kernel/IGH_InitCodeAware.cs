// Stand-in for the node-editor host's IGH_InitCodeAware: a component that takes the code typed when it is placed.
namespace Grasshopper.Kernel
{
  public interface IGH_InitCodeAware
  {
    void SetInitCode(string code);
  }
}
