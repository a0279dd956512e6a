// Stand-in for the node-editor host's GH_NullHint: no hint; the input is an object and the data passes unchanged.
using System;
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_NullHint : IGH_TypeHint
  {
    public Guid HintID => GetType().GUID;
    public string TypeName => "object";
    public bool Cast(object data, out object target) { target = data; return true; }
  }
}
