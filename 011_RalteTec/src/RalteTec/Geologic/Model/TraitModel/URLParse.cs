/*
 * Fills a vecStr with data addresses by handing its native string vector to NativeInterop, taken
 * either from a database's classes or from a map file given by path.
 */
namespace RalteTec.Geologic.Model.TraitModel
{
	public class URLParse
	{
		/// <summary>
		/// 数据库中数据集 dsID 下各简单要素类的地址（dsID 为 0 时取全部）
		/// </summary>
		public static unsafe void ParseGDBDSPath(RalteTec.GeoDataBase.DataBase db, int dsID, ref vecStr urls)
		{
			if (urls == null)
				urls = new vecStr();
			// With a null db the list is left unchanged, empty if it was just created.
			if (db != null)
				NativeInterop.URLParse_GdbClasses((CGDataBase*)db.Handle.ToPointer(), dsID, (StdStringVector*)urls.Handle.ToPointer());
		}

		/// <summary>
		/// 地图文档（文本文件，每行一个数据地址）中的数据地址
		/// </summary>
		public static unsafe void ParseMAPXPath(string path, ref vecStr urls)
		{
			if (urls == null)
				urls = new vecStr();
			sbyte* p = NativeInterop.ManagedString2UnmanagedStringA(path);
			NativeInterop.URLParse_MapFile(p, (StdStringVector*)urls.Handle.ToPointer());
			// The narrow copy of path is freed with delete_array after the native call.
			NativeInterop.delete_array(p);
		}
	}
}
