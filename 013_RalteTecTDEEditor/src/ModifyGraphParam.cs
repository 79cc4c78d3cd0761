/*
 * Dialog for editing the display parameters of selected 3D objects. It lists the selected objects
 * grouped under their model layers in a tree, shows the parameters of the focused layer or object
 * in a property grid, and writes edits back through the layer's vector class before refreshing the
 * scene. Callers assign SceneCtrl before SelSet, because the SelSet setter rebuilds the tree at
 * once and needs the scene. Focusing a node highlights its objects through the scene control's
 * custom display. Double-clicking an object moves the view to it. Closing the form stops the
 * highlight and hands focus back to the window set with SetParentHandle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;


using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase;

using RalteTec.Scene3D;
using RalteTec.UI.Controls;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 修改对象参数
    /// </summary>
    public class ModifyGraphParam : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private global::System.Windows.Forms.PropertyGrid propertyGrid1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// Handlers call methods on this field without a null check, so it must be assigned before
        /// the tree can raise focus or mouse events.
        /// </summary>
        private SceneControl sceneCtrl;
        private Select3DSet selSet;
        /// <summary>
        /// First scene of sceneCtrl, captured in the SceneCtrl setter; while it is null, Initialize
        /// adds no nodes.
        /// </summary>
        private Scene scene;

        /// <summary>
        /// True while Initialize fills the tree, so that treeList1_NodeChanged skips the width
        /// recalculation for every appended node; the width is computed once when filling ends.
        /// </summary>
        private bool isIniting;//是否正在初始化

        // 把焦点交回父窗口（按句柄找到的窗口）
        private static System.IntPtr SetFocus(System.IntPtr hWnd)
        {
            // FromHandle returns null for IntPtr.Zero or for a handle that is not a control of
            // this application, and in that case nothing receives focus.
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control != null)
                control.Focus();
            // The returned value is always Zero and the caller ignores it.
            return System.IntPtr.Zero;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed components created in InitializeComponent are released here; the
            // scene control and selection set are not disposed by this form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the split layout with the tree on the left and the property grid on the right,
        /// and hooks every event handler below. KeyPreview lets the form's KeyPress see Esc while a
        /// child control has focus. The tree is read-only and its column header is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyGraphParam));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList1);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.propertyGrid1);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 178;
            // 
            // treeList1
            // 
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.StateImageList = this.imageCollection1;
            this.treeList1.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeList1_NodeChanged);
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.treeList1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseDoubleClick);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.CategoryForeColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.propertyGrid1, "propertyGrid1");
            this.propertyGrid1.HelpBackColor = System.Drawing.SystemColors.Info;
            this.propertyGrid1.LineColor =System.Drawing.Color.FromArgb(235, 236, 239);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGrid1.ToolbarVisible = false;
            this.propertyGrid1.ViewBackColor = System.Drawing.Color.White;
            this.propertyGrid1.ViewForeColor = System.Drawing.SystemColors.ControlText;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // ModifyGraphParam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyGraphParam";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ModifyGraphParam_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModifyGraphParam_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ModifyGraphParam_FormClosed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ModifyGraphParam_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Window that regains focus when the form closes; it stays Zero until SetParentHandle is
        /// called.
        /// </summary>
        private IntPtr _pHandle = IntPtr.Zero;//父窗口句柄

        public ModifyGraphParam()
        {
            InitializeComponent();
            // The order of these twelve images matters: SetNodeImageIndex addresses them as pairs
            // of a layer icon and an object icon, 0/1 point, 2/3 line, 4/5 region, 6/7 surface,
            // 8/9 entity, 10/11 label. The surface, entity and label pairs repeat the same
            // picture.
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsPnt_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_PntItem_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsLin_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_LinItem_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsReg_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_RegItem_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsSurface_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsSurface_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsEntity_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsEntity_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_LabelLayer_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_LabelLayer_16);
        }

        /// <summary>
        /// SceneControl
        /// </summary>
        public SceneControl SceneCtrl
        {
            // Only a non-null control replaces scene; assigning null leaves the previously
            // captured scene in place.
            set
            {
                sceneCtrl = value;
                if (sceneCtrl != null)
                    scene = sceneCtrl.GetScene(0);
            }
            get
            {
                return sceneCtrl;
            }
        }

        public Select3DSet SelSet
        {
            get { return selSet; }
            // Assigning the selection rebuilds the tree immediately, so the scene must already be
            // known. If it is not, the tree is cleared and stays empty.
            set 
            {
                selSet = value;

                Initialize();
            }
        }

        /// <summary>
        /// 计算treelist的某列的宽度
        /// </summary>
        /// <param name="column"></param>
        private void CalcAndSetColumnBestWidth(TreeListColumn column)
        {
            // The width comes from one of three sources in priority order: the current width for a
            // fixed-width column, the editor's best-fit width when it is 0 or more, or a
            // measurement across all nodes.
            int bestWidth = -1;
            if (column.OptionsColumn.FixedWidth)
            {
                bestWidth = column.Width;
            }
            else if (column.ColumnEdit != null && column.ColumnEdit.BestFitWidth > -1)
            {
                bestWidth = column.ColumnEdit.BestFitWidth;
            }
            else
            {
                TreeListOperationColumnBestWidth operation = new TreeListOperationColumnBestWidth(treeList1, column);
                treeList1.ViewInfo.GInfo.AddGraphics(null);//如果此句不加，当operation开始迭代时会有异常
                // The try/finally makes sure that the graphics added above is released even when
                // the node iteration throws.
                try
                {
                    treeList1.NodesIterator.DoOperation(operation);
                }
                finally { treeList1.ViewInfo.GInfo.ReleaseGraphics(); }
                bestWidth = operation.BestWidth;
            }

            // An empty tree forces a width of 0 whatever the measurement returned.
            if (treeList1.Nodes.Count == 0)
            {
                bestWidth = 0;
            }
            // MinWidth equals Width, so the user cannot drag the column narrower than its content.
            column.MinWidth = bestWidth;
            column.Width = bestWidth;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            isIniting = true;

            //treeview
            treeList1.Nodes.Clear();

            //下面开始塞数据
            treeList1.BeginUpdate();

            // The tree has already been cleared, so an empty selection or a missing scene leaves
            // the dialog with no nodes.
            if (CommMethod.GetSelectCount(selSet) > 0 && scene != null)
            {
                List<Select3DSetItem> Select3DSetItemLst = selSet.Get();
                int layerCount = Select3DSetItemLst.Count;

                TreeListNode firstNode = null;
                for (int i = 0; i < layerCount; i++)
                {
                    Select3DSetItem oSelectItem = Select3DSetItemLst[i];
                    // Only selection items on model layers that carry an ID list are shown; items
                    // on vector or label layers are skipped.
                    if (oSelectItem != null && oSelectItem.Layer is ModelLayer && oSelectItem.IDList != null)
                    {
                        G3DLayer layer = oSelectItem.Layer;
                        if (layer != null && layer is ModelLayer)
                        {
                            // Root nodes are tagged with the layer object and child nodes with a
                            // long object ID. The focus, double-click and property handlers all
                            // tell the two levels apart by this tag convention.
                            TreeListNode rootNode = treeList1.AppendNode(new object[] { layer.Name }, -1, layer);
                            SetNodeImageIndex(rootNode);
                            List<long> oIDList = oSelectItem.IDList;
                            foreach (long oID in oIDList)
                            {
                                TreeListNode newNode = treeList1.AppendNode(new object[] { oID }, rootNode, oID);
                                SetNodeImageIndex(newNode);
                                // Remembers the first object node across all layers, not the first
                                // one per layer.
                                if (firstNode == null) { firstNode = newNode; }
                            }
                        }
                    }
                }
                // Auto-focus happens only when the first layer has exactly one object. For
                // example, with one layer and one selected object, that object is focused and
                // FocusedNodeChanged fills the grid without a click. With two objects, nothing is
                // focused.
                if (firstNode != null && treeList1.Nodes[0].Nodes.Count == 1)
                {
                    treeList1.FocusedNode = firstNode;
                    firstNode.Selected = true;
                }
            }
            treeList1.ExpandAll();

            treeList1.EndUpdate();

            isIniting = false;
            // Runs after isIniting is cleared and EndUpdate, so the measurement sees the final,
            // expanded node set.
            CalcAndSetColumnBestWidth(treeListColumn1);
        }

        /// <summary>
        /// Copies the whole parameter group from the property grid object into the object's stored
        /// info and writes it back. Only SFeatureCls data of surface or entity type is changed; any
        /// other type does nothing. The grid must hold a ZhSurfaceInfoProperty or
        /// ZhEntityInfoProperty matching the layer type, which treeList1_FocusedNodeChanged sets
        /// up.
        /// </summary>
        private void UpdateGeomInfo(G3DLayer layer, long oid)
        {
            if (layer != null)
            {
                IVectorCls cls = layer.GetData() as IVectorCls;
                if (cls is SFeatureCls)
                {
                    GeomInfo info = cls.GetInfo(oid);
                    switch ((cls as SFeatureCls).GeomType)
                    {
                        case GeomType.GeomNone:
                            break;
                        case GeomType.GeomSurface:
                            {
                                if (info == null)
                                {
                                    // An object with no stored info gets a default SurfaceInfo as
                                    // the base that the grid values are copied into.
                                    info = new SurfaceInfo();
                                }
                                (propertyGrid1.SelectedObject as ZhSurfaceInfoProperty).String_SurfaceItemParam.GetGeomInfo(ref info);
                                CommMethod.UpdateInfoEx(cls, oid, info);
                            }
                            break;
                        case GeomType.GeomEntity:
                            {
                                if (info == null)
                                {
                                    info = new EntityInfo();
                                }
                                (propertyGrid1.SelectedObject as ZhEntityInfoProperty).String_EntityItemParam.GetGeomInfo(ref info);
                                CommMethod.UpdateInfoEx(cls, oid, info);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Changes one field, chosen by comparing the edited item's label with the localized
        /// resource captions. Every other field keeps the object's stored value. A caption that
        /// matches none of the four still writes the info back unchanged.
        /// </summary>
        private void UpdateGeomInfo(G3DLayer layer, long oid, string propertyCaption, object objVal)
        {
            if (layer != null)
            {
                IVectorCls cls = layer.GetData() as IVectorCls;
                if (cls is SFeatureCls)
                {
                    GeomInfo info = cls.GetInfo(oid);
                    switch ((cls as SFeatureCls).GeomType)
                    {
                        case GeomType.GeomNone:
                            break;
                        case GeomType.GeomSurface:
                            {
                                SurfaceInfo surfaceInfo = info as SurfaceInfo;
                                if (surfaceInfo == null)
                                {
                                    surfaceInfo = new SurfaceInfo();
                                }

                                if (propertyCaption == RalteTec.UI.Controls.Properties.Resources.String_SymbolNo)
                                {
                                    // objVal is unboxed, so its boxed type must match exactly: int
                                    // for symbol number and fill color, short for transparency,
                                    // float for texture scale. A boxed int cannot be unboxed as
                                    // short.
                                    surfaceInfo.PatID = (int)objVal;
                                }
                                else if (propertyCaption == RalteTec.UI.Controls.Properties.Resources.String_FillColor)
                                {
                                    surfaceInfo.FillColor = (int)objVal;
                                }
                                else if (propertyCaption == RalteTec.UI.Controls.Properties.Resources.String_Transparency)
                                {
                                    surfaceInfo.TransparentColor = (short)objVal;
                                }
                                else if (propertyCaption == RalteTec.UI.Controls.Properties.Resources.String_TextureScale)
                                {
                                    surfaceInfo.TextureScale = (float)objVal;
                                }
                                CommMethod.UpdateInfoEx(cls, oid, surfaceInfo);
                            }
                            break;
                        case GeomType.GeomEntity:
                            {
                                // As with surfaces, a missing or non-EntityInfo result is replaced
                                // by a default EntityInfo, and only the matched field is set on
                                // it.
                                EntityInfo entityInfo = info as EntityInfo;
                                if (entityInfo == null)
                                {
                                    entityInfo = new EntityInfo();
                                }

                                if (propertyCaption == RalteTec.UI.Controls.Properties.Resources.String_SymbolNo)
                                {
                                    entityInfo.PatID = (int)objVal;
                                }
                                else if (propertyCaption == RalteTec.UI.Controls.Properties.Resources.String_FillColor)
                                {
                                    entityInfo.FillColor = (int)objVal;
                                }
                                else if (propertyCaption == RalteTec.UI.Controls.Properties.Resources.String_Transparency)
                                {
                                    entityInfo.TransparentColor = (short)objVal;
                                }
                                else if (propertyCaption == RalteTec.UI.Controls.Properties.Resources.String_TextureScale)
                                {
                                    entityInfo.TextureScale = (float)objVal;
                                }

                                CommMethod.UpdateInfoEx(cls, oid, entityInfo);
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Layer nodes get the even index of their geometry type and object nodes the odd index
        /// that follows it, looked up through the parent's layer. -1 means no image. Label layers
        /// get an image without checking geometry.
        /// </summary>
        private void SetNodeImageIndex(TreeListNode node)
        {
            if (node != null)
            {
                G3DLayer layer = node.Tag as G3DLayer;
                if (layer != null)
                {
                    if (layer is Vector3DLayer)
                    {
                        GeomType geomType = (layer as Vector3DLayer).GeometryType;
                        switch (geomType)
                        {
                            case GeomType.GeomPoint:
                                node.StateImageIndex = 0;
                                break;
                            case GeomType.GeomLine:
                                node.StateImageIndex = 2;
                                break;
                            case GeomType.GeomRegion:
                                node.StateImageIndex = 4;
                                break;
                            case GeomType.GeomNone:
                                node.StateImageIndex = -1;
                                break;
                            default:
                                node.StateImageIndex = -1;
                                break;
                        }
                    }
                    else if (layer is ModelLayer)
                    {
                        GeomType geomType = (layer as ModelLayer).GeometryType;
                        switch (geomType)
                        {
                            case GeomType.GeomSurface:
                                node.StateImageIndex = 6;
                                break;
                            case GeomType.GeomEntity:
                                node.StateImageIndex = 8;
                                break;
                            case GeomType.GeomNone:
                                node.StateImageIndex = -1;
                                break;
                            default:
                                node.StateImageIndex = -1;
                                break;
                        }
                    }
                    else if (layer is LabelLayer)
                    {
                        node.StateImageIndex = 10;
                    }
                }
                else
                {
                    // Object nodes carry a long tag, not a layer, so their image depends on the
                    // parent node's tag.
                    if (node.ParentNode != null && node.ParentNode.Tag is G3DLayer)
                    {
                        layer = node.ParentNode.Tag as G3DLayer;
                        if (layer is Vector3DLayer)
                        {
                            GeomType geomType = (layer as Vector3DLayer).GeometryType;
                            switch (geomType)
                            {
                                case GeomType.GeomPoint:
                                    node.StateImageIndex = 1;
                                    break;
                                case GeomType.GeomLine:
                                    node.StateImageIndex = 3;
                                    break;
                                case GeomType.GeomRegion:
                                    node.StateImageIndex = 5;
                                    break;
                                case GeomType.GeomNone:
                                    node.StateImageIndex = -1;
                                    break;
                                default:
                                    node.StateImageIndex = -1;
                                    break;
                            }
                        }
                        else if (layer is ModelLayer)
                        {
                            GeomType geomType = (layer as ModelLayer).GeometryType;
                            switch (geomType)
                            {
                                case GeomType.GeomSurface:
                                    node.StateImageIndex = 7;
                                    break;
                                case GeomType.GeomEntity:
                                    node.StateImageIndex = 9;
                                    break;
                                case GeomType.GeomNone:
                                    node.StateImageIndex = -1;
                                    break;
                                default:
                                    node.StateImageIndex = -1;
                                    break;
                            }
                        }
                        else if (layer is LabelLayer)
                        {
                            node.StateImageIndex = 11;
                        }
                    }
                }
            }
        }

        //当前节点发生了改变
        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Clears the previous highlight first, so only the newly focused node's objects are
            // shown as selected.
            sceneCtrl.StopCustomDisplay();
            if (e.Node != null)
            {
                G3DLayer layer = null;
                IVectorCls vectorcls = null;
                GeomInfo info = null;

                if (e.Node.Tag is G3DLayer)
                {
                    layer = e.Node.Tag as G3DLayer;
                    if (layer == null)
                    {
                        return;
                    }
                    // A layer node highlights all of its child objects together. The long IDs are
                    // narrowed to uint because the scene control takes uint IDs.
                    int count = e.Node.Nodes.Count;
                    List<uint> oidLst = new List<uint>();
                    for (int i = 0; i < count; i++)
                    {
                        long oid = (long)(e.Node.Nodes[i].Tag);
                        oidLst.Add((uint)oid);
                    }

                    int layerIndex = layer.GetLayerRenderIndex();
                    sceneCtrl.StartCustomDisplay(scene, (uint)layerIndex, oidLst.ToArray(), CustomDisplayType.SELECTED);

                    vectorcls = layer.GetData() as IVectorCls;
                    if (vectorcls == null)
                    {
                        return;
                    }
                    // For a layer node, the grid receives a fresh default info of the layer's
                    // geometry type, not the stored values of any object. Editing it then pushes
                    // values to every child in propertyGrid1_PropertyValueChanged.
                    switch (layer.GeometryType)
                    {
                        case GeomType.GeomSurface:
                            {
                                info = new SurfaceInfo();
                            }
                            break;
                        case GeomType.GeomEntity:
                            {
                                info = new EntityInfo();
                            }
                            break;
                        case GeomType.GeomLine:
                            {
                                info = new LinInfo();
                            }
                            break;
                        case GeomType.GeomPoint:
                            {
                                info = new PntInfo();
                            }
                            break;
                        case GeomType.GeomRegion:
                            {
                                info = new RegInfo();
                            }
                            break;
                        default:
                            break;
                    }
                }
                else if (e.Node.Tag is long && scene != null)
                {
                    // An object node reads its real stored info. The highlight starts only when
                    // the layer's data is a vector class.
                    long oid = (long)(e.Node.Tag);
                    layer = e.Node.ParentNode.Tag as G3DLayer;
                    if (layer != null)
                    {
                        int layerIndex = layer.GetLayerRenderIndex();

                        vectorcls = layer.GetData() as IVectorCls;
                        if (vectorcls != null)
                        {
                            info = vectorcls.GetInfo(oid);
                            sceneCtrl.StartCustomDisplay(scene, (uint)layerIndex, new uint[] { (uint)oid }, CustomDisplayType.SELECTED);
                        }
                    }
                }

                // If no info could be built, for example because the geometry type is none, the
                // grid keeps showing its previous object.
                if (layer != null && info != null)
                {
                    // The symbol library GUID is passed to the point, line and region property
                    // objects. The surface and entity property objects receive the layer itself
                    // instead.
                    Guid guid = Guid.Empty;
                    if (layer is Vector3DLayer)
                    {
                        guid = (layer as Vector3DLayer).SysLibraryGuid;
                    }
                    else if (layer is ModelLayer)
                    {
                        guid = (layer as ModelLayer).SysLibraryGuid;
                    }

                    if (info is PntInfo)
                    {
                        ZhGeomInfoProperty pntProperty = new ZhPntInfoProperty(guid, info as PntInfo);
                        propertyGrid1.SelectedObject = pntProperty;
                    }
                    else if (info is LinInfo)
                    {
                        ZhGeomInfoProperty linProperty = new ZhLinInfoProperty(guid, info as LinInfo);
                        propertyGrid1.SelectedObject = linProperty;
                    }
                    else if (info is RegInfo)
                    {
                        ZhGeomInfoProperty regProperty = new ZhRegInfoProperty(guid, info as RegInfo);
                        propertyGrid1.SelectedObject = regProperty;
                    }
                    else if (info is SurfaceInfo)
                    {
                        ZhGeo3DInfoProperty surfaceProperty = new ZhSurfaceInfoProperty(layer, info as SurfaceInfo);
                        propertyGrid1.SelectedObject = surfaceProperty;
                    }
                    else if (info is EntityInfo)
                    {
                        ZhGeo3DInfoProperty entityProperty = new ZhEntityInfoProperty(layer, info as EntityInfo);
                        propertyGrid1.SelectedObject = entityProperty;
                    }

                    // Expanding all items shows every parameter without extra clicks.
                    propertyGrid1.ExpandAllGridItems();
                    propertyGrid1.Visible = true;
                }
            }
        }
        /// <summary>
        /// 跳到地物
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Any highlight is cleared even when the double-click misses an object node.
            sceneCtrl.StopCustomDisplay();
            TreeListNode node = treeList1.CalcHitInfo(e.Location).Node;
            // Only object nodes (level 1, long tag) react. Double-clicking a layer node just
            // clears the highlight.
            if (node != null  && node .Level == 1 && node .Tag is long )
            {                
                G3DLayer layer = node.ParentNode.Tag as G3DLayer;
                long oid = (long)(node.Tag);

                if (layer != null && scene != null)
                {
                    uint layerIndex = (uint)layer.GetLayerRenderIndex();
                    // Moves the view to the object first, then highlights it alone.
                    sceneCtrl.Jump2(scene, layerIndex, (uint)oid);
                    sceneCtrl.StartCustomDisplay(scene, layerIndex, new uint[] { (uint)oid }, CustomDisplayType.SELECTED);
                }
            }
        }
        /// <summary>
        /// Node值发生了改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_NodeChanged(object sender, DevExpress.XtraTreeList.NodeChangedEventArgs e)
        {
            // Skipped during Initialize; Initialize sets the width itself once filling is done.
            if (!isIniting)
            {
                CalcAndSetColumnBestWidth(treeListColumn1);
            }
        }
        //属性值发生了改变
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            TreeListNode node = treeList1.FocusedNode;
            if (node != null)
            {
                // The edited item's label is the localized caption that decides which field
                // UpdateGeomInfo changes.
                string propertyCaption = e.ChangedItem.Label;
                object objVal = e.ChangedItem.Value;

                G3DLayer layer = null;
                if (node.Level == 0)
                {
                    layer = node.Tag as G3DLayer;
                    // On a layer node, editing a whole parameter group copies the full group from
                    // the grid into every child object. Any other caption changes only that one
                    // field on each child, so their other stored values survive.
                    if (propertyCaption == RalteTec.UI.Controls.Properties.Resources.String_PointItemParam ||
                        propertyCaption == RalteTec.UI.Controls.Properties.Resources.String_LineItemParam ||
                        propertyCaption == RalteTec.UI.Controls.Properties.Resources.String_SurfaceItemParam ||
                        propertyCaption == RalteTec.UI.Controls.Properties.Resources.String_EntityItemParam)
                    {
                        foreach (TreeListNode node2 in node.Nodes)
                        {
                            long oid = (long)(node2.Tag);
                            UpdateGeomInfo(layer, oid);
                            int layerIndex = layer.GetLayerRenderIndex();
                            // Each changed object is redrawn individually with the INFO operation
                            // so the scene shows the new parameters.
                            sceneCtrl.UpdateScene(scene, layerIndex, (uint)oid, ModelOperType.INFO);
                        }
                    }
                    else
                    {
                        foreach (TreeListNode node2 in node.Nodes)
                        {
                            long oid = (long)(node2.Tag);
                            UpdateGeomInfo(layer, oid, propertyCaption, objVal);
                            int layerIndex = layer.GetLayerRenderIndex();
                            sceneCtrl.UpdateScene(scene, layerIndex, (uint)oid, ModelOperType.INFO);
                        }
                    }
                }
                else if (node.Level == 1)
                {
                    // On an object node, the grid was built from that object's own info, so the
                    // full group is copied back whatever field changed.
                    layer = node.ParentNode.Tag as G3DLayer;
                    if (layer != null)
                    {
                        long oid = (long)(node.Tag);
                        UpdateGeomInfo(layer, oid);
                        int layerIndex = layer.GetLayerRenderIndex();
                        sceneCtrl.UpdateScene(scene, layerIndex, (uint)oid, ModelOperType.INFO);
                    }
                }
            }
        }

        private void ModifyGraphParam_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling stops the form from entering the context-help mode that the title-bar
            // help button normally starts.
            e.Cancel = true;
        }
        private void ModifyGraphParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character code 27 is Esc. Because KeyPreview is on, it closes the form from any
            // focused child.
            if (e.KeyChar == 27)
            {
                this.Close();
            }
        }

        private void ModifyGraphParam_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the highlight left in the scene once the dialog is gone.
            sceneCtrl.StopCustomDisplay();
        }
        //设置父窗口
        public void SetParentHandle(IntPtr handle) { _pHandle = handle; }
        /// <summary>
        /// 关闭窗体时，将焦点设置到父窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifyGraphParam_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Focus returns to the parent before the form disappears; with no handle set, Zero is
            // passed and nothing is focused.
            SetFocus(_pHandle);
        }
    }
}
