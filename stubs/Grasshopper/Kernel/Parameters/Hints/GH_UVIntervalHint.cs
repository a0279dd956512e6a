// Stand-in for the node-editor host's GH_UVIntervalHint: a two-dimensional domain input (UVInterval), cast from a
// UV interval, a rectangle (its X and Y intervals) or a surface (its U and V domains).
using System;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
namespace Grasshopper.Kernel.Parameters.Hints
{
  public class GH_UVIntervalHint : IGH_TypeHint
  {
    public Guid HintID => GetType().GUID;
    public string TypeName => "UVInterval";
    public bool Cast(object data, out object target)
    {
      if (data is IGH_Goo goo) data = goo.ScriptVariable();
      target = data is UVInterval uv ? uv : data is Rectangle3d r ? new UVInterval(r.X, r.Y)
        : data is Brep b && b.IsSurface ? new UVInterval(b.Faces[0].Domain(0), b.Faces[0].Domain(1)) : (object)null;
      return target != null;
    }
  }
}
