/*
 * Modal DevExpress dialog that asks for a double-line distance and whether a middle line is
 * wanted. The caller passes the starting distance, shows the dialog, then reads Distance and
 * EnableMiddleLine. The distance box refuses edits that do not parse as a number or are negative,
 * but it allows an empty box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 双线距离设置对话框
    /// </summary>
    class SetDBlineDlg : XtraForm
    {
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;
        private LabelControl labelControl1;
        private TextEdit textEdit_Distance;
        private DevExpress.XtraEditors.CheckEdit checkEdit_MiddleLine;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetDBlineDlg));
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Distance = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_MiddleLine = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Distance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MiddleLine.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // textEdit_Distance
            // 
            resources.ApplyResources(this.textEdit_Distance, "textEdit_Distance");
            this.textEdit_Distance.Name = "textEdit_Distance";
            this.textEdit_Distance.Properties.AccessibleDescription = resources.GetString("textEdit_Distance.Properties.AccessibleDescription");
            this.textEdit_Distance.Properties.AccessibleName = resources.GetString("textEdit_Distance.Properties.AccessibleName");
            this.textEdit_Distance.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_Distance.Properties.AutoHeight")));
            this.textEdit_Distance.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_Distance.Properties.Mask.AutoComplete")));
            this.textEdit_Distance.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_Distance.Properties.Mask.BeepOnError")));
            this.textEdit_Distance.Properties.Mask.EditMask = resources.GetString("textEdit_Distance.Properties.Mask.EditMask");
            this.textEdit_Distance.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_Distance.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_Distance.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Distance.Properties.Mask.MaskType")));
            this.textEdit_Distance.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_Distance.Properties.Mask.PlaceHolder")));
            this.textEdit_Distance.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_Distance.Properties.Mask.SaveLiteral")));
            this.textEdit_Distance.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_Distance.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_Distance.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_Distance.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_Distance.Properties.NullValuePrompt = resources.GetString("textEdit_Distance.Properties.NullValuePrompt");
            this.textEdit_Distance.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_Distance.Properties.NullValuePromptShowForEmptyValue")));
            this.textEdit_Distance.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Distance_EditValueChanging);
            // 
            // checkEdit_MiddleLine
            // 
            resources.ApplyResources(this.checkEdit_MiddleLine, "checkEdit_MiddleLine");
            this.checkEdit_MiddleLine.Name = "checkEdit_MiddleLine";
            this.checkEdit_MiddleLine.Properties.AccessibleDescription = resources.GetString("checkEdit_MiddleLine.Properties.AccessibleDescription");
            this.checkEdit_MiddleLine.Properties.AccessibleName = resources.GetString("checkEdit_MiddleLine.Properties.AccessibleName");
            this.checkEdit_MiddleLine.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_MiddleLine.Properties.AutoHeight")));
            this.checkEdit_MiddleLine.Properties.AutoWidth = true;
            this.checkEdit_MiddleLine.Properties.Caption = resources.GetString("checkEdit_MiddleLine.Properties.Caption");
            this.checkEdit_MiddleLine.Properties.DisplayValueChecked = resources.GetString("checkEdit_MiddleLine.Properties.DisplayValueChecked");
            this.checkEdit_MiddleLine.Properties.DisplayValueGrayed = resources.GetString("checkEdit_MiddleLine.Properties.DisplayValueGrayed");
            this.checkEdit_MiddleLine.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_MiddleLine.Properties.DisplayValueUnchecked");
            // 
            // SetDBlineDlg
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.checkEdit_MiddleLine);
            this.Controls.Add(this.textEdit_Distance);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetDBlineDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Distance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_MiddleLine.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public SetDBlineDlg(double toler)
        {
            //
            // Windows Form Designer 支持所必需的
            //
            InitializeComponent();
            this.textEdit_Distance.EditValue = toler;
        }

        public double Distance
        {
            get
            {
                double dis = 4.0;
                try
                {
                    dis = Convert.ToDouble(this.textEdit_Distance.Text);
                }
                catch
                {

                }
                return dis;
            }
        }

        public bool EnableMiddleLine
        {
            get
            {
                return this.checkEdit_MiddleLine.Checked;
            }
        }

        #region 人工代码
        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButton_Cancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void textEdit_Distance_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Cancelling the change keeps the previous text: unparsable input is refused, and so
            // is a negative value such as -1. Null or empty input is accepted.
            if (e.NewValue != null)
            {
                string str = e.NewValue.ToString();
                if (!String.IsNullOrEmpty(str))
                {
                    double dValue = 0;
                    try
                    {
                        dValue = Convert.ToDouble(str);
                    }
                    catch
                    {
                        e.Cancel = true;
                    }

                    // After a failed parse, dValue stays 0, so this check does not cancel a second
                    // time for the same input.
                    if (dValue < 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion
    }
}
