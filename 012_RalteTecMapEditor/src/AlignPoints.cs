/*
 * Lists the selected point and annotation objects in a layer-by-leaf tree and lets the user pick
 * an axis and a target coordinate for aligning them. The constructor fills the tree and records
 * the leaves holding the extreme X and Y values. The radio handlers and SignMostValueNode relabel
 * those leaves, and focusing a node copies its coordinate into the spin editor and flashes the
 * objects on the map. After the dialog closes, the caller reads AlignCoordinate and
 * AlignOrientation; the form itself moves nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Geometry;

namespace RalteTec.MapEditor
{
    internal partial class AlignPoints : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Consulted again after construction, when a layer node is focused: FlashFocusedItem looks
        /// up its ID list, and every flash re-pushes the whole set.
        /// </summary>
        private RalteTec.GeoMap.SelectSet selectSet;
        private RalteTec.GISControl.MapControl mapControl;
        /// <summary>
        /// Leaves holding the smallest and largest X and Y among all listed objects; two or all
        /// four may be the same leaf. They stay null when no leaf was added, and every later use
        /// checks for that.
        /// </summary>
        private TreeListNode initXMinNode;
        private TreeListNode initYMinNode;
        private TreeListNode initXMaxNode;
        private TreeListNode initYMaxNode;

        public AlignPoints(RalteTec.GISControl.MapControl mapControl, RalteTec.GeoMap.SelectSet selectSet)
        {
            InitializeComponent();
            // Tree state images are used by index in the order added here: 0 and 2 for point and
            // annotation layer nodes, 1 and 3 for their leaves.
            imageCollection1.Images.AddRange(
                new Image[] {
                RalteTec.Desktop.Resources.Png_SfClsPnt_16,
                RalteTec.Desktop.Resources.Png_PntItem_16,
                RalteTec.Desktop.Resources.Png_ACls_16,
                RalteTec.Desktop.Resources.Png_AnnItem_16
                            });
            this.mapControl = mapControl;
            this.selectSet = selectSet;
            if (this.selectSet != null)
            {
                List<SelectSetItem> selSetItemList = this.selectSet.Get();
                if (selSetItemList != null && selSetItemList.Count > 0)
                {
                    // BeginUpdate holds back redrawing while nodes are added and relabelled; the
                    // matching EndUpdate is inside this same branch.
                    this.treeList1.BeginUpdate();
                    double dblMinX = 0, dblMaxX = 0;
                    double dblMinY = 0, dblMaxY = 0;
                    DataEditOper dataEditor = new DataEditOper(this.selectSet, mapControl.EditHistory);
                    foreach (SelectSetItem selSetItem in selSetItemList)
                    { 
                        // Layers of any other geometry type get no node at all. A layer node can
                        // still end up with no leaves when none of its objects yields a position.
                        if(selSetItem.Layer .GeometryType ==RalteTec.GeoObjects.GeomType.SFPoints ||
                            selSetItem.Layer.GeometryType == RalteTec.GeoObjects.GeomType.Anno) 
                        { 
                            // A layer node keeps its MapLayer in Tag. FlashFocusedItem and the
                            // double-click handler read it back from there.
                            TreeListNode root = this.treeList1.AppendNode(new object[] { selSetItem.Layer.Name }, -1, selSetItem.Layer);
                            foreach (long objID in selSetItem.IDList)
                            {
                                RalteTec.GeoObjects.Geometry.Dot tempDot = null;
                                int iImageIndex = 1;
                                if (selSetItem.Layer.GeometryType == RalteTec.GeoObjects.GeomType.SFPoints)
                                {
                                    root.StateImageIndex = 0;
                                    RalteTec.GeoObjects.Geometry.Dot []dotPos;
                                    // Only the first returned position of a point object is used
                                    // as its coordinate.
                                    dataEditor.GetGeomPos(selSetItem.Layer, objID, out dotPos);
                                    if (dotPos != null && dotPos.Length > 0)
                                    {
                                        tempDot = dotPos[0];
                                    }
                                }
                                else
                                {
                                    root.StateImageIndex = 2;
                                    RalteTec.GeoObjects.Geometry.GeoAnno anoTemp = dataEditor.GetAnnDat(selSetItem.Layer, objID);
                                    if (anoTemp != null)
                                    {
                                        tempDot = anoTemp.AnchorDot;
                                    }
                                    iImageIndex = 3;
                                }
                                // If no position or anchor is found, tempDot stays null and no
                                // leaf is added for it.
                                if (tempDot != null)
                                {
                                    // Column 0 is the shown text and column 1 keeps the raw object
                                    // ID as a long. SignMostValueNode rebuilds column 0 from
                                    // column 1, and other handlers cast column 1 back to long. Tag
                                    // holds the Dot that supplies the coordinate.
                                    TreeListNode tempLeaf = this.treeList1.AppendNode(new object[] { objID, objID}, root, tempDot);
                                    tempLeaf.StateImageIndex = iImageIndex;

                                    // The first leaf found seeds all four extremes. The
                                    // comparisons are strict, so on a tie the earlier leaf stays.
                                    // For example, with X values 5, 2, 2 the second leaf is XMin
                                    // and the first is XMax.
                                    if (this.initXMinNode == null)
                                    {
                                        dblMinX = tempDot.X;
                                        dblMaxX = tempDot.X;
                                        dblMinY = tempDot.Y;
                                        dblMaxY = tempDot.Y;
                                        this.initXMinNode = this.initYMinNode = this.initXMaxNode = this.initYMaxNode = tempLeaf;
                                    }
                                    else
                                    {
                                        if (tempDot.X < dblMinX)
                                        {
                                            dblMinX = tempDot.X;
                                            this.initXMinNode = tempLeaf;
                                        }
                                        if (tempDot.X > dblMaxX)
                                        {
                                            dblMaxX = tempDot.X;
                                            this.initXMaxNode = tempLeaf;
                                        }

                                        if (tempDot.Y < dblMinY)
                                        {
                                            dblMinY = tempDot.Y;
                                            this.initYMinNode = tempLeaf;
                                        }
                                        if (tempDot.Y > dblMaxY)
                                        {
                                            dblMaxY = tempDot.Y;
                                            this.initYMaxNode = tempLeaf;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    this.treeList1.ExpandAll();
                    if (this.initXMinNode != null)
                    {
                        this.treeList1.FocusedNode = this.initXMinNode;
                    }
                    // The X labels are applied here whichever radio button starts checked.
                    this.SignMostValueNode(true);
                    this.treeList1.EndUpdate();
                }
            }
        }

        public double AlignCoordinate
        {
            get
            {
                return Convert.ToDouble(this.spinEdit1.EditValue);
            }
        }

        public EditAlignMode AlignOrientation
        {
            get
            {
                // If neither radio button is checked, the Y-axis mode is returned, the same as a
                // horizontal choice.
                if (this.checkEdit_Vertical.Checked)
                {
                    return EditAlignMode.AlignCenterX;
                }
                return EditAlignMode.AlignCenterY;
            }
        }

        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (e.Node != null)
            {
                this.FlashFocusedItem(e.Node);
                if(e.Node.Tag is RalteTec.GeoObjects.Geometry.Dot)
                {
                    RalteTec.GeoObjects.Geometry.Dot tempDot = e.Node.Tag as RalteTec.GeoObjects.Geometry.Dot;
                    // With the vertical button unchecked, including when neither button is
                    // checked, the Y value is copied.
                    this.spinEdit1.EditValue = this.checkEdit_Vertical.Checked ? tempDot.X : tempDot.Y;
                }
            }
        }

        private void treeList1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DevExpress.XtraTreeList.TreeListHitInfo hitInfo = this.treeList1.CalcHitInfo(e.Location);
            DevExpress.XtraTreeList.Nodes.TreeListNode node = hitInfo.Node;
            // Only leaf rows react. Layer rows and clicks on empty space are ignored.
            if (node != null && node.Level == 1)
            {
                this.mapControl.EndFlash();

                RalteTec.GeoMap.MapLayer parentTemp = node.ParentNode.Tag as RalteTec.GeoMap.MapLayer;
                if (parentTemp != null)
                {
                    RalteTec.GeoDataBase.IBasCls basCls = parentTemp.GetData();
                    if (basCls is RalteTec.GeoDataBase.IVectorCls)
                    {
                        RalteTec.GeoDataBase.IVectorCls vecCls = basCls as RalteTec.GeoDataBase.IVectorCls;
                        long nid = (long)node[1];
                        // The object's extent is turned from layer coordinates into display
                        // coordinates, and the map jumps to its centre. For example, X 10..30 and
                        // Y 0..4 give the point (20, 2).
                        RalteTec.GeoObjects.Geometry.Rect temp = CoordinateTran.LpToDp(this.mapControl.Transformation, parentTemp, vecCls.GetRect(nid));
                        this.mapControl.JumpTo(new RalteTec.GeoObjects.Geometry.Dot((temp.XMin + temp.XMax) / 2, (temp.YMin + temp.YMax) / 2));
                        // The clicked object is pushed before the rest of the selection set, then
                        // flashing starts again.
                        this.mapControl.PushFocusData(parentTemp, nid, RalteTec.GISControl.FocusDataType.Geometry);
                        FlashSelectSet.PushFocusData(this.mapControl, this.selectSet);
                        this.mapControl.StartFlash();
                    }
                }
            }
        }

        private void pictureEdit_Vertical_MouseClick(object sender, MouseEventArgs e)
        {
            this.checkEdit_Vertical.Checked = true;
        }

        private void pictureEdit_Horizontal_MouseClick(object sender, MouseEventArgs e)
        {
            this.checkEdit_Horizontal.Checked = true;
        }

        /// <summary>
        /// Both buttons share RadioGroupIndex 1, so checking one unchecks the other. Each handler
        /// acts only on the button that became checked.
        /// </summary>
        private void checkEdit_Vertical_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit_Vertical.Checked)
            {
                this.labelControl1.Text = Plugin.Properties.Resources.String_DestAbscissa + "：";
                DevExpress.XtraTreeList.Nodes.TreeListNode focNode = this.treeList1.FocusedNode;
                // If a leaf is focused, its X is copied directly. Otherwise focus moves to the
                // XMin leaf, and the resulting FocusedNodeChanged copies that leaf's X, since this
                // button is already checked.
                if (focNode != null && focNode.Tag is RalteTec.GeoObjects.Geometry.Dot)
                {
                    RalteTec.GeoObjects.Geometry.Dot tempDot = focNode.Tag as RalteTec.GeoObjects.Geometry.Dot;
                    this.spinEdit1.EditValue = tempDot.X;
                }
                else if (this.initXMinNode != null)
                {
                    // Moving focus to the leaf that is already focused would not raise
                    // FocusedNodeChanged. That case cannot reach here, because a focused leaf
                    // takes the branch above.
                    this.treeList1.FocusedNode = this.initXMinNode;
                }
                SignMostValueNode(true);
            }
        }

        private void checkEdit_Horizontal_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEdit_Horizontal.Checked)
            {
                this.labelControl1.Text = Plugin.Properties.Resources.String_DestOrdinate + "：";
                DevExpress.XtraTreeList.Nodes.TreeListNode focNode = this.treeList1.FocusedNode;
                if (focNode != null && focNode.Tag is RalteTec.GeoObjects.Geometry.Dot)
                {
                    RalteTec.GeoObjects.Geometry.Dot tempDot = focNode.Tag as RalteTec.GeoObjects.Geometry.Dot;
                    this.spinEdit1.EditValue = tempDot.Y;
                }
                else if (this.initYMinNode != null)
                {
                    this.treeList1.FocusedNode = this.initYMinNode;
                }
                SignMostValueNode(false);
            }
        }

        private void FlashFocusedItem(DevExpress.XtraTreeList.Nodes.TreeListNode focNode)
        {
            if (focNode != null)
            {
                // For a leaf, the layer is read from its parent node, because only layer nodes
                // carry a MapLayer in Tag.
                MapLayer layeTemp = (focNode.Level == 0 ? focNode : focNode.ParentNode).Tag as RalteTec.GeoMap.MapLayer;
                if (layeTemp != null)
                {
                    RalteTec.GeoDataBase.IVectorCls vecCls = layeTemp.GetData() as RalteTec.GeoDataBase.IVectorCls;
                    if (vecCls != null)
                    {
                        // The current flash is stopped before new focus data is pushed, then
                        // restarted at the end.
                        this.mapControl.EndFlash();
                        if (focNode.Level == 0)
                        {
                            List<SelectSetItem> ssList = this.selectSet.Get();
                            if (ssList != null)
                            {
                                foreach (SelectSetItem ssItem in ssList)
                                {
                                    // Layers are matched by Handle rather than by object
                                    // reference. The loop stops at the first match.
                                    if (ssItem.Layer.Handle == layeTemp.Handle)
                                    {
                                        foreach (long objID in ssItem.IDList)
                                        {
                                            this.mapControl.PushFocusData(ssItem.Layer, objID, RalteTec.GISControl.FocusDataType.Geometry);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        else if (focNode.Level == 1)
                        {
                            // Column 1 holds the object ID boxed as long, so the direct cast
                            // matches how the leaf was created.
                            this.mapControl.PushFocusData(layeTemp, (long)focNode[1], RalteTec.GISControl.FocusDataType.Geometry);
                        }
                        FlashSelectSet.PushFocusData(this.mapControl, this.selectSet);
                        this.mapControl.StartFlash();
                    }
                }
            }
        }

        /// <summary>
        /// The leaves marked for the other axis are first reset to the plain ID, and only then are
        /// the labels for the chosen axis written. Done the other way round, a leaf that is both
        /// XMin and YMin would lose its new label. For example, with one leaf ID 7 and bXValue
        /// true, it shows "7 （XMin，XMax）".
        /// </summary>
        private void SignMostValueNode(bool bXValue)
        {
            if (bXValue)
            {
                if (this.initYMinNode != null)
                {
                    this.initYMinNode[0] = this.initYMinNode[1];
                }
                if (this.initYMaxNode != null)
                {
                    this.initYMaxNode[0] = this.initYMaxNode[1];
                }
                if (this.initXMinNode != null)
                {
                    this.initXMinNode[0] = this.initXMinNode[1].ToString() + " （XMin）";
                }
                if (this.initXMaxNode != null)
                {
                    // XMin and XMax are the same leaf when there is only one leaf, or when every
                    // leaf shares the same X. One combined label is written so that the XMax text
                    // does not overwrite the XMin text.
                    if (this.initXMaxNode == this.initXMinNode)
                    {
                        this.initXMaxNode[0] = this.initXMaxNode[1].ToString() + " （XMin，XMax）";
                    }
                    else
                    {
                        this.initXMaxNode[0] = this.initXMaxNode[1].ToString() + " （XMax）";
                    }
                }
            }
            else
            {
                if (this.initXMinNode != null)
                {
                    this.initXMinNode[0] = this.initXMinNode[1];
                }
                if (this.initXMaxNode != null)
                {
                    this.initXMaxNode[0] = this.initXMaxNode[1];
                }
                if (this.initYMinNode != null)
                {
                    this.initYMinNode[0] = this.initYMinNode[1].ToString() + " （YMin）";
                }
                if (this.initYMaxNode != null)
                {
                    // Same case as for X: a single leaf, or equal Y everywhere, gets one combined
                    // label.
                    if (this.initYMaxNode == this.initYMinNode)
                    {
                        this.initYMaxNode[0] = this.initYMaxNode[1].ToString() + " （YMin，YMax）";
                    }
                    else
                    {
                        this.initYMaxNode[0] = this.initYMaxNode[1].ToString() + " （YMax）";
                    }
                }
            }
        }
    }
}
