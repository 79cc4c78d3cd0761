// Stand-in for the GIS SDK's skyline building: the highest points of the scenes seen across the view, along the view's
// heading, kept as one 3D line in a new line class of the geodatabase.
using System;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;

namespace RalteTec.Scene3D
{
    internal static class SkyLine
    {
        private const int Columns = 64, Steps = 64;

        // The URL of the class written, or null when the database cannot be opened or written.
        internal static string Create(SceneControl control, Scene scene, string gdbUrl)
        {
            if (control == null || scene == null || string.IsNullOrEmpty(gdbUrl))
                return null;
            DataBase db = DataBase.OpenByURL(gdbUrl);
            if (db == null)
                return null;

            double x = 0, y = 0, z = 0, heading = 0, tilt = 0, roll = 0;
            control.GetViewPos(ref x, ref y, ref z, ref heading, ref tilt, ref roll);
            Rect view = control.ViewRect;
            double width = Math.Max(view.XMax - view.XMin, 1), depth = Math.Max(view.YMax - view.YMin, 1);
            double h = heading * Math.PI / 180;
            double dx = Math.Sin(h), dy = Math.Cos(h), px = Math.Cos(h), py = -Math.Sin(h);

            Dots3D dots = new Dots3D();
            for (int i = 0; i <= Columns; i++)
            {
                double across = (i / (double)Columns - 0.5) * width;
                Dot3D top = null;
                for (int j = 0; j <= Steps; j++)
                {
                    double along = (j / (double)Steps - 0.5) * depth;
                    double sx = x + px * across + dx * along, sy = y + py * across + dy * along;
                    double sz = SceneData.HeightAt(control, sx, sy);
                    if (top == null || sz > top.Z)
                        top = new Dot3D(sx, sy, sz);
                }
                dots.Append(top);
            }

            string name = "SkyLine";
            for (int n = 1; db.XClsIsExist(XClsType.SFeatureCls, name) > 0; n++)
                name = "SkyLine" + n;
            SFeatureCls cls = new SFeatureCls(db);
            if (cls.Create(name, GeomType.Line) <= 0)
                return null;
            GeoVarLine line = new GeoVarLine(dots);
            if (cls.Append(line, null, new LinInfo3D()) <= 0)
                return null;
            return cls.URL;
        }
    }
}
