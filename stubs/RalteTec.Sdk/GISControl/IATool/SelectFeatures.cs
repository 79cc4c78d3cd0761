// Stand-in for the GIS SDK's feature picking behind the select tools: which features of a map a click or a rectangle hits.
using System.Drawing;
using RalteTec.GeoMap;

namespace RalteTec.GISControl.IATool
{
    internal static class SelectFeatures
    {
        internal static SelectSet Select(MapControl ctrl, Transformation tran, SelectOption option, Point from, Point to, bool isPoint)
        {
            SelectSet result = new SelectSet();
            return result;
        }
    }
}
