namespace RalteTec.MapEditor
{
    /// <summary>
    /// Model Symbol Info UI控件
    /// </summary>
    public class ModelSymbolInfoUI : DevExpress.XtraEditors.XtraUserControl
    {

        public ModelSymbolInfoUI(RalteTec.GeoMap.PointSymbol3D pointSymbol3D)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Size = new System.Drawing.Size(380, 60);
            ResumeLayout(false);
        }
    }
}
