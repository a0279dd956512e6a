// Stand-in for the CAD host's RhinoApp: the command line is the console; prompt answers come from standard input.
using System;
namespace Rhino
{
  public static partial class RhinoApp
  {
    public static void Write(string message) { Console.Write(message); }
    public static void Write(string format, params object[] args) { Console.Write(format, args); }
    public static void WriteLine() { Console.WriteLine(); }
    public static void WriteLine(string message) { Console.WriteLine(message); }
    public static void WriteLine(string format, params object[] args) { Console.WriteLine(format, args); }

    /// <summary>The host's input queue: the next line of standard input, null at its end.</summary>
    internal static string ReadLine() { return Pending.Count > 0 ? Pending.Dequeue() : Console.In.ReadLine(); }
  }
}
