/*
 * Opaque 24-byte native type with a single declared long.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=24)]
	[NativeCppClass]
	unsafe internal struct _ATL_TERMFUNC_ELEM
	{
		private long data;
	}
}
