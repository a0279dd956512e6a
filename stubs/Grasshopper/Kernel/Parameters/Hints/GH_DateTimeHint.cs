// Stand-in for the node-editor host's GH_DateTimeHint: a date and time input.
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_DateTimeHint : GH_ValueHint<System.DateTime>
  {
    public override string TypeName => "System.DateTime";
  }
}
