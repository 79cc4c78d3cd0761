// Stand-in for the GIS SDK's 3D body display information.
namespace RalteTec.GeoObjects.Info
{
    [System.Serializable]
    public class EntityInfo : GeomInfo
    {
        public override GeomType Type
        {
            get { return GeomType.Entity; }
        }

        public int LibID { get; set; }

        public void Dispose()
        {
        }
    }
}
