namespace RalteTec.MapEditor
{
    partial class PreviewForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewForm));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.MenuBar = new DevExpress.XtraBars.Bar();
            this.barButtonItem_OnePage = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barCheckItem_RC11 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_RC12 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_RC13 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_RC21 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_RC22 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_RC23 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_RC33 = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem_Print = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Refresh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exit = new DevExpress.XtraBars.BarButtonItem();
            this.StateBar = new DevExpress.XtraBars.Bar();
            this.barStaticItem_PaperSize = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_Blank = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.MenuBar,
            this.StateBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_Print,
            this.barButtonItem_Exit,
            this.barButtonItem_Refresh,
            this.barStaticItem1,
            this.barStaticItem_PaperSize,
            this.barStaticItem_Blank,
            this.barButtonItem_OnePage,
            this.barCheckItem_RC11,
            this.barCheckItem_RC12,
            this.barCheckItem_RC13,
            this.barCheckItem_RC21,
            this.barCheckItem_RC22,
            this.barCheckItem_RC23,
            this.barCheckItem_RC33});
            this.barManager.MaxItemId = 41;
            // 
            // MenuBar
            // 
            this.MenuBar.BarName = "MenuBar";
            this.MenuBar.DockCol = 0;
            this.MenuBar.DockRow = 0;
            this.MenuBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.MenuBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_OnePage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Print),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Refresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exit)});
            this.MenuBar.OptionsBar.AllowQuickCustomization = false;
            this.MenuBar.OptionsBar.DrawDragBorder = false;
            this.MenuBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.MenuBar, "MenuBar");
            // 
            // barButtonItem_OnePage
            // 
            this.barButtonItem_OnePage.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonItem_OnePage, "barButtonItem_OnePage");
            this.barButtonItem_OnePage.DropDownControl = this.popupMenu;
            this.barButtonItem_OnePage.Id = 32;
            this.barButtonItem_OnePage.Name = "barButtonItem_OnePage";
            this.barButtonItem_OnePage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_OnePage_ItemClick);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_RC11),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_RC12),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_RC13),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_RC21),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_RC22),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_RC23),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem_RC33)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            this.popupMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu_BeforePopup);
            // 
            // barCheckItem_RC11
            // 
            resources.ApplyResources(this.barCheckItem_RC11, "barCheckItem_RC11");
            this.barCheckItem_RC11.Checked = true;
            this.barCheckItem_RC11.Id = 33;
            this.barCheckItem_RC11.Name = "barCheckItem_RC11";
            this.barCheckItem_RC11.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_RC11_ItemClick);
            // 
            // barCheckItem_RC12
            // 
            resources.ApplyResources(this.barCheckItem_RC12, "barCheckItem_RC12");
            this.barCheckItem_RC12.Id = 35;
            this.barCheckItem_RC12.Name = "barCheckItem_RC12";
            this.barCheckItem_RC12.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_RC12_ItemClick);
            // 
            // barCheckItem_RC13
            // 
            resources.ApplyResources(this.barCheckItem_RC13, "barCheckItem_RC13");
            this.barCheckItem_RC13.Id = 36;
            this.barCheckItem_RC13.Name = "barCheckItem_RC13";
            this.barCheckItem_RC13.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_RC13_ItemClick);
            // 
            // barCheckItem_RC21
            // 
            resources.ApplyResources(this.barCheckItem_RC21, "barCheckItem_RC21");
            this.barCheckItem_RC21.Id = 37;
            this.barCheckItem_RC21.Name = "barCheckItem_RC21";
            this.barCheckItem_RC21.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_RC21_ItemClick);
            // 
            // barCheckItem_RC22
            // 
            resources.ApplyResources(this.barCheckItem_RC22, "barCheckItem_RC22");
            this.barCheckItem_RC22.Id = 38;
            this.barCheckItem_RC22.Name = "barCheckItem_RC22";
            this.barCheckItem_RC22.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_RC22_ItemClick);
            // 
            // barCheckItem_RC23
            // 
            resources.ApplyResources(this.barCheckItem_RC23, "barCheckItem_RC23");
            this.barCheckItem_RC23.Id = 39;
            this.barCheckItem_RC23.Name = "barCheckItem_RC23";
            this.barCheckItem_RC23.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_RC23_ItemClick);
            // 
            // barCheckItem_RC33
            // 
            resources.ApplyResources(this.barCheckItem_RC33, "barCheckItem_RC33");
            this.barCheckItem_RC33.Id = 40;
            this.barCheckItem_RC33.Name = "barCheckItem_RC33";
            this.barCheckItem_RC33.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem_RC33_ItemClick);
            // 
            // barButtonItem_Print
            // 
            resources.ApplyResources(this.barButtonItem_Print, "barButtonItem_Print");
            this.barButtonItem_Print.Id = 10;
            this.barButtonItem_Print.Name = "barButtonItem_Print";
            this.barButtonItem_Print.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Print_ItemClick);
            // 
            // barButtonItem_Refresh
            // 
            resources.ApplyResources(this.barButtonItem_Refresh, "barButtonItem_Refresh");
            this.barButtonItem_Refresh.Id = 14;
            this.barButtonItem_Refresh.Name = "barButtonItem_Refresh";
            this.barButtonItem_Refresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Refresh_ItemClick);
            // 
            // barButtonItem_Exit
            // 
            resources.ApplyResources(this.barButtonItem_Exit, "barButtonItem_Exit");
            this.barButtonItem_Exit.Id = 11;
            this.barButtonItem_Exit.Name = "barButtonItem_Exit";
            this.barButtonItem_Exit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.endBtn_ItemClick);
            // 
            // StateBar
            // 
            this.StateBar.BarName = "StateBar";
            this.StateBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.StateBar.DockCol = 0;
            this.StateBar.DockRow = 0;
            this.StateBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.StateBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_PaperSize),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem_Blank)});
            this.StateBar.OptionsBar.AllowQuickCustomization = false;
            this.StateBar.OptionsBar.DrawDragBorder = false;
            this.StateBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.StateBar, "StateBar");
            // 
            // barStaticItem_PaperSize
            // 
            this.barStaticItem_PaperSize.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Far;
            resources.ApplyResources(this.barStaticItem_PaperSize, "barStaticItem_PaperSize");
            this.barStaticItem_PaperSize.Id = 16;
            this.barStaticItem_PaperSize.Name = "barStaticItem_PaperSize";
            this.barStaticItem_PaperSize.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItem_Blank
            // 
            this.barStaticItem_Blank.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Far;
            resources.ApplyResources(this.barStaticItem_Blank, "barStaticItem_Blank");
            this.barStaticItem_Blank.Id = 17;
            this.barStaticItem_Blank.Name = "barStaticItem_Blank";
            this.barStaticItem_Blank.TextAlignment = System.Drawing.StringAlignment.Near;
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
            // barStaticItem1
            // 
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 15;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.Name = "PreviewForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PreviewForm_FormClosed);
            this.Load += new System.EventHandler(this.PreviewForm_Load);
            this.Shown += new System.EventHandler(this.PreviewForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PreviewForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar MenuBar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Print;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exit;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Refresh;
        private DevExpress.XtraBars.Bar StateBar;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_PaperSize;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Blank;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_OnePage;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_RC11;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_RC12;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_RC13;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_RC21;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_RC22;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_RC23;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_RC33;
        private RalteTec.GeoMap.Printer printer;
    }
}
