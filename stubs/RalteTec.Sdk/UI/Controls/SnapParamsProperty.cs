// Stand-in for the GIS SDK's snap params property.
namespace RalteTec.UI.Controls
{
    public class SnapParamsProperty
    {
        public SnapParamsProperty(RalteTec.GeoMap.EditUtility.SnapDefParam param2)
        {
        }
        public object snapParam { get; set; }
    }
}
