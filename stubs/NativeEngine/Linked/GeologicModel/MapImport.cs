// Stand-in for the native engine's plane geological map import (G3DMapImport): the regions and boundary lines of a
// 2D map become 3D surfaces and lines (the lines keep their graphics), at one height or at heights interpolated from
// height points and lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace NativeEngine
{
    internal static unsafe class MapImport
    {
        // Fields of the native record that the managed wrapper reads and writes at fixed offsets.
        private const int XGap = 232, YGap = 240, XNum = 248, YNum = 252, XGapRas = 256, YGapRas = 264, XNumRas = 272, YNumRas = 276, HeiType = 428, SurfaceID = 440, LineID = 444;

        public static void SetDouble(void* p, int offset, double v) { *(double*)((byte*)p + offset) = v; }

        public static void SetInt(void* p, int offset, int v) { *(int*)((byte*)p + offset) = v; }

        /// <summary>The default grid of a source layer: 50 cells over its range, where none is set yet.</summary>
        public static void DefaultGrid(void* p, string url)
        {
            SFeatureCls cls = Features.Open(url);
            if (cls == null || *(int*)((byte*)p + XNum) > 0)
                return;
            Rect r = cls.Range;
            if (r == null)
                return;
            SetInt(p, XNum, 50);
            SetInt(p, YNum, 50);
            SetInt(p, XNumRas, 50);
            SetInt(p, YNumRas, 50);
            SetDouble(p, XGap, (r.XMax - r.XMin) / 50);
            SetDouble(p, YGap, (r.YMax - r.YMin) / 50);
            SetDouble(p, XGapRas, (r.XMax - r.XMin) / 50);
            SetDouble(p, YGapRas, (r.YMax - r.YMin) / 50);
        }

        /// <summary>
        /// Imports: the regions of LayerUrl into the surface class (SurfaceNames: data set id to name), the lines of
        /// LineLayerUrl into the line class LineName; their ids go to the record. 1 when a grid is set and something was
        /// made, else 0.
        /// </summary>
        public static int Run(void* p, NativeInterop.MapImportParams st)
        {
            byte* b = (byte*)p;
            bool grid = (*(double*)(b + XGap) > 0 || *(int*)(b + XNum) > 0) && (*(double*)(b + YGap) > 0 || *(int*)(b + YNum) > 0);
            if (!grid || st.Gdb == IntPtr.Zero)
                return 0;
            Func<double, double, double> z = *(int*)(b + HeiType) == 0 ? (x, y) => st.Height : Interpolation(st.HeightFields);
            var db = new DataBase(st.Gdb);
            SFeatureCls regs = Features.Open(st.LayerUrl), lines = Features.Open(st.LineLayerUrl);
            int surfaceID = 0, lineID = 0;
            if (regs != null && st.SurfaceNames.Count > 0)
            {
                KeyValuePair<int, string> name = st.SurfaceNames.First();
                var dest = new SFeatureCls(db);
                surfaceID = dest.Create(name.Value, GeomType.Surface, name.Key, 0, regs.Fields);
                if (surfaceID > 0)
                {
                    foreach (long id in Features.Ids(regs))
                    {
                        List<double[]> pts = Sections.PlanPoints(regs.GetGeometry(id));
                        if (pts.Count < 3)
                            continue;
                        var d = new Dots3D();
                        foreach (double[] pt in pts)
                            d.Append(new Dot3D(pt[0], pt[1], z(pt[0], pt[1])));
                        // The region's outline less its holes, cut into triangles by ears, without its repeated closing point.
                        var holes = new Dots3D();
                        foreach (double[] pt in Sections.HolePoints(regs.GetGeometry(id)))
                            holes.Append(new Dot3D(pt[0], pt[1], z(pt[0], pt[1])));
                        var s = new GeoAnySurface();
                        RalteTec.G3DAnalysis.GeoModeling.GeoModelCommon.CreateAnySurface(s, d, holes, null, 0, null);
                        dest.Append(s, regs.GetAtt(id), null);
                    }
                    Catalogue.Register((void*)st.Gdb, surfaceID, (int)RalteTec.Geologic.Model.ObjCls.GMObjType.GM_3D_GEOLOGIC_MAP, 0, 3);
                }
            }
            if (lines != null && !string.IsNullOrEmpty(st.LineName))
            {
                var dest = new SFeatureCls(db);
                lineID = dest.Create(st.LineName, GeomType.Line, st.SurfaceNames.Count > 0 ? st.SurfaceNames.First().Key : 0, 0, lines.Fields);
                if (lineID > 0)
                {
                    foreach (long id in Features.Ids(lines))
                    {
                        var line = new GeoVarLine();
                        foreach (double[] pt in Sections.PlanPoints(lines.GetGeometry(id)))
                            line.Append(new Dot3D(pt[0], pt[1], z(pt[0], pt[1])));
                        dest.Append(line, lines.GetAtt(id), lines.GetInfo(id));
                    }
                    Catalogue.Register((void*)st.Gdb, lineID, (int)RalteTec.Geologic.Model.ObjCls.GMObjType.GM_3D_GEOLOGIC_LINE, 0, 3);
                }
            }
            SetInt(p, SurfaceID, surfaceID);
            SetInt(p, LineID, lineID);
            return surfaceID > 0 || lineID > 0 ? 1 : 0;
        }

        /// <summary>Heights by inverse distance from the points and line vertices of the height files (file URL to field).</summary>
        public static Func<double, double, double> Interpolation(Dictionary<string, string> files)
        {
            var samples = new List<double[]>();
            foreach (KeyValuePair<string, string> f in files)
            {
                SFeatureCls cls = Features.Open(f.Key);
                if (cls == null || string.IsNullOrEmpty(f.Value))
                    continue;
                foreach (long id in Features.Ids(cls))
                {
                    double v;
                    if (!double.TryParse(Convert.ToString(cls.GetAtt(id).GetValue(f.Value), CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                        continue;
                    IGeometry g = cls.GetGeometry(id);
                    if (g is Dot)
                        samples.Add(new[] { ((Dot)g).X, ((Dot)g).Y, v });
                    else if (g is GeoPoint)
                        samples.Add(new[] { ((GeoPoint)g).Dot.X, ((GeoPoint)g).Dot.Y, v });
                    else if (g is GeoPoints)
                        for (int i = 0; i < ((GeoPoints)g).Count; i++)
                            samples.Add(new[] { ((GeoPoints)g).GetDots().GetItem(i).X, ((GeoPoints)g).GetDots().GetItem(i).Y, v });
                    else
                        foreach (double[] pt in Sections.PlanPoints(g))
                            samples.Add(new[] { pt[0], pt[1], v });
                }
            }
            return (x, y) =>
            {
                double sw = 0, sv = 0;
                foreach (double[] s in samples)
                {
                    double d2 = (s[0] - x) * (s[0] - x) + (s[1] - y) * (s[1] - y);
                    if (d2 < 1e-12)
                        return s[2];
                    sw += 1 / d2;
                    sv += s[2] / d2;
                }
                return sw > 0 ? sv / sw : 0;
            };
        }
    }
}
