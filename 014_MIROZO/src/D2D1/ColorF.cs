/*
 * Opaque 16-byte native value: one float is declared and Size reserves the other 12 bytes.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace D2D1
{
	[StructLayout(LayoutKind.Sequential, Size=16)]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct ColorF
	{
		private float data;
	}
}
