// Stand-in for the GIS SDK's graduated symbol theme.
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoMap
{
    public class GraduatedSymbolTheme : Theme
    {
        public PntInfo GetMinusPntInfo()
        {
            return default;
        }
        public PntInfo GetPlusPntInfo()
        {
            return default;
        }
        public void SetMinusPntInfo(PntInfo pplkn)
        {
        }
        public void SetPlusPntInfo(PntInfo pntInfo)
        {
        }
        public object BaseValue { get; set; }
        public bool DispMinus { get; set; }
    }
}
