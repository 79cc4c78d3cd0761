// Stand-in for the GIS SDK's network weight: name, kind, value type and the class fields holding it.
using System.Collections.Generic;

namespace RalteTec.GeoDataBase.Net
{
    [System.Serializable]
    public class NetWeight
    {
        public NetWeight()
        {
            WgtName = "";
            Fields = new List<NetWeightFld>();
        }

        public string WgtName { get; set; }
        public WgtType WgtType { get; set; }
        public WgtDataType DataType { get; set; }
        public int BiteSize { get; set; }
        public List<NetWeightFld> Fields { get; private set; }
    }
}
