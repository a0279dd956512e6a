using System;

namespace Rhino.UI.Controls
{
  /// <summary>
  /// An entry of the plug-in list: the plug-in's id and the name the list shows.
  /// </summary>
  class PlugInListControlItem
  {
    public PlugInListControlItem(Guid plugInId, string name)
    {
      PlugInID = plugInId;
      Name = name;
    }

    public Guid PlugInID { get; }

    public string Name { get; }

    public override string ToString()
    {
      return Name;
    }
  }
}
