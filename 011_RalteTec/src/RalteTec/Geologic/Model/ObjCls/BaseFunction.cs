/*
 * Static helpers that turn a DataBase into a CGDataBase pointer through its Handle and pass it to
 * native routines. The two query methods skip the native call when the database is null.
 * RegisterGeo and UnregisterGeo return the Module1.dyt and Module1.dys results unchanged.
 */
using RalteTec.GeoDataBase;

namespace RalteTec.Geologic.Model.ObjCls 
{
	/// <summary>
	/// 部分数据的部分函数
	/// </summary>
	public class BaseFunction
	{
		/// <summary>
		/// 获取数据库中注册的全部地质体：ID、类型、维数
		/// </summary>
		public static unsafe void GetGeoData(DataBase pGDB, ref System.Collections.Generic.List<int> geoIDs, ref System.Collections.Generic.List<int> geoTypes, ref System.Collections.Generic.List<sbyte> dims)
		{
			// The three lists are replaced before the null check, so callers get empty, non-null
			// lists even when pGDB is null.
			geoIDs = new System.Collections.Generic.List<int>();
			geoTypes = new System.Collections.Generic.List<int>();
			dims = new System.Collections.Generic.List<sbyte>();
			if (pGDB != null)
				NativeInterop.Catalogue_GetGeoData((CGDataBase*)pGDB.Handle.ToPointer(), geoIDs, geoTypes, dims);
		}

		/// <summary>
		/// 获取注册的地质体的类型、依附标志和维数
		/// </summary>
		public static unsafe void GetRegisterGeo(DataBase pGDB, int nGeoID, ref int nGeoType, ref int nDependent, ref int nDim)
		{
			// With a null database, the ref arguments keep whatever values the caller passed in.
			if (pGDB != null)
				NativeInterop.Catalogue_GetRegisterGeo((CGDataBase*)pGDB.Handle.ToPointer(), nGeoID, ref nGeoType, ref nDependent, ref nDim);
		}
		#region 属性操作

		/// <summary>
		/// 注册地质体数据类型
		/// </summary>
		/// <param name="pGDB">地质体数据库指针</param>
		/// <param name="nGeoID">地质体ID</param>
		/// <param name="nGeoType">地质体类型</param>
		/// <param name="nDependent">地质体是否依附于控制块</param>
		/// <param name="nDim">维数</param>
		/// <returns>是否注册成功</returns>
		public static unsafe int RegisterGeo(DataBase pGDB, int nGeoID, int nGeoType, int nDependent, int nDim)
		{
			// There is no null check here, so a null pGDB throws NullReferenceException when
			// Handle is read.
			CGDataBase* gdataBasePtr = (CGDataBase*)pGDB.Handle.ToPointer();
			return Module1.dyt(gdataBasePtr, nGeoID, nGeoType, nDependent, nDim);
		}

		/// <summary>
		/// 注销地质体ID
		/// </summary>
		/// <param name="pGDB">地质体数据库指针</param>
		/// <param name="nGeoID">地质体ID</param>
		/// <returns>是否注销成功</returns>
		public static unsafe int UnregisterGeo(DataBase pGDB, int nGeoID)
		{
			// Like RegisterGeo, pGDB must be non-null, and the native result is passed back as is.
			CGDataBase* gdataBasePtr = (CGDataBase*)pGDB.Handle.ToPointer();
			return Module1.dys(gdataBasePtr, nGeoID);
		}
		#endregion
	}
}
