using System;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Random Theme UI控件：随机专题的种子；换种子（或按“重新随机”）即换一组颜色
    /// </summary>
    public class RandomThemeUI : DevExpress.XtraEditors.XtraUserControl, IThemesUI
    {
        private DevExpress.XtraEditors.LabelControl labelControl_Seed;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Seed;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Again;
        private MapLayer layer;
        private RandomTheme theme;
        private bool isInit;

        public RandomThemeUI(RalteTec.PluginEngine.IApplication app)
        {
            InitializeComponent();
        }

        public void DisplayThemeInfo(RalteTec.GeoMap.MapLayer layer, RalteTec.GeoMap.Theme theme, int themeInfoIndex)
        {
            this.layer = layer;
            this.theme = theme as RandomTheme;
            isInit = true;
            spinEdit_Seed.Value = this.theme != null ? this.theme.Seed : 0;
            isInit = false;
        }

        public void SetRTRefresh(bool @checked)
        {
        }

        /// <summary>
        /// 随机专题没有“应用”：种子一改就重画
        /// </summary>
        private void spinEdit_Seed_EditValueChanged(object sender, EventArgs e)
        {
            if (isInit || theme == null)
                return;
            theme.Seed = Convert.ToInt32(spinEdit_Seed.Value);
            RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(layer, false);
        }

        private void simpleButton_Again_Click(object sender, EventArgs e)
        {
            spinEdit_Seed.Value = new Random().Next(1, 100000);
        }

        private void InitializeComponent()
        {
            labelControl_Seed = new DevExpress.XtraEditors.LabelControl();
            spinEdit_Seed = new DevExpress.XtraEditors.SpinEdit();
            simpleButton_Again = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            labelControl_Seed.Text = "Seed";
            labelControl_Seed.SetBounds(12, 15, 80, 20);
            spinEdit_Seed.Properties.MinValue = 0;
            spinEdit_Seed.Properties.MaxValue = 100000;
            spinEdit_Seed.SetBounds(100, 12, 120, 22);
            spinEdit_Seed.EditValueChanged += spinEdit_Seed_EditValueChanged;
            simpleButton_Again.Text = "Again";
            simpleButton_Again.SetBounds(230, 11, 80, 24);
            simpleButton_Again.Click += simpleButton_Again_Click;
            Controls.Add(labelControl_Seed);
            Controls.Add(spinEdit_Seed);
            Controls.Add(simpleButton_Again);
            Size = new System.Drawing.Size(380, 60);
            ResumeLayout(false);
        }
    }
}
