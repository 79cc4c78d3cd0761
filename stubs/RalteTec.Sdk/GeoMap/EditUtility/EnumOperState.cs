// Stand-in for the GIS SDK's enum oper state.
namespace RalteTec.GeoMap.EditUtility
{
    public enum EnumOperState
    {
        Mes_MeasureDistance,
    }
}
