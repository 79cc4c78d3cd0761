namespace RalteTec.MapEditor
{
    public class LegendViewForm : DevExpress.XtraEditors.XtraForm
    {
        public LegendViewForm(RalteTec.GeoMap.ShowLegendItemType m_ShowLegendItemType, bool m_ShowToolTip)
        {
        }
        public RalteTec.GeoMap.ShowLegendItemType ShowLegendItemType { get; set; }
        public bool ShowToolTip { get; set; }
    }
}
