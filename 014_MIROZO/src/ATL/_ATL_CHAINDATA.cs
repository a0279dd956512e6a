/*
 * Opaque 16-byte native type; no field of it is visible outside the struct.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=16)]
	[NativeCppClass]
	internal struct _ATL_CHAINDATA
	{
		private long data;
	}
}
