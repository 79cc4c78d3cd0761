/*
 * Wraps a 448-byte native map-import object so managed callers can configure and run an import.
 * Names and layer URLs are turned into unmanaged narrow strings and handed to native functions.
 * Grid and raster spacings and counts either go through native setter functions or are written
 * straight into fixed offsets of the object. OnDoImport runs the import, SetGDB attaches a
 * database, and GetSurfaceID and GetLineID read the two ints at the end of the object. The numeric
 * setters, properties and import calls check the handle for null and do nothing, or return 0 or
 * false, when it is null.
 */
namespace RalteTec.Geologic.Model.TraitModel;

using System;

public class GeoMapImport : IDisposable
{
	/// <summary>
	/// Owns the native object allocated in the constructor. Members reach that object through
	/// MapImportHandle.op_MemberSelection, and casting the handle to a pointer is how they test it
	/// for null.
	/// </summary>
	private readonly MapImportHandle m_obj;

	public unsafe GeoMapImport()
	{
		m_obj = new MapImportHandle();
		// 448 bytes covers every offset used below: the last field read, at 444, is a 4-byte int
		// that ends exactly at 448.
		m_obj.Attach((G3DMapImport*)Module1.@new(448));
	}

	/// <summary>
	/// 设置面模型的名称（序号为模型的层号）
	/// </summary>
	public unsafe void OnSetSurfaceModelName(int index, string name)
	{
		// The name is converted to an unmanaged narrow string and passed to native code. The
		// pointer goes to Module1.dtv only after that call returns, so these steps must stay in
		// this order.
		sbyte* p = Module1.ManagedString2UnmanagedStringA(name);
		NativeInterop.G3DMapImport_SetSurfaceModelName(MapImportHandle.op_MemberSelection(m_obj), index, p);
		Module1.dtv(p);
	}

	/// <summary>
	/// 设置线模型的名称
	/// </summary>
	public unsafe void OnSetLineModelName(string name)
	{
		sbyte* p = Module1.ManagedString2UnmanagedStringA(name);
		NativeInterop.G3DMapImport_SetLineModelName(MapImportHandle.op_MemberSelection(m_obj), p);
		Module1.dtv(p);
	}

	/// <summary>
	/// 设置面层数据的地址
	/// </summary>
	public unsafe void OnSetMdlLayerByURL(string url)
	{
		sbyte* p = Module1.ManagedString2UnmanagedStringA(url);
		// The same native call serves both layer kinds. This method passes false and
		// OnSetMdlLayerLineByURL passes true, which is the only difference between them.
		NativeInterop.G3DMapImport_SetLayerUrl(MapImportHandle.op_MemberSelection(m_obj), p, false);
		Module1.dtv(p);
	}

	/// <summary>
	/// 设置线层数据的地址
	/// </summary>
	public unsafe void OnSetMdlLayerLineByURL(string url)
	{
		sbyte* p = Module1.ManagedString2UnmanagedStringA(url);
		NativeInterop.G3DMapImport_SetLayerUrl(MapImportHandle.op_MemberSelection(m_obj), p, true);
		Module1.dtv(p);
	}

	/// <summary>
	/// 设置各文件的高程字段
	/// </summary>
	public unsafe void OnSetFileFldFlg(FileFldFlgSt[] flags, int count)
	{
		if (flags == null)
			return;
		// The loop stops at whichever is smaller, count or the array length, and skips null
		// entries. For example, count 5 with a 3-element array makes at most 3 native calls, and a
		// zero or negative count makes none.
		for (int i = 0; i < count && i < flags.Length; i++)
			if (flags[i] != null)
				NativeInterop.G3DMapImport_SetFileField(MapImportHandle.op_MemberSelection(m_obj), flags[i].m_obj);
	}

	public unsafe void OnSetHeightValue(double HeightValue)
	{
		if ((G3DMapImport*)m_obj != null)
		{
			NativeInterop.ehd(MapImportHandle.op_MemberSelection(m_obj), HeightValue);
		}
	}

	public unsafe void OnSetGapXd(double dXgap)
	{
		if ((G3DMapImport*)m_obj != null)
		{
			NativeInterop.ehc(MapImportHandle.op_MemberSelection(m_obj), dXgap);
		}
	}

	public unsafe void OnSetGapYd(double dYgap)
	{
		if ((G3DMapImport*)m_obj != null)
		{
			NativeInterop.ehb(MapImportHandle.op_MemberSelection(m_obj), dYgap);
		}
	}

	public unsafe void OnSetGapRasXd(double dXgapRas)
	{
		if ((G3DMapImport*)m_obj != null)
		{
			NativeInterop.eha(MapImportHandle.op_MemberSelection(m_obj), dXgapRas);
		}
	}

	public unsafe void OnSetGapRasYd(double dYgapRas)
	{
		if ((G3DMapImport*)m_obj != null)
		{
			NativeInterop.egz(MapImportHandle.op_MemberSelection(m_obj), dYgapRas);
		}
	}

	/// <summary>
	/// The long argument is cast to int before the native call, so values beyond int range do not
	/// arrive intact. The same holds for the other three count setters.
	/// </summary>
	public unsafe void OnSetlNumX(long lXNum)
	{
		if ((G3DMapImport*)m_obj != null)
		{
			NativeInterop.egy(MapImportHandle.op_MemberSelection(m_obj), (int)lXNum);
		}
	}

	public unsafe void OnSetlNumY(long lYNum)
	{
		if ((G3DMapImport*)m_obj != null)
		{
			NativeInterop.egx(MapImportHandle.op_MemberSelection(m_obj), (int)lYNum);
		}
	}

	public unsafe void OnSetlNumRasX(long lXNumRas)
	{
		if ((G3DMapImport*)m_obj != null)
		{
			NativeInterop.egw(MapImportHandle.op_MemberSelection(m_obj), (int)lXNumRas);
		}
	}

	public unsafe void OnSetlNumRasY(long lYNumRas)
	{
		if ((G3DMapImport*)m_obj != null)
		{
			NativeInterop.egv(MapImportHandle.op_MemberSelection(m_obj), (int)lYNumRas);
		}
	}

	public unsafe bool OnDoImport()
	{
		if ((G3DMapImport*)m_obj == null)
		{
			return false;
		}
		int result;
		// Any native result below 1, such as 0 or -1, reports failure; 1 or more reports success.
		if (NativeInterop.egr(MapImportHandle.op_MemberSelection(m_obj)) < 1)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return (byte)result != 0;
	}

	public unsafe void SetGDB(global::RalteTec.GeoDataBase.DataBase pGDB)
	{
		if ((G3DMapImport*)m_obj != null)
		{
			// A null pGDB throws here when Handle is read. The database's raw handle is passed on
			// as a native database pointer.
			nint intPtr = pGDB.Handle;
			NativeInterop.egq(MapImportHandle.op_MemberSelection(m_obj), (CGDataBase*)(void*)intPtr);
		}
	}

	public unsafe int GetSurfaceID()
	{
		if ((G3DMapImport*)m_obj != null)
		{
			return *(int*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 440);
		}
		return 0;
	}

	public unsafe int GetLineID()
	{
		if ((G3DMapImport*)m_obj != null)
		{
			return *(int*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 444);
		}
		return 0;
	}

	/// <summary>
	/// These properties bypass the native setter functions and read or write fixed byte offsets in
	/// the object. Doubles sit at 232, 240, 256 and 264, and ints at 248, 252, 272, 276 and 428.
	/// With no native object, getters return 0 and setters do nothing.
	/// </summary>
	public unsafe double m_dxgap
	{
		set
		{
			if ((G3DMapImport*)m_obj != null)
			{
				*(double*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 232) = value;
			}
		}
		get
		{
			if ((G3DMapImport*)m_obj != null)
			{
				return *(double*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 232);
			}
			return 0.0;
		}
	}

	public unsafe double m_dygap
	{
		set
		{
			if ((G3DMapImport*)m_obj != null)
			{
				*(double*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 240) = value;
			}
		}
		get
		{
			if ((G3DMapImport*)m_obj != null)
			{
				return *(double*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 240);
			}
			return 0.0;
		}
	}

	/// <summary>
	/// The value is stored as a 4-byte int at offset 248, so the setter narrows the long and the
	/// getter widens it back. For example, writing 5000000000 reads back as 705032704.
	/// </summary>
	public unsafe long m_lXNum
	{
		set
		{
			if ((G3DMapImport*)m_obj != null)
			{
				*(int*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 248) = (int)value;
			}
		}
		get
		{
			if ((G3DMapImport*)m_obj != null)
			{
				return *(int*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 248);
			}
			return 0L;
		}
	}

	public unsafe long m_lYNum
	{
		set
		{
			if ((G3DMapImport*)m_obj != null)
			{
				*(int*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 252) = (int)value;
			}
		}
		get
		{
			if ((G3DMapImport*)m_obj != null)
			{
				return *(int*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 252);
			}
			return 0L;
		}
	}

	public unsafe double m_dxgapRas
	{
		set
		{
			if ((G3DMapImport*)m_obj != null)
			{
				*(double*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 256) = value;
			}
		}
		get
		{
			if ((G3DMapImport*)m_obj != null)
			{
				return *(double*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 256);
			}
			return 0.0;
		}
	}

	public unsafe double m_dygapRas
	{
		set
		{
			if ((G3DMapImport*)m_obj != null)
			{
				*(double*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 264) = value;
			}
		}
		get
		{
			if ((G3DMapImport*)m_obj != null)
			{
				return *(double*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 264);
			}
			return 0.0;
		}
	}

	public unsafe long m_lXNumRas
	{
		set
		{
			if ((G3DMapImport*)m_obj != null)
			{
				*(int*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 272) = (int)value;
			}
		}
		get
		{
			if ((G3DMapImport*)m_obj != null)
			{
				return *(int*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 272);
			}
			return 0L;
		}
	}

	public unsafe long m_lYNumRas
	{
		set
		{
			if ((G3DMapImport*)m_obj != null)
			{
				*(int*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 276) = (int)value;
			}
		}
		get
		{
			if ((G3DMapImport*)m_obj != null)
			{
				return *(int*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 276);
			}
			return 0L;
		}
	}

	public unsafe int m_iHeiType
	{
		set
		{
			if ((G3DMapImport*)m_obj != null)
			{
				*(int*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 428) = value;
			}
		}
		get
		{
			if ((G3DMapImport*)m_obj != null)
			{
				return *(int*)((nint)MapImportHandle.op_MemberSelection(m_obj) + 428);
			}
			return 0;
		}
	}

	public void Reserved()
	{
	}

	/// <summary>
	/// The try body is empty; the finally block disposes only the handle wrapper, and only when
	/// called from Dispose().
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
			}
			finally
			{
				((IDisposable)m_obj).Dispose();
			}
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
