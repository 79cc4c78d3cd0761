// Stand-in for the GIS SDK's print layout control: shows the active layout's page and elements, with zoom,
// pan, previous views, an edit history and a basic tool.
using System;
using System.ComponentModel;
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GISControl
{
    public class LayoutControl : ViewControlBase
    {
        public delegate void RefreshStateBarDisplayScaleEventHandle(object sender, EventArgs e);

        private Layout activeLayout;

        public event RefreshStateBarDisplayScaleEventHandle RefreshStateBarDisplayScale;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Layout ActiveLayout
        {
            get { return activeLayout; }
            set
            {
                activeLayout = value;
                TryRefresh();
            }
        }

        /// <summary>Redraws after an element changed.</summary>
        public void RefreshElement(LayoutElement element, bool redraw)
        {
            if (redraw)
                TryRefresh();
        }

        protected override Rect EntireRange
        {
            get
            {
                if (activeLayout == null)
                    return null;
                double width = 0, height = 0;
                activeLayout.GetLayoutSize(ref width, ref height);
                return new Rect(0, 0, width, height);
            }
        }

        /// <summary>Layout units are millimetres.</summary>
        protected override double UnitMetres
        {
            get { return 0.001; }
        }

        protected override void DrawContent(Graphics g)
        {
            if (activeLayout != null)
                activeLayout.Draw(g, Transformation);
        }

        protected override void OnPostRefresh()
        {
            RefreshStateBarDisplayScale?.Invoke(this, EventArgs.Empty);
        }
    }
}
