// Stand-in for the GIS SDK's settings of a layer select box (a popup edit whose text may complete as typed).
using DevExpress.XtraEditors.Repository;

namespace RalteTec.Desktop.UI.Controls
{
    public class RepositoryItemLayerSelectComboBox : RepositoryItemPopupContainerEdit
    {
        public bool AutoComplete { get; set; }
    }
}
