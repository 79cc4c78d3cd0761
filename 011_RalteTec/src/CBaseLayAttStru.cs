/*
 * Opaque 172-byte sequential native struct whose two static methods forward raw struct pointers
 * unchanged to Module1.bpp and Module1.bkd, so callers must pass valid pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 172)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct CBaseLayAttStru
{
	[SpecialName]
	public static unsafe void CopyLayerAttributes(CBaseLayAttStru* a, CBaseLayAttStru* b)
	{
		Module1.bpp(a, b);
	}
	[SpecialName]
	public static unsafe void ResetLayerAttributes(CBaseLayAttStru* a)
	{
		Module1.bkd(a);
	}
}
