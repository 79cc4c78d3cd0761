// Stand-in for the GIS SDK's cadcls.
namespace RalteTec.GeoDataBase
{
    public class CADCls : SFeatureCls
    {
        public int Create(string clsName, int dsID, int arg3, RalteTec.GeoObjects.Att.Fields fields)
        {
            return default;
        }
        public RalteTec.GeoObjects.Att.Fields Fields { get; set; }
    }
}
