using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Xunit;

// Runs the host start (Host.exe) under mono with plug-ins and input lines, as the README's host line does.
public class HostTests
{
    static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

    static string Host(string args, string input)
    {
        var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "Host.exe") + "\" " + args)
        { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true, WorkingDirectory = Bin };
        using (var p = Process.Start(psi))
        {
            p.StandardInput.Write(input);
            p.StandardInput.Close();
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    [Theory]
    [InlineData("ExportOBJ.dll", "OBJExportOptionsDialog")]
    [InlineData("ImportOBJ.dll", "OBJImportOptionsDialog")]
    [InlineData("exportPLY.dll", "PLYExportOptionsDialog")]
    [InlineData("exportIGES.dll", "IGESExportOptionsDialog")]
    [InlineData("exportxaml.dll", "XAMLExportOptionsDialog")]
    public void OptionsCommandReachesItsPlugIn(string plugIn, string command)
    {
        var output = Host(plugIn, command + "\n");
        Assert.Contains("Command: " + command + " (hidden)", output);
        Assert.Contains(command + " result: Nothing", output);
    }

    [Fact]
    public void SaveAsSvgGoesThroughThePlugInWriter()
    {
        var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "doc.txt"), "point 1 2 3\nline 0 0 0 4 0 0 selected\n");
        var svg = Path.Combine(dir, "out.svg");
        File.Copy(Path.Combine(Bin, "ExportSVG.dll"), Path.Combine(dir, "ExportSVG.dll")); // a plug-in away from the host
        var output = Host("--doc \"" + Path.Combine(dir, "doc.txt") + "\" \"" + Path.Combine(dir, "ExportSVG.dll") + "\"", "SaveAs\n" + svg + "\n");
        Assert.Contains("File type: Scalable Vector Graphics (*.svg) [svg]", output);
        Assert.Contains("Scalable Vector Graphics (*.svg): Success", output);
        var xml = new XmlDocument();
        xml.Load(svg);
        Assert.Equal("svg", xml.DocumentElement.LocalName);
        Assert.Equal("792", xml.DocumentElement.GetAttribute("width"));
    }
}
