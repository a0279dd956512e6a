// Stand-in for the node-editor host's GH_LineHint: a line input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_LineHint : GH_ValueHint<Rhino.Geometry.Line>
  {
    public override string TypeName => "Line";
  }
}
