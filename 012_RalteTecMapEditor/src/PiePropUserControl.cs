/*
 * Panel that edits the pie or donut settings of a chart theme. The constructor copies fields of a
 * ChartThemeRepresentInfo into the controls with isInit set, so the change handlers do not write
 * back during loading. After that, each value-change handler writes its control's value into the
 * same chartInf object in place and raises UpDateView so the owner can redraw. The
 * EditValueChanging handler on the radius only validates input. When no info object is given, the
 * controls keep their designer defaults and nothing is written or raised.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Att;

using RalteTec.GeoMap;

using RalteTec.WorkSpace.Plugin;
using DevExpress.XtraEditors;
using RalteTec.Desktop.UI.Controls;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 饼图图符属性编辑面板
    /// </summary>
    public partial class PiePropUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 更新视图事件定义
        /// </summary>
        public event EventHandler UpDateView = null;

        /// <summary>
        /// Shared object that every value-change handler edits in place; the caller sees the
        /// changes through its own reference.
        /// </summary>
        RalteTec.GeoMap.ChartThemeRepresentInfo chartInf = null;

        //是否在初始化
        private bool isInit = false;

        /// <summary>
        /// Passed to the border colour selector's Init when the panel loads.
        /// </summary>
        private Guid sysLibGuid = Guid.Empty;

        private RalteTec.GeoMap.ChartType chartType;

        public PiePropUserControl(RalteTec.GeoMap.ChartType chartType, ChartThemeRepresentInfo info,
            List<double> minVals, Guid sysLibGuid )
        {
            InitializeComponent();
            comboBoxEdit_MinStatisVal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;

            this.chartType = chartType;
            // panelControl1 holds the 3D angle and thickness bars and shows only for Pie;
            // panelControl3 holds the inner/outer ratio bar and shows only for Donut.
            this.panelControl1.Visible = this.chartType == ChartType.Pie;
            this.panelControl3.Visible = this.chartType == ChartType.Donut;
            // For any non-Pie type the radius range becomes 0.000001 to 100; for Pie the designer
            // range stays.
            if (!this.panelControl1.Visible)
            {
                this.spinEdit_Radius.Properties.MinValue = 0.000001M;
                this.spinEdit_Radius.Properties.MaxValue = 100;
            }
            chartInf = info;
            this.sysLibGuid = sysLibGuid;
            if (chartInf != null)
            {
                // While true, the value-change handlers skip writing to chartInf and skip raising
                // UpDateView, because setting control values below raises their change events.
                isInit = true;

                // PieSizeFixFlag 1 selects index 0 and any other value selects index 1. Setting
                // the index still runs comboBoxEdit1_SelectedIndexChanged, which updates the
                // radius label and panelControl2's enabled state even during loading.
                this.comboBoxEdit_TransFormType.SelectedIndex = chartInf.PieSizeFixFlag == 1 ? 0: 1;

                this.spinEdit_Radius.Value = Convert.ToDecimal(chartInf.MinRadius);

                // The current sum is set before the suggested values are added, so it is kept even
                // when it is not among minVals.
                this.comboBoxEdit_MinStatisVal.EditValue = chartInf.MinAttSum;
                if (minVals != null && minVals.Count > 0)
                    this.comboBoxEdit_MinStatisVal.Properties.Items.AddRange(minVals.ToArray());

                this.colorSelectCombBox_BorderColor.Init(sysLibGuid, null, true);
                this.colorSelectCombBox_BorderColor.SelectColorNumber = chartInf.LineColor;

                if (this.chartType == ChartType.Pie)
                {
                    this.trackBarControl_3DAngle.Value = Convert.ToInt32(chartInf.PieTiltedAngle);
                    this.trackBarControl_3DThickness.Value = Convert.ToInt32(chartInf.ThickPersent);

                    this.trackBarControl_3DAngle.ToolTip = this.trackBarControl_3DAngle.Value.ToString();
                    this.trackBarControl_3DThickness.ToolTip = this.trackBarControl_3DThickness.Value.ToString();
                }

                this.trackBarControl_StartAngle.Value = (int)chartInf.StartAngle;
                // The stored ratio is a fraction and the bar shows a percent. For example, 0.35
                // becomes 35, and the tooltip shows 0.35.
                this.trackBarControl_InOutRadiusRatio.Value = (int)(chartInf.RingabPercent * 100);

                this.trackBarControl_StartAngle.ToolTip = this.trackBarControl_StartAngle.Value.ToString();
                this.trackBarControl_InOutRadiusRatio.ToolTip = chartInf.RingabPercent.ToString();

                // Cleared so that later user edits reach chartInf and raise UpDateView.
                isInit = false;
            }
        }

        //触发事件
        private void FireUpDateView()
        {
            if (UpDateView != null)
                UpDateView(this, EventArgs.Empty);
        }

        //内外部值切
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 puts the minimum resource string in front of the radius text; index 0 shows
            // the radius text alone.
            this.labelControl1.Text = (comboBoxEdit_TransFormType.SelectedIndex == 1 ?
                RalteTec.MapEditor.Plugin.Properties.Resources.String_Minimum : "") + RalteTec.MapEditor.Plugin.Properties.Resources.String_Radius;

            // The minimum statistic value can be edited only when index 1 is selected.
            this.panelControl2.Enabled = comboBoxEdit_TransFormType.SelectedIndex == 1;
            if (!isInit && chartInf != null)
            {
                // This is the inverse of the constructor mapping: index 0 stores 1 and index 1
                // stores 0.
                chartInf.PieSizeFixFlag = comboBoxEdit_TransFormType.SelectedIndex == 1 ? 0 : 1;
                FireUpDateView();
            }
        }
        //最小半径
        private void spinEdit1_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && chartInf != null)
            {
                chartInf.MinRadius = Convert.ToDouble( spinEdit_Radius.Value );
                FireUpDateView();
            }
        }

        private void ComboBoxEdit_MinStatisVal_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit && chartInf != null)
            {
                chartInf.MinAttSum = Convert.ToDouble(this.comboBoxEdit_MinStatisVal.EditValue);
                FireUpDateView();
            }
        }

        //边框颜色
        private void popupContainerEdit1_ColorChangedOnClick()
        {
            if (!isInit && chartInf != null)
            {
                chartInf.LineColor = this.colorSelectCombBox_BorderColor.SelectColorNumber;
                FireUpDateView();
            }
        }

        //起始角度
        private void trackBarControl3_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && chartInf != null)
            {
                chartInf.StartAngle = this.trackBarControl_StartAngle.Value;
                this.trackBarControl_StartAngle.ToolTip = trackBarControl_StartAngle.Value.ToString();
                FireUpDateView();
            }
        }

        //3d角度
        private void trackBarControl1_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && chartInf != null)
            {
                chartInf.PieTiltedAngle = this.trackBarControl_3DAngle.Value;
                this.trackBarControl_3DAngle.ToolTip = trackBarControl_3DAngle.Value.ToString();
                FireUpDateView();
            }
        }

        //3d厚度
        private void trackBarControl2_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && chartInf != null)
            {
                chartInf.ThickPersent = this.trackBarControl_3DThickness.Value;
                this.trackBarControl_3DThickness.ToolTip = trackBarControl_3DThickness.Value.ToString();
                FireUpDateView();
            }
        }

        private void trackBarControl4_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && chartInf != null)
            {
                // Converts the bar's 0 to 100 value back to a fraction. For example, 40 gives 0.4,
                // which is also shown as the tooltip.
                chartInf.RingabPercent = Convert.ToDouble( trackBarControl_InOutRadiusRatio.Value ) / 100;
                this.trackBarControl_InOutRadiusRatio.ToolTip = chartInf.RingabPercent.ToString();
                FireUpDateView();
            }
        }

        private void spinEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (!isInit && e.NewValue != null && e.NewValue.ToString() != "")
            {
                try
                {
                    var r =Convert.ToDouble(e.NewValue.ToString());
                    if ( r < 0)
                    {
                        e.Cancel = true;
                    }                    
                }
                catch
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
