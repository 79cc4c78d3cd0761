// Stand-in for the GIS SDK's controls' strings (the captions its property objects show).
namespace RalteTec.UI.Controls.Properties
{
    public static class Resources
    {
        public static string String_PointItemParam { get { return "点参数"; } }
        public static string String_LineItemParam { get { return "线参数"; } }
        public static string String_SurfaceItemParam { get { return "面参数"; } }
        public static string String_EntityItemParam { get { return "体参数"; } }
        public static string String_AnnItemParam { get { return "注记参数"; } }
        public static string String_SymbolNo { get { return "符号编号"; } }
        public static string String_FillColor { get { return "填充颜色"; } }
        public static string String_Transparency { get { return "透明度"; } }
        public static string String_TextureScale { get { return "纹理比例"; } }
    }
}
