namespace RalteTec.WorkSpace
{
    partial class VectorMapServerUI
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VectorMapServerUI));
            this.treeList_Layers = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn_Name = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Layers)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList_Layers
            // 
            resources.ApplyResources(this.treeList_Layers, "treeList_Layers");
            this.treeList_Layers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_Name});
            this.treeList_Layers.Name = "treeList_Layers";
            this.treeList_Layers.OptionsBehavior.Editable = false;
            this.treeList_Layers.OptionsLayout.AddNewColumns = false;
            this.treeList_Layers.OptionsMenu.EnableColumnMenu = false;
            this.treeList_Layers.OptionsMenu.EnableFooterMenu = false;
            this.treeList_Layers.OptionsView.ExpandButtonCentered = false;
            this.treeList_Layers.OptionsView.ShowButtons = false;
            this.treeList_Layers.OptionsView.ShowCheckBoxes = true;
            this.treeList_Layers.OptionsView.ShowColumns = false;
            this.treeList_Layers.OptionsView.ShowFocusedFrame = false;
            this.treeList_Layers.OptionsView.ShowHorzLines = false;
            this.treeList_Layers.OptionsView.ShowIndicator = false;
            this.treeList_Layers.OptionsView.ShowRoot = false;
            this.treeList_Layers.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_Layers_AfterCheckNode);
            // 
            // treeListColumn_Name
            // 
            resources.ApplyResources(this.treeListColumn_Name, "treeListColumn_Name");
            this.treeListColumn_Name.FieldName = "Name";
            this.treeListColumn_Name.Name = "treeListColumn_Name";
            // 
            // VectorMapServerUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList_Layers);
            this.Name = "VectorMapServerUI";
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Layers)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList treeList_Layers;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Name;
    }
}
