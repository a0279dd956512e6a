/*
 * Opaque 16-byte block for a native class; only the first 8 bytes are declared.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=16)]
	[NativeCppClass]
	unsafe internal struct _ATL_CACHEDATA
	{
		private long data;
	}
}
