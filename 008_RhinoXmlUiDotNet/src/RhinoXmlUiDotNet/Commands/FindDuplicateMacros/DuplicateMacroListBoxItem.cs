/*
 * Holds a key string and the list of macros grouped under it. ToString returns the key, so a list
 * box that shows this item displays the key as its text.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.UI;
using Rhino.UI.Forms;
using Rhino.Runtime;

namespace RhinoXmlUiDotNet.Commands.FindDuplicateMacros
{
  class DuplicateMacroListBoxItem
  {
    public DuplicateMacroListBoxItem(string key, List<Macro> macros)
    {
      Key = key;
      Macros = macros;
    }

    public override string ToString()
    {
      return Key;
    }

    public List<Macro> Macros { get; private set; }
    public string Key { get; private set; }
  }
}
