/*
 * Merges 3D entities from several feature classes by the value of one attribute field. All
 * entities whose field reads the same text become one entity that holds copies of all their
 * surfaces, and that entity is written to an output class. AutoUnionEntByAtt collects the groups
 * in three dictionaries keyed by that text. It then opens or creates the output with
 * GeoAppendSFcls.OpenOrCreate, using the first usable class as the template. Each group's
 * attribute record and geometry info come from the first entity seen for its key.
 */
using System;

using RalteTec.GeoDataBase;



namespace RalteTec.Geologic.Model.ArealModel
{
    public class GeoUnoinEntityModel:IDisposable
    {
        public GeoUnoinEntityModel()
        {
        }

        /// <summary>
        /// 按属性字段合并体：各体类中字段值相同的体合成一个体（面的并集），写入结果类；返回结果体数
        /// </summary>
        public static long AutoUnionEntByAtt(System.Collections.Generic.List<string> urls, string field, string outurl)
        {
            // A missing list, field or output URL returns 0.
            if (urls == null || urls.Count < 1 || string.IsNullOrEmpty(field) || string.IsNullOrEmpty(outurl))
                return 0;
            var groups = new System.Collections.Generic.Dictionary<string, RalteTec.GeoObjects.Geometry3D.GeoAnyEntity>();
            var atts = new System.Collections.Generic.Dictionary<string, RalteTec.GeoObjects.Att.Record>();
            var infos = new System.Collections.Generic.Dictionary<string, RalteTec.GeoObjects.Info.GeomInfo>();
            SFeatureCls sample = null;
            foreach (string url in urls)
            {
                SFeatureCls src = new SFeatureCls();
                if (!src.Open(url))
                    continue;
                // Classes that lack the field are closed and skipped, so they never supply the
                // template.
                if (src.Fields == null || src.Fields.FindField(field) < 0)
                {
                    src.Close();
                    continue;
                }
                // The first class that has the field is kept as sample and sets the output's
                // geometry type and field set.
                if (sample == null)
                    sample = src;
                RecordSet set = src.SelectAllFeature();
                for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
                {
                    var ent = set.Geometry as RalteTec.GeoObjects.Geometry3D.GeoAnyEntity;
                    // Records that are not GeoAnyEntity, or that have no attributes, are skipped.
                    if (ent == null || set.Att == null)
                        continue;
                    // Grouping uses the field's string form. For example, two entities whose field
                    // reads "3" and one that reads "4" give two result entities, the first holding
                    // both entities' surfaces.
                    string key = set.Att.GetFldToStr(field);
                    RalteTec.GeoObjects.Geometry3D.GeoAnyEntity union;
                    if (!groups.TryGetValue(key, out union))
                    {
                        union = new RalteTec.GeoObjects.Geometry3D.GeoAnyEntity();
                        groups[key] = union;
                        atts[key] = set.Att;
                        infos[key] = set.Info;
                    }
                    for (int i = 0; i < ent.GetSurfaceNum(); i++)
                    {
                        var sur = ent.GetSurface(i);
                        // Each surface's points, triangles, topology and color are copied into a
                        // new surface of the group's entity. Surfaces are appended side by side,
                        // not geometrically merged.
                        union.AppendSurface().Set(sur.GetPoints(), sur.GetTriangles(), sur.GetTopo(), sur.GetColor());
                    }
                }
                set.Dispose();
            }
            // When no class was usable or no entity qualified, the method returns 0 without
            // creating the output.
            if (sample == null || groups.Count < 1)
                return 0;
            SFeatureCls dest = GeoAppendSFcls.OpenOrCreate(outurl, sample);
            if (dest == null)
                return 0;
            long count = 0;
            foreach (var pair in groups)
            {
                // Only Append results above 0 are counted, so the return value is the number of
                // groups written.
                if (dest.Append(pair.Value, atts[pair.Key], infos[pair.Key]) > 0)
                    count++;
            }
            dest.Close();
            return count;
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
