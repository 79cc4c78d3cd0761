// Stand-in for the GIS SDK's snap tool: gives the map point under the mouse (window point through the view's
// transformation); when snapping is on in the view's environment, a vertex of a visible feature within the
// capture radius (pixels) wins; when the environment's snap parameters switch snapping on, the kinds they ask for.
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl
{
    public class SnapTool
    {
        private readonly MapControl control;

        public SnapTool(MapControl m_control, SketchList sketchList)
            : this(m_control)
        {
        }

        public SnapTool(MapControl mapControl)
        {
            control = mapControl;
        }

        public SnapTool(MapControl m_control, RalteTec.GeoMap.GisSketchList sketchList)
            : this(m_control)
        {
        }

        public event SnapEventHandler Snapted;

        /// <summary>Snapping to vertices (off by default).</summary>
        public bool SnapEnabled { get; set; }

        /// <summary>Capture radius in pixels.</summary>
        public int Radius { get; set; } = 5;

        public void Dispose()
        {
        }
        public void OnKeyDown(object sender, KeyEventArgs e)
        {
        }
        public void OnKeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>The (snapped) map point of the mouse.</summary>
        public Dot OnMouseDown(object sender, MouseEventArgs e)
        {
            List<SelectSetItem> ses;
            return OnMouseDown(sender, e, out ses);
        }

        /// <summary>The (snapped) map point of the mouse; ses names the feature snapped to (empty when none).</summary>
        public Dot OnMouseDown(object sender, MouseEventArgs e, out List<SelectSetItem> ses)
        {
            ses = new List<SelectSetItem>();
            if (control == null)
                return new Dot(e.X, e.Y);
            Transformation trans = control.Transformation;
            double lx = 0, ly = 0, mx = 0, my = 0;
            trans.WpToLp(e.X, e.Y, ref lx, ref ly);
            trans.LpToMp(lx, ly, ref mx, ref my);
            var dot = new Dot(mx, my);
            // Snapping switched on in the view's environment: the kinds and radius set there.
            RalteTec.GeoMap.EditUtility.SnapDefParam param = new RalteTec.GeoMap.EditUtility.SnapDefParam();
            control.GisEnvironment.GetSnapParam(ref param);
            if (param.EnableSnaptor && control.ActiveMap != null)
            {
                var snaptor = new Snaptor(control.ActiveMap, trans) { SnaptorRadius = param.CaptureRadius };
                snaptor.AppendSnapType(param.SnaptorType);
                List<SelectSetItem> hit;
                int type;
                Dot snapped = snaptor.Run(dot, null, false, out hit, out type);
                if (snapped != null)
                {
                    ses = hit ?? ses;
                    if (Snapted != null)
                        Snapted(this, new SnapEventArgs { SnapType = type });
                    return new Dot(snapped.X, snapped.Y);
                }
            }
            if (SnapEnabled && control.ActiveMap != null)
            {
                double best = double.MaxValue;
                Dot found = null;
                foreach (MapLayer layer in control.ActiveMap.GetEditLayer(EditLayerType.Point | EditLayerType.Line | EditLayerType.Region, SelectLayerControl.Visible))
                {
                    var cls = layer.GetData() as RalteTec.GeoDataBase.IVectorCls;
                    if (cls == null)
                        continue;
                    RalteTec.GeoDataBase.RecordSet rows = cls.Select((RalteTec.GeoDataBase.QueryDef)null);
                    if (rows == null)
                        continue;
                    for (rows.MoveFirst(); !rows.IsEOF; rows.MoveNext())
                        foreach (Dot v in Vertices(rows.Geometry))
                        {
                            int wx = 0, wy = 0;
                            trans.LpToWp(v.X, v.Y, ref wx, ref wy);
                            double d = System.Math.Sqrt((wx - e.X) * (wx - e.X) + (wy - e.Y) * (wy - e.Y));
                            if (d <= Radius && d < best)
                            {
                                best = d;
                                found = v;
                                ses = new List<SelectSetItem> { new SelectSetItem(layer, new List<long> { rows.CurrentID }) };
                            }
                        }
                }
                if (found != null)
                {
                    dot = new Dot(found.X, found.Y);
                    if (Snapted != null)
                        Snapted(this, new SnapEventArgs { SnapType = Snaptor.SnaptorEnd });
                }
            }
            return dot;
        }

        private static IEnumerable<Dot> Vertices(RalteTec.GeoObjects.Geometry.IGeometry geometry)
        {
            if (geometry is Dot)
                yield return (Dot)geometry;
            else if (geometry is GeoPoint)
                yield return new Dot(((GeoPoint)geometry).Dot.X, ((GeoPoint)geometry).Dot.Y);
            else if (geometry is GeoPoints)
            {
                Dots3D dots = ((GeoPoints)geometry).GetDots();
                for (int i = 0; i < dots.Count; i++)
                    yield return new Dot(dots.GetItem(i).X, dots.GetItem(i).Y);
            }
            else if (geometry is GeoLines)
            {
                var lines = (GeoLines)geometry;
                for (int i = 0; i < lines.Count; i++)
                    foreach (Dot d in Dots(lines.GetLine(i).Get2Dots()))
                        yield return d;
            }
            else if (geometry is IGeoLine)
            {
                foreach (Dot d in Dots(((IGeoLine)geometry).Get2Dots()))
                    yield return d;
            }
            else if (geometry is GeoPolygon)
            {
                var polygon = (GeoPolygon)geometry;
                for (int c = 0; c < polygon.CircleNum; c++)
                    foreach (Dot d in Vertices(polygon.Get(c)))
                        yield return d;
            }
        }

        private static IEnumerable<Dot> Dots(Dots dots)
        {
            for (int i = 0; dots != null && i < dots.Count; i++)
                yield return dots.GetItem(i);
        }

        public void OnMouseMove(object sender, MouseEventArgs e)
        {
        }
        public void OnMouseUp(object sender, MouseEventArgs e)
        {
        }
        public void PostRefresh()
        {
        }
        public void ResetState()
        {
        }
        public void TurnRefresh()
        {
        }
    }
}
