// Stand-in for the GIS SDK's edit graph param.
namespace RalteTec.Desktop.UI.Controls
{
    public class EditGraphParam : System.IDisposable
    {
        public EditGraphParam(RalteTec.GeoMap.VectorLayer vectorLayer, RalteTec.GeoObjects.Info.TextAnnInfo o, bool arg3)
        {
        }
        public EditGraphParam(System.Guid m_SysLibGuid, RalteTec.GeoObjects.Info.TextAnnInfo annInfo)
        {
        }
        public void Dispose()
        {
        }
        public void SetMask(RalteTec.GeoObjects.Info.GeomInfoMask geomInfoMask)
        {
        }
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return default;
        }
        public EditGraphParam(RalteTec.GeoMap.DocumentItem layer, RalteTec.GeoObjects.Info.GeomInfo info)
            : this(System.Guid.Empty, info)
        {
        }
        public EditGraphParam(RalteTec.GeoObjects.Info.GeomInfo info)
            : this(System.Guid.Empty, info)
        {
        }
        public EditGraphParam(System.Guid m_SysLibGuid, RalteTec.GeoObjects.Info.GeomInfo info)
        {
        }
        public EditGraphParam(RalteTec.GeoMap.VectorLayer vectorLayer, RalteTec.GeoObjects.Info.GeomInfo geomInfo, bool arg3)
        {
        }
    }
}
