// Stand-in for the GIS SDK's set of polylines (e.g. the rings of one polygon).
using System.Collections.Generic;

namespace RalteTec.GeoObjects.Geometry
{
    [System.Serializable]
    public class GeoLines : IGeometry, System.IDisposable
    {
        private readonly List<GeoVarLine> lines = new List<GeoVarLine>();

        public GeometryType Type
        {
            get { return GeometryType.enumGeomGeoLines; }
        }

        public int Count
        {
            get { return lines.Count; }
        }

        public GeoVarLine this[int index]
        {
            get { return lines[index]; }
        }

        public GeoVarLine GetLine(int index)
        {
            return lines[index];
        }

        public int Append(GeoVarLine line)
        {
            lines.Add(line);
            return lines.Count;
        }

        public int Append(IGeoLine line)
        {
            GeoVarLine varLine = line as GeoVarLine;
            if (varLine == null)
            {
                varLine = new GeoVarLine();
                Dots3D dots = line.Get3Dots();
                for (int i = 0; i < dots.Count; i++)
                    varLine.Append(dots.GetItem(i));
            }
            return Append(varLine);
        }

        public Rect CalRect()
        {
            return Union(lines.ConvertAll(l => l.CalRect()));
        }

        public IGeometry Clone()
        {
            GeoLines copy = new GeoLines();
            foreach (GeoVarLine line in lines)
                copy.Append((GeoVarLine)line.Clone());
            return copy;
        }

        /// <summary>The lines in another spatial reference, each as GeoVarLine.TransSRS.</summary>
        public IGeometry TransSRS(RalteTec.GeoObjects.SpatialRef.SRefData fromSref, RalteTec.GeoObjects.SpatialRef.SRefData toSRef)
        {
            GeoLines copy = new GeoLines();
            foreach (GeoVarLine line in lines)
                copy.Append((GeoVarLine)line.TransSRS(fromSref, toSRef));
            return copy;
        }

        public void Dispose()
        {
        }

        internal static Rect Union(IEnumerable<Rect> rects)
        {
            Rect result = null;
            foreach (Rect rect in rects)
            {
                if (rect == null)
                    continue;
                if (result == null)
                    result = rect.Clone();
                else
                {
                    result.XMin = System.Math.Min(result.XMin, rect.XMin);
                    result.YMin = System.Math.Min(result.YMin, rect.YMin);
                    result.XMax = System.Math.Max(result.XMax, rect.XMax);
                    result.YMax = System.Math.Max(result.YMax, rect.YMax);
                }
            }
            return result;
        }
        /// <summary>The summed length of the lines.</summary>
        public double CalLength()
        {
            double length = 0;
            foreach (GeoVarLine line in lines)
                length += line.CalLength();
            return length;
        }

        public RalteTec.GeoObjects.GeometryDimension Dimension
        {
            get { return RalteTec.GeoObjects.GeometryDimension.GD_2D; }
        }
    }
}
