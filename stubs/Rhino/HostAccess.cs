// Stand-in plumbing: lets the host start (Host.exe) reach the internal hooks of the CAD host stand-in.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Host")]
// The commands plug-in is one of the host's own and reaches its native layer (UnsafeNativeMethods).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Commands")]
