/*
 * Declares a one-byte sequential struct marked as a native C++ class, with a static Transfer
 * method taking two pointers to it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 1), DebugInfoInPDB, MiscellaneousBits(64), NativeCppClass]
	internal struct NativeSlot
	{
		[SpecialName]
		public unsafe static void Transfer(NativeSlot* first, NativeSlot* second)
		{
		}
	}
}
