// Stand-in for the GIS SDK's 3D line display information.
namespace RalteTec.GeoObjects.Info
{
    [System.Serializable]
    public class LinInfo3D : GeomInfo
    {
        public override GeomType Type
        {
            get { return GeomType.Line; }
        }

        public int LibID { get; set; }
        public int[] OutClr { get; set; } = new int[3];
        public float Width { get; set; }
    }
}
