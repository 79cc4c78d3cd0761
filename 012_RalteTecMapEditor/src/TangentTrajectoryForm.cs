/*
 * A modal dialog that asks for an arc radius, an offset angle and an offset direction chosen from
 * four resource-loaded options. The radius box is filtered as the user types, rejecting text that
 * is not a number or is negative. OK checks that the radius is above zero and the angle parses,
 * and only then closes with DialogResult.OK. Callers should read Radius, OffAngle and OffDir after
 * that result, since the getters parse the text without checking it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoMap;
using DevExpress.XtraEditors.Controls;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// TangentTrajectory 的摘要说明。
    /// </summary>
    public class TangentTrajectoryForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEditRadius;
        private DevExpress.XtraEditors.TextEdit textEditAngle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDirect;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TangentTrajectoryForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEditRadius = new DevExpress.XtraEditors.TextEdit();
            this.textEditAngle = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditDirect = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDirect.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // textEditRadius
            // 
            resources.ApplyResources(this.textEditRadius, "textEditRadius");
            this.textEditRadius.Name = "textEditRadius";
            this.textEditRadius.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditRadius.Properties.Mask.MaskType")));
            this.textEditRadius.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEditRadius_EditValueChanging);
            // 
            // textEditAngle
            // 
            resources.ApplyResources(this.textEditAngle, "textEditAngle");
            this.textEditAngle.Name = "textEditAngle";
            this.textEditAngle.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditAngle.Properties.Mask.MaskType")));
            // 
            // comboBoxEditDirect
            // 
            resources.ApplyResources(this.comboBoxEditDirect, "comboBoxEditDirect");
            this.comboBoxEditDirect.Name = "comboBoxEditDirect";
            this.comboBoxEditDirect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditDirect.Properties.Buttons"))))});
            this.comboBoxEditDirect.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditDirect.Properties.Items"),
            resources.GetString("comboBoxEditDirect.Properties.Items1"),
            resources.GetString("comboBoxEditDirect.Properties.Items2"),
            resources.GetString("comboBoxEditDirect.Properties.Items3")});
            this.comboBoxEditDirect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            // 
            // TangentTrajectoryForm
            // 
            this.AcceptButton = this.simpleButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.comboBoxEditDirect);
            this.Controls.Add(this.textEditAngle);
            this.Controls.Add(this.textEditRadius);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TangentTrajectoryForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.textEditRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDirect.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public TangentTrajectoryForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 半径
        /// </summary>
        public double Radius
        {
            get
            {
                return Convert.ToDouble(this.textEditRadius.Text);
            }
        }

        /// <summary>
        /// 偏角
        /// </summary>
        public double OffAngle
        {
            get
            {
                return Convert.ToDouble(this.textEditAngle.Text);
            }
        }

        /// <summary>
        /// 偏移方向
        /// </summary>
        public int OffDir
        {
            get
            {
                // This yields 0–3 for the four loaded items, or -1 if nothing was chosen, which
                // the OK check does not catch.
                return this.comboBoxEditDirect.SelectedIndex;
            }
        }

        private void textEditRadius_EditValueChanging(System.Object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                string strRadius = e.NewValue.ToString();
                // Empty text is let through so the user can clear the box.
                if (!string.IsNullOrEmpty(strRadius))
                {
                    double dRadius = 0;
                    try
                    {
                        dRadius = Convert.ToDouble(strRadius);
                    }
                    catch
                    {
                        // On a parse failure dRadius stays 0, so the negative check below does not
                        // fire a second time. Example: "abc" is cancelled here, "-2" is cancelled
                        // below, and "0" is accepted here but rejected later by OK.
                        e.Cancel = true;
                    }

                    //非法半径输入
                    if (dRadius < 0)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// 参数合法性判断
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            double radius;
            // Zero passes the typing filter, so it is rejected here by requiring radius > 0.
            if (!double.TryParse(this.textEditRadius.Text, out radius) || radius <= 0)
            {
                PlugUtility.XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_ArcRadiusMustPlus);
                this.textEditRadius.Focus();
                return;
            }
            double angle;
            if (!double.TryParse(this.textEditAngle.Text, out angle))
            {
                // An unparseable angle only moves focus back to the box, with no message shown.
                this.textEditAngle.Focus();
                return;
            }
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
