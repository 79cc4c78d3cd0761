// Stand-in for the GIS SDK's ext field.
namespace RalteTec.GeoObjects.Att
{
    [System.Serializable]
    public class ExtField
    {
        public object DefVal { get; set; }
        public bool HasDefVal { get; set; }
        public bool IsNull { get; set; }
        /// <summary>The values a list-shaped field offers, each with its name.</summary>
        private readonly System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<object, string>> shapeInfos = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<object, string>>();

        /// <summary>The i-th value the field offers and its name; null (and "") when out of range.</summary>
        public object GetShapeInfo(short i, out string spName)
        {
            bool found = i >= 0 && i < shapeInfos.Count;
            spName = found ? shapeInfos[i].Value : "";
            return found ? shapeInfos[i].Key : null;
        }
        public RalteTec.GeoMap.EditUtility.FieldShape Shape { get; set; }
        public short ShapeInfoNum
        {
            get { return (short)shapeInfos.Count; }
        }
    }
}
