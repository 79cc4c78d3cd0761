// Stand-in for the GIS SDK's draw symbol item.
namespace RalteTec.UI.Controls
{
    public static class DrawSymbolItem
    {
        public static byte[] DrawSymbol(object geomType, object symbolNo, object symbolSubNo, System.Drawing.Size imageSize, int backClrNo, System.Guid guid)
        {
            return default;
        }
        public static byte[] DrawText(RalteTec.GeoObjects.Info.TextAnnInfo annInfo, System.Drawing.Size size, string arg3, System.Guid guid, System.Drawing.StringAlignment center)
        {
            return default;
        }
        public static byte[] DrawText(RalteTec.GeoObjects.Info.TextAnnInfo txtAnnInfo, System.Drawing.Size size, string text, int ch, object guid, System.Drawing.StringAlignment center)
        {
            return default;
        }
        public static System.Drawing.Image DrawSymbolToImage(RalteTec.GeoObjects.Info.GeomInfo info, System.Drawing.Size size, int arg3, System.Guid m_SysLibGuid)
        {
            return default;
        }
    }
}
