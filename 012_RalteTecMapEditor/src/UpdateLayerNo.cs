namespace RalteTec.MapEditor
{
    public class UpdateLayerNo
    {
        public UpdateLayerNo(RalteTec.GeoMap.VectorLayer vectorLayer, RalteTec.GeoObjects.Geometry.ObjectIDs objIds)
        {
        }
        public void ShowDialog()
        {
        }
    }
}
