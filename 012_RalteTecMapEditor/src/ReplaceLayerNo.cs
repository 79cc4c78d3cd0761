namespace RalteTec.MapEditor
{
    public class ReplaceLayerNo
    {
        public ReplaceLayerNo(RalteTec.GeoMap.VectorLayer layer)
        {
        }
        public void ShowDialog()
        {
        }
    }
}
