/*
 * Opaque 16-byte native type whose only member is a private long.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL.ad.__l2
{
	[StructLayout(LayoutKind.Sequential, Size=16)]
	[NativeCppClass]
	unsafe internal struct typemap
	{
		private long data;
	}
}
