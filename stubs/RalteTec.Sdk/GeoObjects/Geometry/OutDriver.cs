// Stand-in for the GIS SDK's out driver.
namespace RalteTec.GeoObjects.Geometry
{
    public static class OutDriver
    {
        /// <summary>The plain text of a rich (HTML) annotation: line breaks kept, tags dropped, entities decoded. The format values are left as passed in.</summary>
        public static string CvtHTMLToStr(string text, ref short fontColor, ref short backgroundColor, ref double fontSize, ref int fontIndex, ref int bcflag, ref sbyte fontStyle, ref int fontLen, ref int backgroundLen)
        {
            if (text == null)
                return null;
            string plain = System.Text.RegularExpressions.Regex.Replace(text, @"<\s*br\s*/?\s*>|</\s*p\s*>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            plain = System.Text.RegularExpressions.Regex.Replace(plain, "<[^>]*>", "");
            return System.Net.WebUtility.HtmlDecode(plain).TrimEnd('\n');
        }
        /// <summary>Plain text as a rich (HTML) annotation: characters encoded, line breaks as br (the format values are not written into it).</summary>
        public static string CvtStrToHTML(string newAnnText, short iSubAType, short iCapitalType, double sLineSpace, int iLineDir, int iLineGroup, sbyte sBlod, int iSpace, int iFontIndex)
        {
            if (newAnnText == null)
                return null;
            return System.Net.WebUtility.HtmlEncode(newAnnText).Replace("\r\n", "<br/>").Replace("\n", "<br/>");
        }
    }
}
