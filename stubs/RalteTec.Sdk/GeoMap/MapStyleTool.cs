// Stand-in for the GIS SDK's map style tool: map styles (.mapsty) and layer styles (.lysty) are XML files of
// this stand-in holding layer names, kinds, states, display settings, properties, whether each layer is to be
// created and its class's fields; they are applied to layers and maps, or a new map is built from them (its classes made).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;

namespace RalteTec.GeoMap
{
    public static class MapStyleTool
    {
        public const long AttributeFlag = 0x01;
        public const long DisAttFlag = 0x02;
        public const long FieldsFlag = 0x04;
        public const long LabelFlag = 0x08;
        public const long ThemesFlag = 0x10;
        public const long LyrSrsFlag = 0x20;
        public const long LyrSysLibFlag = 0x40;
        public const long LyrStatFlag = 0x80;
        public const long MapInfoFlag = 0x100;

        public const long MatchErrorVersion = -1;
        public const long MatchErrorLyrType = -2;
        public const long MatchErrorNotFindSystemLib = -3;

        private const string Version = "1";

        /// <summary>Reads the layers of a map style; returns their number.</summary>
        public static int ParseMapStyle(string mapStyle, out List<LayerStyleInfo> layerInfos, out string mapName)
        {
            layerInfos = new List<LayerStyleInfo>();
            mapName = null;
            XElement root = Parse(mapStyle);
            if (root == null || root.Name != "MapStyle")
                return 0;
            mapName = (string)root.Attribute("Name");
            long index = 0;
            foreach (XElement layer in root.Elements("LayerStyle"))
                layerInfos.Add(ToInfo(layer, index++));
            return layerInfos.Count;
        }

        /// <summary>The map style keeping only the layers to be created, under the new map name.</summary>
        public static string RefactoringMapStyle(string mapStyle, List<LayerStyleInfo> layerInfos, string mapName)
        {
            XElement root = Parse(mapStyle);
            if (root == null || root.Name != "MapStyle")
                return null;
            List<XElement> layers = root.Elements("LayerStyle").ToList();
            var result = new XElement("MapStyle", new XAttribute("Version", Version), new XAttribute("Name", mapName ?? ""));
            foreach (XElement item in root.Elements("Property"))
                result.Add(new XElement(item));
            foreach (LayerStyleInfo info in layerInfos ?? new List<LayerStyleInfo>())
            {
                if (!info.IsCreate || info.Index < 0 || info.Index >= layers.Count)
                    continue;
                var layer = new XElement(layers[(int)info.Index]);
                layer.SetAttributeValue("Name", info.LayerName);
                if (info.attStru != null)
                {
                    layer.Elements("Field").Remove();
                    WriteFields(layer, info.attStru);
                }
                result.Add(layer);
            }
            return result.ToString();
        }

        /// <summary>
        /// A new map with a vector layer for each layer of the style, its class URL under the database (or dataset) URL; the
        /// class of each simple or annotation layer is made there when none of its name is, with the style's fields (fields flag).
        /// </summary>
        public static Map CreateMapByMapStyle(string mapStyle, string gdbUrl, string prefix, string postfix, long flag, int option)
        {
            XElement root = Parse(mapStyle);
            if (root == null || root.Name != "MapStyle")
                return null;
            var map = new Map { Name = (string)root.Attribute("Name") };
            if ((flag & MapInfoFlag) != 0)
                ReadProperties(root, map);
            foreach (XElement element in root.Elements("LayerStyle"))
            {
                LayerStyleInfo info = ToInfo(element, 0);
                string name = (prefix ?? "") + info.LayerName + (postfix ?? "");
                var layer = new VectorLayer(info.LyrType == LayerType.LabelLayer ? VectorLayerType.Annotation : VectorLayerType.SFClsLayer);
                layer.Name = name;
                if (info.LyrType != LayerType.LabelLayer)
                    layer.GeometryType = (GeomType)info.LyrSubType;
                layer.URL = (gdbUrl ?? "").TrimEnd('/') + (info.LyrType == LayerType.LabelLayer ? "/acls/" : "/sfcls/") + name;
                Fields fields = (flag & FieldsFlag) != 0 ? info.attStru : null;
                if (info.LyrType == LayerType.LabelLayer)
                {
                    if (!new AnnotationCls().Open(layer.URL))
                        new AnnotationCls().Create(layer.URL, AnnType.TextAnno, 0, 0, fields);
                }
                else if (info.LyrType == LayerType.SimpleLayer && !new SFeatureCls().Open(layer.URL))
                    new SFeatureCls().Create(layer.URL, (GeomType)info.LyrSubType, 0, 0, fields);
                layer.ConnectData();
                Apply(element, layer, flag);
                map.Append(layer);
            }
            return map;
        }

        /// <summary>Applies a layer style to a layer. With option bit 1 set it only checks the match and returns a
        /// MatchError value or 1; otherwise it applies the style and returns 1 (0 when the text is not a layer style).</summary>
        public static long ImportLayerStyle(MapLayer layer, string layerStyle, long flag, int option)
        {
            XElement root = Parse(layerStyle);
            if (layer == null || root == null || root.Name != "LayerStyle")
                return 0;
            long match = Match(root, layer);
            if ((option & 0x01) != 0)
                return match;
            Apply(root, layer, flag);
            return 1;
        }

        /// <summary>Applies the chosen styles of a map style to the layers (styleIndexes[i] for layers[i], -1 for none);
        /// returns the number of layers changed. With option bit 1 set it only checks the style's version (a MatchError
        /// value or 1).</summary>
        public static long ImportMapStyle(Map map, string mapStyle, List<MapLayer> layers, List<int> styleIndexes, long flag, int option)
        {
            XElement root = Parse(mapStyle);
            if (map == null || root == null || root.Name != "MapStyle")
                return 0;
            if ((option & 0x01) != 0)
                return (string)root.Attribute("Version") == Version ? 1 : MatchErrorVersion;
            List<XElement> styles = root.Elements("LayerStyle").ToList();
            if ((flag & MapInfoFlag) != 0)
                ReadProperties(root, map);
            long count = 0;
            for (int i = 0; layers != null && styleIndexes != null && i < layers.Count && i < styleIndexes.Count; i++)
            {
                int index = styleIndexes[i];
                if (index < 0 || index >= styles.Count || layers[i] == null)
                    continue;
                Apply(styles[index], layers[i], flag);
                count++;
            }
            return count;
        }

        /// <summary>The style of a layer, as ImportLayerStyle reads it.</summary>
        public static string ExportLayerStyle(MapLayer layer)
        {
            return ToElement(layer).ToString();
        }

        /// <summary>The style of a map and its layers, as ParseMapStyle reads it.</summary>
        public static string ExportMapStyle(Map map)
        {
            var root = new XElement("MapStyle", new XAttribute("Version", Version), new XAttribute("Name", map.Name ?? ""));
            WriteProperties(root, map);
            for (int i = 0; i < map.LayerCount; i++)
                root.Add(ToElement(map.get_Layer(i)));
            return root.ToString();
        }

        private static XElement Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return null;
            try
            {
                return XDocument.Parse(text).Root;
            }
            catch (System.Xml.XmlException)
            {
                return null;
            }
        }

        private static XElement ToElement(MapLayer layer)
        {
            var vector = layer as VectorLayer;
            var element = new XElement("LayerStyle", new XAttribute("Version", Version), new XAttribute("Name", layer.Name ?? ""),
                new XAttribute("Type", layer.Type), new XAttribute("SubType", vector != null ? (int)vector.GeometryType : 0),
                new XAttribute("State", layer.State));
            if (vector != null)
                element.Add(new XAttribute("SymbolShow", vector.SymbolShow), new XAttribute("DispCoord", vector.DispCoord), new XAttribute("FollowZoom", vector.FollowZoom));
            object code;
            if (layer.GetProperty("LayerClassCode", out code) && code is int)
                element.Add(new XAttribute("ClassCode", code));
            WriteProperties(element, layer);
            element.Add(new XAttribute("IsCreate", true));
            if (layer.GetData() != null && layer.GetData().Fields != null)
                WriteFields(element, layer.GetData().Fields);
            return element;
        }

        private static LayerStyleInfo ToInfo(XElement element, long index)
        {
            LayerType type;
            Enum.TryParse((string)element.Attribute("Type"), out type);
            return new LayerStyleInfo
            {
                Index = index,
                LayerName = (string)element.Attribute("Name"),
                LyrType = type,
                LyrSubType = (int?)element.Attribute("SubType") ?? 0,
                LengendClassCode = (int?)element.Attribute("ClassCode") ?? 0,
                IsCreate = (bool?)element.Attribute("IsCreate") ?? false,
                attStru = ReadFields(element)
            };
        }

        private static void WriteFields(XElement element, Fields fields)
        {
            for (int i = 0; i < fields.Count; i++)
            {
                Field field = fields.GetItem(i);
                element.Add(new XElement("Field", new XAttribute("Name", field.FieldName ?? ""), new XAttribute("Type", field.FieldType),
                    new XAttribute("Length", field.FieldLength), new XAttribute("MskLength", field.MskLength), new XAttribute("PointLength", field.PointLength)));
            }
        }

        /// <summary>The fields of a layer's class the style holds; null when it holds none.</summary>
        private static Fields ReadFields(XElement element)
        {
            Fields fields = null;
            foreach (XElement item in element.Elements("Field"))
            {
                FieldType type;
                Enum.TryParse((string)item.Attribute("Type"), out type);
                fields = fields ?? new Fields();
                fields.AppendField(new Field
                {
                    FieldName = (string)item.Attribute("Name"),
                    FieldType = type,
                    FieldLength = (int?)item.Attribute("Length") ?? 0,
                    MskLength = (int?)item.Attribute("MskLength") ?? 0,
                    PointLength = (int?)item.Attribute("PointLength") ?? 0
                });
            }
            return fields;
        }

        private static long Match(XElement style, MapLayer layer)
        {
            if ((string)style.Attribute("Version") != Version)
                return MatchErrorVersion;
            LayerStyleInfo info = ToInfo(style, 0);
            var vector = layer as VectorLayer;
            if (info.LyrType != layer.Type || (vector != null && info.LyrType == LayerType.SimpleLayer && info.LyrSubType != (int)vector.GeometryType))
                return MatchErrorLyrType;
            return 1;
        }

        /// <summary>Copies a style's properties (attribute flags), a vector layer's display settings (display attribute flag)
        /// and state (state flag) to a layer.</summary>
        private static void Apply(XElement style, MapLayer layer, long flag)
        {
            if ((flag & (AttributeFlag | DisAttFlag)) != 0)
                ReadProperties(style, layer);
            var vector = layer as VectorLayer;
            if ((flag & DisAttFlag) != 0 && vector != null)
            {
                vector.SymbolShow = (bool?)style.Attribute("SymbolShow") ?? vector.SymbolShow;
                vector.DispCoord = (bool?)style.Attribute("DispCoord") ?? vector.DispCoord;
                vector.FollowZoom = (bool?)style.Attribute("FollowZoom") ?? vector.FollowZoom;
            }
            LayerState state;
            if ((flag & LyrStatFlag) != 0 && Enum.TryParse((string)style.Attribute("State"), out state))
                layer.State = state;
        }

        private static void WriteProperties(XElement element, DocumentItem item)
        {
            foreach (KeyValuePair<string, object> pair in item.Properties)
            {
                if (pair.Value is IConvertible)
                    element.Add(new XElement("Property", new XAttribute("Key", pair.Key), new XAttribute("Type", pair.Value.GetType().FullName),
                        new XAttribute("Value", Convert.ToString(pair.Value, CultureInfo.InvariantCulture))));
            }
        }

        private static void ReadProperties(XElement element, DocumentItem item)
        {
            foreach (XElement property in element.Elements("Property"))
            {
                Type type = Type.GetType((string)property.Attribute("Type")) ?? typeof(string);
                item.SetProperty((string)property.Attribute("Key"), Convert.ChangeType((string)property.Attribute("Value"), type, CultureInfo.InvariantCulture));
            }
        }
    }
}
