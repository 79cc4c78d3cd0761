// Stand-in for the GIS SDK's decoration: one named element around a map frame (title, note, table, scale...), placed by its map decoration.
namespace RalteTec.GeoMap
{
    public class Decoration
    {
        /// <summary>Where the decoration's anchor lies (paper millimetres) and the height of its text; set when its map decoration lays it out.</summary>
        internal double X, Y, Size = 5;

        public void Dispose()
        {
        }
        /// <summary>Reads the name, the kind and what the kind keeps (its &lt;content&gt;) from a &lt;Decoration&gt; element.</summary>
        public bool FromXML(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return false;
            var doc = new System.Xml.XmlDocument();
            try
            {
                doc.LoadXml(xml);
            }
            catch (System.Xml.XmlException)
            {
                return false;
            }
            return FromElement(doc.DocumentElement);
        }
        internal bool FromElement(System.Xml.XmlElement element)
        {
            if (element == null || element.Name != "Decoration")
                return false;
            Name = element.GetAttribute("name");
            Type = element.GetAttribute("type");
            var content = element.SelectSingleNode("content") as System.Xml.XmlElement;
            if (content != null)
                ReadContent(content);
            return true;
        }
        public System.Guid GetSystemLib()
        {
            return System.Guid.Empty;
        }
        /// <summary>Writes the decoration's features into the canvas at its place; false without a canvas.</summary>
        public bool Make(DataCanvas dataCanvas)
        {
            if (dataCanvas == null)
                return false;
            MakeFeatures(dataCanvas);
            return true;
        }
        internal virtual void MakeFeatures(DataCanvas dataCanvas)
        {
        }
        public string ToXML()
        {
            var doc = new System.Xml.XmlDocument();
            var element = doc.CreateElement("Decoration");
            element.SetAttribute("name", Name ?? "");
            element.SetAttribute("type", Type ?? "");
            WriteContent((System.Xml.XmlElement)element.AppendChild(doc.CreateElement("content")));
            return element.OuterXml;
        }
        internal virtual void WriteContent(System.Xml.XmlElement content)
        {
        }
        /// <summary>Takes what the content holds; a value absent from it is kept.</summary>
        internal virtual void ReadContent(System.Xml.XmlElement content)
        {
        }
        /// <summary>The text of the content's child of that name, or null.</summary>
        internal static string Child(System.Xml.XmlElement content, string name)
        {
            var child = content.SelectSingleNode(name);
            return child != null ? child.InnerText : null;
        }
        internal static void Child(System.Xml.XmlElement content, string name, string text)
        {
            content.AppendChild(content.OwnerDocument.CreateElement(name)).InnerText = text ?? "";
        }
        public string Name { get; set; }
        public string Type { get; set; }
        public bool FromXML(object xml)
        {
            return FromXML(xml as string);
        }

        /// <summary>A line through the points (x0,y0,x1,y1,...) in the canvas's line class, its type and name attributes set.</summary>
        internal static void Line(DataCanvas canvas, string type, string name, params double[] xy)
        {
            if (canvas.Lin == null)
                return;
            var dots = new RalteTec.GeoObjects.Geometry.Dots();
            for (int i = 0; i + 1 < xy.Length; i += 2)
                dots.Append(xy[i], xy[i + 1]);
            var lines = new RalteTec.GeoObjects.Geometry.GeoLines();
            lines.Append(new RalteTec.GeoObjects.Geometry.GeoVarLine(dots));
            canvas.Lin.Append(lines, Att(canvas.Lin.Fields, type, name), null);
        }

        /// <summary>A text annotation at (x, y) of the height in the canvas's annotation class.</summary>
        internal static void Text(DataCanvas canvas, string type, string name, double x, double y, double height, string text)
        {
            if (canvas.Ann == null || string.IsNullOrEmpty(text))
                return;
            var info = new RalteTec.GeoObjects.Info.TextAnnInfo { Height = (float)height, Width = (float)height };
            var anno = new RalteTec.GeoObjects.Geometry.TextAnno { AnchorDot = new RalteTec.GeoObjects.Geometry.Dot(x, y), Text = text };
            canvas.Ann.Append(anno, Att(canvas.Ann.Fields, type, name), info);
        }

        internal static RalteTec.GeoObjects.Att.Record Att(RalteTec.GeoObjects.Att.Fields fields, string type, string name)
        {
            if (fields == null)
                return null;
            var record = new RalteTec.GeoObjects.Att.Record(fields.Clone());
            record.SetFldFromStr("type", type);
            record.SetFldFromStr("name", name);
            return record;
        }
    }
}
