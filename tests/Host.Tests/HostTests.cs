/*
 * Runs the built Host.exe as a child mono process, passing plug-in paths and options on the
 * command line and the commands and their answers through standard input, then checks the printed
 * text, the exit code or the files written. The two Host overloads share one runner, and Doc
 * builds the --doc argument for a throwaway document file. All runs in one test process share the
 * same temporary folder, passed to the host as TMPDIR.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

// Runs the host start (Host.exe) under mono with plug-ins and input lines, as the README's host line does.
public class HostTests
{
    /// <summary>
    /// Host.exe and the plug-ins are looked up beside the test assembly, which is also the host's
    /// working directory.
    /// </summary>
    static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
    /// <summary>
    /// One fresh folder per test process; the GUID keeps its name apart from other runs.
    /// </summary>
    static readonly string Tmp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "host-tests-" + Guid.NewGuid().ToString("N"))).FullName;

    /// <summary>
    /// For tests that only read the output and ignore the exit code.
    /// </summary>
    static string Host(string args, string input) { return Host(args, input, out _); }

    static string Host(string args, string input, out int exitCode)
    {
        // The Host.exe path is quoted so a folder with spaces stays one argument; args is appended
        // as given, so callers quote their own paths.
        var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "Host.exe") + "\" " + args)
        { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true, WorkingDirectory = Bin };
        psi.EnvironmentVariables["TMPDIR"] = Tmp; // the script editor's compiled libraries apart from other test runs
        using (var p = Process.Start(psi))
        {
            p.StandardInput.Write(input);
            // Closing input after writing it means the host reaches end of input after the last
            // scripted line instead of waiting for more.
            p.StandardInput.Close();
            // Output is read to the end before WaitForExit, so a host that fills the pipe is not
            // left blocked while the test waits on it.
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            exitCode = p.ExitCode;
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
        // The command name and a newline are the whole input, so the host runs it once and then
        // meets end of input.
        var output = Host(plugIn, command + "\n");
        Assert.Contains("Command: " + command + " (hidden)", output);
        Assert.Contains(command + " result: Nothing", output);
    }

    [Fact]
    public void SaveAsSvgGoesThroughThePlugInWriter()
    {
        // Each run writes into its own new folder, so an out.svg left by an earlier run cannot
        // satisfy the checks.
        var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "doc.txt"), "point 1 2 3\nline 0 0 0 4 0 0 selected\n");
        var svg = Path.Combine(dir, "out.svg");
        File.Copy(Path.Combine(Bin, "ExportSVG.dll"), Path.Combine(dir, "ExportSVG.dll")); // a plug-in away from the host
        // SaveAs is answered with the .svg path; the test expects the plug-in's file type to be
        // chosen for it and its writer to report Success.
        var output = Host("--doc \"" + Path.Combine(dir, "doc.txt") + "\" \"" + Path.Combine(dir, "ExportSVG.dll") + "\"", "SaveAs\n" + svg + "\n");
        Assert.Contains("File type: Scalable Vector Graphics (*.svg) [svg]", output);
        Assert.Contains("Scalable Vector Graphics (*.svg): Success", output);
        var xml = new XmlDocument();
        // The written file must parse as XML with an svg root whose width attribute is 792.
        xml.Load(svg);
        Assert.Equal("svg", xml.DocumentElement.LocalName);
        Assert.Equal("792", xml.DocumentElement.GetAttribute("width"));
    }

    /// <summary>
    /// Writes text to a new temporary .txt file and returns a quoted --doc option with a trailing
    /// space, ready to be put before further arguments.
    /// </summary>
    static string Doc(string text)
    {
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
        File.WriteAllText(path, text);
        return "--doc \"" + path + "\" ";
    }

    [Fact]
    public void WindowsLeftOpenCloseAsTheHostExits()
    {
        // Tool-strip windows left to the finalizer ended the host with a GDI+ error (exit 255) in about half the runs.
        for (int run = 0; run < 2; run++)
        {
            // The input is EditScript, an empty answer, then ten '>' lines for the open editor
            // window; both runs must exit with 0.
            Host("ScriptEditor.dll", "EditScript\n\n" + string.Concat(Enumerable.Repeat(">Find in files\n", 10)), out int exitCode);
            Assert.Equal(0, exitCode);
        }
    }

    [Fact]
    public void DisabledControlsTakeNoInput()
    {
        // The Do…Loop snippet's counter settings are off until "Iteration counter" is ticked.
        var output = Host("ScriptEditor.dll", "EditScript\n\n>Snippets\n>Do…Loop\n>Counter variable=n\n>Fail-safe\n>?\n");
        // Each answer for a disabled control is echoed with a [disabled] prefix instead of being
        // applied, and the '>?' listing shows the defaults still in place.
        Assert.Contains("[disabled] Counter variable=n\n[disabled] Fail-safe\n", output);
        Assert.Contains("  Counter variable: intCount\n  [ ] Declare variable (off)\n  [ ] Fail-safe (off)\n", output);
    }

    [Fact]
    public void OptionValuesThatDoNotParseAreAskedAgain()
    {
        // The document holds one text object of height 1; text 0 is picked, two unparsable option
        // answers are refused, Height=3 is taken, then the new string and List follow.
        var output = Host(Doc("text 0 0 0 1 Hello\n") + "Commands.dll", "-TextEdit\n0\nHeight=abc\nMaskColor=a,b,c\nHeight=3\nNew text\nList\n");
        Assert.Contains("Invalid answer: Height=abc\n", output);
        Assert.Contains("Invalid answer: MaskColor=a,b,c\n", output);
        Assert.Contains("TextEdit result: Success\ntext 0 0 0 3 New text\n", output);
    }

    [Fact]
    public void BlocksAreFoundByNameIgnoringCaseAndCountTheirInstances()
    {
        var data = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        // The two instances spell the block Bolt and bolt, and --data points at a fresh folder;
        // after the run the lower-case one is listed as Bolt.
        var output = Host("--data \"" + data + "\" " + Doc("block Bolt\nblock Nut\ninstance 1 2 0 Bolt\ninstance 3 0 0 bolt selected\n") +
            "RhinoXmlUiDotNet.dll RhinoXmlUiDotNetExample.dll",
            "BlockProperties\nNut\ntextBoxName=bolt\nOK\nOK\nCancel\nTextField\nBlockInstanceCount\nm_combo_names=Bolt\n?\nCancel\nList\n");
        Assert.Contains("BlockProperties result: Cancel", output);
        // Counting Bolt finds both instances, including the one spelled in lower case.
        Assert.Contains("  Count:\n  2\n", output);
        Assert.Contains("block Nut\ninstance 1 2 0 Bolt\ninstance 3 0 0 Bolt selected\nList result: Success", output);
    }
}
