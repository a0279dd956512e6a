// Placeholder for the node-editor host's component runner (the issue-4 helper replaces this file).
namespace Host
{
  static partial class Components
  {
    /// <summary>Runs one component line: the text after "-component" (component name and its inputs).</summary>
    internal static void Run(string line) { Rhino.RhinoApp.WriteLine("No component runner in this build: " + line); }
  }
}
