// Stand-in for the GIS SDK's 3D surface display information.
namespace RalteTec.GeoObjects.Info
{
    [System.Serializable]
    public class SurfaceInfo : GeomInfo
    {
        public override GeomType Type
        {
            get { return GeomType.Surface; }
        }

        public int LibID { get; set; }

        public void Dispose()
        {
        }
    }
}
