/*
 * Edits the chart display settings held in a ChartThemeRepresentInfo and raises UpDateView after
 * each accepted change so the host can redraw. The constructor fills every editor from the info
 * object while isInit is true, so the ValueChanged handlers neither write back nor fire during
 * loading. Each handler then copies one editor's value into the matching property of m_ChartInf
 * and calls FireUpDateView. The EditValueChanging handlers cancel negative or unparsable input
 * before an editor accepts it, and the Leave handler turns blank or bad text in the maximum-value
 * box into "0".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;
using RalteTec.GeoMap;
using DevExpress.XtraEditors.Controls;

namespace RalteTec.MapEditor
{
    public partial class BarPropUserControl : XtraUserControl
    {
        /// <summary>
        /// Default only; the constructor always overwrites it with the chartType argument.
        /// </summary>
        private ChartType m_ChartType = ChartType.tctBar;
        public event EventHandler UpDateView;
        /// <summary>
        /// maxVals only fills the drop-down list of the maximum-value box. When info is null, the
        /// editors keep their designer defaults and no handler ever writes anything.
        /// </summary>
        public BarPropUserControl(ChartType chartType, ChartThemeRepresentInfo info,List<double>maxVals, Guid sysLibGuid)
        {
            InitializeComponent();
            comboBoxEdit_MaxStatisVal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            m_ChartType = chartType;
            // The thickness slider and its label sit in panelControl1, so they show only for
            // tctPie and tctPsBar.
            panelControl1.Visible = m_ChartType == ChartType.tctPie ||
                                     m_ChartType == ChartType.tctPsBar;
            // The 0.1 to 100 ranges are set only for chart types without the panel. Pie and
            // tctPsBar keep the designer ranges.
            if(!panelControl1.Visible)
            {
                spinEdit_MaxHeight.Properties.MinValue = Convert.ToDecimal(0.1);
                spinEdit_MaxHeight.Properties.MaxValue = Convert.ToDecimal(100);
                spinEdit_width.Properties.MinValue = Convert.ToDecimal(0.1);
                spinEdit_width.Properties.MaxValue = Convert.ToDecimal(100);
                spinEdit_Space.Properties.MinValue = Convert.ToDecimal(0);
                spinEdit_Space.Properties.MaxValue = Convert.ToDecimal(100);
            }
            m_ChartInf = info;
            m_SysLibGuid = sysLibGuid;
            if (m_ChartInf != null)
            {
                // Set while loading, because assigning Value or EditValue below raises the change
                // handlers.
                isInit = true;
                
                spinEdit_MaxHeight.Value = Convert.ToDecimal(m_ChartInf.MaxLength);
                comboBoxEdit_MaxStatisVal.EditValue = m_ChartInf.MaxAttSum;
                if (maxVals != null && maxVals.Count > 0)
                {
                    comboBoxEdit_MaxStatisVal.Properties.Items.AddRange(maxVals.ToArray());
                }
                spinEdit_width.Value = Convert.ToDecimal(m_ChartInf.Width);
                popupContainerEdit_FrameClr.Init(m_SysLibGuid, null, true);
                popupContainerEdit_FrameClr.SelectColorNumber = m_ChartInf.LineColor;
                spinEdit_Space.Value = Convert.ToDecimal(m_ChartInf.BarSpace);
                if (m_ChartType == ChartType.tctPie ||
                     m_ChartType == ChartType.tctPsBar)
                {
                    // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                    // number, so 42.5 becomes 42 and 43.5 becomes 44.
                    trackBarControl_3Dthick.Value = Convert.ToInt32(m_ChartInf.ThickPersent);
                    trackBarControl_3Dthick.ToolTip = trackBarControl_3Dthick.Value.ToString();
                }
                isInit = false;
            }
        }

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        private void FireUpDateView()
        {
            if (UpDateView != null)
                UpDateView(this, EventArgs.Empty);
        }

        private void spinEdit_MaxHeight_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && m_ChartInf != null)
            {
                m_ChartInf.MaxLength = Convert.ToDouble(spinEdit_MaxHeight.Value);
                FireUpDateView();
            }
        }

        /// <summary>
        /// A negative number keeps the previous MaxAttSum. A value that cannot be converted sets it
        /// to 0. The view is refreshed in either case.
        /// </summary>
        private void comboBoxEdit_MaxStatisVal_EditValueChanged(object sender, EventArgs e)
        {
            if (!isInit && m_ChartInf != null)
            {
                try
                {
                    double maxval = Convert.ToDouble(comboBoxEdit_MaxStatisVal.EditValue);
                    if (maxval >= 0)
                    {
                        m_ChartInf.MaxAttSum = maxval;
                    }
                }
                catch (Exception)
                {
                    m_ChartInf.MaxAttSum = 0;
                }
                FireUpDateView();
            }
        }

        private void spinEdit_width_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && m_ChartInf != null)
            {
                m_ChartInf.Width = Convert.ToDouble(spinEdit_width.Value);
                FireUpDateView();
            }
        }

        private void popupContainerEdit_FrameClr_ColorChangedOnClick()
        {
            if (!isInit && m_ChartInf != null)
            {
                m_ChartInf.LineColor = popupContainerEdit_FrameClr.SelectColorNumber;
                FireUpDateView();
            }
        }

        private void spinEdit_Space_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && m_ChartInf != null)
            {
                m_ChartInf.BarSpace = Convert.ToDouble(spinEdit_Space.Value);
                FireUpDateView();
            }
        }

        /// <summary>
        /// The tooltip is rewritten so it keeps showing the current slider value.
        /// </summary>
        private void trackBarControl_3Dthick_ValueChanged(object sender, EventArgs e)
        {
            if (!isInit && m_ChartInf != null)
            {
                m_ChartInf.ThickPersent = Convert.ToDouble(trackBarControl_3Dthick.Value);
                trackBarControl_3Dthick.ToolTip = trackBarControl_3Dthick.Value.ToString();
                FireUpDateView();
            }
        }
        private Guid m_SysLibGuid;

        /// <summary>
        /// Changed in place, so anyone holding the same object sees each edit before UpDateView is
        /// raised.
        /// </summary>
        private ChartThemeRepresentInfo m_ChartInf = null;
        /// <summary>
        /// True only inside the constructor's loading block. Every change handler checks it and
        /// skips writing to m_ChartInf while it is set.
        /// </summary>
        private bool isInit = false;

        /// <summary>
        /// Null or empty text is let through, so the box can be cleared. "-5" and "abc" are both
        /// cancelled.
        /// </summary>
        private void comboBoxEdit_MaxStatisVal_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                if (e.NewValue.ToString() != "")
                {
                    try
                    {
                        double maxval = Convert.ToDouble(e.NewValue.ToString());
                        if (maxval < 0)
                        {
                            ((CancelEventArgs)e).Cancel = true;
                        } 
                    }
                    catch
                    {
                        ((CancelEventArgs)e).Cancel = true;
                    }
                }                
            }
        }        

        /// <summary>
        /// Normalises the text when focus leaves. Empty or unparsable text becomes "0". "12.5" is
        /// stored as the double 12.5 in EditValue, which raises EditValueChanged. A negative number
        /// is left as typed.
        /// </summary>
        private void comboBoxEdit_MaxStatisVal_Leave(object sender, EventArgs e)
        {
            var comboBoxEdit = sender as ComboBoxEdit;
            if (comboBoxEdit.Text != "")
            {
                try
                {
                    double maxval = Convert.ToDouble(comboBoxEdit.Text);
                    if (maxval >= 0)
                    {
                        comboBoxEdit.EditValue = maxval;
                    }
                }
                catch
                {
                    comboBoxEdit.Text = 0.ToString();
                }
            }
            else
            {
                comboBoxEdit.Text = 0.ToString();
            }
        }

        /// <summary>
        /// Also attached to spinEdit_width in the designer. Same rules as the maximum-value box:
        /// null or empty passes, while negative or unparsable values are cancelled.
        /// </summary>
        private void spinEdit_MaxHeight_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                if (e.NewValue.ToString() != "")
                {
                    try
                    {
                        double maxval = Convert.ToDouble(e.NewValue.ToString());
                        if (maxval < 0)
                        {
                            ((CancelEventArgs)e).Cancel = true;
                        }
                    }
                    catch
                    {
                        ((CancelEventArgs)e).Cancel = true;
                    }
                }
            }
        }

    }
}
