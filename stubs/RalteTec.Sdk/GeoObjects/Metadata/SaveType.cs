// Stand-in for the GIS SDK's ways a metadata attachment is kept (the data itself or a path to it).
namespace RalteTec.GeoObjects.Metadata
{
    public enum SaveType
    {
        Data = 0,
        Path = 1
    }
}
