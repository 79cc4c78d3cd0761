using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.MapEditor
{
    public partial class ParallelLineForm 
    {
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// This is the AcceptButton, so Enter runs the checks in simpleButton_OK_Click.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        /// <summary>
        /// This carries DialogResult.Cancel and is the CancelButton, so a click or Esc closes the
        /// form without saving and without a handler.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Distance;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// The direction and offset boxes use radio style, but they are not grouped; their
        /// CheckedChanged handlers keep only one checked.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Z;
        private DevExpress.XtraEditors.CheckEdit checkEdit_A;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        /// <summary>
        /// MinValue 1 and MaxValue 10000 bound the count in addition to the EditValueChanging
        /// check.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit_Num;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Middle;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Right;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Left;
        private DevExpress.XtraEditors.SimpleButton simpleButton_LinInfo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_LinInfo;

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParallelLineForm));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.spinEdit_Distance = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Z = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_A = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_LinInfo = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_LinInfo = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_Num = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Middle = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Right = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Left = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Distance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Z.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_A.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Num.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Middle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Right.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Left.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.spinEdit_Distance);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.checkEdit_Z);
            this.groupControl1.Controls.Add(this.checkEdit_A);
            this.groupControl1.Name = "groupControl1";
            // 
            // spinEdit_Distance
            // 
            resources.ApplyResources(this.spinEdit_Distance, "spinEdit_Distance");
            this.spinEdit_Distance.Name = "spinEdit_Distance";
            this.spinEdit_Distance.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Distance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Distance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Distance.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_Distance_EditValueChanging);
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
            // checkEdit_Z
            // 
            resources.ApplyResources(this.checkEdit_Z, "checkEdit_Z");
            this.checkEdit_Z.Name = "checkEdit_Z";
            this.checkEdit_Z.Properties.AutoWidth = true;
            this.checkEdit_Z.Properties.Caption = resources.GetString("checkEdit_Z.Properties.Caption");
            this.checkEdit_Z.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Z.CheckedChanged += new System.EventHandler(this.checkEdit_Z_CheckedChanged);
            // 
            // checkEdit_A
            // 
            resources.ApplyResources(this.checkEdit_A, "checkEdit_A");
            this.checkEdit_A.Name = "checkEdit_A";
            this.checkEdit_A.Properties.AutoWidth = true;
            this.checkEdit_A.Properties.Caption = resources.GetString("checkEdit_A.Properties.Caption");
            this.checkEdit_A.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_A.CheckedChanged += new System.EventHandler(this.checkEdit_A_CheckedChanged);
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
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.simpleButton_LinInfo);
            this.groupControl2.Controls.Add(this.checkEdit_LinInfo);
            this.groupControl2.Controls.Add(this.spinEdit_Num);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.checkEdit_Middle);
            this.groupControl2.Controls.Add(this.checkEdit_Right);
            this.groupControl2.Controls.Add(this.checkEdit_Left);
            this.groupControl2.Name = "groupControl2";
            // 
            // simpleButton_LinInfo
            // 
            resources.ApplyResources(this.simpleButton_LinInfo, "simpleButton_LinInfo");
            this.simpleButton_LinInfo.Name = "simpleButton_LinInfo";
            this.simpleButton_LinInfo.Click += new System.EventHandler(this.simpleButton_LinInfo_Click);
            // 
            // checkEdit_LinInfo
            // 
            resources.ApplyResources(this.checkEdit_LinInfo, "checkEdit_LinInfo");
            this.checkEdit_LinInfo.Name = "checkEdit_LinInfo";
            this.checkEdit_LinInfo.Properties.AutoWidth = true;
            this.checkEdit_LinInfo.Properties.Caption = resources.GetString("checkEdit_LinInfo.Properties.Caption");
            this.checkEdit_LinInfo.CheckedChanged += new System.EventHandler(this.checkEdit_LinInfo_CheckedChanged);
            // 
            // spinEdit_Num
            // 
            resources.ApplyResources(this.spinEdit_Num, "spinEdit_Num");
            this.spinEdit_Num.Name = "spinEdit_Num";
            this.spinEdit_Num.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Num.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Num.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Num.Properties.Mask.EditMask = resources.GetString("spinEdit_Num.Properties.Mask.EditMask");
            this.spinEdit_Num.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinEdit_Num.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Num.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_Num_EditValueChanging);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // checkEdit_Middle
            // 
            resources.ApplyResources(this.checkEdit_Middle, "checkEdit_Middle");
            this.checkEdit_Middle.Name = "checkEdit_Middle";
            this.checkEdit_Middle.Properties.AutoWidth = true;
            this.checkEdit_Middle.Properties.Caption = resources.GetString("checkEdit_Middle.Properties.Caption");
            this.checkEdit_Middle.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Middle.CheckedChanged += new System.EventHandler(this.checkEdit_Middle_CheckedChanged);
            // 
            // checkEdit_Right
            // 
            resources.ApplyResources(this.checkEdit_Right, "checkEdit_Right");
            this.checkEdit_Right.Name = "checkEdit_Right";
            this.checkEdit_Right.Properties.AutoWidth = true;
            this.checkEdit_Right.Properties.Caption = resources.GetString("checkEdit_Right.Properties.Caption");
            this.checkEdit_Right.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Right.CheckedChanged += new System.EventHandler(this.checkEdit_Right_CheckedChanged);
            // 
            // checkEdit_Left
            // 
            resources.ApplyResources(this.checkEdit_Left, "checkEdit_Left");
            this.checkEdit_Left.Name = "checkEdit_Left";
            this.checkEdit_Left.Properties.AutoWidth = true;
            this.checkEdit_Left.Properties.Caption = resources.GetString("checkEdit_Left.Properties.Caption");
            this.checkEdit_Left.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Left.CheckedChanged += new System.EventHandler(this.checkEdit_Left_CheckedChanged);
            // 
            // ParallelLineForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParallelLineForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Distance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Z.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_A.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LinInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Num.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Middle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Right.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Left.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
