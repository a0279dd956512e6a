// The toolbar plug-in's analytics (registered by its load, through the host start), and the form-bitmap utility, the
// insert, block-properties and text-field dialogs and the plug-in list box through the example that plays the host's
// part, on a document, a desktop and a local data folder the tests make.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Xunit;

public class HostedLibraryTests
{
  static readonly string Home = ToolbarsTests.Data;

  static HostedLibraryTests()
  {
    // Mono reads the desktop and local data folders from these on each call.
    Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(Home, "Desktop"));
    Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, "data"));
  }

  static string Run(string input) { return ToolbarsTests.Run(input); }

  /// <summary>The plug-in's count of exceptions reported in this run (each host run here loads it again).</summary>
  static readonly FieldInfo Reported = typeof(Toolbars.Analytics).GetField("g_exceptions_reported", BindingFlags.NonPublic | BindingFlags.Static);

  /// <summary>A host run on a document with a static block, a linked one and a curve.</summary>
  static string RunOnBlocks(string input)
  {
    Directory.CreateDirectory(Home);
    string doc = Path.Combine(Home, "blocks.txt");
    File.WriteAllText(doc, "block Bolt\nblock Nut linked " + Path.Combine(Home, "nut.txt") + "\nline 0 0 0 5 0 0\n");
    File.WriteAllText(Path.Combine(Home, "washer.txt"), "point 1 1 1\n");
    return ToolbarsTests.Run(input.Replace("<home>", Home), doc);
  }

  [Fact]
  public void LoadLogsUsageEventsAndTheUploadAtCloseIsReported()
  {
    Reported.SetValue(null, 0);
    string output = Run("");
    string[] log = File.ReadAllLines(TelteRaUpdateClient.Analytics.LogFile);
    Assert.Contains(log, l => l.Contains("\tevent\tRhino\tos_info\t" + Rhino.RhinoApp.Version + "\t"));
    Assert.Contains(log, l => l.Contains("\tevent\tRhino\trhino_info\t" + Rhino.RhinoApp.Version + "\tUndefined\t"));
    string user;
    using (var key = Registry.CurrentUser.OpenSubKey("Software\\TelteRa"))
    {
      user = key.GetValue("email") as string;
      if (string.IsNullOrWhiteSpace(user))
        user = Guid.Parse((string)key.GetValue("uid")).ToString();
    }
    Assert.Contains("[raygun] " + Rhino.RhinoApp.Version + " " + user + ": System.InvalidOperationException: The TelteRa Update service is not running on localhost", output);
  }

  [Fact]
  public void AtMostHundredExceptionsAreReported()
  {
    Run("");
    Reported.SetValue(null, 0);
    var output = new StringWriter();
    TextWriter oldOut = Console.Out, oldError = Console.Error;
    Console.SetOut(output);
    Console.SetError(TextWriter.Null);
    try
    {
      for (int i = 0; i < 120; i++)
        Rhino.Runtime.HostUtils.ExceptionReport(new Exception("fault " + i));
    }
    finally
    {
      Console.SetOut(oldOut);
      Console.SetError(oldError);
    }
    Assert.True((int)Reported.GetValue(null) > 100);
    Assert.Equal(100, Regex.Matches(output.ToString(), @"^\[raygun\]", RegexOptions.Multiline).Count);
  }

  [Fact]
  public void FormBitmapsDrawsEachFormAndUserControlToAPng()
  {
    string output = Run("FormBitmaps\nshots\n");
    Assert.Contains("FormBitmaps result: Success", output);
    // A type without a default constructor is reported, numbered, and the others still drawn.
    Assert.Matches(@"\d+\.\.\.Error creating type ""ButtonEditor"": ", output);
    var drawn = Regex.Matches(output, @"^\[bitmap\] (\w+)\r?\n(?!\d+\.\.\.Error)", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value).ToList();
    Assert.Contains("AddDocumentTextForm", drawn);
    Assert.Contains("ToolBarControl", drawn);
    foreach (string name in drawn)
    {
      using (var png = new Bitmap(Path.Combine(Home, "Desktop", "shots", name + ".png")))
        Assert.True(png.Width > 0 && png.Height > 0);
    }
  }

  [Fact]
  public void InsertHandsBackTheChosenBlockPlacementAndFileOptions()
  {
    string output = RunOnBlocks("Insert\ncomboBoxName=Nut\nGroup\ncheckBoxPointPrompt\nnumericUpDownPointX=5\nnumericUpDownRotateAngle=90\n"
      + "checkBoxScaleUniform\nnumericUpDownScaleY=2\nnumericUpDownScaleX=0\nOK\nOK\nOK\n"
      + "Insert\nbuttonFile\n<home>/washer.txt\nOK\nLink\nReference\ntextBoxDescription=A washer\nOK\n");
    // A zero scale is refused and set back to 1; the dialog stays until OK is clicked again.
    Assert.Contains("Block \"Nut\" (" + Home + "/nut.txt), as InsertAsGroup: point 5,0,0, scale 1,2,1, rotation 90°", output);
    Assert.Contains("File \"washer\" (" + Home + "/washer.txt), as InsertAsBlock: point prompted, scale 1,1,1 uniform, rotation 0°\n"
      + "  Linked, layers Reference, nested links read, description \"A washer\"", output.Replace("\r", ""));
  }

  [Fact]
  public void BlockPropertiesRefuseANameInUse()
  {
    string output = RunOnBlocks("BlockProperties\nNut\ntextBoxName=Bolt\nOK\nOK\ntextBoxName=Hex nut\nEmbed\nOK\n");
    Assert.DoesNotContain("Block \"Bolt\"", output);
    Assert.Contains("Block \"Hex nut\", as InsertAsBlock: point prompted, scale 1,1,1 uniform, rotation 0°\n  Static, layers None", output.Replace("\r", ""));
  }

  [Fact]
  public void TextFieldFormulaForEachKindOfField()
  {
    string output = RunOnBlocks("TextField\nCurveLength\nOK\n?\nSelect object\n0\nOK\n"
      + "TextField\nDate\nm_text_dateformats=yyyy-MM-dd\nOK\n"
      + "TextField\nFileName\nInclude full path\nInclude file extension\nOK\n"
      + "TextField\nDocumentText\nAdd document text...\nm_key=Client\nm_value=ACME\nOK\nClient\nOK\n"
      + "TextField\nBlockInstanceCount\nm_combo_names=Bolt\nOK\n"
      + "TextField\nModelUnits\nOK\n");
    // Without a picked object OK keeps the dialog open and says so.
    Assert.Contains("  Must select an object first", output);
    Assert.Matches(@"Text field: %<curvelength\(""[0-9a-f-]{36}""\)>%", output);
    Assert.Contains("Text field: %<date(\"yyyy-MM-dd\")>%", output);
    Assert.Contains("Text field: %<filename(\"3\")>%", output);
    Assert.Contains("Text field: %<documenttext(\"Client\")>%", output);
    Assert.Contains("Text field: %<blockinstancecount(\"Bolt\")>%", output);
    Assert.Contains("Text field: %<modelunits>%", output);
  }

  [Fact]
  public void TextFieldFileNameOfAnUnsavedDocumentWithoutItsExtension()
  {
    string output = Run("TextField\nFileName\nInclude file extension\nOK\n");
    // The host prints what a dialog's handler throws and carries on.
    Assert.DoesNotContain("TargetInvocationException", output);
    Assert.Contains("Text field: %<filename(\"2\")>%", output);
  }

  [Fact]
  public void PlugInListListsTheInstalledPlugInsAfterItsSelectEntryAndHandsBackThePick()
  {
    string output = Run("PlugInList\nRhinoXmlUiDotNetExample\nOK\nPlugInList\nOK\n");
    Match listed = Regex.Match(output, @"\[plug-in\] 0{8}(-0{4}){3}-0{12} Select plug-in\r?\n\[plug-in\] \S+ RhinoXmlUiDotNet\r?\n\[plug-in\] (\S+) RhinoXmlUiDotNetExample\r?\n");
    Assert.True(listed.Success, output);
    Assert.Contains("Plug-in picked: " + listed.Groups[2].Value + " RhinoXmlUiDotNetExample", output);
    Assert.Contains("Plug-in picked: " + Guid.Empty + " Select plug-in", output);
  }
}
