using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Galapagos.Tests")]
