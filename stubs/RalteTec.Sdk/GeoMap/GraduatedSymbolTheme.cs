// Stand-in for the GIS SDK's graduated symbol theme: a symbol a feature, sized by its field's value over BaseValue,
// the plus symbol for positive values, the minus symbol for negative ones (shown when DispMinus).
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoMap
{
    public class GraduatedSymbolTheme : Theme
    {
        private PntInfo plus = new PntInfo();
        private PntInfo minus = new PntInfo();

        public GraduatedSymbolTheme()
        {
            Type = ThemeType.Graduated;
            Visible = true;
            BaseValue = 1.0;
        }

        /// <summary>The field whose value sizes the symbols.</summary>
        public string FieldName { get; set; }

        public PntInfo GetMinusPntInfo()
        {
            return minus;
        }
        public PntInfo GetPlusPntInfo()
        {
            return plus;
        }
        public void SetMinusPntInfo(PntInfo pplkn)
        {
            if (pplkn != null)
                minus = pplkn;
        }
        public void SetPlusPntInfo(PntInfo pntInfo)
        {
            if (pntInfo != null)
                plus = pntInfo;
        }
        public object BaseValue { get; set; }
        public bool DispMinus { get; set; }
    }
}
