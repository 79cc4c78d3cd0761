// Stand-in for the GIS SDK's map-frame sizing helper: sizes a frame on a layout from its map's data range.
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.GeoMap
{
    public class MapDispose
    {
        private readonly MapElement element;
        private bool keepWidth = true;

        public MapDispose(MapElement element)
        {
            this.element = element;
        }

        /// <summary>Sizes the frame after its map's data range (keeping the width, or else the height).</summary>
        public void SetSizeFromDataRange(bool fromDataRange, bool keepFrameWidth)
        {
            keepWidth = keepFrameWidth;
        }

        /// <summary>The frame size with the map range's aspect ratio.</summary>
        public void GetMapElementSize(ref double width, ref double height)
        {
            Map map = element != null ? element.GetMap() : null;
            Rect range = map != null ? map.Range : null;
            if (range == null || range.XMax <= range.XMin || range.YMax <= range.YMin)
                return;
            double aspect = (range.YMax - range.YMin) / (range.XMax - range.XMin);
            if (keepWidth)
                height = width * aspect;
            else
                width = height / aspect;
        }
    }
}
