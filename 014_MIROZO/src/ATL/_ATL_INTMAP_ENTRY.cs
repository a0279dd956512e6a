/*
 * Opaque 24-byte native type: one declared long plus 16 reserved bytes.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=24)]
	[NativeCppClass]
	unsafe internal struct _ATL_INTMAP_ENTRY
	{
		private long data;
	}
}
