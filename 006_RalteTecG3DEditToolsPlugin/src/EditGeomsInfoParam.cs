/*
 * A dialog lists a set of geometry models in a tree grouped by class name, shows the focused
 * model's parameters in a property grid, and raises GeomInfoChange with the affected models once
 * edits are committed. The constructor or SetInfo copies four index-aligned lists (models,
 * GeomInfo objects, oids, class names) through InitInfo, so index i in each list describes the
 * same model. InitOID then builds the tree and starts custom display in the scene control, and
 * Initialize wraps gInfo in a property object that matches its geometry type. Grid edits only set
 * Changed. Switching tree focus, calling SetInfo or closing the form copies grid values into gInfo
 * and notifies listeners.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalteTec.G3DEditTools.Plugin.Properties;
using RalteTec.Scene3D;

using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.UI.Controls;
using RalteTec.G3DAnalysis;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 编辑图元参数窗体类
    /// </summary>
    public class EditGeomsInfoParam : XtraForm
    {
        /// <summary>
        /// Two levels: each root holds a class name string as its only value, and each child holds
        /// a model ID as a uint. Every handler tells roots from leaves by ParentNode and casts
        /// GetValue(0) according to that shape.
        /// </summary>
        private TreeList treeList1;        
        private SplitContainerControl splitContainer1;
        private PropertyGrid propertyGrid1;

        private TreeListColumn treeListColumn1;
        /// <summary>
        /// GeomInfoChange handlers receive the models whose parameters were committed. It is raised
        /// only while Changed is true and a handler is attached, and Changed is reset right after.
        /// </summary>
        public delegate void ModifyGeomInfoHand(List<RalteTec.Scene3D.ModelInfo> mds);
        public event ModifyGeomInfoHand GeomInfoChange;
        /// <summary>
        /// Parallel to modes, oids and clsNames. FindGeomInfo reads it, and UpdateGeomInfo writes
        /// into it by index.
        /// </summary>
        private List<RalteTec.GeoObjects.Info.GeomInfo> gInfos;
        /// <summary>
        /// The GeomInfo currently shown in the grid. GetGeomInfo writes grid values into it by ref,
        /// and UpdateGeomInfo stores this same reference into gInfos.
        /// </summary>
        public RalteTec.GeoObjects.Info.GeomInfo gInfo;

        /// <summary>
        /// Passed to the wrapper constructors when no layer is set. It is reset in the constructor
        /// and in SetInfo.
        /// </summary>
        private Guid sysLibGuid;

        /// <summary>
        /// vLayer is used only for line wrappers and g3dLayer only for surface and entity wrappers.
        /// Both are set to null in the constructor and in SetInfo, so here the Guid-based
        /// constructors are the ones chosen.
        /// </summary>
        private RalteTec.GeoMap.VectorLayer vLayer;
        private RalteTec.Scene3D.G3DLayer g3dLayer;

        /// <summary>
        /// oids and clsNames are index-aligned with gInfos and modes.
        /// </summary>
        private List<uint> oids;
        private uint currOid;
        private List<string> clsNames;
        private string currName;
        /// <summary>
        /// Image indices 0 to 3 are the StateImageIndex values that InitOID assigns: line, surface,
        /// entity, then model leaf.
        /// </summary>
        System.Windows.Forms.ImageList imageListSurface;
        /// <summary>
        /// Selects between the two line wrapper types. Initialize, CopyGridToInfo and
        /// Form1_FormClosed must all read the same value, or the casts of SelectedObject yield
        /// null.
        /// </summary>
        bool isSym = false;
        private RalteTec.Scene3D.SceneControl control;
        private List<RalteTec.Scene3D.ModelInfo> modes = new List<Scene3D.ModelInfo>();
        /// <summary>
        /// Distinct class names in first-seen order. This order fixes the order of the root nodes
        /// and must stay aligned with the tys list built in InitOID.
        /// </summary>
        List<string> FilterclsName;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Rule: infos, oids and clsNames must have equal counts and must not be empty, otherwise
        /// the form stays built but empty. InitInfo reads every list at each index of modes, so
        /// modes must not be longer than the others.
        /// </summary>
        public EditGeomsInfoParam(RalteTec.Scene3D.SceneControl ctrl, List<RalteTec.Scene3D.ModelInfo> modes, List<RalteTec.GeoObjects.Info.GeomInfo> infos, List<uint> oids, List<string> clsNames)
        {
            control = ctrl;
            // InitializeComponent must run first because InitOID and the early returns use
            // treeList1 and propertyGrid1.
            InitializeComponent();   
            if ((infos.Count != oids.Count) || (infos.Count != clsNames.Count) || (oids.Count != clsNames.Count))
            {
                return;
            }
            else if (infos.Count <= 0)
            {
                return;
            }
            InitInfo(modes, infos, oids, clsNames);

            /////////////////////////////// 加入属性树列表图片
            this.imageListSurface = new System.Windows.Forms.ImageList();
            // The order of these Add calls fixes the indices used in InitOID, so inserting an
            // image shifts every StateImageIndex there.
            this.imageListSurface.Images.Add(Resources.Png_SfClsLin_16);
            this.imageListSurface.Images.Add(Resources.Png_SfClsSurface_16);
            this.imageListSurface.Images.Add(Resources.Png_SfClsEntity_16);
            this.imageListSurface.Images.Add(Resources.Png_obj);
            this.treeList1.StateImageList = this.imageListSurface;

            // InitOID runs after StateImageList is assigned, so the image indices it sets on the
            // nodes refer to these images.
            InitOID();

            Changed = false;
            vLayer = null;
            g3dLayer = null;
            sysLibGuid = new Guid();
            this.Width = 390;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a split container with the tree on the left (136 pixels) and the grid on the
        /// right, and wires focus change, load, close, key and double-click handlers. KeyPreview
        /// lets the form's KeyPress see Escape even when a child control has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeList1);
            this.splitContainer1.Panel2.Controls.Add(this.propertyGrid1);
            this.splitContainer1.Size = new System.Drawing.Size(397, 405);
            this.splitContainer1.SplitterPosition = 136;
            this.splitContainer1.TabIndex = 3;
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.Size = new System.Drawing.Size(136, 405);
            this.treeList1.TabIndex = 0;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "treeListColumn1";
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.CommandsVisibleIfAvailable = false;
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(256, 405);
            this.propertyGrid1.TabIndex = 2;
            this.propertyGrid1.TabStop = false;
            this.propertyGrid1.ToolbarVisible = false;
            // 
            // EditGeomsInfoParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 405);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditGeomsInfoParam";
            this.ShowIcon = false;
            this.Text = "修改图元参数";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditGeomInfoParam_KeyPress);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.EditGeomInfoParam_MouseDoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 初始化信息
        /// </summary>
        private void InitInfo(List<RalteTec.Scene3D.ModelInfo> modes, List<RalteTec.GeoObjects.Info.GeomInfo> infos, List<uint> oids, List<string> clsNames)
        {
            // New lists are created on every call, so SetInfo replaces the earlier contents
            // instead of appending, and the caller's lists are not held.
            this.clsNames = new List<string>();
            this.gInfos = new List<GeomInfo>();
            this.oids = new List<uint>();
            this.modes = new List<Scene3D.ModelInfo>();

            for (int i = 0; i < modes.Count; i++)
            {
                this.clsNames.Add(clsNames[i]);
                this.modes.Add(modes[i]);
                this.gInfos.Add(infos[i]);
                this.oids.Add(oids[i]);
            }
        }

        //私有全局变量。将子节点对象列表与节点建立联系。
        Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode> str_node = new Dictionary<string, DevExpress.XtraTreeList.Nodes.TreeListNode>();
        /// <summary>
        /// 初始化OID
        /// </summary>
        private void InitOID()
        {    
            // The list is reused across calls and cleared, so that repeated InitOID calls rebuild
            // the roots from scratch.
            if (FilterclsName == null)
            {
                FilterclsName = new List<string>();
            }
            else
            {
                FilterclsName.Clear();
            }
            // The tree is cleared so that SetInfo rebuilds it rather than adding duplicate roots.
            this.treeList1.Nodes.Clear();

            ///这个列表用这来保存文件夹，没啥其他的用处。
            /// ///准备装在属性表的根节点的文件夹结构
            List<GeomType> tys = new List<GeomType>();
            // c walks gInfos in step with clsNames, and the type of each name's first model is
            // recorded. For example, names A, B, A with types Line, Surface, Line give
            // FilterclsName [A, B] and tys [Line, Surface].
            int c = 0;
            foreach (string cls in clsNames)
            {
                if (FilterclsName.Contains(cls))
                {
                    c++;
                }
                else
                {
                    FilterclsName.Add(cls);
                    tys.Add(gInfos[c++].Type);
                }
            }

            DevExpress.XtraTreeList.Nodes.TreeListNode surface_files = null;
            str_node.Clear();
            c = 0;
            foreach (string cls in FilterclsName)
            {
                // Roots are appended in FilterclsName order, so tys[c] is the type recorded for
                // this root. Other GeomType values keep the node's default image.
                surface_files = this.treeList1.AppendNode(new object[] { cls }, -1);

                str_node.Add(cls, surface_files);
                switch (tys[c++])
                {
                    case GeomType.Line:               
                        surface_files.SelectImageIndex = -1;
                        surface_files.StateImageIndex = 0;
                        break;
                    case GeomType.Surface:
                        surface_files.SelectImageIndex = -1;
                        surface_files.StateImageIndex = 1;
                        break;

                    case GeomType.Entity:
                        surface_files.SelectImageIndex = -2;
                        surface_files.StateImageIndex = 2;
                        break;
                }                
            }

            RalteTec.Scene3D.ModelInfo mode = null;
            // Groups every listed model ID by LayerIndex. For example, models 5 and 7 on layer 2
            // give {2: [5, 7]}. The focus handler reuses this map for display.
            layer_oids = new Dictionary<uint, List<uint>>();
            for (int i = 0; i < modes.Count; i++)
            {
                if (!str_node.ContainsKey(clsNames[i]))
                {
                    continue;
                }
                surface_files = str_node[clsNames[i]];
                if (surface_files == null)
                {
                    continue;
                }
                // The leaf value is the uint ModelID, which the later (uint)GetValue(0) casts
                // depend on.
                DevExpress.XtraTreeList.Nodes.TreeListNode node = this.treeList1.AppendNode(new object[] { modes[i].ModelID }, surface_files);
                
                // The last model becomes the focused node and gInfo, replacing whatever SetInfo
                // assigned to gInfo before this call.
                if (i == modes.Count - 1)
                {
                    this.treeList1.FocusedNode = node;
                    mode = modes[i];
                    gInfo = gInfos[i];
                }
                if (layer_oids.ContainsKey(modes[i].LayerIndex))
                {
                    layer_oids[modes[i].LayerIndex].Add(modes[i].ModelID);
                }
                else
                {
                    List<uint> ids = new List<uint>();
                    ids.Add(modes[i].ModelID);
                    layer_oids.Add(modes[i].LayerIndex, ids);
                }
                node.StateImageIndex = 3;
            }
            foreach (var val in str_node)
            {
                if (val.Value == null)
                {
                    continue;
                }
                val.Value.ExpandAll();
            }
            ///初始化选择的图元，如果treelist列表中有就右击的图元就高亮选择
            RalteTec.Scene3D.ModelInfo focused = null;
            if (this.treeList1.FocusedNode != null)
            {
                string cls = this.treeList1.FocusedNode.ParentNode.GetValue(0) as string;
                uint oid = (uint)this.treeList1.FocusedNode.GetValue(0);

                focused = FindMode(cls, oid);
            }
            // The previous display is stopped first. Then every layer's full ID list is passed
            // with ffREVERSIONSELECT, and after that the focused model is passed with ffSELECTION.
            // All calls use the scene of the focused model's SddEntity.
            this.control.StopCustomDisplay();
            if (mode != null)
            {
                foreach (var val in layer_oids)
                {
                    this.control.StartCustomDisplay(this.control.GetScene(mode.SddEntity), val.Key, val.Value.ToArray(), CustomDisplayType.ffREVERSIONSELECT);
                }
                this.control.StartCustomDisplay(this.control.GetScene(mode.SddEntity), mode.LayerIndex, new uint[1] { mode.ModelID }, CustomDisplayType.ffSELECTION);
            }

        }
        /// <summary>
        /// A match requires LayerIndex, ModelID and SddEntity to be equal. It returns the gInfos
        /// entry at the first matching index, or null if no model matches.
        /// </summary>
        private RalteTec.GeoObjects.Info.GeomInfo FindGeomInfo(RalteTec.Scene3D.ModelInfo mode)
        {
            for (int i = 0; i < modes.Count; i++)
            {
                if(mode.LayerIndex != modes[i].LayerIndex
                    || mode.ModelID != modes[i].ModelID
                    || mode.SddEntity != modes[i].SddEntity)
                {
                    continue;
                }
                return gInfos[i];
            }
            return null;
        }

        /// <summary>
        /// Matches on ModelID and class name only, because those are the two values a tree node and
        /// its parent carry. It returns the first match or null.
        /// </summary>
        private RalteTec.Scene3D.ModelInfo FindMode(string sfcls, uint oid)
        {
            for (int i = 0; i < modes.Count; i++)
            {
                if (modes[i].ModelID != oid)
                {
                    continue;
                }
                if (clsNames[i] != sfcls)
                {
                    continue;
                }
                return modes[i];
            }
            return null;
        }
        /// <summary>
        /// Stores the current gInfo reference into every matching slot, not just the first one.
        /// After a root edit, the same object therefore sits in each child's slot.
        /// </summary>
        private void UpdateGeomInfo(Scene3D.ModelInfo mode)
        {
            for (int i = 0; i < modes.Count; i++)
            {
                if (mode.LayerIndex != modes[i].LayerIndex
                    || mode.ModelID != modes[i].ModelID
                    || mode.SddEntity != modes[i].SddEntity)
                {
                    continue;
                }
                gInfos[i] = gInfo;
            }
        }

        /// <summary>
        /// Copies the grid wrapper's values back into gInfo through the matching wrapper type.
        /// </summary>
        private void CopyGridToInfo()
        {
            if (gInfo == null || this.propertyGrid1 == null || this.propertyGrid1.SelectedObject == null)
            {
                return;
            }
            // Each cast expects the wrapper type that Initialize built for this GeomType and
            // isSym. The wrapper's GetGeomInfo then writes the edited values into gInfo.
            switch (gInfo.Type)
            {
                case RalteTec.GeoObjects.GeomType.Line:
                    if (!isSym)
                        ((this.propertyGrid1.SelectedObject as ZhLinInfoProperty).String_LineItemParam as ZhGeomInfo).GetGeomInfo(ref gInfo);
                    else
                        ((this.propertyGrid1.SelectedObject as SymZhLinInfoProperty).String_LineItemParam as ZhGeomInfo).GetGeomInfo(ref gInfo);
                    break;
                case RalteTec.GeoObjects.GeomType.Surface:
                    ((this.propertyGrid1.SelectedObject as ZhSurfaceInfoProperty).String_SurfaceItemParam as ZhGeom3DInfo).GetGeomInfo(ref gInfo);
                    break;
                case RalteTec.GeoObjects.GeomType.Entity:
                    ((this.propertyGrid1.SelectedObject as ZhEntityInfoProperty).String_EntityItemParam as ZhGeom3DInfo).GetGeomInfo(ref gInfo);
                    break;
            }
        }


        /// <summary>
        /// 信息重置
        /// </summary>
        public void SetInfo(List<RalteTec.Scene3D.ModelInfo> mds, List<RalteTec.GeoObjects.Info.GeomInfo> info, List<uint> oid, List<string> clsName)
        {
            ///更新modelInfo
            if (Changed)
            {
                // Pending edits are flushed, and UpdateInfo raises the event, before the lists are
                // replaced, because FindMode inside UpdateInfo still reads the old lists.
                CopyGridToInfo();
            }
            UpdateInfo();

            // An empty input clears the tree, the custom display and the grid, but keeps the
            // previous lists.
            if (mds.Count <= 0)
            {
                this.treeList1.Nodes.Clear();
                this.control.StopCustomDisplay();
                if (this.propertyGrid1 != null)
                {
                    this.propertyGrid1.SelectedObject = null;
                }

                return;
            }
            InitInfo(mds, info, oid, clsName);

            // InitOID below sets gInfo again to the last model's entry, while currOid and currName
            // keep the first entry. For example, with three models gInfo ends as gInfos[2].
            gInfo = gInfos[0];
            currOid = this.oids[0];
            currName = this.clsNames[0];

            InitOID();
            // Builds the grid for the gInfo that InitOID left.
            Initialize();
            Changed = false;

            vLayer = null;
            g3dLayer = null;
            sysLibGuid = new Guid();
        }


        /// <summary>
        /// 初始化处理
        /// </summary>
        private void Initialize()
        {


            // Chooses the wrapper by geometry type. If gInfo is null or its type matches no case,
            // prop stays null and the grid is cleared.
            RalteTec.UI.Controls.IGeoInfoProperty prop = null;
            if (gInfo != null)
            {
                switch (gInfo.Type)
                {
                    case RalteTec.GeoObjects.GeomType.Line:
                        LinInfo LinProp = gInfo as LinInfo;
                        // Sets LinStyID to zero on the shared LinInfo itself, so the same object
                        // in gInfos also changes.
                        LinProp.LinStyID = 0;
                        if (!isSym)
                        {
                            if (vLayer != null)
                                prop = new ZhLinInfoProperty(vLayer, gInfo as LinInfo);
                            else//创建临时图层和属性列表
                                prop = new ZhLinInfoProperty(sysLibGuid, gInfo as LinInfo);
                        }
                        else
                        {
                            if (vLayer != null)
                                prop = new SymZhLinInfoProperty(vLayer, gInfo as LinInfo);
                            else//创建临时图层和属性列表
                                prop = new SymZhLinInfoProperty(sysLibGuid, gInfo as LinInfo);
                        }
                        // Only lines enlarge the form. Surfaces and entities leave the current
                        // height unchanged.
                        this.Height = 460;
                        break;
                    case RalteTec.GeoObjects.GeomType.Surface:
                        if (g3dLayer != null)
                            prop = new ZhSurfaceInfoProperty(g3dLayer, gInfo as RalteTec.GeoObjects.Info.SurfaceInfo);
                        else
                            prop = new ZhSurfaceInfoProperty(sysLibGuid, gInfo as RalteTec.GeoObjects.Info.SurfaceInfo);
                        break;
                    case RalteTec.GeoObjects.GeomType.Entity:
                        if (g3dLayer != null)
                            prop = new ZhEntityInfoProperty(g3dLayer, gInfo as RalteTec.GeoObjects.Info.EntityInfo);
                        else
                            prop = new ZhEntityInfoProperty(sysLibGuid, gInfo as RalteTec.GeoObjects.Info.EntityInfo);
                        break;
                }
            }
            this.propertyGrid1.SelectedObject = prop;
            this.propertyGrid1.ExpandAllGridItems();
            this.propertyGrid1.PropertySort = PropertySort.NoSort;
            this.propertyGrid1.PropertyValueChanged += new PropertyValueChangedEventHandler(propertyGrid1_PropertyValueChanged);
        }

        /// <summary>
        /// Only marks that edits are pending. Nothing reaches gInfo until CopyGridToInfo or the
        /// close handler runs.
        /// </summary>
        void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            Changed = true;
        }

        public bool Changed = false;

        private void Form1_Load(object sender, EventArgs e)
        {
            // Clears the form icon when it loads.
            this.Icon = null;
        }

        /// <summary>
        /// Notifies listeners about the focused node: a root sends all of its children's models,
        /// and a leaf sends only its own model. It neither copies grid values nor calls
        /// UpdateGeomInfo, so callers copy first. Changed is reset only when the event was actually
        /// raised.
        /// </summary>
        private void UpdateInfo()
        {
            if (this.treeList1.FocusedNode != null && Changed && this.GeomInfoChange != null)
            {
                string cls = "";
                DevExpress.XtraTreeList.Nodes.TreeListNode focused = this.treeList1.FocusedNode;

                
                // A root node holds the class name itself, and each child node supplies a model
                // ID.
                if (focused.ParentNode == null)
                {
                    cls = focused.GetValue(0) as string;
                    List<RalteTec.Scene3D.ModelInfo> modes = new List<Scene3D.ModelInfo>();
                    //如果左击根节点，将在根节点下的所有图元一起刷新。
                    for (int i = 0; i < focused.Nodes.Count; i++)
                    {
                        if (focused.Nodes[i] == null)
                        {
                            continue;
                        }
                        uint oid = (uint)focused.Nodes[i].GetValue(0);
                        Scene3D.ModelInfo mode = this.FindMode(cls, oid);
                        if (mode == null)
                        {
                            continue;
                        }
                        modes.Add(mode);
                    }
                    if (modes.Count >= 1)
                    {
                        GeomInfoChange(modes);
                        Changed = false;
                    }
           
                }
                else
                {
                    // A leaf takes its class name from its parent node.
                    cls = focused.ParentNode.GetValue(0) as string;
                    uint oid = (uint)focused.GetValue(0);
                    Scene3D.ModelInfo mode = this.FindMode(cls, oid);
                    List<RalteTec.Scene3D.ModelInfo> modes = new List<Scene3D.ModelInfo>();
                    if (mode != null)
                    {
                        modes.Add(mode);
                        GeomInfoChange(modes);
                        Changed = false;
                    }
                }
            }
        }

        /// <summary>
        /// Closing copies the grid into gInfo whenever a wrapper is shown, even with no edits, and
        /// then UpdateInfo notifies listeners only if Changed is set.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.propertyGrid1 == null)
            {
                return;
            }
            if (this.propertyGrid1.SelectedObject == null)
            {
                return;
            }
            if (gInfo != null)
            {
                switch (gInfo.Type)
                {
                    case RalteTec.GeoObjects.GeomType.Line:
                        if (!isSym)
                            ((this.propertyGrid1.SelectedObject as ZhLinInfoProperty).String_LineItemParam as ZhGeomInfo).GetGeomInfo(ref gInfo);
                        else
                            ((this.propertyGrid1.SelectedObject as SymZhLinInfoProperty).String_LineItemParam as ZhGeomInfo).GetGeomInfo(ref gInfo);
                        break;
                    case RalteTec.GeoObjects.GeomType.Surface:
                        ((this.propertyGrid1.SelectedObject as ZhSurfaceInfoProperty).String_SurfaceItemParam as ZhGeom3DInfo).GetGeomInfo(ref gInfo);
                        break;
                    case RalteTec.GeoObjects.GeomType.Entity:
                        ((this.propertyGrid1.SelectedObject as ZhEntityInfoProperty).String_EntityItemParam as ZhGeom3DInfo).GetGeomInfo(ref gInfo);
                        break;
                }
                UpdateInfo();
            }

        }

        private void EditGeomInfoParam_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click on the form closes it, which triggers the commit in Form1_FormClosed.
            this.Close();
        }
        /// <summary>
        /// Built by InitOID and read on each focus change to redraw every layer.
        /// </summary>
        Dictionary<uint, List<uint>> layer_oids = null;
        private void EditGeomInfoParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is Escape, which closes the form and, through FormClosed, commits
            // pending edits.
            if (e.KeyChar == (char)27)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 树变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Edits for the node that loses focus are committed first, and then the new node is
            // shown. The order matters because gInfo is replaced below.
            if (e.OldNode != null)
            {
                if (Changed && this.GeomInfoChange != null)
                {
                    // Grid values must reach gInfo before UpdateGeomInfo copies that object into
                    // gInfos.
                    CopyGridToInfo();
                    ///选中左击节点的父节点，进行刷新
                    if (e.OldNode.ParentNode != null)
                    {
                        string cls = e.OldNode.ParentNode.GetValue(0) as string;//类名
                        if (cls == null)
                        {
                            return;
                        }
                        uint oid = (uint)e.OldNode.GetValue(0);//图元id s
                        Scene3D.ModelInfo mode = this.FindMode(cls, oid);
                        List<RalteTec.Scene3D.ModelInfo> modes = new List<Scene3D.ModelInfo>();
                        if (mode != null)
                        {
                            modes.Add(mode);
                            // gInfos is updated before listeners are told, so FindGeomInfo already
                            // returns the edited object when they run.
                            UpdateGeomInfo(mode);
                            GeomInfoChange(modes);
                            Changed = false;
                        }
                    }
                    else//如果点击左击节点为根节点，根节点一下的所有子节点刷新
                    {
                        // For a root, gInfo was the first child's object, so every child slot
                        // receives that one edited object.
                        string cls = e.OldNode.GetValue(0) as string;
                        if (cls == null)
                        {
                            return;
                        }
                        List<RalteTec.Scene3D.ModelInfo> modes = new List<Scene3D.ModelInfo>();

                        for (int i = 0; i < e.OldNode.Nodes.Count; i++)
                        {
                            if (e.OldNode.Nodes[i] == null)
                            {
                                continue;
                            }
                            uint oid = (uint)e.OldNode.Nodes[i].GetValue(0);
                            Scene3D.ModelInfo mode = this.FindMode(cls, oid);
                            if (mode == null)
                            {
                                continue;
                            }
                            modes.Add(mode);
                            UpdateGeomInfo(mode);
                        }
                        if (modes.Count >= 1)
                        {
                            GeomInfoChange(modes);
                            Changed = false;
                        }


                    }

                }
            }
            if (e.Node != null)
            {
                string cls = "";
                Scene3D.ModelInfo mode = null;

                // Selecting a root shows the first child that has a model, and selects all of the
                // root's child IDs together in the scene.
                if (e.Node.ParentNode == null)
                {
                    cls = e.Node.GetValue(0) as string;
                    if (cls == null)
                    {
                        return;
                    }
                    List<RalteTec.Scene3D.ModelInfo> modes = new List<Scene3D.ModelInfo>();
                    // gInfo is reset so that the loop takes the first child that resolves to a
                    // model.
                    gInfo = null;

                    List<uint> selectOIDs = new List<uint>();
                    for (int i = 0; i < e.Node.Nodes.Count; i++)
                    {
                        if (e.Node.Nodes[i] == null)
                        {
                            continue;
                        }
                        uint oid = (uint)e.Node.Nodes[i].GetValue(0);
                        Scene3D.ModelInfo cmode = this.FindMode(cls, oid);
                        if (cmode == null)
                        {
                            continue;
                        }
                        if (gInfo == null)
                        {
                            gInfo = this.FindGeomInfo(cmode);
                            mode = cmode;
                        }
                        selectOIDs.Add(cmode.ModelID);
                    }
                    // Initialize runs even if no child resolved, and then it shows an empty grid.
                    this.Initialize();
                    if (mode != null)
                    {
                        control.StopCustomDisplay();
                        foreach (var val in layer_oids)
                        {
                            //控制矢量图层列表中的图层的选中与否。
                            control.StartCustomDisplay(this.control.GetScene(mode.SddEntity), val.Key, val.Value.ToArray(), CustomDisplayType.ffREVERSIONSELECT);
                        }
                        // All gathered IDs are passed under the first child's LayerIndex and
                        // scene.
                        this.control.StartCustomDisplay(this.control.GetScene(mode.SddEntity), mode.LayerIndex, selectOIDs.ToArray(), CustomDisplayType.ffSELECTION);
                    }
                    // This return skips the trailing Initialize and the Changed reset, because
                    // Initialize has already run.
                    return;
                }
                else
                {
                    cls = e.Node.ParentNode.GetValue(0) as string;//类名
                    if (cls == null)
                    {
                        return;
                    } 
                    uint oid = (uint)e.Node.GetValue(0);//图元id                    
                    mode = this.FindMode(cls, oid);
                    if (mode == null)
                    {
                        return;
                    }
                    // The scene display is redrawn for the newly focused leaf before the grid is
                    // rebuilt.
                    control.StopCustomDisplay();
                    foreach (var val in layer_oids)
                    {
                        //控制矢量图层列表中的图层的选中与否。
                        control.StartCustomDisplay(this.control.GetScene(mode.SddEntity), val.Key, val.Value.ToArray(), CustomDisplayType.ffREVERSIONSELECT);
                    }
                    this.control.StartCustomDisplay(this.control.GetScene(mode.SddEntity), mode.LayerIndex, new uint[1] { mode.ModelID }, CustomDisplayType.ffSELECTION);
                    // gInfo is switched to the leaf's entry so that Initialize wraps it.
                    gInfo = this.FindGeomInfo(mode);
                }
                Initialize();                
            }
            // Reached after the leaf path or when the new node is null, so a fresh view starts
            // with no pending edits.
            Changed = false;
        }
    }
}
