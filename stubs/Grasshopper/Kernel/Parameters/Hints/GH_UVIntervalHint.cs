// Stand-in for the node-editor host's GH_UVIntervalHint: a two-dimensional domain input. The host's UV interval
// type is not part of this stand-in, so nothing casts to it.
using System;
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_UVIntervalHint : IGH_TypeHint
  {
    public Guid HintID => GetType().GUID;
    public string TypeName => "UVInterval";
    public bool Cast(object data, out object target) { target = null; return false; }
  }
}
