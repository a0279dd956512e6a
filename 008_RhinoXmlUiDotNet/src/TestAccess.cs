// Lets the tests reach the workspace model the plug-in keeps (files, collections, MRU file, settings).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("RhinoXmlUiDotNet.Tests")]
