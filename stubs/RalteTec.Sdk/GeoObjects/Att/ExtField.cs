// Stand-in for the GIS SDK's ext field.
namespace RalteTec.GeoObjects.Att
{
    public class ExtField
    {
        public object DefVal { get; set; }
        public bool HasDefVal { get; set; }
        public bool IsNull { get; set; }
        public object GetShapeInfo(short i, out string spName)
        {
            spName = default;
            return default;
        }
        public RalteTec.GeoMap.EditUtility.FieldShape Shape { get; set; }
        public short ShapeInfoNum { get; set; }
    }
}
