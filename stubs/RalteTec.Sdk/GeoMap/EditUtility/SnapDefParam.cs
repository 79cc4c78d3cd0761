// Stand-in for the GIS SDK's snap def param.
using System.ComponentModel;

namespace RalteTec.GeoMap.EditUtility
{
    public class SnapDefParam
    {
        public void Dispose()
        {
        }
        [DisplayName("捕捉半径")]
        public int CaptureRadius { get; set; }
        [DisplayName("启用捕捉")]
        public bool EnableSnaptor { get; set; }
        [DisplayName("显示捕捉信息")]
        public bool IsShowSnapInfo { get; set; }
        [DisplayName("捕捉类型")]
        public int SnaptorType { get; set; }
    }
}
