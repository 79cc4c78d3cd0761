using System;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Info;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Simple Theme UI控件：简单专题的样式，或分类专题的一项（themeInfoIndex &gt;= 0）的样式；改颜色号写回专题
    /// </summary>
    public class SimpleThemeUI : DevExpress.XtraEditors.XtraUserControl, IThemesUI
    {
        private DevExpress.XtraEditors.LabelControl labelControl_Color;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Color;
        private MapLayer layer;
        private Theme theme;
        private int themeInfoIndex = -1;
        private bool rtRefresh;
        private bool isInit;

        /// <summary>
        /// 自动应用的初值同专题面板（编辑专题项时面板不再传入）
        /// </summary>
        public SimpleThemeUI(RalteTec.PluginEngine.IApplication app)
        {
            InitializeComponent();
            rtRefresh = RalteTec.GeoDataBase.ConfigHelp.EnableRefresh;
        }

        /// <summary>
        /// 把颜色号写入样式并刷新地图
        /// </summary>
        public void Apply()
        {
            ThemeInfo info = Info();
            if (layer == null || info == null || info.GeoInfo == null)
                return;
            GeomInfo geoInfo = info.GeoInfo.Clone();
            SetColor(geoInfo, Convert.ToInt32(spinEdit_Color.Value));
            info.GeoInfo = geoInfo;
            if (themeInfoIndex >= 0)
                ThemesUI.SetThemeInfo(theme, themeInfoIndex, info);
            else
                (theme as SimpleTheme).SetInfo(info);
            RalteTec.WorkSpace.WorkSpacePanel.SetImageCaption(layer, theme, themeInfoIndex, geoInfo, null);
            RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(layer, false);
        }

        public void DisplayThemeInfo(RalteTec.GeoMap.MapLayer layer, RalteTec.GeoMap.Theme theme, int themeInfoIndex)
        {
            this.layer = layer;
            this.theme = theme;
            this.themeInfoIndex = themeInfoIndex;
            ThemeInfo info = Info();
            isInit = true;
            spinEdit_Color.Value = info != null && info.GeoInfo != null ? ColorOf(info.GeoInfo) : 0;
            spinEdit_Color.Enabled = info != null && info.GeoInfo != null;
            isInit = false;
        }

        public void SetRTRefresh(bool @checked)
        {
            rtRefresh = @checked;
        }

        /// <summary>
        /// 所编辑的样式：分类专题的一项（或缺省项），或简单专题的样式
        /// </summary>
        private ThemeInfo Info()
        {
            if (themeInfoIndex >= 0)
                return ThemesUI.GetThemeInfo(theme, themeInfoIndex);
            return theme is SimpleTheme ? (theme as SimpleTheme).GetInfo() : null;
        }

        /// <summary>
        /// 样式的颜色号（点、线的第一个颜色，区的填充色，注记的颜色）
        /// </summary>
        internal static int ColorOf(GeomInfo info)
        {
            if (info is PntInfo)
                return (info as PntInfo).OutClr != null && (info as PntInfo).OutClr.Length > 0 ? (info as PntInfo).OutClr[0] : 0;
            if (info is LinInfo)
                return (info as LinInfo).OutClr != null && (info as LinInfo).OutClr.Length > 0 ? (info as LinInfo).OutClr[0] : 0;
            if (info is RegInfo)
                return (info as RegInfo).FillClr;
            if (info is TextAnnInfo)
                return (info as TextAnnInfo).Color;
            return info.FillColor;
        }

        internal static void SetColor(GeomInfo info, int color)
        {
            if (info is PntInfo)
                (info as PntInfo).OutClr = new int[] { color };
            else if (info is LinInfo)
                (info as LinInfo).OutClr = new int[] { color };
            else if (info is RegInfo)
                (info as RegInfo).FillClr = color;
            else if (info is TextAnnInfo)
                (info as TextAnnInfo).Color = color;
            else
                info.FillColor = color;
        }

        private void spinEdit_Color_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit && rtRefresh)
                Apply();
        }

        private void InitializeComponent()
        {
            labelControl_Color = new DevExpress.XtraEditors.LabelControl();
            spinEdit_Color = new DevExpress.XtraEditors.SpinEdit();
            SuspendLayout();
            labelControl_Color.Text = "Colour";
            labelControl_Color.SetBounds(12, 15, 80, 20);
            spinEdit_Color.Properties.MinValue = 0;
            spinEdit_Color.Properties.MaxValue = 100000;
            spinEdit_Color.SetBounds(100, 12, 120, 22);
            spinEdit_Color.EditValueChanged += spinEdit_Color_EditValueChanged;
            Controls.Add(labelControl_Color);
            Controls.Add(spinEdit_Color);
            Size = new System.Drawing.Size(380, 60);
            ResumeLayout(false);
        }
    }
}
