// Stand-in for the GIS SDK's kinds of annotation (callers spell each kind several ways; one value per kind).
namespace RalteTec.GeoObjects
{
    public enum AnnType
    {
        TextAnno = 0, AnnText = TextAnno, ANNTYPE_TEXT = TextAnno, AT_Text = TextAnno, Anno = TextAnno, TEXTANNO = TextAnno,
        TextType = TextAnno, Type_Tx = TextAnno, Chs = TextAnno, Layout = TextAnno,
        HtmlAnno = 1, Html = HtmlAnno, HTMLANNO = HtmlAnno, ANNTYPE_TEXT_EX = HtmlAnno, dtAnnRich = HtmlAnno,
        ArcAnno = 2, ARCANNO = ArcAnno,
        CircleAnno = 3, CIRCLEANNO = CircleAnno,
        ImageAnno = 4, IMAGEANNO = ImageAnno, enumDIRIMAGEANNO = ImageAnno
    }
}
