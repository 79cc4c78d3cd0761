// Stand-in for the GIS SDK's sketch list: the sketch nodes of a map view; saves them as features of a layer and loads features into them.
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

namespace RalteTec.GeoMap
{
    public class GisSketchList : IDisposable
    {
        private readonly List<SketchNode> nodes = new List<SketchNode>();
        private EditHistory history;

        public SketchNode this[int index]
        {
            get { return index >= 0 && index < nodes.Count ? nodes[index] : null; }
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        /// <summary>The index of the node drawn last, -1 when there is none.</summary>
        public int ActiveNode
        {
            get { return nodes.Count - 1; }
        }

        public void AttachHistory(EditHistory editHistory)
        {
            history = editHistory;
        }

        public SketchNode CreateNode(NodeType type)
        {
            SketchNode node = new SketchNode(type);
            nodes.Add(node);
            return node;
        }

        public bool DeleteNode(SketchNode node)
        {
            return nodes.Remove(node);
        }

        public bool DeleteNode(int index)
        {
            if (index < 0 || index >= nodes.Count)
                return false;
            nodes.RemoveAt(index);
            return true;
        }

        public int GetNodeIndex(SketchNode node)
        {
            return nodes.IndexOf(node);
        }

        public void Clear()
        {
            nodes.Clear();
        }

        public void Dispose()
        {
            nodes.Clear();
        }

        /// <summary>
        /// Saves every node that has points (or an annotation) as a new feature of the layer's class, with the
        /// attributes and graphic info given (and the layer's current sub-layer number, length, area and perimeter in
        /// its mpLayer, mpLength, mpArea and mpPerimeter fields); returns the new ids. Points, lines or regions follow the class.
        /// </summary>
        public void SaveTo(MapLayer layer, GeomInfo info, Record att, out long[] ids)
        {
            List<long> result = new List<long>();
            object data = layer == null ? null : layer.GetData();
            foreach (SketchNode node in nodes.ToArray())
            {
                IGeometry geometry = ToGeometry(node, data);
                if (geometry == null)
                    continue;
                long id = -1;
                if (data is SFeatureCls)
                    id = ((SFeatureCls)data).Append(geometry, att, info);
                else if (data is AnnotationCls)
                    id = ((AnnotationCls)data).Append(geometry, att, info);
                if (id > 0)
                {
                    if (layer is VectorLayer)
                        ((VectorLayer)layer).StampNewFeature(id);
                    result.Add(id);
                    node.Layer = layer;
                    node.OID = id;
                }
            }
            ids = result.ToArray();
        }

        /// <summary>Writes nodes loaded with LoadFrom back to their features.</summary>
        public bool UpdateTo()
        {
            bool done = false;
            foreach (SketchNode node in nodes)
            {
                object data = node.Layer == null ? null : node.Layer.GetData();
                IGeometry geometry = ToGeometry(node, data);
                SFeatureCls cls = data as SFeatureCls;
                if (cls != null && geometry != null && node.OID > 0)
                    done |= cls.Update(node.OID, geometry);
            }
            return done;
        }

        /// <summary>Loads a feature's geometry into one node per line part (regions: one node with a part per ring).</summary>
        public int LoadFrom(MapLayer layer, long oid, ref List<SketchNode> nodeList)
        {
            if (nodeList == null)
                nodeList = new List<SketchNode>();
            SFeatureCls cls = layer == null ? null : layer.GetData() as SFeatureCls;
            IGeometry geometry = cls == null ? null : cls.GetGeometry(oid);
            List<Dots3D> parts = PartsOf(geometry);
            if (parts.Count == 0)
                return 0;
            SketchNode node = CreateNode(geometry is GeoPolygon ? NodeType.PolygonNode : NodeType.NODE_LINE);
            node.SetNodeInfo(parts);
            node.Layer = layer;
            node.OID = oid;
            nodeList.Add(node);
            return 1;
        }

        /// <summary>Loads polygons into nodes, one per polygon.</summary>
        public void LoadFrom(ref GeoPolygons polygons, out SketchNode[] outNodes, object arg, int flag)
        {
            List<SketchNode> created = new List<SketchNode>();
            for (int i = 0; polygons != null && i < polygons.Count; i++)
            {
                SketchNode node = CreateNode(NodeType.PolygonNode);
                node.SetNodeInfo(PartsOf(polygons[i]));
                created.Add(node);
            }
            outNodes = created.ToArray();
        }

        internal static List<Dots3D> PartsOf(IGeometry geometry)
        {
            List<Dots3D> parts = new List<Dots3D>();
            if (geometry is GeoPolygon)
            {
                GeoPolygon polygon = (GeoPolygon)geometry;
                for (int c = 0; c < polygon.CircleNum; c++)
                    for (int l = 0; l < polygon.Get(c).Count; l++)
                        parts.Add(polygon.Get(c).GetLine(l).Get3Dots());
            }
            else if (geometry is GeoLines)
            {
                GeoLines lines = (GeoLines)geometry;
                for (int l = 0; l < lines.Count; l++)
                    parts.Add(lines.GetLine(l).Get3Dots());
            }
            else if (geometry is IGeoLine)
                parts.Add(((IGeoLine)geometry).Get3Dots());
            else if (geometry is Dot)
            {
                Dots3D one = new Dots3D();
                one.Append(((Dot)geometry).X, ((Dot)geometry).Y, 0);
                parts.Add(one);
            }
            return parts;
        }

        /// <summary>The geometry a node gives for a class: a point, a line (one part) or lines, or a region (rings).</summary>
        internal static IGeometry ToGeometry(SketchNode node, object data)
        {
            List<Dots3D> parts;
            NodeType type;
            bool hasDots = node.GetDots(out parts, out type);
            if (node.Anno != null && data is AnnotationCls)
            {
                // The annotation sits at the node's last point (its anchor, or the point appended after it).
                if (hasDots && parts.Count > 0 && parts[0].Count > 0)
                    node.Anno.AnchorDot = new Dot(parts[0].GetItem(parts[0].Count - 1).X, parts[0].GetItem(parts[0].Count - 1).Y);
                return node.Anno;
            }
            if (!hasDots)
                return null;
            GeomType kind = data is SFeatureCls ? ((SFeatureCls)data).GeomType : GeomType.Line;
            if (data is AnnotationCls)
            {
                Dot3D anchor = parts[0].GetItem(0);
                return new TextAnno { AnchorDot = new Dot(anchor.X, anchor.Y) };
            }
            if (kind == GeomType.Point)
                return new Dot(parts[0].GetItem(0).X, parts[0].GetItem(0).Y);
            if (kind == GeomType.Region)
            {
                // Each part is a ring of its own: the first the outline, the others its holes.
                GeoPolygon polygon = new GeoPolygon();
                foreach (Dots3D part in parts)
                {
                    if (part.Count < 3)
                        continue;
                    Dots3D closed = part.Clone();
                    Dot3D first = closed.GetItem(0), last = closed.GetItem(closed.Count - 1);
                    if (first.X != last.X || first.Y != last.Y)
                        closed.Append(first.Clone());
                    GeoLines ring = new GeoLines();
                    ring.Append(new GeoVarLine(closed));
                    polygon.Append(ring);
                }
                return polygon.CircleNum == 0 ? null : polygon;
            }
            if (parts[0].Count < 2)
                return null;
            if (parts.Count == 1)
                return new GeoVarLine(parts[0]);
            GeoLines lines = new GeoLines();
            foreach (Dots3D part in parts)
                if (part.Count >= 2)
                    lines.Append(new GeoVarLine(part));
            return lines;
        }
    }
}
