// Stand-in for the GIS SDK's ras reproject.
namespace RalteTec.GeoObjects.Geometry
{
    public class RasReproject
    {
        private readonly RalteTec.GeoDataBase.GeoRaster.RasterDataSet source;

        public RasReproject(RalteTec.GeoDataBase.GeoRaster.RasterDataSet oriRs, RalteTec.GeoObjects.SpatialRef.SRefData oldptr)
        {
            source = oriRs;
        }

        /// <summary>Writes the grid to desName in the new reference (no projection engine: cells and range are kept): a GDBP URL
        /// makes a raster dataset in that database, a file name an ASCII grid file. 1 when written, 0 otherwise.</summary>
        private int Project(string desName, RalteTec.GeoObjects.SpatialRef.SRefData desptr)
        {
            double[][,] bands = source != null ? source.Bands : null;
            if (bands == null || bands.Length == 0 || string.IsNullOrEmpty(desName))
                return 0;
            Rect range = source.GetMapRange();
            if (!desName.StartsWith("GDBP://", System.StringComparison.OrdinalIgnoreCase))
                return RalteTec.GeoDataBase.GeoRaster.AsciiGrid.Write(desName, bands, range) ? 1 : 0;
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
            if (dest.Create(desName.Substring(desName.LastIndexOf('/') + 1), 0, srID) <= 0)
                return 0;
            dest.SetGrid(System.Array.ConvertAll(bands, b => (double[,])b.Clone()), range);
            return 1;
        }
        public int RsProjectByPnt(string desName, RalteTec.GeoObjects.SpatialRef.SRefData desptr, ElpTransParam ellparam, sbyte arg4, int arg5, int arg6)
        {
            return Project(desName, desptr);
        }
        public int RsQuickProject(string desName, RalteTec.GeoObjects.SpatialRef.SRefData desptr, ElpTransParam ellparam, sbyte arg4, int arg5, int arg6)
        {
            return Project(desName, desptr);
        }
    }
}
