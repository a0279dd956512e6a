// Stand-in for the node-editor host's GH_Matrix.
using System.Linq;
using Rhino.Geometry;
namespace Grasshopper.Kernel.Types
{
  public class GH_Matrix : GH_Goo<Matrix>
  {
    public GH_Matrix() { }
    public GH_Matrix(Matrix matrix) : base(matrix) { }
    public override bool IsValid => m_value != null && m_value.IsValid;
    public override string TypeName => "Matrix";
    public override string TypeDescription => "Contains a collection of matrices";
    public override IGH_Goo Duplicate() => new GH_Matrix(m_value?.Duplicate());
    public override bool CastFrom(object source)
    {
      if (source is GH_Transform gt) source = gt.Value;
      else if (source is IGH_Goo g) source = g.ScriptVariable();
      switch (source)
      {
        case Matrix m: m_value = m; return true;
        case Transform x: m_value = new Matrix(x); return true;
      }
      return false;
    }
    public override string ToString()
    {
      if (m_value == null) return "Null";
      var m = m_value;
      return "Matrix(" + string.Join("; ", Enumerable.Range(0, m.RowCount).Select(r =>
        string.Join(",", Enumerable.Range(0, m.ColumnCount).Select(c => m[r, c].ToString(System.Globalization.CultureInfo.InvariantCulture))))) + ")";
    }
  }
}
