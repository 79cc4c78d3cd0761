// Stand-in for the GIS SDK's ras reproject: the grid carried into another spatial reference by the conversion the vector
// classes' projection uses (SRefUnitScale), each new cell taking the source cell under its centre (nearest neighbour).
namespace RalteTec.GeoObjects.Geometry
{
    public class RasReproject
    {
        private readonly RalteTec.GeoDataBase.GeoRaster.RasterDataSet source;
        private readonly RalteTec.GeoObjects.SpatialRef.SRefData sourceRef;

        public RasReproject(RalteTec.GeoDataBase.GeoRaster.RasterDataSet oriRs, RalteTec.GeoObjects.SpatialRef.SRefData oldptr)
        {
            source = oriRs;
            sourceRef = oldptr;
        }

        /// <summary>Writes the grid, projected from the source's reference into desptr, to desName: a GDBP URL makes a raster dataset
        /// in that database, a file name an ASCII grid file. The new range is the box round the projected cell corners, its cells
        /// square, as many across as the source's; each takes the value of the source cell under its centre carried back (none
        /// outside the source). 1 when written, 0 when the references cannot be converted between or nothing is written.</summary>
        private int Project(string desName, RalteTec.GeoObjects.SpatialRef.SRefData desptr, ElpTransParam ellparam)
        {
            double[][,] bands = source != null ? source.Bands : null;
            if (bands == null || bands.Length == 0 || string.IsNullOrEmpty(desName))
                return 0;
            Rect from = source.GetMapRange();
            int rows = bands[0].GetLength(0), cols = bands[0].GetLength(1);
            double width = (from.XMax - from.XMin) / cols, height = (from.YMax - from.YMin) / rows;
            double xMin = double.MaxValue, yMin = double.MaxValue, xMax = double.MinValue, yMax = double.MinValue;
            for (int r = 0; r <= rows; r++)
                for (int c = 0; c <= cols; c++)
                {
                    double x = from.XMin + c * width, y = from.YMin + r * height;
                    if (!RalteTec.GeoObjects.SpatialRef.SRefUnitScale.Convert(sourceRef, desptr, ellparam, ref x, ref y))
                        return 0;
                    xMin = System.Math.Min(xMin, x);
                    yMin = System.Math.Min(yMin, y);
                    xMax = System.Math.Max(xMax, x);
                    yMax = System.Math.Max(yMax, y);
                }
            double size = (xMax - xMin) / cols;
            int newRows = System.Math.Max(1, (int)System.Math.Ceiling((yMax - yMin) / size - 1e-9));
            var range = new Rect(xMin, yMin, xMax, yMin + newRows * size);
            // Back through the ellipsoid transformation the other way (its parameters negated).
            ElpTransParam back = ellparam == null ? null : new ElpTransParam { TransName = ellparam.TransName, SourceElp = ellparam.DestElp, DestElp = ellparam.SourceElp,
                TransType = ellparam.TransType, Dx = -ellparam.Dx, Dy = -ellparam.Dy, Dz = -ellparam.Dz, Rx = -ellparam.Rx, Ry = -ellparam.Ry, Rz = -ellparam.Rz, Dm = -ellparam.Dm };
            double[][,] projected = new double[bands.Length][,];
            for (int b = 0; b < bands.Length; b++)
                projected[b] = new double[newRows, cols];
            for (int r = 0; r < newRows; r++)
                for (int c = 0; c < cols; c++)
                {
                    double x = range.XMin + (c + 0.5) * size, y = range.YMax - (r + 0.5) * size;
                    bool carried = RalteTec.GeoObjects.SpatialRef.SRefUnitScale.Convert(desptr, sourceRef, back, ref x, ref y);
                    int row = (int)System.Math.Floor((from.YMax - y) / height), col = (int)System.Math.Floor((x - from.XMin) / width);
                    for (int b = 0; b < bands.Length; b++)
                        projected[b][r, c] = carried && row >= 0 && row < rows && col >= 0 && col < cols ? bands[b][row, col] : double.NaN;
                }
            if (!desName.StartsWith("GDBP://", System.StringComparison.OrdinalIgnoreCase))
            {
                // The form joins the folder and the file's name with '\', the system's separator here being '/'.
                int folder = desName.LastIndexOf('\\');
                if (folder >= 0 && System.IO.Path.DirectorySeparatorChar == '/')
                    desName = desName.Substring(0, folder) + "/" + Name(desName.Substring(folder + 1));
                return RalteTec.GeoDataBase.GeoRaster.AsciiGrid.Write(desName, projected, range) ? 1 : 0;
            }
            RalteTec.GeoDataBase.DataBase db = RalteTec.GeoDataBase.DataBase.OpenByURL(desName);
            if (db == null)
                return 0;
            int srID = 0;
            if (desptr != null)
            {
                srID = db.SpatialRefMng.GetID(desptr.SRSName);
                if (srID <= 0)
                    srID = db.SpatialRefMng.Append(desptr);
            }
            var dest = new RalteTec.GeoDataBase.GeoRaster.RasterDataSet(db);
            if (dest.Create(Name(desName.Substring(desName.IndexOf("/ras/", System.StringComparison.OrdinalIgnoreCase) + 5)), 0, srID) <= 0)
                return 0;
            dest.SetGrid(projected, range);
            return 1;
        }

        /// <summary>The name the form gives the new data (prefix, source's name, suffix). A raster added from a file is named by the
        /// form from its path split on '\' only, so under Mono the path's '/' folders stay in the name: they are left out.</summary>
        private static string Name(string name)
        {
            int folders = name.IndexOf('/');
            return folders < 0 ? name : name.Substring(0, folders) + name.Substring(name.LastIndexOf('/') + 1);
        }

        public int RsProjectByPnt(string desName, RalteTec.GeoObjects.SpatialRef.SRefData desptr, ElpTransParam ellparam, sbyte arg4, int arg5, int arg6)
        {
            return Project(desName, desptr, ellparam);
        }
        public int RsQuickProject(string desName, RalteTec.GeoObjects.SpatialRef.SRefData desptr, ElpTransParam ellparam, sbyte arg4, int arg5, int arg6)
        {
            return Project(desName, desptr, ellparam);
        }
    }
}
