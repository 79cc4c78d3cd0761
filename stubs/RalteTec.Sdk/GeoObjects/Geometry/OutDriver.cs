// Stand-in for the GIS SDK's out driver.
namespace RalteTec.GeoObjects.Geometry
{
    public static class OutDriver
    {
        public static string CvtHTMLToStr(string text, ref short fontColor, ref short backgroundColor, ref double fontSize, ref int fontIndex, ref int bcflag, ref sbyte fontStyle, ref int fontLen, ref int backgroundLen)
        {
            return default;
        }
        public static string CvtStrToHTML(string newAnnText, short iSubAType, short iCapitalType, double sLineSpace, int iLineDir, int iLineGroup, sbyte sBlod, int iSpace, int iFontIndex)
        {
            return default;
        }
    }
}
