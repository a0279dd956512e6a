using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("RhinoSplashExample")]
[assembly: InternalsVisibleTo("RhinoSplash.Tests")]
