/*
 * Copies every feature that has a geometry from a list of simple feature classes into one
 * destination class. The destination is opened, or built from the first source that opens.
 * AppendSFclsToSFcls loops over the source URLs and resolves the destination once through
 * OpenOrCreate, which the entity-union code also uses. Each source is opened, scanned with a
 * record set and closed before the next one.
 */
using System;

using RalteTec.GeoDataBase;

namespace RalteTec.Geologic.Model.ArealModel
{
    public class GeoAppendSFcls:IDisposable
    {
        public GeoAppendSFcls()
        {
        }

        /// <summary>
        /// 把各要素类的要素（几何、属性、图形参数）追加到目标类（不存在时按第一个类的类型建立）；返回追加的要素数
        /// </summary>
        public static long AppendSFclsToSFcls(System.Collections.Generic.List<string> srcUrls, string destUrl)
        {
            // Null or empty input returns 0 before any class is opened.
            if (srcUrls == null || srcUrls.Count < 1 || string.IsNullOrEmpty(destUrl))
                return 0;
            long count = 0;
            SFeatureCls dest = null;
            foreach (string url in srcUrls)
            {
                SFeatureCls src = new SFeatureCls();
                if (!src.Open(url))
                    continue;
                // The destination is resolved lazily, so its geometry type and field layout come
                // from the first source that actually opens, not necessarily srcUrls[0].
                if (dest == null)
                    dest = OpenOrCreate(destUrl, src);
                // This is reached only for the first source that opens, so when it returns 0
                // nothing has been appended yet.
                if (dest == null)
                {
                    src.Close();
                    return 0;
                }
                RecordSet set = src.SelectAllFeature();
                for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
                {
                    // The geometry is cloned before appending. Records without geometry are
                    // skipped, and only an Append result above 0 is counted.
                    if (set.Geometry != null && dest.Append(set.Geometry.Clone(), set.Att, set.Info) > 0)
                        count++;
                }
                set.Dispose();
                src.Close();
            }
            // dest stays null when no source opened, and the method then returns 0.
            if (dest != null)
                dest.Close();
            return count;
        }

        /// <summary>
        /// 打开 URL 所指的类；不存在时在其数据库中按样板类的类型与属性结构建立
        /// </summary>
        internal static SFeatureCls OpenOrCreate(string url, SFeatureCls sample)
        {
            SFeatureCls cls = new SFeatureCls();
            // An existing class is returned as is, even if its geometry type or fields differ from
            // sample.
            if (cls.Open(url))
                return cls;
            DataBase db = DataBase.OpenByURL(url);
            // The new class name is the text after the last '/'. A URL with no slash, or one
            // ending in '/', gives null. For example "a/b/c" creates a class named "c" in the
            // database that OpenByURL returns for that URL.
            int slash = url.LastIndexOf('/');
            if (db == null || slash < 0 || slash == url.Length - 1)
                return null;
            cls = new SFeatureCls(db);
            // Create receives sample's geometry type and field set, and a result of 0 or less is
            // treated as failure.
            if (cls.Create(url.Substring(slash + 1), sample.GeomType, 0, 0, sample.Fields) <= 0)
                return null;
            return cls;
        }

        protected virtual void Dispose(bool bDisposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
