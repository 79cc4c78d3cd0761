/*
 * Shows the symbols that have been removed from each system library's 2D and 3D symbol libraries,
 * and lets the user restore some or all of them or delete them for good. The constructor builds
 * the tree once: system library, then symbol library and 3D symbol library, then point, line and
 * region nodes. Focusing a library or type node fills vtImages with MyItem rows and sets the
 * virtual list size to match. RetrieveVirtualItem draws thumbnails only when rows are shown: 2D
 * symbols are rendered to BMP bytes by the nested DrawRecSymbolItem, and 3D symbols supply their
 * own bitmap. Restore and clear actions call the focused library, update vtImages and record that
 * library, and when the form closes each recorded library is saved and reopened.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Columns;

using DevExpress.XtraBars;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 符号库回收站（查看、还原和清空）
    /// </summary>
    public class SymbolsRecycleBinForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Renders a 2D symbol to an in-memory BMP. It builds the point, line or region drawing
        /// info that matches the symbol's geometry type and passes it to the matching Display
        /// export call.
        /// </summary>
        private class DrawRecSymbolItem
        {
            /// <summary>
            /// Returns the BMP bytes, or null when the geometry type is not point, line or region
            /// or when rendering produced nothing. The bool results of the helpers are ignored, and
            /// only the buffer they fill by ref is used.
            /// </summary>
            public static byte[] DrawSymbol(GeoMap.SymbolGeomType symbolType, int no, int subNo, System.Drawing.Size size,
                int backColor, Guid sysLibGuid)
            {
                byte[] buf = null;

                // The system library is looked up by guid. If it is not found, the outline colours
                // keep their defaults.
                RalteTec.GeoMap.SystemLibrary sysLib = GeoMap.SystemLibrarys.GetSystemLibrarys().GetSystemLibrary(sysLibGuid);
                int outClr0 = 12;
                int outClr1 = 12;
                int outClr2 = 12;
                // All three outline colour slots default to 12. They become -2, -3 and -4 only
                // when the system library exists and returns a colour library.
                if (sysLib != null)
                {
                    GeoMap.ColorLibrary lib = sysLib.GetColorLibrary();
                    if (lib != null)
                    {
                        outClr0 = -2;
                        outClr1 = -3;
                        outClr2 = -4;
                    }
                }
                // Points and lines receive all three colour slots. Regions use only the first
                // slot, as their pattern colour.
                int[] outClrAry = new int[3] { outClr0, outClr1, outClr2 };
                float[] outPenW = new float[3] { 0.05f, 0.05f, 0.05f };
                switch (symbolType)
                {
                    case GeoMap.SymbolGeomType.sgmPoint:
                        {
                            // The point symbol is drawn in a box 4 pixels smaller than the image
                            // in each direction. A 48x48 image, for example, gets a 44x44 symbol.
                            GeoObjects.Info.PntInfo gInfo = new GeoObjects.Info.PntInfo
                            {
                                SymID = no,
                                FillFlg = 1,
                                BackClr = 9,
                                Angle = 0.0f,

                                Width = size.Width - 4,
                                Height = size.Height - 4,

                                OutClr = outClrAry,
                                OutPenW = outPenW,
                            };
                            _DrawPntSymbol(gInfo, size, backColor, sysLibGuid, ref buf);
                        }
                        break;
                    case GeoMap.SymbolGeomType.sgmLine:
                        {
                            // subNo becomes the line library id. Unlike points and regions, the
                            // scales use the full image size with nothing taken off.
                            GeoObjects.Info.LinInfo gInfo = new GeoObjects.Info.LinInfo
                            {
                                LinStyID = no,
                                LibID = subNo,
                                AdjustFlg = GeoObjects.Info.LinAdjustType.altMove,
                                XScale = size.Width,
                                YScale = size.Height,

                                OutClr = outClrAry,
                                OutPenW = outPenW,
                            };
                            _DrawLinSymbol(gInfo, size, backColor, sysLibGuid, ref buf);
                        }
                        break;
                    case GeoMap.SymbolGeomType.sgmRegion:
                        {
                            // Regions are filled with the caller's back colour and drawn with the
                            // symbol number as pattern id. The pattern box is also 4 pixels
                            // smaller than the image.
                            GeoObjects.Info.RegInfo gInfo = new GeoObjects.Info.RegInfo
                            {
                                Angle = 0.0f,
                                FillClr = backColor,
                                PatClr = outClrAry[0],
                                PatID = no,
                                PatHeight = size.Height - 4,
                                PatWidth = size.Width - 4,
                                Ovprnt = false,
                                FillMode = 0,
                                FullPatFlg = true,
                                OutPenW = 0.05f
                            };
                            _DrawRegSymbol(gInfo, size, backColor, sysLibGuid, ref buf);
                        }
                        break;
                    // Any other geometry type, such as a user-defined one, leaves buf null, so the
                    // caller gets no image.
                    default:
                        break;
                }
                return buf;
            }

            /// <summary>
            /// Rendering is skipped when the info is null or when either dimension is zero or
            /// negative. The result is true only if buf ends up non-empty, so a skipped render
            /// returns false when the caller passed in null.
            /// </summary>
            static bool _DrawPntSymbol(GeoObjects.Info.PntInfo gInfo, System.Drawing.Size size, int backColor, Guid sysLibGuid, ref byte[] buf)
            {
                bool retVal = false;
                if (gInfo != null && size.Height > 0 && size.Width > 0)
                {
                    GeoMap.Display.RecPntSymbolToImageFile(gInfo, size.Width, size.Height,
                        GeoMap.ImgType.imtBMP,
                        true,
                        backColor,
                        true, sysLibGuid, ref buf);
                }
                if (buf != null && buf.Length > 0)
                {
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// Same contract as _DrawPntSymbol, but calls the line export.
            /// </summary>
            static bool _DrawLinSymbol(GeoObjects.Info.LinInfo gInfo, System.Drawing.Size size, int backColor, Guid sysLibGuid, ref byte[] buf)
            {
                bool retVal = false;
                if (gInfo != null && size.Height > 0 && size.Width > 0)
                {
                    GeoMap.Display.RecLinSymbolToImageFile(gInfo, size.Width, size.Height,
                        GeoMap.ImgType.imtBMP,
                        true,
                        backColor,
                        true, sysLibGuid, ref buf);
                }
                if (buf != null && buf.Length > 0)
                {
                    retVal = true;
                }
                return retVal;
            }

            /// <summary>
            /// Same contract as _DrawPntSymbol, but calls the region export.
            /// </summary>
            static bool _DrawRegSymbol(GeoObjects.Info.RegInfo gInfo, System.Drawing.Size size, int backColor, Guid sysLibGuid, ref byte[] buf)
            {
                bool retVal = false;
                if (gInfo != null && size.Height > 0 && size.Width > 0)
                {
                    GeoMap.Display.RecRegSymbolToImageFile(gInfo, size.Width, size.Height,
                        GeoMap.ImgType.imtBMP,
                        true,
                        backColor,
                        true, sysLibGuid, ref buf);
                }
                if (buf != null && buf.Length > 0)
                {
                    retVal = true;
                }
                return retVal;
            }
        }

        /// <summary>
        /// Container released by Dispose(bool); the designer creates the popup menu, the bar
        /// manager and the designer image lists inside it.
        /// </summary>
        System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private TreeListColumn treeListColumn1;
        /// <summary>
        /// Switched to virtual mode in the constructor, so its rows come from vtImages through
        /// RetrieveVirtualItem rather than from Items.
        /// </summary>
        private MyListView listView1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        /// <summary>
        /// Replaced by a new list every time InitListView runs, so this field and imageList_Large
        /// always point to the lists the view currently uses.
        /// </summary>
        private System.Windows.Forms.ImageList imageList_Small;
        private System.Windows.Forms.ImageList imageList_Large;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        /// <summary>
        /// Tree node icons, filled in the constructor in a fixed order. The SelectImageIndex values
        /// in InitTreeByErgodicSysLibarys depend on that order.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// barCheckItem1 to barCheckItem4 pick the list view mode. All four are wired to
        /// barCheckItem1_CheckedChanged.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        private DevExpress.XtraBars.BarCheckItem barCheckItem3;
        private DevExpress.XtraBars.BarCheckItem barCheckItem4;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// Popup-menu item for restoring the selected rows. It is shown only when the right-clicked
        /// row is selected.
        /// </summary>
        private BarButtonItem barButtonItem_ReUse;
        private BarButtonItem barButtonItem_Clear;
        private BarButtonItem barButtonItem_ReUseAll;
        /// <summary>
        /// Toolbar copies of clear and restore-all. Their handlers forward to
        /// barButtonItem3_ItemClick and barButtonItem1_ItemClick.
        /// </summary>
        private BarButtonItem barButtonItem_Clear1;
        private BarButtonItem barButtonItem_ReUseAll1;
        private BarStaticItem barStaticItem1;
        private BarSubItem barSubItem1;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the image lists that InitListView
            // creates are not added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbolsRecycleBinForm));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.listView1 = new MyListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.imageList_Large = new System.Windows.Forms.ImageList(this.components);
            this.imageList_Small = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItem_Clear1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ReUseAll1 = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem4 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem3 = new DevExpress.XtraBars.BarCheckItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem_ReUse = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Clear = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_ReUseAll = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList1);
            // 
            // splitContainerControl1.Panel2
            // 
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.Panel2.Controls.Add(this.listView1);
            this.splitContainerControl1.SplitterPosition = 162;
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsMenu.EnableColumnMenu = false;
            this.treeList1.OptionsMenu.EnableFooterMenu = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList1.OptionsSelection.InvertSelection = true;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeList1_NodeChanged);
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.FullRowSelect = true;
            this.listView1.LargeImageList = this.imageList_Large;
            this.listView1.Name = "listView1";
            this.listView1.SmallImageList = this.imageList_Small;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // imageList_Large
            // 
            this.imageList_Large.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList_Large, "imageList_Large");
            this.imageList_Large.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList_Small
            // 
            this.imageList_Small.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList_Small, "imageList_Small");
            this.imageList_Small.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowItemAnimatedHighlighting = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barCheckItem1,
            this.barCheckItem2,
            this.barCheckItem3,
            this.barCheckItem4,
            this.barButtonItem_ReUse,
            this.barButtonItem_Clear,
            this.barButtonItem_ReUseAll,
            this.barButtonItem_Clear1,
            this.barButtonItem_ReUseAll1,
            this.barStaticItem1});
            this.barManager1.MaxItemId = 22;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatSize = new System.Drawing.Size(59, 31);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Clear1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ReUseAll1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem3)});
            this.bar1.OptionsBar.AllowDelete = true;
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.AllowRename = true;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.DrawSizeGrip = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barButtonItem_Clear1
            // 
            resources.ApplyResources(this.barButtonItem_Clear1, "barButtonItem_Clear1");
            this.barButtonItem_Clear1.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem_Clear1.Glyph")));
            this.barButtonItem_Clear1.Id = 19;
            this.barButtonItem_Clear1.Name = "barButtonItem_Clear1";
            this.barButtonItem_Clear1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Clear1_ItemClick);
            // 
            // barButtonItem_ReUseAll1
            // 
            resources.ApplyResources(this.barButtonItem_ReUseAll1, "barButtonItem_ReUseAll1");
            this.barButtonItem_ReUseAll1.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItem_ReUseAll1.Glyph")));
            this.barButtonItem_ReUseAll1.Id = 20;
            this.barButtonItem_ReUseAll1.Name = "barButtonItem_ReUseAll1";
            this.barButtonItem_ReUseAll1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ReUseAll1_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 21;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barCheckItem1
            // 
            resources.ApplyResources(this.barCheckItem1, "barCheckItem1");
            this.barCheckItem1.Checked = true;
            this.barCheckItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("barCheckItem1.Glyph")));
            this.barCheckItem1.Id = 11;
            this.barCheckItem1.Name = "barCheckItem1";
            this.barCheckItem1.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem1_CheckedChanged);
            // 
            // barCheckItem2
            // 
            resources.ApplyResources(this.barCheckItem2, "barCheckItem2");
            this.barCheckItem2.Glyph = ((System.Drawing.Image)(resources.GetObject("barCheckItem2.Glyph")));
            this.barCheckItem2.Id = 12;
            this.barCheckItem2.Name = "barCheckItem2";
            this.barCheckItem2.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem1_CheckedChanged);
            // 
            // barCheckItem4
            // 
            resources.ApplyResources(this.barCheckItem4, "barCheckItem4");
            this.barCheckItem4.Glyph = ((System.Drawing.Image)(resources.GetObject("barCheckItem4.Glyph")));
            this.barCheckItem4.Id = 14;
            this.barCheckItem4.Name = "barCheckItem4";
            this.barCheckItem4.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem1_CheckedChanged);
            // 
            // barCheckItem3
            // 
            resources.ApplyResources(this.barCheckItem3, "barCheckItem3");
            this.barCheckItem3.Glyph = ((System.Drawing.Image)(resources.GetObject("barCheckItem3.Glyph")));
            this.barCheckItem3.Id = 13;
            this.barCheckItem3.Name = "barCheckItem3";
            this.barCheckItem3.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItem1_CheckedChanged);
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.CausesValidation = false;
            // 
            // barButtonItem_ReUse
            // 
            resources.ApplyResources(this.barButtonItem_ReUse, "barButtonItem_ReUse");
            this.barButtonItem_ReUse.Id = 15;
            this.barButtonItem_ReUse.Name = "barButtonItem_ReUse";
            this.barButtonItem_ReUse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_ReUse_ItemClick);
            // 
            // barButtonItem_Clear
            // 
            resources.ApplyResources(this.barButtonItem_Clear, "barButtonItem_Clear");
            this.barButtonItem_Clear.Id = 17;
            this.barButtonItem_Clear.Name = "barButtonItem_Clear";
            this.barButtonItem_Clear.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // barButtonItem_ReUseAll
            // 
            resources.ApplyResources(this.barButtonItem_ReUseAll, "barButtonItem_ReUseAll");
            this.barButtonItem_ReUseAll.Id = 18;
            this.barButtonItem_ReUseAll.Name = "barButtonItem_ReUseAll";
            this.barButtonItem_ReUseAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ReUse),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_ReUseAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Clear)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barSubItem1
            // 
            this.barSubItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItem1.Glyph")));
            this.barSubItem1.Id = 0;
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // SymbolsRecycleBinForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolsRecycleBinForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SymbolsRecycleBinForm_FormClosed);
            this.Shown += new System.EventHandler(this.SymbolsRecycleBinForm_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SymbolsRecycleBinForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Set from the focused tree node. A library node's tag is either a SymbolLibrary or a
        /// Symbol3DLibrary, so the as-casts leave at most one of currSymLib and curr3DSymLib
        /// non-null, and the restore and clear handlers branch on which one it is.
        /// </summary>
        GeoMap.SystemLibrary currSysLib = null;
        GeoMap.SymbolLibrary currSymLib = null;
        GeoMap.Symbol3DLibrary curr3DSymLib = null;

        /// <summary>
        /// Re-entry guard shared by tree building and the view-mode toggles. While it is true, the
        /// tree and toggle handlers return without acting.
        /// </summary>
        bool isInit = false;
        /// <summary>
        /// Becomes true after any restore or clear action and is never reset. FormClosed reads it,
        /// and callers read it through SymbolsIsChange.
        /// </summary>
        bool isChange = false;

        /// <summary>
        /// Libraries to save on close. MarkCurrentLibChanged checks Contains first, so each library
        /// appears at most once.
        /// </summary>
        List<GeoMap.SymbolLibrary> changedSymLibs = new List<GeoMap.SymbolLibrary>();
        List<GeoMap.Symbol3DLibrary> changed3DSymLibs = new List<GeoMap.Symbol3DLibrary>();

        /// <summary>
        /// RetrieveVirtualItem decides how to draw a row from this value; at -1 it attaches no new
        /// image.
        /// </summary>
        int typeFlag = -1; //标记当前图片集的符号类型（GeoMap.SymbolGeomType）或三维符号类型（GeoMap.SymbolType) 假设-1表示没有 否则表示1-符号类型对象 2-三维符号类型对象

        /// <summary>
        /// Backing store for the virtual list: entry i is shown as row i. Each entry holds the
        /// ListViewItem and its thumbnail, which stays null until the row is first shown.
        /// </summary>
        List<MyItem> vtImages;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SymbolsRecycleBinForm()
        {
            // Must run first, because every later step uses controls it creates.
            this.InitializeComponent();

            // 1. 系统库图标、符号库图标（二维和三维）(index:0-1) ；
            // 2. 点符号图标（二维和三维）(index:2) 、线符号（二维和三维）(index:3)、面符号（二维和三维）(index:4)
            // 3. 颜色库图标(5)；字体库图标(6)；TTF字体图标(7)；矢量符号字体图标(8)
            this.imageList1.Images.AddRange(new System.Drawing.Image[]{
                    RalteTec.Desktop.Resources.Png_SysLib_16,
                    RalteTec.Desktop.Resources.Png_Symbol_16,                    

                    RalteTec.Desktop.Resources.Png_PntSymbol_16,
                    RalteTec.Desktop.Resources.Png_LinSymbol_16,
                    RalteTec.Desktop.Resources.Png_RegSymbol_16,

                    RalteTec.Desktop.Resources.Png_ColorLib_16,
                    RalteTec.Desktop.Resources.Png_FontLib_16,
                    RalteTec.Desktop.Resources.Png_TTF_16,
                    RalteTec.Desktop.Resources.Png_VTTF_16});
            // Node icon indexes refer to imageList1: 0 system library, 1 symbol library, 2 to 4
            // point, line and region.
            treeList1.SelectImageList = this.imageList1;

            // vtImages must exist before InitListView, which iterates it when clearing.
            vtImages = new List<MyItem>();
            InitListView(true);

            // Virtual mode is switched on only after InitListView has run; Items cannot be touched
            // once the list is virtual.
            this.listView1.VirtualMode = true;
            // From here on, rows are supplied on demand. VirtualListSize stays 0 until a library
            // or type node gets focus.
            this.listView1.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.listView1_CacheVirtualItems);
            this.listView1.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listView1_RetrieveVirtualItem);
            this.listView1.VirtualListSize = 0;

            // Built last. isInit suppresses the focus handler during the build, so the list is
            // first filled when the Shown handler focuses a node.
            InitTreeByErgodicSysLibarys();
        }

        /// <summary>
        /// 符号库是否被改变过
        /// </summary>
        /// <returns></returns>
        public bool SymbolsIsChange()
        {
            // True once any restore or clear has run in this dialog, even one that changed
            // nothing, such as a restore with no row selected.
            return isChange;
        }

        #region 内部函数
        /// <summary>
        /// 遍历系统库，获得所有符号库信息
        /// </summary>
        private void InitTreeByErgodicSysLibarys()
        {
            // Keeps NodeChanged and FocusedNodeChanged from acting while nodes are appended one by
            // one.
            isInit = true;
            treeList1.Nodes.Clear();
            GeoMap.SystemLibrarys sysLibs = GeoMap.SystemLibrarys.GetSystemLibrarys();
            if (sysLibs != null)
            {
                Guid defaultGuid = Guid.Empty;
                // The default system library is shown under a fixed resource name instead of its
                // own name.
                GeoMap.SystemLibrary defLib = sysLibs.GetDefaultSystemLibrary();
                if (defLib != null)
                {
                    defaultGuid = defLib.Guid;
                }

                for (int i = 0; i < sysLibs.Count; i++)
                {
                    GeoMap.SystemLibrary sysLib = sysLibs.GetSystemLibrary(i);
                    if (sysLib != null)
                    {
                        string sysLibName = sysLib.Guid == defaultGuid ? Plugin.Properties.Resources.String_DefaultSystemLibrary : sysLib.Name;
                        // Tree contract used by the focus handler: level 0 is tagged with the
                        // SystemLibrary, level 1 with the SymbolLibrary or Symbol3DLibrary, and
                        // level 2 with a SymbolGeomType or SymbolType value.
                        var treeNodeSys = treeList1.AppendNode(new object[] { sysLibName }, -1, sysLib);
                        treeNodeSys.SelectImageIndex = treeNodeSys.ImageIndex = 0;
                        {
                            // The node is appended even if no symbol library is returned. Focusing
                            // it then leaves both current libraries null, and the list is not
                            // refilled.
                            GeoMap.SymbolLibrary symLib = sysLib.GetSymbolLibrary();
                            var treeNodeSym = treeList1.AppendNode(new object[] { Plugin.Properties.Resources.String_SymbolLibrary }, treeNodeSys, symLib);
                            treeNodeSym.SelectImageIndex = treeNodeSym.ImageIndex = 1;

                            // The type nodes are tagged with enum values, which the focus and
                            // restore-all handlers cast straight back.
                            var treeNodeSym1 = treeList1.AppendNode(new object[] { Plugin.Properties.Resources.String_PntSymbol }, treeNodeSym,
                                GeoMap.SymbolGeomType.sgmPoint);
                            treeNodeSym1.SelectImageIndex = treeNodeSym1.ImageIndex = 2;
                            var treeNodeSym2 = treeList1.AppendNode(new object[] { Plugin.Properties.Resources.String_LineSymbol }, treeNodeSym,
                                GeoMap.SymbolGeomType.sgmLine);
                            treeNodeSym2.SelectImageIndex = treeNodeSym2.ImageIndex = 3;
                            var treeNodeSym3 = treeList1.AppendNode(new object[] { Plugin.Properties.Resources.String_RegSymbol }, treeNodeSym,
                                GeoMap.SymbolGeomType.sgmRegion);
                            treeNodeSym3.SelectImageIndex = treeNodeSym3.ImageIndex = 4;

                            // The 3D branch has the same shape, but its children are tagged with
                            // SymbolType values instead of SymbolGeomType values.
                            GeoMap.Symbol3DLibrary sym3DLib = sysLib.GetSymbol3DLibrary();
                            var treeNodeSym3DLib = treeList1.AppendNode(new object[] { Plugin.Properties.Resources.String_3DSymbolLibrary }, treeNodeSys, sym3DLib);
                            treeNodeSym3DLib.SelectImageIndex = treeNodeSym3DLib.ImageIndex = 1;

                            var treeNodeSym3D = treeList1.AppendNode(new object[] { Plugin.Properties.Resources.String_PntSymbol }, treeNodeSym3DLib,
                                GeoMap.SymbolType.stSymbol3DPoint);
                            treeNodeSym3D.SelectImageIndex = treeNodeSym3D.ImageIndex = 2;
                            var treeNodeSym3D1 = treeList1.AppendNode(new object[] { Plugin.Properties.Resources.String_LineSymbol }, treeNodeSym3DLib,
                                GeoMap.SymbolType.stSymbol3DLine);
                            treeNodeSym3D1.SelectImageIndex = treeNodeSym3D1.ImageIndex = 3;
                            var treeNodeSym3D2 = treeList1.AppendNode(new object[] { Plugin.Properties.Resources.String_RegSymbol }, treeNodeSym3DLib,
                                GeoMap.SymbolType.stSymbol3DRegion);
                            treeNodeSym3D2.SelectImageIndex = treeNodeSym3D2.ImageIndex = 4;
                        }
                    }
                }
            }
            // Cleared only after the whole tree exists, so later focus and node changes are
            // handled.
            isInit = false;
        }

        /// <summary>
        /// 初始化对话框 右边的listView框
        /// </summary>
        /// <param name="bClearItem">是否清除项标志</param>
        private void InitListView(bool bClearItem = true)
        {
            // When clearing, the virtual size is set to 0 before vtImages is emptied, so the view
            // never asks for rows that are gone.
            if (bClearItem)
            {
                this.listView1.VirtualListSize = 0;
            }
            // The old lists are detached from the view before they are cleared and disposed, so
            // the view never holds a disposed list.
            this.listView1.SmallImageList = null;
            this.listView1.LargeImageList = null;
            this.imageList_Small.Images.Clear();
            this.imageList_Large.Images.Clear();
            this.imageList_Small.Dispose();
            this.imageList_Large.Dispose();

            // New lists are created without the components container, and the field references are
            // moved to them.
            imageList_Large = new System.Windows.Forms.ImageList();
            imageList_Small = new System.Windows.Forms.ImageList();
            imageList_Large.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            // Large thumbnails are 48x48 and small ones 32x32. 2D symbols are rendered at the
            // large size, and the same image is added to both lists.
            imageList_Large.ImageSize = new System.Drawing.Size(48, 48);
            imageList_Large.TransparentColor = System.Drawing.Color.Transparent;
            imageList_Small.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            imageList_Small.ImageSize = new System.Drawing.Size(32, 32);
            imageList_Small.TransparentColor = System.Drawing.Color.Transparent;

            this.listView1.SmallImageList = imageList_Small;
            this.listView1.LargeImageList = imageList_Large;

            // Only when clearing are the cached thumbnails disposed and the backing rows dropped.
            if (bClearItem)
            {
                foreach (var item in vtImages)
                {
                    if (item.Image != null)
                    {
                        item.Image.Dispose();
                    }
                }
                vtImages.Clear();
            }
        }

        /// <summary>
        /// 清理图片列表
        /// </summary>
        private void ClearListView()
        {
            // Used after restore-all and clear. Resetting typeFlag to -1 means no new thumbnails
            // are attached until another node is focused.
            typeFlag = -1;
            // The virtual size is set to 0 before the bitmaps are disposed, so no row refers to a
            // freed image. Unlike InitListView, the image lists are emptied but kept.
            this.listView1.VirtualListSize = 0;
            foreach (var item in vtImages)
            {
                if (item.Image != null)
                {
                    item.Image.Dispose();
                }
            }
            vtImages.Clear();
            this.imageList_Small.Images.Clear();
            this.imageList_Large.Images.Clear();
        }

        /// <summary>
        /// 设置当前 TreeList控件的 宽度
        /// </summary>
        /// <param name="column"></param>
        private void CalcAndSetColumnBestWidth(TreeListColumn column)
        {
            // Width rule: a fixed-width column keeps its width; otherwise the editor's best-fit
            // width is used if it has one, and if not, every node is measured.
            int bestWidth = -1;
            if (column.OptionsColumn.FixedWidth)
                bestWidth = column.Width;
            else
            {
                if (column.ColumnEdit != null && column.ColumnEdit.BestFitWidth > -1)
                    bestWidth = column.ColumnEdit.BestFitWidth;
                else
                {
                    TreeListOperationColumnBestWidth op = new TreeListOperationColumnBestWidth(treeList1, column);
                    // A graphics context is acquired for measuring. The finally block releases it
                    // even if the node walk throws.
                    treeList1.ViewInfo.GInfo.AddGraphics(null);
                    try
                    {
                        treeList1.NodesIterator.DoOperation(op);
                    }
                    finally
                    {
                        treeList1.ViewInfo.GInfo.ReleaseGraphics();
                    }
                    bestWidth = op.BestWidth;
                }
            }
            // An empty tree collapses the column to zero whatever was measured.
            if (treeList1.Nodes.Count == 0)
                bestWidth = 0;
            // MinWidth is set to the same value, so the column cannot be narrowed below its
            // content.
            column.MinWidth = bestWidth;
            column.Width = bestWidth;
        }

        private string GetSymbolTypeName(GeoMap.SymbolGeomType geomType)
        {
            // Only the four listed geometry types get text; any other value gives an empty type
            // name.
            string typeName = "";
            switch (geomType)
            {
                case GeoMap.SymbolGeomType.sgmPoint:
                    typeName = Plugin.Properties.Resources.String_PntSymbol;
                    break;
                case GeoMap.SymbolGeomType.sgmLine:
                    typeName = Plugin.Properties.Resources.String_LineSymbol;
                    break;
                case GeoMap.SymbolGeomType.sgmRegion:
                    typeName = Plugin.Properties.Resources.String_RegSymbol;
                    break;
                case GeoMap.SymbolGeomType.sgmUserDefine:
                    typeName = Plugin.Properties.Resources.String_Unknown;
                    break;
                default:
                    break;
            }
            return typeName;
        }

        /// <summary>
        /// 增加制定序号的符号
        /// </summary>
        /// <param name="index">索引号</param>
        /// <returns></returns>
        private System.Windows.Forms.ListViewItem AddSymListViewItem(GeoMap.Symbol symbol, int index)
        {
            // Builds an unattached row whose five columns are name, type name, number, position
            // and class name. The image index is -1 until RetrieveVirtualItem attaches a
            // thumbnail.
            System.Windows.Forms.ListViewItem retItem = null;

            string symbolTypeName = "";
            string symbolNO = "";

            symbolTypeName = GetSymbolTypeName(symbol.GeomType);

            // Line symbols show number and sub-number: 5 and 2 give "5-2". Other types show the
            // number alone.
            symbolNO = symbol.GeomType != GeoMap.SymbolGeomType.sgmLine ? symbol.SymbolNo.ToString() : symbol.SymbolNo.ToString() + "-" + symbol.SymbolSubNo.ToString();

            retItem = new System.Windows.Forms.ListViewItem(new string[] {
                symbol.Name, symbolTypeName, symbolNO, index.ToString(), symbol.ClassName }, -1);
            // The Symbol stored in Tag is what the restore handler uses to find the symbol again.
            retItem.Tag = symbol;
            return retItem;
        }

        /// <summary>
        /// 增加指定序号的三维符号
        /// </summary>
        /// <param name="index">索引号</param>
        /// <param name="images">图片集合</param>
        /// <returns></returns>
        private System.Windows.Forms.ListViewItem AddSym3DListViewItem(GeoMap.Symbol3D sym3D, int index,
            System.Collections.Generic.List<System.Drawing.Image> images)
        {
            return null;
        }

        /// <summary>
        /// 绘制指定 GeoMap.Symbol 类型对象
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="size">图片大小</param>
        /// <returns></returns>
        System.Drawing.Bitmap DrawSymbol(GeoMap.Symbol symbol, System.Drawing.Size size, int backColor, Guid sysLibGuid)
        {
            // Decodes the rendered BMP into a Bitmap. The result is null when symbol is null, when
            // rendering gives no bytes, or when the decoded image is not a Bitmap.
            System.Drawing.Bitmap bitmap = null;
            if (symbol != null)
            {
                int no = symbol.SymbolNo;
                int subNo = symbol.SymbolSubNo;
                GeoMap.SymbolGeomType geomType = symbol.GeomType;
                byte[] buf = DrawRecSymbolItem.DrawSymbol(geomType, no, subNo, size, backColor, sysLibGuid);
                if (buf != null && buf.Length > 0)
                {
                    // The MemoryStream is not disposed here; an image from Image.FromStream needs
                    // its stream open while the image is in use.
                    bitmap = System.Drawing.Image.FromStream(new System.IO.MemoryStream(buf)) as System.Drawing.Bitmap;
                }
            }
            return bitmap;
        }

        /// <summary>
        /// 根据指定序号获取三维符号对象
        /// </summary>
        /// <param name="index">序号</param>
        GeoMap.Symbol3D GetSymbol3DByNo(int index)
        {
            // index is the number that SelectRemovedSymbols produced and that is stored in the
            // row's Tag. Both callers dispose the returned object after use.
            GeoMap.Symbol3D retSym3D = null;
            if (curr3DSymLib != null)
            {
                curr3DSymLib.GetSymbol(index, 0.0f, out retSym3D);
            }
            return retSym3D;
        }

        /// <summary>
        /// 标记当前符号库已被改变
        /// </summary>
        private void MarkCurrentLibChanged()
        {
            // isChange is set whatever library is current. currSymLib takes precedence, and if
            // neither library is set, nothing is recorded.
            isChange = true;
            if (currSymLib != null)
            {
                if (!changedSymLibs.Contains(currSymLib))
                    changedSymLibs.Add(currSymLib);
            }
            else if (curr3DSymLib != null)
            {
                if (!changed3DSymLibs.Contains(curr3DSymLib))
                    changed3DSymLibs.Add(curr3DSymLib);
            }
        }

        #endregion

        #region 事件响应函数
        private void SymbolsRecycleBinForm_Shown(object sender, EventArgs e)
        {
            // Focuses the first system library's symbol library, then its point node. This runs
            // the level-2 branch of FocusedNodeChanged and lists the removed point symbols.
            if (treeList1.Nodes.Count > 0 && treeList1.Nodes[0].HasChildren)
            {
                treeList1.FocusedNode = treeList1.Nodes[0].FirstNode.FirstNode;
            }
        }

        private void SymbolsRecycleBinForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Every library changed while the dialog was open is saved and reopened.
            // Changes are made directly on the library objects, so this step writes them out.
            if (isChange)
            {
                // Each library is saved and then reopened, in that order.
                foreach (var symLib in changedSymLibs)
                {
                    symLib.Save();
                    symLib.ReOpen();
                }
                foreach (var sym3DLib in changed3DSymLibs)
                {
                    sym3DLib.Save();
                    sym3DLib.ReOpen();
                }
            }
        }

        private void SymbolsRecycleBinForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 27 is Escape. KeyPreview is on, so the form sees it even while a child
            // control has focus.
            if (e.KeyChar == (char)27)
            {
                this.Close();
            }
        }

        private void treeList1_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            // Refits the single tree column whenever a node changes after the tree has been built.
            if (!isInit)
            {
                CalcAndSetColumnBestWidth(treeListColumn1);
            }
        }

        /// <summary>
        /// Level 0 (system library) nodes do nothing here, so the list keeps its previous content.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (!isInit)
            {
                if (e.Node.Level == 1)
                {
                    // Exactly one of the two as-casts below succeeds for a library node; the other
                    // yields null.
                    currSysLib = e.Node.ParentNode.Tag as GeoMap.SystemLibrary;
                    currSymLib = e.Node.Tag as GeoMap.SymbolLibrary;
                    curr3DSymLib = e.Node.Tag as GeoMap.Symbol3DLibrary;
                    if (currSymLib != null)
                    {
                        typeFlag = 1;

                        #region 初始化符号库
                        // Point, line and region symbols are listed in that order. One running
                        // index numbers them 0..n-1 across all three: 2 points and 1 line give
                        // positions 0, 1 and 2.
                        GeoMap.Symbols symbols0 = new GeoMap.Symbols();
                        GeoMap.Symbols symbols1 = new GeoMap.Symbols();
                        GeoMap.Symbols symbols2 = new GeoMap.Symbols();

                        currSymLib.SelectRemovedSymbols(GeoMap.SymbolGeomType.sgmPoint, ref symbols0);
                        currSymLib.SelectRemovedSymbols(GeoMap.SymbolGeomType.sgmLine, ref symbols1);
                        currSymLib.SelectRemovedSymbols(GeoMap.SymbolGeomType.sgmRegion, ref symbols2);

                        // The selection is cleared before InitListView sets the size to 0, so no
                        // selected index outlives its row.
                        this.listView1.BeginUpdate();
                        this.listView1.SelectedIndices.Clear();
                        InitListView(true);

                        int count = symbols0.Count;
                        int index = 0;
                        for (int i = 0; i < count; i++)
                        {
                            GeoMap.Symbol symbol = symbols0.GetSymbol(i);
                            if (symbol != null)
                            {
                                System.Windows.Forms.ListViewItem item = AddSymListViewItem(symbol, index);
                                vtImages.Add(new MyItem(item, null));
                                index++;
                            }
                        }

                        count = symbols1.Count;
                        for (int i = 0; i < count; i++)
                        {
                            GeoMap.Symbol symbol = symbols1.GetSymbol(i);
                            if (symbol != null)
                            {
                                System.Windows.Forms.ListViewItem item = AddSymListViewItem(symbol, index);
                                vtImages.Add(new MyItem(item, null));
                                index++;
                            }
                        }

                        count = symbols2.Count;
                        for (int i = 0; i < count; i++)
                        {
                            GeoMap.Symbol symbol = symbols2.GetSymbol(i);
                            if (symbol != null)
                            {
                                System.Windows.Forms.ListViewItem item = AddSymListViewItem(symbol, index);
                                vtImages.Add(new MyItem(item, null));
                                index++;
                            }
                        }

                        // index counts only the non-null symbols added, so it equals
                        // vtImages.Count.
                        listView1.VirtualListSize = index;
                        this.listView1.EndUpdate();
                        #endregion
                    }
                    else if (curr3DSymLib != null)
                    {
                        typeFlag = 2;

                        #region 初始化三维点、线、面符号库
                        // 3D removed symbols come back as numbers. They are concatenated as
                        // points, lines, regions.
                        System.Collections.Generic.List<int> symbols0 = new System.Collections.Generic.List<int>();
                        System.Collections.Generic.List<int> symbols1 = new System.Collections.Generic.List<int>();
                        System.Collections.Generic.List<int> symbols2 = new System.Collections.Generic.List<int>();

                        curr3DSymLib.SelectRemovedSymbols(GeoMap.SymbolType.stSymbol3DPoint, ref symbols0);
                        curr3DSymLib.SelectRemovedSymbols(GeoMap.SymbolType.stSymbol3DLine, ref symbols1);
                        curr3DSymLib.SelectRemovedSymbols(GeoMap.SymbolType.stSymbol3DRegion, ref symbols2);

                        symbols0.AddRange(symbols1);
                        symbols0.AddRange(symbols2);

                        this.listView1.BeginUpdate();
                        this.listView1.SelectedIndices.Clear();
                        InitListView(true);

                        int count = symbols0.Count;
                        int index = 0;
                        for (int i = 0; i < count; i++)
                        {
                            // Name, type and class columns start empty. RetrieveVirtualItem fills
                            // them from the library the first time the row is shown.
                            var item = new System.Windows.Forms.ListViewItem(new string[] {
                                "", "", symbols0[i].ToString(), i.ToString(), "" }, -1);
                            item.Tag = symbols0[i];
                            vtImages.Add(new MyItem(item, null));
                        }

                        // The size is taken from the merged list, which holds one entry per row
                        // added.
                        this.listView1.VirtualListSize = symbols0.Count;
                        this.listView1.EndUpdate();
                        #endregion
                    }
                }
                else if (e.Node.Level == 2)
                {
                    // The library comes from the parent node, and the type from this node's own
                    // enum tag.
                    currSysLib = e.Node.ParentNode.ParentNode.Tag as GeoMap.SystemLibrary;
                    currSymLib = e.Node.ParentNode.Tag as GeoMap.SymbolLibrary;
                    curr3DSymLib = e.Node.ParentNode.Tag as GeoMap.Symbol3DLibrary;
                    if (currSymLib != null)
                    {
                        typeFlag = 1;

                        #region 初始化符号库
                        GeoMap.SymbolGeomType geomType = (GeoMap.SymbolGeomType)e.Node.Tag;

                        this.listView1.BeginUpdate();
                        this.listView1.SelectedIndices.Clear();
                        InitListView(true);

                        GeoMap.Symbols symbols = new GeoMap.Symbols();
                        currSymLib.SelectRemovedSymbols(geomType, ref symbols);

                        int count = symbols.Count;
                        for (int i = 0; i < count; i++)
                        {
                            GeoMap.Symbol symbol = symbols.GetSymbol(i);
                            if (symbol != null)
                            {
                                // vtImages.Count serves as the running position, so it matches the
                                // row's index in the virtual list.
                                System.Windows.Forms.ListViewItem item = AddSymListViewItem(symbol, vtImages.Count);
                                vtImages.Add(new MyItem(item, null));
                            }
                        }

                        // This uses vtImages.Count, so null symbols that were skipped leave no
                        // rows past the end of vtImages.
                        listView1.VirtualListSize = vtImages.Count;
                        this.listView1.EndUpdate();
                        #endregion
                    }
                    else if (curr3DSymLib != null)
                    {
                        typeFlag = 2;

                        #region 初始化三维点、线、面符号库
                        // The cast matches the SymbolType tags that InitTreeByErgodicSysLibarys
                        // put on 3D type nodes.
                        GeoMap.SymbolType geomType = (GeoMap.SymbolType)e.Node.Tag;

                        System.Collections.Generic.List<int> symbols = new System.Collections.Generic.List<int>();

                        curr3DSymLib.SelectRemovedSymbols(geomType, ref symbols);

                        this.listView1.BeginUpdate();
                        this.listView1.SelectedIndices.Clear();
                        InitListView(true);

                        // Unlike the 2D loop, every returned number becomes a row; the position
                        // column starts as i.
                        for (int i = 0; i < symbols.Count; i++)
                        {
                            var item = new System.Windows.Forms.ListViewItem(new string[] {
                                "", "", symbols[i].ToString(), i.ToString(), "" }, -1);
                            item.Tag = symbols[i];
                            vtImages.Add(new MyItem(item, null));
                        }

                        listView1.VirtualListSize = symbols.Count;
                        this.listView1.EndUpdate();
                        #endregion
                    }
                }
            }
        }

        //显示菜单
        private void listView1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a right click opens the menu. The single-row restore item is offered only if
            // the row under the cursor is already selected.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                System.Windows.Forms.ListViewItem item = this.listView1.GetItemAt(e.Location.X, e.Location.Y);
                if (item != null && item.Selected)
                {
                    foreach (BarItemLink link in popupMenu1.ItemLinks)
                    {
                        // The clicked row is attached to each menu link. The restore handler works
                        // from SelectedIndices rather than this data.
                        link.Data = item;
                    }
                    this.barButtonItem_ReUse.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    this.barButtonItem_ReUse.Visibility = BarItemVisibility.Never;
                }
                // Restore-all and clear are offered only when the list has rows. With no rows and
                // no selected row, the menu still opens with every item hidden.
                this.barButtonItem_ReUseAll.Visibility = vtImages.Count > 0 ? BarItemVisibility.Always : BarItemVisibility.Never;
                this.barButtonItem_Clear.Visibility = vtImages.Count > 0 ? BarItemVisibility.Always : BarItemVisibility.Never;

                popupMenu1.ShowPopup(this.listView1.PointToScreen(e.Location));
            }
        }

        private void listView1_CacheVirtualItems(object sender, System.Windows.Forms.CacheVirtualItemsEventArgs e)
        {
            // When the small list holds more than 2000 images, every cached thumbnail is dropped.
            // Rows then redraw on their next retrieval because Image is null and ImageIndex is -1.
            if (imageList_Small.Images.Count > 2000)
            {
                List<System.Drawing.Image> droppedImages = new List<System.Drawing.Image>();
                foreach (var item in vtImages)
                {
                    item.Item.ImageIndex = -1;
                    // The bitmap is disposed only after Clear has run, because the image list
                    // that was just filled from it may still be using it until then.
                    if (item.Image != null)
                    {
                        droppedImages.Add(item.Image);
                    }
                    item.Image = null;
                }
                // Both lists are emptied together, so small and large indexes stay matched.
                imageList_Small.Images.Clear();
                imageList_Large.Images.Clear();
                foreach (var image in droppedImages)
                {
                    image.Dispose();
                }
            }
        }

        /// <summary>
        /// Supplies row e.ItemIndex from vtImages. It draws the thumbnail on first use, keeps the
        /// position column current and adds the image to both lists once.
        /// </summary>
        private void listView1_RetrieveVirtualItem(object sender, System.Windows.Forms.RetrieveVirtualItemEventArgs e)
        {
            int index = e.ItemIndex;
            // Requests outside vtImages, or already answered, are left untouched.
            if (e.Item == null && e.ItemIndex >= 0 && index < vtImages.Count)
            {
                var myItem = vtImages[index];

                // Drawing is attempted only while the row has no cached image. A row whose drawing
                // yields nothing is tried again on its next retrieval.
                if (myItem.Image == null)
                {
                    if (typeFlag == 1)
                    {
                         GeoMap.Symbol symbol = myItem.Item.Tag as GeoMap.Symbol;
                         if (symbol != null)
                         {
                             // 2D symbols are rendered at the large list size (48x48) using the
                             // current system library. currSysLib is set whenever typeFlag is 1.
                             System.Drawing.Bitmap bitmap = DrawSymbol(symbol, imageList_Large.ImageSize, 9, currSysLib.Guid);
                             if (bitmap != null)
                             {
                                 myItem.Image = bitmap;
                             }
                         }
                    }
                    else if (typeFlag == 2)
                    {
                        // 3D rows carry their symbol number in Tag. The first lookup also fills
                        // the name, type and class columns left empty when the row was created.
                        if (myItem.Item.Tag is int)
                        {
                            int index3d = (int)myItem.Item.Tag;
                            GeoMap.Symbol3D symbol = GetSymbol3DByNo(index3d);
                            if (symbol != null)
                            {
                                GeoMap.SymbolGeomType symbolType = symbol.GeomType;
                                string symbolTypeName = SymbolLibUI.GetSymbolTypeName(symbolType);
                                myItem.Item.SubItems[0].Text = symbol.GetName();
                                myItem.Item.SubItems[1].Text = symbolTypeName;
                                myItem.Item.SubItems[4].Text = symbol.GetClassName();

                                System.Drawing.Image image = null;
                                // The symbol's own bitmap bytes become the thumbnail. The symbol
                                // is disposed once its data has been copied out.
                                byte[] buf = symbol.GetBitMap();
                                if (buf != null && buf.Length > 0)
                                {
                                    image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(buf));
                                }
                                myItem.Image = image;
                                symbol.Dispose();
                            }
                        }
                    }
                }

                // If the stored item reports an index above the requested row, as after earlier
                // rows are removed, it is replaced by a copy with the same subitems, image index
                // and tag.
                if (myItem.Item.Index > e.ItemIndex)
                {
                    List<System.Windows.Forms.ListViewItem.ListViewSubItem> subItemAry = new List<System.Windows.Forms.ListViewItem.ListViewSubItem>();
                    foreach (System.Windows.Forms.ListViewItem.ListViewSubItem subItem in myItem.Item.SubItems)
                    {
                        subItemAry.Add(subItem);
                    }
                    var itemTemp = new System.Windows.Forms.ListViewItem(subItemAry.ToArray(), myItem.Item.ImageIndex);
                    itemTemp.Tag = myItem.Item.Tag;
                    myItem.Item = itemTemp;
                }
                // The position column always shows the row's current index, so it renumbers after
                // restores.
                myItem.Item.SubItems[3].Text = myItem.Item.Index.ToString();

                if (myItem.Image != null)
                {
                    if (myItem.Item.ImageIndex < 0)
                    {
                        // The new image index is the list count before adding: a list holding 5
                        // images gives index 5. The image goes into both lists at that same
                        // position.
                        int imageIndex = imageList_Small.Images.Count;
                        imageList_Small.Images.Add(myItem.Image);
                        imageList_Large.Images.Add(myItem.Image);
                        myItem.Item.ImageIndex = imageIndex;
                    }
                }
                else
                {
                    // A row without an image shows no icon rather than an index left over from
                    // cleared lists.
                    myItem.Item.ImageIndex = -1;
                }
                e.Item = myItem.Item;
            }
        }

        /// <summary>
        /// One handler makes the four toggles act as a radio group. isInit blocks the re-entrant
        /// CheckedChanged events raised by setting Checked inside it.
        /// </summary>
        private void barCheckItem1_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!isInit)
            {
                isInit = true;
                // All four are unchecked first, then only the clicked item is checked again after
                // the view is switched.
                this.barCheckItem1.Checked = this.barCheckItem2.Checked = this.barCheckItem3.Checked = this.barCheckItem4.Checked = false;
                if (e.Item == this.barCheckItem1)
                {
                    this.listView1.View = System.Windows.Forms.View.LargeIcon;
                }
                else if (e.Item == this.barCheckItem2)
                {
                    this.listView1.View = System.Windows.Forms.View.SmallIcon;
                }
                else if (e.Item == this.barCheckItem3)
                {
                    this.listView1.View = System.Windows.Forms.View.Details;
                }
                else if (e.Item == this.barCheckItem4)
                {
                    this.listView1.View = System.Windows.Forms.View.List;
                }
                if (e.Item is DevExpress.XtraBars.BarCheckItem)
                {
                    (e.Item as DevExpress.XtraBars.BarCheckItem).Checked = true;
                }
                this.listView1.Refresh();
                isInit = false;
            }
        }

        /// <summary>
        /// Toolbar clear; the handler it forwards to does not read its arguments, so nulls are
        /// passed.
        /// </summary>
        private void barButtonItem_Clear1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem3_ItemClick(null, null);
        }

        /// <summary>
        /// Toolbar restore-all; it forwards with null arguments in the same way.
        /// </summary>
        private void barButtonItem_ReUseAll1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem1_ItemClick(null, null);
        }

        /// <summary>
        /// Restores the selected rows of whichever library is current, then removes them from
        /// vtImages and shrinks the virtual list.
        /// </summary>
        private void barButtonItem_ReUse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (currSymLib != null)
            {
                this.listView1.BeginUpdate();

                System.Collections.Generic.List<MyItem> removeItems = new System.Collections.Generic.List<MyItem>();
                // Rows are collected first and removed afterwards, so the selected positions stay
                // valid while looping.
                foreach (int sel in listView1.SelectedIndices)
                {
                    GeoMap.Symbol symbol = vtImages[sel].Item.Tag as GeoMap.Symbol;
                    if (symbol != null)
                    {
                        currSymLib.ReUseSymbol(symbol.GeomType, symbol.SymbolNo, symbol.SymbolSubNo);
                        removeItems.Add(vtImages[sel]);
                    }
                }

                int countDelItem = 0;
                foreach (var item in removeItems)
                {
                    vtImages.Remove(item);
                    countDelItem++;
                }
                // The virtual size drops by the number removed: 10 rows with 3 restored leaves 7.
                listView1.VirtualListSize -= countDelItem;

                this.listView1.SelectedIndices.Clear();
                this.listView1.EndUpdate();
            }
            else if (curr3DSymLib != null)
            {
                this.listView1.BeginUpdate();

                System.Collections.Generic.List<MyItem> removeItems = new System.Collections.Generic.List<MyItem>();
                foreach (int sel in listView1.SelectedIndices)
                {
                    System.Windows.Forms.ListViewItem item = vtImages[sel].Item;
                    // The row's Tag holds the 3D symbol number; the library is asked for the
                    // symbol so its type and number can be passed back.
                    GeoMap.Symbol3D symbol = GetSymbol3DByNo((int)item.Tag);
                    if (symbol != null)
                    {
                        curr3DSymLib.ReUseSymbol(symbol.GetType(), symbol.GetNo());
                        removeItems.Add(vtImages[sel]);
                        symbol.Dispose();
                    }
                }

                foreach (var item in removeItems)
                {
                    vtImages.Remove(item);
                }
                listView1.VirtualListSize -= removeItems.Count;

                this.listView1.SelectedIndices.Clear();
                this.listView1.EndUpdate();
            }
            // isChange is set even when nothing was selected. On close this triggers Save and
            // ReOpen for each library marked here.
            MarkCurrentLibChanged();
        }

        /// <summary>
        /// Restore-all: with a type node focused, only that type is restored; otherwise all three
        /// types of the current library are.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (currSymLib != null)
            {
                if (treeList1.FocusedNode.Level == 2)
                {
                    GeoMap.SymbolGeomType currGeomType = (GeoMap.SymbolGeomType)treeList1.FocusedNode.Tag;
                    currSymLib.ReUseSymbols(currGeomType);
                }
                else
                {
                    currSymLib.ReUseSymbols(GeoMap.SymbolGeomType.sgmPoint);
                    currSymLib.ReUseSymbols(GeoMap.SymbolGeomType.sgmLine);
                    currSymLib.ReUseSymbols(GeoMap.SymbolGeomType.sgmRegion);
                }
            }
            else if (curr3DSymLib != null)
            {
                if (treeList1.FocusedNode.Level == 2)
                {
                    GeoMap.SymbolType currGeomType = (GeoMap.SymbolType)treeList1.FocusedNode.Tag;
                    curr3DSymLib.ReUseSymbols(currGeomType);
                }
                else
                {
                    curr3DSymLib.ReUseSymbols(GeoMap.SymbolType.stSymbol3DPoint);
                    curr3DSymLib.ReUseSymbols(GeoMap.SymbolType.stSymbol3DLine);
                    curr3DSymLib.ReUseSymbols(GeoMap.SymbolType.stSymbol3DRegion);
                }
            }

            // The list is emptied rather than reloaded, so it stays empty until a node is focused
            // again.
            ClearListView();
            MarkCurrentLibChanged();
        }

        /// <summary>
        /// Clear permanently removes all three types of the current library, even when a single
        /// type node is focused.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (currSymLib != null)
            {
                currSymLib.PermanentRemoveSymbols(GeoMap.SymbolGeomType.sgmPoint);
                currSymLib.PermanentRemoveSymbols(GeoMap.SymbolGeomType.sgmLine);
                currSymLib.PermanentRemoveSymbols(GeoMap.SymbolGeomType.sgmRegion);
            }
            else if (curr3DSymLib != null)
            {
                curr3DSymLib.PermanentRemoveSymbols(GeoMap.SymbolType.stSymbol3DPoint);
                curr3DSymLib.PermanentRemoveSymbols(GeoMap.SymbolType.stSymbol3DLine);
                curr3DSymLib.PermanentRemoveSymbols(GeoMap.SymbolType.stSymbol3DRegion);
            }

            // As with restore-all, the list is emptied and the library recorded for saving on
            // close.
            ClearListView();
            MarkCurrentLibChanged();
        }

        #endregion
    }
}
