// Stand-in for the GIS SDK's groups of a geologic-mapping document (or of a database): one group per kind of geologic object.
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.Geologic.Model.ObjCls;

namespace RalteTec.Geologic.Map
{
    public class GMGroups
    {
        // The kinds of geologic object a document or database is divided into, with the names the groups start with.
        // The field routes (survey points, lines and attitudes, 3011-3013) are kind 10; 140 holds common data, not routes.
        private static readonly KeyValuePair<GMObjType, string>[] kinds =
        {
            new KeyValuePair<GMObjType, string>(GMObjType.Roadline, "野外路线"),
            new KeyValuePair<GMObjType, string>(GMObjType.HistogramPhoto, "实际材料图"),
            new KeyValuePair<GMObjType, string>(GMObjType.TOPOPhoto, "地形图"),
            new KeyValuePair<GMObjType, string>(GMObjType.Contour, "等高线"),
            new KeyValuePair<GMObjType, string>(GMObjType.ZoneOfDrilling, "钻孔"),
            new KeyValuePair<GMObjType, string>(GMObjType.ZoneOfProfile, "剖面"),
            new KeyValuePair<GMObjType, string>(GMObjType.FaultLine, "断层"),
            new KeyValuePair<GMObjType, string>(GMObjType.GeologicalRockLine, "地质面"),
            new KeyValuePair<GMObjType, string>(GMObjType.GeologicalBody, "地质体"),
            new KeyValuePair<GMObjType, string>(GMObjType.Geophysical, "地球物理"),
            new KeyValuePair<GMObjType, string>(GMObjType.Geochemical, "地球化学"),
            new KeyValuePair<GMObjType, string>(GMObjType.Cell, "单元格"),
            new KeyValuePair<GMObjType, string>(GMObjType.Column, "柱状图"),
        };

        private readonly List<GMGroup> groups = new List<GMGroup>();

        public GMGroups()
        {
            foreach (var kind in kinds)
                groups.Add(new GMGroup(kind.Key) { m_name = kind.Value });
        }

        public string m_name = "";
        public TreeListNode m_treeNode;

        public int GroupCount
        {
            get { return groups.Count; }
        }

        public GMGroup GetGroup(int index)
        {
            return index >= 0 && index < groups.Count ? groups[index] : null;
        }

        /// <summary>The group of the kind; null when there is none.</summary>
        public GMGroup GetGroup(GMObjType rootType)
        {
            return groups.Find(g => g.RootType == rootType);
        }

        /// <summary>Adds a group of the kind (the one there is when the kind has a group already).</summary>
        public GMGroup AppendGroup(GMObjType rootType, string name)
        {
            GMGroup group = GetGroup(rootType);
            if (group == null)
            {
                group = new GMGroup(rootType) { m_name = name ?? "" };
                groups.Add(group);
            }
            return group;
        }

        internal void Clear()
        {
            groups.Clear();
        }
    }
}
