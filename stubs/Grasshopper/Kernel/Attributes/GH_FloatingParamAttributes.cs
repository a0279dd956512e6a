// Stand-in for the node-editor host's GH_FloatingParamAttributes (plain canvas layout of a free parameter).
namespace Grasshopper.Kernel.Attributes
{
  public class GH_FloatingParamAttributes : GH_Attributes<IGH_Param>
  {
    public GH_FloatingParamAttributes(IGH_Param owner) : base(owner) { }
  }
}
