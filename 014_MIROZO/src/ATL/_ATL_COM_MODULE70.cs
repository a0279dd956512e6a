/*
 * Opaque 72-byte native type; Size reserves 64 bytes beyond the declared long.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=72)]
	[NativeCppClass]
	internal struct _ATL_COM_MODULE70
	{
		private long data;
	}
}
