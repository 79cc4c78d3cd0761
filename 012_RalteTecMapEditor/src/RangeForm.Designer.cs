namespace RalteTec.MapEditor
{
    partial class RangeForm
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RangeForm));
            this.treeList_Dots = new DevExpress.XtraTreeList.TreeList();
            this.dotColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.yColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.yTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Dots)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.yTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList_Dots
            // 
            resources.ApplyResources(this.treeList_Dots, "treeList_Dots");
            this.treeList_Dots.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.dotColumn,
            this.xColumn,
            this.yColumn});
            this.treeList_Dots.Name = "treeList_Dots";
            this.treeList_Dots.OptionsView.ShowRoot = false;
            this.treeList_Dots.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.xTextEdit,
            this.yTextEdit});
            // 
            // dotColumn
            // 
            resources.ApplyResources(this.dotColumn, "dotColumn");
            this.dotColumn.FieldName = "Dot";
            this.dotColumn.Name = "dotColumn";
            this.dotColumn.OptionsColumn.AllowEdit = false;
            this.dotColumn.OptionsColumn.AllowSort = false;
            // 
            // xColumn
            // 
            resources.ApplyResources(this.xColumn, "xColumn");
            this.xColumn.ColumnEdit = this.xTextEdit;
            this.xColumn.FieldName = "x";
            this.xColumn.Name = "xColumn";
            this.xColumn.OptionsColumn.AllowSort = false;
            // 
            // xTextEdit
            // 
            resources.ApplyResources(this.xTextEdit, "xTextEdit");
            this.xTextEdit.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("xTextEdit.Mask.AutoComplete")));
            this.xTextEdit.Mask.BeepOnError = ((bool)(resources.GetObject("xTextEdit.Mask.BeepOnError")));
            this.xTextEdit.Mask.EditMask = resources.GetString("xTextEdit.Mask.EditMask");
            this.xTextEdit.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("xTextEdit.Mask.IgnoreMaskBlank")));
            this.xTextEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("xTextEdit.Mask.MaskType")));
            this.xTextEdit.Mask.PlaceHolder = ((char)(resources.GetObject("xTextEdit.Mask.PlaceHolder")));
            this.xTextEdit.Mask.SaveLiteral = ((bool)(resources.GetObject("xTextEdit.Mask.SaveLiteral")));
            this.xTextEdit.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("xTextEdit.Mask.ShowPlaceHolders")));
            this.xTextEdit.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("xTextEdit.Mask.UseMaskAsDisplayFormat")));
            this.xTextEdit.Name = "xTextEdit";
            this.xTextEdit.EditValueChanged += new System.EventHandler(this.xTextEdit_EditValueChanged);
            this.xTextEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_XY_EditValueChanging);
            // 
            // yColumn
            // 
            resources.ApplyResources(this.yColumn, "yColumn");
            this.yColumn.ColumnEdit = this.yTextEdit;
            this.yColumn.FieldName = "y";
            this.yColumn.Name = "yColumn";
            this.yColumn.OptionsColumn.AllowSort = false;
            // 
            // yTextEdit
            // 
            resources.ApplyResources(this.yTextEdit, "yTextEdit");
            this.yTextEdit.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("yTextEdit.Mask.AutoComplete")));
            this.yTextEdit.Mask.BeepOnError = ((bool)(resources.GetObject("yTextEdit.Mask.BeepOnError")));
            this.yTextEdit.Mask.EditMask = resources.GetString("yTextEdit.Mask.EditMask");
            this.yTextEdit.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("yTextEdit.Mask.IgnoreMaskBlank")));
            this.yTextEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("yTextEdit.Mask.MaskType")));
            this.yTextEdit.Mask.PlaceHolder = ((char)(resources.GetObject("yTextEdit.Mask.PlaceHolder")));
            this.yTextEdit.Mask.SaveLiteral = ((bool)(resources.GetObject("yTextEdit.Mask.SaveLiteral")));
            this.yTextEdit.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("yTextEdit.Mask.ShowPlaceHolders")));
            this.yTextEdit.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("yTextEdit.Mask.UseMaskAsDisplayFormat")));
            this.yTextEdit.Name = "yTextEdit";
            this.yTextEdit.EditValueChanged += new System.EventHandler(this.yTextEdit_EditValueChanged);
            this.yTextEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_XY_EditValueChanging);
            // 
            // RangeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList_Dots);
            this.Name = "RangeForm";
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Dots)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.yTextEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList treeList_Dots;
        private DevExpress.XtraTreeList.Columns.TreeListColumn dotColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn yColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit xTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit yTextEdit;

    }
}
