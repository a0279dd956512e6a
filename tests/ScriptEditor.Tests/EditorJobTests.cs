// The script editor's jobs through the host start (Host.exe with ScriptEditor.dll, one process per test): the
// EditScript command opens the editor window; ">" lines are the user's clicks and typing, ">?" prints the windows.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets its own temporary folder with a GUID name. The constructor creates it, and
/// Dispose, which xUnit calls after the test, deletes it with all its files.
/// </summary>
public class EditorJobTests : IDisposable
{
  const string Script = "Option Explicit\nDim g_count, g_name\nCall Main()\nSub Main()   \n  Dim i, arr\n  arr = Array(1, 2, _\n    3)\n  For i = 0 To UBound(arr)\n    If arr(i) > 1 Then\n      Rhino.Print arr(i)\n    Else\n      g_count = g_count + 1\n    End If\n  Next\nEnd Sub\nFunction Twice(ByVal x)\n  Twice = 2 * x\nEnd Function\n";
  readonly string dir = Path.Combine(Path.GetTempPath(), "editor-tests-" + Guid.NewGuid().ToString("N"));

  public EditorJobTests() { Directory.CreateDirectory(dir); }
  public void Dispose() { Directory.Delete(dir, true); }

  /// <summary>
  /// Writes the text into the test folder and returns the full path, which tests type as the answer
  /// to EditScript's file prompt. System.IO.File is spelled out because this method's name hides
  /// the File class here.
  /// </summary>
  string File(string name, string text) { var path = Path.Combine(dir, name); System.IO.File.WriteAllText(path, text); return path; }

  /// <summary>
  /// Writes the whole input at once and closes standard input, so the host reaches end of input and
  /// exits. Output is read to the end before WaitForExit so a full output pipe cannot block the
  /// host, and carriage returns are removed so expected strings use \n only.
  /// </summary>
  internal static string Run(string input)
  {
    var bin = AppDomain.CurrentDomain.BaseDirectory;
    var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "Host.exe") + "\" \"" + Path.Combine(bin, "ScriptEditor.dll") + "\"")
    { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
    using (var p = Process.Start(start))
    {
      p.StandardInput.Write(input);
      p.StandardInput.Close();
      var output = p.StandardOutput.ReadToEnd();
      p.WaitForExit();
      return output.Replace("\r", "");
    }
  }

  /// <summary>
  /// Opens the Go to line window, types the number into its Line field and presses Go; GoTo(6) puts
  /// the caret on the continued Array line inside Main.
  /// </summary>
  static string GoTo(int line) => ">Go to line\n>Line=" + line + "\n>Go\n";

  [Fact]
  public void PlugInLoadsAndEditorShowsNewDefaultScriptWithStatusLine()
  {
    // The empty line after EditScript answers the file prompt with nothing, which opens a new
    // Untitled script.
    var output = Run("EditScript\n\n>?\n");
    Assert.Contains("Plug-in loaded: EditScriptPlugIn", output);
    Assert.Contains("tabs: >Untitled\n  Option Explicit\n  | 'Script written by <insert name>", output);
    // The default header carries the current date in long form, so the expected text is built from
    // DateTime.Now.
    Assert.Contains("'Script version " + DateTime.Now.ToLongDateString(), output);
    Assert.Contains("  Line 1\n  Column 1\n  Global Scope", output);
  }

  [Fact]
  public void EditorOpensNewestRecentFile()
  {
    var a = File("a.rvb", "Rem a\n");
    var b = File("b.rvb", "Rem b\n");
    // Opens a.rvb and then b.rvb, closing the editor each time, and finally reopens it with no
    // file; the only tab must be b.rvb, the one opened last.
    var output = Run("EditScript\n" + a + "\n>Close editor\nEditScript\n" + b + "\n>Close editor\nEditScript\n\n>?\n");
    Assert.EndsWith("tabs: >b.rvb\n  Rem b\n  | \n  Line 1\n  Column 1\n  Global Scope\n", output);
  }

  [Fact]
  public void NavigatorListsProceduresAndVariablesAndJumps()
  {
    var output = Run("EditScript\n" + File("t.rvb", Script) + "\n" + GoTo(6) + ">Proc: Main\n>?\n>Twice\n>?\n");
    Assert.Contains("[menu]\n  Main\n  Twice\n  Global variables\n    g_count\n    g_name\n  Local variables\n    i\n    arr\n", output);
    Assert.Contains("  Line 16\n  Column 1\n  Proc: Twice\n", output);
  }

  [Fact]
  public void EditingCommandsStripSpacesUndoAndProposeUniqueNames()
  {
    // Picking Main from the scope menu puts the caret on its header line; stripping and then
    // undoing must bring the three trailing spaces back. The For…Next snippet proposes i_1 because
    // Main already declares i.
    var output = Run("EditScript\n" + File("t.rvb", Script) + "\n>Global Scope\n>Main\n>Remove trailing spaces\n>?\n>Undo\n>?\n>Snippets\n>For…Next\n>?\n");
    // The piece before the first window title holds no print, so shown[1] is the print after
    // stripping and shown[2] the one after undo.
    var shown = output.Split(new[] { "[Script Editor]" }, StringSplitOptions.None);
    Assert.Contains("| Sub Main()\n", shown[1]);
    Assert.Contains("| Sub Main()   \n", shown[2]);
    Assert.Contains("Variable: i_1\n", output);
  }

  [Fact]
  public void ReplaceReplacesTheFoundTextThenEveryOccurrence()
  {
    // G_COUNT matches g_count regardless of case. The first Replace press only finds a match and
    // the second replaces it, so only the Dim line changes until Replace all. Printed lines show
    // each two-space indent as a tab, so six spaces become three tabs.
    var output = Run("EditScript\n" + File("t.rvb", Script) + "\n>Replace\n>Find=G_COUNT\n>Replace with=n\n>Replace\n>Replace\n>?\n>Replace all\n>?\n");
    var shown = output.Split(new[] { "[Script Editor]" }, StringSplitOptions.None);
    Assert.Contains("| Dim n, g_name\n", shown[1]);
    Assert.Contains("| \t\t\tg_count = g_count + 1\n", shown[1]);
    Assert.Contains("| \t\t\tn = n + 1\n", shown[2]);
  }

  [Fact]
  public void BreakPointsCycleAndInvalidLinesLoseThem()
  {
    var output = Run("EditScript\n" + File("t.rvb", Script) + "\n>m_text_editor@5,88\n" + GoTo(4) + ">Toggle break point\n>Debug\n>?\n"
      + GoTo(6) + ">Toggle break point\n>Debug\n>?\n>Toggle break point\n>?\n>Toggle break point\n>Debug\n>?\n");
    // Three Debug presses give three RunScript commands, so splitting on the command yields four
    // pieces.
    var runs = output.Split(new[] { "! -_NoEcho -_RunScript (" }, StringSplitOptions.None);
    Assert.Equal(4, runs.Length);
    Assert.Contains("Call RhinoScriptUserBreakPoint(5, ", runs[1]);
    Assert.DoesNotContain("BreakPoint(3, ", runs[1]);
    Assert.Contains("Call RhinoScriptAutoBreakPoint(5, ", runs[2]);
    Assert.Contains("Call RhinoScriptUserBreakPoint(5, ", runs[3]);
    // Takes the gutter line of each print, or null when none is shown, so the array records the
    // mark after each toggle: Breakpoint, InactiveBreakpoint, none, then Breakpoint again.
    var gutters = output.Split(new[] { "[Script Editor]" }, StringSplitOptions.None).Skip(1).Select(shown => shown.Split('\n').FirstOrDefault(l => l.StartsWith("  gutter:"))).ToArray();
    Assert.Equal(new[] { "  gutter: 6 Breakpoint", "  gutter: 6 InactiveBreakpoint", null, "  gutter: 6 Breakpoint" }, gutters);
  }

  [Fact]
  public void RunHandsTheScriptTextOn()
  {
    // Run hands the script on and RunActiveScript runs it. The Function text, with its tab indent,
    // must occur exactly twice; the count is the number of pieces from the split minus one.
    var output = Run("EditScript\n" + File("t.rvb", Script) + "\n>Run\nRunActiveScript\n");
    Assert.Equal(2, output.Split(new[] { "Function Twice(ByVal x)\n\tTwice = 2 * x\nEnd Function\n" }, StringSplitOptions.None).Length - 1);
    Assert.Contains("RunActiveScript result: Success", output);
  }

  [Fact]
  public void DebugRunComposesTheBreakPointScript()
  {
    var output = Run("EditScript\n" + File("t.rvb", Script) + "\n>Debug\n");
    // Before each statement the debug script adds an AutoBreakPoint call with the line number and
    // then name and value arrays for globals, locals, parameters and function result, with Null
    // for an empty group.
    var debug = output.Substring(output.IndexOf("! -_NoEcho -_RunScript ( Option Explicit\nCall RhinoScriptAutoBreakPoint(1, Array(\"g_count\", \"g_name\"), Array(g_count, g_name), Null, Null, Null, Null, Null, Null) : Dim g_count, g_name\n"));
    Assert.Contains("Call RhinoScriptAutoBreakPoint(4, Array(\"g_count\", \"g_name\"), Array(g_count, g_name), Array(\"i\", \"arr\"), Array(i, arr), Null, Null, Null, Null) : \tDim i, arr\n", debug);
    // The continuation line '3)' and Else are kept without a break point call.
    Assert.Contains("\n\t\t3)\n", debug);
    Assert.Contains("\n\t\tElse\n", debug);
    Assert.Contains("Null, Null, Array(\"x\"), Array(x), Array(\"Twice\"), Array(Twice)) : \tTwice = 2 * x\n", debug);
    Assert.Contains("Sub RhinoScriptUserBreakPoint(", debug);
    Assert.Contains("GetPlugInObject(\"5b0f3c52-6e1d-4a4f-9d6b-2c7e8a41f3d9\")", debug);
    Assert.EndsWith("End Sub\n )\n", debug);
  }

  [Fact]
  public void FindInFilesFindsEveryMatchInEveryOpenScript()
  {
    // MAIN in upper case matches the Call and Sub lines of both open scripts while the search
    // ignores case; once Case sensitive search is on, the same search finds no rows.
    var output = Run("EditScript\n" + File("t.rvb", Script) + "\n>Find in files\n><Search>=MAIN\n>Search all files\n>Restore next result\n>Restore next result\n>?\n"
      + ">Case sensitive search\n>Search all files\n>?\n");
    var shown = output.Split(new[] { "[Find Results]" }, StringSplitOptions.None);
    Assert.Contains("  row: Untitled | Call Main()\n  row: Untitled | Sub Main()\n  row: t.rvb | Call Main()\n  row: t.rvb | Sub Main()\n[", shown[1]);
    Assert.Contains("tabs: >Untitled | t.rvb", shown[1]);
    Assert.Contains("  Line 7\n  Column 5\n  Proc: Main\n", shown[1]);
    Assert.DoesNotContain("row:", shown[2]);
  }

  [Fact]
  public void OptionPagesShowAndSaveTheirSettings()
  {
    // CustomHelpTag is set and saved with OK, and the value must appear in the last Options window
    // printed after reopening.
    var output = Run("EditScript\n\n>Options\n>?\n>Help\nOK\n>CustomHelpTag=My help\n>OK\n>Options\n>Help\n>?\n");
    Assert.Contains("list: >RhinoScript Editor | Help\n  RhinoScript editor base options\n  RhinoScript Wiki online\n", output);
    Assert.Contains("Help and reference options\n", output);
    Assert.Contains("CustomHelpTag: My help\n", output.Substring(output.LastIndexOf("[Options]")));
  }

  [Fact]
  public void SnippetsInsertTheirTextAndMarkInvalidNames()
  {
    // '2x' is marked invalid as a counter name. With n, the fail-safe loop starts n at -1 and
    // exits once n passes 1000, and the nested iteration proposes i_1 as its outer counter.
    var output = Run("EditScript\n\n>Snippets\n>Do…Loop\n>Iteration counter\n>Counter variable=2x\n>?\n>Counter variable=n\n>Fail-safe\n>Insert\n"
      + ">Nested array iteration\n>Array=pts\n>Full iteration\n>Insert\n>?\n");
    Assert.Contains("Counter variable: 2x (invalid)", output);
    Assert.Contains("n = -1\n  | Do\n  | n = n + 1\n  | If n > 1000 Then Exit Do\n", output);
    Assert.Contains("For i_1 = 0 To UBound(pts)\n  | For j = 0 To UBound(pts)\n  | If i_1 <> j Then\n", output);
  }

  [Fact]
  public void NavigatorNamesTheGlobalsOfTheActiveScript()
  {
    // After u.rvb opens, the last printed navigator menu must list total, the global of the new
    // active script.
    var output = Run("EditScript\n" + File("t.rvb", Script) + "\n>Global Scope\n>?\n>Main\nEditScript\n" + File("u.rvb", "Dim total\nSub Add()\nEnd Sub\n") + "\n>Global Scope\n>?\n");
    Assert.Contains("  Global variables\n    total\n", output.Substring(output.LastIndexOf("[menu]")));
  }
}
