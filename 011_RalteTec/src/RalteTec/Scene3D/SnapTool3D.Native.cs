using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.Scene3D
{
    public partial class SnapTool3D
    {
        /// <summary>
        /// 在场景控件上建立三维吸附工具
        /// </summary>
        public SnapTool3D(SceneControl control)
        {
            m_control = control;
            m_Snaptor = new G3DSnaptor();
            m_Scale = new Dot3D(1, 1, 1);
            m_dotShow = null;
            m_strLabelOnly = "";
            m_strLabelDotOnly = "";
            m_strLabelTemp0 = "";
            m_strLabelTemp1 = "";
            m_tolerance = 5;
            m_currentType = SnapType3D.Snaptor3DNone;
            m_Snaptor.SetSnaptorRadius(m_tolerance);
            if (control != null && control.GetSceneNum() > 0)
                m_Snaptor.SetSnaptorData(control.GetScene(0));
        }

        /// <summary>
        /// 鼠标移动时吸附：吸附点为鼠标下（容差内）模型上的点（按比例缩放），返回 1 表示吸附成功；鼠标下没有模型时不成功
        /// </summary>
        public int OnMouseMove(object sender, MouseEventArgs e, int flag)
        {
            if (m_control == null || e == null)
                return 0;
            m_Snaptor.StartSnaptor();
            Dot3D p = m_control.WpToLp(e.X, e.Y);
            m_dotShow = new Dot3D(p.X / m_Scale.X, p.Y / m_Scale.Y, p.Z / m_Scale.Z);
            m_currentType = SnapType3D.Snaptor3DNone;
            m_modelInfo = null;
            if (Snap3DConfig.IsSnap || flag != 0)
                SnapToModel(e.X, e.Y, p);
            m_isSuccess = m_modelInfo != null;
            m_Snaptor.EndSnaptor();
            return m_isSuccess ? 1 : 0;
        }

        /// <summary>
        /// 吸附到鼠标下（容差内）模型上最近的点：线的首末点、节点、线段中点，面与体的节点（按吸附类型）；
        /// 没有时在面上吸附鼠标下的面上点
        /// </summary>
        private void SnapToModel(int x, int y, Dot3D under)
        {
            int pixels = (int)Math.Max(1, Math.Ceiling(m_tolerance));
            Dot3D edge = m_control.WpToLp(x + pixels, y);
            double tol = Math.Abs(edge.X - under.X);
            PickTool pick = new PickTool(m_control);
            pick.SetPickTolerance(pixels);
            Result3DSet found = null;
            pick.Picked += (s, ev) => found = ev.Sel3DSet;
            pick.Start();
            // The models under the cursor, then those under the corners of the tolerance box (a surface whose vertex is
            // within the tolerance though the cursor is just off its edge).
            List<Result3DItem> items = new List<Result3DItem>();
            int centre = -1;
            foreach (int[] d in new[] { new[] { 0, 0 }, new[] { -1, -1 }, new[] { 1, -1 }, new[] { -1, 1 }, new[] { 1, 1 } })
            {
                found = null;
                pick.OnMouseUp(m_control, new MouseEventArgs(MouseButtons.Left, 1, x + d[0] * pixels, y + d[1] * pixels, 0));
                for (int i = 0; found != null && i < found.Num; i++)
                    items.Add(found[i]);
                if (centre < 0)
                    centre = items.Count;
            }
            pick.Stop();
            double best = double.MaxValue;
            Result3DItem onSurf = null;
            for (int i = 0; i < items.Count; i++)
            {
                Result3DItem item = items[i];
                if (m_only != null && !m_only.Exists(m => m.SddEntity == item.Info.SddEntity && m.LayerIndex == item.Info.LayerIndex && m.ModelID == item.Info.ModelID))
                    continue;
                Scene scene = m_control.GetScene(item.Info.SddEntity);
                G3DLayer layer = scene != null ? scene.GetLayerEx((int)item.Info.LayerIndex) : null;
                RalteTec.GeoDataBase.SFeatureCls cls = layer != null ? layer.GetData() as RalteTec.GeoDataBase.SFeatureCls : null;
                IGeometry geometry = cls != null ? cls.GetGeometry(item.Info.ModelID) : null;
                if (geometry == null)
                    continue;
                ModelLayer model = layer as ModelLayer;
                Dot3D ls = model != null ? model.GetScale() : new Dot3D(1, 1, 1);
                foreach (KeyValuePair<Dot3D, SnapType3D> c in SnapCandidates(geometry))
                {
                    if (m_snapType != 0 && (m_snapType & (uint)c.Value) == 0)
                        continue;
                    double dx = c.Key.X * ls.X - under.X, dy = c.Key.Y * ls.Y - under.Y;
                    double d = Math.Sqrt(dx * dx + dy * dy);
                    if (d <= tol && d < best)
                    {
                        best = d;
                        m_dotShow = new Dot3D(c.Key.X * ls.X / m_Scale.X, c.Key.Y * ls.Y / m_Scale.Y, c.Key.Z * ls.Z / m_Scale.Z);
                        m_modelInfo = item.Info;
                        m_currentType = c.Value;
                    }
                }
                if (onSurf == null && i < centre && !(geometry is IGeoLine))
                    onSurf = item;
            }
            if (m_modelInfo == null && onSurf != null && (m_snapType == 0 || (m_snapType & (uint)SnapType3D.Snaptor3DOnSurf) != 0))
            {
                Dot3D w = onSurf.WorldPos;
                m_dotShow = new Dot3D(w.X / m_Scale.X, w.Y / m_Scale.Y, w.Z / m_Scale.Z);
                m_modelInfo = onSurf.Info;
                m_currentType = SnapType3D.Snaptor3DOnSurf;
            }
        }

        // The points of a model that can be snapped, with their kind.
        private static IEnumerable<KeyValuePair<Dot3D, SnapType3D>> SnapCandidates(IGeometry geometry)
        {
            IGeoLine line = geometry as IGeoLine;
            if (line != null)
            {
                Dots3D dots = line.Get3Dots();
                for (int i = 0; i < dots.Count; i++)
                {
                    bool end = i == 0 || i == dots.Count - 1;
                    yield return new KeyValuePair<Dot3D, SnapType3D>(dots.GetItem(i), end ? SnapType3D.Snaptor3DHead : SnapType3D.Snaptor3DNode);
                    if (i > 0)
                    {
                        Dot3D a = dots.GetItem(i - 1), b = dots.GetItem(i);
                        yield return new KeyValuePair<Dot3D, SnapType3D>(new Dot3D((a.X + b.X) / 2, (a.Y + b.Y) / 2, (a.Z + b.Z) / 2), SnapType3D.Snaptor3DMiddle);
                    }
                }
                yield break;
            }
            var surfaces = new List<RalteTec.GeoObjects.Geometry3D.GeoAnySurface>();
            if (geometry is RalteTec.GeoObjects.Geometry3D.GeoAnySurface)
                surfaces.Add((RalteTec.GeoObjects.Geometry3D.GeoAnySurface)geometry);
            RalteTec.GeoObjects.Geometry3D.GeoAnyEntity entity = geometry as RalteTec.GeoObjects.Geometry3D.GeoAnyEntity;
            for (int i = 0; entity != null && i < entity.GetSurfaceNum(); i++)
                surfaces.Add(entity.GetSurface(i));
            foreach (var surface in surfaces)
            {
                Dots3D points = surface.GetPoints();
                for (int i = 0; points != null && i < points.Count; i++)
                    yield return new KeyValuePair<Dot3D, SnapType3D>(points.GetItem(i), SnapType3D.Snaptor3DNode);
            }
        }

        // While set, only these models are snapped to.
        private List<ModelInfo> m_only;

        /// <summary>
        /// 鼠标移动时在给定模型上吸附（只吸附这些模型上的点），返回 1 表示吸附成功
        /// </summary>
        public int OnMouseMovePickLabel(object sender, MouseEventArgs e, List<ModelInfo> models)
        {
            m_only = models != null && models.Count > 0 ? models : null;
            int ok = OnMouseMove(sender, e, 1);
            m_only = null;
            if (ok > 0 && models != null && models.Count > 0 && m_modelInfo == null)
            {
                m_isSuccess = false;
                m_currentType = SnapType3D.Snaptor3DNone;
                return 0;
            }
            return ok;
        }

        /// <summary>
        /// 释放吸附工具：清除标注，释放吸附器
        /// </summary>
        public void ReleaseSnapTool()
        {
            if (m_control != null)
                ResetState();
            if (m_Snaptor != null)
            {
                m_Snaptor.Dispose();
                m_Snaptor = null;
            }
        }
    }
}
