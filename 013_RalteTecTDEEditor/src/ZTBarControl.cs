/*
 * Keeps one numeric value, its Min..Max range and a caption in step across a text box, a zoom
 * trackbar and three labels, and reports changes through ValueChanged. Text typed into the box is
 * converted to a double and mapped onto the trackbar's integer range. Moving the trackbar maps its
 * position back into Min..Max and writes it to the box. The shared isUpdating flag makes each
 * handler ignore the change events caused by the other's writes. Resizing recentres the caption
 * and box and keeps the max label on the right edge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RalteTec.TDEEditor.Plugin.Properties;


namespace RalteTec.TDEEditor
{
    internal class ZTBarControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 类构造函数。
        /// </summary>
        public ZTBarControl()
        {
            InitializeComponent();
        }

        #region auto generated code
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the child controls go through the base
            // Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZTBarControl));
            this.textEdit_Value = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Max = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Caption = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Min = new DevExpress.XtraEditors.LabelControl();
            this.zoomTrackBarControl = new DevExpress.XtraEditors.ZoomTrackBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Value.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit_Value
            // 
            resources.ApplyResources(this.textEdit_Value, "textEdit_Value");
            this.textEdit_Value.Name = "textEdit_Value";
            this.textEdit_Value.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Value.Properties.Mask.MaskType")));
            this.textEdit_Value.EditValueChanged += new System.EventHandler(textEdit_Value_EditValueChanged);
            // 
            // labelControl_Max
            // 
            resources.ApplyResources(this.labelControl_Max, "labelControl_Max");
            this.labelControl_Max.Name = "labelControl_Max";
            this.labelControl_Max.SizeChanged += new System.EventHandler(this.labelControl_Max_SizeChanged);
            // 
            // labelControl_Caption
            // 
            resources.ApplyResources(this.labelControl_Caption, "labelControl_Caption");
            this.labelControl_Caption.Name = "labelControl_Caption";
            // 
            // labelControl_Min
            // 
            resources.ApplyResources(this.labelControl_Min, "labelControl_Min");
            this.labelControl_Min.Name = "labelControl_Min";
            // 
            // zoomTrackBarControl
            // 
            resources.ApplyResources(this.zoomTrackBarControl, "zoomTrackBarControl");
            this.zoomTrackBarControl.Name = "zoomTrackBarControl";
            this.zoomTrackBarControl.Properties.AutoSize = false;
            this.zoomTrackBarControl.Properties.Maximum = 100;
            this.zoomTrackBarControl.Properties.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
            this.zoomTrackBarControl.EditValueChanged += new System.EventHandler(this.zoomTrackBarControl_EditValueChanged);
            // 
            // ZTBarControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zoomTrackBarControl);
            this.Controls.Add(this.textEdit_Value);
            this.Controls.Add(this.labelControl_Max);
            this.Controls.Add(this.labelControl_Caption);
            this.Controls.Add(this.labelControl_Min);
            this.Name = "ZTBarControl";
            this.SizeChanged += new System.EventHandler(this.ZTBarControl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Value.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        internal TextEdit textEdit_Value;
        private LabelControl labelControl_Max;
        private LabelControl labelControl_Caption;
        private LabelControl labelControl_Min;
        private ZoomTrackBarControl zoomTrackBarControl;
        #endregion
        #region event
        /// <summary>
        /// ZTBar值发生变化后发生
        /// </summary>
        internal event EventHandler ValueChanged;
        #endregion
        #region members
        private double max = 100.0;
        private double value = 50.0;

        /// <summary>
        /// Set while one control is being written from the other, so the change events this causes
        /// are ignored instead of bouncing back.
        /// </summary>
        private bool isUpdating = false;
        private double min = 0.0;
        private string caption = Resources.String_Name;
        #endregion
        #region propertys
        /// <summary>
        /// 最小值属性
        /// </summary>
        public double Min
        {
            get { return min; }
            set
            {
                min = value;
                this.labelControl_Min.Text = min.ToString();
                // The previous flag is restored, not cleared, so a Min set during another update
                // keeps the guard closed; the trackbar move made here raises no ValueChanged.
                bool wasUpdating = isUpdating;
                isUpdating = true;
                CalcZTBarValue();
                isUpdating = wasUpdating;
            }
        }

        /// <summary>
        /// 最大值属性
        /// </summary>
        public double Max
        {
            get { return max; }
            set
            {
                max = value;
                this.labelControl_Max.Text = max.ToString();
                bool wasUpdating = isUpdating;
                isUpdating = true;
                CalcZTBarValue();
                isUpdating = wasUpdating;
                // The new text can change the label's width, so it is pinned to the right edge
                // again.
                OnMaxResize();
            }
        }
        /// <summary>
        /// 当前值属性
        /// </summary>
        public double Value
        {
            get { return value; }
            set
            {
                this.value = value;
                // Unless an update is already running, this write reaches OnEditValueChanged,
                // which moves the trackbar and raises ValueChanged.
                this.textEdit_Value.EditValue = this.value;
            }
        }

        /// <summary>
        /// 标题属性
        /// </summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                this.labelControl_Caption.Text = this.caption;
                OnResize();
            }
        }
        #endregion

        #region ui event

        private void ZTBarControl_SizeChanged(object sender, EventArgs e)
        {
            OnResize();
            OnMaxResize();
        }

        private void zoomTrackBarControl_EditValueChanged(object sender, EventArgs e)
        {
            if (!isUpdating)
            {
                isUpdating = true;
                // Example with Min 0, Max 200 and a trackbar scale of 0..100: position 25 gives 0
                // + 200 * 25 / 100 = 50.
                double db = this.Min + (this.Max - this.Min) * (double)((this.zoomTrackBarControl.Value - this.zoomTrackBarControl.Properties.Minimum)) / ((double)(this.zoomTrackBarControl.Properties.Maximum - this.zoomTrackBarControl.Properties.Minimum));
                this.value = db;
                this.textEdit_Value.EditValue = value;
                isUpdating = false;
                // Raised after the flag is cleared, so a listener that sets Value again is handled
                // normally.
                PostValueChanged();
            }
        }

        private void textEdit_Value_EditValueChanged(object sender, EventArgs e)
        {
            OnEditValueChanged();
        }

        private void labelControl_Max_SizeChanged(object sender, EventArgs e)
        {
            OnMaxResize();
        }
        #endregion
        #region functions
        /// <summary>
        /// 居中排列标题与数值输入框
        /// </summary>
        private void OnResize()
        {
            // Centres caption, a 6 px gap and the box as one group. Example: Width 300, caption
            // 60, box 80 gives left (300 - 60 - 80 - 6) / 2 = 77 and the box at 137 + 6 = 143.
            int left = (this.Width - this.labelControl_Caption.Width - this.textEdit_Value.Width - 6) / 2;
            this.labelControl_Caption.Left = left;
            this.textEdit_Value.Left = this.labelControl_Caption.Right + 6;
        }

        private void OnMaxResize()
        {
            // Keeps a 6 px margin between the max label and the control's right edge.
            this.labelControl_Max.Left = this.Width - 6 - this.labelControl_Max.Width;
        }

        /// <summary>
        /// 属性文本值改变后
        /// </summary>
        private void OnEditValueChanged()
        {
            if (!isUpdating)
            {
                isUpdating = true;
                try
                {
                    // If the text cannot be converted, the previous value is kept and the trackbar
                    // is still placed from it.
                    this.value = Convert.ToDouble(this.textEdit_Value.EditValue);
                }
                catch
                {
                }
                CalcZTBarValue();
                isUpdating = false;
                PostValueChanged();
            }
        }

        /// <summary>
        /// 触发ValueChanged事件
        /// </summary>
        private void PostValueChanged()
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 计算条形滚动条的 Value 值
        /// </summary>
        private void CalcZTBarValue()
        {
            // Maps value into the trackbar scale, cutting off the fraction. Example: Min 0, Max
            // 200, value 50, scale 0..100 gives 0 + (int)(50 / 200 * 100) = 25.
            this.zoomTrackBarControl.Value = this.zoomTrackBarControl.Properties.Minimum + (int)(((double)(this.value - this.min)) / ((double)(this.max - this.min)) * ((double)(this.zoomTrackBarControl.Properties.Maximum - this.zoomTrackBarControl.Properties.Minimum)));
        }
        #endregion
    }
}
