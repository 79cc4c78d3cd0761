// Stand-in for the GIS SDK's sketch tool: a basic map tool that draws its input as sketch nodes of the view's sketch list.
using RalteTec.GeoMap;

namespace RalteTec.GISControl
{
    public class SketchTool : GISBasTool
    {
        private GisSketchList sketchList;

        public SketchTool(MapControl control)
            : base(control)
        {
        }

        /// <summary>The sketch list the tool's nodes live in: the map view's, else one of its own.</summary>
        public GisSketchList SketchList
        {
            get
            {
                if (sketchList == null)
                    sketchList = Ctrl != null ? Ctrl.SketchList : new GisSketchList();
                return sketchList;
            }
            set { sketchList = value; }
        }

        public virtual bool Move(int x, int y)
        {
            return false;
        }

        public virtual bool Rotate(int x, int y, double angle)
        {
            return false;
        }

        public virtual bool Zoom(double scale)
        {
            return false;
        }
    }
}
