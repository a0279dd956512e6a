/*
 * Opaque 24-byte native value built on one float; Size reserves the other 20 bytes.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace D2D1
{
	[StructLayout(LayoutKind.Sequential, Size=24)]
	[UnsafeValueType]
	[NativeCppClass]
	internal struct Matrix3x2F
	{
		private float data;
	}
}
