namespace RalteTec.MapEditor
{
    public class CreateThemes : System.IDisposable
    {
        public CreateThemes(RalteTec.GeoMap.DocumentItem item, RalteTec.GISControl.MapControl mapControl)
        {
        }
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return default;
        }
        public object CreatedTheme { get; set; }
        public object CreatedTheme3D { get; set; }
        public void Dispose()
        {
        }
    }
}
