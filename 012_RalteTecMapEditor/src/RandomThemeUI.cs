namespace RalteTec.MapEditor
{
    /// <summary>
    /// Random Theme UI控件
    /// </summary>
    public class RandomThemeUI : DevExpress.XtraEditors.XtraUserControl
    {

        public RandomThemeUI(RalteTec.PluginEngine.IApplication app)
        {
            InitializeComponent();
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
