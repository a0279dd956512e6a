/*
 * Test command that writes string-list settings and prints what is read back. It first prints
 * three keys that it never writes. It then writes "TestProgramDataStringList" four times, with
 * PersistentSettings.StringListRootKey placed first, last, in the middle and alone, and prints the
 * list after each write. The output shows how the settings store treats that entry in each
 * position.
 */
using System;
using System.Runtime.InteropServices;
using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.Input.Custom;
using Rhino.UI;

namespace Toolbars.Commands
{
  [Guid("D0647C27-1D02-4FF6-89C5-3289D23330BB")]
  [CommandStyle(Style.ScriptRunner)]
  public class CommandStringListSettings : Command
  {
    public override string EnglishName
    {
      get { return LOC.COMMANDNAME("testStringListSettings"); }
    }

    /// <summary>
    /// Prints the key, the bool returned by TryGetStringList, and the items joined with ";". A
    /// separator is added only when the text built so far is not empty, so leading empty items
    /// vanish. For example, {"", "B"} prints "(B)". A null list prints "()".
    /// </summary>
    void PrintStringList(string key)
    {
      string[] list;
      bool rc = Settings.TryGetStringList(key, out list);
      var match = string.Empty;
      if (null != list)
      {
        foreach (var item in list)
        {
          if (!string.IsNullOrEmpty(match))
            match += ";";
          match += item;
        }
      }
      RhinoApp.WriteLine(key + "(" + rc + ")  (" + match + ")");
    }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {
      PrintStringList("TestStringListWithOneItem");
      PrintStringList("TestStringList");

      PrintStringList("TestNoProgramData");

      
      PrintStringList("TestProgramDataStringList");
      // Each write replaces the previous value under the same key, so every printed line reflects
      // only the array written just before it.
      string[] testList = new string[] { PersistentSettings.StringListRootKey, "A", "B", "C" };
      Settings.SetStringList("TestProgramDataStringList", testList);
      PrintStringList("TestProgramDataStringList");

      testList = new string[] { "A", "B", "C", PersistentSettings.StringListRootKey };
      Settings.SetStringList("TestProgramDataStringList", testList);
      PrintStringList("TestProgramDataStringList");

      testList = new string[] { "A", "B", "C", PersistentSettings.StringListRootKey , "D", "E", "F"};
      Settings.SetStringList("TestProgramDataStringList", testList);
      PrintStringList("TestProgramDataStringList");

      Settings.SetStringList("TestProgramDataStringList", new string[] { PersistentSettings.StringListRootKey });
      PrintStringList("TestProgramDataStringList");



      return Result.Success;
    }
  }
}
