using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoDataBase;

namespace RalteTec.G3DSectionEdit.Plugin.自动建模界面
{
    /// <summary>
    /// 提取单元格：单元格类名前缀与保存的要素数据集
    /// </summary>
    public class SaveUntilCell : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>保存的要素数据集 ID</summary>
        public int dsID = 0;
        /// <summary>单元格类名前缀（后接单元格序号）</summary>
        public string cellName = "单元格";

        private readonly List<int> dsIDs = new List<int>();
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDS;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        /// <summary>
        /// 列出数据库中的要素数据集，缺省为 dsID 所指的数据集
        /// </summary>
        public SaveUntilCell(DataBase gdb, int dsID)
        {
            InitializeComponent();
            this.dsID = dsID;
            textEditName.EditValue = cellName;
            if (gdb != null)
            {
                foreach (int id in gdb.GetXclses(XClsType.FeatureDataSet, 0))
                {
                    dsIDs.Add(id);
                    comboBoxEditDS.Properties.Items.Add(gdb.GetXclsName(XClsType.FeatureDataSet, id));
                }
            }
            comboBoxEditDS.SelectedIndex = dsIDs.IndexOf(dsID);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            string name = textEditName.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("请输入单元格名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textEditName.Focus();
                return;
            }
            cellName = name;
            if (comboBoxEditDS.SelectedIndex >= 0)
            {
                dsID = dsIDs[comboBoxEditDS.SelectedIndex];
            }
            this.DialogResult = DialogResult.OK;
        }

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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditDS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(72, 14);
            this.labelControl1.Text = "单元格名称：";
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(100, 12);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new System.Drawing.Size(200, 21);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 14);
            this.labelControl2.Text = "保存数据集：";
            // 
            // comboBoxEditDS
            // 
            this.comboBoxEditDS.Location = new System.Drawing.Point(100, 42);
            this.comboBoxEditDS.Name = "comboBoxEditDS";
            this.comboBoxEditDS.Size = new System.Drawing.Size(200, 21);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(144, 78);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(225, 78);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.Text = "取消";
            // 
            // SaveUntilCell
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(314, 113);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.comboBoxEditDS);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveUntilCell";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "提取单元格";
            this.ResumeLayout(false);
        }
    }
}
