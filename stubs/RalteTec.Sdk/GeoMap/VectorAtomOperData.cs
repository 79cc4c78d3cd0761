// Stand-in for the GIS SDK's vector atom oper data.
namespace RalteTec.GeoMap
{
    public class VectorAtomOperData : AtomOperData, System.IDisposable
    {
        public static void IncreaseLayerEdition(MapLayer pSFtLayer)
        {
        }
        public void SetOperData(MapLayer gridLinLayer, long oid, bool arg3)
        {
        }
        public void SetOperData(MapLayer layer, long arg2)
        {
        }
        public OperationDataType OperDataType { get; set; }
        public OperationType OperType { get; set; }
        public void SetOperData(MapLayer gridLinLayer, object oid, bool arg3)
        {
        }
        public void Dispose()
        {
        }
    }
}
