using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.G3DMappingBase
{
    /// <summary>
    /// 填图项目工作空间树：项目文档（.gmw）→ 分组 → 图层（复杂图层 → 子图层；三维图层 → 要素）。
    /// Layers are shown in the views of the edit view as they are added: 3D layers in the scene, 2D layers in the map
    /// of their view. The check box of a node shows or hides it; the focused layer becomes the active layer of its
    /// geometry kind; a double-click moves the view onto the layer.
    /// </summary>
    public class XtraEditTreeControl : XtraUserControl
    {
        #region 图层事件
        public delegate void ICommandVisiableHandle(List<GMLayer> layers);
        public delegate void ICommandUnvisiableHandle(List<GMLayer> layers);
        public delegate void ICommandScaleHandle(List<GMLayer> layers, Dot3D scale);
        public delegate void IDeleteLayerHandle(string url);

        /// <summary>图层显示</summary>
        public static event ICommandVisiableHandle ICommandVisiableEvent;
        /// <summary>图层隐藏</summary>
        public static event ICommandUnvisiableHandle ICommandUnvisiableEvent;
        /// <summary>图层比例改变（参数为新比例）</summary>
        public static event ICommandScaleHandle ICommandChangeScaleEvent;
        /// <summary>图层删除（参数为图层 URL）</summary>
        public static event IDeleteLayerHandle IDeleteLayerEvent;
        #endregion

        /// <summary>当前填图项目的数据库 URL</summary>
        public static string GDBURL { get; set; } = "";

        /// <summary>当前填图项目的数据库</summary>
        public DataBase m_gdb;
        /// <summary>当前项目是本次新建的</summary>
        public bool m_isNewDoc;

        private System.ComponentModel.IContainer components = null;
        private TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonItemScale;
        private DevExpress.XtraBars.PopupMenu popupMenuLayer;
        private DevExpress.XtraBars.PopupMenu popupMenuGroup;

        private readonly IApplication hook;
        private GMDocument geoDocument = new GMDocument();
        private TreeListNode rootNode;
        private TreeListNode activeNode, activePntNode, activeLinNode, activeRegNode, activeSurNode, activeEntNode;
        // 右键菜单所在节点
        private TreeListNode menuNode;

        public XtraEditTreeControl(IApplication hook)
        {
            this.hook = hook;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeList1 = new TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemScale = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuLayer = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuGroup = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumn1 });
            this.treeList1.Dock = DockStyle.Fill;
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowCheckBoxes = true;
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.AfterCheckNode += new NodeEventHandler(this.treeList1_AfterCheckNode);
            this.treeList1.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.treeList1.DoubleClick += new EventHandler(this.treeList1_DoubleClick);
            this.treeList1.MouseUp += new MouseEventHandler(this.treeList1_MouseUp);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "名称";
            this.treeListColumn1.FieldName = "名称";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // barManager1
            // 
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barButtonItemDelete, this.barButtonItemScale });
            this.barManager1.MaxItemId = 2;
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "移除图层";
            this.barButtonItemDelete.Id = 0;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
            // 
            // barButtonItemScale
            // 
            this.barButtonItemScale.Caption = "设置比例";
            this.barButtonItemScale.Id = 1;
            this.barButtonItemScale.Name = "barButtonItemScale";
            this.barButtonItemScale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemScale_ItemClick);
            // 
            // popupMenuLayer, popupMenuGroup
            // 
            this.popupMenuLayer.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete)});
            this.popupMenuLayer.Manager = this.barManager1;
            this.popupMenuLayer.Name = "popupMenuLayer";
            this.popupMenuGroup.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemScale)});
            this.popupMenuGroup.Manager = this.barManager1;
            this.popupMenuGroup.Name = "popupMenuGroup";
            // 
            // XtraEditTreeControl
            // 
            this.Controls.Add(this.treeList1);
            this.Name = "XtraEditTreeControl";
            this.Size = new System.Drawing.Size(260, 500);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region 属性
        public TreeList GetTreeList
        {
            get { return treeList1; }
        }

        public GMDocument GeoDocument
        {
            get { return geoDocument; }
        }

        /// <summary>项目根节点（Tag 为文档的 GMGroups）；没有打开的项目时为 null</summary>
        public TreeListNode RootNode
        {
            get { return rootNode; }
        }

        public TreeListNode ActiveNode
        {
            get { return activeNode; }
        }

        public TreeListNode ActivePntNode
        {
            get { return activePntNode; }
        }

        public TreeListNode ActiveLinNode
        {
            get { return activeLinNode; }
        }

        public TreeListNode ActiveRegNode
        {
            get { return activeRegNode; }
        }

        public TreeListNode ActiveSurNode
        {
            get { return activeSurNode; }
        }

        public TreeListNode ActiveEntNode
        {
            get { return activeEntNode; }
        }

        /// <summary>编辑视图的三维场景控件</summary>
        public SceneControl SceneControl
        {
            get { return GMRunTime.GetMapControl(hook, CtrlType.GMW_SCENECTRL) as SceneControl; }
        }

        /// <summary>编辑视图的三维场景</summary>
        public Scene SceneMap
        {
            get
            {
                SceneControl sceneControl = SceneControl;
                return sceneControl != null ? sceneControl.GetScene(0) : null;
            }
        }
        #endregion

        #region 文档
        /// <summary>
        /// 新建项目：名称、文件路径与数据库 URL；项目文件随即写出。
        /// </summary>
        public bool NewDocument(string name, string filePath, string gdbURL)
        {
            CloseDocument();
            geoDocument.New(name);
            geoDocument.GDBURL = gdbURL ?? "";
            if (!geoDocument.Save(filePath))
            {
                geoDocument.Close();
                return false;
            }
            m_gdb = DataBase.OpenByURL(gdbURL);
            GDBURL = gdbURL ?? "";
            SetCurrentProject();
            BuildTree();
            m_isNewDoc = true;
            RaiseStateChanged();
            return true;
        }

        /// <summary>
        /// 打开项目文件：建树并把图层载入视图。m_gdb set before the call (GMRunTime.OpenGMDocument) is kept when the
        /// document's own database cannot be opened.
        /// </summary>
        public void OpenDocument(string filePath)
        {
            UnloadAll();
            treeList1.ClearNodes();
            rootNode = null;
            ClearActive();
            if (!geoDocument.Open(filePath))
            {
                geoDocument.Close();
                MessageBox.Show("打开填图项目失败：" + filePath);
                return;
            }
            DataBase db = DataBase.OpenByURL(geoDocument.GDBURL);
            if (db != null)
                m_gdb = db;
            GDBURL = m_gdb != null ? m_gdb.URL : geoDocument.GDBURL;
            SetCurrentProject();
            BuildTree();
            m_isNewDoc = false;
            RaiseStateChanged();
        }

        public void SaveDocument()
        {
            if (rootNode == null)
                return;
            geoDocument.GDBURL = GDBURL;
            if (!geoDocument.Save(geoDocument.FilePath))
                MessageBox.Show("保存填图项目失败：" + geoDocument.FilePath);
        }

        public void SaveDocumentAs(string filePath)
        {
            if (rootNode == null)
                return;
            geoDocument.GDBURL = GDBURL;
            if (!geoDocument.Save(filePath))
                MessageBox.Show("保存填图项目失败：" + filePath);
            else
                SetCurrentProject();
        }

        /// <summary>关闭项目：图层移出视图，树清空</summary>
        public void CloseDocument()
        {
            UnloadAll();
            treeList1.ClearNodes();
            rootNode = null;
            ClearActive();
            geoDocument.Close();
            m_gdb = null;
            GDBURL = "";
            m_isNewDoc = false;
            RaiseStateChanged();
        }

        /// <summary>
        /// 关闭体数据：单元格（体数据）分组的三维图层移出场景；layer 为其中一个图层时只关闭该图层，为 null 时关闭全部。
        /// </summary>
        public void CloseVolume(object layer)
        {
            GMGroup group = geoDocument.GetMapGroups().GetGroup(GMObjType.Cell);
            if (group == null)
                return;
            foreach (GMSimpleLayer simple in LayersOf(group))
            {
                if (layer == null || layer == simple)
                {
                    UnloadLayer(simple);
                    SetChecked(simple.m_treeNode, false);
                }
            }
        }

        // 项目打开或关闭后命令按状态更新（保存、关闭在有项目时可用）
        private void RaiseStateChanged()
        {
            if (hook != null)
                hook.StateManager.OnStateChanged(this, new StateEventArgs());
        }

        // 当前项目写入填图全局配置，供按当前项目取数据库的功能使用
        private void SetCurrentProject()
        {
            var cfg = new GeoMappingCfg();
            var globe = new Geo_MapGlobeInfo();
            cfg.GetGMGC(ref globe);
            globe.szCurName = geoDocument.GetMapGroups().m_name;
            globe.szCurPrjPath = geoDocument.FilePath;
            globe.szCurGDBURL = GDBURL;
            cfg.SetGMGC(globe);
            cfg.Dispose();
        }

        private void BuildTree()
        {
            GMGroups groups = geoDocument.GetMapGroups();
            treeList1.BeginUpdate();
            treeList1.ClearNodes();
            rootNode = treeList1.AppendNode(new object[] { groups.m_name }, -1);
            rootNode.Tag = groups;
            groups.m_treeNode = rootNode;
            rootNode.Checked = true;
            for (int i = 0; i < groups.GroupCount; i++)
                AddGroupNode(rootNode, groups.GetGroup(i));
            rootNode.Expanded = true;
            treeList1.EndUpdate();
        }

        private TreeListNode AddGroupNode(TreeListNode parent, GMGroup group)
        {
            TreeListNode node = treeList1.AppendNode(new object[] { group.m_name }, parent);
            node.Tag = group;
            node.Checked = true;
            group.m_treeNode = node;
            for (int i = 0; i < group.GetSimpleLayerCount(); i++)
                AddLayerNode(node, group.GetSimpleLayer(i));
            for (int i = 0; i < group.GetComplexLayerCount(); i++)
                AddLayerNode(node, group.GetComplexLayer(i));
            for (int i = 0; i < group.GetGroupLayerCount(); i++)
                AddGroupNode(node, group.GetGroup(i));
            return node;
        }

        private TreeListNode AddLayerNode(TreeListNode parent, GMLayer layer)
        {
            TreeListNode node = treeList1.AppendNode(new object[] { layer.m_name }, parent);
            node.Tag = layer;
            layer.m_treeNode = node;
            InitGMWModelNode(node, treeList1);
            return node;
        }
        #endregion

        #region 模型
        /// <summary>
        /// 加入地质对象（已打开的 GeoObjCls）：放入其根类型的分组，单一对象为简单图层，其余为复杂图层（子对象为子图层），并载入视图。
        /// Returns the layer's node, or null when no project is open or the object is empty; an object whose data is in
        /// the document already is not added again.
        /// </summary>
        public TreeListNode AddModel(GeoObjCls geoObj, bool isVisible)
        {
            if (rootNode == null || geoObj == null || geoObj.IsEmpty() != 0)
                return null;
            DataBase db = geoObj.GetGDB();
            int geoID = geoObj.GetGeoID();
            int geoType = geoObj.GetGeoType();
            List<int> subIDs = new List<int>();
            List<int> subTypes = new List<int>();
            List<sbyte> subDims = new List<sbyte>();
            geoObj.GetSubIDs(ref subIDs, ref subTypes, ref subDims);

            TreeListNode groupNode = AddTypeNode(rootNode, GMRTInner.ObjType2RootType(geoType));
            GMGroup group = groupNode != null ? groupNode.Tag as GMGroup : null;
            if (group == null)
                return null;
            LayerState state = isVisible ? LayerState.LS_Visable : LayerState.LS_Unvisable;
            GMLayer layer;
            if (geoObj.IsSingle() == 1 || subIDs.Count == 0)
            {
                // A single object's data is its one class (the object's own id when it has no sub-class).
                int clsID = subIDs.Count == 1 ? subIDs[0] : geoID;
                GMSimpleLayer simple = new GMSimpleLayer(geoObj.GetDim(), geoType);
                GMRTInner.SetGMLayerOption(simple, db, clsID, geoType);
                GMLayer existing = FindLayer(simple.m_layerURL);
                if (existing != null)
                    return existing.m_treeNode;
                simple = group.AppendSimpleLayer(ClassName(db, clsID), geoObj.GetDim(), geoType);
                GMRTInner.SetGMLayerOption(simple, db, clsID, geoType);
                simple.m_layerState = state;
                layer = simple;
            }
            else
            {
                string url = db.URL + "/ds/" + ClassName(db, geoID);
                GMLayer existing = FindLayer(url);
                if (existing != null)
                    return existing.m_treeNode;
                GMComplexLayer complex = group.AppendComplexLayer(ClassName(db, geoID), geoType);
                complex.m_layerURL = url;
                complex.m_geoObjID = geoID;
                for (int i = 0; i < subIDs.Count; i++)
                {
                    GMSimpleLayer sub = complex.AppendLayer(ClassName(db, subIDs[i]), subDims[i], subTypes[i]);
                    GMRTInner.SetGMLayerOption(sub, db, subIDs[i], subTypes[i]);
                    sub.m_layerState = state;
                }
                layer = complex;
            }
            GMRTInner.AddLoadedUrl(layer.m_layerURL);
            TreeListNode node = AddLayerNode(groupNode, layer);
            groupNode.Expanded = true;
            return node;
        }

        /// <summary>从项目中移除 URL 所指的图层（并移出视图）；返回 1，找不到时返回 0</summary>
        public long DeleteModel(string url)
        {
            GMLayer layer = FindLayer(url);
            if (layer == null)
                return 0;
            if (IDeleteLayerEvent != null)
                IDeleteLayerEvent(layer.m_layerURL);
            foreach (GMSimpleLayer simple in LayersOf(layer))
                UnloadLayer(simple);
            GMGroups groups = geoDocument.GetMapGroups();
            for (int i = 0; i < groups.GroupCount; i++)
            {
                if (groups.GetGroup(i).RemoveLayer(layer))
                    break;
            }
            GMRTInner.DelLoadedUrl(layer.m_layerURL);
            TreeListNode node = layer.m_treeNode;
            if (node != null)
            {
                foreach (TreeListNode active in new[] { activeNode, activePntNode, activeLinNode, activeRegNode, activeSurNode, activeEntNode })
                {
                    if (active != null && (active == node || active.ParentNode == node))
                        ClearActive();
                }
                treeList1.DeleteNode(node);
            }
            return 1;
        }

        /// <summary>
        /// 取类型分组的节点；文档中没有该分组时加入（分组名取类型名称）。parent 为 null（没有打开的项目）时返回 null。
        /// </summary>
        public TreeListNode AddTypeNode(TreeListNode parent, GMObjType type)
        {
            if (parent == null)
                return null;
            GMGroups groups = geoDocument.GetMapGroups();
            GMGroup group = groups.GetGroup(type);
            if (group != null && group.m_treeNode != null)
                return group.m_treeNode;
            if (group == null)
                group = groups.AppendGroup(type, type == GMObjType.GMOT_MapLayers ? "通用数据" : type.ToString());
            return AddGroupNode(parent, group);
        }

        /// <summary>
        /// 初始化图层节点：简单图层载入视图并按其状态勾选，三维图层列出要素；复杂图层为每个子图层建节点。
        /// </summary>
        public void InitGMWModelNode(TreeListNode node, TreeList treeList)
        {
            if (node == null)
                return;
            GMComplexLayer complex = node.Tag as GMComplexLayer;
            if (complex != null)
            {
                bool anyShown = false;
                for (int i = 0; i < complex.GetCount(); i++)
                {
                    GMSimpleLayer sub = complex.GetLayer(i);
                    TreeListNode subNode = treeList.AppendNode(new object[] { sub.m_name }, node);
                    subNode.Tag = sub;
                    sub.m_treeNode = subNode;
                    InitGMWModelNode(subNode, treeList);
                    anyShown |= sub.m_layerState != LayerState.Invisible;
                }
                node.Checked = anyShown;
                return;
            }
            GMSimpleLayer layer = node.Tag as GMSimpleLayer;
            if (layer == null)
                return;
            layer.m_treeNode = node;
            LoadLayer(layer);
            node.Checked = layer.m_layerState != LayerState.Invisible;
            if (layer.m_dim == 3)
                RefreshFeatureNodes(layer);
        }

        /// <summary>三维图层数据改变后刷新：重读数据、重绘场景、更新要素节点</summary>
        public void layerRefresh(GMSimpleLayer layer)
        {
            if (layer == null || layer.m_g3dLayer == null)
                return;
            layer.m_g3dLayer.DetachData();
            layer.m_g3dLayer.ConnectData();
            SceneControl sceneControl = SceneControl;
            if (sceneControl != null)
                sceneControl.UpdateScene(SceneMap, layer.m_g3dLayer.GetLayerRenderIndex(), LayerOperType.LOT_UPDATE);
            RefreshFeatureNodes(layer);
        }
        #endregion

        #region 图层载入视图
        private void LoadLayer(GMSimpleLayer layer)
        {
            if (layer.m_dim == 3)
            {
                Scene scene = SceneMap;
                if (layer.m_g3dLayer != null || scene == null)
                    return;
                ModelLayer modelLayer = new ModelLayer();
                modelLayer.Name = layer.m_name;
                modelLayer.URL = layer.m_layerURL;
                modelLayer.ConnectData();
                modelLayer.State = layer.m_layerState;
                GMGroup group = GroupOf(layer);
                if (group != null)
                    modelLayer.SetScale(group.scale);
                modelLayer.PropertyChanged += new G3DLayer.PropertyChangeHandle(g3dLayer_PropertyChanged);
                scene.Append(modelLayer);
                layer.m_g3dLayer = modelLayer;
                SceneControl.UpdateScene(scene, modelLayer.GetLayerRenderIndex(), LayerOperType.LOT_OPEN);
            }
            else if (layer.m_dim == 2)
            {
                MapControl mapControl = MapControlOf(layer);
                if (layer.m_mapLayer != null || mapControl == null || mapControl.ActiveMap == null)
                    return;
                VectorLayer vectorLayer = new VectorLayer();
                vectorLayer.Name = layer.m_name;
                vectorLayer.URL = layer.m_layerURL;
                vectorLayer.ConnectData();
                vectorLayer.State = layer.m_layerState;
                mapControl.ActiveMap.Append(vectorLayer);
                layer.m_mapLayer = vectorLayer;
                mapControl.TryRefresh();
            }
        }

        private void UnloadLayer(GMSimpleLayer layer)
        {
            if (layer.m_g3dLayer != null)
            {
                layer.m_g3dLayer.PropertyChanged -= new G3DLayer.PropertyChangeHandle(g3dLayer_PropertyChanged);
                Scene scene = SceneMap;
                if (scene != null)
                    scene.Remove(layer.m_g3dLayer);
                layer.m_g3dLayer = null;
                layer.ClearFeatureLayers();
                if (layer.m_treeNode != null)
                    layer.m_treeNode.Nodes.Clear();
                SceneControl sceneControl = SceneControl;
                if (sceneControl != null)
                    sceneControl.Invalidate();
            }
            if (layer.m_mapLayer != null)
            {
                MapControl mapControl = MapControlOf(layer);
                if (mapControl != null && mapControl.ActiveMap != null)
                {
                    mapControl.ActiveMap.Remove(layer.m_mapLayer);
                    mapControl.TryRefresh();
                }
                layer.m_mapLayer = null;
            }
        }

        private void UnloadAll()
        {
            GMGroups groups = geoDocument.GetMapGroups();
            for (int i = 0; i < groups.GroupCount; i++)
            {
                foreach (GMSimpleLayer layer in LayersOf(groups.GetGroup(i)))
                {
                    UnloadLayer(layer);
                    GMRTInner.DelLoadedUrl(layer.m_layerURL);
                }
            }
        }

        // 二维图层所在视图：图层记下的视图类型，否则按地质对象类型
        private MapControl MapControlOf(GMSimpleLayer layer)
        {
            CtrlType type = (CtrlType)layer.m_viewType;
            if (type != CtrlType.GMW_BASECTRL && type != CtrlType.GMW_SECTIONCTRL && type != CtrlType.GMW_DRILLCTRL)
                type = GMRunTime.GetCtrlByGeoType(layer.m_geoType);
            return GMRunTime.GetMapControl(hook, type) as MapControl;
        }

        // 要素节点随三维图层的要素：保留已有要素的显示状态
        private void RefreshFeatureNodes(GMSimpleLayer layer)
        {
            TreeListNode node = layer.m_treeNode;
            SFeatureCls cls = layer.m_g3dLayer != null ? layer.m_g3dLayer.GetData() as SFeatureCls : null;
            var ids = new List<long>();
            if (cls != null)
            {
                RecordSet set = cls.Select((string)null);
                if (set != null)
                {
                    for (set.MoveFirst(); !set.IsEOF; set.MoveNext())
                        ids.Add(set.CurrentID);
                    set.Dispose();
                }
            }
            var shown = new Dictionary<long, bool>();
            for (int i = 0; i < layer.GetFeatureLayerCount(); i++)
                shown[layer.GetFeatureLayer(i).FeatureID] = layer.GetFeatureLayer(i).m_bVisiable;
            layer.ClearFeatureLayers();
            if (node != null)
                node.Nodes.Clear();
            foreach (long id in ids)
            {
                GMFeatureLayer feature = layer.AppendFeatureLayer(id);
                bool visible;
                if (shown.TryGetValue(id, out visible))
                    feature.m_bVisiable = visible;
                if (node != null)
                {
                    TreeListNode featureNode = treeList1.AppendNode(new object[] { "要素 " + id }, node);
                    featureNode.Tag = feature;
                    featureNode.Checked = feature.m_bVisiable;
                }
            }
        }

        // 编辑工具在三维图层上记下要素的增删改（GMSimpleLayer.AddExpendNode 等），要素节点随之更新
        private void g3dLayer_PropertyChanged(object sender, G3DLayerEventArgs e)
        {
            if (e.PropertyName != GMSimpleLayer.AddExpendNode && e.PropertyName != GMSimpleLayer.DeleteExpendNode
                && e.PropertyName != GMSimpleLayer.ModifyExpendNode)
                return;
            foreach (GMSimpleLayer layer in AllLayers())
            {
                if (layer.m_g3dLayer == sender)
                {
                    RefreshFeatureNodes(layer);
                    return;
                }
            }
        }
        #endregion

        #region 查找
        private GMLayer FindLayer(string url)
        {
            if (string.IsNullOrEmpty(url))
                return null;
            string key = url.Replace("/ds/", "/fds/").ToUpper();
            GMGroups groups = geoDocument.GetMapGroups();
            for (int i = 0; i < groups.GroupCount; i++)
            {
                GMLayer found = FindLayer(groups.GetGroup(i), key);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static GMLayer FindLayer(GMGroup group, string key)
        {
            for (int i = 0; i < group.GetSimpleLayerCount(); i++)
            {
                if (Same(group.GetSimpleLayer(i), key))
                    return group.GetSimpleLayer(i);
            }
            for (int i = 0; i < group.GetComplexLayerCount(); i++)
            {
                GMComplexLayer complex = group.GetComplexLayer(i);
                if (Same(complex, key))
                    return complex;
                for (int j = 0; j < complex.GetCount(); j++)
                {
                    if (Same(complex.GetLayer(j), key))
                        return complex.GetLayer(j);
                }
            }
            for (int i = 0; i < group.GetGroupLayerCount(); i++)
            {
                GMLayer found = FindLayer(group.GetGroup(i), key);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static bool Same(GMLayer layer, string key)
        {
            return layer != null && !string.IsNullOrEmpty(layer.m_layerURL) && layer.m_layerURL.Replace("/ds/", "/fds/").ToUpper() == key;
        }

        // 分组（及其子分组）或图层下的全部简单图层
        private static List<GMSimpleLayer> LayersOf(object item)
        {
            var list = new List<GMSimpleLayer>();
            GMGroup group = item as GMGroup;
            if (group != null)
            {
                for (int i = 0; i < group.GetSimpleLayerCount(); i++)
                    list.Add(group.GetSimpleLayer(i));
                for (int i = 0; i < group.GetComplexLayerCount(); i++)
                    list.AddRange(LayersOf(group.GetComplexLayer(i)));
                for (int i = 0; i < group.GetGroupLayerCount(); i++)
                    list.AddRange(LayersOf(group.GetGroup(i)));
            }
            GMComplexLayer complex = item as GMComplexLayer;
            if (complex != null)
            {
                for (int i = 0; i < complex.GetCount(); i++)
                    list.Add(complex.GetLayer(i));
            }
            GMGroups groups = item as GMGroups;
            if (groups != null)
            {
                for (int i = 0; i < groups.GroupCount; i++)
                    list.AddRange(LayersOf(groups.GetGroup(i)));
            }
            if (item is GMSimpleLayer)
                list.Add((GMSimpleLayer)item);
            return list;
        }

        private List<GMSimpleLayer> AllLayers()
        {
            return LayersOf(geoDocument.GetMapGroups());
        }

        private GMGroup GroupOf(GMLayer layer)
        {
            GMGroups groups = geoDocument.GetMapGroups();
            for (int i = 0; i < groups.GroupCount; i++)
            {
                if (LayersOf(groups.GetGroup(i)).Contains(layer as GMSimpleLayer))
                    return groups.GetGroup(i);
            }
            return null;
        }

        private static string ClassName(DataBase db, int id)
        {
            if (db == null)
                return id.ToString();
            foreach (XClsType type in new[] { XClsType.SFeatureCls, XClsType.AnnotationCls, XClsType.FeatureDataSet })
            {
                string name = db.GetXclsName(type, id);
                if (!string.IsNullOrEmpty(name))
                    return name;
            }
            return id.ToString();
        }

        private void ClearActive()
        {
            activeNode = activePntNode = activeLinNode = activeRegNode = activeSurNode = activeEntNode = null;
        }
        #endregion

        #region 显示、激活、定位
        private void SetChecked(TreeListNode node, bool check)
        {
            if (node == null)
                return;
            node.Checked = check;
            foreach (TreeListNode child in node.Nodes)
                SetChecked(child, check);
        }

        // 勾选框：分组、图层显示或隐藏（通知各编辑工具），要素节点显示或隐藏该要素
        private void treeList1_AfterCheckNode(object sender, NodeEventArgs e)
        {
            TreeListNode node = e.Node;
            bool visible = node.Checked;
            GMFeatureLayer feature = node.Tag as GMFeatureLayer;
            if (feature != null)
            {
                GMSimpleLayer owner = node.ParentNode != null ? node.ParentNode.Tag as GMSimpleLayer : null;
                feature.m_bVisiable = visible;
                if (owner != null)
                    GMRunTime.SetFSetVisiable(hook, owner, new List<long> { feature.FeatureID }, visible);
                return;
            }
            List<GMSimpleLayer> layers = LayersOf(node.Tag);
            if (layers.Count == 0)
                return;
            foreach (TreeListNode child in node.Nodes)
            {
                if (!(child.Tag is GMFeatureLayer))
                    SetChecked(child, visible);
            }
            foreach (GMSimpleLayer layer in layers)
                SetLayerVisible(layer, visible);
            List<GMLayer> changed = new List<GMLayer>(layers);
            if (visible && ICommandVisiableEvent != null)
                ICommandVisiableEvent(changed);
            else if (!visible && ICommandUnvisiableEvent != null)
                ICommandUnvisiableEvent(changed);
        }

        private void SetLayerVisible(GMSimpleLayer layer, bool visible)
        {
            layer.m_layerState = visible ? LayerState.LS_Visable : LayerState.LS_Unvisable;
            if (layer.m_g3dLayer != null && SceneControl != null)
                GMRunTime.SetFSetVisiable(hook, layer, null, visible, true);
            if (layer.m_mapLayer != null)
            {
                layer.m_mapLayer.State = layer.m_layerState;
                MapControl mapControl = MapControlOf(layer);
                if (mapControl != null)
                    mapControl.TryRefresh();
            }
        }

        // 选中的简单图层成为当前图层，也是其几何类型的当前图层
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            GMSimpleLayer layer = e.Node != null ? e.Node.Tag as GMSimpleLayer : null;
            if (layer == null)
                return;
            activeNode = e.Node;
            switch (layer.m_dataType)
            {
                case GeomType.Point:
                    activePntNode = e.Node;
                    break;
                case GeomType.Line:
                    activeLinNode = e.Node;
                    break;
                case GeomType.Region:
                    activeRegNode = e.Node;
                    break;
                case GeomType.Surface:
                    activeSurNode = e.Node;
                    break;
                case GeomType.Entity:
                    activeEntNode = e.Node;
                    break;
            }
            RaiseStateChanged();
        }

        // 双击图层：视图移到图层范围
        private void treeList1_DoubleClick(object sender, EventArgs e)
        {
            GMSimpleLayer layer = treeList1.FocusedNode != null ? treeList1.FocusedNode.Tag as GMSimpleLayer : null;
            if (layer == null)
                return;
            if (layer.m_g3dLayer != null)
            {
                SFeatureCls cls = layer.m_g3dLayer.GetData() as SFeatureCls;
                Rect3D range = cls != null ? cls.GetRange3D() : null;
                if (range != null)
                    GMRunTime.SetSceneViewRect(hook, layer, range, false);
            }
            else if (layer.m_mapLayer != null)
            {
                Rect range = layer.m_mapLayer.Range;
                if (range != null)
                    GMRunTime.SetDisplayScale(MapControlOf(layer), range);
            }
        }

        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            TreeListHitInfo hit = treeList1.CalcHitInfo(e.Location);
            menuNode = hit.Node;
            if (menuNode == null)
                return;
            if (menuNode.Tag is GMSimpleLayer || menuNode.Tag is GMComplexLayer)
                popupMenuLayer.ShowPopup(treeList1.PointToScreen(e.Location));
            else if (menuNode.Tag is GMGroup)
                popupMenuGroup.ShowPopup(treeList1.PointToScreen(e.Location));
        }

        private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GMLayer layer = menuNode != null ? menuNode.Tag as GMLayer : null;
            if (layer != null)
                DeleteModel(layer.m_layerURL);
        }

        // 分组比例：分组的三维图层按新比例显示，并通知各编辑工具
        private void barButtonItemScale_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GMGroup group = menuNode != null ? menuNode.Tag as GMGroup : null;
            if (group == null)
                return;
            XtraFormScale form = new XtraFormScale();
            form.Scale3D = group.scale;
            if (form.ShowDialog() != DialogResult.OK)
                return;
            SetGroupScale(group, form.Scale3D);
        }

        /// <summary>设置分组比例（三维图层随之缩放）</summary>
        public void SetGroupScale(GMGroup group, Dot3D scale)
        {
            if (group == null || scale == null)
                return;
            group.scale = new Dot3D(scale.X, scale.Y, scale.Z);
            List<GMLayer> changed = new List<GMLayer>();
            foreach (GMSimpleLayer layer in LayersOf(group))
            {
                ModelLayer modelLayer = layer.m_g3dLayer as ModelLayer;
                if (modelLayer == null)
                    continue;
                modelLayer.SetScale(group.scale);
                changed.Add(layer);
            }
            SceneControl sceneControl = SceneControl;
            if (sceneControl != null)
                sceneControl.Invalidate();
            if (ICommandChangeScaleEvent != null)
                ICommandChangeScaleEvent(changed, group.scale);
        }
        #endregion
    }
}
