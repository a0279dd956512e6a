// Stand-in for the CAD host's RhinoDoc: an object table and the document settings, kept in memory.
using Rhino.DocObjects.Tables;
namespace Rhino
{
  public partial class RhinoDoc
  {
    internal RhinoDoc() { Objects = new ObjectTable(this); Views = new ViewTable(); }
    public static RhinoDoc ActiveDoc { get; internal set; }
    public ObjectTable Objects { get; }
    public ViewTable Views { get; }
    public string Path { get; internal set; }
    public string Name => Path == null ? null : System.IO.Path.GetFileName(Path);
    public double ModelAbsoluteTolerance { get; set; } = 0.001;
    public double ModelAngleToleranceRadians { get; set; } = RhinoMath.ToRadians(1.0);
  }
}
