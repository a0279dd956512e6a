// Stand-in plumbing: lets the host start (Host.exe) reach the internal hooks of the CAD host stand-in.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Host")]
