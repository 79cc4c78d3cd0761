// Stand-in for the GIS SDK's description of a simple feature class.
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class SFClsInfo : XClsInfo
    {
        public int GNetID { get; set; }
    }
}
