// Lets the tests reach the workspace model the plug-in keeps (files, collections, MRU file, settings), and the
// example the library classes no command opens.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("RhinoXmlUiDotNet.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("RhinoXmlUiDotNetExample")]
