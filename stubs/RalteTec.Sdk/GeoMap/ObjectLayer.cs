// Stand-in for the GIS SDK's object layer (a layer over an object class).
namespace RalteTec.GeoMap
{
    public class ObjectLayer : VectorLayer
    {
    }
}
