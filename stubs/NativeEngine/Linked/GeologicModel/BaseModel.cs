// Stand-in for the native engine's field-route base model (the data sources of a mapping area made 3D): a terrain
// surface from the contours and elevation points, and each chosen source draped on it as a 3D class.
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace NativeEngine
{
    internal static unsafe class BaseModel
    {
        /// <summary>
        /// Builds the base model into the database: sel holds the ten flags of GeoModelSelBool (terrain surface, contours,
        /// elevation points, exploration points, routes, boundaries, attitudes, geological lines, geological regions,
        /// labels); cellX, cellY the terrain grid spacing (50 cells a side when not positive). The ids of the classes made
        /// (terrain 地形面, the others named after their source with _3D).
        /// </summary>
        public static List<int> Build(IntPtr gdb, Geo_DataURL_Stru* urls, bool* sel, double cellX, double cellY)
        {
            var ids = new List<int>();
            if (gdb == IntPtr.Zero || urls == null)
                return ids;
            var db = new DataBase(gdb);
            var heightFiles = new Dictionary<string, string>();
            AddHeightFile(heightFiles, &urls->IsoLine);
            AddHeightFile(heightFiles, &urls->Elev);
            Func<double, double, double> z = MapImport.Interpolation(heightFiles);
            bool Sel(int i) => sel == null || sel[i];

            if (Sel(0))
            {
                Rect range = Range(&urls->GBond) ?? Range(&urls->IsoLine) ?? Range(&urls->Elev);
                if (range != null)
                {
                    var dest = new SFeatureCls(db);
                    int id = dest.Create("地形面", GeomType.Surface, 0, 0, null);
                    if (id > 0)
                    {
                        dest.Append(Terrain(range, cellX, cellY, z), null, null);
                        Catalogue.Register((void*)gdb, id, (int)RalteTec.Geologic.Model.ObjCls.GMObjType.GM_3D_LANDFORM_SURF, 0, 3);
                        ids.Add(id);
                    }
                }
            }
            // The contours keep their own elevations; the other sources lie on the terrain.
            Drape(db, &urls->IsoLine, Sel(1), 3041, ids, z, true);
            Drape(db, &urls->Elev, Sel(2), 3042, ids, z, true);
            Drape(db, &urls->GPoint, Sel(3), 3011, ids, z, false);
            Drape(db, &urls->Route, Sel(4), 3012, ids, z, false);
            Drape(db, &urls->Bond, Sel(5), 3014, ids, z, false);
            Drape(db, &urls->Attitude, Sel(6), 3013, ids, z, false);
            Drape(db, &urls->GLine, Sel(7), 3022, ids, z, false);
            Drape(db, &urls->GPoly, Sel(8), 3021, ids, z, false);
            Drape(db, &urls->GLabel, Sel(9), 3121, ids, z, false);
            return ids;
        }

        private static void AddHeightFile(Dictionary<string, string> files, Geo_DataURL_Stru.Source* source)
        {
            string url = Ansi.FromAnsi(source->Url);
            SFeatureCls cls = Features.Open(url);
            if (cls != null && cls.Fields != null && source->Index >= 0 && source->Index < cls.Fields.Count)
                files[url] = cls.Fields.GetItem(source->Index).FieldName;
        }

        private static Rect Range(Geo_DataURL_Stru.Source* source)
        {
            SFeatureCls cls = Features.Open(Ansi.FromAnsi(source->Url));
            return cls != null && cls.Count > 0 ? cls.Range : null;
        }

        /// <summary>The terrain over the range: a grid of cells about cellX by cellY, two triangles a cell.</summary>
        private static GeoAnySurface Terrain(Rect r, double cellX, double cellY, Func<double, double, double> z)
        {
            int nx = cellX > 0 ? Math.Max(1, (int)Math.Round((r.XMax - r.XMin) / cellX)) : 50;
            int ny = cellY > 0 ? Math.Max(1, (int)Math.Round((r.YMax - r.YMin) / cellY)) : 50;
            var d = new Dots3D();
            for (int j = 0; j <= ny; j++)
                for (int i = 0; i <= nx; i++)
                {
                    double x = r.XMin + (r.XMax - r.XMin) * i / nx, y = r.YMin + (r.YMax - r.YMin) * j / ny;
                    d.Append(new Dot3D(x, y, z(x, y)));
                }
            var t = new List<uint>();
            for (int j = 0; j < ny; j++)
                for (int i = 0; i < nx; i++)
                {
                    uint a = (uint)(j * (nx + 1) + i), b = a + 1, c = a + (uint)(nx + 1), e = c + 1;
                    t.AddRange(new[] { a, b, e, a, e, c });
                }
            var s = new GeoAnySurface();
            s.Set(d, t.ToArray(), null, null);
            return s;
        }

        /// <summary>The source as a 3D class (named after it with _3D), registered as geoType; own: heights from its own elevation field.</summary>
        private static void Drape(DataBase db, Geo_DataURL_Stru.Source* source, bool chosen, int geoType, List<int> ids, Func<double, double, double> z, bool own)
        {
            string url = Ansi.FromAnsi(source->Url);
            SFeatureCls src = chosen ? Features.Open(url) : null;
            if (src == null)
                return;
            string field = own && src.Fields != null && source->Index >= 0 && source->Index < src.Fields.Count ? src.Fields.GetItem(source->Index).FieldName : null;
            GeomType type = src.GeomType == GeomType.Region ? GeomType.Surface : src.GeomType;
            var dest = new SFeatureCls(db);
            int id = dest.Create(src.ClsName + "_3D", type, 0, 0, src.Fields);
            if (id <= 0)
                return;
            foreach (long fid in Features.Ids(src))
            {
                IGeometry g = src.GetGeometry(fid);
                double v;
                Func<double, double, double> h = field != null && double.TryParse(Convert.ToString(src.GetAtt(fid).GetValue(field), System.Globalization.CultureInfo.InvariantCulture),
                    System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? (x, y) => v : z;
                IGeometry g3 = null;
                if (g is Dot)
                {
                    var p = new GeoPoints();
                    p.Append(new Dot3D(((Dot)g).X, ((Dot)g).Y, h(((Dot)g).X, ((Dot)g).Y)));
                    g3 = p;
                }
                else if (type == GeomType.Surface)
                {
                    List<double[]> pts = Sections.PlanPoints(g);
                    if (pts.Count < 3)
                        continue;
                    var d = new Dots3D();
                    foreach (double[] q in pts)
                        d.Append(new Dot3D(q[0], q[1], h(q[0], q[1])));
                    var t = new List<uint>();
                    for (int i = 1; i + 1 < pts.Count; i++)
                        t.AddRange(new[] { 0u, (uint)i, (uint)(i + 1) });
                    var s = new GeoAnySurface();
                    s.Set(d, t.ToArray(), null, null);
                    g3 = s;
                }
                else
                {
                    var line = new GeoVarLine();
                    foreach (double[] q in Sections.PlanPoints(g))
                        line.Append(new Dot3D(q[0], q[1], h(q[0], q[1])));
                    g3 = line;
                }
                dest.Append(g3, src.GetAtt(fid), src.GetInfo(fid));
            }
            Catalogue.Register((void*)db.Handle, id, geoType, 0, 3);
            ids.Add(id);
        }
    }
}
