/*
 * Opaque native-class placeholder whose StructLayout fixes its size at exactly 8 bytes.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size=8)]
	[NativeCppClass]
	internal struct IFixedStringLog
	{
		private long data;
	}
}
