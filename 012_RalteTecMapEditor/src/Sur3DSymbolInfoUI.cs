namespace RalteTec.MapEditor
{
    /// <summary>
    /// Sur3 DSymbol Info UI控件
    /// </summary>
    public class Sur3DSymbolInfoUI : DevExpress.XtraEditors.XtraUserControl
    {

        public Sur3DSymbolInfoUI(System.Guid sysLibGuid, RalteTec.GeoMap.SurfaceSymbol3D surfaceSymbol3D)
        {
            InitializeComponent();
        }

        public event SymbolInfoChangedHandle SymbolInfoChangedEvent;

        private void InitializeComponent()
        {
            SuspendLayout();
            Size = new System.Drawing.Size(380, 60);
            ResumeLayout(false);
        }
    }
}
