// Stand-in for the GIS SDK's file layer group (a group of layers read from one old-format file).
namespace RalteTec.GeoMap
{
    public class FileLayer6x : GroupLayer, System.IDisposable
    {
    }
}
