using DevExpress.XtraEditors.Controls;
namespace RalteTec.MapEditor
{
    public partial class AttributeSummary : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttributeSummary));
            this.buttonEdit_Data = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkEdit_Where = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Fields = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Attribute = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SRef = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Execute = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Clear = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Exit = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_Output = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Fields = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit_SQL = new DevExpress.XtraEditors.ButtonEdit();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn_OPName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_OPType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl_SQL = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Buttons = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Where.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Output.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_SQL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_SQL)).BeginInit();
            this.panelControl_SQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Buttons)).BeginInit();
            this.panelControl_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonEdit_Data
            // 
            resources.ApplyResources(this.buttonEdit_Data, "buttonEdit_Data");
            this.buttonEdit_Data.Name = "buttonEdit_Data";
            this.buttonEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_Data.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_Data.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_Data_ButtonClick);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Name,
            this.gridColumn_Type});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // gridColumn_Name
            // 
            resources.ApplyResources(this.gridColumn_Name, "gridColumn_Name");
            this.gridColumn_Name.FieldName = "Name";
            this.gridColumn_Name.Name = "gridColumn_Name";
            // 
            // gridColumn_Type
            // 
            resources.ApplyResources(this.gridColumn_Type, "gridColumn_Type");
            this.gridColumn_Type.FieldName = "Type";
            this.gridColumn_Type.Name = "gridColumn_Type";
            // 
            // checkEdit_Where
            // 
            resources.ApplyResources(this.checkEdit_Where, "checkEdit_Where");
            this.checkEdit_Where.Name = "checkEdit_Where";
            this.checkEdit_Where.Properties.AutoWidth = true;
            this.checkEdit_Where.Properties.Caption = resources.GetString("checkEdit_Where.Properties.Caption");
            this.checkEdit_Where.CheckedChanged += new System.EventHandler(this.checkEdit_Where_CheckedChanged);
            // 
            // simpleButton_Fields
            // 
            resources.ApplyResources(this.simpleButton_Fields, "simpleButton_Fields");
            this.simpleButton_Fields.Name = "simpleButton_Fields";
            this.simpleButton_Fields.Click += new System.EventHandler(this.simpleButton_Fields_Click);
            // 
            // simpleButton_Attribute
            // 
            resources.ApplyResources(this.simpleButton_Attribute, "simpleButton_Attribute");
            this.simpleButton_Attribute.Name = "simpleButton_Attribute";
            this.simpleButton_Attribute.Click += new System.EventHandler(this.simpleButton_Attribute_Click);
            // 
            // simpleButton_SRef
            // 
            resources.ApplyResources(this.simpleButton_SRef, "simpleButton_SRef");
            this.simpleButton_SRef.Name = "simpleButton_SRef";
            this.simpleButton_SRef.Click += new System.EventHandler(this.simpleButton_SRef_Click);
            // 
            // simpleButton_Execute
            // 
            resources.ApplyResources(this.simpleButton_Execute, "simpleButton_Execute");
            this.simpleButton_Execute.Name = "simpleButton_Execute";
            this.simpleButton_Execute.Click += new System.EventHandler(this.simpleButton_Execute_Click);
            // 
            // simpleButton_Clear
            // 
            resources.ApplyResources(this.simpleButton_Clear, "simpleButton_Clear");
            this.simpleButton_Clear.Name = "simpleButton_Clear";
            this.simpleButton_Clear.Click += new System.EventHandler(this.simpleButton_Clear_Click);
            // 
            // simpleButton_Exit
            // 
            resources.ApplyResources(this.simpleButton_Exit, "simpleButton_Exit");
            this.simpleButton_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Exit.Name = "simpleButton_Exit";
            // 
            // memoEdit_Output
            // 
            resources.ApplyResources(this.memoEdit_Output, "memoEdit_Output");
            this.memoEdit_Output.Name = "memoEdit_Output";
            this.memoEdit_Output.Properties.ReadOnly = true;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl_Fields
            // 
            resources.ApplyResources(this.labelControl_Fields, "labelControl_Fields");
            this.labelControl_Fields.Name = "labelControl_Fields";
            // 
            // buttonEdit_SQL
            // 
            resources.ApplyResources(this.buttonEdit_SQL, "buttonEdit_SQL");
            this.buttonEdit_SQL.Name = "buttonEdit_SQL";
            this.buttonEdit_SQL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_SQL.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_SQL.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_SQL_ButtonClick);
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_OPName,
            this.treeListColumn_OPType});
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowRoot = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            // 
            // treeListColumn_OPName
            // 
            resources.ApplyResources(this.treeListColumn_OPName, "treeListColumn_OPName");
            this.treeListColumn_OPName.FieldName = "OPName";
            this.treeListColumn_OPName.Name = "treeListColumn_OPName";
            // 
            // treeListColumn_OPType
            // 
            resources.ApplyResources(this.treeListColumn_OPType, "treeListColumn_OPType");
            this.treeListColumn_OPType.FieldName = "OPType";
            this.treeListColumn_OPType.Name = "treeListColumn_OPType";
            // 
            // panelControl_SQL
            // 
            this.panelControl_SQL.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_SQL.Controls.Add(this.checkEdit_Where);
            this.panelControl_SQL.Controls.Add(this.buttonEdit_SQL);
            resources.ApplyResources(this.panelControl_SQL, "panelControl_SQL");
            this.panelControl_SQL.Name = "panelControl_SQL";
            // 
            // panelControl_Buttons
            // 
            this.panelControl_Buttons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Buttons.Controls.Add(this.simpleButton_Fields);
            this.panelControl_Buttons.Controls.Add(this.simpleButton_Attribute);
            this.panelControl_Buttons.Controls.Add(this.simpleButton_SRef);
            resources.ApplyResources(this.panelControl_Buttons, "panelControl_Buttons");
            this.panelControl_Buttons.Name = "panelControl_Buttons";
            // 
            // AttributeSummary
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl_Buttons);
            this.Controls.Add(this.panelControl_SQL);
            this.Controls.Add(this.treeList1);
            this.Controls.Add(this.memoEdit_Output);
            this.Controls.Add(this.simpleButton_Exit);
            this.Controls.Add(this.simpleButton_Clear);
            this.Controls.Add(this.simpleButton_Execute);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.labelControl_Fields);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.buttonEdit_Data);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AttributeSummary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Where.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Output.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_SQL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_SQL)).EndInit();
            this.panelControl_SQL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Buttons)).EndInit();
            this.panelControl_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Data;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Where;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fields;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Attribute;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SRef;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Execute;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Clear;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exit;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Output;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl_Fields;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_SQL;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_OPName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_OPType;
        private DevExpress.XtraEditors.PanelControl panelControl_SQL;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Name;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Type;
        private DevExpress.XtraEditors.PanelControl panelControl_Buttons;
    }
}
