/*
 * Shows an X/Y coordinate pair in two text editors as a fixed dialog and hands the edited values
 * back to the caller. Each constructor stores the incoming pair as a fallback and fills the
 * editors with the change handler detached. It then reattaches the handler, so that from then on
 * any non-empty entry that does not convert to a double is refused. Enter or OK ends the dialog
 * with OK, and Esc or Cancel ends it with Cancel. The caller then reads X and Y, which reparse the
 * editor text and fall back to the stored pair when parsing fails.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GISControl;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// InputLocationForm 的摘要说明。
    /// </summary>
    public class InputLocationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// X
        /// </summary>
        private double x;
        /// <summary>
        /// Y
        /// </summary>
        private double y;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// textEdit_X
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_X;
        /// <summary>
        /// label1
        /// </summary>
        private DevExpress.XtraEditors.LabelControl label1;
        /// <summary>
        /// label2
        /// </summary>
        private DevExpress.XtraEditors.LabelControl label2;
        /// <summary>
        /// textEdit_Y
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_Y;
        /// <summary>
        /// simpleButtonOK
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        /// <summary>
        /// simpleButtonCancel
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        /// <summary>
        /// 构造
        /// </summary>
        public InputLocationForm(double x, double y)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // The stored pair is what X and Y return when the editor text cannot be parsed, for
            // example after the user clears a box.
            this.x = x;
            this.y = y;

            // InitializeComponent has already subscribed the handler, so removing it first keeps
            // the initial value from going through the check. Adding it back afterwards leaves
            // exactly one subscription, so each edit is checked once rather than twice.
            this.textEdit_X.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(textEdit_EditValueChanging);
            this.textEdit_X.EditValue = x;
            this.textEdit_X.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(textEdit_EditValueChanging);
            this.textEdit_Y.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(textEdit_EditValueChanging);
            this.textEdit_Y.EditValue = y;
            this.textEdit_Y.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(textEdit_EditValueChanging);
        }
        /// <summary>
        /// 构造
        /// </summary>
        public InputLocationForm(string str, double x, double y)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Works like the other constructor, but also puts str in the dialog caption.
            this.Text = str;

            this.x = x;
            this.y = y;

            this.textEdit_X.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(textEdit_EditValueChanging);
            this.textEdit_X.EditValue = x;
            this.textEdit_X.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(textEdit_EditValueChanging);
            this.textEdit_Y.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(textEdit_EditValueChanging);
            this.textEdit_Y.EditValue = y;
            this.textEdit_Y.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(textEdit_EditValueChanging);
        }
        /// <summary>
        /// X
        /// </summary>
        public double X
        {
            get
            {
                double ret = x;
                try
                {
                    ret = System.Convert.ToDouble(this.textEdit_X.Text);
                }
                catch
                {
                }
                return ret;
            }
        }
        /// <summary>
        /// Y
        /// </summary>
        public double Y
        {
            get
            {
                // Same fallback rule as X. Empty or unparsable text in the Y box yields the y
                // passed to the constructor.
                double ret = y;
                try
                {
                    ret = System.Convert.ToDouble(this.textEdit_Y.Text);
                }
                catch
                {
                }
                return ret;
            }
        }
        /// <summary>
        /// InputLocation_KeyPress
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void InputLocation_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //响应回车键
            if (e.KeyChar == 13)
            {
                // KeyPreview is set, so the form sees the key before the focused editor does.
                // Marking it handled keeps the editor from also acting on it. Key code 13 is
                // Enter.
                e.Handled = true;
                DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            //响应Esc键
            if (e.KeyChar == 27)//27=Esc的键值
            {
                // Esc closes with Cancel, so a caller checking for OK ignores anything typed.
                e.Handled = true;
                DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
        }
        /// <summary>
        /// textEdit_EditValueChanging
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void textEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit editObj = sender as DevExpress.XtraEditors.TextEdit;
            try
            {
                // Check the value being entered; an empty box stays allowed as before.
                if (e.NewValue == null || e.NewValue.ToString().Length == 0)
                {
                    return;
                }
                // The conversion runs only for its exception, and the result is discarded. "12.5"
                // passes, while "12a" throws and lands in the catch. An empty or null value
                // returned earlier, so the box may be cleared.
                System.Convert.ToDouble(e.NewValue);
            }
            catch
            {
                // Cancelling the change makes the editor keep its previous value, so the rejected
                // keystroke does not appear.
                e.Cancel = true;
                return;
            }
        }
        /// <summary>
        /// 确定键事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void simpleButtonOK_Click(object sender, System.EventArgs e)
        {
            // On a form shown modally, assigning DialogResult closes it, so no explicit Close is
            // needed here.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 取消键事件。
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void simpleButtonCancel_Click(object sender, System.EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, and the form uses it as its
            // CancelButton.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::RalteTec.MapEditor.InputLocationForm));
            this.textEdit_X = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Y = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEdit_X
            // 
            resources.ApplyResources(this.textEdit_X, "textEdit_X");
            this.textEdit_X.Name = "textEdit_X";
            this.textEdit_X.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_X.Properties.Mask.MaskType")));
            this.textEdit_X.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_EditValueChanging);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textEdit_Y
            // 
            resources.ApplyResources(this.textEdit_Y, "textEdit_Y");
            this.textEdit_Y.Name = "textEdit_Y";
            this.textEdit_Y.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Y.Properties.Mask.MaskType")));
            this.textEdit_Y.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_EditValueChanging);
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // InputLocationForm
            // 
            this.AcceptButton = this.simpleButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textEdit_Y);
            this.Controls.Add(this.textEdit_X);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputLocationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputLocation_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_X.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Y.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
