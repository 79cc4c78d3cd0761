// Stand-in for the GIS SDK's metadata attachment (e.g. a picture kept as bytes).
namespace RalteTec.GeoObjects.Metadata
{
    [System.Serializable]
    public class AddData
    {
        public AddType Addtype { get; set; }
        public SaveType Savetype { get; set; }
        public byte[] BlobVal { get; set; }
    }
}
