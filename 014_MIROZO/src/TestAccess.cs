// The part's tests reach the adapters' internal members the host's native loader would use.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("MIROZO.Tests")]
// The toolbar plug-in's insert dialogs read the defaults the host's insert command puts in the arguments.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("RhinoXmlUiDotNet")]
