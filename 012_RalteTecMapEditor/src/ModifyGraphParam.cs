/*
 * Builds a dialog for editing the display parameters of the selected map objects. Initialize turns
 * the SelectSet into a two-level tree. Each selected vector layer gets a root node, and each
 * object id in it gets a child node. Focusing a node loads a property wrapper into the grid, or
 * loads the HTML annotation editor; double-clicking a child centres the map on that object. Edits
 * from the grid, the annotation text box or the HTML editor are written back through a
 * DataEditOper. Each batch of writes sits between EditHistory Start and End calls. The isIniting
 * and isAnnTextManual flags keep handlers quiet while the code itself rebuilds the tree or fills
 * the text box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 修改图元参数窗体.
    /// </summary>
    public partial class ModifyGraphParam : XtraForm
    {
        /// <summary>
        /// Needs a non-null MapControl. The HTML editor is built against it, and later handlers use
        /// it for flashing, navigation and edit history. The tree stays empty until SelectSet is
        /// assigned.
        /// </summary>
        public ModifyGraphParam(MapControl mapControl)
        {
            InitializeComponent();
            // Icons are appended in point, line, region, annotation order, each as a class icon
            // followed by an item icon. Initialize depends on this pairing: a layer node takes the
            // first icon of a pair (offset 0, 2, 4 or 6) and its object nodes take the next one.
            imageCollection1.Images.AddRange(
                new System.Drawing.Image[]
                    {
                        RalteTec.Desktop.Resources.Png_SfClsPnt_16, RalteTec.Desktop.Resources.Png_PntItem_16,
                        RalteTec.Desktop.Resources.Png_SfClsLin_16, RalteTec.Desktop.Resources.Png_LinItem_16,
                        RalteTec.Desktop.Resources.Png_SfClsReg_16, RalteTec.Desktop.Resources.Png_RegItem_16,
                        RalteTec.Desktop.Resources.Png_ACls_16, RalteTec.Desktop.Resources.Png_AnnItem_16
                    });

            // Must be stored before the HTML editor is created, because that constructor receives
            // this.mapControl.
            this.mapControl = mapControl;
            // The HTML editor is created without a layer and shares Panel2 with the property grid
            // and the annotation text panel. FocusedNodeChanged decides which of them is visible.
            annControl = new HtmlAnnControl(this.mapControl, (MapLayer) null);
            annControl.Dock = DockStyle.Fill;
            splitContainerControl1.Panel2.Controls.Add(annControl);
            // The editor's own OK and Cancel buttons are hidden. In this dialog its changes reach
            // the map through annControl_AnnChangedEvent, which FocusedNodeChanged attaches for
            // HTML annotations.
            annControl.simpleButton_OK.Visible = annControl.simpleButton_Cancel.Visible = false;
            // Runs with selectSet still null. This only clears the tree and sets the first
            // column's width to 0, because there are no nodes.
            Initialize();
        }

        /// <summary>
        /// 地图控件..
        /// </summary>
        public MapControl MapCtrl
        {
            get { return mapControl; }
            // Only replaces the map used by later handlers. It does not rebuild the tree or
            // recreate the HTML editor.
            set { mapControl = value; }
        }

        /// <summary>
        /// 选中结果集.
        /// </summary>
        public SelectSet SelectSet
        {
            get { return selectSet; }
            set
            {
                selectSet = value;
                // The flag is dropped while the text box is cleared. This makes
                // textEdit_AnnText_EditValueChanged return early instead of writing an empty
                // string into the annotations of whatever node is still focused.
                isAnnTextManual = false;
                textEdit_AnnText.Text = "";
                isAnnTextManual = true;
                // Rebuilds the tree for the new selection. Assigning null, or a set whose Get()
                // returns null, leaves the tree empty.
                Initialize();
            }
        }

        /// <summary>
        /// 注册注记窗体的事件.
        /// </summary>
        private void ModifyGraphParam_Shown(object sender, EventArgs e)
        {
            // Hooks up the HTML editor's rich-edit events once the form is on screen; the
            // constructor does not do this step.
            annControl.AddRichEditEvent();
        }

        /// <summary>
        /// 节点焦点加载之前发生事件.
        /// </summary>
        private void treeList1_BeforeFocusNode(object sender, DevExpress.XtraTreeList.BeforeFocusNodeEventArgs e)
        {
            // When focus leaves a layer node while the grid holds a ZhGeomInfoProperty, its
            // GeoInfo is saved into that node's second column value. FocusedNodeChanged reads
            // e.Node[1] for layer nodes, so the common parameters the user set reappear when the
            // node is focused again.
            if (e.OldNode != null && e.OldNode.Level == 0 &&
                propertyGrid1.SelectedObject is ZhGeomInfoProperty)
            {
                e.OldNode[1] = (propertyGrid1.SelectedObject as ZhGeomInfoProperty).GeoInfo;
            }
        }

        /// <summary>
        /// 焦点节点改变事件.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Only the text-annotation branches set this to true. The last line of the handler
            // uses it to show or hide the annotation text panel, so every other path hides it.
            bool bShowAnnText = false;
            if (e.Node != null)
            {
                // Runs first. FlashFocusedItem does nothing for layer nodes or while Initialize is
                // running, so only focusing an object node starts a flash.
                FlashFocusedItem(e.Node);
                // The tree has exactly two levels, and only a layer node carries a SelectSetItem
                // in its Tag, so an object node looks up its parent. A layer that is not a
                // VectorLayer yields null, and the handler then shows nothing new.
                VectorLayer layer =
                    ((e.Node.Level == 0 ? e.Node : e.Node.ParentNode).Tag as SelectSetItem).Layer
                        as VectorLayer;
                if (layer != null)
                {
                    IVectorCls cls = (layer as MapLayer).GetData() as IVectorCls;
                    // Simple feature classes are edited through GeomInfo wrappers. Annotation
                    // classes are handled below by annotation kind.
                    if (cls is SFeatureCls)
                    {
                        GeomInfo geomInfo = null;
                        if (e.Node.Level == 0)
                        {
                            // A layer node stands for every object in the layer, so there is no
                            // single stored info to read. It uses what BeforeFocusNode saved,
                            // which is null the first time the node is focused.
                            geomInfo = e.Node[1] as GeomInfo;
                        }
                        else if (e.Node.Level == 1)
                        {
                            // An object node's Tag holds its object id as a boxed long, put there
                            // by Initialize, so it must be unboxed as long.
                            geomInfo = cls.GetInfo((long) e.Node.Tag);
                        }

                        ZhGeomInfoProperty zhPty = null;
                        // Each geometry type gets its own wrapper. A missing info is replaced by a
                        // fresh default instance so the grid always has values to show. Any
                        // geometry type other than point, line or region leaves zhPty null, and
                        // assigning null empties the grid.
                        switch ((layer as MapLayer).GeometryType)
                        {
                            case GeomType.enumPOINT:                                
                                if (geomInfo == null)
                                {
                                    geomInfo = new PntInfo();
                                }
                                zhPty = new ZhPntInfoProperty(layer,geomInfo as PntInfo);
                                break;
                            case GeomType.enumLINE:
                                if (geomInfo == null)
                                {
                                    geomInfo = new LinInfo();
                                }
                                zhPty = new ZhLinInfoProperty(layer, geomInfo as LinInfo);
                                break;
                            case GeomType.enumREGION:
                                if (geomInfo == null)
                                {
                                    geomInfo = new RegInfo();
                                }
                                zhPty = new ZhRegInfoProperty(layer,geomInfo as RegInfo);
                                break;
                        }

                        propertyGrid1.SelectedObject = zhPty;
                        propertyGrid1.ExpandAllGridItems();
                        if (annControl != null)
                        {
                            annControl.Visible = false;
                        }
                        propertyGrid1.Visible = true;
                    }
                    else if (cls is AnnotationCls)
                    {
                        // On a layer node, annotation edits apply to all objects of the layer. The
                        // grid gets a TextAnnInfo wrapper, either the one saved by BeforeFocusNode
                        // or a new default.
                        if (e.Node.Level == 0)
                        {
                            bShowAnnText = true;
                            TextAnnInfo annInfo;
                            annInfo = e.Node[1] as TextAnnInfo;
                            if (annInfo == null)
                            {
                                annInfo = new TextAnnInfo();
                            }
                            ZhGeomInfoProperty zhPty = new ZhAnnInfoProperty(layer, annInfo);
                            propertyGrid1.SelectedObject = zhPty;
                            propertyGrid1.ExpandAllGridItems();
                            if (annControl != null)
                            {
                                annControl.Visible = false;
                            }
                            propertyGrid1.Visible = true;
                            // The text box is cleared under the guard flag, because a layer node
                            // has no single text to show. Text typed here later is written to
                            // every object in the layer's id list.
                            isAnnTextManual = false;
                            textEdit_AnnText.Text = "";
                            isAnnTextManual = true;
                        }
                        else
                        {
                            // On an object node the stored geometry is read by id, and its
                            // annotation kind chooses the editor. Text, arc, circle and image
                            // annotations use the grid; HTML annotations use annControl.
                            GeoAnno geoAnno = (cls as AnnotationCls).GetGeometry((long) e.Node.Tag) as GeoAnno;
                            if (geoAnno != null)
                            {
                                switch (geoAnno.AnnType)
                                {
                                    case AnnType.TEXTANNO:
                                        {
                                            bShowAnnText = true;
                                            TextAnno textAnno = geoAnno as TextAnno;
                                            if (textAnno != null)
                                            {
                                                ZhGeomInfoProperty zhGeoInfoProperty = new ZhAnnInfoProperty(layer,
                                                                                                             textAnno.GetAnnInfo() as TextAnnInfo);
                                                propertyGrid1.SelectedObject = zhGeoInfoProperty;
                                                propertyGrid1.ExpandAllGridItems();
                                                if (annControl != null)
                                                {
                                                    annControl.Visible = false;
                                                }
                                                // The current text is loaded under the guard flag,
                                                // so filling the box is not taken as a user edit and
                                                // written back.
                                                isAnnTextManual = false;
                                                textEdit_AnnText.Text = textAnno.Text;
                                                isAnnTextManual = true;
                                                propertyGrid1.Visible = true;
                                            }
                                        }
                                        break;
                                    case AnnType.HTMLANNO:
                                        {
                                            HtmlAnno htmlAnno = geoAnno as HtmlAnno;
                                            if (htmlAnno != null)
                                            {
                                                // The change handler is detached while HtmlText and
                                                // the size are loaded, so any AnnChangedEvent raised
                                                // during loading is not written back. Removing
                                                // before adding also keeps the handler from being
                                                // attached twice when HTML annotations are focused
                                                // one after another.
                                                annControl.AnnChangedEvent -= annControl_AnnChangedEvent;
                                                annControl.firstShow = true;
                                                annControl.HtmlText = htmlAnno.Text;
                                                annControl.AnnWidth = htmlAnno.Width;
                                                annControl.AnnHeight = htmlAnno.Height;
                                                annControl.AnnChangedEvent += annControl_AnnChangedEvent;
                                                // HTML annotations are edited only in annControl.
                                                // The grid is hidden, and the text panel stays
                                                // hidden because bShowAnnText remains false.
                                                propertyGrid1.Visible = false;
                                                annControl.Visible = true;
                                            }
                                        }
                                        break;
                                    case AnnType.ARCANNO:
                                        {
                                            ArcAnno arcAnno = geoAnno as ArcAnno;
                                            if (arcAnno != null)
                                            {
                                                // Arc, circle and image wrappers are built from the
                                                // annotation geometry itself rather than from a
                                                // GeomInfo. That is why BeforeFocusNode only saves
                                                // grid objects that are ZhGeomInfoProperty.
                                                ZhArcAnnProperty info = new ZhArcAnnProperty(layer, arcAnno);
                                                propertyGrid1.SelectedObject = info;
                                                propertyGrid1.ExpandAllGridItems();
                                                if (annControl != null)
                                                {
                                                    annControl.Visible = false;
                                                }
                                                propertyGrid1.Visible = true;
                                            }
                                        }
                                        break;
                                    case AnnType.CIRCLEANNO:
                                        {
                                            CircleAnno circleAnno = geoAnno as CircleAnno;
                                            if (circleAnno != null)
                                            {
                                                ZhCircleAnnProperty info = new ZhCircleAnnProperty(layer, circleAnno);
                                                propertyGrid1.SelectedObject = info;
                                                propertyGrid1.ExpandAllGridItems();
                                                if (annControl != null)
                                                {
                                                    annControl.Visible = false;
                                                }
                                                propertyGrid1.Visible = true;
                                            }
                                        }
                                        break;
                                    case AnnType.IMAGEANNO:
                                        {
                                            ImageAnno imageAnno = geoAnno as ImageAnno;
                                            if (imageAnno != null)
                                            {
                                                ZhImageAnnProperty info = new ZhImageAnnProperty(layer, imageAnno);
                                                propertyGrid1.SelectedObject = info;
                                                propertyGrid1.ExpandAllGridItems();
                                                if (annControl != null)
                                                {
                                                    annControl.Visible = false;
                                                }
                                                propertyGrid1.Visible = true;
                                            }
                                        }
                                        break;
                                    // Any other annotation kind leaves the grid and editor in the
                                    // state they had before focus moved.
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // With no focused node, for example after the tree is cleared, both editors are
                // hidden.
                if (annControl != null)
                {
                    annControl.Visible = false;
                }
                propertyGrid1.Visible = false;
            }
            // The panel is visible only for a text-annotation layer node or a text-annotation
            // object node.
            panelControl_AnnText.Visible = bShowAnnText;
        }

        /// <summary>
        /// 双击图元节点，聚焦到地图控件对应的图元.
        /// </summary>
        private void treeList1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Hit-tests the click position. Only object nodes (level 1) react; double-clicking a
            // layer node or empty space does nothing.
            TreeListNode hitInfoNode = treeList1.CalcHitInfo(e.Location).Node;
            if (hitInfoNode != null && hitInfoNode.Level == 1)
            {
                // Stops any running flash before new focus data is pushed, so the old highlight
                // does not linger.
                mapControl.EndFlash();
                SelectSetItem item = hitInfoNode.ParentNode.Tag as SelectSetItem;
                if (item != null && item.Layer != null)
                {
                    IBasCls ibCls = item.Layer.GetData();
                    if (ibCls is IVectorCls)
                    {
                        IVectorCls vCls = ibCls as IVectorCls;
                        // The object's bounding rectangle is read by the id stored in column 0 and
                        // converted from layer coordinates to device coordinates with the map's
                        // current transformation.
                        Rect rect = CoordinateTran.LpToDp(mapControl.Transformation, item.Layer,
                                                          vCls.GetRect((long) hitInfoNode[0]));
                        // Jumps to the rectangle's centre. For example, XMin 10, XMax 30, YMin 20,
                        // YMax 40 gives the point (20, 30).
                        mapControl.JumpTo(new Dot((rect.XMin + rect.XMax)/2, (rect.YMin + rect.YMax)/2));
                        // The clicked object is pushed as focus data first. The whole selection is
                        // then added through FlashSelectSet, and only then does flashing start.
                        mapControl.PushFocusData(item.Layer, (long) hitInfoNode[0], FocusDataType.FOUCUSDATAONLY);
                        FlashSelectSet.PushFocusData(mapControl, selectSet);
                        mapControl.StartFlash();
                    }
                }
            }
        }

        private void treeList1_NodeChanged(object sender, DevExpress.XtraTreeList.NodeChangedEventArgs e)
        {
            // Every AppendNode in Initialize raises NodeChanged. Skipping those calls means
            // Initialize resizes the column once, at its end, instead of once per node.
            if (isIniting == false)
            {
                CalcAndSetColumnBestWidth(treeListColumn1);
            }
        }

        private void textEdit_AnnText_EditValueChanged(object sender, EventArgs e)
        {
            // False only while the code itself sets the text box, so programmatic loads and clears
            // are not written back as edits.
            if (isAnnTextManual == false)
            {
                return;
            }
            TreeListNode focNode = treeList1.FocusedNode;
            if (focNode != null)
            {
                List<long> oidList = null;
                MapLayer layer = null;
                // A layer node's Tag is its SelectSetItem, so the text goes to every id in it. An
                // object node's Tag is a boxed long id, so the list holds just that one id, and
                // the layer comes from the parent.
                if (focNode.Tag is SelectSetItem)
                {
                    oidList = (focNode.Tag as SelectSetItem).IDList;
                    layer = (focNode.Tag as SelectSetItem).Layer;
                }
                else
                {
                    oidList = new List<long>();
                    oidList.Add((long) focNode.Tag);
                    if (focNode.ParentNode != null && (focNode.ParentNode.Tag is SelectSetItem))
                    {
                        layer = (focNode.ParentNode.Tag as SelectSetItem).Layer;
                    }
                }
                if (layer != null && oidList != null)
                {
                    // The same string is written to every object in the list. For example, a layer
                    // node with ids 4, 7 and 9 gives all three text annotations the typed text.
                    string strValue = textEdit_AnnText.Text;
                    // All writes for one keystroke-driven change sit between EditHistory Start and
                    // End, after AppendDevEnv is called with the active map's handle.
                    DataEditOper deo = new DataEditOper(selectSet, mapControl.EditHistory);
                    mapControl.EditHistory.Start(this.ToString());
                    mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                    GeoAnno geoAnno;
                    foreach (long oid in oidList)
                    {
                        // Only TextAnno geometries get the new text. Other annotation kinds read
                        // here are passed back to UpdateAnnString as they were.
                        geoAnno = deo.GetAnnDat(layer, oid);
                        if (geoAnno is TextAnno)
                        {
                            (geoAnno as TextAnno as GeoAnno).Text = strValue;
                        }
                        deo.UpdateAnnString(layer, oid, geoAnno);
                    }
                    mapControl.EditHistory.End();
                }
            }
        }

        private void propertyGrid1_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            TreeListNode focNode = treeList1.FocusedNode;
            if (focNode != null)
            {
                // The changed row is identified by its visible label, which is compared against
                // the localized resource strings below. The wrappers must therefore label their
                // rows with those same resources for an edit to be recognised.
                string propertyCaption = e.ChangedItem.Label;
                object propertyValObj = e.ChangedItem.Value;

                // On a layer node an edit applies to every object id of that layer.
                if (focNode.Level == 0)
                {
                    SelectSetItem item = focNode.Tag as SelectSetItem;
                    DataEditOper deo = new DataEditOper(selectSet, mapControl.EditHistory);
                    mapControl.EditHistory.Start(this.ToString());
                    mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                    #region 修改通用属性值
                    // These captions name the top-level entry for a whole point, line, region or
                    // annotation item. Changing it replaces each object's full info with the
                    // grid's info.
                    if (propertyCaption == Resources.String_PointItemParam ||
                        propertyCaption == Resources.String_LineItemParam || 
                        propertyCaption == Resources.String_RegionItemParam ||
                        propertyCaption == Resources.String_AnnItemParam)
                    {
                        foreach (long oid in item.IDList)
                        {
                            UpdateGeomInfo(deo, item.Layer, oid);
                        }
                    }
                    #endregion
                    else
                    {
                        // A single row was changed, so only that parameter is merged into each
                        // object's own stored info. For example, changing the width of three
                        // points with different symbols updates their widths and keeps their
                        // symbols.
                        foreach (long oid in item.IDList)
                        {
                            UpdateGeomInfo(deo, item.Layer, oid, propertyCaption, propertyValObj);
                        }
                    }

                    mapControl.EditHistory.End();
                }
                else
                {
                    // On an object node the grid's wrapper was built from that object's own info,
                    // so the whole edited info is written back to it.
                    DataEditOper deo = new DataEditOper(selectSet, mapControl.EditHistory);
                    mapControl.EditHistory.Start(this.ToString());
                    mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                    // The object id comes from the node's Tag as a boxed long, and the layer comes
                    // from the parent's SelectSetItem.
                    UpdateGeomInfo(deo, (focNode.ParentNode.Tag as SelectSetItem).Layer, (long) focNode.Tag);
                    mapControl.EditHistory.End();
                }
            }
        }

        /// <summary>
        /// 按帮助按钮时提示用户.
        /// </summary>
        private void ModifyGraphParam_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shows a message instead of help.
            XMessageBox.Information(Resources.String_ModifyRelevantAttr);
            // Setting Cancel stops the form from entering the pointer help mode that the title-bar
            // help button would otherwise start.
            e.Cancel = true;
        }

        /// <summary>
        /// 按键按下事件.
        /// </summary>
        private void ModifyGraphParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 27 is the Escape key. The designer sets KeyPreview, so the form sees the
            // key even when a child control has focus.
            if (e.KeyChar == 27) Close();
        }

        /// <summary>
        /// 刷新地图控件.
        /// </summary>
        private void ModifyGraphParam_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Redraws the map once the dialog is gone, so the last edits and the end of any
            // flashing show up.
            mapControl.TryRefresh();
        }


        #region 属性

        #region 初始化字段

        /// <summary>
        /// Source of the tree. It is also handed to every DataEditOper and to FlashSelectSet when
        /// flashing.
        /// </summary>
        private SelectSet selectSet;

        private MapControl mapControl;

        /// <summary>
        /// True only while Initialize runs. It suppresses column resizing in NodeChanged and
        /// flashing in FlashFocusedItem.
        /// </summary>
        private bool isIniting;

        /// <summary>
        /// HTML annotation editor placed in Panel2. Its visibility is switched against the property
        /// grid by FocusedNodeChanged.
        /// </summary>
        private HtmlAnnControl annControl;

        /// <summary>
        /// Set to false around programmatic text box changes, so textEdit_AnnText_EditValueChanged
        /// ignores them.
        /// </summary>
        private bool isAnnTextManual = true;

        #endregion

        #endregion

        #region 方法

        #region 私有方法

        /// <summary>
        /// 改变html样式后刷新图元
        /// </summary>
        private void annControl_AnnChangedEvent()
        {
            // Only object nodes are written. The HTML editor is loaded only when an HTML
            // annotation object node is focused.
            TreeListNode focNode = treeList1.FocusedNode;
            if (focNode != null && focNode.Level == 1)
            {
                DataEditOper deo = new DataEditOper(selectSet, mapControl.EditHistory);
                mapControl.EditHistory.Start(this.ToString());
                mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                // Reads the current annotation of the focused object through the same DataEditOper
                // that later writes it.
                GeoAnno geoAnno = deo.GetAnnDat((focNode.ParentNode.Tag as SelectSetItem).Layer, (long) focNode.Tag);
                if (geoAnno != null)
                {
                    // The editor's text is applied to any annotation kind found, but width and
                    // height only to HTML annotations. The sizes go through Convert.ToSingle.
                    geoAnno.Text = annControl.HtmlText;
                    if (AnnType.HTMLANNO == geoAnno.AnnType)
                    {
                        HtmlAnno htmlAnno = geoAnno as HtmlAnno;
                        htmlAnno.Height = System.Convert.ToSingle(annControl.AnnHeight);
                        htmlAnno.Width = System.Convert.ToSingle(annControl.AnnWidth);
                    }
                }
                // Written back with the layer and id from the focused node, within the same
                // edit-history bracket.
                deo.UpdateAnnString((focNode.ParentNode.Tag as SelectSetItem).Layer, (long) focNode.Tag, geoAnno);
                mapControl.EditHistory.End();
            }
        }

        /// <summary>
        /// 调整列宽.
        /// </summary>
        private void CalcAndSetColumnBestWidth(DevExpress.XtraTreeList.Columns.TreeListColumn column)
        {
            // The width comes from, in order: a fixed column width, the in-place editor's best-fit
            // width when that is not negative, or a measurement of every node's content.
            int bestWidth = -1;
            if (column.OptionsColumn.FixedWidth)
            { //固定列宽
                bestWidth = column.Width;
            }
            else if (column.ColumnEdit != null && column.ColumnEdit.BestFitWidth > -1)
            {
                bestWidth = column.ColumnEdit.BestFitWidth;
            }
            else
            {
                DevExpress.XtraTreeList.Nodes.Operations.TreeListOperationColumnBestWidth op = new DevExpress.XtraTreeList.Nodes.Operations.TreeListOperationColumnBestWidth(treeList1, column);
                // A graphics context is attached before the measuring walk. The finally block
                // releases it even if the walk throws.
                treeList1.ViewInfo.GInfo.AddGraphics(null);

                try
                {
                    treeList1.NodesIterator.DoOperation(op);
                }
                finally
                {
                    treeList1.ViewInfo.GInfo.ReleaseGraphics();
                }

                // After the operation has visited all nodes, it holds the widest content it found.
                bestWidth = op.BestWidth;
            }

            // An empty tree overrides any width found above with 0.
            if (treeList1.Nodes.Count == 0)
            {
                bestWidth = 0;
            }
            // Setting MinWidth to the same value keeps the column from being narrowed below the
            // measured content.
            column.MinWidth = bestWidth;
            column.Width = bestWidth;
        }

        /// <summary>
        /// 闪烁焦点节点对应的图元.
        /// </summary>
        /// <param name="focNode">focNode选中的节点</param>
        private void FlashFocusedItem(TreeListNode focNode)
        {
            // Skipped while Initialize rebuilds the tree, so auto-focusing a node during rebuild
            // does not start flashing.
            if (focNode != null && isIniting == false)
            {
                VectorLayer layer = ((focNode.Level == 0 ? focNode : focNode.ParentNode).Tag as SelectSetItem).Layer
                                        as VectorLayer;
                if (layer != null)
                {
                    IVectorCls cls = (layer as MapLayer).GetData() as IVectorCls;
                    if (cls != null)
                    {
                        // A layer node returns here without calling EndFlash, so a flash already
                        // running for an earlier object keeps running.
                        if (focNode.Level == 0)
                        {
                            return;
                        }
                        if (focNode.Level == 1)
                        {
                            // Same sequence as a double-click, without the jump. The previous
                            // flash is ended, the object from column 0 is pushed, the whole
                            // selection is added, and flashing restarts.
                            mapControl.EndFlash();
                            mapControl.PushFocusData(layer as MapLayer, (long) focNode[0],
                                                     FocusDataType.FOUCUSDATAONLY);
                            FlashSelectSet.PushFocusData(mapControl, selectSet);
                            mapControl.StartFlash();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        private void Initialize()
        {
            // Raised before the nodes are cleared, so handlers fired while the tree is rebuilt
            // skip flashing and resizing.
            isIniting = true;
            treeList1.Nodes.Clear();
            // A null set or a null item list both leave the tree empty.
            if (selectSet != null && selectSet.Get() != null)
            {
                // BeginUpdate and EndUpdate bracket the node additions, so the tree redraws once
                // at the end.
                treeList1.BeginUpdate();
                List<SelectSetItem> layers = selectSet.Get();
                TreeListNode focNode = null;
                foreach (SelectSetItem item in layers)
                {
                    // Items whose layer is not a VectorLayer get no node at all, so they cannot be
                    // focused or edited here.
                    if (item.Layer is VectorLayer)
                    {
                        VectorLayer lay = item.Layer as VectorLayer;
                        // Picks the layer's icon offset, and object nodes use the next one. For
                        // example, a line layer node gets 2 and its objects get 3. Any other
                        // geometry type keeps 0.
                        int iconIndex = 0;
                        switch (lay.GeometryType)
                        {
                            case RalteTec.GeoObjects.GeomType.enumPOINT:
                                iconIndex = 0;
                                break;
                            case RalteTec.GeoObjects.GeomType.enumLINE:
                                iconIndex = 2;
                                break;
                            case RalteTec.GeoObjects.GeomType.enumREGION:
                                iconIndex = 4;
                                break;
                            case RalteTec.GeoObjects.GeomType.enumANNOTATION:
                                iconIndex = 6;
                                break;
                        }
                        // Root node with -1 as its parent: column 0 shows the layer name, and the
                        // Tag holds the SelectSetItem that the handlers read back.
                        TreeListNode parentNode = treeList1.AppendNode(new object[] { (lay as MapLayer).Name }, -1,
                                                                       item);
                        parentNode.StateImageIndex = iconIndex;
                        foreach (long oid in item.IDList)
                        {
                            // Each object node stores its id both as column 0 value and as Tag.
                            // Flashing and jumping read node[0]; editing and info lookup read the
                            // Tag.
                            TreeListNode childNode = treeList1.AppendNode(new object[] { oid }, parentNode, oid);
                            childNode.StateImageIndex = iconIndex + 1;
                            if (focNode == null)
                            {
                                // Remembers the first object of the first vector layer as the
                                // candidate for auto-focus.
                                focNode = childNode;
                            }
                        }
                    }
                }
                //如果当前只有一个图元被选中，则默认选中
                if (focNode != null && treeList1.Nodes[0].Nodes.Count == 1)
                {
                    // The test only looks at the first layer node having exactly one child. For
                    // example, layers with 1 and 5 objects still auto-focus the first object,
                    // while a first layer with 2 objects does not.
                    treeList1.FocusedNode = focNode;
                    focNode.Selected = true;
                }
                // All layer nodes are expanded, so every object id is visible right away.
                treeList1.ExpandAll();
                treeList1.EndUpdate();
            }
            // Cleared before the width pass, so later NodeChanged events resize normally again.
            isIniting = false;
            CalcAndSetColumnBestWidth(treeListColumn1);
        }
        /// <summary>
        /// 用属性表中整项的图形参数更新指定图元
        /// </summary>
        private void UpdateGeomInfo(DataEditOper deo, MapLayer layer, long oid)
        {
            // Uses the info object currently shown in the grid. It does nothing when nothing
            // usable is shown or an argument is null.
            ZhGeomInfoProperty property = propertyGrid1.SelectedObject as ZhGeomInfoProperty;
            if (deo == null || layer == null || property == null || property.GeoInfo == null)
                return;
            // A Clone is passed for each id rather than the grid's own instance, so objects
            // updated in one loop do not all receive the same info object.
            deo.UpdateInfo(layer, oid, property.GeoInfo.Clone());
        }


        /// <summary>
        /// 更新制定图元的属性.
        /// </summary>
        private void UpdateGeomInfo(DataEditOper deo, MapLayer layer, long oid, string propertyCaption, object objVal)
        {
            // Writes one changed parameter into the object's existing info, then stores the info
            // through deo.UpdateInfo. A missing DataEditOper or layer, or data that is not an
            // IVectorCls, writes nothing.
            if (deo != null && layer != null)
            {
                IVectorCls cls = layer.GetData() as IVectorCls;
                if (cls != null)
                {
                    // The object's stored info is the base. Only the field named by
                    // propertyCaption is changed, and the rest is kept.
                    GeomInfo geomInfo = cls.GetInfo(oid);
                    #region 点

                    if (cls is SFeatureCls)
                    {
                        switch ((cls as SFeatureCls).GeomType)
                        {
                            case GeomType.enumPOINT:
                                {
                                    PntInfo pntInfo = geomInfo as PntInfo;
                                    if (pntInfo == null)
                                    {
                                        pntInfo = new PntInfo();
                                    }
                                    // Captions are tested in order and the first match wins. Each
                                    // cast such as (int)objVal or (float)objVal is an unboxing, so
                                    // it throws InvalidCastException unless the grid supplied
                                    // exactly that boxed type.
                                    if (propertyCaption == Resources.String_PointSymbolNo)
                                    {
                                        pntInfo.SymID = (int) objVal;
                                    }
                                    else if (propertyCaption == Resources.String_Height)
                                    {
                                        pntInfo.Height = (float) objVal;
                                    }
                                    else if (propertyCaption == Resources.String_Width)
                                    {
                                        pntInfo.Width = (float) objVal;
                                    }
                                    else if (propertyCaption == Resources.String_Angle)
                                    {
                                        pntInfo.Angle = (float) objVal;
                                    }
                                    else if (propertyCaption == Resources.String_PointSymbolColor)
                                    {
                                        // OutClr holds three colour slots: symbol colour, variable
                                        // colour 1 and variable colour 2. A new array is built
                                        // that copies the two untouched slots. For example, {5, 8,
                                        // 9} with a new symbol colour 3 becomes {3, 8, 9}.
                                        pntInfo.OutClr = new int[] {(int) objVal, pntInfo.OutClr[1], pntInfo.OutClr[2]};
                                    }
                                    else if (propertyCaption == Resources.String_VariableColor1)
                                    {
                                        pntInfo.OutClr = new int[] {pntInfo.OutClr[0], (int) objVal, pntInfo.OutClr[2]};
                                    }
                                    else if (propertyCaption == Resources.String_VariableColor2)
                                    {
                                        pntInfo.OutClr = new int[] {pntInfo.OutClr[0], pntInfo.OutClr[1], (int) objVal};
                                    }
                                    else if (propertyCaption == Resources.String_PenWidth)
                                    {
                                        // OutPenW follows the same three-slot pattern as OutClr:
                                        // pen width, then variable pen widths 1 and 2.
                                        pntInfo.OutPenW = new float[] {(float) objVal, pntInfo.OutPenW[1], pntInfo.OutPenW[2]};
                                    }
                                    else if (propertyCaption == Resources.String_VariablePenWidth1)
                                    {
                                        pntInfo.OutPenW = new float[] {pntInfo.OutPenW[0], (float) objVal, pntInfo.OutPenW[2]};
                                    }
                                    else if (propertyCaption == Resources.String_VariablePenWidth2)
                                    {
                                        pntInfo.OutPenW = new float[] {pntInfo.OutPenW[0], pntInfo.OutPenW[1], (float) objVal};
                                    }
                                    else if (propertyCaption == Resources.String_OvprntOutPut)
                                    {
                                        // Booleans arrive as localized display strings and are
                                        // true only when they equal Resources.String_True.
                                        pntInfo.Ovprnt = (objVal as String) == Resources.String_True;
                                    }
                                    deo.UpdateInfo(layer, oid, pntInfo);
                                }
                                break;
                            #endregion
                            #region 线
                            case GeomType.enumLINE:
                                {
                                    LinInfo linInfo = geomInfo as LinInfo;
                                    if (linInfo == null)
                                    {
                                        linInfo = new LinInfo();
                                    }
                                    // Line mode and overprint are handled for any line style.
                                    // Every other caption is interpreted by the line's current
                                    // LinStyle, so a style change and a style-specific edit never
                                    // happen in the same call.
                                    if (propertyCaption == Resources.String_LineMode)
                                    {
                                        linInfo.LinStyle = LanguageConvert.LineStyleConvert(objVal as String);
                                    }
                                    else if (propertyCaption == Resources.String_OvprntOutPut)
                                    {
                                        linInfo.Ovprnt = (objVal as String) == Resources.String_True;
                                    }
                                    else
                                    {
                                        switch (linInfo.LinStyle)
                                        {
                                            case LineStyle.COMMONLIN:
                                            case LineStyle.SHAPELIN:
                                                {
                                                    if (propertyCaption == Resources.String_LineStyleID)
                                                    {
                                                        // The style id arrives as "style-library". For
                                                        // example, "12-3" sets LinStyID 12 and LibID 3. A
                                                        // non-numeric part makes Convert.ToInt32 throw
                                                        // FormatException.
                                                        string[] strID = (objVal as String).Split('-');
                                                        // This break leaves the LinStyle switch without
                                                        // changing anything, so the unchanged info is still
                                                        // written by UpdateInfo below.
                                                        if (strID.Length != 2)
                                                            break;
                                                        linInfo.LinStyID = System.Convert.ToInt32(strID[0]);
                                                        linInfo.LibID = System.Convert.ToInt32(strID[1]);
                                                    }
                                                    else if (propertyCaption == Resources.String_LineColor)
                                                    {
                                                        linInfo.OutClr = new int[] { (int)objVal, linInfo.OutClr[1], linInfo.OutClr[2] };
                                                    }
                                                    else if (propertyCaption == Resources.String_LineWidth)
                                                    {
                                                        linInfo.OutPenW = new float[] {(float) objVal, linInfo.OutPenW[1], linInfo.OutPenW[2]};
                                                    }
                                                    else if(propertyCaption == Resources.String_LineHead)
                                                    {
                                                        linInfo.HeadType = LanguageConvert.LinHeadTypeConvert(objVal as String);
                                                    }
                                                    else if (propertyCaption == Resources.String_Corner)
                                                    {
                                                        linInfo.JointType = LanguageConvert.LinJointTypeConvert(objVal as String);
                                                    }
                                                    else if (propertyCaption == Resources.String_LinAdjustMethod)
                                                    {
                                                        linInfo.AdjustFlg = LanguageConvert.LinAdjustTypeConvert(objVal as String);
                                                    }
                                                    else if (propertyCaption == Resources.String_LineGenerateMethod)
                                                    {
                                                        linInfo.MakeMethod = LanguageConvert.LinStyleMakeTypeConvert(objVal as String);
                                                    }
                                                    else if (propertyCaption == Resources.String_XFactor)
                                                    {
                                                        linInfo.XScale = (float) objVal;
                                                    }
                                                    else if (propertyCaption == Resources.String_YFactor)
                                                    {
                                                        linInfo.YScale = (float) objVal;
                                                    }
                                                    else if (linInfo.LinStyle == LineStyle.COMMONLIN)
                                                    {
                                                        if (propertyCaption == Resources.String_LineType)
                                                        {
                                                            linInfo.LineType = LanguageConvert.LinTypeConvert(objVal as String);
                                                        }
                                                        else if (propertyCaption == Resources.String_VariableColor1)
                                                        {
                                                            linInfo.OutClr = new int[] { linInfo.OutClr[0], (int)objVal, linInfo.OutClr[2] };
                                                        }
                                                        else if (propertyCaption == Resources.String_VariableColor2)
                                                        {
                                                            linInfo.OutClr = new int[] { linInfo.OutClr[0], linInfo.OutClr[1], (int)objVal };
                                                        }
                                                        else if (propertyCaption == Resources.String_VariableLineWidth1)
                                                        {
                                                            linInfo.OutPenW = new float[] { linInfo.OutPenW[0], (float)objVal, linInfo.OutPenW[2] };
                                                        }
                                                        else if (propertyCaption == Resources.String_VariableLineWidth2)
                                                        {
                                                            linInfo.OutPenW = new float[] { linInfo.OutPenW[0], linInfo.OutPenW[1], (float)objVal };
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // For shape lines OutClr[1] stores the mark point
                                                        // symbol id and OutClr[2] its colour. OutPenW[2]
                                                        // stores the symbol size and OutPenW[1] its line
                                                        // width.
                                                        if (propertyCaption == Resources.String_MarkMode)
                                                        {
                                                            linInfo.LinMode = LanguageConvert.LineMarkModeConvert(objVal as String);
                                                        }
                                                        else if (propertyCaption == Resources.String_MarkPointSymbolID)
                                                        {
                                                            linInfo.OutClr = new int[] { linInfo.OutClr[0], (int)objVal, linInfo.OutClr[2] };
                                                        }
                                                        else if (propertyCaption == Resources.String_PointSymbolColor)
                                                        {
                                                            linInfo.OutClr = new int[] { linInfo.OutClr[0], linInfo.OutClr[1], (int)objVal };
                                                        }
                                                        else if (propertyCaption == Resources.String_PointSymbolSize)
                                                        {
                                                            linInfo.OutPenW = new float[] { linInfo.OutPenW[0], linInfo.OutPenW[1], (float)objVal };
                                                        }
                                                        else if (propertyCaption == Resources.String_PointSymbolLineWidth)
                                                        {
                                                            linInfo.OutPenW = new float[] { linInfo.OutPenW[0], (float)objVal, linInfo.OutPenW[2] };
                                                        }
                                                    }
                                                }
                                                break;
                                            case LineStyle.FALSELIN:
                                                {
                                                    if (propertyCaption == Resources.String_LineType)
                                                    {
                                                        // The line type text is converted to a LinStyID. The
                                                        // branches below for -2 and -3 then decide which
                                                        // OutPenW slots later edits may touch.
                                                        linInfo.LinStyID = LanguageConvert.SpecificLinTypeConvert(objVal as String);
                                                    }
                                                    else if (propertyCaption == Resources.String_LineColor)
                                                    {
                                                        linInfo.OutClr = new int[] {
                                                          (int)objVal, 
                                                          linInfo.OutClr[1], 
                                                          linInfo.OutClr[2]
                                                        };
                                                    }
                                                    else if (propertyCaption == Resources.String_LinHeadWidth)
                                                    {
                                                        // For this style the head and tail widths are kept
                                                        // in XScale and YScale, not in OutPenW.
                                                        linInfo.XScale = (float)objVal;
                                                    }
                                                    else if (propertyCaption == Resources.String_LinTailWidth)
                                                    {
                                                        linInfo.YScale = (float)objVal;
                                                    }
                                                    else if (linInfo.LinStyID == -2)//二连一断
                                                    {
                                                        // Only for style -2: the first two OutPenW slots
                                                        // hold the two widths shown in the grid.
                                                        if (propertyCaption == Resources.String_FalseLinWidth)
                                                        {
                                                            linInfo.OutPenW = new float[] { (float)objVal, linInfo.OutPenW[1], linInfo.OutPenW[2] };
                                                        }
                                                        else if (propertyCaption == Resources.String_TrueLinWidth)
                                                        {
                                                            linInfo.OutPenW = new float[] { linInfo.OutPenW[0], (float)objVal, linInfo.OutPenW[2] };
                                                        }
                                                    }
                                                    else if (linInfo.LinStyID == -3)//一连二断
                                                    {
                                                        // Only for style -3: the interval is stored in
                                                        // OutPenW[0].
                                                        if (propertyCaption == Resources.String_IntervalInPnts)
                                                        {
                                                            linInfo.OutPenW = new float[] { (float)objVal, linInfo.OutPenW[1], linInfo.OutPenW[2] };
                                                        }
                                                    }
                                                }
                                                break;
                                            case LineStyle.CLINE:
                                                {
                                                    if (propertyCaption == Resources.String_LineType)
                                                    {
                                                        linInfo.LinStyID = LanguageConvert.SpecificLinTypeConvert(objVal as String);
                                                    }
                                                    else if (propertyCaption == Resources.String_LineColor)
                                                    {
                                                        linInfo.OutClr = new int[] {
                                                          (int)objVal, 
                                                          linInfo.OutClr[1], 
                                                          linInfo.OutClr[2]
                                                        };
                                                    }
                                                    else if (propertyCaption == Resources.String_LineWidth)
                                                    {
                                                        linInfo.OutPenW = new float[]
                                                                              {
                                                                                  (float)objVal,
                                                                                  linInfo.OutPenW[1], linInfo.OutPenW[2]
                                                                              };
                                                    }
                                                    else if (propertyCaption == Resources.String_ControlPntStyle)
                                                    {
                                                        // Control and decoration point settings are
                                                        // converted from their display strings through
                                                        // LanguageConvert.
                                                        linInfo.PntType = LanguageConvert.LinPntTypeConvert(objVal as String);
                                                    }
                                                    else if (propertyCaption == Resources.String_ControlPntRadius)
                                                    {
                                                        // Stored as tenths in a byte. For example, 1.26
                                                        // becomes 12.6, which rounds to 13. Math.Round
                                                        // rounds halves to even, so 0.25 gives 2. Values of
                                                        // 25.6 or more exceed 255, and Convert.ToByte throws
                                                        // OverflowException.
                                                        linInfo.PntRadius =
                                                            System.Convert.ToByte(System.Math.Round((float)objVal*10));
                                                    }
                                                    else if (propertyCaption == Resources.String_DecoratePntStyle)
                                                    {
                                                        linInfo.DePntType = LanguageConvert.LinDePntTypeConvert(objVal as String);
                                                    }
                                                    else if (propertyCaption == Resources.String_DecoratePntAngle)
                                                    {
                                                        // For this style OutClr[1] holds the decoration
                                                        // point angle and OutClr[2] its length in tenths,
                                                        // not colours.
                                                        linInfo.OutClr = new int[] { linInfo.OutClr[0], (int)objVal, linInfo.OutClr[2] };
                                                    }
                                                    else if (propertyCaption == Resources.String_DecoratePntLength)
                                                    {
                                                        linInfo.OutClr = new int[]{
                                                        linInfo.OutClr[0], 
                                                        linInfo.OutClr[1], 
                                                        System.Convert.ToInt32(System.Math.Round((float)objVal*10))};
                                                    }
                                                    else if (propertyCaption == Resources.String_DecoratePntsDistance)
                                                    {
                                                        // Gap and distance use the same tenths-in-a-byte
                                                        // encoding as the control point radius, with the
                                                        // same rounding and 255 limit.
                                                        linInfo.DePntGap =
                                                            System.Convert.ToByte(System.Math.Round((float)objVal* 10));
                                                    }
                                                    else if (propertyCaption == Resources.String_DisInDecAndCtrlPnts)
                                                    {
                                                        linInfo.DePntDisOfPnt =
                                                            System.Convert.ToByte(System.Math.Round((float)objVal* 10));
                                                    }
                                                    else if (propertyCaption == Resources.String_SymbolGap)
                                                    {
                                                        // Symbol gap and minimum gap are kept in XScale and
                                                        // YScale for this style.
                                                        linInfo.XScale = (float)objVal;
                                                    }
                                                    else if (propertyCaption == Resources.String_SymbolMinGap)
                                                    {
                                                        linInfo.YScale = (float)objVal;
                                                    }
                                                }
                                                break;
                                            case LineStyle.ARROWLIN:
                                                {
                                                    if (propertyCaption == Resources.String_LineType)
                                                    {
                                                        linInfo.LinStyID = LanguageConvert.SpecificLinTypeConvert(objVal as String);
                                                    }
                                                    else if (propertyCaption == Resources.String_LineColor)
                                                    {
                                                        linInfo.OutClr = new int[] {
                                                    (int)objVal, 
                                                    linInfo.OutClr[1], 
                                                    linInfo.OutClr[2]
                                                };
                                                    }
                                                    else if (propertyCaption == Resources.String_LinTailStyle)
                                                    {
                                                        // The tail style is parsed with the same converter
                                                        // used for line heads.
                                                        linInfo.LinTailType = LanguageConvert.LinHeadTypeConvert(objVal as String);
                                                    }
                                                    else if (propertyCaption == Resources.String_ArrowWidthZoomScale)
                                                    {
                                                        // Arrow width and length zoom factors reuse XScale
                                                        // and YScale.
                                                        linInfo.XScale = (float)objVal;
                                                    }
                                                    else if (propertyCaption == Resources.String_ArrowLenZoomScale)
                                                    {
                                                        linInfo.YScale = (float)objVal;
                                                    }
                                                    else if (linInfo.LinStyID == -21)
                                                    {
                                                        // Style -21 exposes only a single line width, stored
                                                        // in OutPenW[0].
                                                        if (propertyCaption == Resources.String_LineWidth)
                                                        {
                                                            linInfo.OutPenW = new float[]{ 
                                                    (float)objVal, 
                                                    linInfo.OutPenW[1],
                                                    linInfo.OutPenW[2]};
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Other arrow styles keep head width in OutPenW[0]
                                                        // and tail width in OutPenW[2]. Style -23 also keeps
                                                        // body width in OutPenW[1].
                                                        if (propertyCaption == Resources.String_LinHeadWidth)
                                                        {
                                                            linInfo.OutPenW = new float[]{ 
                                                    (float)objVal, 
                                                    linInfo.OutPenW[1],
                                                    linInfo.OutPenW[2]};
                                                        }
                                                        else if (propertyCaption == Resources.String_LinTailWidth)
                                                        {
                                                            linInfo.OutPenW = new float[]{ 
                                                    linInfo.OutPenW[0], 
                                                    linInfo.OutPenW[1],
                                                    (float)objVal};
                                                        }
                                                        else if (linInfo.LinStyID == -23)
                                                        {
                                                            if (propertyCaption == Resources.String_LinBodyWidth)
                                                            {
                                                                linInfo.OutPenW = new float[]{ 
                                                    linInfo.OutPenW[0], 
                                                    (float)objVal,
                                                    linInfo.OutPenW[2]};
                                                            }
                                                            else if (propertyCaption == Resources.String_LinHeadLenScale)
                                                            {
                                                                // The ratios are unboxed as byte, so the grid must
                                                                // supply a boxed byte. An int value would throw
                                                                // InvalidCastException.
                                                                linInfo.LinHeadRatio = (byte)objVal;
                                                            }
                                                            else if (propertyCaption == Resources.String_LinTailLenScale)
                                                            {
                                                                linInfo.LinTailRatio = (byte)objVal;
                                                            }
                                                            else if (propertyCaption == Resources.String_LinBodyLenScale)
                                                            {
                                                                linInfo.LinBodyRatio = (byte)objVal;
                                                            }
                                                        }
                                                    }

                                                }
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    // Written back even when no caption matched, in which case the
                                    // stored info is rewritten unchanged.
                                    deo.UpdateInfo(layer, oid, linInfo);
                                    break;
                                }

                            #endregion
                            #region 面
                            case GeomType.enumREGION:
                                {
                                    RegInfo regInfo = geomInfo as RegInfo;
                                    if (regInfo == null)
                                    {
                                        regInfo = new RegInfo();
                                    }
                                    if (propertyCaption == Resources.String_FillMode)
                                    {
                                        // Fill mode and transparency apply to every region. The
                                        // other captions depend on the stored FillMode: 0 means
                                        // pattern fill, and any other value means a colour
                                        // gradient.
                                        regInfo.FillMode = LanguageConvert.RegPatFillModeConvert(objVal as String);
                                    }
                                    else if (propertyCaption == Resources.String_Transparency)
                                    {
                                        // Transparency is unboxed as sbyte, so the grid must
                                        // supply exactly that type.
                                        regInfo.Transparency = (sbyte)objVal;
                                    }
                                    else if (regInfo.FillMode == 0)
                                    {
                                        // Pattern fill parameters: fill colour, pattern id and
                                        // colour, size, angle and pen width.
                                        if (propertyCaption == Resources.String_FillColor)
                                        {
                                            regInfo.FillClr = (int)objVal;
                                        }
                                        else if (propertyCaption == Resources.String_PatternID)
                                        {
                                            regInfo.PatID = (int)objVal;
                                        }
                                        else if (propertyCaption == Resources.String_PatternColor)
                                        {
                                            regInfo.PatClr = (int)objVal;
                                        }
                                        else if (propertyCaption == Resources.String_PatternSize)
                                        {
                                            // One size value sets both pattern height and pattern
                                            // width, so patterns edited here stay square.
                                            regInfo.PatHeight = (float)objVal;
                                            regInfo.PatWidth = (float)objVal;
                                        }
                                        else if (propertyCaption == Resources.String_PatternAngle)
                                        {
                                            regInfo.Angle = (float)objVal;
                                        }
                                        else if (propertyCaption == Resources.String_PatternPenWidth)
                                        {
                                            regInfo.OutPenW = (float)objVal;
                                        }
                                    }
                                    else  
                                    {
                                        // In gradient mode the start colour shares the FillClr
                                        // field with the pattern fill colour.
                                        if (propertyCaption == Resources.String_StartColor)
                                        {
                                            regInfo.FillClr = (int)objVal;
                                        }
                                        else if (propertyCaption == Resources.String_EndColor)
                                        {
                                            regInfo.EndClr = (int)objVal;
                                        }
                                        else if (propertyCaption == Resources.String_GradientAngle)
                                        {
                                            // Mode 3 ignores the angle edit and keeps the stored
                                            // angle.
                                            if (regInfo.FillMode != 3)
                                                regInfo.Angle = (float)objVal;
                                        }
                                    }
                                    deo.UpdateInfo(layer, oid, regInfo);
                                }
                                break;
                            #endregion
                            default:
                                break;
                        }
                    }

                    else if (cls is AnnotationCls && geomInfo != null)
                    {
                        // Annotation info is only edited when the object already has one. Captions
                        // are matched in order against the text annotation fields.
                        TextAnnInfo annInfo = geomInfo as TextAnnInfo;
                        if (propertyCaption == Resources.String_Font)
                        {
                            // The font row supplies a FontItem, and only its font number is
                            // stored.
                            annInfo.Ifnt = (objVal as FontItem).FontNo;
                        }
                        else if (propertyCaption == Resources.String_FontStyle)
                        {
                            annInfo.Ifnx = LanguageConvert.AnnFontShapeConvert(objVal as string);
                        }
                        else if (propertyCaption == Resources.String_Height)
                        {
                            annInfo.Height = (float)objVal;
                        }
                        else if (propertyCaption == Resources.String_Width)
                        {
                            annInfo.Width = (float)objVal;
                        }
                        else if (propertyCaption == Resources.String_Color)
                        {
                            annInfo.Color = (int)objVal;
                        }
                        else if (propertyCaption == Resources.String_CharSpace)
                        {
                            annInfo.Space = (float)objVal;
                        }
                        else if (propertyCaption == Resources.String_RotationAngle)
                        {
                            annInfo.Angle = (float)objVal;
                        }
                        else if (propertyCaption == Resources.String_HorizontalAlign)
                        {
                            annInfo.IsHzpl = (objVal as String) == Resources.String_True;
                        }
                        else if (propertyCaption == Resources.String_Bold)
                        {
                            annInfo.Bold = (objVal as String) == Resources.String_True;
                        }
                        else if (propertyCaption == Resources.String_Hollow)
                        {
                            annInfo.Hollow = (objVal as String) == Resources.String_True;
                        }
                        else if (propertyCaption == Resources.String_Underline)
                        {
                            annInfo.UnderLine = (objVal as String) == Resources.String_True;
                        }
                        else if (propertyCaption == Resources.String_DeleteLine)
                        {
                            annInfo.StrikeOut = (objVal as String) == Resources.String_True;
                        }
                        else if (propertyCaption == Resources.String_Shadow)
                        {
                            annInfo.Shadow = (objVal as String) == Resources.String_True;
                        }
                        else if (propertyCaption == Resources.String_BackgroundOrContour)
                        {
                            // Background and contour are exclusive. 1 turns on background, 2 turns
                            // on contour, and any other value clears both.
                            int val = LanguageConvert.BGOrContourConvert(objVal as String);
                            annInfo.Back = (val == 1);
                            annInfo.OutLine = (val == 2);
                        }
                        else if (annInfo.Back == true)
                        {
                            // Background settings are applied only while the stored info already
                            // has Back set.
                            if (propertyCaption == Resources.String_BackgroundExp)
                            {
                                annInfo.BackExp = LanguageConvert.BackGroudExpConvert(objVal as String);
                            }
                            else if (propertyCaption == Resources.String_BackgroundColor)
                            {
                                annInfo.BackClr = (int)objVal;
                            }
                        }
                        else if (annInfo.OutLine == true)
                        {
                            // Contour settings reuse the BackExp and BackClr fields. Contour width
                            // goes through Convert.ToSingle, so any convertible numeric type is
                            // accepted.
                            if (propertyCaption == Resources.String_ContourWidth)
                            {
                                annInfo.BackExp = System.Convert.ToSingle(objVal);
                            }
                            else if (propertyCaption == Resources.String_ContourColor)
                            {
                                annInfo.BackClr = (int)objVal;
                            }
                        }
                        // The edited info is stored by attaching it to the current text annotation
                        // geometry and writing that geometry back. Objects that are not TextAnno
                        // are left as they were.
                        TextAnno textAnno = deo.GetAnnDat(layer, oid) as TextAnno;
                        if (textAnno != null)
                        {
                            textAnno.SetAnnInfo(annInfo as AnnInfo);
                            deo.UpdateInfo(layer, oid, textAnno as GeoAnno);
                        }
                    }
                }
            }
        }
        #endregion

        #endregion


        /// <summary>
        /// 设置窗体的句柄.
        /// </summary>
        /// <param name="handle">窗体的句柄.</param>
        public void SetParentHandle(IntPtr handle)
        {
            // Stores the window that should get keyboard focus back when this dialog closes.
            _pHandle = handle;
        }

        private void ModifyGraphParam_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Returns keyboard focus to the stored window while the form is closing. If
            // SetParentHandle was never called, the handle passed is IntPtr.Zero.
            SetFocus(_pHandle);
        }

        /// <summary>
        /// Window handle given by SetParentHandle and used only by FormClosing. IntPtr.Zero until
        /// it is set.
        /// </summary>
        private IntPtr _pHandle = IntPtr.Zero;

        /// <summary>
        /// Win32 SetFocus gives keyboard focus to a window of the calling thread and returns the
        /// previously focused handle. That returned handle is ignored here.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        static extern IntPtr SetFocus(IntPtr hWnd);
    }
}
