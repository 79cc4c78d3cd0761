// Stand-in for the GIS SDK's color select combo box.
namespace RalteTec.Desktop.UI.Controls
{
    public class ColorSelectComboBox : DevExpress.XtraEditors.PopupContainerEdit
    {
        public event RalteTec.Desktop.UI.Controls.ColorChangedHandler ColorChangedOnClick;
        public void Init(System.Guid projguid, object arg2, bool arg3)
        {
        }
        public int SelectColorNumber { get; set; }
        public void Init(object arg1, object arg2, bool arg3)
        {
        }
    }
}
