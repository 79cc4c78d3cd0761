using System.Collections.Generic;
using System.Data;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    partial class ClipForm
    {
        /// <summary>
        /// 后台线程执行裁剪：选中的每个矢量图层生成目标类，内裁（clipType为0）保留与裁剪多边形相交的要素，
        /// 外裁保留不相交的要素；结束后关闭等待窗口
        /// </summary>
        private void ClipLayer(object arg)
        {
            hasCompleted = false;
            List<Rect> clipRects = new List<Rect>();
            if (clipPolygon != null)
                clipRects.Add(clipPolygon.CalRect());
            if (clipSFCls != null && clipSFCls.HasOpen())
            {
                RecordSet clipSet = clipSFCls.Select((QueryDef)null);
                for (clipSet.MoveFirst(); !clipSet.IsEOF; clipSet.MoveNext())
                    if (clipSet.Geometry != null)
                        clipRects.Add(clipSet.Geometry.CalRect());
            }
            foreach (DataRow row in dataTable.Rows)
            {
                if (waitForm.Canceled)
                    break;
                MapLayer layer = row[4] as MapLayer;
                SFeatureCls src = (bool)row[0] && layer != null ? layer.GetData() as SFeatureCls : null;
                if (src == null || src.GDataBase == null)
                    continue;
                waitForm.SetMessage(row[2] as string);
                SFeatureCls dest = new SFeatureCls(src.GDataBase);
                int id = dest.Create(row[2] as string, src.GeomType, src.DsID, src.SrID, src.Fields);
                if (id <= 0 || !dest.Open(id))
                    continue;
                RecordSet set = src.Select((QueryDef)null);
                for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
                {
                    IGeometry geometry = set.Geometry;
                    bool inside = geometry != null && clipRects.Exists(r => Overlaps(r, geometry.CalRect()));
                    if (inside == (clipType == 0))
                        dest.Append(geometry.Clone(), set.Att, set.Info);
                }
                dest.Close();
            }
            hasCompleted = true;
            waitForm.Invoke(new System.Action(waitForm.Close));
        }

        private static bool Overlaps(Rect a, Rect b)
        {
            return a != null && b != null && a.XMin <= b.XMax && b.XMin <= a.XMax && a.YMin <= b.YMax && b.YMin <= a.YMax;
        }
    }
}
