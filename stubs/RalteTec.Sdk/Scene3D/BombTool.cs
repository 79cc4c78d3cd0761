// Stand-in for the GIS SDK's exploded-view tool: shows the models of the active model layer (or of the whole scene) pushed
// apart from their common centre; the data is not changed.
using System;
using System.Collections.Generic;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;

namespace RalteTec.Scene3D
{
    public class BombTool : BasTool
    {
        private readonly SceneControl control;
        private BombInfo info = new BombInfo();

        public BombTool(SceneControl control)
        {
            this.control = control;
            Cancel += (s, e) => Stop();
        }

        public void SetBombInfo(BombInfo info)
        {
            if (info != null)
                this.info = info;
        }

        /// <summary>Explodes the models of every model layer of the scene, or only of the active (else first editable) one.</summary>
        public void Start(bool allScene)
        {
            base.Start();
            control.Offsets.Clear();
            Scene scene = control.GetScene(0);
            if (scene == null)
                return;
            List<G3DLayer> layers = scene.GetEditLayer(EditLayerType.Model, allScene ? SelectLayerControl.Visible : SelectLayerControl.Editable);
            if (!allScene && layers.Count > 1)
            {
                G3DLayer active = layers.Find(l => l.State == LayerState.Active) ?? layers[0];
                layers = new List<G3DLayer> { active };
            }
            List<KeyValuePair<G3DLayer, long>> models = new List<KeyValuePair<G3DLayer, long>>();
            List<Rect3D> boxes = new List<Rect3D>();
            foreach (G3DLayer layer in layers)
                foreach (long id in SceneData.FeatureIds(layer.GetData()))
                {
                    Rect3D r = SceneData.Extent(layer, id);
                    if (r == null)
                        continue;
                    models.Add(new KeyValuePair<G3DLayer, long>(layer, id));
                    boxes.Add(r);
                }
            if (models.Count == 0)
                return;
            double cx = 0, cy = 0, cz = 0;
            foreach (Rect3D r in boxes)
            {
                cx += (r.XMin + r.XMax) / 2 / boxes.Count;
                cy += (r.YMin + r.YMax) / 2 / boxes.Count;
                cz += (r.ZMin + r.ZMax) / 2 / boxes.Count;
            }
            for (int i = 0; i < models.Count; i++)
            {
                Rect3D r = boxes[i];
                double dx = (r.XMin + r.XMax) / 2 - cx, dy = (r.YMin + r.YMax) / 2 - cy, dz = (r.ZMin + r.ZMax) / 2 - cz;
                Dot3D offset;
                if (info.CurBombStyle == BombType.eBomb_Axis)
                {
                    double s = info.ExpDis * (i - (models.Count - 1) / 2.0);
                    switch (info.AxisType)
                    {
                        case AxisDirection.eAxis_BX: case AxisDirection.eAxis_X: offset = new Dot3D(s, 0, 0); break;
                        case AxisDirection.eAxis_BY: case AxisDirection.eAxis_Y: offset = new Dot3D(0, s, 0); break;
                        case AxisDirection.eAxis_BZ: case AxisDirection.eAxis_Z: offset = new Dot3D(0, 0, s); break;
                        default: offset = Along(dx, dy, dz, info.ExpDis); break;
                    }
                }
                else if (info.CurBombStyle == BombType.B_EXPLODE)
                    offset = Along(dx, dy, dz, info.ExpDis);
                else
                    offset = new Dot3D(dx * (info.RadioScale - 1), dy * (info.RadioScale - 1), dz * (info.RadioScale - 1));
                control.Offsets[models[i]] = offset;
            }
            control.Invalidate();
        }

        public override void Stop()
        {
            base.Stop();
            control.Offsets.Clear();
            control.Invalidate();
        }

        // The distance along the direction from the centre (straight up for a model at the centre).
        private static Dot3D Along(double dx, double dy, double dz, double distance)
        {
            double len = Math.Sqrt(dx * dx + dy * dy + dz * dz);
            return len > 0 ? new Dot3D(dx / len * distance, dy / len * distance, dz / len * distance) : new Dot3D(0, 0, distance);
        }
    }
}
