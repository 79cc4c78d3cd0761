// Stand-in for the GIS SDK's legend board: its legend items (name, code, description, kind, class, style, attributes)
// and legend classes kept in order; saved to and opened from a file (an XML list of the items; the styles and
// attributes of a board saved in this session come back with it).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoMap
{
    public class LegendBoard
    {
        // The boards saved in this session, by full file name (the file holds no styles).
        private static readonly Dictionary<string, LegendBoard> saved = new Dictionary<string, LegendBoard>(StringComparer.OrdinalIgnoreCase);

        private List<LegendBoardItemInfo> items = new List<LegendBoardItemInfo>();
        private List<LegendClassInfo> classes = new List<LegendClassInfo>();

        public bool Add(LegendBoardItemInfo newItemInfo)
        {
            if (newItemInfo == null)
                return false;
            items.Add(newItemInfo);
            return true;
        }

        /// <summary>Adds a class; false when its id is taken.</summary>
        public bool AddLegendClass(LegendClassInfo classInfo)
        {
            if (classInfo == null || classes.Any(c => c.LegendClassID == classInfo.LegendClassID))
                return false;
            classes.Add(classInfo);
            return true;
        }

        /// <summary>A board of the same items and classes.</summary>
        internal LegendBoard Copy()
        {
            return new LegendBoard { items = new List<LegendBoardItemInfo>(items), classes = new List<LegendClassInfo>(classes) };
        }

        public void Close()
        {
            items = new List<LegendBoardItemInfo>();
            classes = new List<LegendClassInfo>();
        }

        /// <summary>Removes the item at the index; 1 when removed, 0 when the index is out of range.</summary>
        public int Delete(int index)
        {
            if (index < 0 || index >= items.Count)
                return 0;
            items.RemoveAt(index);
            return 1;
        }

        public int GetCount()
        {
            return items.Count;
        }

        public int GetIndex(LegendBoardItemInfo tag)
        {
            return items.IndexOf(tag);
        }

        public bool GetInfo(int i, out LegendBoardItemInfo legendInfo)
        {
            legendInfo = i >= 0 && i < items.Count ? items[i] : null;
            return legendInfo != null;
        }

        public int GetLegendClassCount()
        {
            return classes.Count;
        }

        public bool GetLegendClassInfo(int i, out LegendClassInfo clsInfo)
        {
            clsInfo = i >= 0 && i < classes.Count ? classes[i] : null;
            return clsInfo != null;
        }

        /// <summary>Inserts the item before the index (at the end when the index is past it).</summary>
        public bool Insert(int allIndex, LegendBoardItemInfo newItemInfo)
        {
            if (newItemInfo == null || allIndex < 0)
                return false;
            items.Insert(Math.Min(allIndex, items.Count), newItemInfo);
            return true;
        }

        public bool Open(string name)
        {
            LegendBoard board;
            lock (saved)
                saved.TryGetValue(System.IO.Path.GetFullPath(name), out board);
            if (board != null)
            {
                items = new List<LegendBoardItemInfo>(board.items);
                classes = new List<LegendClassInfo>(board.classes);
                return true;
            }
            try
            {
                XElement root = XElement.Load(name);
                classes = root.Elements("Class").Select(e => new LegendClassInfo { LegendClassID = (int)e.Attribute("id"), LegendClassName = (string)e.Attribute("name") }).ToList();
                items = root.Elements("Item").Select(e => new LegendBoardItemInfo
                {
                    LegendName = (string)e.Attribute("name"),
                    LegendCode = (int)e.Attribute("code"),
                    LegendDescribe = (string)e.Attribute("describe"),
                    LegendClassID = (int)e.Attribute("class"),
                    LegendItemType = (LegendBoardItemType)Enum.Parse(typeof(LegendBoardItemType), (string)e.Attribute("type"))
                }).ToList();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Makes a legend board, named name, of the different styles of the layers' features (an item a style, named and
        /// described by a field or by the default text) and puts it in the style library of the first layer's system
        /// library; the number of items.
        /// </summary>
        public static int PickUpClnFromLayers(System.Collections.Generic.List<RalteTec.GeoObjects.Att.PickUpClnInfo> nodeList, string name)
        {
            var board = new LegendBoard();
            var keys = new HashSet<string>();
            Guid library = Guid.Empty;
            foreach (RalteTec.GeoObjects.Att.PickUpClnInfo pick in nodeList)
            {
                var layer = pick.Layer as VectorLayer;
                var cls = pick.Layer == null ? null : pick.Layer.GetData() as RalteTec.GeoDataBase.IVectorCls;
                if (cls == null)
                    continue;
                if (library == Guid.Empty && layer != null && layer.SysLibrary != null)
                    library = layer.SysLibrary.Guid;
                RalteTec.GeoDataBase.RecordSet set = cls.Select((RalteTec.GeoDataBase.QueryDef)null);
                for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
                {
                    GeomInfo info = set.Info;
                    RalteTec.GeoObjects.Att.Record att = set.Att;
                    string itemName = FieldText(att, pick.NameTye, pick.NameFldNo) ?? pick.DefaultName;
                    string describe = FieldText(att, pick.DescTye, pick.DescFldNo) ?? pick.DefaultDesc;
                    if (info == null || !keys.Add(StyleKey(info) + "|" + itemName + "|" + describe))
                        continue;
                    var item = new LegendBoardItemInfo
                    {
                        LegendName = itemName,
                        LegendDescribe = describe,
                        LegendCode = board.GetCount() + 1,
                        LegendItemType = ItemType(info.Type),
                        LegendRecord = att
                    };
                    item.SetGeomInfo(info);
                    board.Add(item);
                }
            }
            if (board.GetCount() == 0)
                return 0;
            var style = new LegendBoardStyle { Name = name, SysLibraryGuid = library };
            style.SetInfo(board);
            StyleLibrary.StylesOf(library, StyleElementType.LegendBoard).Append(style);
            return board.GetCount();
        }

        private static string FieldText(RalteTec.GeoObjects.Att.Record att, int type, int fieldNo)
        {
            if (type != 1 || att == null || att.Fields == null || fieldNo < 0 || fieldNo >= att.Fields.Count)
                return null;
            return att.GetFldToStr(att.Fields.GetItem(fieldNo).FieldName);
        }

        /// <summary>The style's values as text (its public properties), so equal styles give equal keys.</summary>
        private static string StyleKey(GeomInfo info)
        {
            return info.GetType().Name + ":" + string.Join(";", info.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .OrderBy(p => p.Name).Select(p =>
                {
                    object v = p.GetValue(info, null);
                    var list = v as System.Collections.IEnumerable;
                    return p.Name + "=" + (list != null && !(v is string) ? string.Join(",", list.Cast<object>()) : Convert.ToString(v));
                }));
        }

        private static LegendBoardItemType ItemType(GeomType type)
        {
            switch (type)
            {
                case GeomType.Line: return LegendBoardItemType.LineType;
                case GeomType.Region: return LegendBoardItemType.RegionType;
                case GeomType.Annotation: return LegendBoardItemType.AnnotationType;
                default: return LegendBoardItemType.PointType;
            }
        }

        /// <summary>Writes the classes and items to the file (and keeps the board, styles included, for Open).</summary>
        public void Save(string name)
        {
            var root = new XElement("LegendBoard",
                classes.Select(c => new XElement("Class", new XAttribute("id", c.LegendClassID), new XAttribute("name", c.LegendClassName ?? ""))),
                items.Select(i => new XElement("Item", new XAttribute("name", i.LegendName ?? ""), new XAttribute("code", i.LegendCode),
                    new XAttribute("describe", i.LegendDescribe ?? ""), new XAttribute("class", i.LegendClassID), new XAttribute("type", i.LegendItemType))));
            root.Save(name);
            var copy = new LegendBoard { items = new List<LegendBoardItemInfo>(items), classes = new List<LegendClassInfo>(classes) };
            lock (saved)
                saved[System.IO.Path.GetFullPath(name)] = copy;
        }

        public bool SetInfo(int index, LegendBoardItemInfo itemInfo)
        {
            if (itemInfo == null || index < 0 || index >= items.Count)
                return false;
            items[index] = itemInfo;
            return true;
        }
    }
}
