using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace RalteTec.Geologic.Model.Geology3DModel.ModelBuild.Model3D
{
	/// <summary>
	/// Native modelling parameters (56 bytes): two words at 0 and 4, the grid gaps, the pinch-out
	/// factor, the depth, two flags and two words at 44 and 48.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 56), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct GeoMdlParam
	{
		[FieldOffset(8)] public double dXGap;
		[FieldOffset(16)] public double dYGap;
		[FieldOffset(24)] public float fpinchPos;
		[FieldOffset(32)] public double dDepth;
		[FieldOffset(40)] [MarshalAs(UnmanagedType.U1)] public bool bIsUsebSub;
		[FieldOffset(41)] [MarshalAs(UnmanagedType.U1)] public bool bIsUseHoleConvex;
	}

	/// <summary>Native point result: a vector header (16 bytes) of points.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct DotResStru
	{
	}

	/// <summary>Native surface result: a vector header (16 bytes) of surfaces.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct SurfResStru
	{
	}

	/// <summary>Native model result: three pointers to the point, line and surface result vectors.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 12), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct MdlResDataStru
	{
	}

	/// <summary>Native multi-source input: the point result vector at 0, the line result vector at 16, the surface result vector at 32.</summary>
	[StructLayout(LayoutKind.Sequential, Size = 48), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct MultiSourceStru
	{
	}
}

namespace RalteTec.Geologic.Model.Geology3DModel.Model3D
{
	/// <summary>Native automatic entity builder for the 3D editor (592 bytes).</summary>
	[StructLayout(LayoutKind.Sequential, Size = 592), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct TDE_AutoCreateEntity
	{
	}

	/// <summary>Native automatic entity model (160 bytes).</summary>
	[StructLayout(LayoutKind.Sequential, Size = 160), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
	internal struct CGeoAutoCreateEntyModel
	{
	}
}

/// <summary>Native line result: a vector header (16 bytes) of lines, its buffer pointer at 4.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16), NativeCppClass, MiscellaneousBits(64), DebugInfoInPDB]
internal struct LineResStru
{
}
