// Stand-in for the GIS SDK's line network kernel: cutting the lines of a class where they cross.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoObjects.Geometry
{
    internal static class LineNet
    {
        /// <summary>Cuts every line of the class at its crossings with the other lines; each cut line is replaced by its pieces.</summary>
        internal static bool Split(SFeatureCls cls, double tolerance, ObjectIDs newIds, ObjectIDs oldIds)
        {
            var ids = new List<long>();
            RecordSet set = cls.Select((QueryDef)null);
            for (bool ok = set != null && set.MoveFirst(); ok; ok = set.MoveNext())
                ids.Add(set.CurrentID);
            var lines = new Dictionary<long, Dots3D>();
            foreach (long id in ids)
            {
                IGeoLine line = cls.GetGeometry(id) as IGeoLine;
                if (line != null && line.Get3Dots().Count >= 2)
                    lines[id] = line.Get3Dots();
            }
            tolerance = Math.Max(tolerance, 1e-9);
            foreach (var pair in lines)
            {
                // The places (segment index + fraction) where other lines cross this one, inside it.
                var cuts = new List<double>();
                Dots3D a = pair.Value;
                foreach (var other in lines)
                {
                    if (other.Key == pair.Key)
                        continue;
                    Dots3D b = other.Value;
                    for (int i = 1; i < a.Count; i++)
                        for (int j = 1; j < b.Count; j++)
                        {
                            Dot at;
                            Dot p0 = Flat(a.GetItem(i - 1)), p1 = Flat(a.GetItem(i));
                            double len = Dist(p0, p1);
                            var ts = new List<double>();
                            if (PlaneGeometry.Cross(p0, p1, Flat(b.GetItem(j - 1)), Flat(b.GetItem(j)), out at))
                                ts.Add(len > 0 ? Dist(p0, at) / len : 0);
                            // The other segment's ends lying on this one (touching or overlapping) cut it too.
                            foreach (Dot3D end in new[] { b.GetItem(j - 1), b.GetItem(j) })
                            {
                                double t = Project(p0, p1, Flat(end), tolerance);
                                if (t >= 0)
                                    ts.Add(t);
                            }
                            foreach (double t in ts)
                            {
                                double place = i - 1 + t;
                                // A crossing within the tolerance of a vertex is taken at the vertex.
                                if (Math.Abs(Along(a, place) - Along(a, Math.Round(place))) <= tolerance)
                                    place = Math.Round(place);
                                if (Along(a, place) > tolerance && Length(a) - Along(a, place) > tolerance)
                                    cuts.Add(place);
                            }
                        }
                }
                cuts.Sort();
                var kept = new List<double>();
                foreach (double c in cuts)
                    if (kept.Count == 0 || Along(a, c) - Along(a, kept[kept.Count - 1]) > tolerance)
                        kept.Add(c);
                if (kept.Count == 0)
                    continue;
                var att = cls.GetAtt(pair.Key);
                var info = cls.GetInfo(pair.Key);
                double from = 0;
                kept.Add(a.Count - 1);
                foreach (double to in kept)
                {
                    long id = cls.Append(new GeoVarLine(Piece(a, from, to)), att != null ? att.Clone() : null, info);
                    newIds.Append(new ObjectID { Int64Val = id });
                    from = to;
                }
                cls.Delete(pair.Key);
                oldIds.Append(new ObjectID { Int64Val = pair.Key });
            }
            return true;
        }

        // Where the point lies along the segment a-b (0..1) when it is within the tolerance of it, else -1.
        private static double Project(Dot a, Dot b, Dot p, double tol)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len2 = dx * dx + dy * dy;
            if (len2 <= 0)
                return -1;
            double t = ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2;
            if (t < 0 || t > 1)
                return -1;
            double qx = a.X + t * dx - p.X, qy = a.Y + t * dy - p.Y;
            return qx * qx + qy * qy <= tol * tol ? t : -1;
        }

        internal static Dot Flat(Dot3D d)
        {
            return new Dot(d.X, d.Y);
        }

        internal static double Dist(Dot a, Dot b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        internal static double Length(Dots3D d)
        {
            return Along(d, d.Count - 1);
        }

        // The length along the line up to a place (segment index + fraction).
        internal static double Along(Dots3D d, double place)
        {
            double length = 0;
            for (int i = 1; i < d.Count; i++)
            {
                double seg = Dist(Flat(d.GetItem(i - 1)), Flat(d.GetItem(i)));
                if (place >= i)
                    length += seg;
                else
                {
                    length += seg * Math.Max(0, place - (i - 1));
                    break;
                }
            }
            return length;
        }

        // The point at a place (segment index + fraction).
        internal static Dot3D At(Dots3D d, double place)
        {
            int i = Math.Min(d.Count - 2, (int)Math.Floor(place));
            double t = place - i;
            Dot3D a = d.GetItem(i), b = d.GetItem(i + 1);
            return new Dot3D(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y), a.Z + t * (b.Z - a.Z));
        }

        // The part of the line between two places.
        internal static Dots3D Piece(Dots3D d, double from, double to)
        {
            var piece = new Dots3D();
            piece.Append(At(d, from));
            for (int i = (int)Math.Floor(from) + 1; i < to; i++)
            {
                if (!Same(piece.GetItem(piece.Count - 1), d.GetItem(i)))
                    piece.Append(d.GetItem(i));
            }
            Dot3D end = At(d, to);
            if (piece.Count == 1 || !Same(piece.GetItem(piece.Count - 1), end))
                piece.Append(end);
            return piece;
        }

        private static bool Same(Dot3D a, Dot3D b)
        {
            return Math.Abs(a.X - b.X) + Math.Abs(a.Y - b.Y) + Math.Abs(a.Z - b.Z) <= 1e-12;
        }
    }
}
