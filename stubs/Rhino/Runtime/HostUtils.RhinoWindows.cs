// Stand-in for the CAD host's HostUtils: code runs in the host when the host start loaded it; the host's native core is
// not running; exceptions are written to the console.
using System;
namespace Rhino.Runtime
{
  public static partial class HostUtils
  {
    public static bool RunningInRhino { get; internal set; }
    public static void ExceptionReport(Exception ex) { Console.Error.WriteLine(ex); OnExceptionReport?.Invoke(null, ex); }
    /// <summary>Runs VBScript: this host has no script engine, so it prints the script it is handed.</summary>
    public static bool RunRhinoScript(string script) { Console.WriteLine(script); return true; }
    public static System.Reflection.Assembly LoadAssemblyFrom(string path) { return System.Reflection.Assembly.LoadFrom(path); }
    /// <summary>The framework assemblies a script compiler references (from the running framework's folder).</summary>
    public static System.Collections.Generic.IEnumerable<string> GetSystemReferenceAssemblies()
    {
      var dir = System.IO.Path.GetDirectoryName(typeof(object).Assembly.Location);
      foreach (var name in new[] { "mscorlib", "System", "System.Core", "System.Drawing", "System.Windows.Forms", "System.Xml" }) yield return System.IO.Path.Combine(dir, name + ".dll");
    }
  }
}
