/*
 * Opaque 40-byte native type: one long is declared and 32 bytes are reserved.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=40)]
	[NativeCppClass]
	unsafe internal struct _AtlAptCreateObjData
	{
		private long data;
	}
}
