// Stand-in for the GIS SDK's dot density theme: a region gets a dot (in the point style) for every Value of its field.
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoMap
{
    public class DotDensityTheme : Theme
    {
        private PntInfo info = new PntInfo();

        public DotDensityTheme()
        {
            Type = ThemeType.DotDensity;
            Visible = true;
            Value = 1.0;
        }

        /// <summary>The field whose value gives the number of dots.</summary>
        public string FieldName { get; set; }

        public object GetInfo()
        {
            return info;
        }
        public void SetInfo(PntInfo pntInfo)
        {
            if (pntInfo != null)
                info = pntInfo;
        }
        /// <summary>The field value one dot stands for.</summary>
        public object Value { get; set; }
    }
}
