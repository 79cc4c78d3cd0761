// Stand-in for the GIS SDK's description of a network class.
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class GNetClsInfo : XClsInfo
    {
        public int TopoNodClsID { get; set; }
        public double Tolerance { get; set; }
        /// <summary>The line classes the network is built from.</summary>
        public int[] LineClsIDs { get; set; }
    }
}
