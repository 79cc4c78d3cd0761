// Stand-in for the GIS SDK's description of a class taking part in a network.
namespace RalteTec.GeoDataBase.Net
{
    public class NetFeature
    {
        public int ClsID { get; set; }
        public ComplexType AsComplex { get; set; }
    }
}
