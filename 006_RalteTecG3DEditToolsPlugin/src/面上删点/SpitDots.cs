/*
 * Collects two output paths for point feature classes and hands them back to the caller. Each
 * read-only path box is filled only through its own save dialog. OK checks that both are
 * non-empty, copies them into the public fields and closes with DialogResult.OK; Cancel closes
 * with DialogResult.Cancel and leaves those fields untouched.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RalteTec.G3DEditTools.Plugin.面上删点
{
    public class SpitDots : XtraForm
    {
        /// <summary>
        /// Set only by the OK handler, so read these after ShowDialog returns DialogResult.OK;
        /// otherwise they keep earlier values or null.
        /// </summary>
        public string URL0;
        public string URL1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Res2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Res1;
        private System.ComponentModel.IContainer components = null;

        public SpitDots()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The box text changes only when the dialog returns OK, so cancelling keeps any path
        /// chosen before. The dialog is disposed either way.
        /// </summary>
        private void buttonEdit_Res1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            RalteTec.UI.Controls.GDBSaveFileDialog saveFileDialog = new RalteTec.UI.Controls.GDBSaveFileDialog();
            saveFileDialog.Title = "保存";
            saveFileDialog.Filter = "点简单要素类|sfcls";
            DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                buttonEdit_Res1.Text = saveFileDialog.FileName;
            }
            saveFileDialog.Dispose();
            saveFileDialog = null;
        }

        private void buttonEdit_Res2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            RalteTec.UI.Controls.GDBSaveFileDialog saveFileDialog = new RalteTec.UI.Controls.GDBSaveFileDialog();
            saveFileDialog.Title = "保存";
            saveFileDialog.Filter = "点简单要素类|sfcls";
            DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                buttonEdit_Res2.Text = saveFileDialog.FileName;
            }
            saveFileDialog.Dispose();
            saveFileDialog = null;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // The first box is checked before the second, so with both empty only the message for
            // result class 1 shows, and the form stays open.
            if (buttonEdit_Res1.Text.Length < 1)
            {
                MessageBox.Show("请选择结果类1路径！", "提示");
                return;
            }
            if (buttonEdit_Res2.Text.Length < 1)
            {
                MessageBox.Show("请选择结果类2路径！", "提示");
                return;
            }
            URL0 = buttonEdit_Res1.Text;
            URL1 = buttonEdit_Res2.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both path boxes are read-only, so typing is blocked and their ButtonClick handlers are
        /// the only way to set a path.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_Res2 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_Res1 = new DevExpress.XtraEditors.ButtonEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Res2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Res1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.buttonEdit_Res2);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.buttonEdit_Res1);
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(327, 85);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "分离结果";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(7, 57);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(55, 14);
            this.labelControl3.TabIndex = 29;
            this.labelControl3.Text = "结果类2：";
            // 
            // buttonEdit_Res2
            // 
            this.buttonEdit_Res2.Location = new System.Drawing.Point(73, 55);
            this.buttonEdit_Res2.Name = "buttonEdit_Res2";
            this.buttonEdit_Res2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Res2.Properties.ReadOnly = true;
            this.buttonEdit_Res2.Size = new System.Drawing.Size(246, 21);
            this.buttonEdit_Res2.TabIndex = 27;
            this.buttonEdit_Res2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Res2_ButtonClick);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(7, 30);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(55, 14);
            this.labelControl4.TabIndex = 28;
            this.labelControl4.Text = "结果类1：";
            // 
            // buttonEdit_Res1
            // 
            this.buttonEdit_Res1.Location = new System.Drawing.Point(73, 28);
            this.buttonEdit_Res1.Name = "buttonEdit_Res1";
            this.buttonEdit_Res1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Res1.Properties.ReadOnly = true;
            this.buttonEdit_Res1.Size = new System.Drawing.Size(246, 21);
            this.buttonEdit_Res1.TabIndex = 26;
            this.buttonEdit_Res1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Res1_ButtonClick);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(154, 94);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "确定";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(247, 94);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 2;
            this.simpleButton2.Text = "取消";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // SpitDots
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 120);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SpitDots";
            this.ShowIcon = false;
            this.Text = "分离点存储";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Res2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Res1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
