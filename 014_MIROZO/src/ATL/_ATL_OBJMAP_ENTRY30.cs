/*
 * Opaque 72-byte native class value; only its size matters to managed code.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=72)]
	[NativeCppClass]
	internal struct _ATL_OBJMAP_ENTRY30
	{
		private long data;
	}
}
