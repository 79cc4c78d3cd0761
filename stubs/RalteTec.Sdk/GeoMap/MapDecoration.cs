// Stand-in for the GIS SDK's map decoration: the named decorations around a map frame, laid out around the frame's outer box.
using System.Collections.Generic;

namespace RalteTec.GeoMap
{
    public class MapDecoration
    {
        private readonly List<Decoration> decorations = new List<Decoration>();
        /// <summary>Places set by name (SetLocation), kept over the computed layout.</summary>
        private readonly Dictionary<string, double[]> locations = new Dictionary<string, double[]>();

        /// <summary>The frame's outer box (paper millimetres) the decorations are laid out around, and the map's scale.</summary>
        internal RalteTec.GeoObjects.Geometry.Rect Frame;
        internal int Scale;

        /// <summary>Adds the decoration (replacing one of the same name); returns its index.</summary>
        public int Add(Decoration newDecoration)
        {
            if (newDecoration == null)
                return -1;
            Remove(newDecoration.Name);
            decorations.Add(newDecoration);
            return decorations.Count - 1;
        }
        /// <summary>Lays the decorations out around the frame's outer box: titles above, the link table top left, notes, scales below.</summary>
        public void Calculate()
        {
            if (Frame == null)
                return;
            double cx = (Frame.XMin + Frame.XMax) / 2;
            foreach (Decoration decoration in decorations)
            {
                double[] place;
                if (decoration.Name != null && locations.TryGetValue(decoration.Name, out place))
                {
                    decoration.X = place[0];
                    decoration.Y = place[1];
                    continue;
                }
                switch (decoration.Name)
                {
                    case "主标题": Place(decoration, cx, Frame.YMax + 12, 8); break;
                    case "副标题": Place(decoration, cx, Frame.YMax + 4, 5); break;
                    case "密级": Place(decoration, Frame.XMax - 20, Frame.YMax + 4, 4); break;
                    case "出版单位": Place(decoration, Frame.XMin, Frame.YMin - 24, 4); break;
                    case "左下角附注": Place(decoration, Frame.XMin, Frame.YMin - 6, 3); break;
                    case "右下角附注": Place(decoration, Frame.XMax - 40, Frame.YMin - 6, 3); break;
                    case "接图表": Place(decoration, Frame.XMin, Frame.YMax + 2, 2.5); break;
                    case "数字比例尺": Place(decoration, cx, Frame.YMin - 8, 4); break;
                    case "直线比例尺": Place(decoration, cx, Frame.YMin - 16, 2); break;
                    default: Place(decoration, Frame.XMax, Frame.YMin - 8, 3); break;
                }
                if (decoration is DecorationScaleBar)
                    ((DecorationScaleBar)decoration).Scale = Scale;
            }
        }
        private static void Place(Decoration decoration, double x, double y, double size)
        {
            decoration.X = x;
            decoration.Y = y;
            decoration.Size = size;
        }
        public void Dispose()
        {
        }
        /// <summary>Reads the decorations and their set places of a &lt;MapDecoration&gt; document (as ToXML writes it).</summary>
        public void FromXML(object arg1)
        {
            var doc = new System.Xml.XmlDocument();
            try
            {
                doc.LoadXml(arg1 as string ?? "");
            }
            catch (System.Xml.XmlException)
            {
                return;
            }
            if (doc.DocumentElement == null || doc.DocumentElement.Name != "MapDecoration")
                return;
            decorations.Clear();
            locations.Clear();
            foreach (System.Xml.XmlNode node in doc.DocumentElement.ChildNodes)
            {
                var element = node as System.Xml.XmlElement;
                if (element == null)
                    continue;
                if (element.Name == "Location")
                {
                    locations[element.GetAttribute("name")] = new[] { System.Xml.XmlConvert.ToDouble(element.GetAttribute("x")), System.Xml.XmlConvert.ToDouble(element.GetAttribute("y")) };
                    continue;
                }
                Decoration decoration = New(element.GetAttribute("type"));
                if (decoration.FromElement(element))
                    decorations.Add(decoration);
            }
        }
        /// <summary>A decoration of the kind its type names.</summary>
        internal static Decoration New(string type)
        {
            switch (type)
            {
                case "Title": return new DecorationTitle();
                case "Text": return new DecorationText();
                case "LinkTable": return new DecorationLinkTable();
                case "ScaleBar": return new DecorationScaleBar();
                case "MapFrame": return new DecorationMapFrame();
                default: return new Decoration { Type = type };
            }
        }
        public Decoration Get(string arg1)
        {
            return decorations.Find(d => d.Name == arg1);
        }
        /// <summary>The place of the named decoration (the one set, else the laid out one); 1 when it exists, else 0.</summary>
        public int GetLocation(string arg1, out double x, out double y, out string leftname, out string topname, out string rightname, out string bellowname, out double rotation, out double offset, out string viewfieldname, out string align, out string downlayerfieldname, out string downlayeralign, out double viewmaxvalue, out double viewminvalue, out byte placedPos)
        {
            Decoration decoration = Get(arg1);
            double[] place;
            if (decoration == null || !locations.TryGetValue(arg1, out place))
                place = decoration != null ? new[] { decoration.X, decoration.Y } : new double[2];
            x = place[0];
            y = place[1];
            leftname = topname = rightname = bellowname = "";
            rotation = offset = 0;
            viewfieldname = align = downlayerfieldname = downlayeralign = "";
            viewmaxvalue = viewminvalue = 0;
            placedPos = 0;
            return decoration != null ? 1 : 0;
        }
        /// <summary>Writes every decoration into the canvas.</summary>
        public void Make(DataCanvas dataCanvas)
        {
            Calculate();
            foreach (Decoration decoration in decorations)
                decoration.Make(dataCanvas);
        }
        public void Remove(string key)
        {
            decorations.RemoveAll(d => d.Name == key);
        }
        /// <summary>Places the named decoration at (px, py); 1 when it exists, else 0.</summary>
        public int SetLocation(string strDecoration, double px, double py, string xref1, string xdot1, string xref2, string xdot2, double pxref, double dx, string yref1, string ydot1, string yref2, string ydot2, double pyref, double dy, byte angle)
        {
            if (Get(strDecoration) == null)
                return 0;
            locations[strDecoration] = new[] { px, py };
            return 1;
        }
        public object ToXML()
        {
            var builder = new System.Text.StringBuilder("<MapDecoration>");
            foreach (Decoration decoration in decorations)
                builder.Append(decoration.ToXML());
            foreach (var place in locations)
                if (Get(place.Key) != null)
                    builder.AppendFormat("<Location name=\"{0}\" x=\"{1}\" y=\"{2}\"/>", System.Security.SecurityElement.Escape(place.Key), System.Xml.XmlConvert.ToString(place.Value[0]), System.Xml.XmlConvert.ToString(place.Value[1]));
            return builder.Append("</MapDecoration>").ToString();
        }
        public int Num
        {
            get { return decorations.Count; }
        }
        public Decoration Get(int i)
        {
            return i >= 0 && i < decorations.Count ? decorations[i] : null;
        }
    }
}
