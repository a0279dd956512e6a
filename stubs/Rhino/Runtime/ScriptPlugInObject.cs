// Stand-in for the CAD host's script plug-in object (RhinoApp.GetPlugInObject("RhinoScript")): only the
// multi-item list box, answered from the host's input queue as the other prompts are.
using System;
using System.Collections.Generic;
namespace Rhino.Runtime
{
  internal class ScriptPlugInObject
  {
    /// <summary>
    /// Lists the items (defaults marked *) and reads one answer line: the places of the picked items
    /// (0 = first) separated by spaces; an empty line takes the defaults; "!" or end of input cancels (null).
    /// </summary>
    public object[] MultiListBox(string[] items, string message, string title, string[] defaults)
    {
      RhinoApp.WriteLine(title + ": " + message);
      for (int i = 0; i < items.Length; i++)
        RhinoApp.WriteLine("  " + i + " " + items[i] + (defaults != null && Array.IndexOf(defaults, items[i]) >= 0 ? " *" : ""));
      while (true)
      {
        string line = RhinoApp.ReadLine();
        RhinoApp.WriteLine(message + ": " + line);
        line = line?.Trim();
        if (line == null || line == "!") return null;
        if (line.Length == 0) return Array.FindAll(items, item => defaults != null && Array.IndexOf(defaults, item) >= 0);
        var picked = new List<object>();
        foreach (string token in line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
        {
          int i;
          if (!int.TryParse(token, out i) || i < 0 || i >= items.Length) { picked = null; break; }
          picked.Add(items[i]);
        }
        if (picked != null) return picked.ToArray();
        RhinoApp.WriteLine("Invalid answer: " + line);
      }
    }
  }
}
