/*
 * Opaque 24-byte native type: one long is declared and 16 bytes are reserved.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=24)]
	[NativeCppClass]
	unsafe internal struct _AtlCreateWndData
	{
		private long data;
	}
}
