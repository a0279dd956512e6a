/*
 * Opaque 16-byte native type; its layout after the first long is not modeled.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=16)]
	[NativeCppClass]
	unsafe internal struct _ATL_OBJMAP_CACHE
	{
		private long data;
	}
}
