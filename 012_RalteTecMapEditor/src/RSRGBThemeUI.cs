using System;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// RSRGBTheme UI控件：栅格彩色合成专题的红、绿、蓝波段号；改动写回专题
    /// </summary>
    public class RSRGBThemeUI : DevExpress.XtraEditors.XtraUserControl, IThemesUI
    {
        private readonly DevExpress.XtraEditors.SpinEdit[] spinEdit_Bands = new DevExpress.XtraEditors.SpinEdit[3];
        private MapLayer layer;
        private RasRGBTheme theme;
        private bool rtRefresh;
        private bool isInit;

        public RSRGBThemeUI(RalteTec.PluginEngine.IApplication app)
        {
            InitializeComponent();
        }

        public void Apply()
        {
            if (layer == null || theme == null)
                return;
            theme.RedBand = Convert.ToInt32(spinEdit_Bands[0].Value);
            theme.GreenBand = Convert.ToInt32(spinEdit_Bands[1].Value);
            theme.BlueBand = Convert.ToInt32(spinEdit_Bands[2].Value);
            RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(layer, false);
        }

        public void DisplayThemeInfo(RalteTec.GeoMap.MapLayer layer, RalteTec.GeoMap.Theme theme, int themeInfoIndex)
        {
            this.layer = layer;
            this.theme = theme as RasRGBTheme;
            isInit = true;
            spinEdit_Bands[0].Value = this.theme != null ? this.theme.RedBand : 1;
            spinEdit_Bands[1].Value = this.theme != null ? this.theme.GreenBand : 1;
            spinEdit_Bands[2].Value = this.theme != null ? this.theme.BlueBand : 1;
            isInit = false;
        }

        public void SetRTRefresh(bool @checked)
        {
            rtRefresh = @checked;
        }

        private void spinEdit_Band_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit && rtRefresh)
                Apply();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            string[] names = { "Red", "Green", "Blue" };
            for (int i = 0; i < 3; i++)
            {
                var label = new DevExpress.XtraEditors.LabelControl { Text = names[i] };
                label.SetBounds(12, 15 + 30 * i, 80, 20);
                spinEdit_Bands[i] = new DevExpress.XtraEditors.SpinEdit();
                spinEdit_Bands[i].Properties.MinValue = 1;
                spinEdit_Bands[i].Properties.MaxValue = 255;
                spinEdit_Bands[i].SetBounds(100, 12 + 30 * i, 120, 22);
                spinEdit_Bands[i].EditValueChanged += spinEdit_Band_EditValueChanged;
                Controls.Add(label);
                Controls.Add(spinEdit_Bands[i]);
            }
            Size = new System.Drawing.Size(380, 100);
            ResumeLayout(false);
        }
    }
}
