// Stand-in for the GIS SDK's description of a raster dataset.
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class RdsInfo : XClsInfo
    {
        /// <summary>The raster catalog holding the dataset; 0 for none.</summary>
        public int RcatID
        {
            get { return DsID; }
            set { DsID = value; }
        }
    }
}
