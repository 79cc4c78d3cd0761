/*
 * Edits the line-chart settings held in a ChartThemeRepresentInfo through two spin edits, a combo
 * box, a color picker and a track bar. Each handler writes its editor's value straight into that
 * shared info object and then raises UpDateView. The constructor loads the editors from the info
 * while isInit is true, so the handlers ignore the change events caused by loading. The 3D width
 * panel is shown only for Cylinder3DVarying charts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// LinePropUserControl类
    /// 属性编辑控件
    /// </summary>
    public partial class LinePropUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        public event EventHandler UpDateView;
        private Guid symLibGuid;
        private ChartType chartType = ChartType.Histogram;
        private ChartThemeRepresentInfo chartInf;
        /// <summary>
        /// True only while the constructor copies values into the editors. Every handler checks it
        /// so that loading neither writes back nor raises UpDateView.
        /// </summary>
        private bool isInit = false;
        public LinePropUserControl(ChartType chartType, ChartThemeRepresentInfo info,
            List<double> maxVals,Guid sysGuid)
        {
            InitializeComponent();
            comboBoxEdit_MaxStatisticalValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.chartType = chartType;
            panelControl1.Visible = (this.chartType == ChartType.Cylinder3DVarying);
            // For any chart type except Cylinder3DVarying, height is kept to 1–100 and horizontal
            // space to 0.1–100.
            if (!panelControl1.Visible)
            {
                spinEdit_MaxHeight.Properties.MinValue = 1;
                spinEdit_MaxHeight.Properties.MaxValue = 100;
                spinEdit_HorizontalSpace.Properties.MinValue = 0.1m;
                spinEdit_HorizontalSpace.Properties.MaxValue = 100;
            }

            chartInf = info;
            symLibGuid = sysGuid;
            if (null != chartInf)
            {
                isInit = true;
                spinEdit_MaxHeight.Value = Convert.ToDecimal(chartInf.MaxLength);

                // The stored value is set before the suggested maximums are added as items, so it
                // shows even when it is not one of them.
                comboBoxEdit_MaxStatisticalValue.EditValue = chartInf.MaxAttSum;
                if (null != maxVals && maxVals.Count>0)
                {
                    comboBoxEdit_MaxStatisticalValue.Properties.Items.AddRange(maxVals.ToArray());
                }
                spinEdit_HorizontalSpace.Value = Convert.ToDecimal(chartInf.Width);
                colorSelectComboBox_Color.Init(symLibGuid, null, true);
                colorSelectComboBox_Color.SelectColorNumber = chartInf.LineColor;
                if (this.chartType == ChartType.Cylinder3DVarying)
                {
                    // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                    // value. For example, 12.5 becomes 12 and 13.5 becomes 14.
                    trackBarControl_3DWidth.Value = Convert.ToInt32(chartInf.ThickPersent);
                    trackBarControl_3DWidth.ToolTip = trackBarControl_3DWidth.Value.ToString();
                }
                isInit = false;
            }
        }

        /// <summary>
        /// The event is raised only when it has subscribers. If nobody is listening, nothing
        /// happens.
        /// </summary>
        private void FireUpDateView()
        {
            if (null != UpDateView)
            {
                UpDateView(this, EventArgs.Empty);
            }
        }

        private void spinEdit1_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && null != chartInf)
            {
                chartInf.MaxLength = Convert.ToDouble(spinEdit_MaxHeight.Value);
                FireUpDateView();   
            }
        }

        private void comboBoxEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit && null != chartInf)
            {
                chartInf.MaxAttSum = Convert.ToDouble(comboBoxEdit_MaxStatisticalValue.EditValue);
                FireUpDateView();   
            }
        }

        private void spinEdit2_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && null != chartInf)
            {
                chartInf.Width = Convert.ToDouble(spinEdit_HorizontalSpace.Value);
                FireUpDateView();   
            }
        }

        private void popupContainerEdit1_ColorChangedOnClick()
        {
            if (!isInit && null != chartInf)
            {
                chartInf.LineColor = colorSelectComboBox_Color.SelectColorNumber;
                FireUpDateView();    
            }
        }

        private void trackBarControl1_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && null != chartInf)
            {
                chartInf.ThickPersent = trackBarControl_3DWidth.Value;
                // Keeps the tooltip showing the current value, just as the constructor does after
                // loading.
                trackBarControl_3DWidth.ToolTip = trackBarControl_3DWidth.Value.ToString();
                FireUpDateView();   
            }
        }

    }
}
