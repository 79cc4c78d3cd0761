namespace RalteTec.MapEditor
{
    partial class LegendBoardForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar toolBar;
        private DevExpress.XtraBars.Bar statusBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonOpen;
        private DevExpress.XtraBars.BarButtonItem barButtonSave;
        private DevExpress.XtraBars.BarButtonItem barButtonClose;
        private DevExpress.XtraBars.BarButtonItem barButtonAddItem;
        private DevExpress.XtraBars.BarButtonItem barButtonDeleteItem;
        private DevExpress.XtraBars.BarButtonItem barButtonUpdateItem;
        private DevExpress.XtraBars.BarStaticItem barStaticCount;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarEditItem barEditItemLegendClass;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraBars.BarButtonItem barButtonSaveAs;
        private DevExpress.XtraBars.BarStaticItem barStaticItemGeom;
        private DevExpress.XtraBars.BarButtonItem barButtonViewOption;
        private DevExpress.XtraBars.BarEditItem barEditItemSearch;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditSearch;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInsertItem;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LegendBoardForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.barButtonOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonClose = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAddItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInsertItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonUpdateItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDeleteItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonViewOption = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemSearch = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemButtonEditSearch = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.barStaticCount = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItemLegendClass = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.barStaticItemGeom = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar,
            this.statusBar});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonOpen,
            this.barButtonSave,
            this.barButtonClose,
            this.barButtonAddItem,
            this.barButtonDeleteItem,
            this.barButtonUpdateItem,
            this.barStaticCount,
            this.barEditItemLegendClass,
            this.barButtonSaveAs,
            this.barStaticItemGeom,
            this.barButtonViewOption,
            this.barEditItemSearch,
            this.barButtonItemInsertItem});
            this.barManager1.MaxItemId = 19;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemImageComboBox1,
            this.repositoryItemButtonEditSearch});
            this.barManager1.StatusBar = this.statusBar;
            // 
            // toolBar
            // 
            this.toolBar.BarName = "Tools";
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonOpen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonClose),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAddItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemInsertItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonUpdateItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDeleteItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonViewOption, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemSearch, true)});
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.toolBar, "toolBar");
            // 
            // barButtonOpen
            // 
            resources.ApplyResources(this.barButtonOpen, "barButtonOpen");
            this.barButtonOpen.Glyph = global::RalteTec.MapEditor.Plugin.Properties.Resources.Png_Open_16;
            this.barButtonOpen.Id = 0;
            this.barButtonOpen.Name = "barButtonOpen";
            this.barButtonOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOpen_ItemClick);
            // 
            // barButtonSave
            // 
            resources.ApplyResources(this.barButtonSave, "barButtonSave");
            this.barButtonSave.Glyph = global::RalteTec.MapEditor.Plugin.Properties.Resources.Png_Save_16;
            this.barButtonSave.Id = 1;
            this.barButtonSave.Name = "barButtonSave";
            this.barButtonSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSave_ItemClick);
            // 
            // barButtonSaveAs
            // 
            resources.ApplyResources(this.barButtonSaveAs, "barButtonSaveAs");
            this.barButtonSaveAs.Glyph = global::RalteTec.MapEditor.Plugin.Properties.Resources.Png_SaveAs_16;
            this.barButtonSaveAs.Id = 9;
            this.barButtonSaveAs.Name = "barButtonSaveAs";
            this.barButtonSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSaveAs_ItemClick);
            // 
            // barButtonClose
            // 
            resources.ApplyResources(this.barButtonClose, "barButtonClose");
            this.barButtonClose.Glyph = global::RalteTec.MapEditor.Plugin.Properties.Resources.Png_Close_16;
            this.barButtonClose.Id = 2;
            this.barButtonClose.Name = "barButtonClose";
            this.barButtonClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonClose_ItemClick);
            // 
            // barButtonAddItem
            // 
            resources.ApplyResources(this.barButtonAddItem, "barButtonAddItem");
            this.barButtonAddItem.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonAddItem.Glyph")));
            this.barButtonAddItem.Id = 3;
            this.barButtonAddItem.Name = "barButtonAddItem";
            this.barButtonAddItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAddItem_ItemClick);
            // 
            // barButtonItemInsertItem
            // 
            resources.ApplyResources(this.barButtonItemInsertItem, "barButtonItemInsertItem");
            this.barButtonItemInsertItem.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemInsertItem.Glyph")));
            this.barButtonItemInsertItem.Id = 18;
            this.barButtonItemInsertItem.Name = "barButtonItemInsertItem";
            this.barButtonItemInsertItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInsertItem_ItemClick);
            // 
            // barButtonUpdateItem
            // 
            resources.ApplyResources(this.barButtonUpdateItem, "barButtonUpdateItem");
            this.barButtonUpdateItem.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonUpdateItem.Glyph")));
            this.barButtonUpdateItem.Id = 5;
            this.barButtonUpdateItem.Name = "barButtonUpdateItem";
            this.barButtonUpdateItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonUpdateItem_ItemClick);
            // 
            // barButtonDeleteItem
            // 
            resources.ApplyResources(this.barButtonDeleteItem, "barButtonDeleteItem");
            this.barButtonDeleteItem.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonDeleteItem.Glyph")));
            this.barButtonDeleteItem.Id = 4;
            this.barButtonDeleteItem.Name = "barButtonDeleteItem";
            this.barButtonDeleteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDeleteItem_ItemClick);
            // 
            // barButtonViewOption
            // 
            resources.ApplyResources(this.barButtonViewOption, "barButtonViewOption");
            this.barButtonViewOption.Glyph = global::RalteTec.MapEditor.Plugin.Properties.Resources.Png_ViewOption_16;
            this.barButtonViewOption.Id = 16;
            this.barButtonViewOption.Name = "barButtonViewOption";
            this.barButtonViewOption.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonViewOption_ItemClick);
            // 
            // barEditItemSearch
            // 
            resources.ApplyResources(this.barEditItemSearch, "barEditItemSearch");
            this.barEditItemSearch.Edit = this.repositoryItemButtonEditSearch;
            this.barEditItemSearch.Id = 17;
            this.barEditItemSearch.Name = "barEditItemSearch";
            // 
            // repositoryItemButtonEditSearch
            // 
            resources.ApplyResources(this.repositoryItemButtonEditSearch, "repositoryItemButtonEditSearch");
            this.repositoryItemButtonEditSearch.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEditSearch.Buttons"))), resources.GetString("repositoryItemButtonEditSearch.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEditSearch.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEditSearch.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEditSearch.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEditSearch.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEditSearch.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEditSearch.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemButtonEditSearch.Buttons8"), resources.GetObject("repositoryItemButtonEditSearch.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemButtonEditSearch.Buttons10"))), ((bool)(resources.GetObject("repositoryItemButtonEditSearch.Buttons11"))))});
            this.repositoryItemButtonEditSearch.Name = "repositoryItemButtonEditSearch";
            this.repositoryItemButtonEditSearch.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditSearch_ButtonClick);
            // 
            // statusBar
            // 
            this.statusBar.BarName = "Status bar";
            this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticCount),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemLegendClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemGeom)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.statusBar, "statusBar");
            // 
            // barStaticCount
            // 
            resources.ApplyResources(this.barStaticCount, "barStaticCount");
            this.barStaticCount.Id = 6;
            this.barStaticCount.Name = "barStaticCount";
            this.barStaticCount.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditItemLegendClass
            // 
            resources.ApplyResources(this.barEditItemLegendClass, "barEditItemLegendClass");
            this.barEditItemLegendClass.Edit = this.repositoryItemImageComboBox1;
            this.barEditItemLegendClass.Id = 8;
            this.barEditItemLegendClass.Name = "barEditItemLegendClass";
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // barStaticItemGeom
            // 
            this.barStaticItemGeom.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barStaticItemGeom, "barStaticItemGeom");
            this.barStaticItemGeom.Id = 15;
            this.barStaticItemGeom.Name = "barStaticItemGeom";
            this.barStaticItemGeom.TextAlignment = System.Drawing.StringAlignment.Near;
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
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // LegendBoardForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LegendBoardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LegendBoardForm2_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LegendBoardForm_FormClosed);
            this.Load += new System.EventHandler(this.LegendBoardForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
