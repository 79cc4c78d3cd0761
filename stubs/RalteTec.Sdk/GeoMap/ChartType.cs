// Stand-in for the GIS SDK's chart type.
namespace RalteTec.GeoMap
{
    public enum ChartType
    {
        ctBar,
        Pie,
        Donut,
        tctBar,
        tctPie,
        tctPsBar,
        Bar,
        ectPie,
        Histogram,
        Cylinder3DVarying,
    }
}
