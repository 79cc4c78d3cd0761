namespace RalteTec.MapEditor
{
    partial class AttributeCheck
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttributeCheck));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl_Params = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Fld = new DevExpress.XtraGrid.GridControl();
            this.gridView_Fld = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_FldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_FldType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl_Results = new DevExpress.XtraEditors.GroupControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl_Val = new DevExpress.XtraGrid.GridControl();
            this.gridView_Val = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Value = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ItemCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notePanel_Tip = new DevExpress.Utils.Frames.NotePanelEx();
            this.simpleButton_Exit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Refresh = new DevExpress.XtraEditors.SimpleButton();
            this.imageComboBoxEdit1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem_ModifyAtt = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Params)).BeginInit();
            this.groupControl_Params.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Fld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Fld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Results)).BeginInit();
            this.groupControl_Results.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Val)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Val)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl_Params);
            this.splitContainerControl1.Panel1.MinSize = 80;
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl_Results);
            this.splitContainerControl1.Panel2.MinSize = 80;
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 248;
            // 
            // groupControl_Params
            // 
            this.groupControl_Params.Controls.Add(this.gridControl_Fld);
            resources.ApplyResources(this.groupControl_Params, "groupControl_Params");
            this.groupControl_Params.Name = "groupControl_Params";
            // 
            // gridControl_Fld
            // 
            resources.ApplyResources(this.gridControl_Fld, "gridControl_Fld");
            this.gridControl_Fld.MainView = this.gridView_Fld;
            this.gridControl_Fld.Name = "gridControl_Fld";
            this.gridControl_Fld.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Fld});
            // 
            // gridView_Fld
            // 
            this.gridView_Fld.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView_Fld.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_FldName,
            this.gridColumn_FldType});
            this.gridView_Fld.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_Fld.GridControl = this.gridControl_Fld;
            this.gridView_Fld.IndicatorWidth = 38;
            this.gridView_Fld.Name = "gridView_Fld";
            this.gridView_Fld.OptionsBehavior.Editable = false;
            this.gridView_Fld.OptionsCustomization.AllowColumnMoving = false;
            this.gridView_Fld.OptionsCustomization.AllowFilter = false;
            this.gridView_Fld.OptionsCustomization.AllowGroup = false;
            this.gridView_Fld.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_Fld.OptionsDetail.EnableMasterViewMode = false;
            this.gridView_Fld.OptionsMenu.EnableColumnMenu = false;
            this.gridView_Fld.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_Fld.OptionsView.ShowGroupPanel = false;
            this.gridView_Fld.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gridView_Fld.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_Fld_FocusedRowChanged);
            // 
            // gridColumn_FldName
            // 
            resources.ApplyResources(this.gridColumn_FldName, "gridColumn_FldName");
            this.gridColumn_FldName.FieldName = "FldName";
            this.gridColumn_FldName.Name = "gridColumn_FldName";
            this.gridColumn_FldName.OptionsColumn.AllowMove = false;
            this.gridColumn_FldName.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn_FldType
            // 
            resources.ApplyResources(this.gridColumn_FldType, "gridColumn_FldType");
            this.gridColumn_FldType.FieldName = "FldType";
            this.gridColumn_FldType.Name = "gridColumn_FldType";
            this.gridColumn_FldType.OptionsColumn.AllowMove = false;
            this.gridColumn_FldType.OptionsFilter.AllowFilter = false;
            // 
            // groupControl_Results
            // 
            this.groupControl_Results.Controls.Add(this.panelControl1);
            this.groupControl_Results.Controls.Add(this.notePanel_Tip);
            resources.ApplyResources(this.groupControl_Results, "groupControl_Results");
            this.groupControl_Results.Name = "groupControl_Results";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.gridControl_Val);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // gridControl_Val
            // 
            resources.ApplyResources(this.gridControl_Val, "gridControl_Val");
            this.gridControl_Val.MainView = this.gridView_Val;
            this.gridControl_Val.Name = "gridControl_Val";
            this.gridControl_Val.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Val});
            this.gridControl_Val.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControl_Val_MouseDoubleClick);
            // 
            // gridView_Val
            // 
            this.gridView_Val.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView_Val.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Value,
            this.gridColumn_ItemCount});
            this.gridView_Val.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_Val.GridControl = this.gridControl_Val;
            this.gridView_Val.IndicatorWidth = 38;
            this.gridView_Val.Name = "gridView_Val";
            this.gridView_Val.OptionsBehavior.Editable = false;
            this.gridView_Val.OptionsCustomization.AllowColumnMoving = false;
            this.gridView_Val.OptionsCustomization.AllowFilter = false;
            this.gridView_Val.OptionsCustomization.AllowGroup = false;
            this.gridView_Val.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_Val.OptionsDetail.EnableMasterViewMode = false;
            this.gridView_Val.OptionsMenu.EnableColumnMenu = false;
            this.gridView_Val.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_Val.OptionsView.ShowGroupPanel = false;
            this.gridView_Val.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gridView_Val.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_Val_FocusedRowChanged);
            this.gridView_Val.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView_Val_MouseUp);
            // 
            // gridColumn_Value
            // 
            this.gridColumn_Value.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Value.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_Value, "gridColumn_Value");
            this.gridColumn_Value.FieldName = "Value";
            this.gridColumn_Value.Name = "gridColumn_Value";
            this.gridColumn_Value.OptionsColumn.AllowMove = false;
            this.gridColumn_Value.OptionsFilter.AllowFilter = false;
            // 
            // gridColumn_ItemCount
            // 
            this.gridColumn_ItemCount.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_ItemCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gridColumn_ItemCount, "gridColumn_ItemCount");
            this.gridColumn_ItemCount.FieldName = "ItemCount";
            this.gridColumn_ItemCount.Name = "gridColumn_ItemCount";
            this.gridColumn_ItemCount.OptionsColumn.AllowMove = false;
            this.gridColumn_ItemCount.OptionsFilter.AllowFilter = false;
            // 
            // notePanel_Tip
            // 
            this.notePanel_Tip.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            resources.ApplyResources(this.notePanel_Tip, "notePanel_Tip");
            this.notePanel_Tip.ForeColor = System.Drawing.Color.Black;
            this.notePanel_Tip.MaxRows = 10;
            this.notePanel_Tip.Name = "notePanel_Tip";
            this.notePanel_Tip.TabStop = false;
            // 
            // simpleButton_Exit
            // 
            resources.ApplyResources(this.simpleButton_Exit, "simpleButton_Exit");
            this.simpleButton_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Exit.Name = "simpleButton_Exit";
            // 
            // simpleButton_Refresh
            // 
            resources.ApplyResources(this.simpleButton_Refresh, "simpleButton_Refresh");
            this.simpleButton_Refresh.Name = "simpleButton_Refresh";
            this.simpleButton_Refresh.Click += new System.EventHandler(this.simpleButton_Refresh_Click);
            // 
            // imageComboBoxEdit1
            // 
            resources.ApplyResources(this.imageComboBoxEdit1, "imageComboBoxEdit1");
            this.imageComboBoxEdit1.Name = "imageComboBoxEdit1";
            this.imageComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit1.Properties.Buttons"))))});
            this.imageComboBoxEdit1.Properties.SmallImages = this.imageCollection1;
            this.imageComboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEdit1_SelectedIndexChanged);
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
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_ModifyAtt});
            this.barManager1.MaxItemId = 1;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barButtonItem_ModifyAtt
            // 
            resources.ApplyResources(this.barButtonItem_ModifyAtt, "barButtonItem_ModifyAtt");
            this.barButtonItem_ModifyAtt.Id = 0;
            this.barButtonItem_ModifyAtt.Name = "barButtonItem_ModifyAtt";
            this.barButtonItem_ModifyAtt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ModifyAtt_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ModifyAtt)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // AttributeCheck
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Exit;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.simpleButton_Exit);
            this.Controls.Add(this.simpleButton_Refresh);
            this.Controls.Add(this.imageComboBoxEdit1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AttributeCheck";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AttributeCheck_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Params)).EndInit();
            this.groupControl_Params.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Fld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Fld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Results)).EndInit();
            this.groupControl_Results.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Val)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Val)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Exit;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Refresh;
        private DevExpress.XtraEditors.GroupControl groupControl_Results;
        private DevExpress.XtraGrid.GridControl gridControl_Val;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Val;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Value;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ItemCount;
        private DevExpress.XtraEditors.GroupControl groupControl_Params;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_ModifyAtt;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraGrid.GridControl gridControl_Fld;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Fld;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FldName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FldType;
        private DevExpress.Utils.Frames.NotePanelEx notePanel_Tip;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
    }
}
