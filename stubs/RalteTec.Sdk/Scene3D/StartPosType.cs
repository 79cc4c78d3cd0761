// Stand-in for the GIS SDK's moving viewshed input states: the route is picked next, or the settings are applied.
namespace RalteTec.Scene3D
{
    public enum StartPosType
    {
        OnParamSetting = 0,
        OnPath = 1,
    }
}
