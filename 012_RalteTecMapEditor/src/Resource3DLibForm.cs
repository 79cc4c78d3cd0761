using System.Collections.Generic;
using System.Data;
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 三维资源管理：列出系统库的三维资源（纹理），可添加、删除，确定时返回选中资源的编号
    /// </summary>
    public class Resource3DLibForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Add;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Delete;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DataTable dataTable = new DataTable();
        private Resource3DLibrary resLib;

        public Resource3DLibForm(System.Guid systemLibGuid)
        {
            InitializeComponent();
            SystemLibrary systemLib = SystemLibrarys.GetSystemLibrarys().GetSystemLibrary(systemLibGuid);
            resLib = systemLib == null ? null : systemLib.GetResource3DLibrary();
            dataTable.Columns.Add("编号", typeof(int));
            dataTable.Columns.Add("分类", typeof(string));
            dataTable.Columns.Add("文件名", typeof(string));
            FillTable();
            gridControl1.DataSource = dataTable;
        }

        /// <summary>选中的资源编号（确定后有效）</summary>
        public int SelectNumber { get; private set; }

        private void FillTable()
        {
            dataTable.Rows.Clear();
            List<int> ids = null;
            if (resLib != null)
                resLib.SelectResources(Resource3DType.Texture, ref ids);
            foreach (int id in ids ?? new List<int>())
            {
                Resource3D res = null;
                resLib.GetResource(Resource3DType.Texture, id, ref res);
                if (res != null)
                    dataTable.Rows.Add(id, res.GetClassName(), res.GetFileName(true));
            }
        }

        private void simpleButton_Add_Click(object sender, System.EventArgs e)
        {
            if (resLib == null)
                return;
            using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog())
            {
                dlg.Filter = "纹理文件(*.bmp;*.jpg;*.png;*.tif;*.dds;*.tga)|*.bmp;*.jpg;*.png;*.tif;*.dds;*.tga|所有文件(*.*)|*.*";
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                Resource3D res = new Resource3D();
                if (resLib.FormResource(dlg.FileName, null, 0, ref res) > 0)
                {
                    resLib.AddResource(res);
                    resLib.Save();
                    FillTable();
                    gridView1.FocusedRowHandle = dataTable.Rows.Count - 1;
                }
            }
        }

        private void simpleButton_Delete_Click(object sender, System.EventArgs e)
        {
            DataRow row = gridView1.GetFocusedDataRow();
            if (resLib != null && row != null && resLib.RemoveResource(Resource3DType.Texture, (int)row[0]) > 0)
            {
                resLib.Save();
                FillTable();
            }
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            DataRow row = gridView1.GetFocusedDataRow();
            if (row == null)
            {
                RalteTec.PlugUtility.XMessageBox.Information("请选择一个资源");
                return;
            }
            SelectNumber = (int)row[0];
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton_Add = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Delete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridControl1.SetBounds(12, 12, 360, 260);
            // 
            // gridView1
            // 
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Add
            // 
            this.simpleButton_Add.Name = "simpleButton_Add";
            this.simpleButton_Add.Text = "添加";
            this.simpleButton_Add.SetBounds(384, 12, 80, 26);
            this.simpleButton_Add.Click += new System.EventHandler(this.simpleButton_Add_Click);
            // 
            // simpleButton_Delete
            // 
            this.simpleButton_Delete.Name = "simpleButton_Delete";
            this.simpleButton_Delete.Text = "删除";
            this.simpleButton_Delete.SetBounds(384, 46, 80, 26);
            this.simpleButton_Delete.Click += new System.EventHandler(this.simpleButton_Delete_Click);
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Text = "确定";
            this.simpleButton_OK.SetBounds(294, 284, 80, 26);
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Text = "取消";
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.SetBounds(384, 284, 80, 26);
            // 
            // Resource3DLibForm
            // 
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.simpleButton_Add);
            this.Controls.Add(this.simpleButton_Delete);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.CancelButton = this.simpleButton_Cancel;
            this.Text = "三维资源管理";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(476, 322);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
