namespace RalteTec.MapEditor
{
    /// <summary>
    /// Chart Theme UI控件
    /// </summary>
    public class ChartThemeUI : DevExpress.XtraEditors.XtraUserControl
    {

        public ChartThemeUI(RalteTec.PluginEngine.IApplication app)
        {
            InitializeComponent();
        }

        public void Apply()
        {
        }

        public void DisplayThemeInfo(RalteTec.GeoMap.MapLayer layer, RalteTec.GeoMap.Theme theme, int themeInfoIndex)
        {
        }

        public void SetRTRefresh(bool @checked)
        {
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Size = new System.Drawing.Size(380, 60);
            ResumeLayout(false);
        }
    }
}
