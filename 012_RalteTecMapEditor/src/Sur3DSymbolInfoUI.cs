namespace RalteTec.MapEditor
{
    public class Sur3DSymbolInfoUI : DevExpress.XtraEditors.XtraUserControl
    {
        public Sur3DSymbolInfoUI(System.Guid sysLibGuid, RalteTec.GeoMap.SurfaceSymbol3D surfaceSymbol3D)
        {
        }
        public event SymbolInfoChangedHandle SymbolInfoChangedEvent;
    }
}
