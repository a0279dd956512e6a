// Stand-in for the node-editor host's GH_HintSeparator: a separator line in the hint menu, not a hint.
using System;
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_HintSeparator : IGH_TypeHint
  {
    public Guid HintID => Guid.Empty;
    public string TypeName => null;
    public bool Cast(object data, out object target) { target = null; return false; }
  }
}
