/*
 * A dialog for editing attribute values of objects selected in a 3D scene. SelSet builds a
 * two-level tree: model layers, each with the IDs of its selected objects beneath it. Focusing a
 * node flashes those objects in the scene and loads either the layer's field list or one object's
 * record into the FieldValueEditor on the right. Each value edited there is written to the record
 * of the focused object, or to every object under a focused layer, and the scene is refreshed for
 * each. ModifyFieldValueEx keeps one shared instance of the dialog, recreating it after it has
 * been disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes.Operations;
using RalteTec.PlugUtility;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.Desktop.UI.Controls;

namespace RalteTec.TDEEditor
{
    public partial class ModifyFieldValue : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Supplies the scene that objects are flashed, jumped to and refreshed in. The handlers
        /// call it without a null check, so it must be set before the tree is used.
        /// </summary>
        private SceneControl sceneCtrl = null;
        /// <summary>
        /// Selection the tree was last built from. It holds layers, each with a list of object IDs.
        /// </summary>
        private Select3DSet selSet = null;
        /// <summary>
        /// Scene 0 of sceneCtrl. It is set only through SceneCtrl; while it is null, SelSet builds
        /// an empty tree.
        /// </summary>
        private Scene scene = null;
        /// <summary>
        /// True while SelSet is filling the tree, so treeList1_NodeChanged skips resizing the
        /// column for each appended node.
        /// </summary>
        private bool isIniting = false;
        /// <summary>
        /// Created in InitializeInterface, so the constructors must call that before SelSet is
        /// assigned, because the setter calls CloseEditor on it.
        /// </summary>
        private FieldValueEditor fldValueEditor = null;

        /// <summary>
        /// The parameterless constructor leaves SceneCtrl and SelSet unset. ModifyFieldValueEx
        /// assigns both after construction.
        /// </summary>
        public ModifyFieldValue()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it adds to splitContainerControl1 and
            // imageCollection1, which that method creates.
            InitializeInterface();
        }

        public ModifyFieldValue(SceneControl sceneControl, Select3DSet sel3DSet)
        {
            InitializeComponent();
            InitializeInterface();

            // SceneCtrl is assigned first because the SelSet setter fills the tree only when scene
            // is already set.
            this.SceneCtrl = sceneControl;
            this.SelSet = sel3DSet;
        }

        public SceneControl SceneCtrl
        {
            set
            {
                this.sceneCtrl = value;
                if (sceneCtrl != null)
                {
                    // Always takes the first scene of the control. A null value leaves the
                    // previous scene in place.
                    this.scene = sceneCtrl.GetScene(0);
                }
            }
            get
            {
                return sceneCtrl;
            }
        }

        public Select3DSet SelSet
        {
            get
            {
                return selSet;
            }
            set
            {
                // The editor is closed here, before Nodes.Clear, while the previously focused node
                // still exists.
                this.fldValueEditor.CloseEditor();
                this.selSet = value;
                this.isIniting = true;
                this.treeList1.Nodes.Clear();
                // Nodes are cleared before BeginUpdate, and every append happens inside the update
                // block, so the tree redraws once, at EndUpdate.
                this.treeList1.BeginUpdate();
                // The tree is filled only when scene is set, so SceneCtrl must be assigned
                // before SelSet.
                if (CommMethod.GetSelectCount(selSet) > 0 && scene != null)
                {
                    List<Select3DSetItem> selItemList = selSet.Get();
                    int selLayerCnt = selItemList.Count;
                    TreeListNode firstNode = null;
                    int objCnt = 0;
                    for (int i = 0; i < selLayerCnt; i++)
                    {
                        Select3DSetItem selItem = selItemList[i];
                        // Only model layers with a non-null ID list are listed. Items for any
                        // other layer type, and null items, are skipped with no node.
                        if (selItem != null && selItem.Layer is ModelLayer && selItem.IDList != null)
                        {
                            G3DLayer lyr = selItem.Layer;
                            if (lyr != null && lyr is ModelLayer)
                            {
                                // The layer node's Tag holds the G3DLayer itself. Object nodes
                                // hold a boxed long. The handlers tell the two levels apart by
                                // this Tag type.
                                TreeListNode lyrNode = treeList1.AppendNode(new object[] { lyr.Name }, -1, lyr);
                                SetNodeImageIndex(lyrNode);
                                List<long> objList = selItem.IDList;
                                foreach (long objID in objList)
                                {
                                    // Each object ID becomes a child node. Its Tag is the boxed
                                    // long ID, which later code unboxes with (long) and narrows to
                                    // uint for scene calls.
                                    TreeListNode objNode = treeList1.AppendNode(new object[] { objID }, lyrNode, objID);
                                    SetNodeImageIndex(objNode);
                                    objCnt++;
                                    if (firstNode == null)
                                    {
                                        // Keeps the first object node over all layers, which is
                                        // focused below when it is the only one.
                                        firstNode = objNode;
                                    }
                                }
                            }
                        }
                    }

                    // The object is focused only when exactly one object is listed over all
                    // layers.
                    if (firstNode != null && objCnt == 1)//只有一个目标时,定位
                    {
                        treeList1.FocusedNode = firstNode;
                        firstNode.Selected = true;
                    }
                }
                treeList1.ExpandAll();
                treeList1.EndUpdate();
                isIniting = false;
                // Width is computed once, after isIniting is cleared and every node is in place.
                // The NodeChanged events raised during filling were skipped.
                CalcAndSetColumnBestWidth(this.treeListColumn1);
            }
        }


        /// <summary>
        /// 计算并设置列的最佳宽度
        /// </summary>
        /// <param name="column"></param>
        private void CalcAndSetColumnBestWidth(TreeListColumn column)
        {
            // Width comes from one of three sources, in this order: a fixed column width, the
            // column editor's own BestFitWidth when it is 0 or more, or a measurement of every
            // node.
            int bestW = -1;
            if (column.OptionsColumn.FixedWidth)
            {
                bestW = column.Width;
            }
            else if (column.ColumnEdit != null && column.ColumnEdit.BestFitWidth > -1)
            {
                bestW = column.ColumnEdit.BestFitWidth;
            }
            else
            {
                // The measuring operation walks all nodes through NodesIterator. It needs graphics
                // registered on the view info first, and the finally block releases them even if
                // measuring throws.
                TreeListOperationColumnBestWidth operation = new TreeListOperationColumnBestWidth(this.treeList1, column);
                this.treeList1.ViewInfo.GInfo.AddGraphics(null);
                try
                {
                    this.treeList1.NodesIterator.DoOperation(operation);
                }
                finally
                {
                    this.treeList1.ViewInfo.GInfo.ReleaseGraphics();
                }
                bestW = operation.BestWidth;
            }
            // An empty tree forces width 0, overriding any of the three results above, so the
            // column collapses when nothing is selected.
            if (treeList1.Nodes.Count == 0)
            {
                bestW = 0;
            }
            // MinWidth and Width get the same value, so the user cannot shrink the column below
            // its content width.
            column.MinWidth = bestW;
            column.Width = bestW;
        }

        private void InitializeInterface()
        {
            // 添加字段值编辑器
            fldValueEditor = new FieldValueEditor();
            // Fills Panel2 of the splitter. Panel1 holds the tree, whose splitter position is set
            // in the designer.
            fldValueEditor.Dock = DockStyle.Fill;
            // Every committed edit in the field editor ends up in
            // fldValueEditor_FieldVlalueChanged, which writes the value back to the data.
            fldValueEditor.FieldVlalueChanged += fldValueEditor_FieldVlalueChanged;
            this.splitContainerControl1.Panel2.Controls.Add(fldValueEditor);
            //图标添加
            imageCollection1.AddImage(Desktop.Resources.Png_SfClsPnt_16);
            // Images are added in pairs, and SetNodeImageIndex depends on this order. Even indices
            // (0, 2, 4, 6, 8, 10) are layer icons, and the odd index after each is the icon for
            // that layer's objects. Surface, entity and label images are added twice, so the layer
            // and object icons match.
            imageCollection1.AddImage(Desktop.Resources.Png_PntItem_16);
            imageCollection1.AddImage(Desktop.Resources.Png_SfClsLin_16);
            imageCollection1.AddImage(Desktop.Resources.Png_LinItem_16);
            imageCollection1.AddImage(Desktop.Resources.Png_SfClsReg_16);
            imageCollection1.AddImage(Desktop.Resources.Png_RegItem_16);
            imageCollection1.AddImage(Desktop.Resources.Png_SfClsSurface_16);
            imageCollection1.AddImage(Desktop.Resources.Png_SfClsSurface_16);
            imageCollection1.AddImage(Desktop.Resources.Png_SfClsEntity_16);
            imageCollection1.AddImage(Desktop.Resources.Png_SfClsEntity_16);
            imageCollection1.AddImage(Desktop.Resources.Png_LabelLayer_16);
            imageCollection1.AddImage(Desktop.Resources.Png_LabelLayer_16);
        }

        /// <summary>
        /// The icon is chosen from the layer's geometry type. A layer node takes an even index, and
        /// an object node takes that index plus one, found through its parent. For example, a
        /// ModelLayer with GeomVolume gives 6 for the layer and 7 for its objects. Types without an
        /// icon give -1, which shows no state image.
        /// </summary>
        private void SetNodeImageIndex(TreeListNode node)
        {
            if (node == null)
                return;
            // A non-null G3DLayer tag means a layer node. Object nodes have a long tag, so the
            // cast yields null and the else branch below handles them.
            G3DLayer lyr = node.Tag as G3DLayer;
            if (lyr != null)
            {
                if (lyr is Vector3DLayer)
                {
                    GeomType geoType = (lyr as Vector3DLayer).GeometryType;
                    switch (geoType)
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
                        case GeomType.GeomVolume:
                            node.StateImageIndex = 6;
                            break;
                        case GeomType.GeomEntity:
                            node.StateImageIndex = 8;
                            break;
                        case GeomType.GeomAnyGeometry:
                            node.StateImageIndex = -1;
                            break;
                        default:
                            node.StateImageIndex = -1;
                            break;
                    }
                }
                else if (lyr is ModelLayer)
                {
                    GeomType geoType = (lyr as ModelLayer).GeometryType;
                    switch (geoType)
                    {
                        case GeomType.GeomVolume:
                            node.StateImageIndex = 6;
                            break;
                        case GeomType.GeomEntity:
                            node.StateImageIndex = 8;
                            break;
                        case GeomType.GeomAnyGeometry:
                            node.StateImageIndex = -1;
                            break;
                        default:
                            node.StateImageIndex = -1;
                            break;
                    }
                }
                else if (lyr is LabelLayer)
                {
                    // Label layers get index 10 whatever their geometry, and their objects get 11
                    // below.
                    node.StateImageIndex = 10;
                }
            }
            else//子节点图片
            {
                // Nodes whose parent is not a layer keep their current image index unchanged.
                if (node.ParentNode != null && node.ParentNode.Tag is G3DLayer)
                {
                    lyr = node.ParentNode.Tag as G3DLayer;
                    if (lyr is Vector3DLayer)
                    {
                        GeomType geoType = (lyr as Vector3DLayer).GeometryType;
                        switch (geoType)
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
                            case GeomType.GeomVolume:
                                node.StateImageIndex = 7;
                                break;
                            case GeomType.GeomEntity:
                                node.StateImageIndex = 9;
                                break;
                            case GeomType.GeomAnyGeometry:
                                node.StateImageIndex = -1;
                                break;
                            default:
                                node.StateImageIndex = -1;
                                break;
                        }
                    }
                    else if (lyr is ModelLayer)
                    {
                        GeomType geoType = (lyr as ModelLayer).GeometryType;
                        switch (geoType)
                        {
                            case GeomType.GeomVolume:
                                node.StateImageIndex = 7;
                                break;
                            case GeomType.GeomEntity:
                                node.StateImageIndex = 9;
                                break;
                            case GeomType.GeomAnyGeometry:
                                node.StateImageIndex = -1;
                                break;
                            default:
                                node.StateImageIndex = -1;
                                break;
                        }
                    }
                    else if (lyr is LabelLayer)
                    {
                        node.StateImageIndex = 11;
                    }
                }
            }
        }

        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Flashing from the previous focus is stopped first, so that only the newly focused
            // objects flash.
            sceneCtrl.StopCustomDisplay();
            if (e.Node != null)
            {
                IVectorCls vectorCls = null;
                if (e.Node.Tag is G3DLayer)
                {
                    G3DLayer lyr = e.Node.Tag as G3DLayer;
                    // A focused layer node flashes all of its listed objects at once. Their IDs
                    // are gathered from the child nodes' long tags, narrowed to uint.
                    int cnt = e.Node.Nodes.Count;
                    List<uint> objIDList = new List<uint>();
                    for (int i = 0; i < cnt; i++)
                    {
                        long objID = (long)(e.Node.Nodes[i].Tag);
                        objIDList.Add((uint)objID);
                    }
                    int layerRenIndex = lyr.GetLayerRenderIndex();
                    sceneCtrl.StartCustomDisplay(scene, (uint)layerRenIndex, objIDList.ToArray(), CustomDisplayType.Flk);
                    vectorCls = lyr.GetData() as IVectorCls;
                    if (vectorCls != null)
                    {
                        // Subtype settings are passed only when the class names a subtype field
                        // and has subtypes. Otherwise they are left unassigned here.
                        if (!String.IsNullOrEmpty(vectorCls.SubTypeFieldName) && vectorCls.SubTypes != null)
                        {
                            fldValueEditor.SubTypeFldName = vectorCls.SubTypeFieldName;
                            fldValueEditor.SubTypes = vectorCls.SubTypes;
                        }
                        // For a layer node, the editor receives the class's field definitions
                        // rather than one record, because an edit is applied to all of that
                        // layer's objects.
                        fldValueEditor.CurrentFields = vectorCls.Fields;
                    }
                }
                else if (e.Node.Tag is long && e.Node.ParentNode.Tag is G3DLayer && scene != null)
                {
                    // Object branch: the record of this single object is loaded into the editor,
                    // and only this object flashes.
                    long objID = (long)(e.Node.Tag);
                    G3DLayer lyr = e.Node.ParentNode.Tag as G3DLayer;
                    if (lyr != null)
                    {
                        vectorCls = lyr.GetData() as IVectorCls;
                        if (vectorCls != null)
                        {
                            if (!String.IsNullOrEmpty(vectorCls.SubTypeFieldName) && vectorCls.SubTypes != null)
                            {
                                fldValueEditor.SubTypeFldName = vectorCls.SubTypeFieldName;
                                fldValueEditor.SubTypes = vectorCls.SubTypes;
                            }
                            fldValueEditor.CurrentRecord = vectorCls.GetAtt((uint)objID);
                            int layerRenIndex = lyr.GetLayerRenderIndex();
                            sceneCtrl.StartCustomDisplay(scene, (uint)layerRenIndex,
                                new uint[] { (uint)objID },
                                CustomDisplayType.Flk);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking an object node moves the view to it and flashes it. Level 1 identifies
        /// object nodes, since layer nodes are at level 0.
        /// </summary>
        private void treeList1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            sceneCtrl.StopCustomDisplay();
            // Clicking where there is no node gives a null node, so the condition below does
            // nothing and only the earlier StopCustomDisplay takes effect.
            TreeListNode node = treeList1.CalcHitInfo(e.Location).Node;
            if (node != null && node.Level == 1 && scene != null && node.ParentNode.Tag is G3DLayer)
            {
                G3DLayer lyr = node.ParentNode.Tag as G3DLayer;
                long oid = (long)(node.Tag);
                if (lyr != null)
                {
                    uint layerRenIndex = (uint)(lyr.GetLayerRenderIndex());
                    // Jump2 comes before StartCustomDisplay, so the flash starts with the object
                    // already in view.
                    sceneCtrl.Jump2(scene, layerRenIndex, (uint)oid);
                    sceneCtrl.StartCustomDisplay(scene, layerRenIndex,
                        new uint[] { (uint)oid },
                        CustomDisplayType.Flk);
                }
            }
        }

        private void treeList1_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            // Skipped while SelSet is filling the tree. Otherwise the column width is recomputed
            // for each later node change.
            if (isIniting == false)
            {
                CalcAndSetColumnBestWidth(this.treeListColumn1);
            }
        }

        private void fldValueEditor_FieldVlalueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            // Only rows tagged with a Field are handled. Any other row change is ignored.
            if (e.Row != null && e.Row.Tag is Field)
            {
                Field fld = e.Row.Tag as Field;
                string fldName = fld.FieldName;
                object value = e.Value;
                // A cleared value falls back to the extension field's default when that field
                // exists and its IsNull is false. For example, clearing a field whose DefVal is 0
                // writes 0. If value is still null after this, the field is marked NULL below.
                if (value == null)
                {
                    ExtField efld = fld.GetExtField();
                    if (efld != null && !efld.IsNull)
                    {
                        value = efld.DefVal;
                    }
                }

                // The target is taken from the tree's current focus, not from the editor, so the
                // focused node must still be the one whose data the editor shows.
                TreeListNode node = treeList1.FocusedNode;
                if (node == null)
                    return;
                G3DLayer lyr = null;
                if (node.Tag is G3DLayer)
                {
                    lyr = node.Tag as G3DLayer;
                    IVectorCls vectorCls = lyr.GetData() as IVectorCls;
                    if (vectorCls != null)
                    {
                        // With a layer focused, the same value is written to every listed object.
                        // Each record is read, changed, written back with UpdateAtt, and then
                        // refreshed in the scene on its own.
                        foreach (TreeListNode subNode in node.Nodes)//对每个选中的目标修改
                        {
                            long objID = (long)(subNode.Tag);
                            Record att = vectorCls.GetAtt(objID);
                            if (value == null)
                            {
                                att.set_IsFldNULL(fldName, true);
                            }
                            else
                            {
                                att.set_FldVal(fldName, value);
                            }
                            vectorCls.UpdateAtt(objID, att);
                            int lyrRendIndex = lyr.GetLayerRenderIndex();
                            // ModelOperType.Att tells the scene that only the attributes of this
                            // object changed.
                            sceneCtrl.UpdateScene(scene, lyrRendIndex, (uint)objID, ModelOperType.Att);
                        }

                    }
                }
                else if (node.Tag is long)
                {
                    // With one object focused, only that object's record is changed. Its layer
                    // comes from the parent node's tag.
                    long objID = (long)(node.Tag);
                    lyr = node.ParentNode.Tag as G3DLayer;
                    if (lyr != null)
                    {
                        IVectorCls vectorCls = lyr.GetData() as IVectorCls;
                        if (vectorCls != null)
                        {
                            Record att = vectorCls.GetAtt(objID);
                            if (value == null)
                            {
                                att.set_IsFldNULL(fldName, true);
                            }
                            else
                            {
                                att.set_FldVal(fldName, value);
                            }
                            vectorCls.UpdateAtt(objID, att);
                            int lyrRendIndex = lyr.GetLayerRenderIndex();
                            sceneCtrl.UpdateScene(scene, lyrRendIndex, (uint)objID, ModelOperType.Att);
                        }
                    }

                }
            }
        }

        private void ModifyFieldValue_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Flashing started by the tree handlers would otherwise go on after the dialog is
            // gone.
            sceneCtrl.StopCustomDisplay();
        }

        private void ModifyFieldValue_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shows a fixed help message. Setting Cancel stops the standard context-help handling
            // that the Help button would otherwise start.
            XMessageBox.Information(Plugin.Properties.Resources.String_ModifyRelevantAttr);
            e.Cancel = true;
        }

        private void ModifyFieldValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is enabled in the designer, so Escape closes the dialog even while a
            // child control has focus.
            if (e.KeyChar == (char)Keys.Escape)
            {
                Close();
            }
        }
        public void SetParentHandle(IntPtr handle)
        {
            // Stored for FormClosing, which passes it to SetFocus. With the default IntPtr.Zero,
            // no control is found and nothing is focused.
            _pHandle = handle;
        }

        // 窗体关闭设置焦点，失去原来的焦点
        private void ModifyFieldValue_FormClosing(object sender, FormClosingEventArgs e)
        {
            // SetFocus finds the control by handle with Control.FromHandle. A handle that belongs
            // to no .NET control gives null, so nothing gets focus.
            SetFocus(_pHandle);
        }
    }

    /// <summary>
    /// Keeps a single dialog instance and shows it modelessly, owned by the main window.
    /// </summary>
    public class ModifyFieldValueEx
    {
        /// <summary>
        /// Shared by ShowForm and CloseForm. After the dialog is closed it is disposed, so ShowForm
        /// creates a new one.
        /// </summary>
        private static ModifyFieldValue modifyFieldValue = null;
        // 弹出窗体
        public static ModifyFieldValue ShowForm(SceneControl sceneControl, Select3DSet select3DSet)
        {
            // A closed modeless form is disposed, so IsDisposed is checked as well as null before
            // the instance is reused.
            if (modifyFieldValue == null || modifyFieldValue.IsDisposed)
            {
                modifyFieldValue = new ModifyFieldValue();
            }
            if (modifyFieldValue != null)
            {
                // SceneCtrl is assigned before SelSet on every call, so a visible dialog rebuilds
                // its tree for the new selection as well.
                modifyFieldValue.SceneCtrl = sceneControl;
                modifyFieldValue.SelSet = select3DSet;
                if (!modifyFieldValue.Visible)
                {
                    // 获取C#程序的句柄
                    modifyFieldValue.SetParentHandle(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());
                    // 根据窗口句柄创建一个IWin32Window 类的实现类的实例，并传递给Show()方法作为窗口的参数
                    modifyFieldValue.Show(new Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
                }
                else
                {
                    // If the dialog is already shown, it is only brought to the front. Its parent
                    // handle and owner are left unchanged.
                    modifyFieldValue.Activate();
                }
            }

            return modifyFieldValue;
        }
        // 关闭窗体. 
        public static void CloseForm()
        {
            // Does nothing when no dialog exists or it is hidden. Closing a visible one runs
            // FormClosing and FormClosed, which return focus and stop flashing.
            if (modifyFieldValue != null && modifyFieldValue.Visible)
            {
                modifyFieldValue.Close();
            }
        }
    }

}
