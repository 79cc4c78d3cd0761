// Stand-in for the GIS SDK's decoration text: a text placed around a map frame.
namespace RalteTec.GeoMap
{
    public class DecorationText : Decoration
    {
        private string text = "";

        public DecorationText()
        {
            Type = "Text";
        }
        public string GetText()
        {
            return text;
        }
        public void SetText(string tfh)
        {
            text = tfh ?? "";
        }
        internal override void MakeFeatures(DataCanvas dataCanvas)
        {
            Text(dataCanvas, Type, Name, X, Y, Size, text);
        }
        internal override void WriteContent(System.Xml.XmlElement content)
        {
            Child(content, "text", text);
        }
        internal override void ReadContent(System.Xml.XmlElement content)
        {
            text = Child(content, "text") ?? text;
        }
    }
}
