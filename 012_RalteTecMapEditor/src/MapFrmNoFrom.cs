namespace RalteTec.MapEditor
{
    public class MapFrmNoFrom
    {
        public void ShowDialog()
        {
        }
    }
}
