using System;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Four Color Theme UI控件：四色专题的四个颜色号；改动写回专题
    /// </summary>
    public class FourColorThemeUI : DevExpress.XtraEditors.XtraUserControl, IThemesUI
    {
        private readonly DevExpress.XtraEditors.SpinEdit[] spinEdit_Colors = new DevExpress.XtraEditors.SpinEdit[4];
        private MapLayer layer;
        private FourColorTheme theme;
        private bool rtRefresh;
        private bool isInit;

        public FourColorThemeUI(RalteTec.PluginEngine.IApplication app)
        {
            InitializeComponent();
        }

        public void Apply()
        {
            if (layer == null || theme == null)
                return;
            for (int i = 0; i < 4; i++)
                theme.SetColor(i, Convert.ToInt32(spinEdit_Colors[i].Value));
            RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(layer, false);
        }

        public void DisplayThemeInfo(RalteTec.GeoMap.MapLayer layer, RalteTec.GeoMap.Theme theme, int themeInfoIndex)
        {
            this.layer = layer;
            this.theme = theme as FourColorTheme;
            isInit = true;
            for (int i = 0; i < 4; i++)
                spinEdit_Colors[i].Value = this.theme != null ? this.theme.GetColor(i) : 0;
            isInit = false;
        }

        public void SetRTRefresh(bool @checked)
        {
            rtRefresh = @checked;
        }

        private void spinEdit_Color_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit && rtRefresh)
                Apply();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            for (int i = 0; i < 4; i++)
            {
                var label = new DevExpress.XtraEditors.LabelControl { Text = "Colour " + (i + 1) };
                label.SetBounds(12, 15 + 30 * i, 80, 20);
                spinEdit_Colors[i] = new DevExpress.XtraEditors.SpinEdit();
                spinEdit_Colors[i].Properties.MinValue = 0;
                spinEdit_Colors[i].Properties.MaxValue = 100000;
                spinEdit_Colors[i].SetBounds(100, 12 + 30 * i, 120, 22);
                spinEdit_Colors[i].EditValueChanged += spinEdit_Color_EditValueChanged;
                Controls.Add(label);
                Controls.Add(spinEdit_Colors[i]);
            }
            Size = new System.Drawing.Size(380, 130);
            ResumeLayout(false);
        }
    }
}
