// Stand-in for the GIS SDK's snap def param.
namespace RalteTec.GeoMap.EditUtility
{
    public class SnapDefParam
    {
        public void Dispose()
        {
        }
        public int CaptureRadius { get; set; }
        public bool EnableSnaptor { get; set; }
        public bool IsShowSnapInfo { get; set; }
        public int SnaptorType { get; set; }
    }
}
