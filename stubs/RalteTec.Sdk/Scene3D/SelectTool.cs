// Stand-in for the GIS SDK's scene select tool: a click (or a dragged box) selects the features under it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoMap;

namespace RalteTec.Scene3D
{
    public class SelectTool : BasTool
    {
        public delegate void SelectHandler(object sender, Select3DEventArgs e);

        private readonly SceneControl control;
        private readonly SelectOption option;
        private Select3DSet current = new Select3DSet();
        private Point downAt;
        private bool down;

        public SelectTool(SceneControl control, SelectOption option)
        {
            this.control = control;
            this.option = option ?? new SelectOption();
        }

        public event SelectHandler Selected;

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (IsStarted && e.Button == MouseButtons.Left)
            {
                down = true;
                downAt = e.Location;
            }
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>Selects what lies under the click, or in the box dragged since the press.</summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (!IsStarted || !down || e.Button != MouseButtons.Left)
                return 0;
            down = false;
            Rectangle box = Rectangle.FromLTRB(Math.Min(downAt.X, e.X), Math.Min(downAt.Y, e.Y), Math.Max(downAt.X, e.X), Math.Max(downAt.Y, e.Y));
            List<ScenePick.Hit> hits = box.Width > 3 || box.Height > 3
                ? ScenePick.InBox(control, box, option)
                : ScenePick.AtPoint(control, e.X, e.Y, option);
            bool single = option.SelMode == SelectMode.Single;
            if (option.UnMode != UnionMode.Add)
                current = new Select3DSet();
            foreach (ScenePick.Hit hit in hits)
            {
                current.Append(hit.Layer, hit.Id);
                if (single)
                    break;
            }
            Selected?.Invoke(this, new Select3DEventArgs(hits.Count > 0, current));
            return 1;
        }
    }
}
