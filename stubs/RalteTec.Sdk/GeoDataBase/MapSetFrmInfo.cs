// Stand-in for the GIS SDK's map sheet of a map set.
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class MapSetFrmInfo
    {
        public string Name { get; set; }
        public string Code { get; set; }
    }
}
