// Stand-in for the GIS SDK's device environment record of an edit history (the map whose edits it keeps).
namespace RalteTec.GeoMap.EditUtility
{
    public class DevEnvInfo
    {
        public System.IntPtr Handle { get; set; }
    }
}
