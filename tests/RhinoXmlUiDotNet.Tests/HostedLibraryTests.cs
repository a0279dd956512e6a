// The toolbar plug-in's analytics (registered by its load, through the host start) and the form-bitmap utility
// (through the example that plays the host's part), on a desktop and a local data folder the tests make.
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

  [Fact]
  public void LoadLogsUsageEventsAndTheUploadAtCloseIsReported()
  {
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
    var counter = typeof(Toolbars.Analytics).GetField("g_exceptions_reported", BindingFlags.NonPublic | BindingFlags.Static);
    int before = (int)counter.GetValue(null);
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
    Assert.True((int)counter.GetValue(null) > 100);
    Assert.Equal(Math.Max(0, 100 - before), Regex.Matches(output.ToString(), @"^\[raygun\]", RegexOptions.Multiline).Count);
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
}
