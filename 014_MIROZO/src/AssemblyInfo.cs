using System.Reflection;
[assembly: AssemblyTitle("Rhino_DotNet")]
[assembly: AssemblyVersion("9.3.26326.6001")]
