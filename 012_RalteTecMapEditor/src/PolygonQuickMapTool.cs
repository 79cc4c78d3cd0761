namespace RalteTec.MapEditor
{
    public class PolygonQuickMapTool : RalteTec.GISControl.GISBasTool
    {
        public PolygonQuickMapTool(RalteTec.GISControl.MapControl mapControl)
            : base(mapControl)
        {
        }
        public RalteTec.PluginEngine.IApplication Application { get; set; }
    }
}
