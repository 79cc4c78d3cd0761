// Stand-in for the GIS SDK's description of a relation class: the two classes it joins and how.
namespace RalteTec.GeoDataBase
{
    [System.Serializable]
    public class RClsInfo : XClsInfo
    {
        public RClsInfo()
        {
            FWardLabel = BWardLabel = OrigPKey = OrigFKey = DestPKey = DestFKey = "";
        }

        public XClsType OrigClsType { get; set; }
        public int OrigClsID { get; set; }
        public XClsType DestClsType { get; set; }
        public int DestClsID { get; set; }
        public RelType RelType { get; set; }
        public RelCardType Cardinality { get; set; }
        public RelNotifyType Notification { get; set; }
        public bool IsAttributed { get; set; }
        public string FWardLabel { get; set; }
        public string BWardLabel { get; set; }
        public string OrigPKey { get; set; }
        public string OrigFKey { get; set; }
        public string DestPKey { get; set; }
        public string DestFKey { get; set; }
    }
}
