using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace RalteTec.Geologic.Model.Utility
{
	/// <summary>
	/// Native rectangle: xmin, ymin, xmax, ymax as doubles.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct D_RECT
	{
		public double xmin;
		public double ymin;
		public double xmax;
		public double ymax;
	}
}
