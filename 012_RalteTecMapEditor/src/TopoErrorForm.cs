/*
 * Shows the region topology errors of one polygon feature class in a list and lets the user repair
 * them from right-click menus. A caller sets MapControl, MapLayer and Sfcls, then assigns
 * ErrorInfo, which fills treeList1 with one node per error, each tagged with its RegTopoErrorInfo.
 * Focusing a node loads the features involved, flashes their outlines and moves the view to them;
 * right-clicking a node opens one of ten popup menus chosen by error type. A menu click runs one
 * repair handler, or a loop of them, between an EditHistory Start and End, and removes from the
 * tree each node whose repair succeeded.
 */
using DevExpress.XtraEditors;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap.EditUtility;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RalteTec.Analysis.SpatialAnalysis;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Repairs are done by SpatialAnalysisEx.PolygonAllDeal, IGeometryExp.Union, GeoPolygons.Merge
    /// or the local DeleteInnerCircle. Every change to stored features goes through sfcls, and each
    /// one is mirrored into mapControl.EditHistory as REMOVE and ADD records that name layer and
    /// the feature id.
    /// </summary>
    public class TopoErrorForm : XtraForm
    {
        /// <summary>
        /// Holds the reference passed to ErrorInfo, not a copy, so clearing it when the form closes
        /// also empties the caller's list. Only the first TopoErrorSize entries reach the tree, and
        /// repairs remove tree nodes without removing anything from this list.
        /// </summary>
        private List<RegTopoErrorInfo> errorInfo = new List<RegTopoErrorInfo>();
        /// <summary>
        /// Layer whose parent's RemoveLayer event is subscribed. Every history record names it, and
        /// coordinate conversion uses it. Assign it only through SetMapLayer, so that the event
        /// subscription follows it.
        /// </summary>
        private MapLayer layer = null;
        /// <summary>
        /// Feature class that the repair handlers read and write by RegId. Every handler returns
        /// false without editing while it is null, and FocusedNodeChanged then skips loading and
        /// flashing.
        /// </summary>
        private SFeatureCls sfcls = null;
        /// <summary>
        /// Map view used for flashing, navigation and EditHistory. Handlers and FocusedNodeChanged
        /// do nothing while it is null. Removing the layer from the map or closing the form sets it
        /// back to null.
        /// </summary>
        private MapControl mapControl = null;
        /// <summary>
        /// Window handle supplied by SetParentHandle, which gets keyboard focus back when the form
        /// closes. It stays IntPtr.Zero if SetParentHandle is never called.
        /// </summary>
        private IntPtr pHandle = IntPtr.Zero;
        /// <summary>
        /// Parent of layer (a Map or a GroupLayer) whose RemoveLayer event currently points at
        /// TopoErrorForm_RemoveLayer. It is kept separately so that exactly that object can be
        /// unsubscribed later, even after layer has been replaced or cleared.
        /// </summary>
        private DocumentItem ptItem = null;

        #region  右键菜单
        /// <summary>
        /// One menu per error type. treeList1_MouseUp picks the menu, so this numbering must match
        /// both the AddItem block in the constructor and the switch there: 1 CROSS, 2 OVERLAP, 3
        /// CONTAIN, 4 SMALL, 5 INOUTCROSS, 6 NOTCROSS, 7 LITTLEPLY, 8 INOUTSEP, 9 INNER, 10
        /// LESSFOURDOT.
        /// </summary>
        private PopupMenu popupMenu1;
        private PopupMenu popupMenu2;
        private PopupMenu popupMenu3;
        private PopupMenu popupMenu4;
        private PopupMenu popupMenu5;
        private PopupMenu popupMenu6;
        private PopupMenu popupMenu7;
        private PopupMenu popupMenu8;
        private PopupMenu popupMenu9;
        private PopupMenu popupMenu10;
        /// <summary>
        /// Owns every BarButtonItem created by AddItem. The popup menus are attached to it in the
        /// constructor and draw their items from it.
        /// </summary>
        BarManager barManager;
        #endregion

        #region 属性
        /// <summary>
        /// Setting the list rebuilds the tree at once through UpdateInfo, which reads its display
        /// limit from mapControl. Assign MapControl first; otherwise the default EditDefParam limit
        /// applies. A null list leaves the tree empty.
        /// </summary>
        public List<RegTopoErrorInfo> ErrorInfo
        {
            set
            {
                // Stores the caller's list object itself, so later changes either side makes are
                // seen by the other.
                errorInfo = value;
                UpdateInfo();
            }
            get
            {
                return errorInfo;
            }
        }
        /// <summary>
        /// Plain field access. Nothing is refreshed here, so a list already shown keeps the limit
        /// it was built with until ErrorInfo is set again.
        /// </summary>
        public MapControl MapControl
        {
            get
            {
                return mapControl;
            }
            set
            {
                mapControl = value;
            }
        }
        /// <summary>
        /// The setter goes through SetMapLayer so that the RemoveLayer subscription moves from the
        /// old parent to the new one instead of just replacing the field.
        /// </summary>
        public MapLayer MapLayer
        {
            get
            {
                return layer;
            }
            set
            {
                SetMapLayer(value);
            }
        }
        /// <summary>
        /// Nothing here ties this to MapLayer. Features are read and edited in this object, while
        /// history records and coordinate conversion use layer, so the caller has to pass a feature
        /// class and a layer that describe the same data.
        /// </summary>
        public SFeatureCls Sfcls
        {
            get
            {
                return sfcls;
            }
            set
            {
                sfcls = value;
            }
        }
        #endregion

        #region 构造
        /// <summary>
        /// Builds the designer controls, then a BarManager and ten popup menus filled by AddItem.
        /// BeginInit and EndInit bracket the setup, so the manager and menus finish initializing
        /// together after every link and Manager assignment is in place.
        /// </summary>
        public TopoErrorForm()
        {
            InitializeComponent();
            // The manager is created in code, not by the designer. Setting Form binds it to this
            // form, which hosts the popup menus.
            barManager = new BarManager();
            barManager.Form = this;
            // Every menu is created before any AddItem call, because AddItem links items into an
            // existing menu and skips a null one.
            popupMenu1 = new PopupMenu();
            popupMenu2 = new PopupMenu();
            popupMenu3 = new PopupMenu();
            popupMenu4 = new PopupMenu();
            popupMenu5 = new PopupMenu();
            popupMenu6 = new PopupMenu();
            popupMenu7 = new PopupMenu();
            popupMenu8 = new PopupMenu();
            popupMenu9 = new PopupMenu();
            popupMenu10 = new PopupMenu();
            ((barManager.Items as BarItemCollection)).Clear();
            ((ISupportInitialize)(barManager)).BeginInit();
            ((ISupportInitialize)(popupMenu1)).BeginInit();
            ((ISupportInitialize)(popupMenu2)).BeginInit();
            ((ISupportInitialize)(popupMenu3)).BeginInit();
            ((ISupportInitialize)(popupMenu4)).BeginInit();
            ((ISupportInitialize)(popupMenu5)).BeginInit();
            ((ISupportInitialize)(popupMenu6)).BeginInit();
            ((ISupportInitialize)(popupMenu7)).BeginInit();
            ((ISupportInitialize)(popupMenu8)).BeginInit();
            ((ISupportInitialize)(popupMenu9)).BeginInit();
            ((ISupportInitialize)(popupMenu10)).BeginInit();
            // Menu contents per error type. The captions double as command keys: bbItem_ItemClick
            // compares e.Item.Caption with these resource strings, and the same caption can appear
            // in several menus while a different handler runs, chosen by the focused node's
            // ErrType. A true flag starts a new group.
            AddItem(popupMenu1, Resources.String_CutSelfCross, false);
            AddItem(popupMenu1, Resources.String_CutAllSelfCross, true);
            // Overlap menu. Cut and merge both replace the two features with the union of their
            // geometries; clear deletes only the first feature of the pair, and clear-all does
            // that for every displayed overlap.
            AddItem(popupMenu2, Resources.String_CutOverLap, false);
            AddItem(popupMenu2, Resources.String_MergeOverLap, false);
            AddItem(popupMenu2, Resources.String_ClearOverLap, true);
            AddItem(popupMenu2, Resources.String_ClearAllOverLap, false);
            // The contain menu has no separator. Rebuilding one region and rebuilding all of them
            // both go through OnContainRefInOutCir.
            AddItem(popupMenu3, Resources.String_ReBuildReg, false);
            AddItem(popupMenu3, Resources.String_ReBuildAllReg, false);
            AddItem(popupMenu4, Resources.String_DeleteSmallReg, false);
            AddItem(popupMenu4, Resources.String_DeleteAllSmallReg, false);
            // Menus 5 and 8 carry the same four captions, but bbItem_ItemClick sends INOUTCROSS
            // rows to the OnCrossIn handlers and INOUTSEP rows to the OnOutDistance handlers.
            AddItem(popupMenu5, Resources.String_DeleteInnerPart, false);
            AddItem(popupMenu5, Resources.String_SeparateInnerOuter, false);
            AddItem(popupMenu5, Resources.String_DeleteAllInnerPart, false);
            AddItem(popupMenu5, Resources.String_SeparateAllInnerOuter, false);
            // Menus 6, 7 and 10 share the same three captions. Which process or delete handler
            // runs depends only on whether the focused error is NOTCROSS, LITTLEPLY or
            // LESSFOURDOT.
            AddItem(popupMenu6, Resources.String_ProcessInvalidPart, false);
            AddItem(popupMenu6, Resources.String_DeleteInvalidReg, false);
            AddItem(popupMenu6, Resources.String_DeleteAllInvalidReg, false);
            AddItem(popupMenu7, Resources.String_ProcessInvalidPart, false);
            AddItem(popupMenu7, Resources.String_DeleteInvalidReg, false);
            AddItem(popupMenu7, Resources.String_DeleteAllInvalidReg, false);
            AddItem(popupMenu8, Resources.String_DeleteInnerPart, false);
            AddItem(popupMenu8, Resources.String_SeparateInnerOuter, false);
            AddItem(popupMenu8, Resources.String_DeleteAllInnerPart, false);
            AddItem(popupMenu8, Resources.String_SeparateAllInnerOuter, false);
            // Menu 9 has no batch command, so INNER errors can only be handled one row at a time.
            AddItem(popupMenu9, Resources.String_CombineCrossInner, false);
            AddItem(popupMenu9, Resources.String_DeleteInnerPart, false);
            AddItem(popupMenu10, Resources.String_ProcessInvalidPart, false);
            AddItem(popupMenu10, Resources.String_DeleteInvalidReg, false);
            AddItem(popupMenu10, Resources.String_DeleteAllInvalidReg, false);
            // Assigned after the items are linked and before EndInit, so that each menu uses the
            // same manager that owns its BarButtonItems.
            popupMenu1.Manager = barManager;
            popupMenu2.Manager = barManager;
            popupMenu3.Manager = barManager;
            popupMenu4.Manager = barManager;
            popupMenu5.Manager = barManager;
            popupMenu6.Manager = barManager;
            popupMenu7.Manager = barManager;
            popupMenu8.Manager = barManager;
            popupMenu9.Manager = barManager;
            popupMenu10.Manager = barManager;
            ((ISupportInitialize)(barManager)).EndInit();
            ((ISupportInitialize)(popupMenu1)).EndInit();
            ((ISupportInitialize)(popupMenu2)).EndInit();
            ((ISupportInitialize)(popupMenu3)).EndInit();
            ((ISupportInitialize)(popupMenu4)).EndInit();
            ((ISupportInitialize)(popupMenu5)).EndInit();
            ((ISupportInitialize)(popupMenu6)).EndInit();
            ((ISupportInitialize)(popupMenu7)).EndInit();
            ((ISupportInitialize)(popupMenu8)).EndInit();
            ((ISupportInitialize)(popupMenu9)).EndInit();
            ((ISupportInitialize)(popupMenu10)).EndInit();
        }
        #endregion

        #region  内部函数
        /// <summary>
        /// Moves the RemoveLayer subscription along with the layer. Setting the same layer again
        /// does nothing. Setting null detaches from the old parent and leaves ptItem null.
        /// Detaching with a freshly created delegate works because C# delegates compare equal when
        /// their target and method match.
        /// </summary>
        private void SetMapLayer(MapLayer ly)
        {
            // Reference comparison: only a different MapLayer object triggers the unsubscribe and
            // resubscribe steps.
            if (layer != ly)
            {
                // Only Map and GroupLayer parents are handled. A parent of any other type is
                // neither subscribed nor unsubscribed, so removing the layer from it will not
                // close the form.
                if (ptItem is Map)
                {
                    (ptItem as Map).RemoveLayer -= new Map.RemoveLayerHandle(TopoErrorForm_RemoveLayer);
                }
                else if (ptItem is GroupLayer)
                {
                    (ptItem as GroupLayer).RemoveLayer -= new GroupLayer.RemoveLayerHandle(TopoErrorForm_RemoveLayer);
                }
                // Clears ptItem before reading the new parent, so a null layer leaves no stale
                // parent behind for a later unsubscribe.
                layer = ly;
                ptItem = null;
                if (layer != null)
                {
                    // Remembers the parent so that a later layer change, or the removal handler
                    // itself, detaches from the same object it attached to.
                    ptItem = layer.Parent;
                    if (ptItem is Map)
                    {
                        (ptItem as Map).RemoveLayer += new Map.RemoveLayerHandle(TopoErrorForm_RemoveLayer);
                    }
                    else if (ptItem is GroupLayer)
                    {
                        (ptItem as GroupLayer).RemoveLayer += new GroupLayer.RemoveLayerHandle(TopoErrorForm_RemoveLayer);
                    }
                }
            }
        }
        /// <summary>
        /// Removes only the tree row; errorInfo and the map stay as they are. Batch callers first
        /// collect nodes and delete them afterwards, because removing rows while enumerating
        /// treeList1.Nodes would change the collection under the loop.
        /// </summary>
        private void DeleteNode(TreeListNode node)
        {
            treeList1.DeleteNode(node);
        }
        /// <summary>
        /// Builds a replacement polygon from only the first entry of polygon.Dots; every later
        /// entry is dropped. Returns true only when the new polygon accepts the line (Append result
        /// above 0). polyns stays null if polygon is null or has no dots. Otherwise it holds the
        /// single new polygon even when the append reported failure, which is why callers test both
        /// the result and polyns.
        /// </summary>
        private bool DeleteInnerCircle(GeoPolygon polygon, out GeoPolygons polyns)
        {
            bool bOk = false;
            polyns = null;
            if (polygon != null)
            {
                Dots3D[] pDots = polygon.Dots;
                // A polygon with an empty Dots array gives false and a null polyns, and callers
                // then leave the feature alone.
                if (pDots.Length > 0)
                {
                    // For example, a polygon whose Dots are [A, B, C] becomes a polygon built from
                    // A alone; B and C are not carried into the result.
                    GeoVarLine varline = new GeoVarLine(pDots[0]);
                    GeoLines lines = new GeoLines();
                    lines.Append(varline);
                    GeoPolygon newpoly = new GeoPolygon();
                    bOk = newpoly.Append(lines) > 0;
                    polyns = new GeoPolygons();
                    polyns.Append(newpoly);
                }
            }
            return bOk;
        }
        /// <summary>
        /// Turns polygon geometry into line geometry for PushFocusData, so the map flashes outlines
        /// rather than filled areas. A polygon with one circle gives that circle's GeoLines.
        /// Several circles are flattened into one GeoLines. GeoPolygons are handled by recursion on
        /// each member. Any other geometry, or a CircleNum of 0 or below, gives null.
        /// </summary>
        private IGeometry Geom2VarLine(IGeometry geom)
        {
            IGeometry newGeom = null;
            if (geom is GeoPolygon)
            {
                GeoPolygon polygon = geom as GeoPolygon;
                int circle = polygon.CircleNum;
                // Returns the circle's own GeoLines object from Get, not a new one built here.
                if (circle == 1)
                {
                    newGeom = polygon.Get(0);
                }
                else if (circle > 1)
                {
                    // For example, circles holding 1, 2 and 1 lines give one GeoLines with 4
                    // lines, in circle order. A circle for which Get returns null adds nothing.
                    GeoLines varlines = new GeoLines();
                    for (int i = 0; i < circle; i++)
                    {
                        GeoLines lines = polygon.Get(i);
                        if (lines != null)
                        {
                            int numLin = lines.Count;
                            for (int j = 0; j < numLin; j++)
                            {
                                varlines.Append(lines[j]);
                            }
                        }
                    }
                    newGeom = varlines;
                }
            }
            else if (geom is GeoPolygons)
            {
                GeoLines lines = new GeoLines();
                GeoPolygons pgs = geom as GeoPolygons;
                int num = pgs.Count;
                for (int i = 0; i < num; i++)
                {
                    // Each member polygon is converted on its own. A result that is not an
                    // IGeoLine, including null, is skipped, so the returned GeoLines can be empty
                    // when no member converts.
                    IGeoLine ln = Geom2VarLine(pgs[i]) as IGeoLine;
                    if (ln != null)
                    {
                        lines.Append(ln);
                    }
                }
                newGeom = lines;
            }
            return newGeom;
        }
        /// <summary>
        /// Rebuilds the tree from errorInfo between BeginUpdate and EndUpdate, so the grid repaints
        /// once however many rows are added. Existing rows are cleared first, so calling it again
        /// never duplicates errors.
        /// </summary>
        private void UpdateInfo()
        {
            treeList1.BeginUpdate();
            treeList1.Nodes.Clear();
            // Without mapControl, this default-constructed parameter set supplies the display
            // limit unchanged.
            EditDefParam param = new EditDefParam();
            if (mapControl != null)
            {
                mapControl.GisEnvironment.GetEditParam(ref param);
            }
            // Display cap. With 250 errors and TopoErrorSize 100, entries 0 to 99 become nodes and
            // the loop breaks at i = 100; a cap of 0 or less shows nothing. The batch menu
            // commands later see only these displayed nodes.
            int size = param.TopoErrorSize;
            if (errorInfo != null)
            {
                int i = 0;
                foreach (RegTopoErrorInfo info in errorInfo)
                {
                    if (i >= size)
                    {
                        break;
                    }
                    // Values follow the designer column order: type text, Reg1, Reg2. The -1
                    // places the node at the top level, and the tag carries the error record that
                    // every event handler reads back.
                    treeList1.AppendNode(new object[] { GetErrorType(info.ErrType), info.RegId1, info.RegId2 }, -1, info);
                    ++i;
                }
            }
            treeList1.EndUpdate();
        }
        /// <summary>
        /// Maps each listed RegTopErrType to its localized resource text for the first column. Any
        /// value not listed, including enum members added later, falls back to String_UnkownError.
        /// </summary>
        private string GetErrorType(RegTopErrType errType)
        {
            string str = Resources.String_UnkownError;
            switch (errType)
            {
                case RegTopErrType.REG_TOPO_OVERLAP:
                    str = Resources.String_Overlap;
                    break;
                case RegTopErrType.REG_TOPO_SMALL:
                    str = Resources.String_Small;
                    break;
                case RegTopErrType.REG_TOPO_LESSFOURDOT:
                    str = Resources.String_LessFourDot;
                    break;
                case RegTopErrType.REG_TOPO_CROSS:
                    str = Resources.String_Cross;
                    break;
                case RegTopErrType.REG_TOPO_LITTLEPLY:
                    str = Resources.String_LittlePly;
                    break;
                case RegTopErrType.REG_TOPO_INOUTCROSS:
                    str = Resources.String_InOutCross;
                    break;
                case RegTopErrType.REG_TOPO_INOUTSEP:
                    str = Resources.String_InOutSep;
                    break;
                case RegTopErrType.REG_TOPO_CONTAIN:
                    str = Resources.String_Contain;
                    break;
                case RegTopErrType.REG_TOPO_INNER:
                    str = Resources.String_Inner;
                    break;
                case RegTopErrType.REG_TOPO_NOTCROSS:
                    str = Resources.String_NotCross;
                    break;
                default:
                    break;
            }
            return str;
        }
        /// <summary>
        /// Creates a new button on each call, registers it with barManager and links it into the
        /// menu. All items share bbItem_ItemClick, which tells them apart only by Caption, so items
        /// with equal text run the same branch for a given error type. A null menu is ignored and
        /// no item is created.
        /// </summary>
        private void AddItem(PopupMenu menu, string caption, bool beginGroup)
        {
            if (menu != null)
            {
                BarButtonItem item = new BarButtonItem();
                barManager.Items.Add(item);
                // The caption is also used as the item name, so the same resource string added to
                // several menus gives several items with equal names.
                item.Name = caption;
                item.Caption = caption;
                item.Enabled = true;
                item.Visibility = BarItemVisibility.Always;
                // Every item is wired to the same handler; the meaning of a click is decided there
                // from the caption and the focused error's type.
                item.ItemClick += new ItemClickEventHandler(bbItem_ItemClick);
                // A beginGroup value of true makes this link start a new group, drawn with a
                // separator above it.
                menu.LinksPersistInfo.Add(new LinkPersistInfo(item, beginGroup));
            }
        }
        /// <summary>
        /// Dispatches first on the focused node's ErrType, then on the clicked caption. Each branch
        /// stops the current flash before editing and calls an On* handler that returns true only
        /// after the feature class has changed; successful rows are removed from the tree. History
        /// records from the handlers fall between one Start and one End, batch runs included.
        /// </summary>
        private void bbItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Without a map control or an active map, the click is ignored and no history entry is
            // opened.
            if (mapControl != null && mapControl.ActiveMap != null)
            {
                // The command acts on treeList1.FocusedNode, and that node's ErrType chooses the
                // branch below. A node without a RegTopoErrorInfo tag is ignored.
                TreeListNode selNode = treeList1.FocusedNode;
                if (selNode != null)
                {
                    RegTopoErrorInfo info = selNode.Tag as RegTopoErrorInfo;
                    if (info != null)
                    {
                        // Opens a history entry named by the form's ToString and records the
                        // active map's device environment. Handlers append their records between
                        // this Start and the End call at the bottom of the method.
                        mapControl.EditHistory.Start(ToString());
                        mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                        switch (info.ErrType)
                        {
                            case RegTopErrType.REG_TOPO_CROSS:
                                if (e.Item.Caption == Resources.String_CutSelfCross)
                                {
                                    mapControl.EndFlash();
                                    if (OnCrossCut(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_CutAllSelfCross)
                                {
                                    mapControl.EndFlash();
                                    // Batch run. Every top-level node is tried, but OnCrossCut
                                    // rejects rows whose ErrType is not REG_TOPO_CROSS. With 3
                                    // CROSS rows and 2 OVERLAP rows, only the 3 CROSS rows can be
                                    // cut and removed. Deletion waits until the loop ends.
                                    List<TreeListNode> nodes = new List<TreeListNode>();
                                    foreach (TreeListNode node in treeList1.Nodes)
                                    {
                                        if (OnCrossCut(node))
                                        {
                                            nodes.Add(node);
                                        }
                                    }
                                    // Rows are removed in a second pass inside BeginUpdate and
                                    // EndUpdate, so the tree repaints once after all the edits.
                                    treeList1.BeginUpdate();
                                    foreach (TreeListNode node in nodes)
                                    {
                                        DeleteNode(node);
                                    }
                                    treeList1.EndUpdate();
                                }
                                break;
                            case RegTopErrType.REG_TOPO_OVERLAP:
                                if (e.Item.Caption == Resources.String_CutOverLap)
                                {
                                    mapControl.EndFlash();
                                    // Cut keeps the union of both features, split into one feature
                                    // per resulting part, with attributes taken from both
                                    // originals.
                                    if (OnOverLapCut(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_MergeOverLap)
                                {
                                    mapControl.EndFlash();
                                    // Merge also starts from the union, then collapses a
                                    // multi-part result through GeoPolygons.Merge and gives every
                                    // output the attributes of the first feature that has them.
                                    if (OnOverLapMerge(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_ClearOverLap)
                                {
                                    mapControl.EndFlash();
                                    // Clear removes only the RegId1 feature, so the second feature
                                    // of the pair keeps its full geometry.
                                    if (OnOverLapClear(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_ClearAllOverLap)
                                {
                                    mapControl.EndFlash();
                                    // Clear-all deletes the first feature of each displayed
                                    // overlap pair; the second feature of every pair is left in
                                    // place.
                                    List<TreeListNode> nodes = new List<TreeListNode>();
                                    foreach (TreeListNode node in treeList1.Nodes)
                                    {
                                        if (OnOverLapClear(node))
                                        {
                                            nodes.Add(node);
                                        }
                                    }
                                    treeList1.BeginUpdate();
                                    foreach (TreeListNode node in nodes)
                                    {
                                        DeleteNode(node);
                                    }
                                    treeList1.EndUpdate();
                                }
                                break;
                            case RegTopErrType.REG_TOPO_CONTAIN:
                                if (e.Item.Caption == Resources.String_ReBuildReg)
                                {
                                    mapControl.EndFlash();
                                    // Rebuild replaces the first feature with the polygons that
                                    // PolygonAllDeal returns for this error record.
                                    if (OnContainRefInOutCir(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_ReBuildAllReg)
                                {
                                    mapControl.EndFlash();
                                    // Rebuild-all applies the same replacement to every displayed
                                    // CONTAIN row, and rows of other types are rejected by the
                                    // handler.
                                    List<TreeListNode> nodes = new List<TreeListNode>();
                                    foreach (TreeListNode node in treeList1.Nodes)
                                    {
                                        if (OnContainRefInOutCir(node))
                                        {
                                            nodes.Add(node);
                                        }
                                    }
                                    treeList1.BeginUpdate();
                                    foreach (TreeListNode node in nodes)
                                    {
                                        DeleteNode(node);
                                    }
                                    treeList1.EndUpdate();
                                }
                                break;
                            case RegTopErrType.REG_TOPO_SMALL:
                                if (e.Item.Caption == Resources.String_DeleteSmallReg)
                                {
                                    mapControl.EndFlash();
                                    // Delete removes the small region outright; OnSmallClear also
                                    // refreshes the map on each call.
                                    if (OnSmallClear(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_DeleteAllSmallReg)
                                {
                                    mapControl.EndFlash();
                                    // Each call to OnSmallClear inside this loop refreshes the map
                                    // once more, and the batch ends with one further refresh.
                                    List<TreeListNode> nodes = new List<TreeListNode>();
                                    foreach (TreeListNode node in treeList1.Nodes)
                                    {
                                        if (OnSmallClear(node))
                                        {
                                            nodes.Add(node);
                                        }
                                    }
                                    treeList1.BeginUpdate();
                                    foreach (TreeListNode node in nodes)
                                    {
                                        DeleteNode(node);
                                    }
                                    // Only this batch path refreshes the map from the dispatcher,
                                    // in addition to the refresh OnSmallClear makes for each node.
                                    if (mapControl != null)
                                    {
                                        mapControl.TryRefresh();
                                    }
                                    treeList1.EndUpdate();
                                }
                                break;
                            // For INOUTCROSS, deleting the inner part goes through
                            // DeleteInnerCircle, which keeps only the first dot sequence;
                            // separating goes through SpatialAnalysisEx.PolygonAllDeal.
                            case RegTopErrType.REG_TOPO_INOUTCROSS:
                                if (e.Item.Caption == Resources.String_DeleteInnerPart)
                                {
                                    mapControl.EndFlash();
                                    if (OnCrossInDelIn(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_SeparateInnerOuter)
                                {
                                    mapControl.EndFlash();
                                    if (OnCrossInSepInOut(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_DeleteAllInnerPart)
                                {
                                    mapControl.EndFlash();
                                    // Deletes inner parts for every displayed INOUTCROSS row; rows
                                    // whose geometry cannot be read as one GeoPolygon stay in the
                                    // list.
                                    List<TreeListNode> nodes = new List<TreeListNode>();
                                    foreach (TreeListNode node in treeList1.Nodes)
                                    {
                                        if (OnCrossInDelIn(node))
                                        {
                                            nodes.Add(node);
                                        }
                                    }
                                    treeList1.BeginUpdate();
                                    foreach (TreeListNode node in nodes)
                                    {
                                        DeleteNode(node);
                                    }
                                    treeList1.EndUpdate();
                                }
                                else if (e.Item.Caption == Resources.String_SeparateAllInnerOuter)
                                {
                                    mapControl.EndFlash();
                                    // Separates inner and outer parts for every displayed
                                    // INOUTCROSS row, replacing each feature with the polygons
                                    // PolygonAllDeal returns.
                                    List<TreeListNode> nodes = new List<TreeListNode>();
                                    foreach (TreeListNode node in treeList1.Nodes)
                                    {
                                        if (OnCrossInSepInOut(node))
                                        {
                                            nodes.Add(node);
                                        }
                                    }
                                    treeList1.BeginUpdate();
                                    foreach (TreeListNode node in nodes)
                                    {
                                        DeleteNode(node);
                                    }
                                    treeList1.EndUpdate();
                                }
                                break;
                            // For NOTCROSS, "process" reshapes the feature through PolygonAllDeal,
                            // while "delete" removes it; the batch command only deletes.
                            case RegTopErrType.REG_TOPO_NOTCROSS:
                                if (e.Item.Caption == Resources.String_ProcessInvalidPart)
                                {
                                    mapControl.EndFlash();
                                    if (OnNotCrossDealInv(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_DeleteInvalidReg)
                                {
                                    mapControl.EndFlash();
                                    if (OnNotCrossDelInv(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_DeleteAllInvalidReg)
                                {
                                    mapControl.EndFlash();
                                    // Deletes the first feature of every displayed NOTCROSS row;
                                    // the batch command never reshapes.
                                    List<TreeListNode> nodes = new List<TreeListNode>();
                                    foreach (TreeListNode node in treeList1.Nodes)
                                    {
                                        if (OnNotCrossDelInv(node))
                                        {
                                            nodes.Add(node);
                                        }
                                    }
                                    treeList1.BeginUpdate();
                                    foreach (TreeListNode node in nodes)
                                    {
                                        DeleteNode(node);
                                    }
                                    treeList1.EndUpdate();
                                }
                                break;
                            // LITTLEPLY uses the same pair of actions as NOTCROSS, routed to the
                            // OnSlit handlers.
                            case RegTopErrType.REG_TOPO_LITTLEPLY:
                                if (e.Item.Caption == Resources.String_ProcessInvalidPart)
                                {
                                    mapControl.EndFlash();
                                    if (OnSlitDealInv(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_DeleteInvalidReg)
                                {
                                    mapControl.EndFlash();
                                    if (OnSlitDelInv(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_DeleteAllInvalidReg)
                                {
                                    mapControl.EndFlash();
                                    // Deletes every displayed LITTLEPLY feature through
                                    // OnSlitDelInv; failed deletes keep their rows.
                                    List<TreeListNode> nodes = new List<TreeListNode>();
                                    foreach (TreeListNode node in treeList1.Nodes)
                                    {
                                        if (OnSlitDelInv(node))
                                        {
                                            nodes.Add(node);
                                        }
                                    }
                                    treeList1.BeginUpdate();
                                    foreach (TreeListNode node in nodes)
                                    {
                                        DeleteNode(node);
                                    }
                                    treeList1.EndUpdate();
                                }
                                break;
                            // INOUTSEP offers the same four commands as INOUTCROSS, routed to the
                            // OnOutDistance handlers.
                            case RegTopErrType.REG_TOPO_INOUTSEP:
                                if (e.Item.Caption == Resources.String_DeleteInnerPart)
                                {
                                    mapControl.EndFlash();
                                    if (OnOutDistanceDelIn(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_SeparateInnerOuter)
                                {
                                    mapControl.EndFlash();
                                    if (OnOutDistanceSepInOut(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_DeleteAllInnerPart)
                                {
                                    mapControl.EndFlash();
                                    // Deletes inner parts for every displayed INOUTSEP row through
                                    // DeleteInnerCircle.
                                    List<TreeListNode> nodes = new List<TreeListNode>();
                                    foreach (TreeListNode node in treeList1.Nodes)
                                    {
                                        if (OnOutDistanceDelIn(node))
                                        {
                                            nodes.Add(node);
                                        }
                                    }
                                    treeList1.BeginUpdate();
                                    foreach (TreeListNode node in nodes)
                                    {
                                        DeleteNode(node);
                                    }
                                    treeList1.EndUpdate();
                                }
                                else if (e.Item.Caption == Resources.String_SeparateAllInnerOuter)
                                {
                                    mapControl.EndFlash();
                                    // Separates inner and outer parts for every displayed INOUTSEP
                                    // row through PolygonAllDeal.
                                    List<TreeListNode> nodes = new List<TreeListNode>();
                                    foreach (TreeListNode node in treeList1.Nodes)
                                    {
                                        if (OnOutDistanceSepInOut(node))
                                        {
                                            nodes.Add(node);
                                        }
                                    }
                                    treeList1.BeginUpdate();
                                    foreach (TreeListNode node in nodes)
                                    {
                                        DeleteNode(node);
                                    }
                                    treeList1.EndUpdate();
                                }
                                break;
                            // INNER has no batch command. Only the focused error can be merged or
                            // have its inner part removed.
                            case RegTopErrType.REG_TOPO_INNER:
                                if (e.Item.Caption == Resources.String_CombineCrossInner)
                                {
                                    mapControl.EndFlash();
                                    if (OnInnerMergeCrossIn(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_DeleteInnerPart)
                                {
                                    mapControl.EndFlash();
                                    if (OnInnerDelIn(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                break;
                            // LESSFOURDOT uses the process and delete pair, routed to the
                            // OnLessFour handlers.
                            case RegTopErrType.REG_TOPO_LESSFOURDOT:
                                if (e.Item.Caption == Resources.String_ProcessInvalidPart)
                                {
                                    mapControl.EndFlash();
                                    if (OnLessFourDealInv(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_DeleteInvalidReg)
                                {
                                    mapControl.EndFlash();
                                    if (OnLessFourDelInv(selNode))
                                    {
                                        DeleteNode(selNode);
                                    }
                                }
                                else if (e.Item.Caption == Resources.String_DeleteAllInvalidReg)
                                {
                                    mapControl.EndFlash();
                                    // Deletes the first feature of every displayed LESSFOURDOT
                                    // row; rows whose delete fails stay listed.
                                    List<TreeListNode> nodes = new List<TreeListNode>();
                                    foreach (TreeListNode node in treeList1.Nodes)
                                    {
                                        if (OnLessFourDelInv(node))
                                        {
                                            nodes.Add(node);
                                        }
                                    }
                                    treeList1.BeginUpdate();
                                    foreach (TreeListNode node in nodes)
                                    {
                                        DeleteNode(node);
                                    }
                                    treeList1.EndUpdate();
                                }
                                break;
                            // Types without a branch fall through with no edit, but the history
                            // entry opened above is still closed.
                            default:
                                break;
                        }
                        // Closes the entry even when nothing was edited or a handler returned
                        // false.
                        mapControl.EditHistory.End();
                    }
                }
            }
        }
        /// <summary>
        /// Reacts only when the removed layer has the same Handle as layer, because the parent
        /// raises the event for any child it removes. It then detaches from the parent, drops the
        /// map, layer and error list, empties the tree and closes the form, so no repair can run
        /// against a layer that has left the map.
        /// </summary>
        private void TopoErrorForm_RemoveLayer(object sender, GeoMap.GroupLayerEventArgs e)
        {
            MapLayer removeLayer = e.RemovedLayer;
            // Compares handles, not object references, so a different wrapper object for the same
            // layer still matches.
            if (removeLayer != null && layer != null && removeLayer.Handle == layer.Handle)
            {
                if (ptItem is Map)
                {
                    (ptItem as Map).RemoveLayer -= new Map.RemoveLayerHandle(TopoErrorForm_RemoveLayer);
                }
                else if (ptItem is GroupLayer)
                {
                    (ptItem as GroupLayer).RemoveLayer -= new GroupLayer.RemoveLayerHandle(TopoErrorForm_RemoveLayer);
                }
                // Clears ptItem together with layer, so a later SetMapLayer does not try to detach
                // from this parent a second time.
                layer = null;
                ptItem = null;
                mapControl = null;
                // A fresh empty list replaces the reference instead of clearing it, so the
                // caller's list is left intact here, unlike in FormClosed, which calls Clear.
                errorInfo = new List<RegTopoErrorInfo>();
                // Runs with mapControl already null, so the default display limit is read and the
                // empty list produces an empty tree.
                UpdateInfo();
                // Close raises FormClosing and FormClosed. With mapControl already null,
                // FormClosing skips the flash stop and the refresh.
                this.Close();
            }
        }
        #endregion

        /// <summary>
        /// Win32 SetFocus from User32, used only to hand keyboard focus back to pHandle when the
        /// form closes.
        /// </summary>
        [DllImport("User32.dll")]
        extern static IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// 视图窗口关闭时处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayerProperty_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the flash and refreshes the map, so the highlighted outlines disappear before
            // focus returns to the parent window.
            if (mapControl != null)
            {
                mapControl.EndFlash();
                mapControl.TryRefresh();
            }
            // pHandle comes from SetParentHandle; if that was never called, the handle passed here
            // is IntPtr.Zero.
            SetFocus(pHandle);
        }

        /// <summary>
        /// 视图窗口关闭后处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TopoErrorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // errorInfo is the caller's list reference, so Clear empties it for the caller too.
            // With mapControl and sfcls dropped, every On* handler returns false from here on.
            errorInfo.Clear();
            mapControl = null;
            layer = null;
            sfcls = null;
        }

        /// <summary>
        /// A right-button release over a row tagged with an error opens that type's menu at the
        /// cursor. Releases over empty space or untagged rows open nothing. The switch must stay in
        /// step with the menu numbering built in the constructor.
        /// </summary>
        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Hit-tests the release point instead of using the focused row, so the menu
                // belongs to the row under the mouse.
                TreeListHitInfo info = treeList1.CalcHitInfo(e.Location);
                TreeListNode node = info.Node;
                if (node != null)
                {
                    RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                    if (editInfo != null)
                    {
                        // ShowPopup takes screen coordinates, so the control-relative mouse
                        // location is converted first.
                        Point pos = treeList1.PointToScreen(e.Location);
                        switch (editInfo.ErrType)
                        {
                            case RegTopErrType.REG_TOPO_CROSS:
                                popupMenu1.ShowPopup(pos);
                                break;
                            case RegTopErrType.REG_TOPO_OVERLAP:
                                popupMenu2.ShowPopup(pos);
                                break;
                            case RegTopErrType.REG_TOPO_CONTAIN:
                                popupMenu3.ShowPopup(pos);
                                break;
                            case RegTopErrType.REG_TOPO_SMALL:
                                popupMenu4.ShowPopup(pos);
                                break;
                            case RegTopErrType.REG_TOPO_INOUTCROSS:
                                popupMenu5.ShowPopup(pos);
                                break;
                            case RegTopErrType.REG_TOPO_NOTCROSS:
                                popupMenu6.ShowPopup(pos);
                                break;
                            case RegTopErrType.REG_TOPO_LITTLEPLY:
                                popupMenu7.ShowPopup(pos);
                                break;
                            case RegTopErrType.REG_TOPO_INOUTSEP:
                                popupMenu8.ShowPopup(pos);
                                break;
                            case RegTopErrType.REG_TOPO_INNER:
                                popupMenu9.ShowPopup(pos);
                                break;
                            case RegTopErrType.REG_TOPO_LESSFOURDOT:
                                popupMenu10.ShowPopup(pos);
                                break;
                            // Error types with no menu show nothing on right-click.
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the row under the cursor as selected on any button press, including the right
        /// button that precedes the MouseUp menu. Presses over empty space change nothing.
        /// </summary>
        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListHitInfo info = treeList1.CalcHitInfo(e.Location);
            TreeListNode node = info.Node;
            if (node != null)
            {
                node.Selected = true;
            }
        }

        /// <summary>
        /// Each focus change stops the previous flash and loads both features of the error from
        /// sfcls. If the map projects on the fly, they are converted to the map's reference. Their
        /// outlines are pushed as flash data, the view centres and zooms on their combined extent,
        /// self-cross errors add their position as a point, and flashing starts. Nothing happens
        /// without mapControl, sfcls or a tagged node.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (mapControl != null && e.Node != null)
            {
                RegTopoErrorInfo info = e.Node.Tag as RegTopoErrorInfo;
                if (info != null)
                {
                    // Stops the old flash before pushing new data, so outlines from the previously
                    // focused error are not flashed again.
                    mapControl.EndFlash();
                    if (sfcls != null)
                    {
                        IGeometry geom1 = null;
                        Record record1 = null;
                        GeomInfo geoInfo1 = null;
                        // When Get returns false, this feature is not pushed for flashing.
                        if (sfcls.Get(info.RegId1, out geom1, out record1, out geoInfo1))
                        {
                            if (geom1 != null)
                            {
                                Map curMap = mapControl.ActiveMap;
                                // Stored geometry uses the layer's spatial reference. When the
                                // active map displays in another projection, the geometry is
                                // transformed into the map's reference so the flashed outline
                                // lines up with what is drawn.
                                if (curMap != null && curMap.IsProjTrans)
                                {
                                    SRefData fromSref = layer.GetSrefInfo();
                                    SRefData toSRef = curMap.GetProjTrans();
                                    // If either spatial reference is missing, the geometry is used
                                    // untransformed.
                                    if (fromSref != null && toSRef != null)
                                    {
                                        geom1 = geom1.TransSRS(fromSref, toSRef);
                                    }
                                }
                                // Flashes the outline produced by Geom2VarLine rather than the
                                // filled polygon.
                                mapControl.PushFocusData(Geom2VarLine(geom1), null, Guid.Empty);
                            }
                        }
                        IGeometry geom2 = null;
                        Record record2 = null;
                        GeomInfo geoInfo2 = null;
                        // RegId2 is looked up for every error type, including types whose handlers
                        // use only RegId1. A failed lookup leaves only the first feature to flash.
                        if (sfcls.Get(info.RegId2, out geom2, out record2, out geoInfo2))
                        {
                            if (geom2 != null)
                            {
                                Map curMap = mapControl.ActiveMap;
                                if (curMap != null && curMap.IsProjTrans)
                                {
                                    SRefData fromSref = layer.GetSrefInfo();
                                    SRefData toSRef = curMap.GetProjTrans();
                                    if (fromSref != null && toSRef != null)
                                    {
                                        geom2 = geom2.TransSRS(fromSref, toSRef);
                                    }
                                }
                                mapControl.PushFocusData(Geom2VarLine(geom2), null, Guid.Empty);
                            }
                        }
                        Rect rect = null;
                        // Extent choice. With two expandable geometries the bounding rect of their
                        // union covers both; otherwise whichever single geometry exists is used.
                        // If the union returns null, rect stays null and the view does not move.
                        if (geom1 is IGeometryExp && geom2 is IGeometryExp)
                        {
                            IGeometry geom = (geom1 as IGeometryExp).Union(geom2);
                            if (geom != null)
                            {
                                rect = geom.CalRect();
                            }
                        }
                        else if (geom1 != null)
                        {
                            rect = geom1.CalRect();
                        }
                        else if (geom2 != null)
                        {
                            rect = geom2.CalRect();
                        }
                        if (rect != null)
                        {
                            // The centre for JumpTo is taken from the device-coordinate rectangle,
                            // while DispRect receives the logical rect. For example, a device rect
                            // from (100,40) to (300,240) jumps to (200,140).
                            Rect dispRect = CoordinateTran.LpToDp(mapControl.Transformation, layer, rect);
                            if(dispRect!=null)
                            {
                                mapControl.JumpTo(new Dot((dispRect.XMin + dispRect.XMax) / 2, (dispRect.YMin + dispRect.YMax) / 2));
                                mapControl.DispRect = rect;
                                mapControl.TryRefresh();
                            }
                        }
                        // Self-cross errors also carry ErrPos, which is converted to map
                        // coordinates and flashed as a point so the crossing spot itself stands
                        // out.
                        if (info.ErrType == RegTopErrType.REG_TOPO_CROSS)
                        {
                            Dot pos = CoordinateTran.Lp2Mp(mapControl.Transformation, layer, info.ErrPos);
                            GeoPoint pt = new GeoPoint(new Dot3D(pos.X, pos.Y, 0.0));
                            mapControl.PushFocusData(pt, null, Guid.Empty);
                        }
                        // Starts flashing the geometries pushed above.
                        mapControl.StartFlash(500, 6, 5);
                    }
                }
            }
        }
        /// <summary>
        /// Stores the window that gets focus back when this form closes. Call it before the form
        /// can close, or focus goes to IntPtr.Zero.
        /// </summary>
        public void SetParentHandle(IntPtr handle)
        {
            pHandle = handle;
        }

        /// <summary>
        /// Repairs a REG_TOPO_CROSS region. PolygonAllDeal gets the first feature and the error
        /// record. When it reports a count above 0 and returns output, the feature is deleted and
        /// each output polygon is appended with the old record and geometry info. History gets one
        /// REMOVE before the delete and one ADD per new id. Returns true once the delete succeeds,
        /// even if no polygon is appended.
        /// </summary>
        private bool OnCrossCut(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                // The type check lets the batch loop pass every row: rows of other types return
                // false and stay in the tree.
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_CROSS)
                {
                    IGeometry geom1 = null;
                    Record record1 = null;
                    GeomInfo geoInfo1 = null;
                    sfcls.Get(editInfo.RegId1, out geom1, out record1, out geoInfo1);
                    GeoPolygons polyns = null;
                    // A feature stored as several polygons is not a GeoPolygon, so the as-cast
                    // hands null to PolygonAllDeal.
                    if (geom1 != null && SpatialAnalysisEx.PolygonAllDeal(geom1 as GeoPolygon, editInfo, out polyns) > 0)
                    {
                        if (polyns != null)
                        {
                            VectorAtomOperData opdata = new VectorAtomOperData();
                            opdata.OperType = OperationType.REMOVE;
                            opdata.OperDataType = OperationDataType.OBJECT;
                            // The REMOVE record is written before Delete, while the id still names
                            // the original feature.
                            opdata.SetOperData(layer, editInfo.RegId1, true);
                            mapControl.EditHistory.Append(opdata);
                            if (sfcls.Delete(editInfo.RegId1))
                            {
                                for (int i = 0; i < polyns.Count; i++)
                                {
                                    GeoPolygon poly = polyns[i];
                                    if (poly != null)
                                    {
                                        // Each new feature copies record1 and geoInfo1, so every
                                        // piece inherits the original attributes, and
                                        // CalcGeomFeature is then run on the new id.
                                        long id = sfcls.Append(poly, record1, geoInfo1);
                                        sfcls.CalcGeomFeature(id);
                                        opdata = new VectorAtomOperData();
                                        opdata.OperType = OperationType.ADD;
                                        opdata.OperDataType = OperationDataType.OBJECT;
                                        opdata.SetOperData(layer, id, true);
                                        mapControl.EditHistory.Append(opdata);
                                    }
                                }
                                // Success depends only on the delete, so a replacement that
                                // appended no polygon still removes the row.
                                bOk = true;
                            }
                        }
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// Resolves an overlap by replacing both features with the union of their geometries. Both
        /// REMOVE records are written first, then both deletes; new features are appended only if
        /// both deletes succeed. A single-polygon union gets the first non-null record and info,
        /// and a multi-part union becomes one feature per part.
        /// </summary>
        private bool OnOverLapCut(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_OVERLAP)
                {
                    IGeometry geom1 = null;
                    Record record1 = null;
                    GeomInfo geoInfo1 = null;
                    sfcls.Get(editInfo.RegId1, out geom1, out record1, out geoInfo1);
                    IGeometry geom2 = null;
                    Record record2 = null;
                    GeomInfo geoInfo2 = null;
                    sfcls.Get(editInfo.RegId2, out geom2, out record2, out geoInfo2);
                    // Both features must support IGeometryExp; otherwise no union is attempted and
                    // nothing is edited.
                    if (geom1 is IGeometryExp && geom2 is IGeometryExp)
                    {
                        IGeometryExp gmexp = geom1 as IGeometryExp;
                        IGeometry geom3 = gmexp.Union(geom2);
                        if (geom3 != null)
                        {
                            VectorAtomOperData opdata = new VectorAtomOperData();
                            opdata.OperType = OperationType.REMOVE;
                            opdata.OperDataType = OperationDataType.OBJECT;
                            opdata.SetOperData(layer, editInfo.RegId1, true);
                            mapControl.EditHistory.Append(opdata);
                            opdata = new VectorAtomOperData();
                            opdata.OperType = OperationType.REMOVE;
                            opdata.OperDataType = OperationDataType.OBJECT;
                            opdata.SetOperData(layer, editInfo.RegId2, true);
                            mapControl.EditHistory.Append(opdata);
                            // Fallbacks for the single-polygon case: if the first feature has no
                            // record or info, the second feature's is used.
                            Record rec = (record1 != null) ? record1 : record2;
                            GeomInfo info = (geoInfo1 != null) ? geoInfo1 : geoInfo2;
                            // && short-circuits, so the second delete runs only after the first
                            // succeeds.
                            if (sfcls.Delete(editInfo.RegId1) && sfcls.Delete(editInfo.RegId2))
                            {
                                GeoPolygon polygon1 = geom3 as GeoPolygon;
                                GeoPolygons polygons1 = geom3 as GeoPolygons;
                                if (polygon1 != null)
                                {
                                    long id = sfcls.Append(polygon1, rec, info);
                                    sfcls.CalcGeomFeature(id);
                                    opdata = new VectorAtomOperData();
                                    opdata.OperType = OperationType.ADD;
                                    opdata.OperDataType = OperationDataType.OBJECT;
                                    opdata.SetOperData(layer, id, true);
                                    mapControl.EditHistory.Append(opdata);
                                }
                                else if (polygons1 != null)
                                {
                                    for (int ii = 0; ii < polygons1.Count; ii++)
                                    {
                                        GeoPolygon ply = polygons1[ii];
                                        if (ply != null)
                                        {
                                            // Part 0 takes the first feature's record and info,
                                            // and every later part takes the second's. A
                                            // three-part union becomes features carrying record1,
                                            // record2 and record2.
                                            info = (ii == 0) ? geoInfo1 : geoInfo2;
                                            rec = (ii == 0) ? record1 : record2;
                                            long id = sfcls.Append(ply, rec, info);
                                            sfcls.CalcGeomFeature(id);
                                            opdata = new VectorAtomOperData();
                                            opdata.OperType = OperationType.ADD;
                                            opdata.OperDataType = OperationDataType.OBJECT;
                                            opdata.SetOperData(layer, id, true);
                                            mapControl.EditHistory.Append(opdata);
                                        }
                                    }
                                }
                                bOk = true;
                            }
                        }
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// Same start as OnOverLapCut, but a multi-part union is passed through GeoPolygons.Merge,
        /// and every output uses the first non-null record and info instead of splitting attributes
        /// by part.
        /// </summary>
        private bool OnOverLapMerge(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_OVERLAP)
                {
                    IGeometry geom1 = null;
                    Record record1 = null;
                    GeomInfo geoInfo1 = null;
                    sfcls.Get(editInfo.RegId1, out geom1, out record1, out geoInfo1);
                    IGeometry geom2 = null;
                    Record record2 = null;
                    GeomInfo geoInfo2 = null;
                    sfcls.Get(editInfo.RegId2, out geom2, out record2, out geoInfo2);
                    if (geom1 is IGeometryExp && geom2 is IGeometryExp)
                    {
                        IGeometryExp gmexp = geom1 as IGeometryExp;
                        IGeometry geom3 = gmexp.Union(geom2);
                        if (geom3 != null)
                        {
                            VectorAtomOperData opdata = new VectorAtomOperData();
                            opdata.OperType = OperationType.REMOVE;
                            opdata.OperDataType = OperationDataType.OBJECT;
                            opdata.SetOperData(layer, editInfo.RegId1, true);
                            mapControl.EditHistory.Append(opdata);
                            opdata = new VectorAtomOperData();
                            opdata.OperType = OperationType.REMOVE;
                            opdata.OperDataType = OperationDataType.OBJECT;
                            opdata.SetOperData(layer, editInfo.RegId2, true);
                            mapControl.EditHistory.Append(opdata);
                            Record rec = (record1 != null) ? record1 : record2;
                            GeomInfo info = (geoInfo1 != null) ? geoInfo1 : geoInfo2;
                            if (sfcls.Delete(editInfo.RegId1) && sfcls.Delete(editInfo.RegId2))
                            {
                                GeoPolygon polygon1 = geom3 as GeoPolygon;
                                GeoPolygons polygons1 = geom3 as GeoPolygons;
                                if (polygon1 != null)
                                {
                                    long id = sfcls.Append(polygon1, rec, info);
                                    sfcls.CalcGeomFeature(id);
                                    opdata = new VectorAtomOperData();
                                    opdata.OperType = OperationType.ADD;
                                    opdata.OperDataType = OperationDataType.OBJECT;
                                    opdata.SetOperData(layer, id, true);
                                    mapControl.EditHistory.Append(opdata);
                                }
                                else if (polygons1 != null)
                                {
                                    // The merged result is handled like the union: a GeoPolygon
                                    // becomes one feature, and a GeoPolygons becomes one feature
                                    // per non-null member.
                                    IGeometry geo = polygons1.Merge();
                                    if (geo != null)
                                    {
                                        polygon1 = geo as GeoPolygon;
                                        polygons1 = geo as GeoPolygons;
                                        if (polygon1 != null)
                                        {
                                            long id = sfcls.Append(polygon1, rec, info);
                                            sfcls.CalcGeomFeature(id);
                                            opdata = new VectorAtomOperData();
                                            opdata.OperType = OperationType.ADD;
                                            opdata.OperDataType = OperationDataType.OBJECT;
                                            opdata.SetOperData(layer, id, true);
                                            mapControl.EditHistory.Append(opdata);
                                        }
                                        else if (polygons1 != null)
                                        {
                                            for (int ii = 0; ii < polygons1.Count; ii++)
                                            {
                                                GeoPolygon ply = polygons1[ii];
                                                if (ply != null)
                                                {
                                                    long id = sfcls.Append(ply, rec, info);
                                                    sfcls.CalcGeomFeature(id);
                                                    opdata = new VectorAtomOperData();
                                                    opdata.OperType = OperationType.ADD;
                                                    opdata.OperDataType = OperationDataType.OBJECT;
                                                    opdata.SetOperData(layer, id, true);
                                                    mapControl.EditHistory.Append(opdata);
                                                }
                                            }
                                        }
                                    }
                                }
                                // Reports success once both deletes have gone through, whichever
                                // branch produced the new features.
                                bOk = true;
                            }
                        }
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// Resolves an overlap by deleting only the first feature of the pair. The REMOVE record is
        /// appended first; if Delete fails, RemovePreData takes that record back off, so the
        /// history holds no record of an edit that did not happen.
        /// </summary>
        private bool OnOverLapClear(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_OVERLAP)
                {
                    VectorAtomOperData opdata = new VectorAtomOperData();
                    opdata.OperType = OperationType.REMOVE;
                    opdata.OperDataType = OperationDataType.OBJECT;
                    opdata.SetOperData(layer, editInfo.RegId1, true);
                    mapControl.EditHistory.Append(opdata);
                    // The delete result is the return value, so a row stays listed whenever the
                    // feature could not be removed.
                    bOk = sfcls.Delete(editInfo.RegId1);
                    if (!bOk)
                    {
                        mapControl.EditHistory.RemovePreData();
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// CONTAIN repair: passes the first feature and its error record to PolygonAllDeal, then
        /// replaces the feature with the returned polygons, each carrying the original attributes.
        /// It follows the same REMOVE, delete, append and ADD order as OnCrossCut.
        /// </summary>
        private bool OnContainRefInOutCir(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_CONTAIN)
                {
                    IGeometry geom1 = null;
                    Record record1 = null;
                    GeomInfo geoInfo1 = null;
                    sfcls.Get(editInfo.RegId1, out geom1, out record1, out geoInfo1);
                    GeoPolygons polyns = null;
                    // Requires a count above 0 and a non-null output; otherwise the feature and
                    // the history stay unchanged.
                    if (geom1 != null && SpatialAnalysisEx.PolygonAllDeal(geom1 as GeoPolygon, editInfo, out polyns) > 0)
                    {
                        if (polyns != null)
                        {
                            VectorAtomOperData opdata = new VectorAtomOperData();
                            opdata.OperType = OperationType.REMOVE;
                            opdata.OperDataType = OperationDataType.OBJECT;
                            opdata.SetOperData(layer, editInfo.RegId1, true);
                            mapControl.EditHistory.Append(opdata);
                            if (sfcls.Delete(editInfo.RegId1))
                            {
                                for (int i = 0; i < polyns.Count; i++)
                                {
                                    GeoPolygon poly = polyns[i];
                                    if (poly != null)
                                    {
                                        long id = sfcls.Append(poly, record1, geoInfo1);
                                        sfcls.CalcGeomFeature(id);
                                        opdata = new VectorAtomOperData();
                                        opdata.OperType = OperationType.ADD;
                                        opdata.OperDataType = OperationDataType.OBJECT;
                                        opdata.SetOperData(layer, id, true);
                                        mapControl.EditHistory.Append(opdata);
                                    }
                                }
                                bOk = true;
                            }
                        }
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// Deletes the first feature of a SMALL error and takes its history record back if the
        /// delete fails. Unlike the other delete handlers, it refreshes the map whenever mapControl
        /// and node are set, even for rows of another type.
        /// </summary>
        private bool OnSmallClear(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_SMALL)
                {
                    VectorAtomOperData opdata = new VectorAtomOperData();
                    opdata.OperType = OperationType.REMOVE;
                    opdata.OperDataType = OperationDataType.OBJECT;
                    opdata.SetOperData(layer, editInfo.RegId1, true);
                    mapControl.EditHistory.Append(opdata);
                    bOk = sfcls.Delete(editInfo.RegId1);
                    if (!bOk)
                    {
                        mapControl.EditHistory.RemovePreData();
                    }
                }
                // Runs for every call that passes the first check, so each row in a batch triggers
                // its own refresh.
                mapControl.TryRefresh();
            }
            return bOk;
        }

        /// <summary>
        /// INOUTCROSS repair that keeps only the first dot sequence of the polygon through
        /// DeleteInnerCircle. A feature that is not a single GeoPolygon becomes null through the
        /// cast and is left untouched.
        /// </summary>
        private bool OnCrossInDelIn(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_INOUTCROSS)
                {
                    IGeometry geom1 = null;
                    Record record1 = null;
                    GeomInfo geoInfo1 = null;
                    sfcls.Get(editInfo.RegId1, out geom1, out record1, out geoInfo1);
                    GeoPolygons polyns = null;
                    // Both the returned flag and a non-null polyns are required, because
                    // DeleteInnerCircle can fill polyns while still reporting failure.
                    if (geom1 != null && DeleteInnerCircle(geom1 as GeoPolygon, out polyns) && polyns != null)
                    {
                        VectorAtomOperData opdata = new VectorAtomOperData();
                        opdata.OperType = OperationType.REMOVE;
                        opdata.OperDataType = OperationDataType.OBJECT;
                        opdata.SetOperData(layer, editInfo.RegId1, true);
                        mapControl.EditHistory.Append(opdata);
                        if (sfcls.Delete(editInfo.RegId1))
                        {
                            for (int i = 0; i < polyns.Count; i++)
                            {
                                GeoPolygon poly = polyns[i];
                                if (poly != null)
                                {
                                    long id = sfcls.Append(poly, record1, geoInfo1);
                                    sfcls.CalcGeomFeature(id);
                                    opdata = new VectorAtomOperData();
                                    opdata.OperType = OperationType.ADD;
                                    opdata.OperDataType = OperationDataType.OBJECT;
                                    opdata.SetOperData(layer, id, true);
                                    mapControl.EditHistory.Append(opdata);
                                }
                            }
                            // The replacement holds at most one polygon, since DeleteInnerCircle
                            // builds exactly one.
                            bOk = true;
                        }
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// Same replacement order as OnCrossInDelIn, but the new polygons come from PolygonAllDeal.
        /// Each returned polygon becomes its own feature with copies of the original attributes.
        /// </summary>
        private bool OnCrossInSepInOut(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_INOUTCROSS)
                {
                    IGeometry geom1 = null;
                    Record record1 = null;
                    GeomInfo geoInfo1 = null;
                    sfcls.Get(editInfo.RegId1, out geom1, out record1, out geoInfo1);
                    GeoPolygons polyns = null;
                    // The error record goes with the geometry, so PolygonAllDeal works from the
                    // specific INOUTCROSS case listed in the row.
                    if (geom1 != null && SpatialAnalysisEx.PolygonAllDeal(geom1 as GeoPolygon, editInfo, out polyns) > 0)
                    {
                        if (polyns != null)
                        {
                            VectorAtomOperData opdata = new VectorAtomOperData();
                            opdata.OperType = OperationType.REMOVE;
                            opdata.OperDataType = OperationDataType.OBJECT;
                            opdata.SetOperData(layer, editInfo.RegId1, true);
                            mapControl.EditHistory.Append(opdata);
                            if (sfcls.Delete(editInfo.RegId1))
                            {
                                for (int i = 0; i < polyns.Count; i++)
                                {
                                    GeoPolygon poly = polyns[i];
                                    if (poly != null)
                                    {
                                        long id = sfcls.Append(poly, record1, geoInfo1);
                                        sfcls.CalcGeomFeature(id);
                                        opdata = new VectorAtomOperData();
                                        opdata.OperType = OperationType.ADD;
                                        opdata.OperDataType = OperationDataType.OBJECT;
                                        opdata.SetOperData(layer, id, true);
                                        mapControl.EditHistory.Append(opdata);
                                    }
                                }
                                bOk = true;
                            }
                        }
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// NOTCROSS process: replaces the first feature with PolygonAllDeal's output, recording
        /// REMOVE before the delete and ADD for each appended polygon.
        /// </summary>
        private bool OnNotCrossDealInv(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_NOTCROSS)
                {
                    IGeometry geom1 = null;
                    Record record1 = null;
                    GeomInfo geoInfo1 = null;
                    sfcls.Get(editInfo.RegId1, out geom1, out record1, out geoInfo1);
                    GeoPolygons polyns = null;
                    // A count of 0 or less, or null output, leaves the feature as it is and the
                    // row in the list.
                    if (geom1 != null && SpatialAnalysisEx.PolygonAllDeal(geom1 as GeoPolygon, editInfo, out polyns) > 0)
                    {
                        if (polyns != null)
                        {
                            VectorAtomOperData opdata = new VectorAtomOperData();
                            opdata.OperType = OperationType.REMOVE;
                            opdata.OperDataType = OperationDataType.OBJECT;
                            opdata.SetOperData(layer, editInfo.RegId1, true);
                            mapControl.EditHistory.Append(opdata);
                            if (sfcls.Delete(editInfo.RegId1))
                            {
                                for (int i = 0; i < polyns.Count; i++)
                                {
                                    GeoPolygon poly = polyns[i];
                                    if (poly != null)
                                    {
                                        long id = sfcls.Append(poly, record1, geoInfo1);
                                        sfcls.CalcGeomFeature(id);
                                        opdata = new VectorAtomOperData();
                                        opdata.OperType = OperationType.ADD;
                                        opdata.OperDataType = OperationDataType.OBJECT;
                                        opdata.SetOperData(layer, id, true);
                                        mapControl.EditHistory.Append(opdata);
                                    }
                                }
                                bOk = true;
                            }
                        }
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// NOTCROSS delete: removes the first feature outright. RemovePreData takes back the REMOVE
        /// record when the delete fails.
        /// </summary>
        private bool OnNotCrossDelInv(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_NOTCROSS)
                {
                    VectorAtomOperData opdata = new VectorAtomOperData();
                    opdata.OperType = OperationType.REMOVE;
                    opdata.OperDataType = OperationDataType.OBJECT;
                    opdata.SetOperData(layer, editInfo.RegId1, true);
                    mapControl.EditHistory.Append(opdata);
                    bOk = sfcls.Delete(editInfo.RegId1);
                    if (!bOk)
                    {
                        mapControl.EditHistory.RemovePreData();
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// LITTLEPLY process: same replacement through PolygonAllDeal as the other process
        /// handlers; only the accepted error type differs.
        /// </summary>
        private bool OnSlitDealInv(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_LITTLEPLY)
                {
                    IGeometry geom1 = null;
                    Record record1 = null;
                    GeomInfo geoInfo1 = null;
                    sfcls.Get(editInfo.RegId1, out geom1, out record1, out geoInfo1);
                    GeoPolygons polyns = null;
                    // The error record is passed along, so the outcome depends on the LITTLEPLY
                    // details stored in it.
                    if (geom1 != null && SpatialAnalysisEx.PolygonAllDeal(geom1 as GeoPolygon, editInfo, out polyns) > 0)
                    {
                        if (polyns != null)
                        {
                            VectorAtomOperData opdata = new VectorAtomOperData();
                            opdata.OperType = OperationType.REMOVE;
                            opdata.OperDataType = OperationDataType.OBJECT;
                            opdata.SetOperData(layer, editInfo.RegId1, true);
                            mapControl.EditHistory.Append(opdata);
                            if (sfcls.Delete(editInfo.RegId1))
                            {
                                for (int i = 0; i < polyns.Count; i++)
                                {
                                    GeoPolygon poly = polyns[i];
                                    if (poly != null)
                                    {
                                        long id = sfcls.Append(poly, record1, geoInfo1);
                                        sfcls.CalcGeomFeature(id);
                                        opdata = new VectorAtomOperData();
                                        opdata.OperType = OperationType.ADD;
                                        opdata.OperDataType = OperationDataType.OBJECT;
                                        opdata.SetOperData(layer, id, true);
                                        mapControl.EditHistory.Append(opdata);
                                    }
                                }
                                bOk = true;
                            }
                        }
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// LITTLEPLY delete: removes the first feature and takes back the history record if the
        /// delete fails.
        /// </summary>
        private bool OnSlitDelInv(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_LITTLEPLY)
                {
                    VectorAtomOperData opdata = new VectorAtomOperData();
                    opdata.OperType = OperationType.REMOVE;
                    opdata.OperDataType = OperationDataType.OBJECT;
                    opdata.SetOperData(layer, editInfo.RegId1, true);
                    mapControl.EditHistory.Append(opdata);
                    bOk = sfcls.Delete(editInfo.RegId1);
                    if (!bOk)
                    {
                        mapControl.EditHistory.RemovePreData();
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// INOUTSEP delete-inner: rebuilds the feature from its first dot sequence through
        /// DeleteInnerCircle, like OnCrossInDelIn but for this error type.
        /// </summary>
        private bool OnOutDistanceDelIn(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_INOUTSEP)
                {
                    IGeometry geom1 = null;
                    Record record1 = null;
                    GeomInfo geoInfo1 = null;
                    sfcls.Get(editInfo.RegId1, out geom1, out record1, out geoInfo1);
                    GeoPolygons polyns = null;
                    // Both the returned flag and polyns are checked for the same reason as in
                    // OnCrossInDelIn.
                    if (geom1 != null && DeleteInnerCircle(geom1 as GeoPolygon, out polyns) && polyns != null)
                    {
                        VectorAtomOperData opdata = new VectorAtomOperData();
                        opdata.OperType = OperationType.REMOVE;
                        opdata.OperDataType = OperationDataType.OBJECT;
                        opdata.SetOperData(layer, editInfo.RegId1, true);
                        mapControl.EditHistory.Append(opdata);
                        if (sfcls.Delete(editInfo.RegId1))
                        {
                            for (int i = 0; i < polyns.Count; i++)
                            {
                                GeoPolygon poly = polyns[i];
                                if (poly != null)
                                {
                                    long id = sfcls.Append(poly, record1, geoInfo1);
                                    sfcls.CalcGeomFeature(id);
                                    opdata = new VectorAtomOperData();
                                    opdata.OperType = OperationType.ADD;
                                    opdata.OperDataType = OperationDataType.OBJECT;
                                    opdata.SetOperData(layer, id, true);
                                    mapControl.EditHistory.Append(opdata);
                                }
                            }
                            bOk = true;
                        }
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// INOUTSEP separate: replaces the feature with the polygons PolygonAllDeal returns for
        /// this error record, each becoming its own feature.
        /// </summary>
        private bool OnOutDistanceSepInOut(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_INOUTSEP)
                {
                    IGeometry geom1 = null;
                    Record record1 = null;
                    GeomInfo geoInfo1 = null;
                    sfcls.Get(editInfo.RegId1, out geom1, out record1, out geoInfo1);
                    GeoPolygons polyns = null;
                    if (geom1 != null && SpatialAnalysisEx.PolygonAllDeal(geom1 as GeoPolygon, editInfo, out polyns) > 0)
                    {
                        if (polyns != null)
                        {
                            VectorAtomOperData opdata = new VectorAtomOperData();
                            opdata.OperType = OperationType.REMOVE;
                            opdata.OperDataType = OperationDataType.OBJECT;
                            opdata.SetOperData(layer, editInfo.RegId1, true);
                            mapControl.EditHistory.Append(opdata);
                            if (sfcls.Delete(editInfo.RegId1))
                            {
                                for (int i = 0; i < polyns.Count; i++)
                                {
                                    GeoPolygon poly = polyns[i];
                                    if (poly != null)
                                    {
                                        long id = sfcls.Append(poly, record1, geoInfo1);
                                        sfcls.CalcGeomFeature(id);
                                        opdata = new VectorAtomOperData();
                                        opdata.OperType = OperationType.ADD;
                                        opdata.OperDataType = OperationDataType.OBJECT;
                                        opdata.SetOperData(layer, id, true);
                                        mapControl.EditHistory.Append(opdata);
                                    }
                                }
                                bOk = true;
                            }
                        }
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// INNER merge: replaces the first feature with PolygonAllDeal's output for the INNER error
        /// record, copying attributes to every new polygon.
        /// </summary>
        private bool OnInnerMergeCrossIn(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_INNER)
                {
                    IGeometry geom1 = null;
                    Record record1 = null;
                    GeomInfo geoInfo1 = null;
                    sfcls.Get(editInfo.RegId1, out geom1, out record1, out geoInfo1);
                    GeoPolygons polyns = null;
                    if (geom1 != null && SpatialAnalysisEx.PolygonAllDeal(geom1 as GeoPolygon, editInfo, out polyns) > 0)
                    {
                        if (polyns != null)
                        {
                            VectorAtomOperData opdata = new VectorAtomOperData();
                            opdata.OperType = OperationType.REMOVE;
                            opdata.OperDataType = OperationDataType.OBJECT;
                            opdata.SetOperData(layer, editInfo.RegId1, true);
                            mapControl.EditHistory.Append(opdata);
                            if (sfcls.Delete(editInfo.RegId1))
                            {
                                for (int i = 0; i < polyns.Count; i++)
                                {
                                    GeoPolygon poly = polyns[i];
                                    if (poly != null)
                                    {
                                        long id = sfcls.Append(poly, record1, geoInfo1);
                                        sfcls.CalcGeomFeature(id);
                                        opdata = new VectorAtomOperData();
                                        opdata.OperType = OperationType.ADD;
                                        opdata.OperDataType = OperationDataType.OBJECT;
                                        opdata.SetOperData(layer, id, true);
                                        mapControl.EditHistory.Append(opdata);
                                    }
                                }
                                bOk = true;
                            }
                        }
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// INNER delete-inner: rebuilds the feature from its first dot sequence through
        /// DeleteInnerCircle. Only one replacement polygon is ever appended.
        /// </summary>
        private bool OnInnerDelIn(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_INNER)
                {
                    IGeometry geom1 = null;
                    Record record1 = null;
                    GeomInfo geoInfo1 = null;
                    sfcls.Get(editInfo.RegId1, out geom1, out record1, out geoInfo1);
                    GeoPolygons polyns = null;
                    if (geom1 != null && DeleteInnerCircle(geom1 as GeoPolygon, out polyns) && polyns != null)
                    {
                        VectorAtomOperData opdata = new VectorAtomOperData();
                        opdata.OperType = OperationType.REMOVE;
                        opdata.OperDataType = OperationDataType.OBJECT;
                        opdata.SetOperData(layer, editInfo.RegId1, true);
                        mapControl.EditHistory.Append(opdata);
                        if (sfcls.Delete(editInfo.RegId1))
                        {
                            for (int i = 0; i < polyns.Count; i++)
                            {
                                GeoPolygon poly = polyns[i];
                                if (poly != null)
                                {
                                    long id = sfcls.Append(poly, record1, geoInfo1);
                                    sfcls.CalcGeomFeature(id);
                                    opdata = new VectorAtomOperData();
                                    opdata.OperType = OperationType.ADD;
                                    opdata.OperDataType = OperationDataType.OBJECT;
                                    opdata.SetOperData(layer, id, true);
                                    mapControl.EditHistory.Append(opdata);
                                }
                            }
                            bOk = true;
                        }
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// LESSFOURDOT process: reshapes the first feature through PolygonAllDeal, with the same
        /// REMOVE, delete, append and ADD order as the other process handlers.
        /// </summary>
        private bool OnLessFourDealInv(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_LESSFOURDOT)
                {
                    IGeometry geom1 = null;
                    Record record1 = null;
                    GeomInfo geoInfo1 = null;
                    sfcls.Get(editInfo.RegId1, out geom1, out record1, out geoInfo1);
                    GeoPolygons polyns = null;
                    // Output is used only when PolygonAllDeal reports a count above 0 and returns
                    // a non-null collection.
                    if (geom1 != null && SpatialAnalysisEx.PolygonAllDeal(geom1 as GeoPolygon, editInfo, out polyns) > 0)
                    {
                        if (polyns != null)
                        {
                            VectorAtomOperData opdata = new VectorAtomOperData();
                            opdata.OperType = OperationType.REMOVE;
                            opdata.OperDataType = OperationDataType.OBJECT;
                            opdata.SetOperData(layer, editInfo.RegId1, true);
                            mapControl.EditHistory.Append(opdata);
                            if (sfcls.Delete(editInfo.RegId1))
                            {
                                for (int i = 0; i < polyns.Count; i++)
                                {
                                    GeoPolygon poly = polyns[i];
                                    if (poly != null)
                                    {
                                        long id = sfcls.Append(poly, record1, geoInfo1);
                                        sfcls.CalcGeomFeature(id);
                                        opdata = new VectorAtomOperData();
                                        opdata.OperType = OperationType.ADD;
                                        opdata.OperDataType = OperationDataType.OBJECT;
                                        opdata.SetOperData(layer, id, true);
                                        mapControl.EditHistory.Append(opdata);
                                    }
                                }
                                bOk = true;
                            }
                        }
                    }
                }
            }
            return bOk;
        }

        /// <summary>
        /// LESSFOURDOT delete: removes the first feature and takes back the REMOVE record if the
        /// delete fails.
        /// </summary>
        private bool OnLessFourDelInv(TreeListNode node)
        {
            bool bOk = false;
            if (mapControl != null && node != null)
            {
                RegTopoErrorInfo editInfo = node.Tag as RegTopoErrorInfo;
                if (sfcls != null && editInfo.ErrType == RegTopErrType.REG_TOPO_LESSFOURDOT)
                {
                    VectorAtomOperData opdata = new VectorAtomOperData();
                    opdata.OperType = OperationType.REMOVE;
                    opdata.OperDataType = OperationDataType.OBJECT;
                    opdata.SetOperData(layer, editInfo.RegId1, true);
                    mapControl.EditHistory.Append(opdata);
                    // bOk is false exactly when the delete failed, which is when the REMOVE record
                    // appended just above must be taken back.
                    bOk = sfcls.Delete(editInfo.RegId1);
                    if (!bOk)
                    {
                        mapControl.EditHistory.RemovePreData();
                    }
                }
            }
            return bOk;
        }

        #region 界面
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The three columns come in the same order as the object array in UpdateInfo: type text,
        /// RegId1, RegId2.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcErrorType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRegID1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRegID2;

        /// <summary>
        /// Disposes the designer components before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a read-only tree with no root lines and no indicator, three fixed
        /// columns, and the mouse, focus and form-closing handlers wired up. Control text and sizes
        /// come from the form's resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopoErrorForm));
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.tlcErrorType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRegID1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRegID2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList1
            // 
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcErrorType,
            this.tlcRegID1,
            this.tlcRegID2});
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsBehavior.ImmediateEditor = false;
            this.treeList1.OptionsMenu.EnableColumnMenu = false;
            this.treeList1.OptionsMenu.EnableFooterMenu = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowRoot = false;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.treeList1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseDown);
            this.treeList1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseUp);
            // 
            // tlcErrorType
            // 
            resources.ApplyResources(this.tlcErrorType, "tlcErrorType");
            this.tlcErrorType.FieldName = "Error Type";
            this.tlcErrorType.Name = "tlcErrorType";
            this.tlcErrorType.OptionsColumn.AllowEdit = false;
            this.tlcErrorType.OptionsColumn.AllowFocus = false;
            this.tlcErrorType.OptionsColumn.AllowMove = false;
            this.tlcErrorType.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcRegID1
            // 
            resources.ApplyResources(this.tlcRegID1, "tlcRegID1");
            this.tlcRegID1.FieldName = "Reg1";
            this.tlcRegID1.Name = "tlcRegID1";
            this.tlcRegID1.OptionsColumn.AllowEdit = false;
            this.tlcRegID1.OptionsColumn.AllowFocus = false;
            this.tlcRegID1.OptionsColumn.AllowMove = false;
            this.tlcRegID1.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // tlcRegID2
            // 
            resources.ApplyResources(this.tlcRegID2, "tlcRegID2");
            this.tlcRegID2.FieldName = "Reg2";
            this.tlcRegID2.Name = "tlcRegID2";
            this.tlcRegID2.OptionsColumn.AllowEdit = false;
            this.tlcRegID2.OptionsColumn.AllowFocus = false;
            this.tlcRegID2.OptionsColumn.AllowMove = false;
            this.tlcRegID2.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // TopoErrorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList1);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TopoErrorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LayerProperty_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TopoErrorForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
