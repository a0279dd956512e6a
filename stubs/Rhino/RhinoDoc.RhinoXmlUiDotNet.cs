// Stand-in for the CAD host's document notes, document text, units and save date. The stand-in's documents are in
// millimetres; a document was last saved when its file was last written.
using System;
using Rhino.DocObjects.Tables;
namespace Rhino
{
  public partial class RhinoDoc
  {
    public string Notes { get; set; }
    public StringTable Strings { get; } = new StringTable();
    public DateTime DateLastEdited { get { return Path != null && System.IO.File.Exists(Path) ? System.IO.File.GetLastWriteTime(Path) : DateTime.MinValue; } }
    public string GetUnitSystemName(bool modelUnits, bool capitalize, bool singular, bool abbreviate)
    {
      string name = abbreviate ? "mm" : singular ? "millimeter" : "millimeters";
      return capitalize ? char.ToUpperInvariant(name[0]) + name.Substring(1) : name;
    }
  }
}
