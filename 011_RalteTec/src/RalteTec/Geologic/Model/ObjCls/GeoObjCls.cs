/*
 * Wraps a native geologic-body class object, allocated in the constructor and reached through
 * GeoObjHandle. Almost every method forwards the native pointer and its arguments to the Module1
 * or NativeInterop function of the same name and returns the native result unchanged. String
 * arguments are converted to native ANSI strings and freed after the call. Managed wrappers such
 * as DataBase, Fields and GeoD_PRECISION are passed as their raw Handle pointers. GetGDB and
 * GetSFclsPtr wrap returned native pointers in new managed objects. Remove is static and needs no
 * instance.
 */
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using GeoObjHandle = GeoObjClsHandle;

namespace RalteTec.Geologic.Model.ObjCls
{
	public class GeoObjCls: System.IDisposable
	{
		private readonly GeoObjHandle m_native;

		public unsafe GeoObjCls()
		{
			m_native = new GeoObjHandle();
			m_native.Attach((CGeoObjCls*)Module1.@new(4));
		}

		/// <summary>
		/// 获取地质体的子类：类ID、类型、维数
		/// </summary>
		public unsafe void GetSubIDs(ref System.Collections.Generic.List<int> clsIDs, ref System.Collections.Generic.List<int> types, ref System.Collections.Generic.List<sbyte> dims)
		{
			// Each null list is replaced by a new empty list and returned through ref, so the
			// native call always receives three lists: class IDs, types and dimensions.
			if (clsIDs == null)
				clsIDs = new System.Collections.Generic.List<int>();
			if (types == null)
				types = new System.Collections.Generic.List<int>();
			if (dims == null)
				dims = new System.Collections.Generic.List<sbyte>();
			NativeInterop.GeoObjCls_GetSubIDs(GeoObjHandle.op_MemberSelection(m_native), clsIDs, types, dims);
		}

		public unsafe int ConnectGDB(DataBase pGDB)
		{
			// pGDB must be non-null, because its Handle is read before the native call.
			System.IntPtr handle = pGDB.Handle;
			return Module1.ConnectGDB(GeoObjHandle.op_MemberSelection(m_native), (CGDataBase*)handle.ToPointer());
		}

		public unsafe int IsEmpty()
		{
			return Module1.IsEmpty(GeoObjHandle.op_MemberSelection(m_native));
		}

		public unsafe int Open(int geoID)
		{
			return Module1.Open(GeoObjHandle.op_MemberSelection(m_native), geoID);
		}

		/// <summary>
		/// isForce is marshalled as a one-byte boolean, as the U1 attribute requires.
		/// </summary>
		public unsafe int OpenForce(int geoID, int subGeoType, short dim, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isForce)
		{
			return Module1.OpenForce(GeoObjHandle.op_MemberSelection(m_native), geoID, subGeoType, dim, isForce);
		}

		public unsafe int Close()
		{
			return Module1.Close(GeoObjHandle.op_MemberSelection(m_native));
		}

		public unsafe long Create(string geoName, int geoType, int gNetID, int srID, string ptAliasName, string ptModelName, string ptSubTypeField, Fields fclsStru, sbyte fclsType, int scale, GeoD_PRECISION ptPrcsn, short dim)
		{
			sbyte* value = Module1.ManagedString2UnmanagedStringA(geoName);
			sbyte* value2 = Module1.ManagedString2UnmanagedStringA(ptAliasName);
			sbyte* value3 = Module1.ManagedString2UnmanagedStringA(ptModelName);
			sbyte* value4 = Module1.ManagedString2UnmanagedStringA(ptSubTypeField);
			// ptPrcsn and fclsStru must be non-null, because both Handle properties are read
			// before the native call. Their raw addresses are cast to D_PRECISION* and CATT_STRU*.
			System.IntPtr handle = ptPrcsn.Handle;
			System.IntPtr handle2 = fclsStru.Handle;
			long result = Module1.Create(GeoObjHandle.op_MemberSelection(m_native), value, geoType, gNetID, srID, value2, value3, value4, (CATT_STRU*)handle2.ToPointer(), fclsType, scale, (D_PRECISION*)handle.ToPointer(), dim);
			// The four converted strings stay alive until the native Create returns and are freed
			// only afterwards. Any string whose conversion returned null is skipped.
			if (value != null)
			{
				Module1.m_MM_Free(value);
			}
			if (value2 != null)
			{
				Module1.m_MM_Free(value2);
			}
			if (value3 != null)
			{
				Module1.m_MM_Free(value3);
			}
			if (value4 != null)
			{
				Module1.m_MM_Free(value4);
			}
			return result;
		}

		/// <summary>
		/// This shorter overload sends only geoName, geoType and srID to the native Create.
		/// </summary>
		public unsafe long Create(string geoName, int geoType, int srID)
		{
			sbyte* value = Module1.ManagedString2UnmanagedStringA(geoName);
			long result = Module1.Create(GeoObjHandle.op_MemberSelection(m_native), value, geoType, srID);
			if (value != null)
			{
				Module1.m_MM_Free(value);
			}
			return result;
		}

		public unsafe int AttachSubID(int clsID, int geoType, short dim)
		{
			return Module1.AttachSubID(GeoObjHandle.op_MemberSelection(m_native), clsID, geoType, dim);
		}

		public unsafe int DetachSubByID(int clsID)
		{
			return Module1.DetachSubByID(GeoObjHandle.op_MemberSelection(m_native), clsID);
		}

		public unsafe int DetachAll()
		{
			return Module1.DetachAll(GeoObjHandle.op_MemberSelection(m_native));
		}

		/// <summary>
		/// The body is identified only by database and geoID, so no opened instance is needed.
		/// bRemoveData is passed as a one-byte boolean.
		/// </summary>
		public static unsafe int Remove(DataBase pGDB, int geoID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bRemoveData)
		{
			System.IntPtr handle = pGDB.Handle;
			return Module1.Remove((CGDataBase*)handle.ToPointer(), geoID, bRemoveData);
		}

		public unsafe DataBase GetGDB()
		{
			// Each call builds a new DataBase wrapper around the returned pointer, even when that
			// pointer is null.
			CGDataBase* gDB = Module1.GetGDB(GeoObjHandle.op_MemberSelection(m_native));
			System.IntPtr intPtr = new System.IntPtr(gDB);
			return new DataBase(intPtr);
		}

		public unsafe int GetGeoID()
		{
			return Module1.GetGeoID(GeoObjHandle.op_MemberSelection(m_native));
		}

		public unsafe int GetGeoType()
		{
			return Module1.GetGeoType(GeoObjHandle.op_MemberSelection(m_native));
		}

		public unsafe short GetDim()
		{
			return Module1.GetDim(GeoObjHandle.op_MemberSelection(m_native));
		}

		public unsafe SFeatureCls GetSFclsPtr(int clsID)
		{
			CSFeatureCls* sFclsPtr = Module1.GetSFclsPtr(GeoObjHandle.op_MemberSelection(m_native), clsID);
			// Unlike GetGDB, a null native pointer yields null here, not a wrapper around a null
			// address.
			if (sFclsPtr != null)
			{
				System.IntPtr intPtr = new System.IntPtr(sFclsPtr);
				return new SFeatureCls(intPtr);
			}
			return null;
		}

		public unsafe int IsSingle()
		{
			return Module1.IsSingle(GeoObjHandle.op_MemberSelection(m_native));
		}

		/// <summary>
		/// The native object is freed only through Dispose(), which calls this method with
		/// disposing set to true.
		/// </summary>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				m_native.Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
