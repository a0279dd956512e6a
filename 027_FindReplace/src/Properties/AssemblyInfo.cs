using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("FindReplace.Tests")]
[assembly: InternalsVisibleTo("FindReplaceExample")]
