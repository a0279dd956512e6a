/*
 * Pairs a Macro with a Keep flag that a DuplicateMacroUserControl checkbox reads and writes.
 */
using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.UI;

namespace RhinoXmlUiDotNet.Commands.FindDuplicateMacros
{
  class DuplicateMacroItem
  {
    public DuplicateMacroItem(Macro m)
    {
      Macro = m;
    }

    public Macro Macro { get; private set; }
    public bool Keep { get; set; }
  }
}
