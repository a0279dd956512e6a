/*
 * Opaque 8-byte value type standing in for a native C++ class; its contents stay hidden.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=8)]
	[NativeCppClass]
	internal struct IFilterChunkValue
	{
		private long data;
	}
}
