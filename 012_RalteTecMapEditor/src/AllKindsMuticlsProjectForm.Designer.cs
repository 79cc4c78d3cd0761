namespace RalteTec.MapEditor
{
    partial class AllKindsMuticlsProjectForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AllKindsMuticlsProjectForm));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.AppendsimpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.DelsimpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.mutiplysimpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.OKsimpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.CanclesimpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.allselsimpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.opsideselsimpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.dropDownButton1 = new DevExpress.XtraEditors.DropDownButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // AppendsimpleButton1
            // 
            resources.ApplyResources(this.AppendsimpleButton1, "AppendsimpleButton1");
            this.AppendsimpleButton1.Name = "AppendsimpleButton1";
            this.AppendsimpleButton1.Click += new System.EventHandler(this.AppendsimpleButton1_Click);
            // 
            // DelsimpleButton2
            // 
            resources.ApplyResources(this.DelsimpleButton2, "DelsimpleButton2");
            this.DelsimpleButton2.Name = "DelsimpleButton2";
            this.DelsimpleButton2.Click += new System.EventHandler(this.DelsimpleButton2_Click);
            // 
            // mutiplysimpleButton3
            // 
            resources.ApplyResources(this.mutiplysimpleButton3, "mutiplysimpleButton3");
            this.mutiplysimpleButton3.Name = "mutiplysimpleButton3";
            this.mutiplysimpleButton3.Click += new System.EventHandler(this.mutiplysimpleButton3_Click);
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            gridLevelNode1.RelationName = "Level1";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemButtonEdit2,
            this.repositoryItemButtonEdit3,
            this.repositoryItemButtonEdit4});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.Click += new System.EventHandler(this.gridView1_Click);
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.imageCollection1;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // repositoryItemButtonEdit2
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit2, "repositoryItemButtonEdit2");
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.repositoryItemButtonEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit2_ButtonClick);
            // 
            // repositoryItemButtonEdit3
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit3, "repositoryItemButtonEdit3");
            this.repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
            this.repositoryItemButtonEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit3_ButtonClick);
            // 
            // repositoryItemButtonEdit4
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit4, "repositoryItemButtonEdit4");
            this.repositoryItemButtonEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit4.Name = "repositoryItemButtonEdit4";
            this.repositoryItemButtonEdit4.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEdit4.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit4_ButtonClick);
            // 
            // OKsimpleButton1
            // 
            resources.ApplyResources(this.OKsimpleButton1, "OKsimpleButton1");
            this.OKsimpleButton1.Name = "OKsimpleButton1";
            this.OKsimpleButton1.Click += new System.EventHandler(this.OKsimpleButton1_Click);
            // 
            // CanclesimpleButton1
            // 
            resources.ApplyResources(this.CanclesimpleButton1, "CanclesimpleButton1");
            this.CanclesimpleButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclesimpleButton1.Name = "CanclesimpleButton1";
            this.CanclesimpleButton1.Click += new System.EventHandler(this.CanclesimpleButton1_Click);
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.AutoWidth = true;
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            // 
            // allselsimpleButton1
            // 
            resources.ApplyResources(this.allselsimpleButton1, "allselsimpleButton1");
            this.allselsimpleButton1.Name = "allselsimpleButton1";
            this.allselsimpleButton1.Click += new System.EventHandler(this.allselsimpleButton1_Click);
            // 
            // opsideselsimpleButton2
            // 
            resources.ApplyResources(this.opsideselsimpleButton2, "opsideselsimpleButton2");
            this.opsideselsimpleButton2.Name = "opsideselsimpleButton2";
            this.opsideselsimpleButton2.Click += new System.EventHandler(this.opsideselsimpleButton2_Click);
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.AllowFocus = false;
            resources.ApplyResources(this.dropDownButton1, "dropDownButton1");
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.ShowArrowButton = false;
            // 
            // AllKindsMuticlsProjectForm
            // 
            this.AcceptButton = this.OKsimpleButton1;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclesimpleButton1;
            this.Controls.Add(this.dropDownButton1);
            this.Controls.Add(this.opsideselsimpleButton2);
            this.Controls.Add(this.allselsimpleButton1);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.CanclesimpleButton1);
            this.Controls.Add(this.OKsimpleButton1);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.mutiplysimpleButton3);
            this.Controls.Add(this.DelsimpleButton2);
            this.Controls.Add(this.AppendsimpleButton1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AllKindsMuticlsProjectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        //工具栏控件
        private DevExpress.XtraEditors.SimpleButton AppendsimpleButton1;
        private DevExpress.XtraEditors.SimpleButton DelsimpleButton2;
        private DevExpress.XtraEditors.SimpleButton mutiplysimpleButton3;

        //grid控件中间栏部分控件
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;

        //确定以及退出控件
        private DevExpress.XtraEditors.SimpleButton OKsimpleButton1;
        private DevExpress.XtraEditors.SimpleButton CanclesimpleButton1;

        //imagandText 控件加载的图片
        private DevExpress.Utils.ImageCollection imageCollection1;
        
        //点击修改目标投影
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        //修改目标文件路径控件
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        //点击显示栅格投影所设置的参数 如果是点图层 赋值ElledParam
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit4;
        //是否直接转换按钮
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        //全选
        private DevExpress.XtraEditors.SimpleButton allselsimpleButton1;
        //反选
        private DevExpress.XtraEditors.SimpleButton opsideselsimpleButton2;
        //错误检查下拉按钮
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
    }
}
