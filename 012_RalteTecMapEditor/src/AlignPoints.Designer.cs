namespace RalteTec.MapEditor
{
    partial class AlignPoints
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlignPoints));
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.pictureEdit_Horizontal = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit_Vertical = new DevExpress.XtraEditors.PictureEdit();
            this.checkEdit_Horizontal = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Vertical = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Horizontal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Vertical.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Horizontal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Vertical.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton_OK.Name = "simpleButton_OK";
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // treeList1
            // 
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.treeList1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseDoubleClick);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "treeListColumn2";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // spinEdit1
            // 
            resources.ApplyResources(this.spinEdit1, "spinEdit1");
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.spinEdit1);
            this.groupControl1.Controls.Add(this.treeList1);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Name = "groupControl1";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.pictureEdit_Horizontal);
            this.groupControl2.Controls.Add(this.pictureEdit_Vertical);
            this.groupControl2.Controls.Add(this.checkEdit_Horizontal);
            this.groupControl2.Controls.Add(this.checkEdit_Vertical);
            this.groupControl2.Name = "groupControl2";
            // 
            // pictureEdit_Horizontal
            // 
            this.pictureEdit_Horizontal.EditValue = global::RalteTec.MapEditor.Plugin.Properties.Resources.Png_AlignHorizontal_16;
            resources.ApplyResources(this.pictureEdit_Horizontal, "pictureEdit_Horizontal");
            this.pictureEdit_Horizontal.Name = "pictureEdit_Horizontal";
            this.pictureEdit_Horizontal.Properties.AllowFocused = false;
            this.pictureEdit_Horizontal.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit_Horizontal.Properties.Appearance.BackColor")));
            this.pictureEdit_Horizontal.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit_Horizontal.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit_Horizontal.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureEdit_Horizontal_MouseClick);
            // 
            // pictureEdit_Vertical
            // 
            this.pictureEdit_Vertical.EditValue = global::RalteTec.MapEditor.Plugin.Properties.Resources.Png_AlignVertical_16;
            resources.ApplyResources(this.pictureEdit_Vertical, "pictureEdit_Vertical");
            this.pictureEdit_Vertical.Name = "pictureEdit_Vertical";
            this.pictureEdit_Vertical.Properties.AllowFocused = false;
            this.pictureEdit_Vertical.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pictureEdit_Vertical.Properties.Appearance.BackColor")));
            this.pictureEdit_Vertical.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit_Vertical.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit_Vertical.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureEdit_Vertical_MouseClick);
            // 
            // checkEdit_Horizontal
            // 
            resources.ApplyResources(this.checkEdit_Horizontal, "checkEdit_Horizontal");
            this.checkEdit_Horizontal.Name = "checkEdit_Horizontal";
            this.checkEdit_Horizontal.Properties.AllowFocused = false;
            this.checkEdit_Horizontal.Properties.Caption = resources.GetString("checkEdit_Horizontal.Properties.Caption");
            this.checkEdit_Horizontal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Horizontal.Properties.RadioGroupIndex = 1;
            this.checkEdit_Horizontal.TabStop = false;
            this.checkEdit_Horizontal.CheckedChanged += new System.EventHandler(this.checkEdit_Horizontal_CheckedChanged);
            // 
            // checkEdit_Vertical
            // 
            resources.ApplyResources(this.checkEdit_Vertical, "checkEdit_Vertical");
            this.checkEdit_Vertical.Name = "checkEdit_Vertical";
            this.checkEdit_Vertical.Properties.AllowFocused = false;
            this.checkEdit_Vertical.Properties.Caption = resources.GetString("checkEdit_Vertical.Properties.Caption");
            this.checkEdit_Vertical.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEdit_Vertical.Properties.RadioGroupIndex = 1;
            this.checkEdit_Vertical.CheckedChanged += new System.EventHandler(this.checkEdit_Vertical_CheckedChanged);
            // 
            // AlignPoints
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlignPoints";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Horizontal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Vertical.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Horizontal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Vertical.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_Horizontal;
        private DevExpress.XtraEditors.PictureEdit pictureEdit_Vertical;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Horizontal;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Vertical;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
    }
}
