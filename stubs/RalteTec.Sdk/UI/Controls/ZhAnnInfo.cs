// Stand-in for the GIS SDK's editable text annotation parameters: font, font style, height, width, colour, spacing and
// angle, the flags (shown 真 or 假), background or contour, and the background's and the contour's two parameters.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Info;

namespace RalteTec.UI.Controls
{
    public class ZhAnnInfo : ZhGeomInfo
    {
        internal ZhAnnInfo(TextAnnInfo info)
            : base(info)
        {
        }

        private TextAnnInfo Ann
        {
            get { return (TextAnnInfo)Info; }
        }

        [ZhDisplayName("Font"), TypeConverter(typeof(FontNo))]
        public FontItem Font
        {
            get { return new FontItem { FontNo = Ann.Ifnt }; }
            set { Ann.Ifnt = value.FontNo; }
        }

        [ZhDisplayName("Font style"), TypeConverter(typeof(FontStyles))]
        public string FontStyle
        {
            get { return LanguageConvert.AnnFontShapeConvert(Ann.Ifnx); }
            set { Ann.Ifnx = LanguageConvert.AnnFontShapeConvert(value); }
        }

        [ZhDisplayName("高度")]
        public float Height
        {
            get { return Ann.Height; }
            set { Ann.Height = value; }
        }

        [ZhDisplayName("Width")]
        public float Width
        {
            get { return Ann.Width; }
            set { Ann.Width = value; }
        }

        [ZhDisplayName("Color")]
        public int Color
        {
            get { return Ann.Color; }
            set { Ann.Color = value; }
        }

        [ZhDisplayName("Character spacing")]
        public float Space
        {
            get { return Ann.Space; }
            set { Ann.Space = value; }
        }

        [ZhDisplayName("Rotation angle")]
        public float Angle
        {
            get { return Ann.Angle; }
            set { Ann.Angle = value; }
        }

        [ZhDisplayName("Horizontal align"), TypeConverter(typeof(YesNo))]
        public string HorizontalAlign
        {
            get { return YesNo.Of(Ann.IsHzpl); }
            set { Ann.IsHzpl = value == YesNo.Yes; }
        }

        [ZhDisplayName("Bold"), TypeConverter(typeof(YesNo))]
        public string Bold
        {
            get { return YesNo.Of(Ann.Bold); }
            set { Ann.Bold = value == YesNo.Yes; }
        }

        [ZhDisplayName("Hollow"), TypeConverter(typeof(YesNo))]
        public string Hollow
        {
            get { return YesNo.Of(Ann.Hollow); }
            set { Ann.Hollow = value == YesNo.Yes; }
        }

        [ZhDisplayName("下划线式"), TypeConverter(typeof(YesNo))]
        public string Underline
        {
            get { return YesNo.Of(Ann.UnderLine); }
            set { Ann.UnderLine = value == YesNo.Yes; }
        }

        [ZhDisplayName("Delete line"), TypeConverter(typeof(YesNo))]
        public string DeleteLine
        {
            get { return YesNo.Of(Ann.StrikeOut); }
            set { Ann.StrikeOut = value == YesNo.Yes; }
        }

        [ZhDisplayName("Shadow"), TypeConverter(typeof(YesNo))]
        public string Shadow
        {
            get { return YesNo.Of(Ann.Shadow); }
            set { Ann.Shadow = value == YesNo.Yes; }
        }

        /// <summary>None, Background or Contour (one of the two flags, or neither).</summary>
        [ZhDisplayName("Background or contour"), TypeConverter(typeof(BackOrContour))]
        public string BackgroundOrContour
        {
            get { return LanguageConvert.BGOrContourConvert(Ann.Back ? 1 : Ann.OutLine ? 2 : 0); }
            set
            {
                int choice = LanguageConvert.BGOrContourConvert(value);
                Ann.Back = choice == 1;
                Ann.OutLine = choice == 2;
            }
        }

        [ZhDisplayName("Background expansion")]
        public string BackgroundExp
        {
            get { return LanguageConvert.BackGroudExpConvert(Ann.BackExp); }
            set { Ann.BackExp = LanguageConvert.BackGroudExpConvert(value); }
        }

        [ZhDisplayName("Background color")]
        public int BackgroundColor
        {
            get { return Ann.BackClr; }
            set { Ann.BackClr = value; }
        }

        /// <summary>The contour's width and colour are kept where the background's expansion and colour are.</summary>
        [ZhDisplayName("Contour width")]
        public float ContourWidth
        {
            get { return Ann.BackExp; }
            set { Ann.BackExp = value; }
        }

        [ZhDisplayName("Contour color")]
        public int ContourColor
        {
            get { return Ann.BackClr; }
            set { Ann.BackClr = value; }
        }

        internal override void WriteTo(GeomInfo info)
        {
            TextAnnInfo to = info as TextAnnInfo;
            if (to == null)
                return;
            to.Ifnt = Ann.Ifnt;
            to.Ifnx = Ann.Ifnx;
            to.Height = Ann.Height;
            to.Width = Ann.Width;
            to.Color = Ann.Color;
            to.Space = Ann.Space;
            to.Angle = Ann.Angle;
            to.IsHzpl = Ann.IsHzpl;
            to.Bold = Ann.Bold;
            to.Hollow = Ann.Hollow;
            to.UnderLine = Ann.UnderLine;
            to.StrikeOut = Ann.StrikeOut;
            to.Shadow = Ann.Shadow;
            to.Back = Ann.Back;
            to.OutLine = Ann.OutLine;
            to.BackExp = Ann.BackExp;
            to.BackClr = Ann.BackClr;
        }

        /// <summary>A font by its number in the library.</summary>
        private class FontNo : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                return value is string ? new FontItem { FontNo = int.Parse((string)value, culture) } : base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                FontItem font = value as FontItem;
                return font != null && destinationType == typeof(string) ? font.FontNo.ToString(culture) : base.ConvertTo(context, culture, value, destinationType);
            }
        }

        /// <summary>A text chosen from a list.</summary>
        private abstract class Choices : StringConverter
        {
            protected abstract string[] Values { get; }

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
                return new StandardValuesCollection(Values);
            }
        }

        private class YesNo : Choices
        {
            public const string Yes = "真", No = "假";

            public static string Of(bool flag)
            {
                return flag ? Yes : No;
            }

            protected override string[] Values
            {
                get { return new[] { Yes, No }; }
            }
        }

        private class FontStyles : Choices
        {
            protected override string[] Values
            {
                get { return Enumerable.Range(0, 5).Select(i => LanguageConvert.AnnFontShapeConvert(i)).ToArray(); }
            }
        }

        private class BackOrContour : Choices
        {
            protected override string[] Values
            {
                get { return Enumerable.Range(0, 3).Select(i => LanguageConvert.BGOrContourConvert(i)).ToArray(); }
            }
        }
    }
}
