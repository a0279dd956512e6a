// The part's tests reach the adapters' internal members the host's native loader would use.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("MIROZO.Tests")]
