// Stand-in for the GIS SDK's call back handle.
namespace RalteTec.GeoMap.EditUtility
{
    public delegate int CallBackHandle(RalteTec.GeoDataBase.SFeatureCls sfcls, long oid, short nop);
}
