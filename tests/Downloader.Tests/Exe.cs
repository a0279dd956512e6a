using System;
using System.Diagnostics;
using System.IO;

// Runs a built program of the project under mono, as its users start it, and returns what it prints.
static class Exe
{
    internal static string Run(string exe, string args)
    {
        var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\" " + args)
        { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true };
        using (var p = Process.Start(psi))
        {
            p.StandardInput.Close();
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }
}
