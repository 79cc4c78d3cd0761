// Stand-in for the GIS SDK's field vlalue changed event handler.
namespace RalteTec.Desktop.UI.Controls
{
    public delegate void FieldVlalueChangedEventHandler(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e);
}
