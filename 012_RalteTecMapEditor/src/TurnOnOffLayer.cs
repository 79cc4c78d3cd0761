namespace RalteTec.MapEditor
{
    public class TurnOnOffLayer
    {
        public TurnOnOffLayer(RalteTec.GeoMap.VectorLayer vectorLayer)
        {
        }
        public void ShowDialog()
        {
        }
    }
}
