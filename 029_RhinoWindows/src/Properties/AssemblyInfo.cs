using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("RhinoWindows.Tests")]
