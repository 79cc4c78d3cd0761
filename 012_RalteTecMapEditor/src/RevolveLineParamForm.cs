/*
 * A modal dialog that collects a rotation angle and a rotation centre point for rotating a line.
 * The angle is kept in a static field, so each new dialog starts from the angle held when the
 * previous one closed. The constructor seeds the spin editor from that field and fills the two
 * coordinate editors from the given point. Enter, Escape, OK and Cancel all end the dialog by
 * setting DialogResult, and the closing handler then copies the spin editor value back into the
 * shared angle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 旋转线对象值对话框
    /// </summary>
    public class RevolveLineParamForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private SpinEdit spinEdit1;
        private LabelControl labelControl1;
        private GroupControl groupControl1;
        private TextEdit yEdit;
        private TextEdit xEdit;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private SimpleButton OKButton;
        private SimpleButton cancelButton;
        /// <summary>
        /// Shared by every instance of the dialog; it starts at 30 until a dialog closes or Angle
        /// is set.
        /// </summary>
        private static double m_Angle = 30;
        /// <summary>
        /// 使用Dispose资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RevolveLineParamForm));
            spinEdit1 = new SpinEdit();
            labelControl1 = new LabelControl();
            OKButton = new SimpleButton();
            cancelButton = new SimpleButton();
            labelControl2 = new LabelControl();
            xEdit = new TextEdit();
            yEdit = new TextEdit();
            labelControl3 = new LabelControl();
            groupControl1 = new GroupControl();
            ((ISupportInitialize)spinEdit1.Properties).BeginInit();
            ((ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((ISupportInitialize)yEdit.Properties).BeginInit();
            ((ISupportInitialize)xEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // spinEdit1
            // 
            resources.ApplyResources(spinEdit1, "spinEdit1");
            spinEdit1.Name = "spinEdit1";
            spinEdit1.Properties.Appearance.Options.UseTextOptions = true;
            spinEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            spinEdit1.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            spinEdit1.KeyPress += new KeyPressEventHandler(spinEdit1_KeyPress);
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // OKButton
            // 
            resources.ApplyResources(OKButton, "OKButton");
            OKButton.Name = "OKButton";
            OKButton.Click += new EventHandler(OKButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(cancelButton, "cancelButton");
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Click += new EventHandler(cancelButton_Click);
            // 
            // labelControl2
            // 
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // xEdit
            // 
            resources.ApplyResources(xEdit, "xEdit");
            xEdit.Name = "xEdit";
            xEdit.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("xEdit.Properties.Mask.MaskType");
            // 
            // yEdit
            // 
            resources.ApplyResources(yEdit, "yEdit");
            yEdit.Name = "yEdit";
            yEdit.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("yEdit.Properties.Mask.MaskType");
            // 
            // labelControl3
            // 
            resources.ApplyResources(labelControl3, "labelControl3");
            labelControl3.Name = "labelControl3";
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(yEdit);
            groupControl1.Controls.Add(xEdit);
            groupControl1.Controls.Add(labelControl3);
            groupControl1.Controls.Add(labelControl2);
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Name = "groupControl1";
            // 
            // RevolveLineParamForm
            // 
            AcceptButton = OKButton;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            Controls.Add(cancelButton);
            Controls.Add(OKButton);
            Controls.Add(groupControl1);
            Controls.Add(labelControl1);
            Controls.Add(spinEdit1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RevolveLineParamForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += new FormClosingEventHandler(RevolveLineParamForm_FormClosing);
            KeyPress += new KeyPressEventHandler(RevolveLineParamForm_KeyPress);
            ((ISupportInitialize)spinEdit1.Properties).EndInit();
            ((ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ((ISupportInitialize)yEdit.Properties).EndInit();
            ((ISupportInitialize)xEdit.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        /// <summary>
        /// 旋转角度
        /// </summary>
        public double Angle
        {
            get
            {
                return m_Angle;
            }
            set
            {
                m_Angle = value;
                // Keeps the spin editor in step with the stored angle. Convert.ToDecimal throws
                // for NaN, infinity or values outside the decimal range.
                this.spinEdit1.Value = Convert.ToDecimal(value);
            }
        }
        /// <summary>
        /// 获取旋转中心坐标
        /// </summary>
        public Dot Center
        {
            get
            {
                return new Dot(Convert.ToDouble(xEdit.Text), Convert.ToDouble(yEdit.Text));
            }
        }
        /// <summary>
        /// 构造RevolveLineParamForm窗口
        /// </summary>
        /// <param name="dot">当前点位</param>
        public RevolveLineParamForm(Dot dot)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Shows the angle left by the previous dialog, or 30 on first use.
            this.spinEdit1.Value = Convert.ToDecimal(m_Angle);
            this.xEdit.EditValue = dot.X;
            this.yEdit.EditValue = dot.Y;
        }
        private void RevolveLineParamForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            ProcessForm(e);
        }
        /// <summary>
        /// 对Spinedit控件的按键事件进行处理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spinEdit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            ProcessForm(e);
        }
        /// <summary>
        /// 对窗口的按键事件进行处理。
        /// </summary>
        /// <param name="e">按键事件参值</param>
        /// <remarks>回车设置选择值，并关闭窗口</remarks>
        private void ProcessForm(KeyPressEventArgs e)
        {
            // Character 13 is Enter and 27 is Escape. Setting DialogResult on a modal form closes
            // it, which raises FormClosing.
            if (e.KeyChar == 13)
            {
                m_Angle = Convert.ToDouble(spinEdit1.Value);
                this.DialogResult = DialogResult.OK;
                return;
            }
            else if (e.KeyChar == 27)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }
        /// <summary>
        /// 窗口关闭事件处理
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void RevolveLineParamForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, Cancel included, so an angle typed before cancelling still
            // becomes the default for the next dialog.
            m_Angle = Convert.ToDouble(spinEdit1.Value);
        }
        /// <summary>
        /// OK按钮单击事件处理方法
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void OKButton_Click(object sender, EventArgs e)
        {
            // Closing this way also passes through FormClosing, which is where the angle is
            // stored.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Cancel按钮单击事件处理方法
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
