// Part of the stand-in for the maker's data conversion function: a feature's geometry as well-known text and back
// (points, lines, polygons with heights; TIN for a triangulated surface; GEOMETRYCOLLECTION for several polygons,
// surfaces or bodies, a body being the collection of the surfaces that close it).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace RalteTec.DataConvert
{
    internal static class Wkt
    {
        private static readonly string[] Kinds = { "Unknown", "Point", "Line", "Region", "Annotation", "Surface", "Entity" };

        /// <summary>The name of a class's geometry kind as the text form writes it (read back by its enum name).</summary>
        internal static string KindName(GeomType kind)
        {
            int i = (int)kind;
            return i >= 0 && i < Kinds.Length ? Kinds[i] : i.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The geometry as well-known text; "" for none or a kind the form does not hold.</summary>
        internal static string Write(IGeometry geometry)
        {
            if (geometry is Dot)
                return "POINT (" + Num(((Dot)geometry).X) + " " + Num(((Dot)geometry).Y) + ")";
            if (geometry is GeoAnno)
                return Write(((GeoAnno)geometry).AnchorDot ?? new Dot());
            if (geometry is GeoPoint)
                return "POINT Z (" + Coord(((GeoPoint)geometry).Dot) + ")";
            if (geometry is GeoPoints)
                return "MULTIPOINT Z (" + string.Join(", ", Dots(((GeoPoints)geometry).GetDots()).Select(d => "(" + Coord(d) + ")").ToArray()) + ")";
            if (geometry is IGeoLine)
                return "LINESTRING Z " + Ring(((IGeoLine)geometry).Get3Dots());
            if (geometry is GeoLines)
                return "MULTILINESTRING Z " + Rings((GeoLines)geometry);
            if (geometry is GeoPolygon)
                return "MULTIPOLYGON Z " + Areas((GeoPolygon)geometry);
            if (geometry is GeoPolygons)
            {
                GeoPolygons polygons = (GeoPolygons)geometry;
                return Collection(Enumerable.Range(0, polygons.Count).Select(i => (IGeometry)polygons[i]));
            }
            if (geometry is GeoAnySurface)
                return Tin((GeoAnySurface)geometry);
            if (geometry is GeoMultiSurface)
            {
                GeoMultiSurface surfaces = (GeoMultiSurface)geometry;
                return Collection(Enumerable.Range(0, surfaces.GetNum()).Select(i => (IGeometry)surfaces.Get(i)));
            }
            if (geometry is GeoAnyEntity)
            {
                GeoAnyEntity entity = (GeoAnyEntity)geometry;
                return Collection(Enumerable.Range(0, entity.GetSurfaceNum()).Select(i => (IGeometry)entity.GetSurface(i)));
            }
            if (geometry is GeoMultiEntity)
            {
                GeoMultiEntity entities = (GeoMultiEntity)geometry;
                return Collection(Enumerable.Range(0, entities.GetNum()).Select(i => (IGeometry)entities.Get(i)));
            }
            return "";
        }

        private static string Num(double v)
        {
            return v.ToString("R", CultureInfo.InvariantCulture);
        }

        private static string Coord(Dot3D d)
        {
            return Num(d.X) + " " + Num(d.Y) + " " + Num(d.Z);
        }

        private static IEnumerable<Dot3D> Dots(Dots3D dots)
        {
            return Enumerable.Range(0, dots != null ? dots.Count : 0).Select(i => dots.GetItem(i));
        }

        private static string Ring(Dots3D dots)
        {
            return "(" + string.Join(", ", Dots(dots).Select(Coord).ToArray()) + ")";
        }

        private static string Rings(GeoLines lines)
        {
            return "(" + string.Join(", ", Enumerable.Range(0, lines.Count).Select(i => Ring(lines.GetLine(i).Get3Dots())).ToArray()) + ")";
        }

        private static string Areas(GeoPolygon polygon)
        {
            return "(" + string.Join(", ", Enumerable.Range(0, polygon.CircleNum).Select(i => Rings(polygon.Get(i))).ToArray()) + ")";
        }

        private static string Collection(IEnumerable<IGeometry> parts)
        {
            return "GEOMETRYCOLLECTION Z (" + string.Join(", ", parts.Select(Write).ToArray()) + ")";
        }

        private static string Tin(GeoAnySurface surface)
        {
            Dots3D points = surface.GetPoints();
            uint[] triangles = surface.GetTriangles();
            var parts = new List<string>();
            for (int t = 0; t + 2 < triangles.Length; t += 3)
            {
                Dot3D a = points.GetItem((int)triangles[t]), b = points.GetItem((int)triangles[t + 1]), c = points.GetItem((int)triangles[t + 2]);
                parts.Add("((" + Coord(a) + ", " + Coord(b) + ", " + Coord(c) + ", " + Coord(a) + "))");
            }
            return "TIN Z (" + string.Join(", ", parts.ToArray()) + ")";
        }

        /// <summary>A well-known text read: a part, a list of parts or one coordinate.</summary>
        private class Node
        {
            public string Tag;
            public double[] Coord;
            public readonly List<Node> Items = new List<Node>();
        }

        /// <summary>The geometry the text gives in a class of that kind (which tells a body's surfaces from several surfaces); null for none.</summary>
        internal static IGeometry Read(string text, GeomType kind)
        {
            List<string> tokens = Tokens(text);
            if (tokens.Count == 0)
                return null;
            int pos = 0;
            try
            {
                return Build(Tagged(tokens, ref pos), kind);
            }
            catch (Exception e) when (e is FormatException || e is ArgumentOutOfRangeException || e is InvalidCastException)
            {
                return null;
            }
        }

        private static List<string> Tokens(string text)
        {
            var tokens = new List<string>();
            int i = 0;
            while (i < text.Length)
            {
                char ch = text[i];
                if (char.IsWhiteSpace(ch))
                    i++;
                else if (ch == '(' || ch == ')' || ch == ',')
                {
                    tokens.Add(ch.ToString());
                    i++;
                }
                else
                {
                    int start = i;
                    while (i < text.Length && !char.IsWhiteSpace(text[i]) && text[i] != '(' && text[i] != ')' && text[i] != ',')
                        i++;
                    tokens.Add(text.Substring(start, i - start));
                }
            }
            return tokens;
        }

        private static bool IsWord(string token)
        {
            return char.IsLetter(token[0]) && !token.Equals("NaN", StringComparison.OrdinalIgnoreCase);
        }

        private static Node Tagged(List<string> tokens, ref int pos)
        {
            var node = new Node { Tag = tokens[pos++].ToUpperInvariant() };
            while (pos < tokens.Count && IsWord(tokens[pos]) && tokens[pos].ToUpperInvariant() != "EMPTY")
                pos++;
            if (pos < tokens.Count && tokens[pos].ToUpperInvariant() == "EMPTY")
            {
                pos++;
                return node;
            }
            node.Items.AddRange(List(tokens, ref pos).Items);
            return node;
        }

        private static Node List(List<string> tokens, ref int pos)
        {
            if (tokens[pos++] != "(")
                throw new FormatException();
            var node = new Node();
            while (true)
            {
                if (tokens[pos] == "(")
                    node.Items.Add(List(tokens, ref pos));
                else if (IsWord(tokens[pos]))
                    node.Items.Add(Tagged(tokens, ref pos));
                else
                {
                    var coord = new List<double>();
                    while (tokens[pos] != "," && tokens[pos] != ")")
                        coord.Add(double.Parse(tokens[pos++], NumberStyles.Float, CultureInfo.InvariantCulture));
                    node.Items.Add(new Node { Coord = coord.ToArray() });
                }
                string next = tokens[pos++];
                if (next == ")")
                    return node;
                if (next != ",")
                    throw new FormatException();
            }
        }

        // The numbers of a coordinate, or of the one coordinate in parentheses.
        private static double[] Values(Node coord)
        {
            double[] c = coord.Coord ?? coord.Items[0].Coord;
            if (c == null || c.Length < 2)
                throw new FormatException();
            return c;
        }

        private static Dot3D Dot3(Node coord)
        {
            double[] c = Values(coord);
            return new Dot3D(c[0], c[1], c.Length > 2 ? c[2] : 0);
        }

        private static Dots3D Dots(Node list)
        {
            var dots = new Dots3D();
            foreach (Node coord in list.Items)
                dots.Append(Dot3(coord));
            return dots;
        }

        private static GeoLines Lines(Node list)
        {
            var lines = new GeoLines();
            foreach (Node ring in list.Items)
                lines.Append(new GeoVarLine(Dots(ring)));
            return lines;
        }

        private static IGeometry Build(Node node, GeomType kind)
        {
            switch (node.Tag)
            {
                case "POINT":
                    if (node.Items.Count == 0)
                        return null;
                    return Values(node.Items[0]).Length > 2 ? (IGeometry)new GeoPoint(Dot3(node.Items[0])) : new Dot(Values(node.Items[0])[0], Values(node.Items[0])[1]);
                case "MULTIPOINT":
                    {
                        var points = new GeoPoints();
                        foreach (Node item in node.Items)
                            points.Append(Dot3(item));
                        return points;
                    }
                case "LINESTRING":
                    return new GeoVarLine(Dots(node));
                case "MULTILINESTRING":
                    return Lines(node);
                case "POLYGON":
                    {
                        var polygon = new GeoPolygon();
                        polygon.Append(Lines(node));
                        return polygon;
                    }
                case "MULTIPOLYGON":
                    {
                        var polygon = new GeoPolygon();
                        foreach (Node area in node.Items)
                            polygon.Append(Lines(area));
                        return polygon;
                    }
                case "TIN":
                    return Surface(node);
                case "GEOMETRYCOLLECTION":
                    {
                        List<IGeometry> parts = node.Items.Select(n => Build(n, kind)).ToList();
                        if (parts.Count > 0 && parts.TrueForAll(p => p is GeoPolygon))
                        {
                            var polygons = new GeoPolygons();
                            parts.ForEach(p => polygons.Append((GeoPolygon)p));
                            return polygons;
                        }
                        if (parts.TrueForAll(p => p is GeoAnySurface) && kind == GeomType.Entity)
                        {
                            var entity = new GeoAnyEntity();
                            parts.ForEach(p => Copy((GeoAnySurface)p, entity.AppendSurface()));
                            return entity;
                        }
                        if (parts.TrueForAll(p => p is GeoAnySurface))
                        {
                            var surfaces = new GeoMultiSurface();
                            parts.ForEach(p => surfaces.Append((GeoAnySurface)p));
                            return surfaces;
                        }
                        if (parts.TrueForAll(p => p is GeoAnyEntity))
                        {
                            var entities = new GeoMultiEntity();
                            parts.ForEach(p => entities.Append((GeoAnyEntity)p));
                            return entities;
                        }
                        return null;
                    }
            }
            return null;
        }

        /// <summary>The surface of the TIN's triangles, a corner met again taken as the same point.</summary>
        private static GeoAnySurface Surface(Node tin)
        {
            var points = new Dots3D();
            var index = new Dictionary<Tuple<double, double, double>, uint>();
            var triangles = new List<uint>();
            foreach (Node triangle in tin.Items)
            {
                Node ring = triangle.Items[0];
                for (int i = 0; i < 3; i++)
                {
                    Dot3D d = Dot3(ring.Items[i]);
                    var key = Tuple.Create(d.X, d.Y, d.Z);
                    uint at;
                    if (!index.TryGetValue(key, out at))
                    {
                        at = (uint)points.Count;
                        index[key] = at;
                        points.Append(d);
                    }
                    triangles.Add(at);
                }
            }
            var surface = new GeoAnySurface();
            surface.Set(points, triangles.ToArray(), null, null);
            return surface;
        }

        private static void Copy(GeoAnySurface from, GeoAnySurface to)
        {
            to.Set(from.GetPoints(), from.GetTriangles(), null, null);
        }
    }
}
