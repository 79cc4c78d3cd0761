// Stand-in for the GIS SDK's strap control.
namespace RalteTec.PlugUtility
{
    public class StrapControl : DevExpress.XtraEditors.XtraUserControl
    {
    }
}
