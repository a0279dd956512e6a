/*
 * Opaque 72-byte native type whose fields are not exposed.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=72)]
	[NativeCppClass]
	unsafe internal struct _ATL_WIN_MODULE70
	{
		private long data;
	}
}
