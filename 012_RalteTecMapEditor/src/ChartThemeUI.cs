using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Chart Theme UI控件：统计图的种类（饼图、环图、柱图）与其图形参数（饼图/柱图属性面板），改动写回专题
    /// </summary>
    public class ChartThemeUI : DevExpress.XtraEditors.XtraUserControl, IThemesUI
    {
        private static readonly ChartType[] kinds = { ChartType.Pie, ChartType.Donut, ChartType.Bar };
        private DevExpress.XtraEditors.LabelControl labelControl_Fields;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ChartType;
        private DevExpress.XtraEditors.PanelControl panelControl_Prop;
        private MapLayer layer;
        private ChartTheme theme;
        private bool rtRefresh;
        private bool isInit;

        public ChartThemeUI(RalteTec.PluginEngine.IApplication app)
        {
            InitializeComponent();
        }

        public void Apply()
        {
            if (layer != null && theme != null)
                RalteTec.WorkSpace.WorkSpacePanel.RefreshMapView(layer, false);
        }

        public void DisplayThemeInfo(RalteTec.GeoMap.MapLayer layer, RalteTec.GeoMap.Theme theme, int themeInfoIndex)
        {
            this.layer = layer;
            this.theme = theme as ChartTheme;
            isInit = true;
            var fields = new List<string>();
            for (int i = 0; this.theme != null && i < this.theme.ItemCount; i++)
                fields.Add(this.theme.GetItemExp(i));
            labelControl_Fields.Text = string.Join(", ", fields);
            comboBoxEdit_ChartType.SelectedIndex = this.theme != null ? Array.IndexOf(kinds, this.theme.ChartType) : -1;
            isInit = false;
            ShowProp();
        }

        public void SetRTRefresh(bool @checked)
        {
            rtRefresh = @checked;
        }

        /// <summary>
        /// 按图的种类放饼图或柱图的属性面板，建议的统计值取各要素字段值之和的最小、最大值
        /// </summary>
        private void ShowProp()
        {
            foreach (Control control in panelControl_Prop.Controls)
                control.Dispose();
            panelControl_Prop.Controls.Clear();
            if (theme == null)
                return;
            List<double> sums = Sums();
            var minVals = new List<double>();
            var maxVals = new List<double>();
            if (sums.Count > 0)
            {
                minVals.Add(sums[0]);
                maxVals.Add(sums[sums.Count - 1]);
            }
            Control prop;
            if (theme.ChartType == ChartType.Bar)
            {
                var bar = new BarPropUserControl(theme.ChartType, theme.RepresentInfo, maxVals, Guid.Empty);
                bar.UpDateView += prop_UpDateView;
                prop = bar;
            }
            else
            {
                var pie = new PiePropUserControl(theme.ChartType, theme.RepresentInfo, minVals, Guid.Empty);
                pie.UpDateView += prop_UpDateView;
                prop = pie;
            }
            panelControl_Prop.Controls.Add(prop);
        }

        private List<double> Sums()
        {
            var sums = new List<double>();
            IVectorCls cls = layer != null ? layer.GetData() as IVectorCls : null;
            RecordSet set = cls != null ? cls.Select(new QueryDef()) : null;
            for (bool more = set != null && set.MoveFirst(); more; more = set.MoveNext())
            {
                double sum = 0, value;
                for (int i = 0; set.Att != null && i < theme.ItemCount; i++)
                    sum += double.TryParse(set.Att.GetFldToStr(theme.GetItemExp(i)), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
                sums.Add(sum);
            }
            sums.Sort();
            return sums;
        }

        private void prop_UpDateView(object sender, EventArgs e)
        {
            if (rtRefresh)
                Apply();
        }

        private void comboBoxEdit_ChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isInit || theme == null || comboBoxEdit_ChartType.SelectedIndex < 0)
                return;
            theme.ChartType = kinds[comboBoxEdit_ChartType.SelectedIndex];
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
            comboBoxEdit_ChartType.Properties.Items.AddRange(new object[] { "Pie", "Donut", "Bar" });
            comboBoxEdit_ChartType.SetBounds(12, 12, 150, 22);
            comboBoxEdit_ChartType.SelectedIndexChanged += comboBoxEdit_ChartType_SelectedIndexChanged;
            labelControl_Fields.SetBounds(172, 15, 200, 20);
            panelControl_Prop.SetBounds(0, 42, 380, 258);
            panelControl_Prop.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelControl_Prop.AutoScroll = true;
            Controls.Add(comboBoxEdit_ChartType);
            Controls.Add(labelControl_Fields);
            Controls.Add(panelControl_Prop);
            Size = new System.Drawing.Size(380, 300);
            ResumeLayout(false);
        }
    }
}
