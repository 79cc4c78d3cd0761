// Stand-in for the GIS SDK's property object of a geometry's display info, as a property grid shows it.
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public interface IGeoInfoProperty
    {
        GeomInfo GeoInfo { get; }
    }
}
