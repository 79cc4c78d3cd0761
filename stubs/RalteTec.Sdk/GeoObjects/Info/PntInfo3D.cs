// Stand-in for the GIS SDK's pnt info3d.
namespace RalteTec.GeoObjects.Info
{
    [System.Serializable]
    public class PntInfo3D : GeomInfo
    {
    }
}
