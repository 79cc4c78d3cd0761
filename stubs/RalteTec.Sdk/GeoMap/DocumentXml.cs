// Stand-in for the GIS SDK's document file format: the document's maps (spatial reference, layers, views, properties), scenes and
// layout as XML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.Scene3D;

namespace RalteTec.GeoMap
{
    internal static class DocumentXml
    {
        public static string Write(Document doc)
        {
            var root = new XElement("Document", new XAttribute("Title", doc.Title ?? ""));
            WriteProperties(root, doc);
            Maps maps = doc.GetMaps();
            for (int i = 0; i < maps.Count; i++)
            {
                Map map = maps.GetMap(i);
                var element = new XElement("Map", new XAttribute("Name", map.Name ?? ""));
                if (map.GetViewRange() != null)
                    element.Add(new XAttribute("View", RectText(map.GetViewRange())));
                if (map.SRSInfo != null)
                    element.Add(SRefXml(map.SRSInfo));
                WriteProperties(element, map);
                for (int j = 0; j < map.LayerCount; j++)
                    element.Add(WriteLayer(map.get_Layer(j)));
                root.Add(element);
            }
            Scenes scenes = doc.GetScenes();
            for (int i = 0; i < scenes.Count; i++)
            {
                Scene scene = scenes.GetScene(i);
                var element = new XElement("Scene", new XAttribute("Name", scene.Name ?? ""), new XAttribute("Mode", scene.Mode));
                WriteProperties(element, scene);
                for (int j = 0; j < scene.LayerCount; j++)
                    element.Add(WriteLayer3D(scene.GetLayer(j)));
                root.Add(element);
            }
            root.Add(WriteLayout(doc.GetLayout(), maps));
            return new XDocument(root).ToString();
        }

        public static void Read(Document doc, string xml)
        {
            XElement root = XDocument.Parse(xml).Root;
            doc.Title = (string)root.Attribute("Title");
            ReadProperties(root, doc);
            foreach (XElement element in root.Elements("Map"))
            {
                var map = new Map { Name = (string)element.Attribute("Name") };
                ReadProperties(element, map);
                // The map's spatial reference is read before its layers, which give one only to a map without.
                if (element.Element("SRefData") != null)
                    map.SRSInfo = (SRefData)new XmlSerializer(typeof(SRefData)).Deserialize(element.Element("SRefData").CreateReader());
                foreach (XElement layer in element.Elements("Layer"))
                    map.Append(ReadLayer(layer));
                map.SetViewRange(ParseRect((string)element.Attribute("View")));
                doc.GetMaps().Append(map);
            }
            foreach (XElement element in root.Elements("Scene"))
            {
                var scene = new Scene { Name = (string)element.Attribute("Name") };
                SceneMode mode;
                if (Enum.TryParse((string)element.Attribute("Mode"), out mode))
                    scene.Mode = mode;
                ReadProperties(element, scene);
                foreach (XElement layer in element.Elements("Layer"))
                    scene.Append(ReadLayer3D(layer));
                doc.GetScenes().Append(scene);
            }
            XElement layout = root.Element("Layout");
            if (layout != null)
                ReadLayout(layout, doc.GetLayout(), doc.GetMaps());
        }

        /// <summary>A map's spatial reference as its XML serializer writes it.</summary>
        private static XElement SRefXml(SRefData sref)
        {
            var xml = new XDocument();
            using (XmlWriter writer = xml.CreateWriter())
                new XmlSerializer(typeof(SRefData)).Serialize(writer, sref);
            return xml.Root;
        }

        private static XElement WriteLayer(MapLayer layer)
        {
            var element = new XElement("Layer", new XAttribute("Type", layer.GetType().FullName), new XAttribute("Name", layer.Name ?? ""),
                new XAttribute("URL", layer.URL ?? ""), new XAttribute("State", layer.State));
            var vector = layer as VectorLayer;
            if (vector != null)
                element.Add(new XAttribute("VectorType", vector.VectorType), new XAttribute("GeomType", vector.GeometryType),
                    new XAttribute("SymbolShow", vector.SymbolShow), new XAttribute("DispCoord", vector.DispCoord), new XAttribute("FollowZoom", vector.FollowZoom));
            var image = layer as ImageLayer;
            if (image != null && image.MapServer != null)
                element.Add(new XAttribute("ServerType", image.MapServer.Type ?? ""));
            WriteProperties(element, layer);
            var group = layer as GroupLayer;
            if (group != null)
            {
                for (int i = 0; i < group.Count; i++)
                    element.Add(WriteLayer(group[i]));
            }
            return element;
        }

        private static MapLayer ReadLayer(XElement element)
        {
            Type type = typeof(MapLayer).Assembly.GetType((string)element.Attribute("Type")) ?? typeof(VectorLayer);
            MapLayer layer;
            if (type == typeof(VectorLayer))
            {
                VectorLayerType vectorType;
                Enum.TryParse((string)element.Attribute("VectorType"), out vectorType);
                layer = new VectorLayer(vectorType);
            }
            else
                layer = (MapLayer)Activator.CreateInstance(type);
            layer.Name = (string)element.Attribute("Name");
            layer.URL = (string)element.Attribute("URL");
            LayerState state;
            if (Enum.TryParse((string)element.Attribute("State"), out state))
                layer.State = state;
            GeomType geomType;
            var vector = layer as VectorLayer;
            if (vector != null && Enum.TryParse((string)element.Attribute("GeomType"), out geomType))
                vector.GeometryType = geomType;
            if (vector != null)
            {
                vector.SymbolShow = (bool?)element.Attribute("SymbolShow") ?? false;
                vector.DispCoord = (bool?)element.Attribute("DispCoord") ?? false;
                vector.FollowZoom = (bool?)element.Attribute("FollowZoom") ?? false;
            }
            var image = layer as ImageLayer;
            if (image != null && element.Attribute("ServerType") != null)
            {
                MapServer server = MapServer.CreateInstance((string)element.Attribute("ServerType"));
                if (server != null)
                {
                    server.URL = layer.URL;
                    server.ConnectData();
                    image.MapServer = server;
                }
            }
            ReadProperties(element, layer);
            var group = layer as GroupLayer;
            if (group != null)
            {
                foreach (XElement child in element.Elements("Layer"))
                    group.Append(ReadLayer(child));
            }
            layer.ConnectData();
            return layer;
        }

        private static XElement WriteLayer3D(G3DLayer layer)
        {
            var element = new XElement("Layer", new XAttribute("Type", layer.GetType().FullName), new XAttribute("Name", layer.Name ?? ""),
                new XAttribute("URL", layer.URL ?? ""), new XAttribute("State", layer.State));
            var server = layer as Server3DLayer;
            if (server != null && server.MapServer != null)
                element.Add(new XAttribute("ServerType", server.MapServer.Type ?? ""));
            WriteProperties(element, layer);
            var group = layer as Group3DLayer;
            if (group != null)
            {
                for (int i = 0; i < group.Count; i++)
                    element.Add(WriteLayer3D(group.GetLayer(i)));
            }
            return element;
        }

        private static G3DLayer ReadLayer3D(XElement element)
        {
            Type type = typeof(G3DLayer).Assembly.GetType((string)element.Attribute("Type")) ?? typeof(Vector3DLayer);
            var layer = (G3DLayer)Activator.CreateInstance(type);
            layer.Name = (string)element.Attribute("Name");
            layer.URL = (string)element.Attribute("URL");
            LayerState state;
            if (Enum.TryParse((string)element.Attribute("State"), out state))
                layer.State = state;
            var server = layer as Server3DLayer;
            MapServer mapServer = server != null ? MapServer.CreateInstance((string)element.Attribute("ServerType")) : null;
            if (mapServer != null)
            {
                mapServer.URL = layer.URL;
                mapServer.ConnectData();
                server.MapServer = mapServer;
            }
            ReadProperties(element, layer);
            var group = layer as Group3DLayer;
            if (group != null)
            {
                foreach (XElement child in element.Elements("Layer"))
                    group.Append(ReadLayer3D(child));
            }
            return layer;
        }

        private static XElement WriteLayout(Layout layout, Maps maps)
        {
            double width = 0, height = 0;
            layout.GetLayoutSize(ref width, ref height);
            var element = new XElement("Layout", new XAttribute("Width", Num(width)), new XAttribute("Height", Num(height)));
            WriteProperties(element, layout);
            for (int i = 0; i < layout.Count; i++)
            {
                LayoutElement item = layout.GetElement(i);
                var child = new XElement("Element", new XAttribute("Type", item.GetType().FullName), new XAttribute("Range", RectText(item.Range)));
                var mapElement = item as MapElement;
                if (mapElement != null)
                {
                    child.Add(new XAttribute("Map", maps.IndexOf(mapElement.GetMap())));
                    if (mapElement.GetViewRange() != null)
                        child.Add(new XAttribute("View", RectText(mapElement.GetViewRange())));
                }
                var text = item as TextElement;
                if (text != null)
                    child.Add(new XAttribute("Text", text.Text ?? ""));
                element.Add(child);
            }
            return element;
        }

        private static void ReadLayout(XElement element, Layout layout, Maps maps)
        {
            layout.SetLayoutSize(ParseNum((string)element.Attribute("Width")), ParseNum((string)element.Attribute("Height")));
            ReadProperties(element, layout);
            foreach (XElement child in element.Elements("Element"))
            {
                Type type = typeof(LayoutElement).Assembly.GetType((string)child.Attribute("Type"));
                if (type == null || !typeof(LayoutElement).IsAssignableFrom(type))
                    continue;
                var item = (LayoutElement)Activator.CreateInstance(type);
                item.SetRange(ParseRect((string)child.Attribute("Range")));
                var mapElement = item as MapElement;
                if (mapElement != null)
                {
                    mapElement.SetMap(maps.GetMap((int?)child.Attribute("Map") ?? -1));
                    mapElement.SetViewRange(ParseRect((string)child.Attribute("View")));
                }
                var text = item as TextElement;
                if (text != null)
                    text.Text = (string)child.Attribute("Text");
                layout.Append(item);
            }
        }

        private static void WriteProperties(XElement element, DocumentItem item)
        {
            foreach (KeyValuePair<string, object> pair in item.Properties)
            {
                if (pair.Value == null || !(pair.Value is IConvertible))
                    continue;
                element.Add(new XElement("Property", new XAttribute("Key", pair.Key), new XAttribute("Type", pair.Value.GetType().FullName),
                    new XAttribute("Value", Convert.ToString(pair.Value, CultureInfo.InvariantCulture))));
            }
        }

        private static void ReadProperties(XElement element, DocumentItem item)
        {
            foreach (XElement property in element.Elements("Property"))
            {
                Type type = Type.GetType((string)property.Attribute("Type")) ?? typeof(string);
                item.Properties[(string)property.Attribute("Key")] = Convert.ChangeType((string)property.Attribute("Value"), type, CultureInfo.InvariantCulture);
            }
        }

        private static string Num(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static double ParseNum(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private static string RectText(Rect rect)
        {
            return rect == null ? "" : string.Join(",", new[] { rect.XMin, rect.YMin, rect.XMax, rect.YMax }.Select(Num));
        }

        private static Rect ParseRect(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            double[] v = text.Split(',').Select(ParseNum).ToArray();
            return v.Length == 4 ? new Rect(v[0], v[1], v[2], v[3]) : null;
        }
    }
}
