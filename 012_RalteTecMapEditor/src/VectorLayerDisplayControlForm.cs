/*
 * Lets the user edit three display flags for every vector layer of a map: symbol display,
 * coordinate display and follow-zoom. The constructor copies each layer's current flags into three
 * hashtables, and all edits change only those copies. The copies are written back to the layers
 * only when OK is pressed. InitUI builds a tree with the map as the root row and one child row per
 * layer, filtered by the selected tab. The root row's check boxes push a value to every listed
 * child, and each child's check box updates its own copy and then recomputes the root's tri-state
 * value through BackRoot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 窗口相关设置窗口
    /// </summary>
    public partial class VectorLayerDisplayControlForm : DevExpress.XtraEditors.XtraForm
    {
        #region 构造函数
        /// <summary>
        /// 相关设置窗口
        /// </summary>
        /// <param name="map">当前地图对象</param>
        public VectorLayerDisplayControlForm(Map map)
        {
            // The designer code must run first, because it creates treeList_Layers, which the next
            // lines bind the image list to.
            InitializeComponent();

            // Images are added in a fixed order, and InitUI relies on it: index 0 is the map root,
            // 1 point, 2 line, 3 region and 4 annotation layers.
            imageList.ImageSize = new Size(16, 16);
            this.treeList_Layers.SelectImageList = imageList;
            this.imageList.Images.Add(RalteTec.Desktop.Resources.Png_MapView_16);
            this.imageList.Images.Add(RalteTec.Desktop.Resources.Png_SfClsPnt_16);
            this.imageList.Images.Add(RalteTec.Desktop.Resources.Png_SfClsLin_16);
            this.imageList.Images.Add(RalteTec.Desktop.Resources.Png_SfClsReg_16);
            this.imageList.Images.Add(RalteTec.Desktop.Resources.Png_ACls_16);

            this.map = map;
            // With no map (or no layer enumerator below), the form opens with an empty tree and
            // InitUI is never called, so OK applies nothing.
            if (this.map == null)
            {
                return;
            }

            LayerEnum layerEnum = this.map.LayerEnum;
            if (layerEnum == null)
            {
                return;
            }

            // The enumerator is rewound before the loop, and Next returning null ends it.
            layerEnum.MoveToFirst();
            MapLayer layer = null;
            while ((layer = layerEnum.Next()) != null)
            {
                // Layers that are not VectorLayer instances are skipped, so they get no row and no
                // staged flags.
                VectorLayer vectorLayer = layer as VectorLayer;
                if (vectorLayer != null)
                {
                    layers.Add(vectorLayer);

                    // Each table is keyed by the layer object and holds a boxed bool. The
                    // check-box handlers edit these copies, and simpleButton_OK_Click casts them
                    // back to bool.
                    layersShowSymbol[vectorLayer] = vectorLayer.SymbolShow;
                    layersFllowZoom[vectorLayer] = vectorLayer.FollowZoom;
                    layersDisplayCoord[vectorLayer] = vectorLayer.DispCoord;
                }
            }

            InitUI();
        }

        #endregion
        #region 变量定义
        /// <summary>
        /// 当前地图对象
        /// </summary>
        RalteTec.GeoMap.Map map = null;

        /// <summary>
        /// 用于树形列表的图标
        /// </summary>
        ImageList imageList = new ImageList();

        /// <summary>
        /// 表层列表的数据源
        /// </summary>
        List<VectorLayer> layers = new List<VectorLayer>();

        /// <summary>
        /// 是否初始化
        /// </summary>
        bool isInitUI = false;

        /// <summary>
        /// Staged symbol-display flag per layer, shown in tree column 1.
        /// </summary>
        Hashtable layersShowSymbol = new Hashtable();

        /// <summary>
        /// Staged coordinate-display flag per layer, shown in tree column 2.
        /// </summary>
        Hashtable layersDisplayCoord = new Hashtable();

        /// <summary>
        /// Staged follow-zoom flag per layer, shown in tree column 3.
        /// </summary>
        Hashtable layersFllowZoom = new Hashtable();

        #endregion

        #region 界面初始化

        /// <summary>
        /// The filter equals the tab page index: 0 lists every layer, 1 only Active layers, 2 every
        /// layer not Invalid, and 3 only Invalid layers. Any other value lists none.
        /// </summary>
        private void InitUI(int filter = 0)
        {
            if (map == null)
            {
                return;
            }

            // The tree is rebuilt from scratch on every call, so child rows always reflect the
            // staged tables rather than earlier cell values.
            treeList_Layers.ClearNodes();
            // Cell order is name, symbol, coordinate, follow-zoom, matching column indexes 0 to 3.
            // The root starts all false until BackRoot recomputes it, and its Tag is the map.
            TreeListNode rootNode = treeList_Layers.AppendNode(new object[] { map.Name, false, false, false }, -1, map);

            if (rootNode == null)
            {
                return;
            }

            rootNode.ImageIndex = rootNode.SelectImageIndex = 0;

            foreach (var layer in layers)
            {
                bool isAdd = false;

                if (filter == 0)
                {
                    isAdd = true;
                }

                if (filter == 1)
                {
                    if (layer.State == LayerState.Active)
                    {
                        isAdd = true;
                    }
                }

                if (filter == 2)
                {
                    if (layer.State != LayerState.Invalid)
                    {
                        isAdd = true;
                    }
                }

                if (filter == 3)
                {
                    if (layer.State == LayerState.Invalid)
                    {
                        isAdd = true;
                    }
                }

                if (isAdd)
                {
                    // The child's Tag is the layer, which the check-box handlers use to find its
                    // entries in the staged tables.
                    TreeListNode layerNode = treeList_Layers.AppendNode(new object[] { layer.Name, layersShowSymbol[layer], layersDisplayCoord[layer], layersFllowZoom[layer]},
                                   rootNode, layer);
                    // A geometry type not matched below keeps -1, so the row shows no image.
                    int imageIndex = -1;
                    GeomType type = layer.GeometryType;
                    switch (type)
                    {
                        case GeomType.enumGeomPoint:
                            imageIndex = 1;
                            break;
                        case GeomType.enumGeomLine:
                            imageIndex = 2;
                            break;
                        case GeomType.enumGeomRegion:
                            imageIndex = 3;
                            break;
                        case GeomType.enumGeomAnno:
                            imageIndex = 4;
                            break;
                        default:
                            break;
                    }
                    layerNode.ImageIndex = layerNode.SelectImageIndex = imageIndex;
                }
            }

            this.treeList_Layers.ExpandAll();

            // isInitUI stays true while BackRoot writes root cells, so the root-level handlers
            // return early instead of pushing those values to the children.
            this.isInitUI = true;
            BackRoot(rootNode, 1);
            BackRoot(rootNode, 2);
            BackRoot(rootNode, 3);
            // Appends the number of listed layers, e.g. three children give a caption like "All
            // Layers(3…)". The tab handler resets the caption first, so the count is not appended
            // twice.
            this.allLayersColumn.Caption += "(" + rootNode.Nodes.Count + Plugin.Properties.Resources.String_ItemLayers + ")";
            this.isInitUI = false;
        }

        /// <summary>
        /// Derives a root column value from the children. The two flags mean "some child true" and
        /// "some child false". All true sets true, and all false sets false. Mixed values, e.g.
        /// true and false, set null, which shows as indeterminate. With no children or only null
        /// cells, the root keeps its old value. An index outside 1 to 3 does nothing.
        /// </summary>
        private void BackRoot(TreeListNode rootNode, int index)
        {
            if (rootNode == null)
            {
                return;
            }

            if (index < 1 || index > 3)
            {
                return;
            }

            bool isAllSelected = false;
            bool isAllUnselected = false;
            for (int i = 0; i < rootNode.Nodes.Count; i++)
            {
                TreeListNode node = rootNode.Nodes[i];
                if (node != null)
                {
                    if (node[index] != null)
                    {
                        if ((bool)node[index])
                        {
                            isAllSelected = true;
                        }
                        else
                        {
                            isAllUnselected = true;
                        }
                    }
                }
            }

            if (isAllSelected && !isAllUnselected)
            {
                rootNode[index] = true;
            }
            else if (!isAllSelected && isAllUnselected)
            {
                rootNode[index] = false;
            }
            else if (isAllSelected && isAllUnselected)
            {
                rootNode[index] = null;
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// Copies every staged flag onto its layer, including layers hidden by the current tab
        /// filter. Only then does it close with OK.
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            foreach (var layer in layers)
            {
                if (layersDisplayCoord.ContainsKey(layer))
                {
                    layer.DispCoord = (bool)layersDisplayCoord[layer];
                }

                if (layersFllowZoom.ContainsKey(layer))
                {
                    layer.FollowZoom = (bool)layersFllowZoom[layer];
                }

                if (layersShowSymbol.ContainsKey(layer))
                {
                    layer.SymbolShow = (bool)layersShowSymbol[layer];
                }
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closes without touching any layer, so staged edits are discarded.
        /// </summary>
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The root row (no parent) gets the "All" editors and layer rows get the single-layer
        /// editors. Column 0 gets neither, and it is also not editable.
        /// </summary>
        private void treeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Node.ParentNode == null)
            {
                if (1 == e.Column.AbsoluteIndex)
                {
                    e.RepositoryItem = repositoryItemCheckEdit_ShowSymbolAll;
                    return;
                }

                if (2 == e.Column.AbsoluteIndex)
                {
                    e.RepositoryItem = repositoryItemCheckEdit_ShowCoordPntAll;
                    return;
                }

                if (3 == e.Column.AbsoluteIndex)
                {
                    e.RepositoryItem = repositoryItemCheckEdit_FllowZoomAll;
                    return;
                }
            }
            else
            {
                if (1 == e.Column.AbsoluteIndex)
                {
                    e.RepositoryItem = this.repositoryItemCheckEdit_ShowSymbol;
                    return;
                }

                if (2 == e.Column.AbsoluteIndex)
                {
                    e.RepositoryItem = this.repositoryItemCheckEdit_ShowCoordPnt;
                    return;
                }

                if (3 == e.Column.AbsoluteIndex)
                {
                    e.RepositoryItem = this.repositoryItemCheckEdit_FllowZoom;
                    return;
                }
            }
        }

        /// <summary>
        /// Handler for the root's symbol box. It sets the root cell, then copies the value into
        /// each child row currently listed and into that child's staged entry. Layers filtered out
        /// by the tab keep their staged value.
        /// </summary>
        private void checkEdit_ShowSymbolAll_CheckedChanged(object sender, EventArgs e)
        {
            if (isInitUI)
            {
                return;
            }

            TreeListNode focusedNode = this.treeList_Layers.FocusedNode;
            if (focusedNode == null)
            {
                return;
            }

            // The sender is the active check editor, so its Checked state is the value the user
            // just set.
            focusedNode[1] = (sender as CheckEdit).Checked;
            
            for (int i = 0; i < focusedNode.Nodes.Count; i++)
            {
                TreeListNode node = focusedNode.Nodes[i];
                if (node != null)
                {
                    node[1] = focusedNode[1];
                    VectorLayer layer = node.Tag as VectorLayer;
                    if (layersShowSymbol.ContainsKey(layer))
                    {
                        layersShowSymbol[layer] = node[1];
                    }
                }
            }
        }

        /// <summary>
        /// Same propagation as the symbol handler, for column 2 and the coordinate table.
        /// </summary>
        private void checkEdit_ShowCoordPntAll_CheckedChanged(object sender, EventArgs e)
        {
            if (isInitUI)
            {
                return;
            }

            TreeListNode focusedNode = this.treeList_Layers.FocusedNode;
            if (focusedNode == null)
            {
                return;
            }

            focusedNode[2] = (sender as CheckEdit).Checked;

            for (int i = 0; i < focusedNode.Nodes.Count; i++)
            {
                TreeListNode node = focusedNode.Nodes[i];
                if (node != null)
                {
                    node[2] = focusedNode[2];
                    VectorLayer layer = node.Tag as VectorLayer;
                    if (layersDisplayCoord.ContainsKey(layer))
                    {
                        layersDisplayCoord[layer] = node[2];
                    }
                }
            }
        }

        /// <summary>
        /// Same propagation as the symbol handler, for column 3 and the follow-zoom table.
        /// </summary>
        private void checkEdit_FllowZoomAll_CheckedChanged(object sender, EventArgs e)
        {
            if (isInitUI)
            {
                return;
            }

            TreeListNode focusedNode = this.treeList_Layers.FocusedNode;
            if (focusedNode == null)
            {
                return;
            }

            focusedNode[3] = (sender as CheckEdit).Checked;

            for (int i = 0; i < focusedNode.Nodes.Count; i++)
            {
                TreeListNode node = focusedNode.Nodes[i];
                if (node != null)
                {
                    node[3] = focusedNode[3];
                    VectorLayer layer = node.Tag as VectorLayer;
                    if (layersFllowZoom.ContainsKey(layer))
                    {
                        layersFllowZoom[layer] = node[3];
                    }
                }
            }
        }

        /// <summary>
        /// Handler for one layer's symbol box. It updates the focused row's cell and staged entry,
        /// then recomputes the parent's tri-state value.
        /// </summary>
        private void checkEdit_ShowSymbol_CheckedChanged(object sender, EventArgs e)
        {
            TreeListNode focusedNode = this.treeList_Layers.FocusedNode;
            if (focusedNode == null)
            {
                return;
            }
            focusedNode[1] = (sender as CheckEdit).Checked;

            VectorLayer layer = focusedNode.Tag as VectorLayer;
            if (layersShowSymbol.ContainsKey(layer))
            {
                layersShowSymbol[layer] = (sender as CheckEdit).Checked;
            }

            // Raised around BackRoot so that any root-level handler triggered by the root cell
            // change returns early.
            this.isInitUI = true;
            this.BackRoot(focusedNode.ParentNode, 1);
            this.isInitUI = false;
        }

        /// <summary>
        /// Same as the single-layer symbol handler, for column 2 and the coordinate table.
        /// </summary>
        private void checkEdit_ShowCoordPnt_CheckedChanged(object sender, EventArgs e)
        {
            TreeListNode focusedNode = this.treeList_Layers.FocusedNode;
            if (focusedNode == null)
            {
                return;
            }
            focusedNode[2] = (sender as CheckEdit).Checked;

            VectorLayer layer = focusedNode.Tag as VectorLayer;
            if (layersDisplayCoord.ContainsKey(layer))
            {
                layersDisplayCoord[layer] = (sender as CheckEdit).Checked;
            }

            this.isInitUI = true;
            this.BackRoot(focusedNode.ParentNode, 2);
            this.isInitUI = false;
        }

        /// <summary>
        /// Same as the single-layer symbol handler, for column 3 and the follow-zoom table.
        /// </summary>
        private void checkEdit_FllowZoom_CheckedChanged(object sender, EventArgs e)
        {
            TreeListNode focusedNode = this.treeList_Layers.FocusedNode;
            if (focusedNode == null)
            {
                return;
            }
            focusedNode[3] = (sender as CheckEdit).Checked;

            VectorLayer layer = focusedNode.Tag as VectorLayer;
            if (layersFllowZoom.ContainsKey(layer))
            {
                layersFllowZoom[layer] = (sender as CheckEdit).Checked;
            }

            this.isInitUI = true;
            this.BackRoot(focusedNode.ParentNode, 3);
            this.isInitUI = false;
        }

        /// <summary>
        /// One tree list is shared by all pages. The caption is reset to the page title, and the
        /// tree is moved from its old page to the new one. It is then rebuilt with the page index
        /// as the filter, keeping the staged values.
        /// </summary>
        private void xtraTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            this.allLayersColumn.Caption = e.Page.Text;
            this.treeList_Layers.Parent.Controls.Clear();
            e.Page.Controls.Add(this.treeList_Layers);

            InitUI(xtraTabControl.SelectedTabPageIndex);
        }

        #endregion

        #region 资源释放

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created items, while imageList was created in code, so it
            // is disposed separately afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (disposing)
            {
                imageList.Dispose();
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VectorLayerDisplayControlForm));
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.treeList_Layers = new DevExpress.XtraTreeList.TreeList();
            this.allLayersColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.showSymbolColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.showCoordinateColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.followMapColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit_ShowSymbolAll = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit_ShowCoordPntAll = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit_FllowZoomAll = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit_ShowSymbol = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit_ShowCoordPnt = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit_FllowZoom = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_AllLayers = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_ActiveLayers = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_VisibleLayers = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_UnvisibleLayers = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Layers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_ShowSymbolAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_ShowCoordPntAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_FllowZoomAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_ShowSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_ShowCoordPnt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_FllowZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPage_AllLayers.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // treeList_Layers
            // 
            this.treeList_Layers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.allLayersColumn,
            this.showSymbolColumn,
            this.showCoordinateColumn,
            this.followMapColumn});
            resources.ApplyResources(this.treeList_Layers, "treeList_Layers");
            this.treeList_Layers.Name = "treeList_Layers";
            this.treeList_Layers.OptionsMenu.EnableColumnMenu = false;
            this.treeList_Layers.OptionsMenu.EnableFooterMenu = false;
            this.treeList_Layers.OptionsSelection.InvertSelection = true;
            this.treeList_Layers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_ShowSymbolAll,
            this.repositoryItemCheckEdit_ShowCoordPntAll,
            this.repositoryItemCheckEdit_FllowZoomAll,
            this.repositoryItemCheckEdit_ShowSymbol,
            this.repositoryItemCheckEdit_ShowCoordPnt,
            this.repositoryItemCheckEdit_FllowZoom});
            this.treeList_Layers.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.treeList_CustomNodeCellEdit);
            // 
            // allLayersColumn
            // 
            resources.ApplyResources(this.allLayersColumn, "allLayersColumn");
            this.allLayersColumn.FieldName = "All Layers";
            this.allLayersColumn.Name = "allLayersColumn";
            this.allLayersColumn.OptionsColumn.AllowEdit = false;
            this.allLayersColumn.OptionsColumn.AllowSort = false;
            // 
            // showSymbolColumn
            // 
            resources.ApplyResources(this.showSymbolColumn, "showSymbolColumn");
            this.showSymbolColumn.FieldName = "Show Symbol";
            this.showSymbolColumn.Name = "showSymbolColumn";
            this.showSymbolColumn.OptionsColumn.AllowSort = false;
            // 
            // showCoordinateColumn
            // 
            resources.ApplyResources(this.showCoordinateColumn, "showCoordinateColumn");
            this.showCoordinateColumn.FieldName = "Show Coordinate";
            this.showCoordinateColumn.Name = "showCoordinateColumn";
            this.showCoordinateColumn.OptionsColumn.AllowSort = false;
            // 
            // followMapColumn
            // 
            resources.ApplyResources(this.followMapColumn, "followMapColumn");
            this.followMapColumn.FieldName = "Follow Map";
            this.followMapColumn.Name = "followMapColumn";
            this.followMapColumn.OptionsColumn.AllowSort = false;
            // 
            // repositoryItemCheckEdit_ShowSymbolAll
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit_ShowSymbolAll, "repositoryItemCheckEdit_ShowSymbolAll");
            this.repositoryItemCheckEdit_ShowSymbolAll.Name = "repositoryItemCheckEdit_ShowSymbolAll";
            this.repositoryItemCheckEdit_ShowSymbolAll.CheckedChanged += new System.EventHandler(this.checkEdit_ShowSymbolAll_CheckedChanged);
           
            // 
            // repositoryItemCheckEdit_ShowCoordPntAll
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit_ShowCoordPntAll, "repositoryItemCheckEdit_ShowCoordPntAll");
            this.repositoryItemCheckEdit_ShowCoordPntAll.Name = "repositoryItemCheckEdit_ShowCoordPntAll";
            this.repositoryItemCheckEdit_ShowCoordPntAll.CheckedChanged += new System.EventHandler(this.checkEdit_ShowCoordPntAll_CheckedChanged);
            
            // 
            // repositoryItemCheckEdit_FllowZoomAll
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit_FllowZoomAll, "repositoryItemCheckEdit_FllowZoomAll");
            this.repositoryItemCheckEdit_FllowZoomAll.Name = "repositoryItemCheckEdit_FllowZoomAll";
            this.repositoryItemCheckEdit_FllowZoomAll.CheckedChanged += new System.EventHandler(this.checkEdit_FllowZoomAll_CheckedChanged);
            
            // 
            // repositoryItemCheckEdit_ShowSymbol
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit_ShowSymbol, "repositoryItemCheckEdit_ShowSymbol");
            this.repositoryItemCheckEdit_ShowSymbol.Name = "repositoryItemCheckEdit_ShowSymbol";
            this.repositoryItemCheckEdit_ShowSymbol.CheckedChanged += new System.EventHandler(this.checkEdit_ShowSymbol_CheckedChanged);
            
            // 
            // repositoryItemCheckEdit_ShowCoordPnt
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit_ShowCoordPnt, "repositoryItemCheckEdit_ShowCoordPnt");
            this.repositoryItemCheckEdit_ShowCoordPnt.Name = "repositoryItemCheckEdit_ShowCoordPnt";
            this.repositoryItemCheckEdit_ShowCoordPnt.CheckedChanged += new System.EventHandler(this.checkEdit_ShowCoordPnt_CheckedChanged);
            // 
            // repositoryItemCheckEdit_FllowZoom
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit_FllowZoom, "repositoryItemCheckEdit_FllowZoom");
            this.repositoryItemCheckEdit_FllowZoom.Name = "repositoryItemCheckEdit_FllowZoom";
            this.repositoryItemCheckEdit_FllowZoom.CheckedChanged += new System.EventHandler(this.checkEdit_FllowZoom_CheckedChanged);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // xtraTabControl
            // 
            resources.ApplyResources(this.xtraTabControl, "xtraTabControl");
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPage_AllLayers;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_AllLayers,
            this.xtraTabPage_ActiveLayers,
            this.xtraTabPage_VisibleLayers,
            this.xtraTabPage_UnvisibleLayers});
            this.xtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_SelectedPageChanged);
            // 
            // xtraTabPage_AllLayers
            // 
            this.xtraTabPage_AllLayers.Controls.Add(this.treeList_Layers);
            this.xtraTabPage_AllLayers.Name = "xtraTabPage_AllLayers";
            resources.ApplyResources(this.xtraTabPage_AllLayers, "xtraTabPage_AllLayers");
            // 
            // xtraTabPage_ActiveLayers
            // 
            this.xtraTabPage_ActiveLayers.Name = "xtraTabPage_ActiveLayers";
            resources.ApplyResources(this.xtraTabPage_ActiveLayers, "xtraTabPage_ActiveLayers");
            // 
            // xtraTabPage_VisibleLayers
            // 
            this.xtraTabPage_VisibleLayers.Name = "xtraTabPage_VisibleLayers";
            resources.ApplyResources(this.xtraTabPage_VisibleLayers, "xtraTabPage_VisibleLayers");
            // 
            // xtraTabPage_UnvisibleLayers
            // 
            this.xtraTabPage_UnvisibleLayers.Name = "xtraTabPage_UnvisibleLayers";
            resources.ApplyResources(this.xtraTabPage_UnvisibleLayers, "xtraTabPage_UnvisibleLayers");
            // 
            // VectorLayerDisplayControlForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.xtraTabControl);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VectorLayerDisplayControlForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Layers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_ShowSymbolAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_ShowCoordPntAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_FllowZoomAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_ShowSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_ShowCoordPnt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_FllowZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPage_AllLayers.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 确定按钮
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;

        /// <summary>
        /// 树形列表
        /// </summary>
        private TreeList treeList_Layers;

        /// <summary>
        /// 取消按钮
        /// </summary>
        private SimpleButton simpleButton_Cancel;

        /// <summary>
        /// 全部图层列的定义
        /// </summary>
        private TreeListColumn allLayersColumn;

        /// <summary>
        /// 显示符号
        /// </summary>
        private TreeListColumn showSymbolColumn;

        /// <summary>
        /// 显示坐标点
        /// </summary>
        private TreeListColumn showCoordinateColumn;

        /// <summary>
        /// 跟随窗口显示
        /// </summary>
        private TreeListColumn followMapColumn;

        /// <summary>
        /// 显示符号相关内容的总控复选框
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit_ShowSymbolAll;

        /// <summary>
        /// 显示坐标点相关内容的总控复选框
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit_ShowCoordPntAll;

        /// <summary>
        /// 随窗口显示的总控复选框
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit_FllowZoomAll;

        /// <summary>
        /// 显示符号控制复选框
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit_ShowSymbol;

        /// <summary>
        /// 显示坐标点控制复选框
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit_ShowCoordPnt;

        /// <summary>
        /// 随窗口显示控制复选框
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit_FllowZoom;

        /// <summary>
        /// Page order in this control fixes the filter value passed to InitUI.
        /// </summary>
        private XtraTabControl xtraTabControl;

        /// <summary>
        /// Page index 0, which lists every vector layer. The tree is placed here at startup.
        /// </summary>
        private XtraTabPage xtraTabPage_AllLayers;

        /// <summary>
        /// Page index 1, which lists layers whose state is Active.
        /// </summary>
        private XtraTabPage xtraTabPage_ActiveLayers;

        /// <summary>
        /// Page index 2, which lists layers whose state is not Invalid.
        /// </summary>
        private XtraTabPage xtraTabPage_VisibleLayers;

        /// <summary>
        /// Page index 3, which lists layers whose state is Invalid.
        /// </summary>
        private XtraTabPage xtraTabPage_UnvisibleLayers;
        #endregion

        #region 成员变量

        /// <summary>
        /// 组件容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
