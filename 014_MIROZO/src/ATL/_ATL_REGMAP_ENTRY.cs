/*
 * Opaque 16-byte native type that is copied by value as a raw block.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=16)]
	[NativeCppClass]
	unsafe internal struct _ATL_REGMAP_ENTRY
	{
		private long data;
	}
}
