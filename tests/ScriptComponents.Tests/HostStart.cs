using System;
using System.Diagnostics;
using System.IO;

// One test at a time: each starts a host process that compiles scripts.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs input lines through the host start (Host.exe, with line numbers) with ScriptComponents.dll loaded.</summary>
static class HostStart
{
    internal static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

    /// <summary>A fresh folder for one test; the host's home is inside it, so reference repair searches nothing else.</summary>
    internal static string Folder(string name)
    {
        var dir = Path.Combine(Path.GetTempPath(), "ScriptComponents.Tests", name);
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
        Directory.CreateDirectory(dir);
        return dir;
    }

    internal static string Run(string folder, params string[] lines)
    {
        var start = new ProcessStartInfo("mono", "--debug \"" + Path.Combine(Bin, "Host.exe") + "\" \"" + Path.Combine(Bin, "ScriptComponents.dll") + "\"")
        { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
        start.EnvironmentVariables["HOME"] = Path.Combine(folder, "home", "user");
        using (var p = Process.Start(start))
        {
            foreach (var line in lines) p.StandardInput.WriteLine(line);
            p.StandardInput.Close();
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output.Replace("\r", "");
        }
    }

    /// <summary>A library Refs.dll with Refs.Lib.Twice(int), compiled into the folder.</summary>
    internal static string Library(string folder)
    {
        var path = Path.Combine(folder, "Refs.dll");
        var parameters = new System.CodeDom.Compiler.CompilerParameters { OutputAssembly = path };
        var result = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(parameters,
            "namespace Refs { public static class Lib { public static int Twice(int v) { return v * 2; } } }");
        if (result.Errors.HasErrors) throw new InvalidOperationException(result.Errors[0].ErrorText);
        return path;
    }
}
