/*
 * Opaque 464-byte native class value; managed code sees only its first long.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Microsoft.VisualC.MFC
{
	[StructLayout(LayoutKind.Sequential, Size=464)]
	[NativeCppClass]
	unsafe internal struct CWinFormsView
	{
		private long data;
	}
}
