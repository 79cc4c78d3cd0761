// Stand-in for the native engine's field-route checks (CZCheck): attitudes written back onto the boundary (extrapolated)
// lines, and routes rebuilt with their repeated nodes merged.
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;

namespace NativeEngine
{
    internal static unsafe class RouteCheck
    {
        private static SFeatureCls Open(CGDataBase* gdb, int id)
        {
            var cls = new SFeatureCls(new DataBase((IntPtr)gdb));
            return gdb != null && cls.Open(id) ? cls : null;
        }

        /// <summary>
        /// Each boundary line of class boundaryID goes into class newID with the attributes of the attitude point (class
        /// attitudeID) nearest to it; the number of lines written (0 when a class is missing or no attitude exists).
        /// </summary>
        public static int WriteBackAttitude(CGDataBase* gdb, int boundaryID, int attitudeID, int newID)
        {
            SFeatureCls bounds = Open(gdb, boundaryID), atts = Open(gdb, attitudeID), dest = Open(gdb, newID);
            if (bounds == null || atts == null || dest == null || atts.Count == 0)
                return 0;
            var points = Features.Ids(atts).Select(id => new { Id = id, Dot = atts.GetGeometry(id) as Dot }).Where(p => p.Dot != null).ToList();
            if (points.Count == 0)
                return 0;
            // The result class gets the fields of the boundaries and of the attitudes it lacks.
            Fields fields = dest.Fields != null ? dest.Fields.Clone() : new Fields();
            foreach (Fields from in new[] { bounds.Fields, atts.Fields })
                for (int f = 0; from != null && f < from.Count; f++)
                    if (fields.FindField(from.GetItem(f).FieldName) < 0)
                        fields.AppendField(from.GetItem(f));
            dest.UpdateFields(fields);
            int n = 0;
            foreach (long id in Features.Ids(bounds))
            {
                IGeometry line = bounds.GetGeometry(id);
                List<double[]> pts = Sections.PlanPoints(line);
                if (pts.Count == 0)
                    continue;
                var nearest = points.OrderBy(p => pts.Min(q => (q[0] - p.Dot.X) * (q[0] - p.Dot.X) + (q[1] - p.Dot.Y) * (q[1] - p.Dot.Y))).First();
                var att = new Record(dest.Fields);
                Record from = bounds.GetAtt(id), attitude = atts.GetAtt(nearest.Id);
                foreach (Record r in new[] { from, attitude })
                    for (int f = 0; r != null && r.Fields != null && f < r.Fields.Count; f++)
                        att.SetValue(r.Fields.GetItem(f).FieldName, r.GetValue(r.Fields.GetItem(f).FieldName));
                dest.Append(line, att, bounds.GetInfo(id));
                n++;
            }
            return n;
        }

        /// <summary>Each route of class oldID goes into class newID with its repeated consecutive nodes merged; the number of routes.</summary>
        public static int MergeNodes(CGDataBase* gdb, int oldID, int newID)
        {
            SFeatureCls routes = Open(gdb, oldID), dest = Open(gdb, newID);
            if (routes == null || dest == null)
                return 0;
            int n = 0;
            foreach (long id in Features.Ids(routes))
            {
                var line = new GeoVarLine();
                double[] last = null;
                foreach (double[] p in Sections.PlanPoints(routes.GetGeometry(id)))
                {
                    if (last != null && Math.Abs(p[0] - last[0]) < 1e-9 && Math.Abs(p[1] - last[1]) < 1e-9)
                        continue;
                    line.Append(new Dot(p[0], p[1]));
                    last = p;
                }
                dest.Append(line, routes.GetAtt(id), routes.GetInfo(id));
                n++;
            }
            return n;
        }
    }
}
