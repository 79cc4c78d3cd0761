// Stand-in for the GIS SDK's sketch tool: a basic map tool that draws its input as sketch nodes of a sketch list of its own.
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

        /// <summary>The sketch list the tool's nodes live in, its own: a sketch another input left unfinished is not saved with this one's.</summary>
        public GisSketchList SketchList
        {
            get
            {
                if (sketchList == null)
                    sketchList = new GisSketchList();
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
