// Stand-in for the GIS SDK's network weight field: the field of a class that holds a weight.
namespace RalteTec.GeoDataBase.Net
{
    [System.Serializable]
    public class NetWeightFld
    {
        public int FClsID { get; set; }
        public string FldName { get; set; }
        public int WgtID { get; set; }
    }
}
