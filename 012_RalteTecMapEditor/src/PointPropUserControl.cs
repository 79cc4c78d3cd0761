/*
 * Edits four display settings of a chart theme: point radius, maximum length, maximum statistical
 * sum and width. Each editor writes its value straight into the shared ChartThemeRepresentInfo and
 * then raises UpDateView so a listener can redraw. The constructor copies the info's current
 * values into the editors while isInit is set, so the change handlers those assignments trigger
 * neither write back nor raise the event. With null info, the editors keep their designer values
 * and every handler does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using RalteTec.GeoMap;
using DevExpress.XtraEditors.Mask;

namespace RalteTec.MapEditor
{
    public partial class PointPropUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region 属性字段
        private ChartType chartType = ChartType.ectPie;
        private Guid sysLibGuid;
        private ChartThemeRepresentInfo chartInf;
        private bool isInit;
        #endregion  

        #region 构造函数
        public PointPropUserControl(ChartType chartType,ChartThemeRepresentInfo info,List<double> maxVals,Guid sysLibGuid)
        {
            InitializeComponent();
            comboBoxEdit_MaxStatisticalValue.Properties.Mask.MaskType = MaskType.Numeric;
            this.sysLibGuid = sysLibGuid;
            this.chartType = chartType;
            this.chartInf = info;
            if (chartInf != null)
            {
                // Stays true until all four editors are loaded; cleared at the end so only later
                // user edits reach chartInf.
                isInit = true;
                this.spinEdit_PointRadius.Value = Convert.ToDecimal(chartInf.PlotRadius);
                this.spinEdit_MaxHeight.Value = Convert.ToDecimal(chartInf.MaxLength);
                this.comboBoxEdit_MaxStatisticalValue.EditValue = chartInf.MaxAttSum;
                if (maxVals != null && maxVals.Count > 0)
                {
                    // The supplied maximums become dropdown choices; a null or empty list leaves
                    // only typed entry.
                    this.comboBoxEdit_MaxStatisticalValue.Properties.Items.AddRange(maxVals.ToArray());
                }
                spinEdit_HorizontalSpace.Value = Convert.ToDecimal(chartInf.Width);
                isInit = false;
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// Carries no data, so subscribers must read the changed values from the shared info
        /// object.
        /// </summary>
        public event EventHandler UpDateView;

        /// <summary>
        /// 触发更新视图
        /// </summary>
        private void FireUpDateView()
        {
            if (this.UpDateView != null)
            {
                this.UpDateView.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion

        #region 界面事件
        /// <summary>
        /// Each handler copies one editor into exactly one chartInf field, then notifies.
        /// </summary>
        private void spinEdit3_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && chartInf != null)
            {
                chartInf.PlotRadius = Convert.ToDouble(this.spinEdit_PointRadius.Value);
                FireUpDateView();
            }
        }

        private void spinEdit1_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && chartInf != null)
            {
                chartInf.MaxLength = Convert.ToDouble(this.spinEdit_MaxHeight.Value);
                FireUpDateView(); 
            }
        }
        private void comboBoxEdit1_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit && chartInf != null)
            {
                chartInf.MaxAttSum = Convert.ToDouble(this.comboBoxEdit_MaxStatisticalValue.EditValue); 
                FireUpDateView();
            }
        }
        private void spinEdit2_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && chartInf != null)
            {
                chartInf.Width = Convert.ToDouble(this.spinEdit_HorizontalSpace.Value);
                FireUpDateView();
            }
        }
        #endregion
    }
}
