using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.G3DMappingBase
{
    /// <summary>
    /// 附加数据库：选择数据库文件（*.hdf）。确定后 strListDbName 为文件名、strListDbPath 为对应的完整路径（同一下标）；
    /// 取消时两者为空。
    /// </summary>
    public class XtraFormAddGDB : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private ListBoxControl listBoxControlFiles;
        private SimpleButton simpleButtonAdd;
        private SimpleButton simpleButtonRemove;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        /// <summary>数据库文件名</summary>
        public List<string> strListDbName = new List<string>();
        /// <summary>数据库文件路径</summary>
        public List<string> strListDbPath = new List<string>();

        public XtraFormAddGDB()
        {
            InitializeComponent();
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
            this.listBoxControlFiles = new ListBoxControl();
            this.simpleButtonAdd = new SimpleButton();
            this.simpleButtonRemove = new SimpleButton();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxControlFiles
            // 
            this.listBoxControlFiles.Location = new System.Drawing.Point(12, 12);
            this.listBoxControlFiles.Name = "listBoxControlFiles";
            this.listBoxControlFiles.Size = new System.Drawing.Size(330, 180);
            this.listBoxControlFiles.TabIndex = 0;
            // 
            // simpleButtonAdd
            // 
            this.simpleButtonAdd.Location = new System.Drawing.Point(352, 12);
            this.simpleButtonAdd.Name = "simpleButtonAdd";
            this.simpleButtonAdd.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonAdd.TabIndex = 1;
            this.simpleButtonAdd.Text = "添加...";
            this.simpleButtonAdd.Click += new EventHandler(this.simpleButtonAdd_Click);
            // 
            // simpleButtonRemove
            // 
            this.simpleButtonRemove.Location = new System.Drawing.Point(352, 41);
            this.simpleButtonRemove.Name = "simpleButtonRemove";
            this.simpleButtonRemove.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonRemove.TabIndex = 2;
            this.simpleButtonRemove.Text = "移除";
            this.simpleButtonRemove.Click += new EventHandler(this.simpleButtonRemove_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(186, 204);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 3;
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(267, 204);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 4;
            this.simpleButtonCancel.Text = "取消";
            // 
            // XtraFormAddGDB
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(439, 239);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonRemove);
            this.Controls.Add(this.simpleButtonAdd);
            this.Controls.Add(this.listBoxControlFiles);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormAddGDB";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "附加数据库";
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlFiles)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>加入一个数据库文件（已在列表中的不再加入）</summary>
        public void AddFile(string path)
        {
            if (string.IsNullOrEmpty(path) || listBoxControlFiles.Items.Contains(path))
                return;
            listBoxControlFiles.Items.Add(path);
        }

        private void simpleButtonAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "数据库文件(*.hdf)|*.hdf";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            foreach (string file in dlg.FileNames)
                AddFile(file);
        }

        private void simpleButtonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxControlFiles.SelectedIndex >= 0)
                listBoxControlFiles.Items.RemoveAt(listBoxControlFiles.SelectedIndex);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            strListDbName.Clear();
            strListDbPath.Clear();
            foreach (object item in listBoxControlFiles.Items)
            {
                string path = item.ToString();
                strListDbName.Add(Path.GetFileName(path));
                strListDbPath.Add(path);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
