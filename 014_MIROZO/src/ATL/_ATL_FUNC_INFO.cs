/*
 * Opaque 24-byte native type; the lone 4-byte int leaves 20 bytes reserved by Size.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=24)]
	[UnsafeValueType]
	[NativeCppClass]
	unsafe internal struct _ATL_FUNC_INFO
	{
		private int data;
	}
}
