using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

// One test at a time: Mono's test host has crashed loading types while six classes started processes at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Solves component lines through the host start (Host.exe) with VectorComponents.dll loaded.</summary>
static class Solve
{
    internal static string Run(params string[] lines)
    {
        var bin = AppDomain.CurrentDomain.BaseDirectory;
        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "Host.exe") + "\" \"" + Path.Combine(bin, "VectorComponents.dll") + "\"")
        { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
        using (var p = Process.Start(start))
        {
            foreach (var line in lines) p.StandardInput.WriteLine("-component " + line);
            p.StandardInput.Close();
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return Tiny(output.Replace("\r", ""));
        }
    }

    /// <summary>Numbers below 1E-12 in size read as 0: a sine or cosine of a multiple of a right angle differs in
    /// these last bits from one processor to another (Mono computes them on the x87 unit).</summary>
    internal static string Tiny(string text)
    {
        return Regex.Replace(text, @"-?\d+(\.\d+)?E-(1[2-9]|[2-9]\d|\d{3})", "0");
    }
}
