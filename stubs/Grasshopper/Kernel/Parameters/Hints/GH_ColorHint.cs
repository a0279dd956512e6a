// Stand-in for the node-editor host's GH_ColorHint: a colour input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_ColorHint : GH_ValueHint<System.Drawing.Color>
  {
    public override string TypeName => "System.Drawing.Color";
  }
}
