namespace RalteTec.MapEditor
{
    public class RectQuickMapTool : RalteTec.GISControl.GISBasTool
    {
        public RectQuickMapTool(RalteTec.GISControl.MapControl mapControl)
            : base(mapControl)
        {
        }
        public RalteTec.PluginEngine.IApplication Application { get; set; }
    }
}
