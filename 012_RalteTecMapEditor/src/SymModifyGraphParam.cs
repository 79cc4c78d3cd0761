/*
 * Shows the features of a SelectSet in a two-level tree (one root node per vector layer item, one
 * child per feature OID), and edits their graphic parameters in a property grid, or, for HtmlAnno
 * annotations, in an embedded HTML annotation editor that shares the grid's panel. Assigning
 * SelectSet rebuilds the tree. Focusing a node flashes the matching features on the map and binds
 * an editor to that node. Edits from either editor are written back through a DataEditOper between
 * EditHistory.Start and End calls. A layer node applies the edit to every OID in its item, and a
 * feature node applies it to one OID. The isIniting flag keeps column resizing out of the tree
 * rebuild, and the parent window handle stored here is refocused when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl ;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry ;
using RalteTec.UI.Controls;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.PlugUtility;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using RalteTec.MapEditor.Plugin.Properties;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;

namespace RalteTec.MapEditor  
{
    /// <summary>
    /// 配图品修改窗口
    /// </summary>
    public partial class SymModifyGraphParam : XtraForm
    {
        /// <summary>
        /// Window handle stored by SetParentHandle and passed to SetFocus in FormClosing. It stays
        /// IntPtr.Zero if SetParentHandle is never called.
        /// </summary>
        private IntPtr _pHandle = IntPtr.Zero;
        /// <summary>
        /// Used for flashing, jumping, refreshing and for the EditHistory of every write-back. The
        /// handlers dereference it without a null check, so the form needs a non-null map control.
        /// </summary>
        private MapControl mapControl;
        /// <summary>
        /// Source of the tree and of every OID list that is edited. It is also handed to each
        /// DataEditOper. While it is null, Initialize leaves the tree empty.
        /// </summary>
        private SelectSet selectSet;
        /// <summary>
        /// Lives in Panel2 together with propertyGrid1. The focus handler makes exactly one of the
        /// two visible for the focused node.
        /// </summary>
        private HtmlAnnControl annControl;//用于显示AnnCls在HtmlAnno类型的几何信息
        /// <summary>
        /// True only while Initialize rebuilds the tree. It stops treeList1_NodeChanged from
        /// re-measuring the column for every appended node, so the width is computed once at the
        /// end.
        /// </summary>
        private bool isIniting;
        /// <summary>
        /// Raised after each property grid edit has been written back, for layer nodes and feature
        /// nodes alike. The HTML annotation save path does not raise it.
        /// </summary>
        public event DataChangedHandler DataChanged;
        #region 调用win32 api 设置焦点
        /// <summary>
        /// Win32 SetFocus from user32, used only in FormClosing to give keyboard focus back to the
        /// stored parent window.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SetFocus", CharSet = CharSet.Auto)]
        private static extern IntPtr SetFocus(IntPtr hWnd);
        #endregion
        /// <summary>
        /// 初始化<see cref="SymModifyGraphParam"/> 类的新实例。
        /// </summary>
        /// <param name="mapControl">The map control.</param>
        public SymModifyGraphParam(MapControl mapControl)
        {
            // Must run first, because imageCollection1, splitContainerControl1 and the tree are
            // created inside it.
            InitializeComponent();

            // The order of these eight images is relied on by Initialize. Each geometry type gets
            // a pair (layer icon, feature icon) at indices 0/1 point, 2/3 line, 4/5 region, 6/7
            // annotation. A line layer node uses 2 and its feature nodes use 2+1=3.
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsPnt_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_PntItem_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsLin_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_LinItem_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsReg_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_RegItem_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_ACls_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_AnnItem_16);

            // Assigned before the annotation editor is created, because the editor's constructor
            // receives this field's value.
            this.mapControl = mapControl;
            annControl = new HtmlAnnControl(this.mapControl, null  );
            annControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // Added to the same panel as propertyGrid1 and docked to fill it. Visibility, not
            // layout, decides which of the two editors the user sees.
            splitContainerControl1.Panel2.Controls.Add(annControl);
            // The editor's own OK and Cancel buttons are hidden. Its changes reach the map through
            // AnnChangedEvent instead.
            annControl.simpleButton_OK.Visible = annControl.simpleButton_Cancel.Visible = false;
            annControl.AnnChangedEvent += new AnnChangedHandler(annControl_AnnChangedEvent);
            
            // At construction selectSet is still null, so this call only clears the tree and sets
            // the column width to 0. The real tree is built when SelectSet is assigned.
            Initialize();//在构造函数中做初始化工作
        }

        /// <summary>
        /// 获取或设置地图控件对象
        /// </summary>
        public MapControl MapCtrl
        {
            get
            {
                return this.mapControl;
            }
            set
            {
                // Only replaces the field. The tree and the annotation editor are not rebuilt.
                this.mapControl = value;
            }
        }

        /// <summary>
        /// 获取或设置配图信息数据集对象
        /// </summary>
        public SelectSet SelectSet
        {
            get
            {
                return this.selectSet;
            }
            set
            {
                // Assigning rebuilds the whole tree at once, even when the same object is assigned
                // again. Re-assigning is the way to refresh the tree after the set's contents
                // change.
                this.selectSet = value;
                Initialize();
            }
        }
        private void SymModifyGraphParam_Shown(object sender, EventArgs e)
        {
            // Runs when the form is first displayed, after the constructor has already placed
            // annControl in Panel2.
            annControl.AddRichEditEvent();
        }

        /// <summary>
        /// 配图信息树的焦点改变时，触发该事件。如果需详细配图信息，则：
        /// 1）根据配图类型，获取相应的InfoGird；
        /// 2）通过MapControl对象，获取几何体Info数据；
        /// 3）赋值给InfoGrid，使其显示相应的几何信息（如点配图参数、线配图参数、区配图参数等等）；
        /// 4）同时对相应配图闪烁（具体参照FlashFocusedItem函数）
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraTreeList.FocusedNodeChangedEventArgs"/> 实例包含事件数据.</param>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // The node is null when the tree has been cleared or has lost focus, and then nothing
            // is flashed or shown.
            if (e.Node != null)
            {
                // Flashing happens before the editor is bound, so the flash is shown even when no
                // editor is found for the node.
                FlashFocusedItem(e.Node);
                //显示几何参数属性
                VectorLayer vLayer = (((e.Node.Level == 0) ? e.Node : e.Node.ParentNode).Tag as SelectSetItem
                    ).Layer as VectorLayer;
                // The layer is read from the root node's tag. A root node holds its SelectSetItem,
                // and for a child the parent's tag is used, as Initialize builds them. If the
                // layer is not a VectorLayer, the editors are left as they were.
                if (vLayer != null)
                {
                    IVectorCls vCls = vLayer.GetData() as IVectorCls;
                    if (vCls != null)
                    {
                        // For simple feature classes only the line case builds a grid object. For
                        // point and region layers zGeomInfo stays null, so the grid is shown
                        // empty.
                        if (vCls is SFeatureCls)//显示线符号属性
                        {
                            GeomInfo geomInfo = null;
                            // Only feature nodes carry an OID (a boxed long tag) whose stored info
                            // can be read. A layer node leaves geomInfo null.
                            if (e.Node.Level == 1)//叶子节点有几何信息
                            {
                                geomInfo = vCls.GetInfo((long)e.Node.Tag);
                            }
                            ZhGeomInfoProperty zGeomInfo = null;
                            switch (vLayer.GeometryType)
                            {
                                case GeomType.GeomLin://显示线符号属性
                                    {
                                        if(geomInfo==null)
                                        {
                                            // On a layer node a blank LinInfo acts as a template.
                                            // When the whole line parameter entry is then edited,
                                            // UpdateGeomInfo copies this object to every OID of
                                            // the item.
                                            geomInfo = new LinInfo();
                                        }
                                        zGeomInfo = new SymZhLinInfoProperty(vLayer, geomInfo as LinInfo);
                                        (zGeomInfo as SymZhLinInfoProperty).SetMask(GeomInfoMask.GI_LHead | GeomInfoMask.GI_LCorner);
                                    }
                                    break;
                            }
                            // Setting SelectedObject to null clears the grid.
                            this.propertyGrid1.SelectedObject = zGeomInfo;
                            this.propertyGrid1.ExpandAllGridItems();
                            if (annControl != null)
                            {
                                this.annControl.Visible = false;
                            }
                            this.propertyGrid1.Visible = true;
                        }
                        else if (vCls is AnnotationCls)
                        {
                            // On an annotation layer node a fresh TextAnnInfo is edited, so
                            // changes made here are applied to all annotations in that item.
                            if (e.Node.Level == 0)
                            {
                                ZhAnnInfoProperty zGeomInfo = new ZhAnnInfoProperty(vLayer, new TextAnnInfo ());
                                zGeomInfo.SetMask(GeomInfoMask.GI_GeoID | GeomInfoMask.GI_Width | GeomInfoMask.GI_Height);
                                this.propertyGrid1.SelectedObject = zGeomInfo;
                                this.propertyGrid1.ExpandAllGridItems();
                                if (annControl != null)
                                {
                                    this.annControl.Visible = false;
                                }
                                this.propertyGrid1.Visible = true;
                            }
                            else
                            {
                                // The geometry itself is fetched by OID, because the kind of
                                // editor depends on its AnnType. If the geometry is not a GeoAnno,
                                // nothing changes.
                                GeoAnno aCls = (vCls as AnnotationCls).GetGeometry((long)e.Node.Tag) as GeoAnno;
                                if (aCls != null)
                                {
                                    switch (aCls.AnnType)
                                    {
                                        case AnnType.TextAnno:
                                            {
                                                TextAnno textAnn = aCls as TextAnno;
                                                if (textAnn != null)
                                                {
                                                    // The grid edits the info returned by the text
                                                    // annotation. The layer and OID are applied later
                                                    // through UpdateGeomInfo when a value changes.
                                                    ZhAnnInfoProperty zGeomInfo = new ZhAnnInfoProperty(vLayer, textAnn.GetAnnInfo() as TextAnnInfo);
                                                    zGeomInfo.SetMask(GeomInfoMask.GI_GeoID | GeomInfoMask.GI_Width | GeomInfoMask.GI_Height);
                                                    this.propertyGrid1.SelectedObject = zGeomInfo;
                                                    this.propertyGrid1.ExpandAllGridItems();
                                                    if (annControl != null)
                                                    {
                                                        this.annControl.Visible = false;
                                                    }
                                                    this.propertyGrid1.Visible = true;
                                                }
                                            }
                                            break;
                                        case AnnType.HtmlAnno:
                                            {   //2个显示面板，GIS有问题，只好写一个，走2个流程，此处特俗处理！
                                                HtmlAnno htmlText = aCls as HtmlAnno;
                                                if (htmlText != null)
                                                {
                                                    // The save handler is detached while text and size
                                                    // are loaded into the editor. Any AnnChangedEvent
                                                    // raised by these assignments therefore does not
                                                    // start a write-back with the values still
                                                    // half-loaded.
                                                    this.annControl.AnnChangedEvent -= new AnnChangedHandler(annControl_AnnChangedEvent);
                                                    annControl.firstShow = true;
                                                    annControl.HtmlText = htmlText.Text;
                                                    annControl.AnnWidth = (htmlText).Width;
                                                    annControl.AnnHeight = (htmlText).Height;
                                                    this.annControl.AnnChangedEvent += new AnnChangedHandler(annControl_AnnChangedEvent);

                                                    // The grid is hidden and the HTML editor shown in
                                                    // its place. Later saves go through
                                                    // annControl_AnnChangedEvent, not through
                                                    // propertyGrid1_PropertyValueChanged.
                                                    this.propertyGrid1.Visible = false;
                                                    this.annControl.Visible = true;
                                                }
                                            }
                                            break;
                                        case AnnType.ArcAnno:
                                            {
                                                ArcAnno arcText = aCls as ArcAnno;
                                                if (arcText != null)
                                                {
                                                    // Arc, circle and image annotations get property
                                                    // wrappers built from the geometry object itself
                                                    // rather than from a separate info object.
                                                    ZhArcAnnProperty zGeomProperty = new ZhArcAnnProperty(vLayer, arcText);
                                                    this.propertyGrid1.SelectedObject = zGeomProperty;
                                                    this.propertyGrid1.ExpandAllGridItems();
                                                    if (annControl != null)
                                                    {
                                                        this.annControl.Visible = false;
                                                    }
                                                    this.propertyGrid1.Visible = true;
                                                }
                                            }
                                            break;
                                        case AnnType.CircleAnno:
                                            {
                                                CircleAnno circleAnno = aCls as CircleAnno;
                                                if (circleAnno != null)
                                                {
                                                    ZhCircleAnnProperty zGeomProperty = new ZhCircleAnnProperty(vLayer, circleAnno);
                                                    this.propertyGrid1.SelectedObject = zGeomProperty;
                                                    this.propertyGrid1.ExpandAllGridItems();
                                                    if (annControl != null)
                                                    {
                                                        this.annControl.Visible = false;
                                                    }
                                                    this.propertyGrid1.Visible = true;
                                                }
                                            }
                                            break;
                                        case AnnType.ImageAnno:
                                            {
                                                ImageAnno iAnno = aCls as ImageAnno;
                                                if (iAnno != null)
                                                {
                                                    ZhImageAnnProperty zGeomProperty = new ZhImageAnnProperty(vLayer, iAnno);
                                                    this.propertyGrid1.SelectedObject = zGeomProperty;
                                                    this.propertyGrid1.ExpandAllGridItems();
                                                    if (annControl != null)
                                                    {
                                                        this.annControl.Visible = false;
                                                    }
                                                    this.propertyGrid1.Visible = true;
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 配图信息树的节点双击时，地图控件的对应图元——闪烁
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void treeList1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Hit-tests the double-click position. Only feature nodes (level 1) start a jump and
            // flash, and double-clicking a layer node does nothing here.
            TreeListNode dataNode = this.treeList1.CalcHitInfo(e.Location).Node;
            if (dataNode != null && dataNode.Level == 1)
            {
                // Any running flash is stopped first, so only the double-clicked feature flashes.
                mapControl.EndFlash();
                SelectSetItem ssItem = dataNode.ParentNode.Tag as SelectSetItem;
                if (ssItem != null && ssItem.Layer != null)
                {
                    IBasCls basCls = ssItem.Layer.GetData();
                    if (basCls is IVectorCls)
                    {
                        IVectorCls vCls = basCls as IVectorCls;
                        // Column 0 of a feature node holds the OID as a boxed long (see
                        // Initialize), hence the unboxing cast.
                        var lpRect = vCls.GetRect((long)dataNode[0]);
                        GeoObjects.Geometry.Rect rect = CoordinateTran.LpToDp(mapControl.Transformation, ssItem.Layer, lpRect);
                        // The map is centred on the middle of the converted rectangle. For XMin
                        // 100, XMax 300, YMin 40 and YMax 80 the jump target is (200, 60).
                        mapControl.JumpTo(new Dot((rect.XMin + rect.XMax) / 2, (rect.YMin + rect.YMax) / 2));
                        mapControl.StartFlash(ssItem.Layer, (long)dataNode[0], 500, 5, 6);
                    }
                }
            }
        }

        /// <summary>
        /// 配图信息属性编辑框的属性值改变时，触发该事件。如果需更改配图信息，则：
        /// 1）判断焦点配图信息的项目类型（是矢量层配图项还是几何属性项，然后根据不同类型采用不同更新Info方法）；
        /// 2）调用DataEditOper类的UpdateInfo方法，更新Info信息；
        /// 3）通过EditHistory记录操作（即考虑撤销操作）
        /// </summary>
        /// <param name="s">The s.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PropertyValueChangedEventArgs"/> 实例包含事件数据.</param>
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The focused node sets the scope of the edit. A root node updates every OID of its
            // item, and a child node updates only its own OID.
            TreeListNode node = treeList1.FocusedNode;
            if (node != null)
            {
                // The label is the displayed name. The branches below and in UpdateGeomInfo match
                // it against localized resource strings, so property captions and these resources
                // must agree.
                string changedName = e.ChangedItem.Label;
                object changedValue = e.ChangedItem.Value;
                if (node.Level == 0)
                {
                    SelectSetItem item = node.Tag as SelectSetItem;
                    // All per-OID updates for the item fall between one Start and End pair. The
                    // finally block makes sure End runs even if an update throws partway through
                    // the list.
                    RalteTec.GeoMap.EditUtility.DataEditOper eOper = new DataEditOper(selectSet, mapControl.EditHistory);
                    mapControl.EditHistory.Start(this.ToString());
                    try
                    {
                    mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                    // If the changed row is a whole parameter entry (point, line, region or
                    // annotation item parameter), the grid's complete info is copied to each
                    // feature. Otherwise only the named field is changed on each feature's own
                    // stored info. For three lines with different colours, changing only the line
                    // width keeps their colours.
                    if (changedName == Resources.String_PointItemParam ||
                        changedName == Resources.String_LineItemParam ||
                        changedName == Resources.String_RegionItemParam ||
                        changedName == Resources.String_AnnItemParam)
                    {
                        foreach (long id in item.IDList)
                        {
                            UpdateGeomInfo(eOper, item.Layer, id);
                        }
                    }
                    else
                    {
                        foreach (long id in item.IDList)
                        {
                            UpdateGeomInfo(eOper, item.Layer, id, changedName, changedValue);
                        }
                    }
                    }
                    finally
                    {
                        mapControl.EditHistory.End();
                    }
                }
                else
                {
                    // On a single feature the whole info shown in the grid is written back,
                    // whichever property changed.
                    DataEditOper eOper = new DataEditOper(selectSet, mapControl.EditHistory);
                    mapControl.EditHistory.Start(this.ToString());
                    mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                    UpdateGeomInfo(eOper, (node.ParentNode.Tag as SelectSetItem).Layer, (long)node.Tag);
                    mapControl.EditHistory.End();
                }

                //通知数据改变
                if (DataChanged != null )
                {
                    // Raised once per grid edit, after the EditHistory block has ended, with
                    // EventArgs.Empty.
                    DataChanged(this, EventArgs.Empty);
                }
            }
        }

        private void SymModifyGraphParam_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            XMessageBox.Information(Resources.String_ModifyRelevantAttr);
            // Cancelling the HelpButtonClicked event stops Windows Forms from entering its default
            // help mode, so only the message box appears.
            e.Cancel = true;
        }

        private void SymModifyGraphParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            //27对应键盘ESC按键
            if (e.KeyChar == 27)
            {
                // Character 27 is the Escape key.
                this.Close();
            }
        }

        private void SymModifyGraphParam_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Redraws the map once the dialog has closed.
            mapControl.TryRefresh();
        }

        /// <summary>
        /// 节点改变事件，用于动态调整列宽
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraTreeList.NodeChangedEventArgs"/> 实例包含事件数据.</param>
        private void treeList1_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            //初始化时不进行 动态调整
            if (isIniting == false)
            {
                // Resizes the single column to fit the node texts after every node change outside
                // Initialize.
                CalcAndSetColumnBestWidth(this.treeListColumn1);
            }
        }

        #region 与 HtmlAnn 结合，需要自己定义保存此过程，标注类型为：HtmlAnno 时采用
        private void annControl_AnnChangedEvent()
        {
            // Only feature nodes are saved from the HTML editor. With a layer node focused the
            // editor's changes are not written.
            TreeListNode node = treeList1.FocusedNode;
            if (node != null && node.Level == 1)
            {
                DataEditOper eOper = new DataEditOper(selectSet, mapControl.EditHistory);
                mapControl.EditHistory.Start(this.ToString());
                mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                // The annotation is read again from the layer, rather than reusing the object read
                // when the node gained focus.
                GeoObjects.Geometry.GeoAnno aCls = eOper.GetAnnDat((node.ParentNode.Tag as SelectSetItem).Layer, (long)node.Tag);
                GeoObjects.Geometry.GeoAnno theAnno = aCls;
                // When GetAnnDat returns null, theAnno stays null and is still passed to
                // UpdateAnnString below.
                if (aCls != null)//通过 新html控件，重新赋值！
                {
                    aCls.Text = annControl.HtmlText;
                    theAnno = aCls;
                    if (AnnType.HtmlAnno == aCls.AnnType)
                    {
                        HtmlAnno httnno = aCls as HtmlAnno;
                        // The editor's width and height are converted to float and written onto
                        // the HtmlAnno only for that annotation type. Other types get only the
                        // text.
                        httnno.Height = Convert.ToSingle(annControl.AnnHeight);
                        httnno.Width = Convert.ToSingle(annControl.AnnWidth);
                        theAnno = httnno;
                    }
                }
                //结果存储到 Cls中，并刷新地图
                eOper.UpdateAnnString((node.ParentNode.Tag as SelectSetItem).Layer, (long)node.Tag, theAnno );
                mapControl.EditHistory.End();
            }
        }
        #endregion  
        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // The tree is cleared in every case, so a null SelectSet, or one whose Get returns
            // null, leaves it empty.
            isIniting = true;
            treeList1.Nodes.Clear();
            if (selectSet != null && selectSet.Get() != null)
            {
                // BeginUpdate is paired with the EndUpdate inside the same block and is used only
                // when nodes are actually built.
                treeList1.BeginUpdate();

                List<SelectSetItem> selectSetItems = selectSet.Get();
                TreeListNode firGeomNode = null;
                foreach (SelectSetItem item in selectSetItems)
                {
                    // Items whose layer is not a VectorLayer get no node at all.
                    if (item.Layer is VectorLayer)
                    {
                        VectorLayer vLayer = item.Layer as VectorLayer;
                        // Geometry types outside the four listed keep index 0, so they show the
                        // point icons.
                        int pictureIndex = 0;
                        switch (vLayer.GeometryType)
                        {
                            case GeomType.GeomPnt:
                                pictureIndex = 0;
                                break;
                            case GeomType.GeomLin:
                                pictureIndex = 2;
                                break;
                            case GeomType.GeomReg:
                                pictureIndex = 4;
                                break;
                            case GeomType.GeomAnno:
                                pictureIndex = 6;
                                break;
                        }
                        // A parent of -1 makes this a root node. Its tag is the SelectSetItem that
                        // the handlers read through node.Tag or ParentNode.Tag.
                        TreeListNode firNode = treeList1.AppendNode(new object[] { vLayer.Name }, -1, item);
                        firNode.StateImageIndex = pictureIndex;
                        foreach (long id in item.IDList)
                        {
                            // The OID is stored twice: as the column 0 value (read as node[0] when
                            // flashing) and as the tag (read as node.Tag when editing).
                            TreeListNode seNode = treeList1.AppendNode(new object[] { id }, firNode, id);
                            seNode.StateImageIndex = pictureIndex + 1;
                            if (firGeomNode == null)
                            {
                                // Remembers the first feature node of the first item that has any
                                // OIDs.
                                firGeomNode = seNode;
                            }
                        }
                    }
                }
                // A feature is auto-focused only when the first root node has exactly one child.
                // Selecting a single line focuses that line, so its flash and editor appear as if
                // it had been clicked. If the first item has no OIDs, nothing is focused.
                if (firGeomNode != null && treeList1.Nodes[0].Nodes.Count == 1)
                {
                    treeList1.FocusedNode = firGeomNode;
                    firGeomNode.Selected = true;
                }
                treeList1.ExpandAll();
                treeList1.EndUpdate();
            }
            // The flag is cleared before the single width calculation, which covers the whole
            // rebuilt tree.
            isIniting = false;
            CalcAndSetColumnBestWidth(this.treeListColumn1);
        }

        private void CalcAndSetColumnBestWidth(TreeListColumn column)
        {
            // The width comes from the first available source. A fixed-width column keeps its
            // width, an editor's BestFitWidth is used when it is above -1, and otherwise every
            // node is measured.
            int bestwidth = -1;
            if (column.OptionsColumn.FixedWidth)
            {
                bestwidth = column.Width;
            }
            else if (column.ColumnEdit != null && column.ColumnEdit.BestFitWidth > -1)
            {
                bestwidth = column.ColumnEdit.BestFitWidth;
            }
            else
            {
                TreeListOperationColumnBestWidth op = new TreeListOperationColumnBestWidth(treeList1, column);
                // Measuring text needs a graphics context, which is added before iterating the
                // nodes and released in finally even if the operation throws.
                treeList1.ViewInfo.GInfo.AddGraphics(null);
                try
                {
                    treeList1.NodesIterator.DoOperation(op);
                }
                finally
                {
                    treeList1.ViewInfo.GInfo.ReleaseGraphics();
                }
                bestwidth = op.BestWidth;
            }
            // An empty tree always gives 0, whatever the other sources would have returned.
            if (treeList1.Nodes.Count ==0 )
            {
                bestwidth = 0;
            }
            // Setting MinWidth to the same value stops the column from being narrowed below its
            // content width.
            column.MinWidth = bestwidth;
            column.Width = bestwidth;
        }
        /// <summary>
        /// 用属性表中整项的图形参数更新指定图元
        /// </summary>
        private void UpdateGeomInfo(DataEditOper deo, MapLayer layer, long oid)
        {
            // The object currently bound to the grid is used, so this must run while the grid
            // still shows the focused node. It returns silently when the grid is empty or holds a
            // different type.
            ZhGeomInfoProperty property = propertyGrid1.SelectedObject as ZhGeomInfoProperty;
            if (deo == null || layer == null || property == null || property.GeoInfo == null)
                return;
            // A separate Clone() result is passed for every OID rather than the grid's own object.
            deo.UpdateInfo(layer, oid, property.GeoInfo.Clone());
        }


        /// <summary>
        /// 更新几何体Info信息
        /// </summary>
        /// <param name="deo">数据编辑操作</param>
        /// <param name="layer">矢量层对象</param>
        /// <param name="oid">OID号</param>
        /// <param name="propertyCaption">属性显示名称</param>
        /// <param name="objVal">属性值</param>
        private void UpdateGeomInfo(DataEditOper deo, MapLayer layer, long oid, string propertyCaption, object objVal)
        {
            // Starts from each feature's own stored info, so only the field named by the caption
            // changes and the other fields keep their per-feature values.
            if (deo != null && layer != null)
            {
                GeomInfo geomInfo = (layer.GetData() as IVectorCls).GetInfo(oid);
                if (geomInfo != null)
                {
                    // The branch is picked by the stored info's type. A caption that matches none
                    // of its branches still writes the info back unchanged.
                    switch (geomInfo.Type)
                    {
                        case GeomType.GeomPnt:
                            {
                                // OutClr and OutPenW are handled as three-slot arrays. Each edit
                                // builds a new array that copies the other two slots. With OutClr
                                // {a,b,c} and VariableColor1 set to x, the result is {a,x,c}.
                                PntInfo pInfo = geomInfo as PntInfo;
                                if (propertyCaption == Resources.String_PointSymbolNo)
                                {
                                    // These are unboxing casts. The grid value must be boxed as
                                    // exactly int or float, otherwise an InvalidCastException is
                                    // thrown.
                                    pInfo.SymID = (int)objVal;
                                }
                                else if (propertyCaption == Resources.String_Height )
                                {
                                    pInfo.Height = (float)objVal;
                                }
                                else if (propertyCaption == Resources.String_Width)
                                {
                                    pInfo.Width = (float)objVal;
                                }
                                else if (propertyCaption == Resources.String_Angle)
                                {
                                    pInfo.Angle = (float)objVal;
                                }
                                else if (propertyCaption == Resources.String_PointSymbolColor)
                                {
                                    pInfo.OutClr = new int[] { (int)objVal, pInfo.OutClr[1], pInfo.OutClr[2] };
                                }
                                else if (propertyCaption == Resources.String_VariableColor1)
                                {
                                    pInfo.OutClr = new int[] { pInfo.OutClr[0] ,(int)objVal, pInfo.OutClr[2] };
                                }
                                else if (propertyCaption == Resources.String_VariableColor2)
                                {
                                    pInfo.OutClr = new int[] { pInfo.OutClr[0], pInfo.OutClr[1], (int)objVal };
                                }
                                else if (propertyCaption == Resources.String_PenWidth)
                                {
                                    pInfo.OutPenW = new float[] { (float)objVal, pInfo.OutPenW[1], pInfo.OutPenW[2] };
                                }
                                else if (propertyCaption == Resources.String_VariablePenWidth1)
                                {
                                    pInfo.OutPenW = new float[] { pInfo.OutPenW[0], (float)objVal, pInfo.OutPenW[2] };
                                }
                                else if (propertyCaption == Resources.String_VariablePenWidth2)
                                {
                                    pInfo.OutPenW = new float[] { pInfo.OutPenW[0], pInfo.OutPenW[1], (float)objVal };
                                }
                                deo.UpdateInfo(layer, oid, geomInfo as PntInfo);
                            }
                            break;
                        case GeomType.GeomLin:
                            {
                                LinInfo lInfo = geomInfo as LinInfo;
                                if (propertyCaption == Resources.String_LineMode)
                                {
                                    // Enum-like fields arrive as display strings and are mapped
                                    // back through LanguageConvert.
                                    lInfo.LinMode = LanguageConvert.LineMarkModeConvert(objVal as string);
                                }
                                else if (propertyCaption == Resources.String_LineStyleID)
                                {
                                    // The style value is expected as two integers joined by '-'.
                                    // For example, "12-3" sets LinStyID 12 and LibID 3. Any other
                                    // shape leaves both fields unchanged.
                                    string[] str = (objVal as string).Split('-');
                                    if (str.Length == 2)
                                    {
                                        lInfo.LinStyID = Convert.ToInt32(str[0]);
                                        lInfo.LibID = Convert.ToInt32(str[1]);
                                    }
                                }
                                else if (propertyCaption == Resources.String_LineColor)
                                {
                                    lInfo.OutClr = new int[] { (int)objVal, lInfo.OutClr[1], lInfo.OutClr[2] };
                                }
                                else if (propertyCaption == Resources.String_VariableColor1)
                                {
                                    lInfo.OutClr = new int[] { lInfo.OutClr[0], (int)objVal, lInfo.OutClr[2] };
                                }
                                else if (propertyCaption == Resources.String_VariableColor2)
                                {
                                    lInfo.OutClr = new int[] { lInfo.OutClr[0], lInfo.OutClr[1], (int)objVal };
                                }
                                else if (propertyCaption == Resources.String_LineWidth)
                                {
                                    lInfo.OutPenW = new float[] { (float)objVal, lInfo.OutPenW[1], lInfo.OutPenW[2] };
                                }
                                else if (propertyCaption == Resources.String_VariableLineWidth1)
                                {
                                    lInfo.OutPenW = new float[] { lInfo.OutPenW[0], (float)objVal, lInfo.OutPenW[2] };
                                }
                                else if (propertyCaption == Resources.String_VariableLineWidth2)
                                {
                                    lInfo.OutPenW = new float[] { lInfo.OutPenW[0], lInfo.OutPenW[1], (float)objVal };
                                }
                                else if (propertyCaption == Resources.String_LineHead)
                                {
                                    lInfo.HeadType = LanguageConvert.LinHeadTypeConvert(objVal as string);
                                }
                                else if (propertyCaption == Resources.String_Corner)
                                {
                                    lInfo.JointType = LanguageConvert.LinJointTypeConvert(objVal as string);
                                }
                                else if (propertyCaption == Resources.String_LinAdjustMethod)
                                {
                                    lInfo.AdjustFlg = LanguageConvert.LinAdjustTypeConvert(objVal as string);
                                }
                                else if (propertyCaption == Resources.String_LineType)
                                {
                                    lInfo.LineType = LanguageConvert.LinTypeConvert(objVal as string);
                                }
                                else if (propertyCaption == Resources.String_LineGenerateMethod)
                                {
                                    lInfo.MakeMethod = LanguageConvert.LinStyleMakeTypeConvert(objVal as string);
                                }
                                else if (propertyCaption == Resources.String_XFactor)
                                {
                                    lInfo.XScale = (float)objVal;
                                }
                                else if (propertyCaption == Resources.String_YFactor)
                                {
                                    lInfo.YScale = (float)objVal;
                                }
                                else if (propertyCaption == Resources.String_MarkPointSymbolID)
                                {
                                    // The mark point symbol fields reuse the variable slots.
                                    // Symbol ID goes to OutClr[1], colour to OutClr[2], size to
                                    // OutPenW[2] and symbol line width to OutPenW[1].
                                    lInfo.OutClr = new int[] { lInfo.OutClr[0], (int)objVal, lInfo.OutClr[2] };
                                }
                                else if (propertyCaption == Resources.String_PointSymbolColor)
                                {
                                    lInfo.OutClr = new int[] { lInfo.OutClr[0], lInfo.OutClr[1], (int)objVal };
                                }
                                else if (propertyCaption == Resources.String_PointSymbolSize)
                                {
                                    lInfo.OutPenW = new float[] { lInfo.OutPenW[0], lInfo.OutPenW[1], (float)objVal };
                                }
                                else if (propertyCaption == Resources.String_PointSymbolLineWidth)
                                {
                                    lInfo.OutPenW = new float[] { lInfo.OutPenW[0], (float)objVal, lInfo.OutPenW[2] };
                                }
                                deo.UpdateInfo(layer, oid, lInfo);
                            }
                            break;
                        case GeomType.GeomReg:
                            {
                                RegInfo rInfo = geomInfo as RegInfo;
                                if (propertyCaption == Resources.String_FillMode)
                                {
                                    rInfo.FillMode = LanguageConvert.RegPatFillModeConvert(objVal as string);
                                }
                                else if (propertyCaption == Resources.String_FillColor)
                                {
                                    // Fill colour and gradient start colour both write FillClr.
                                    rInfo.FillClr = (int)objVal;
                                }
                                else if (propertyCaption == Resources.String_PatternID )
                                {
                                    rInfo.PatID = (int)objVal;
                                }
                                else if (propertyCaption == Resources.String_PatternSize)
                                {
                                    // A single size value sets both pattern dimensions, so 5 gives
                                    // a 5 by 5 pattern.
                                    rInfo.PatHeight = (float)objVal;
                                    rInfo.PatWidth = (float)objVal;
                                }
                                else if (propertyCaption == Resources.String_PatternAngle)
                                {
                                    // Pattern angle and gradient angle both write the same Angle
                                    // field.
                                    rInfo.Angle = (float)objVal;
                                }
                                else if (propertyCaption == Resources.String_PatternColor)
                                {
                                    rInfo.PatClr = (int)objVal;
                                }
                                else if (propertyCaption == Resources.String_PatternPenWidth)
                                {
                                    rInfo.OutPenW = (float)objVal;
                                }
                                else if (propertyCaption == Resources.String_StartColor)
                                {
                                    rInfo.FillClr = (int)objVal;
                                }
                                else if (propertyCaption == Resources.String_EndColor)
                                {
                                    rInfo.EndClr = (int)objVal;
                                }
                                else if (propertyCaption == Resources.String_GradientAngle)
                                {
                                    rInfo.Angle = (float)objVal;
                                }
                                else if (propertyCaption == Resources.String_Transparency)
                                {
                                    // Transparency has to arrive boxed as an sbyte for this cast
                                    // to succeed.
                                    rInfo.Transparency = (SByte)objVal;
                                }
                                deo.UpdateInfo(layer, oid, rInfo);
                            }
                            break;
                        case GeomType.GeomAnno:
                            {
                                // The edited text info is set back onto the stored TextAnno
                                // geometry, and that geometry is written. If the stored annotation
                                // is not a TextAnno, nothing is written.
                                TextAnnInfo tInfo = geomInfo as TextAnnInfo;
                                if (propertyCaption == Resources.String_Font)
                                {
                                    // The font is picked as a FontItem, and only its FontNo is
                                    // stored.
                                    tInfo.Ifnt = (objVal as FontItem).FontNo;
                                }
                                else if (propertyCaption == Resources.String_FontStyle)
                                {
                                    tInfo.Ifnx = LanguageConvert.AnnFontShapeConvert( objVal as string);
                                }
                                else if (propertyCaption == Resources.String_Height)
                                {
                                    tInfo.Height = (float)objVal;
                                }
                                else if (propertyCaption == Resources.String_Width)
                                {
                                    tInfo.Width = (float)objVal;
                                }
                                else if (propertyCaption == Resources.String_Color)
                                {
                                    tInfo.Color = (int)objVal;
                                }
                                else if (propertyCaption == Resources.String_CharSpace)
                                {
                                    tInfo.Space = (float)objVal;
                                }
                                else if (propertyCaption == Resources.String_RotationAngle)
                                {
                                    tInfo.Angle = (float)objVal;
                                }
                                else if (propertyCaption == Resources.String_HorizontalAlign)
                                {
                                    // Boolean options are shown as localized strings. A value
                                    // counts as true only when it equals Resources.String_True.
                                    tInfo.IsHzpl = (objVal as string) == Resources.String_True;
                                }
                                else if (propertyCaption == Resources.String_Bold)
                                {
                                    tInfo.Bold = (objVal as string) == Resources.String_True;
                                }
                                else if (propertyCaption == Resources.String_Hollow)
                                {
                                    tInfo.Hollow = (objVal as string) == Resources.String_True;
                                }
                                else if (propertyCaption == Resources.String_Underline)
                                {
                                    tInfo.UnderLine = (objVal as string) == Resources.String_True;
                                }
                                else if (propertyCaption == Resources.String_DeleteLine)
                                {
                                    tInfo.StrikeOut = (objVal as string) == Resources.String_True;
                                }
                                else if (propertyCaption == Resources.String_Shadow)
                                {
                                    tInfo.Shadow = (objVal as string) == Resources.String_True;
                                }
                                else if (propertyCaption == Resources.String_BackgroundOrContour)
                                {
                                    // Choice 1 turns on the background, and any value other than 1
                                    // or 2 turns off both background and outline.
                                    int result = LanguageConvert.BGOrContourConvert(objVal as string);
                                    tInfo.Back = (result == 1);
                                    tInfo.OutLine = (result == 2); //值为2时表示勾绘外轮廓框
                                }
                                else if (propertyCaption == Resources.String_BackgroundExp)
                                {
                                    tInfo.BackExp = LanguageConvert.BackGroudExpConvert(objVal as string);
                                }
                                else if (propertyCaption == Resources.String_BackgroundColor)
                                {
                                    tInfo.BackClr = (int)objVal;
                                }
                                else if (propertyCaption == Resources.String_ContourWidth)
                                {
                                    // Contour width shares BackExp with background expansion, and
                                    // contour colour shares BackClr with background colour.
                                    // Convert.ToSingle accepts any convertible value, unlike the
                                    // float unboxing casts.
                                    tInfo.BackExp = Convert.ToSingle(objVal);
                                }
                                else if (propertyCaption == Resources.String_ContourColor)
                                {
                                    tInfo.BackClr = (int)objVal;
                                }
                                TextAnno textAnn = deo.GetAnnDat(layer, oid) as TextAnno;
                                if (textAnn != null)
                                {
                                    textAnn.SetAnnInfo(tInfo as AnnInfo);
                                    deo.UpdateInfo(layer, oid, textAnn as GeoAnno);
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 闪烁处理
        /// </summary>
        /// <param name="focNode">The foc node.</param>
        private void FlashFocusedItem(TreeListNode focNode)
        {
            if (focNode != null)
            {
                // Resolves the layer in the same way as the focus handler: the root node's own
                // tag, or the parent's tag for a feature node.
                VectorLayer vLayer = (((focNode.Level == 0) ? focNode : focNode.ParentNode).Tag as SelectSetItem
                    ).Layer as VectorLayer;
                if (vLayer != null)
                {
                    IVectorCls vCls = vLayer.GetData() as IVectorCls;
                    if (vCls != null)
                    {
                        // The previous flash is stopped before new ones start, so switching nodes
                        // does not leave old features flashing.
                        mapControl.EndFlash();
                        if (focNode.Level == 0)
                        {
                            // For a layer node the OIDs are taken from the first item in selectSet
                            // whose layer handle matches. Because of the break, a second item on
                            // the same layer is not flashed.
                            List<SelectSetItem> ssItems = selectSet.Get();
                            if (ssItems != null)
                            {
                                foreach (SelectSetItem eachItem in ssItems)
                                {
                                    if (eachItem.Layer.Handle == vLayer.Handle)
                                    {
                                        foreach (long id in eachItem.IDList)
                                        {
                                            mapControl.StartFlash(eachItem.Layer, id, 500, 5, 6);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        else if (focNode.Level == 1)
                        {
                            // Column 0 holds the feature node's OID as a boxed long.
                            mapControl.StartFlash(vLayer, (long)focNode[0], 500, 5, 6);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置父窗口的句柄
        /// </summary>
        /// <param name="handle"></param>
        public void SetParentHandle(IntPtr handle)
        {
            // Only stores the handle. It takes effect when the form closes.
            _pHandle = handle;
        }

        private void SymModifyGraphParam_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on FormClosing, before the window is destroyed, and passes whatever handle was
            // stored, which may be IntPtr.Zero.
            SetFocus(_pHandle);
        }
    }
}
