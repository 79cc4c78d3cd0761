using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.Scene3D;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Chart Theme3 DUI控件：三维统计图的种类（饼图、柱图）与其图形参数（三维饼图/柱图属性面板），改动写回专题
    /// </summary>
    public class ChartTheme3DUI : DevExpress.XtraEditors.XtraUserControl, IThemes3DUI
    {
        private static readonly ChartType[] kinds = { ChartType.tctPie, ChartType.tctBar };
        private DevExpress.XtraEditors.LabelControl labelControl_Fields;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ChartType;
        private DevExpress.XtraEditors.PanelControl panelControl_Prop;
        private Vector3DLayer layer3D;
        private ChartTheme3D theme3D;
        private bool rtRefresh;
        private bool isInit;

        public ChartTheme3DUI(RalteTec.PluginEngine.IApplication app)
        {
            InitializeComponent();
        }

        public void Apply()
        {
            if (layer3D != null && theme3D != null)
                RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(layer3D, false);
        }

        public void DisplayTheme3DInfo(RalteTec.Scene3D.Vector3DLayer layer3D, RalteTec.Scene3D.Theme3D theme3D, int themeInfoIndex)
        {
            this.layer3D = layer3D;
            this.theme3D = theme3D as ChartTheme3D;
            isInit = true;
            var fields = new List<string>();
            for (int i = 0; this.theme3D != null && i < this.theme3D.ItemCount; i++)
                fields.Add(this.theme3D.GetItemExp(i));
            labelControl_Fields.Text = string.Join(", ", fields);
            comboBoxEdit_ChartType.SelectedIndex = this.theme3D != null ? Array.IndexOf(kinds, this.theme3D.ChartType) : -1;
            isInit = false;
            ShowProp();
        }

        public void SetRTRefresh(bool @checked)
        {
            rtRefresh = @checked;
        }

        /// <summary>
        /// 按图的种类放三维饼图或柱图的属性面板
        /// </summary>
        private void ShowProp()
        {
            foreach (Control control in panelControl_Prop.Controls)
                control.Dispose();
            panelControl_Prop.Controls.Clear();
            if (theme3D == null)
                return;
            Control prop;
            if (theme3D.ChartType == ChartType.tctBar)
            {
                var bar = new BarPropUserControl1(theme3D.ChartType, theme3D.RepresentInfo, layer3D.SysLibraryGuid);
                bar.UpDateView += prop_UpDateView;
                prop = bar;
            }
            else
            {
                var pie = new Pie3DPropUserControl(theme3D.ChartType, theme3D.RepresentInfo, null, layer3D.SysLibraryGuid);
                pie.UpDateView += prop_UpDateView;
                prop = pie;
            }
            prop.Dock = DockStyle.Fill;
            panelControl_Prop.Controls.Add(prop);
        }

        private void prop_UpDateView(object sender, EventArgs e)
        {
            if (rtRefresh)
                Apply();
        }

        private void comboBoxEdit_ChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isInit || theme3D == null || comboBoxEdit_ChartType.SelectedIndex < 0)
                return;
            theme3D.ChartType = kinds[comboBoxEdit_ChartType.SelectedIndex];
            ShowProp();
            if (rtRefresh)
                Apply();
        }

        private void InitializeComponent()
        {
            labelControl_Fields = new DevExpress.XtraEditors.LabelControl();
            comboBoxEdit_ChartType = new DevExpress.XtraEditors.ComboBoxEdit();
            panelControl_Prop = new DevExpress.XtraEditors.PanelControl();
            SuspendLayout();
            comboBoxEdit_ChartType.Properties.Items.AddRange(new object[] { "Pie", "Bar" });
            comboBoxEdit_ChartType.SetBounds(12, 12, 150, 22);
            comboBoxEdit_ChartType.SelectedIndexChanged += comboBoxEdit_ChartType_SelectedIndexChanged;
            labelControl_Fields.SetBounds(172, 15, 200, 20);
            panelControl_Prop.SetBounds(0, 42, 380, 258);
            panelControl_Prop.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(comboBoxEdit_ChartType);
            Controls.Add(labelControl_Fields);
            Controls.Add(panelControl_Prop);
            Size = new System.Drawing.Size(380, 300);
            ResumeLayout(false);
        }
    }
}
