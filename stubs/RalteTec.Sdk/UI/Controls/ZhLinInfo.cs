// Stand-in for the GIS SDK's editable line parameters: line mode, line style number, colour and pen width.
using System.ComponentModel;
using System.Linq;
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public class ZhLinInfo : ZhGeomInfo
    {
        internal ZhLinInfo(LinInfo info)
            : base(info)
        {
        }

        private LinInfo Lin
        {
            get { return (LinInfo)Info; }
        }

        /// <summary>The line mode, by the name the language convert gives it, picked from their list.</summary>
        [ZhDisplayName("Line mode"), TypeConverter(typeof(LineModes))]
        public string LineMode
        {
            get { return LanguageConvert.LineStyleConvert(Lin.LinStyle); }
            set { Lin.LinStyle = LanguageConvert.LineStyleConvert(value); }
        }

        /// <summary>The line style and its library, as "style-library" (12-3).</summary>
        [ZhDisplayName("Line style id")]
        public string SymbolNo
        {
            get { return Lin.LinStyID + "-" + Lin.LibID; }
            set
            {
                string[] ids = value.Split('-');
                if (ids.Length != 2)
                    return;
                Lin.LinStyID = int.Parse(ids[0]);
                Lin.LibID = int.Parse(ids[1]);
            }
        }

        [ZhDisplayName("线颜色")]
        public int Color
        {
            get { return Lin.OutClr[0]; }
            set { Lin.OutClr[0] = value; }
        }

        [ZhDisplayName("线宽")]
        public float PenWidth
        {
            get { return Lin.OutPenW[0]; }
            set { Lin.OutPenW[0] = value; }
        }

        internal override void WriteTo(GeomInfo info)
        {
            LinInfo to = info as LinInfo;
            if (to == null)
                return;
            to.LinStyle = Lin.LinStyle;
            to.LinStyID = Lin.LinStyID;
            to.LibID = Lin.LibID;
            to.OutClr = (int[])Lin.OutClr.Clone();
            to.OutPenW = (float[])Lin.OutPenW.Clone();
        }

        private class LineModes : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(new[] { LineStyle.COMM, LineStyle.SPEC, LineStyle.LINDUAN, LineStyle.DIANLIU, LineStyle.ARROW }
                    .Select(style => LanguageConvert.LineStyleConvert(style)).ToArray());
            }
        }
    }
}
