// Stand-in for the native engine's feature classes (CSFeatureCls): the handle of an SDK SFeatureCls resolved to
// the managed class; classes opened by URL.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace NativeEngine
{
    internal static unsafe class Features
    {
        public static SFeatureCls Of(void* handle) { return State.Managed<SFeatureCls>(handle); }

        public static string UrlOf(void* handle)
        {
            SFeatureCls cls = Of(handle);
            return cls != null ? cls.URL : null;
        }

        /// <summary>The feature class at a GDBP URL, opened; null when there is none.</summary>
        public static SFeatureCls Open(string url)
        {
            if (string.IsNullOrEmpty(url))
                return null;
            var cls = new SFeatureCls();
            return cls.Open(url) ? cls : null;
        }

        public static List<long> Ids(SFeatureCls cls)
        {
            var ids = new List<long>();
            RecordSet set = cls.Select("");
            if (set == null)
                return ids;
            for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
                ids.Add(set.CurrentID);
            return ids;
        }

        /// <summary>Turns every line or region of the class about (cx, cy) by radian.</summary>
        public static void Rotate(void* handle, double cx, double cy, double radian)
        {
            SFeatureCls cls = Of(handle);
            if (cls == null)
                return;
            double c = Math.Cos(radian), s = Math.Sin(radian);
            foreach (long id in Ids(cls))
            {
                GeoVarLine line = cls.GetGeometry(id) as GeoVarLine;
                if (line == null)
                    continue;
                var turned = new GeoVarLine();
                Dots3D d = line.Get3Dots();
                for (int i = 0; i < d.Count; i++)
                {
                    Dot3D p = d.GetItem(i);
                    turned.Append(new Dot3D(cx + (p.X - cx) * c - (p.Y - cy) * s, cy + (p.X - cx) * s + (p.Y - cy) * c, p.Z));
                }
                cls.Update(id, turned);
            }
        }
    }
}
