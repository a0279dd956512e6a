/*
 * Opaque 48-byte native type, also flagged UnsafeValueType; only a long is declared.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=48)]
	[NativeCppClass]
	[UnsafeValueType]
	unsafe internal struct _IDispEvent
	{
		private long data;
	}
}
