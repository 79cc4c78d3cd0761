// Stand-in for the GIS SDK's layout sizing helper.
using System;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoMap
{
    public class LayoutDispose
    {
        private readonly Layout layout;

        public LayoutDispose(Layout layout)
        {
            this.layout = layout;
        }

        /// <summary>Sizes the page to hold all elements with equal margins (the elements end up centred).</summary>
        public void SetSizeToAllElementsRect(bool keepMargins)
        {
            Rect all = null;
            for (int i = 0; i < layout.Count; i++)
            {
                Rect r = layout.GetElement(i).Range;
                if (all == null)
                    all = r.Clone();
                else
                {
                    all.XMin = Math.Min(all.XMin, r.XMin);
                    all.YMin = Math.Min(all.YMin, r.YMin);
                    all.XMax = Math.Max(all.XMax, r.XMax);
                    all.YMax = Math.Max(all.YMax, r.YMax);
                }
            }
            if (all != null && all.XMax > 0 && all.YMax > 0)
                layout.SetLayoutSize(all.XMax + Math.Max(0, all.XMin), all.YMax + Math.Max(0, all.YMin));
        }
    }
}
