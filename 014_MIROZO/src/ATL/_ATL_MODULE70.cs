/*
 * Opaque 56-byte native type, held as one long plus reserved space.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=56)]
	[NativeCppClass]
	unsafe internal struct _ATL_MODULE70
	{
		private long data;
	}
}
