namespace RalteTec.MapEditor
{
    /// <summary>
    /// Multi Exp Class Theme3 DUI控件
    /// </summary>
    public class MultiExpClassTheme3DUI : DevExpress.XtraEditors.XtraUserControl
    {

        public MultiExpClassTheme3DUI(RalteTec.PluginEngine.IApplication app)
        {
            InitializeComponent();
        }

        public void Apply()
        {
        }

        public void DisplayTheme3DInfo(RalteTec.Scene3D.Vector3DLayer layer3D, RalteTec.Scene3D.Theme3D theme3D, int themeInfoIndex)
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
