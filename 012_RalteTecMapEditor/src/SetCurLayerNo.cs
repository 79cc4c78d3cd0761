namespace RalteTec.MapEditor
{
    public class SetCurLayerNo
    {
        public SetCurLayerNo(RalteTec.GeoMap.VectorLayer vectorLayer)
        {
        }
        public void ShowDialog()
        {
        }
    }
}
