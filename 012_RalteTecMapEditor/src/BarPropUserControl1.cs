/*
 * Keeps a bar-chart theme's max length, width, bar spacing and 3D thickness percentage in step
 * with four editors. The constructor copies the values from the given info into the editors. Each
 * editor's change handler then writes its value back to that same object and raises UpDateView so
 * the owner can redraw. The isInit flag is up while the constructor fills the editors, so the
 * change events that filling fires neither write back nor notify.
 */
using System;
using DevExpress.XtraEditors;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 直方图属性设置面板
    /// </summary>
    public partial class BarPropUserControl1 : XtraUserControl
    {
        private ChartThemeRepresentInfo chartInf;
        private bool isInit;
        private ChartType chartType = ChartType.Bar;

        /// <summary>
        /// 参数改变后通知刷新视图
        /// </summary>
        public event EventHandler UpDateView;

        public BarPropUserControl1(ChartType chartType, ChartThemeRepresentInfo info, Guid sysLibGuid)
        {
            InitializeComponent();
            this.chartType = chartType;
            chartInf = info;
            if (chartInf != null)
            {
                isInit = true;
                spinEdit_MaxHeight.Value = Convert.ToDecimal(chartInf.MaxLength);
                spinEdit_width.Value = Convert.ToDecimal(chartInf.Width);
                spinEdit_Space.Value = Convert.ToDecimal(chartInf.BarSpace);
                // The track bar holds integers, so Convert.ToInt32 rounds ThickPersent to the
                // nearest whole number (ties go to even): 37.6 shows as 38, and 2.5 shows as 2.
                trackBarControl_3Dthick.Value = Convert.ToInt32(chartInf.ThickPersent);
                trackBarControl_3Dthick.ToolTip = trackBarControl_3Dthick.Value.ToString();
                isInit = false;
            }
        }

        private void FireUpDateView()
        {
            if (UpDateView != null)
            {
                UpDateView(this, EventArgs.Empty);
            }
        }

        //最大高度
        private void spinEdit_MaxHeight_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit && chartInf != null)
            {
                // With null info the editors still accept input, but edits are kept nowhere and no
                // refresh is raised; width and max height arrive buffered, spacing and thickness
                // on every change.
                chartInf.MaxLength = Convert.ToDouble(spinEdit_MaxHeight.Value);
                FireUpDateView();
            }
        }

        //宽度
        private void spinEdit_width_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit && chartInf != null)
            {
                chartInf.Width = Convert.ToDouble(spinEdit_width.Value);
                FireUpDateView();
            }
        }

        //间距
        private void spinEdit_Space_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit && chartInf != null)
            {
                chartInf.BarSpace = Convert.ToDouble(spinEdit_Space.Value);
                FireUpDateView();
            }
        }

        //立体厚度
        private void trackBarControl_3Dthick_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit && chartInf != null)
            {
                chartInf.ThickPersent = Convert.ToDouble(trackBarControl_3Dthick.Value);
                trackBarControl_3Dthick.ToolTip = trackBarControl_3Dthick.Value.ToString();
                FireUpDateView();
            }
        }
    }
}
