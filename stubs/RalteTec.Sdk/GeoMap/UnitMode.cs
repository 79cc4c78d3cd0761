// Stand-in for the GIS SDK's unit mode.
namespace RalteTec.GeoMap
{
    public enum UnitMode
    {
        MILLI_SCREEN,
        LP,
        Logical,
        umPixel,
        Pixels,
        Logic,
        Screen,
        Symbol,
        MapUnit,
        UnitMapDevice,
        Display,
        Dot,
        E_Screen,
        eGeo,
        Geo,
        Geographic,
        Lp,
        Map,
        PixelMode,
        UM_LP,
        um_Model,
        umWorld,
        UNIT_DEVICE,
        unitModeScreen,
        World,
        rmScreen = Screen,
        UM_Screen = Screen,
        UM_Logic = Logic,
    }
}
