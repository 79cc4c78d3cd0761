/*
 * Edits the pie-chart settings of a ChartThemeRepresentInfo: radius mode, minimum radius, minimum
 * statistic value and 3D thickness. The constructor copies the info's values into the controls
 * while isInit is true, so the change handlers fired by those assignments leave the info alone.
 * Afterwards each handler writes its control's value back into the same info object and raises
 * UpDateView so a subscriber can redraw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 饼图属性界面
    /// </summary>
    public partial class Pie3DPropUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        private ChartType chartType = ChartType.ctBar;
        private Guid sysLibGuid;
        /// <summary>
        /// Shared with the caller and changed in place by the handlers. When it is null the
        /// controls keep their designer values and no handler writes anything.
        /// </summary>
        private ChartThemeRepresentInfo chartInf;
        /// <summary>
        /// True only while the constructor loads values. Every handler that writes to chartInf
        /// checks it first.
        /// </summary>
        private bool isInit;
        /// <summary>
        /// 初始化
        /// </summary>
        public Pie3DPropUserControl(ChartType chartType, ChartThemeRepresentInfo info, List<double> minVals, Guid sysLibGuid)
        {
            InitializeComponent();
            this.comboBoxEdit_MinStatisVal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.chartType = chartType;
            spinEdit_Radius.Properties.MinValue = Convert.ToDecimal(0.000001);
            spinEdit_Radius.Properties.MaxValue = Convert.ToDecimal(100);
            this.chartInf = info;
            this.sysLibGuid = sysLibGuid;
            if (this.chartInf != null)
            {
                this.isInit = true;
                // Flag 1 maps to index 0 and any other flag to index 1. Setting the index here
                // already runs the selection handler, which updates the label and panel but skips
                // the write-back because isInit is true.
                this.comboBoxEdit_TransFormType.SelectedIndex = chartInf.PieSizeFixFlag == 1 ? 0 : 1;//根据记录的数值，显示当前半径计算方式
                this.spinEdit_Radius.Value = Convert.ToDecimal(this.chartInf.MinRadius);
                this.comboBoxEdit_MinStatisVal.EditValue = this.chartInf.MinAttSum;
                // A null or empty list adds no suggestions, and only a typed numeric value can
                // then be entered.
                if (minVals != null && minVals.Count > 0)
                {
                    this.comboBoxEdit_MinStatisVal.Properties.Items.AddRange(minVals.ToArray());
                }
                // If the thickness is stored as a fraction, Convert.ToInt32 rounds it to the
                // nearest integer with halves going to the even number, so 2.5 shows as 2.
                this.trackBarControl_3DThickness.Value = Convert.ToInt32(this.chartInf.ThickPersent);
                this.trackBarControl_3DThickness.ToolTip = this.trackBarControl_3DThickness.Value.ToString();
                isInit = false;
            }
        }

        private EventHandler upDateViewHandler;//委托
        public event EventHandler UpDateView//定义事件
        {
            // Add and remove swap the delegate with Interlocked.CompareExchange and retry when
            // another thread replaced it between the read and the swap, so concurrent
            // subscriptions are not lost.
            add//增加事件的方法
            {
                EventHandler eventHandler = upDateViewHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref upDateViewHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            remove//移除事件中的方法
            {
                EventHandler eventHandler = upDateViewHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref upDateViewHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }
        /// <summary>
        /// 触发事件响应
        /// </summary>
        private void FireUpDateView()
        {
            // Raises the event with this control as sender and EventArgs.Empty. Nothing happens
            // when there are no subscribers.
            if (upDateViewHandler != null)
            {
                upDateViewHandler(this, EventArgs.Empty);
            }
        }
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 prefixes the radius label with the minimum text and enables the
            // minimum-statistic panel, while index 0 shows the plain label and disables the panel.
            // On write-back index 0 stores flag 1 and index 1 stores flag 0, so a loaded flag of 2
            // becomes 0 once the user changes the selection.
            this.labelControl1.Text = (this.comboBoxEdit_TransFormType.SelectedIndex == 1 ? RalteTec.MapEditor.Plugin.Properties.Resources.String_Minimum : "") + RalteTec.MapEditor.Plugin.Properties.Resources.String_Radius;
            this.panelControl1.Enabled = this.comboBoxEdit_TransFormType.SelectedIndex == 1;
            if (!this.isInit && this.chartInf != null)
            {
                this.chartInf.PieSizeFixFlag = this.comboBoxEdit_TransFormType.SelectedIndex == 0 ? 1 : 0;
                this.FireUpDateView();
            }
        }
        private void spinEdit1_ValueChanged(object sender, EventArgs e)
        {
            if (!this.isInit && this.chartInf != null)
            {
                this.chartInf.MinRadius = Convert.ToDouble(this.spinEdit_Radius.Value);
                this.FireUpDateView();
            }
        }
        private void ComboBoxEdit_MinStatisVal_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.isInit && this.chartInf != null)
            {
                this.chartInf.MinAttSum = Convert.ToDouble(this.comboBoxEdit_MinStatisVal.EditValue);
                this.FireUpDateView();
            }
        }
        private void trackBarControl2_ValueChanged(object sender, EventArgs e)
        {
            if (!this.isInit && this.chartInf != null)
            {
                this.chartInf.ThickPersent = this.trackBarControl_3DThickness.Value;
                this.trackBarControl_3DThickness.ToolTip = this.trackBarControl_3DThickness.Value.ToString();
                this.FireUpDateView();
            }
        }

        private void spinEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Rejects negative or non-numeric text before it reaches Value, and cancelling keeps
            // the previous value. The text is parsed with the current culture, and the check is
            // skipped while loading.
            if (!this.isInit && e.NewValue != null && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                try
                {
                    double newVal = Convert.ToDouble(e.NewValue.ToString());
                    if(newVal<0)//小于阀值，显示前一次的值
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
