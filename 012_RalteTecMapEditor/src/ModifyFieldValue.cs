/*
 * A dialog for editing the attribute values of the objects in a map selection set. A tree on the
 * left lists each vector layer of the selection with its object IDs below it, and a field value
 * editor on the right shows either the layer's field list or one object's record. Assigning
 * SelectSet rebuilds the tree; focusing a node then loads the editor and flashes that object on
 * the map, and double-clicking an object node centers the map on it. When the editor reports a
 * changed value, the handler writes it through DataEditOper inside an EditHistory Start/End pair,
 * either to every object of a layer or to one object, and for one object reads the stored value
 * back into the editor. The shared bIniting flag stops tree events raised during a rebuild from
 * resizing the column or flashing the map.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraVerticalGrid.Events;
using RalteTec.GISControl;
using RalteTec.PlugUtility;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoDataBase;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 修改字段值
    /// </summary>
    public class ModifyFieldValue : XtraForm
    {
        /// <summary>
        /// The selection being edited; its items give the layers and object IDs shown in the tree,
        /// and it is also passed to DataEditOper and FlashSelectSet.
        /// </summary>
        private SelectSet selectSet;
        /// <summary>
        /// Map control used for flashing, locating and its EditHistory; the handlers use it without
        /// a null check, so it must be set before the user works with the tree.
        /// </summary>
        private MapControl mapControl;
        /// <summary>
        /// True only while the SelectSet setter rebuilds the tree; NodeChanged and FlashFocusedItem
        /// check it so node appends and the automatic focus neither resize the column repeatedly
        /// nor flash the map.
        /// </summary>
        private bool bIniting;
        /// <summary>
        /// Created in code by InitializeInterface rather than by the designer, and docked into the
        /// right panel of the splitter.
        /// </summary>
        private RalteTec.Desktop.UI.Controls.FieldValueEditor fldValueEditor;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModifyFieldValue()
        {
            // InitializeInterface adds to splitContainerControl1 and imageCollection1, which
            // InitializeComponent creates, so these two calls must keep this order.
            InitializeComponent();
            InitializeInterface();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModifyFieldValue(MapControl mapControl, SelectSet selectSet)
        {
            // Both initializers must run before the SelectSet assignment below, because the setter
            // calls fldValueEditor.CloseEditor and fills treeList1.
            InitializeComponent();
            InitializeInterface();

            // The map is assigned before the selection so it is in place before the tree is
            // filled.
            this.MapCtrl = mapControl;
            this.SelectSet = selectSet;
        }

        /// <summary>
        /// 获取或设置mapControl对象
        /// </summary>
        public MapControl MapCtrl
        {
            get { return mapControl; }
            set { mapControl = value; }
        }

        /// <summary>
        /// 获取或设置SelectSet对对象
        /// </summary>
        public SelectSet SelectSet
        {
            get { return selectSet; }
            set
            {
                // Ends any open cell edit in the field editor before the tree it belongs to is
                // cleared and refilled.
                fldValueEditor.CloseEditor();

                selectSet = value;
                bIniting = true;// 正在初始化，而非数据修改，目的是防止初始化过程中，处理TreeList的事件 NodeChanged
                // The tree is cleared first, then refilled inside the BeginUpdate/EndUpdate pair
                // so it is redrawn once rather than per node.
                treeList1.Nodes.Clear();
                treeList1.BeginUpdate();
                if (selectSet != null && selectSet.Get() != null)
                {
                    // Each vector item becomes one root node tagged with the SelectSetItem, and
                    // each ID in its IDList becomes a child node whose value and tag are the long
                    // ID; other handlers tell the two kinds apart by Level or by the tag's type.
                    // Items on non-vector layers are skipped.
                    List<SelectSetItem> list = selectSet.Get();

                    // 构造结点树，并找到第一个矢量结点
                    TreeListNode firstVectorNode = null;
                    foreach (SelectSetItem item in list)
                    {
                        if (item.Layer is VectorLayer)
                        {
                            VectorLayer vectorLayer = item.Layer as VectorLayer;

                            // 结点图标
                            int imgIdx = 0;
                            // Images come in pairs: the even index is the layer image and the
                            // index plus one the object image, e.g. a line layer uses 2 and its
                            // objects 3; a geometry type not listed keeps 0.
                            switch (vectorLayer.GeometryType)
                            {
                                case GeomType.GeomDot:
                                    imgIdx = 0;
                                    break;
                                case GeomType.GeomLine:
                                    imgIdx = 2;
                                    break;
                                case GeomType.GeomRegion:
                                    imgIdx = 4;
                                    break;
                                case GeomType.GeomText:
                                    imgIdx = 6;
                                    break;
                            }

                            // 图层结点
                            TreeListNode layerNode = treeList1.AppendNode(new object[]{
                                vectorLayer.Name}, -1, item);
                            layerNode.StateImageIndex = imgIdx;

                            // 图元结点
                            foreach (long id in item.IDList)
                            {
                                TreeListNode itemNode = treeList1.AppendNode(new object[]{
                                    id}, layerNode, id);
                                itemNode.StateImageIndex = imgIdx + 1;

                                // Only the first object node across all layers is remembered, as
                                // the candidate for automatic focus.
                                if (firstVectorNode == null)
                                {
                                    firstVectorNode = itemNode;
                                }
                            }
                        }
                    }

                    // 设置焦点结点
                    if (firstVectorNode != null && treeList1.Nodes[0].Nodes.Count == 1)
                    {
                        // Automatic focus happens only when the first root node has exactly one
                        // child, e.g. a selection of a single object. Setting FocusedNode raises
                        // FocusedNodeChanged, which loads that object's record into the editor,
                        // while bIniting still suppresses the flash.
                        treeList1.FocusedNode = firstVectorNode;
                        firstVectorNode.Selected = true;
                    }
                }
                treeList1.ExpandAll();
                treeList1.EndUpdate();
                // The flag is cleared only after EndUpdate, so events raised by the refill and the
                // expansion are still treated as initialization; the column width is then computed
                // once for the finished tree.
                bIniting = false;

                // 设置树的最佳列宽
                CalcAndSetColumnBestWidth(treeListColumn1);
            }
        }

        /// <summary>
        /// 帮助
        /// </summary>
        void ModifyFieldValue_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shows a message from the plugin resources; setting Cancel keeps Windows Forms from
            // entering its question-mark help mode.
            XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyRelevantAttr);
            e.Cancel = true;
        }

        void ModifyFieldValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 按esc键退出
            if (e.KeyChar == 27)
            {
                // KeyPreview is enabled in InitializeComponent, so the form receives the key
                // before the focused child control; character code 27 is Escape.
                this.Close();
            }
        }

        /// <summary>
        /// 树的焦点结点发生变化后
        /// </summary>
        void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // 属性编辑器的显隐
            if (e.Node == null)
            {
                // With no focused node, e.g. after the tree has been cleared, the editor is
                // hidden.
                fldValueEditor.Visible = false;
                return;
            }
            else
            {
                fldValueEditor.Visible = true;
            }

            // 闪烁焦点项
            FlashFocusedItem(e.Node);

            // 设置属性编辑器
            Object tag = e.Node.Tag;
            // A layer node carries the SelectSetItem itself; an object node carries its ID, so its
            // item is taken from the parent node.
            SelectSetItem ssItem = tag is SelectSetItem ? tag as SelectSetItem : 
                e.Node.ParentNode.Tag as SelectSetItem;
            IVectorCls vecCls = ssItem.Layer.GetData() as IVectorCls;
            if (vecCls != null)
            {
                // 物体类子类
                if (!string.IsNullOrEmpty(vecCls.SubTypeFieldName) && vecCls.SubTypes != null)
                {
                    // Subtype information is passed only when the class has both a non-empty
                    // subtype field name and a subtype list.
                    fldValueEditor.SubTypeFldName = vecCls.SubTypeFieldName;
                    fldValueEditor.SubTypes = vecCls.SubTypes;
                }

                if (tag is SelectSetItem)
                {
                    // A layer node gives the editor the class's field definitions without a
                    // record, which is the batch case the value-changed handler applies to every
                    // object of the layer; an object node loads that object's attribute record by
                    // ID.
                    fldValueEditor.CurrentFields = vecCls.Fields;
                }
                else
                {
                    fldValueEditor.CurrentRecord = vecCls.GetAtt((long)tag);
                }
            }
        }

        /// <summary>
        /// 双击数中的结点，进行定位操作
        /// </summary>
        void treeList1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only hits on object nodes (Level 1) locate; double-clicking a layer node or empty
            // space does nothing.
            TreeListNode node = treeList1.CalcHitInfo(e.Location).Node;
            if (node != null && node.Level == 1)
            {
                // Any running flash is stopped before new focus data is pushed and flashing is
                // restarted.
                mapControl.EndFlash();
                SelectSetItem item = node.ParentNode.Tag as SelectSetItem;
                if (item != null && item.Layer != null)
                {
                    IBasCls basCls = item.Layer.GetData();
                    if (basCls is IVectorCls)
                    {
                        // When the active map uses projection transformation, the transformation's
                        // source reference is set to the layer's own before the rectangle is
                        // converted.
                        if (mapControl.ActiveMap.IsProjTrans)
                        {
                            mapControl.Transformation.SetSourceSRef(item.Layer.GetSrefInfo());
                        }
                        IVectorCls vecCls = basCls as IVectorCls;
                        // The object's rectangle is converted with CoordinateTran.LpToDp and the
                        // map jumps to its center, e.g. XMin 10, XMax 30, YMin 20, YMax 40 gives
                        // the point (20, 30).
                        Rect lpRc = CoordinateTran.LpToDp(mapControl.Transformation, item.Layer, vecCls.GetRect((long)node.Tag));
                        if (lpRc != null)
                        {
                            mapControl.JumpTo(new Dot((lpRc.XMin + lpRc.XMax) / 2, (lpRc.YMin + lpRc.YMax) / 2));
                            // Same push-then-flash sequence as FlashFocusedItem, so locating and
                            // focusing an object flash the map the same way.
                            mapControl.PushFocusData(item.Layer, (long)node.Tag, FocusDataType.FdtEditSelObj);
                            FlashSelectSet.PushFocusData(mapControl, selectSet);
                            mapControl.StartFlash();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 属性值发生变化后
        /// </summary>
        private void treeList1_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            // Skipped during a rebuild; otherwise the column width is recomputed after a node
            // changes.
            if (!bIniting)
            {
                CalcAndSetColumnBestWidth(treeListColumn1);
            }
        }

        /// <summary>
        /// 字段值发生变化后
        /// </summary>
        private void fldValueEditor_FieldVlalueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            // Only rows tagged with a Field are written back; a null row or any other tag ends the
            // handler with no change.
            if (e.Row == null)
            {
                return;
            }

            if (e.Row.Tag is Field)
            {
                Field fld = e.Row.Tag as Field;
                string fldName = fld.FieldName;
                object val = e.Value;

                // 设备空值
                if (val == null)
                {
                    ExtField extFld = fld.GetExtField();
                    if (extFld != null && !extFld.IsNull)
                    {
                        // A cleared value is replaced by the field's default when an extended
                        // field definition exists and its IsNull flag is false; otherwise val
                        // stays null and the field is set to null below.
                        val = extFld.DefVal;
                    }
                }

                TreeListNode node = treeList1.FocusedNode;
                // A layer node sends the value to all objects of that layer in the selection; an
                // object node sends it to that object only.
                if (node.Tag is SelectSetItem)
                {
                    SelectSetItem ssItem = node.Tag as SelectSetItem;

                    DataEditOper editOper = new DataEditOper(selectSet, mapControl.EditHistory);
                    // One Start/End pair wraps the whole loop, so the change to every object of
                    // the layer is recorded in a single history transaction.
                    mapControl.EditHistory.Start(this.ToString());
                    mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

                    // 选择集图层的所有物体
                    Record att;
                    foreach (long id in ssItem.IDList)
                    {
                        // Objects whose attribute cannot be read are skipped and the loop moves on
                        // to the next ID.
                        att = editOper.GetAttribute(ssItem.Layer, id);
                        if (att != null)
                        {
                            // 属性值
                            if (val == null)
                            {
                                att.set_IsFldNULL(fldName, true);
                            }
                            else
                            {
                                // Character and text types are written through SetFldFromStr with
                                // the value's string form; every other type passes the editor's
                                // value to set_FldVal unchanged.
                                switch (fld.FieldType)
                                {
                                    case FieldType.Char:
                                    case FieldType.WChar:
                                    case FieldType.Text:
                                        att.SetFldFromStr(fldName, val.ToString());
                                        break;
                                    default:
                                        att.set_FldVal(fldName, val);
                                        break;
                                }
                            }

                            // 属性更新
                            editOper.AttributeUpdate(ssItem.Layer, id, att);
                        }
                    }

                    mapControl.EditHistory.End();
                }
                else
                {
                    // For an object node the parent's SelectSetItem gives the layer, and the
                    // node's tag is the object ID.
                    VectorLayer vecLay = (node.ParentNode.Tag as SelectSetItem).Layer as VectorLayer;
                    long id = (long)node.Tag;

                    DataEditOper editOper = new DataEditOper(selectSet, mapControl.EditHistory);

                    // 属性值
                    Record att = editOper.GetAttribute(vecLay, id);
                    if (att != null)
                    {
                        if (val == null)
                        {
                            att.set_IsFldNULL(fldName, true);
                        }
                        else
                        {
                            switch (fld.FieldType)
                            {
                                case FieldType.Char:
                                case FieldType.WChar:
                                case FieldType.Text:
                                    att.SetFldFromStr(fldName, val.ToString());
                                    break;
                                default:
                                    att.set_FldVal(fldName, val);
                                    break;
                            }
                        }

                        // Here the history transaction opens only after the attribute was read, so
                        // a missing record leaves no history entry.
                        mapControl.EditHistory.Start(this.ToString());
                        mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

                        editOper.AttributeUpdate(vecLay, id, att);

                        mapControl.EditHistory.End();
                    }

                    // 校正属性的变化，用数据库返回的属性值(反写入后，属性的智能值可以进行校正，如小于最小值，大于最大值等)
                    if (val != null)
                    {
                        // The record is read again after the update so the editor can show what
                        // was actually stored; this happens only when a non-null value was
                        // entered.
                        att = editOper.GetAttribute(vecLay, id);
                        if (att != null)
                        {
                            object attVal = null;
                            switch (fld.FieldType)
                            {
                                case FieldType.Char:
                                case FieldType.WChar:
                                case FieldType.Text:
                                    // An empty string read back is treated as null, so it always
                                    // counts as different from the entered value.
                                    attVal = att.GetFldToStr(fldName);
                                    if (attVal != null)
                                    {
                                        if (attVal.ToString() == "")
                                        {
                                            attVal = null;
                                        }
                                    }
                                    break;
                                case FieldType.Boolean:
                                    attVal = att.get_FldVal(fldName);
                                    if (attVal != null)
                                    {
                                        // Boolean fields are converted with Convert.ToBoolean so
                                        // the editor row receives a bool.
                                        attVal = Convert.ToBoolean(attVal);
                                    }
                                    break;
                                default:
                                    attVal = att.get_FldVal(fldName);
                                    break;
                            }
                            // The row is overwritten only when the stored value is null or its
                            // string form differs, e.g. entering 150 and reading back 100 sets the
                            // row to 100, while reading back 150 leaves it untouched.
                            if (attVal == null || String.Compare(attVal.ToString(), val.ToString()) != 0)
                            {
                                fldValueEditor.SetRowValue(fldName, attVal);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 计算并设置列的最佳宽度
        /// </summary>
        private void CalcAndSetColumnBestWidth(TreeListColumn column)
        {
            // Width source in priority order: a fixed-width column keeps its width, then the
            // column editor's BestFitWidth if it is above -1, otherwise a measurement over all
            // nodes.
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
                TreeListOperationColumnBestWidth op = new TreeListOperationColumnBestWidth(treeList1, column);
                // The measuring operation needs a graphics context; it is added before iterating
                // and released in finally so an exception cannot leave it held.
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

            // 节点树为空时的特殊处理
            if (treeList1.Nodes.Count == 0)
            {
                // An empty tree forces width 0, whichever branch ran above.
                bestWidth = 0;
            }

            // Setting MinWidth as well as Width keeps the user from narrowing the column below the
            // computed width.
            column.MinWidth = bestWidth;
            column.Width = bestWidth;
        }

        /// <summary>
        /// 闪烁焦点项
        /// </summary>
        private void FlashFocusedItem(TreeListNode focNode)
        {
            // Nothing flashes during a rebuild or when there is no node.
            if (focNode != null && !bIniting)
            {
                // 获取图层
                SelectSetItem item = (focNode.Level == 0 ? focNode : focNode.ParentNode).Tag as SelectSetItem;

                VectorLayer layer = item.Layer as VectorLayer;
                if (layer != null)
                {
                    IVectorCls vecCls = layer.GetData() as IVectorCls;
                    if (vecCls != null)
                    {
                        // 在图层结点处进行单击和双击的时候，不闪烁地物(因为这样会导致整个图层的地物进行闪烁)
                        if (focNode.Level == 0)
                        {
                            return;
                        }
                        else if (focNode.Level == 1)
                        {
                            mapControl.EndFlash();
                            // The object ID is read from the node's first column value, which the
                            // SelectSet setter filled with the same ID as the tag.
                            mapControl.PushFocusData(layer, (long)focNode[0], FocusDataType.FdtEditSelObj);
                            FlashSelectSet.PushFocusData(mapControl, selectSet);
                            mapControl.StartFlash();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitializeInterface()
        {
            // 属性编辑控件
            fldValueEditor = new RalteTec.Desktop.UI.Controls.FieldValueEditor();
            // Subscribing here routes every editor change to fldValueEditor_FieldVlalueChanged,
            // which writes it to the layer data.
            fldValueEditor.Dock = DockStyle.Fill;
            fldValueEditor.FieldVlalueChanged += new RalteTec.Desktop.UI.Controls.FieldVlalueChangedEventHandler(fldValueEditor_FieldVlalueChanged);
            // The tree fills Panel1 from the designer; the editor fills Panel2.
            splitContainerControl1.Panel2.Controls.Add(fldValueEditor);

            //图标
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsPnt_16);
            // This image and the one before it, with the six after, form four pairs of layer image
            // then object image, in the order point, line, region and the last pair; the SelectSet
            // setter's index switch relies on this order.
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_PntItem_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsLin_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_LinItem_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsReg_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_RegItem_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_ACls_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_AnnItem_16);
        }

        /// <summary>
        /// Win32 SetFocus, called when the form closes to give keyboard focus to the handle stored
        /// by SetParentHandle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern IntPtr SetFocus(IntPtr hWnd);
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created ImageCollection; child controls such as the
            // editor are disposed by base.Dispose along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 用户自定义变量
        /// <summary>
        /// Window to receive focus when this form closes; stays IntPtr.Zero unless SetParentHandle
        /// is called first.
        /// </summary>
        IntPtr _pHandle = IntPtr.Zero;

        public void SetParentHandle(IntPtr handle)
        {
            this._pHandle = handle;
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// Editing is disabled, so its nodes change only through the SelectSet setter; its
        /// StateImageList is imageCollection1, which the image indices refer to.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        #endregion

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyFieldValue));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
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
            this.splitContainerControl1.Panel1.MinSize = 80;
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.MinSize = 80;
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
            // ModifyFieldValue
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyFieldValue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.ModifyFieldValue_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModifyFieldValue_FormClosing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ModifyFieldValue_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

        }

        private void ModifyFieldValue_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Escape and the window's close button, and hands focus
            // to the stored handle.
            SetFocus(this._pHandle);
        }
        #endregion
    }
}
