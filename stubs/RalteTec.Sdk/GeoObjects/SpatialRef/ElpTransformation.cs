// Stand-in for the GIS SDK's elp transformation.
using System.Linq;

namespace RalteTec.GeoObjects.SpatialRef
{
    public class ElpTransformation
    {
        private static readonly System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.ElpTransParam> transParams = new System.Collections.Generic.List<RalteTec.GeoObjects.Geometry.ElpTransParam>();

        /// <summary>The ellipsoid of a spheroid kind (SRefEPType); null for one not known.</summary>
        public static RalteTec.GeoObjects.Geometry.ElpParam GetElpParam(int arg1)
        {
            switch ((SRefEPType)arg1)
            {
                case SRefEPType.EPGeodeticBeijing54: return new RalteTec.GeoObjects.Geometry.ElpParam { Name = "Krassovsky 1940 (Beijing 1954)" };
                case SRefEPType.EPInternationa1980: return new RalteTec.GeoObjects.Geometry.ElpParam { Name = "IAG 1975 (Xi'an 1980)" };
                default: return null;
            }
        }
        /// <summary>A loaded ellipsoid transformation by index; null when out of range.</summary>
        public static RalteTec.GeoObjects.Geometry.ElpTransParam GetElpTransParam(int elpTransParamIndex)
        {
            return elpTransParamIndex >= 0 && elpTransParamIndex < transParams.Count ? transParams[elpTransParamIndex] : null;
        }
        /// <summary>Loads the list of ellipsoid transformations from a file (one a line: name, ellipsoids, kind and the seven
        /// values, tab-separated; a line of a name alone gives zeros), replacing the list held.</summary>
        public static void LoadElpTransParam(string path)
        {
            transParams.Clear();
            if (!System.IO.File.Exists(path))
                return;
            foreach (string line in System.IO.File.ReadAllLines(path))
            {
                string[] v = line.Split('\t');
                if (v[0].Trim().Length == 0)
                    continue;
                var p = new RalteTec.GeoObjects.Geometry.ElpTransParam { TransName = v[0].Trim() };
                System.Func<int, double> at = i => i < v.Length ? double.Parse(v[i], System.Globalization.CultureInfo.InvariantCulture) : 0;
                p.SourceElp = (int)at(1);
                p.DestElp = (int)at(2);
                p.TransType = (int)at(3);
                p.Dx = at(4);
                p.Dy = at(5);
                p.Dz = at(6);
                p.Rx = at(7);
                p.Ry = at(8);
                p.Rz = at(9);
                p.Dm = at(10);
                transParams.Add(p);
            }
        }
        /// <summary>Writes the list held to a file (one a line, as LoadElpTransParam reads it).</summary>
        public static void SaveElpTransParam(string transFilePath)
        {
            System.IO.File.WriteAllLines(transFilePath, transParams.ConvertAll(p => string.Join("\t", new object[] { p.TransName, p.SourceElp, p.DestElp, p.TransType,
                p.Dx, p.Dy, p.Dz, p.Rx, p.Ry, p.Rz, p.Dm }.Select(o => System.Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture)))).ToArray());
        }
        /// <summary>Adds a transformation to the end of the list held; its index.</summary>
        public static int AppendElpTransParam(RalteTec.GeoObjects.Geometry.ElpTransParam param)
        {
            transParams.Add(param);
            return transParams.Count - 1;
        }
        /// <summary>Removes the transformation at the index from the list held.</summary>
        public static void DeleteElpTransParam(int index)
        {
            if (index >= 0 && index < transParams.Count)
                transParams.RemoveAt(index);
        }
        public static int ElpTransParamCount
        {
            get { return transParams.Count; }
        }
    }
}
