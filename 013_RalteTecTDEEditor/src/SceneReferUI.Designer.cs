namespace RalteTec.TDEEditor
{
    partial class SceneReferUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneReferUI));
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn_MapView = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_SceneView = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.respImgCombox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.respImgCombox)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList1
            // 
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_MapView,
            this.treeListColumn_SceneView});
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.PopulateServiceColumns = true;
            this.treeList1.OptionsMenu.EnableColumnMenu = false;
            this.treeList1.OptionsMenu.EnableFooterMenu = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowRoot = false;
            this.treeList1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.respImgCombox});
            this.treeList1.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList1_CellValueChanged);
            // 
            // treeListColumn_MapView
            // 
            resources.ApplyResources(this.treeListColumn_MapView, "treeListColumn_MapView");
            this.treeListColumn_MapView.FieldName = "MapView";
            this.treeListColumn_MapView.Name = "treeListColumn_MapView";
            this.treeListColumn_MapView.OptionsColumn.AllowEdit = false;
            this.treeListColumn_MapView.OptionsColumn.AllowMove = false;
            this.treeListColumn_MapView.OptionsColumn.AllowSort = false;
            this.treeListColumn_MapView.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn_SceneView
            // 
            resources.ApplyResources(this.treeListColumn_SceneView, "treeListColumn_SceneView");
            this.treeListColumn_SceneView.ColumnEdit = this.respImgCombox;
            this.treeListColumn_SceneView.FieldName = "SceneView";
            this.treeListColumn_SceneView.Name = "treeListColumn_SceneView";
            this.treeListColumn_SceneView.OptionsColumn.AllowMove = false;
            this.treeListColumn_SceneView.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn_SceneView.OptionsColumn.AllowSort = false;
            this.treeListColumn_SceneView.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // respImgCombox
            // 
            resources.ApplyResources(this.respImgCombox, "respImgCombox");
            this.respImgCombox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("respImgCombox.Buttons"))))});
            this.respImgCombox.Name = "respImgCombox";
            // 
            // SceneReferUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList1);
            this.Name = "SceneReferUI";
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.respImgCombox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_MapView;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_SceneView;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox respImgCombox;

    }
}
