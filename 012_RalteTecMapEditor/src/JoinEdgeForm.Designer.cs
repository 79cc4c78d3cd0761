namespace RalteTec.MapEditor
{
    partial class JoinEdgeForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JoinEdgeForm));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit_RightLayer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_LeftLayer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_Tolerance = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Geom = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Fields = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Field = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_IoinLinLayer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Check = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Join = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.infoTree = new DevExpress.XtraTreeList.TreeList();
            this.colNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colID1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colID2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDes = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_RightLayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LeftLayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tolerance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Geom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fields.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Field.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_IoinLinLayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoTree)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.comboBoxEdit_RightLayer);
            this.groupControl1.Controls.Add(this.comboBoxEdit_LeftLayer);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Name = "groupControl1";
            // 
            // comboBoxEdit_RightLayer
            // 
            resources.ApplyResources(this.comboBoxEdit_RightLayer, "comboBoxEdit_RightLayer");
            this.comboBoxEdit_RightLayer.Name = "comboBoxEdit_RightLayer";
            this.comboBoxEdit_RightLayer.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_RightLayer.Properties.AccessibleDescription");
            this.comboBoxEdit_RightLayer.Properties.AccessibleName = resources.GetString("comboBoxEdit_RightLayer.Properties.AccessibleName");
            this.comboBoxEdit_RightLayer.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_RightLayer.Properties.AutoHeight")));
            this.comboBoxEdit_RightLayer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_RightLayer.Properties.Buttons"))))});
            this.comboBoxEdit_RightLayer.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_RightLayer.Properties.NullValuePrompt");
            this.comboBoxEdit_RightLayer.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_RightLayer.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_RightLayer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_RightLayer.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_RightLayer_SelectedIndexChanged);
            // 
            // comboBoxEdit_LeftLayer
            // 
            resources.ApplyResources(this.comboBoxEdit_LeftLayer, "comboBoxEdit_LeftLayer");
            this.comboBoxEdit_LeftLayer.Name = "comboBoxEdit_LeftLayer";
            this.comboBoxEdit_LeftLayer.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_LeftLayer.Properties.AccessibleDescription");
            this.comboBoxEdit_LeftLayer.Properties.AccessibleName = resources.GetString("comboBoxEdit_LeftLayer.Properties.AccessibleName");
            this.comboBoxEdit_LeftLayer.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_LeftLayer.Properties.AutoHeight")));
            this.comboBoxEdit_LeftLayer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_LeftLayer.Properties.Buttons"))))});
            this.comboBoxEdit_LeftLayer.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_LeftLayer.Properties.NullValuePrompt");
            this.comboBoxEdit_LeftLayer.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_LeftLayer.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_LeftLayer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_LeftLayer.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_LeftLayer_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.textEdit_Tolerance);
            this.groupControl2.Controls.Add(this.checkEdit_Geom);
            this.groupControl2.Controls.Add(this.comboBoxEdit_Fields);
            this.groupControl2.Controls.Add(this.checkEdit_Field);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.comboBoxEdit_IoinLinLayer);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Name = "groupControl2";
            // 
            // textEdit_Tolerance
            // 
            resources.ApplyResources(this.textEdit_Tolerance, "textEdit_Tolerance");
            this.textEdit_Tolerance.Name = "textEdit_Tolerance";
            this.textEdit_Tolerance.Properties.AccessibleDescription = resources.GetString("textEdit_Tolerance.Properties.AccessibleDescription");
            this.textEdit_Tolerance.Properties.AccessibleName = resources.GetString("textEdit_Tolerance.Properties.AccessibleName");
            this.textEdit_Tolerance.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit_Tolerance.Properties.AutoHeight")));
            this.textEdit_Tolerance.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit_Tolerance.Properties.Mask.AutoComplete")));
            this.textEdit_Tolerance.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit_Tolerance.Properties.Mask.BeepOnError")));
            this.textEdit_Tolerance.Properties.Mask.EditMask = resources.GetString("textEdit_Tolerance.Properties.Mask.EditMask");
            this.textEdit_Tolerance.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit_Tolerance.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit_Tolerance.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Tolerance.Properties.Mask.MaskType")));
            this.textEdit_Tolerance.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit_Tolerance.Properties.Mask.PlaceHolder")));
            this.textEdit_Tolerance.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit_Tolerance.Properties.Mask.SaveLiteral")));
            this.textEdit_Tolerance.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit_Tolerance.Properties.Mask.ShowPlaceHolders")));
            this.textEdit_Tolerance.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_Tolerance.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit_Tolerance.Properties.NullValuePrompt = resources.GetString("textEdit_Tolerance.Properties.NullValuePrompt");
            this.textEdit_Tolerance.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit_Tolerance.Properties.NullValuePromptShowForEmptyValue")));
            this.textEdit_Tolerance.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_Tolerance_EditValueChanging);
            // 
            // checkEdit_Geom
            // 
            resources.ApplyResources(this.checkEdit_Geom, "checkEdit_Geom");
            this.checkEdit_Geom.Name = "checkEdit_Geom";
            this.checkEdit_Geom.Properties.AccessibleDescription = resources.GetString("checkEdit_Geom.Properties.AccessibleDescription");
            this.checkEdit_Geom.Properties.AccessibleName = resources.GetString("checkEdit_Geom.Properties.AccessibleName");
            this.checkEdit_Geom.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Geom.Properties.AutoHeight")));
            this.checkEdit_Geom.Properties.AutoWidth = true;
            this.checkEdit_Geom.Properties.Caption = resources.GetString("checkEdit_Geom.Properties.Caption");
            this.checkEdit_Geom.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_Geom.Properties.DisplayValueChecked = resources.GetString("checkEdit_Geom.Properties.DisplayValueChecked");
            this.checkEdit_Geom.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Geom.Properties.DisplayValueGrayed");
            this.checkEdit_Geom.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Geom.Properties.DisplayValueUnchecked");
            this.checkEdit_Geom.CheckedChanged += new System.EventHandler(this.checkEdit_Geom_CheckedChanged);
            // 
            // comboBoxEdit_Fields
            // 
            resources.ApplyResources(this.comboBoxEdit_Fields, "comboBoxEdit_Fields");
            this.comboBoxEdit_Fields.Name = "comboBoxEdit_Fields";
            this.comboBoxEdit_Fields.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_Fields.Properties.AccessibleDescription");
            this.comboBoxEdit_Fields.Properties.AccessibleName = resources.GetString("comboBoxEdit_Fields.Properties.AccessibleName");
            this.comboBoxEdit_Fields.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_Fields.Properties.AutoHeight")));
            this.comboBoxEdit_Fields.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Fields.Properties.Buttons"))))});
            this.comboBoxEdit_Fields.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_Fields.Properties.NullValuePrompt");
            this.comboBoxEdit_Fields.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_Fields.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_Fields.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // checkEdit_Field
            // 
            resources.ApplyResources(this.checkEdit_Field, "checkEdit_Field");
            this.checkEdit_Field.Name = "checkEdit_Field";
            this.checkEdit_Field.Properties.AccessibleDescription = resources.GetString("checkEdit_Field.Properties.AccessibleDescription");
            this.checkEdit_Field.Properties.AccessibleName = resources.GetString("checkEdit_Field.Properties.AccessibleName");
            this.checkEdit_Field.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_Field.Properties.AutoHeight")));
            this.checkEdit_Field.Properties.AutoWidth = true;
            this.checkEdit_Field.Properties.Caption = resources.GetString("checkEdit_Field.Properties.Caption");
            this.checkEdit_Field.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.checkEdit_Field.Properties.DisplayValueChecked = resources.GetString("checkEdit_Field.Properties.DisplayValueChecked");
            this.checkEdit_Field.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Field.Properties.DisplayValueGrayed");
            this.checkEdit_Field.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Field.Properties.DisplayValueUnchecked");
            this.checkEdit_Field.CheckedChanged += new System.EventHandler(this.checkEdit_Field_CheckedChanged);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // comboBoxEdit_IoinLinLayer
            // 
            resources.ApplyResources(this.comboBoxEdit_IoinLinLayer, "comboBoxEdit_IoinLinLayer");
            this.comboBoxEdit_IoinLinLayer.Name = "comboBoxEdit_IoinLinLayer";
            this.comboBoxEdit_IoinLinLayer.Properties.AccessibleDescription = resources.GetString("comboBoxEdit_IoinLinLayer.Properties.AccessibleDescription");
            this.comboBoxEdit_IoinLinLayer.Properties.AccessibleName = resources.GetString("comboBoxEdit_IoinLinLayer.Properties.AccessibleName");
            this.comboBoxEdit_IoinLinLayer.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_IoinLinLayer.Properties.AutoHeight")));
            this.comboBoxEdit_IoinLinLayer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_IoinLinLayer.Properties.Buttons"))))});
            this.comboBoxEdit_IoinLinLayer.Properties.NullValuePrompt = resources.GetString("comboBoxEdit_IoinLinLayer.Properties.NullValuePrompt");
            this.comboBoxEdit_IoinLinLayer.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("comboBoxEdit_IoinLinLayer.Properties.NullValuePromptShowForEmptyValue")));
            this.comboBoxEdit_IoinLinLayer.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // simpleButton_Check
            // 
            resources.ApplyResources(this.simpleButton_Check, "simpleButton_Check");
            this.simpleButton_Check.Name = "simpleButton_Check";
            this.simpleButton_Check.Click += new System.EventHandler(this.simpleButton_Check_Click);
            // 
            // simpleButton_Join
            // 
            resources.ApplyResources(this.simpleButton_Join, "simpleButton_Join");
            this.simpleButton_Join.Name = "simpleButton_Join";
            this.simpleButton_Join.Click += new System.EventHandler(this.simpleButton_Join_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // infoTree
            // 
            resources.ApplyResources(this.infoTree, "infoTree");
            this.infoTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colNo,
            this.colID1,
            this.colID2,
            this.colDes});
            this.infoTree.Name = "infoTree";
            this.infoTree.OptionsBehavior.AllowExpandOnDblClick = false;
            this.infoTree.OptionsBehavior.Editable = false;
            this.infoTree.OptionsSelection.InvertSelection = true;
            this.infoTree.OptionsView.ShowIndicator = false;
            this.infoTree.OptionsView.ShowRoot = false;
            this.infoTree.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.infoTree_FocusedNodeChanged);
            // 
            // colNo
            // 
            resources.ApplyResources(this.colNo, "colNo");
            this.colNo.FieldName = "No";
            this.colNo.Name = "colNo";
            this.colNo.OptionsColumn.AllowEdit = false;
            this.colNo.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colNo.OptionsColumn.AllowSort = false;
            this.colNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colID1
            // 
            resources.ApplyResources(this.colID1, "colID1");
            this.colID1.FieldName = "OID1";
            this.colID1.Name = "colID1";
            this.colID1.OptionsColumn.AllowEdit = false;
            this.colID1.OptionsColumn.AllowMove = false;
            this.colID1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colID1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colID2
            // 
            resources.ApplyResources(this.colID2, "colID2");
            this.colID2.FieldName = "OID2";
            this.colID2.Name = "colID2";
            this.colID2.OptionsColumn.AllowEdit = false;
            this.colID2.OptionsColumn.AllowMove = false;
            this.colID2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colID2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colDes
            // 
            resources.ApplyResources(this.colDes, "colDes");
            this.colDes.FieldName = "Information";
            this.colDes.Name = "colDes";
            this.colDes.OptionsColumn.AllowEdit = false;
            this.colDes.OptionsColumn.AllowMove = false;
            this.colDes.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colDes.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // JoinEdgeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.infoTree);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_Join);
            this.Controls.Add(this.simpleButton_Check);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JoinEdgeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.JoinEdgeForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_RightLayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LeftLayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tolerance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Geom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fields.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Field.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_IoinLinLayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoTree)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_RightLayer;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LeftLayer;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit textEdit_Tolerance;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Geom;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Fields;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Field;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_IoinLinLayer;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Check;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Join;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraTreeList.TreeList infoTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colID1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colID2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNo;
    }
}
