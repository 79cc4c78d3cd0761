// Stand-in for the GIS SDK's layer class of a map set: a name and the class it shows.
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class MapSetLayInfo
    {
        public string Name { get; set; }
        public string ClsURL { get; set; }
        public XClsType ClsType { get; set; }
    }
}
