/*
 * Opaque 22-byte native type built on a 2-byte short and flagged UnsafeValueType.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=22)]
	[NativeCppClass]
	[UnsafeValueType]
	unsafe internal struct _stdcallthunk
	{
		private short data;
	}
}
