/*
 * Opaque 16-byte native type; Size pads the struct past its single 8-byte field.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=16)]
	[NativeCppClass]
	unsafe internal struct _ATL_CATMAP_ENTRY
	{
		private long data;
	}
}
