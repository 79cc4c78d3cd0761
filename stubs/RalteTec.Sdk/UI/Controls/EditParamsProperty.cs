// Stand-in for the GIS SDK's edit params property.
namespace RalteTec.UI.Controls
{
    public class EditParamsProperty
    {
        public object editParam { get; set; }
        public EditParamsProperty(RalteTec.GeoMap.EditUtility.EditDefParam editDefParam)
        {
        }
    }
}
