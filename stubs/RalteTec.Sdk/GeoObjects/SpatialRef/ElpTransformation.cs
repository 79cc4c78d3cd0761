// Stand-in for the GIS SDK's elp transformation.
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
        /// <summary>Loads the list of ellipsoid transformations from a file (one name a line), replacing the list held.</summary>
        public static void LoadElpTransParam(string path)
        {
            transParams.Clear();
            if (!System.IO.File.Exists(path))
                return;
            foreach (string line in System.IO.File.ReadAllLines(path))
            {
                if (line.Trim().Length > 0)
                    transParams.Add(new RalteTec.GeoObjects.Geometry.ElpTransParam { TransName = line.Trim() });
            }
        }
        /// <summary>Writes the list held to a file (one name a line).</summary>
        public static void SaveElpTransParam(string transFilePath)
        {
            System.IO.File.WriteAllLines(transFilePath, transParams.ConvertAll(p => System.Convert.ToString(p.TransName)).ToArray());
        }
        public static int ElpTransParamCount
        {
            get { return transParams.Count; }
        }
    }
}
