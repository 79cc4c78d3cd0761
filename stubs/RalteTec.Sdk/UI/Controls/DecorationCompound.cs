// Stand-in for the GIS SDK's decoration compound.
namespace RalteTec.UI.Controls
{
    public class DecorationCompound : RalteTec.GeoMap.Decoration
    {
        public RalteTec.GeoMap.Decoration Get(int j)
        {
            return default;
        }
        public int Num { get; set; }
    }
}
