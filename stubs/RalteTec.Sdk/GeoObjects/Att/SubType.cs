// Stand-in for the GIS SDK's sub type: a code of a class's subtype field and its name.
namespace RalteTec.GeoObjects.Att
{
    [System.Serializable]
    public class SubType
    {
        public int Code { get; set; }
        public string name { get; set; }
    }
}
