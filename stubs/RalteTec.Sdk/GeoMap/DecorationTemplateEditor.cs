// Stand-in for the GIS SDK's decoration template editor.
namespace RalteTec.GeoMap
{
    public class DecorationTemplateEditor : System.Windows.Forms.UserControl
    {
        public void Init(MapDecoration mapDecoration)
        {
        }
        public string Save()
        {
            return default;
        }
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return default;
        }
    }
}
