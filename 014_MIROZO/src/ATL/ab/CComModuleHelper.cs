/*
 * Opaque 32-byte native type: one long is declared and the remaining 24 bytes are reserved.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL.ab
{
	[StructLayout(LayoutKind.Sequential, Size=32)]
	[NativeCppClass]
	internal struct CComModuleHelper
	{
		private long data;
	}
}
