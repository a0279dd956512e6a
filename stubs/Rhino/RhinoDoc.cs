// Stand-in for the CAD host's RhinoDoc: an object table and the document settings, kept in memory.
using Rhino.DocObjects.Tables;
namespace Rhino
{
  public partial class RhinoDoc
  {
    /// <summary>
    /// The selection and replace events here fire only when the stub's own internal Raise methods
    /// are called, whereas the host raises them itself whenever objects are replaced, selected or
    /// deselected.
    /// </summary>
    internal RhinoDoc() { Objects = new ObjectTable(this); Views = new ViewTable(); InstanceDefinitions = new InstanceDefinitionTable(this); }
    public static RhinoDoc ActiveDoc { get; internal set; }
    public ObjectTable Objects { get; }
    public ViewTable Views { get; }
    public string Path { get; internal set; }
    public string Name => Path == null ? null : System.IO.Path.GetFileName(Path);
    public double ModelAbsoluteTolerance { get; set; } = 0.001;
    public double ModelAngleToleranceRadians { get; set; } = RhinoMath.ToRadians(1.0);
    DimStyleTable _dimStyles;
    public DimStyleTable DimStyles => _dimStyles ?? (_dimStyles = new DimStyleTable(this));
    public FontTable Fonts { get; } = new FontTable();
    public InstanceDefinitionTable InstanceDefinitions { get; }
    public int DistanceDisplayPrecision { get; set; } = 3;
    uint _undoRecord;
    /// <summary>Opens an undo record (the host stand-in keeps no undo history; the serial numbers are real).</summary>
    public uint BeginUndoRecord(string description) { return ++_undoRecord; }
    public bool EndUndoRecord(uint undoRecordSerialNumber) { return undoRecordSerialNumber > 0 && undoRecordSerialNumber <= _undoRecord; }
    public DocObjects.ObjectAttributes CreateDefaultAttributes() { return new DocObjects.ObjectAttributes(); }
    public static event System.EventHandler<DocObjects.RhinoReplaceObjectEventArgs> ReplaceRhinoObject;
    public static event System.EventHandler<DocObjects.RhinoObjectSelectionEventArgs> SelectObjects;
    public static event System.EventHandler<DocObjects.RhinoObjectSelectionEventArgs> DeselectObjects;
    public static event System.EventHandler<DocObjects.RhinoDeselectAllObjectsEventArgs> DeselectAllObjects;
    internal static void RaiseReplace(DocObjects.RhinoReplaceObjectEventArgs e) { ReplaceRhinoObject?.Invoke(e.Document, e); }
    internal static void RaiseSelect(DocObjects.RhinoObject o, bool selected)
    {
      var e = new DocObjects.RhinoObjectSelectionEventArgs(o, selected);
      (selected ? SelectObjects : DeselectObjects)?.Invoke(o.Document, e);
    }
    internal static void RaiseDeselectAll(RhinoDoc doc, int count) { DeselectAllObjects?.Invoke(doc, new DocObjects.RhinoDeselectAllObjectsEventArgs(doc, count)); }
  }
}
