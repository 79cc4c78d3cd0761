/*
 * Shows the lengths of selected line features and the perimeters and areas of selected region
 * features in a tool window. SetSelectSet fills a tree with one node per line or region layer and
 * one child per object ID. Each node is tagged with a property object whose string properties the
 * property grid displays. Focusing a child node makes the map control flash that object, and the
 * flash is ended on refocus, on reload and on closing. The form follows the map control's Disposed
 * event so it closes with it, and it remembers its last position across instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraVerticalGrid;

using RalteTec;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap.EditUtility;
using RalteTec.UI.Controls;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
	/// <summary>
	/// MeasureOidDisAreaForm 的摘要说明。
	/// </summary>
	public class MeasureOidDisAreaForm : DevExpress.XtraEditors.XtraForm
	{
        /// <summary>
        /// Set by SetSelectSet and used for flashing and for the Disposed subscription; stays null
        /// until a non-null selection set is passed.
        /// </summary>
        private MapControl m_MapControl;

        /// <summary>
        /// True while SetSelectSet fills the tree, so NodeChanged events do not refit the column
        /// once per appended node.
        /// </summary>
        private bool bIniting = false;

        /// <summary>
        /// Set when the map control is disposed, not this form; it stops ClearFlashData from
        /// calling into the disposed control.
        /// </summary>
        private bool m_Disposed = false;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;

        /// <summary>
        /// Shared by every instance: saved on closing and applied in the constructor, so a new
        /// window opens where the last one closed; starts at (16, 16).
        /// </summary>
        private static System.Drawing.Point s_Location = new System.Drawing.Point(16, 16);

		public MeasureOidDisAreaForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // Assigned after InitializeComponent so the resource values applied there do not
            // overwrite the saved position.
            this.Location = s_Location;
            
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureOidDisAreaForm));
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList1
            // 
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsBehavior.PopulateServiceColumns = true;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList1.OptionsSelection.InvertSelection = true;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.treeList1.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeList1_NodeChanged);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // propertyGridControl1
            // 
            resources.ApplyResources(this.propertyGridControl1, "propertyGridControl1");
            this.propertyGridControl1.AutoGenerateRows = true;
            this.propertyGridControl1.Name = "propertyGridControl1";
            this.propertyGridControl1.OptionsView.ShowRootCategories = false;
            // 
            // MeasureOidDisAreaForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.propertyGridControl1);
            this.Controls.Add(this.treeList1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeasureOidDisAreaForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MeasureInfo_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Rebuilds the tree from the selection and returns true when the tree has at least one
        /// node. Returns false without touching the tree when ss is null. Only layers whose data is
        /// an SFeatureCls and whose geometry is region or line are shown; other items are skipped.
        /// </summary>
        public bool SetSelectSet(SelectSet ss, MapControl mapControl)
        {
            bIniting = true;

            // Stops any flash left from the previously focused object before the content changes.
            ClearFlashData();

            // bIniting must be reset on this early return, or later node changes would never refit
            // the column.
            if (ss == null)
            {
                bIniting = false;
                return false;
            }

            m_MapControl = mapControl;

            if (m_MapControl != null)
            {
                // Removing before adding keeps a single handler when the same control is passed
                // again; a new delegate with the same target and method matches the existing one.
                m_MapControl.Disposed -= new EventHandler(MapControl_Disposed);
                m_MapControl.Disposed += new EventHandler(MapControl_Disposed);
            }
            

            // The tree is cleared only once the first line or region layer is found, so a
            // selection without any keeps the previous nodes, and the return value then reflects
            // them.
            bool bCal = false;
            this.treeList1.BeginUpdate();
            List<SelectSetItem> sItems = ss.Get();

            foreach (SelectSetItem sItem in sItems)
            {
                SFeatureCls cls = sItem.Layer.GetData() as SFeatureCls;
                if (cls == null)
                    continue;

                if (sItem.Layer.GeometryType == GeomType.enumGeomRegion)
                {
                    if (!bCal)
                    {
                        bCal = true;
                        this.treeList1.ClearNodes();
                    }

                    // Parent node for the layer, appended at root level; its Tag receives the
                    // totals after all children are added.
                    TreeListNode cellNode = this.treeList1.AppendNode(new object[] { sItem.Layer.Name }, -1);

                    double totalLength = 0.0;
                    double totalArea = 0.0;

                    double totalRealLength = 0.0;
                    double totalRealArea = 0.0;

                    foreach (long oid in sItem.IDList)
                    {
                        double length = 0.0;
                        double area = 0.0;

                        double realLength = 0.0;
                        double realArea = 0.0;

                        // Each object is measured twice, with third argument 1 for the length and
                        // area values and 0 for the realLength and realArea values; each set is
                        // summed separately into the layer totals.
                        EditOperate.CalcSFeatureAreaAndLength(cls, oid, 1, 0, out length, out area);

                        EditOperate.CalcSFeatureAreaAndLength(cls, oid, 0, 0, out realLength, out realArea);

                        totalLength += length;
                        totalArea += area;

                        totalRealLength += realLength;
                        totalRealArea += realArea;

                        // The child's Tag implements IMapLayerOid, which lets the focus handler
                        // flash this object.
                        this.treeList1.AppendNode(new object[] { oid.ToString() }, cellNode, new RegOidProp(realLength, realArea, length, area, sItem.Layer, oid));
                    }

                    // AllRegOidProp carries no layer or object ID, so focusing the parent shows
                    // totals but flashes nothing.
                    cellNode.Tag = new AllRegOidProp(totalRealLength, totalRealArea,
                        totalLength, totalArea);

                    cellNode.ExpandAll();
                }
                else if (sItem.Layer.GeometryType == GeomType.enumGeomLine)
                {
                    if (!bCal)
                    {
                        bCal = true;
                        this.treeList1.ClearNodes();
                    }

                    TreeListNode cellNode = this.treeList1.AppendNode(new object[] { sItem.Layer.Name }, -1);

                    double totalLength = 0.0;
                    double totalRealLength = 0.0;

                    foreach (long oid in sItem.IDList)
                    {
                        double length = 0.0;
                        double area = 0.0;

                        double realLength = 0.0;
                        double realArea = 0.0;

                        EditOperate.CalcSFeatureAreaAndLength(cls, oid, 1, 0, out length, out area);

                        EditOperate.CalcSFeatureAreaAndLength(cls, oid, 0, 0, out realLength, out realArea);

                        totalLength += length;
                        totalRealLength += realLength;

                        this.treeList1.AppendNode(new object[] { oid.ToString() }, cellNode, new LineOidProp(realLength, length, sItem.Layer, oid));
                    }

                    cellNode.Tag = new AllLineOidProp(totalRealLength, totalLength);

                    cellNode.ExpandAll();
                }
            }
            
            // Pairs with BeginUpdate above; no path between them returns.
            this.treeList1.EndUpdate();

            // Sets the grid from whichever node holds focus after the fill.
            if (treeList1.FocusedNode != null)
            {
                this.propertyGridControl1.SelectedObject = treeList1.FocusedNode.Tag;
            }

            bIniting = false;

            // Fits the column once after bIniting is cleared, replacing the per-node fits skipped
            // during the fill.
            CalcAndSetColumnBestWidth(this.treeListColumn1);

            return this.treeList1.Nodes.Count > 0;
        }

        /// <summary>
        /// Lets the owner detach the Disposed handler so the map control no longer references this
        /// form.
        /// </summary>
        public void ClearMapControlDisposedEvent()
        {
            if (m_MapControl != null)
            {
                m_MapControl.Disposed -= new EventHandler(MapControl_Disposed);
            }
        }

        /// <summary>
        /// Marks the control as gone before Close, because closing runs ClearFlashData, which must
        /// not call EndFlash on the disposed control.
        /// </summary>
        private void MapControl_Disposed(object sender, EventArgs e)
        {
            m_Disposed = true;

            Close();
        }

        /// <summary>
        /// Each focus change ends the previous flash first. The grid always shows the new node's
        /// tag, but only child nodes, whose tags implement IMapLayerOid, push focus data and start
        /// a flash.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            ClearFlashData();

            if (e.Node != null)
            {
                this.propertyGridControl1.SelectedObject = e.Node.Tag;

                if (e.Node.Tag is IMapLayerOid && m_MapControl != null)
                {
                    IMapLayerOid imapLayerOid = e.Node.Tag as IMapLayerOid;

                    this.m_MapControl.PushFocusData(imapLayerOid.GetMapLayer(), imapLayerOid.GetOid());

                    this.m_MapControl.StartFlash();
                }
            }
        }

        /// <summary>
        /// Refits the column when nodes change outside SetSelectSet.
        /// </summary>
        private void treeList1_NodeChanged(object sender, DevExpress.XtraTreeList.NodeChangedEventArgs e)
        {
            if (!bIniting)
                CalcAndSetColumnBestWidth(this.treeListColumn1);
        }

        private void MeasureInfo_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Saved into the shared static so the next instance opens here.
            s_Location = this.Location;

            ClearFlashData();
        }

        /// <summary>
        /// Does nothing when no map control was set or it has been disposed.
        /// </summary>
        private void ClearFlashData()
        {
            if (m_MapControl != null && !m_Disposed)
            {
                m_MapControl.EndFlash();
            }
        }

        /// <summary>
        /// Picks a width in order: the current width if the column is fixed, the editor's best-fit
        /// width if it is zero or more, otherwise the widest node text measured by a DevExpress
        /// best-width operation. With no nodes the width becomes 0.
        /// </summary>
        private void CalcAndSetColumnBestWidth(TreeListColumn column)
        {
            int width = -1;
            if (column.OptionsColumn.FixedWidth) width = column.Width;
            else if (column.ColumnEdit != null && column.ColumnEdit.BestFitWidth > -1)
                width = column.ColumnEdit.BestFitWidth;
            else
            {
                DevExpress.XtraTreeList.Nodes.Operations.TreeListOperationColumnBestWidth operation =
                    new DevExpress.XtraTreeList.Nodes.Operations.TreeListOperationColumnBestWidth(this.treeList1, column);
                // The operation needs graphics to measure text; the finally releases them even if
                // the iteration throws.
                this.treeList1.ViewInfo.GInfo.AddGraphics(null);
                try { this.treeList1.NodesIterator.DoOperation(operation); }
                finally { this.treeList1.ViewInfo.GInfo.ReleaseGraphics(); }
                width = operation.BestWidth;
            }

            if (this.treeList1.Nodes.Count == 0)
                width = 0;
            // Setting MinWidth as well keeps the column from being shrunk below the fitted width.
            column.MinWidth = width;
            column.Width = width;
        }
    }

    /// <summary>
    /// Grid data object for one line feature: keeps the layer and object ID for flashing and holds
    /// two preformatted length strings.
    /// </summary>
    public class LineOidProp : XObject, IMapLayerOid
    {
        private MapLayer m_MapLayer = null;
        private long m_Oid = 0;

        [Category(@"String_GeneralMode"), Description(@"MapL")]
        public string String_MapLength
        {
            get
            {
                return this.m_Length;
            }
        }

        [Category(@"String_GeneralMode"), Description(@"FieldL")]
        public string String_FieldLength
        {
            get
            {
                return this.m_RealLength;
            }
        }

        private string m_Length = "";
        private string m_RealLength = "";

        public LineOidProp(double length, double realLength, MapLayer mapLayer, long oid)
        {
            m_Length = length.ToString();
            // The second argument gets a unit: above 1000 it is divided by 1000 and gets the
            // kilometre text, e.g. 2500 gives "2.5" plus that text; 1000 or less stays in metres,
            // e.g. 800 gives "800" plus the metre text. The first argument is shown as a bare
            // number.
            m_RealLength = realLength > 1000.0 ? ((realLength / 1000.0).ToString() + Resources.String_KiloMeter) : (realLength.ToString() + Resources.String_Meter);

            m_MapLayer = mapLayer;
            m_Oid = oid;
        }

        public MapLayer GetMapLayer()
        {
            return m_MapLayer;
        }

        public long GetOid()
        {
            return m_Oid;
        }
    }

    /// <summary>
    /// Totals object for a line layer's parent node; formats like LineOidProp but carries no layer
    /// or ID, so it is never flashed.
    /// </summary>
    public class AllLineOidProp : XObject
    {
        [Category(@"String_GeneralMode"), Description(@"MapTotalL")]
        public string String_MapTotalLength
        {
            get
            {
                return this.m_Length;
            }
        }

        [Category(@"String_GeneralMode"), Description(@"FieldTotalL")]
        public string String_FieldTotalLength
        {
            get
            {
                return this.m_RealLength;
            }
        }

        private string m_Length = "";
        private string m_RealLength = "";

        public AllLineOidProp(double length, double realLength)
        {
            m_Length = length.ToString();
            m_RealLength = realLength > 1000.0 ? ((realLength / 1000.0).ToString() + Resources.String_KiloMeter) : (realLength.ToString() + Resources.String_Meter);
        }
    }

    /// <summary>
    /// Grid data object for one region feature, with two plain numbers and two unit-formatted
    /// strings, plus the layer and object ID used for flashing.
    /// </summary>
    public class RegOidProp : XObject, IMapLayerOid
    {
        private MapLayer m_MapLayer = null;
        private long m_Oid = 0;

        [Category(@"String_GeneralMode"), Description(@"MapP")]
        public string String_MapPerimeter
        {
            get
            {
                return this.m_Length;
            }
        }

        [Category(@"String_GeneralMode"), Description(@"MapArea")]
        public string String_MapArea
        {
            get
            {
                return this.m_Area;
            }
        }

        [Category(@"String_GeneralMode"), Description(@"FieldP")]
        public string String_FieldPerimeter
        {
            get
            {
                return this.m_RealLength;
            }
        }

        [Category(@"String_GeneralMode"), Description(@"FieldA")]
        public string String_FieldArea
        {
            get
            {
                return this.m_RealArea;
            }
        }
        private string m_Length = "";
        private string m_RealLength = "";
        private string m_Area = "";
        private string m_RealArea = "";

        public RegOidProp(double length, double area, double realLength, double realArea, MapLayer mapLayer, long oid)
        {
            m_Length = length.ToString();
            m_Area = area.ToString();
            m_RealLength = realLength > 1000.0 ? ((realLength / 1000.0).ToString() + Resources.String_KiloMeter) : (realLength.ToString() + Resources.String_Meter);
            // Areas use a threshold of 1,000,000: 3,000,000 becomes "3" with the square-kilometre
            // text, while 1,000,000 itself stays in square metres.
            m_RealArea = realArea > 1000000.0 ? ((realArea / 1000000.0).ToString() + Resources.String_SquareKilometer) : (realArea.ToString() + Resources.String_SquareMeter);

            m_MapLayer = mapLayer;
            m_Oid = oid;
        }

        public MapLayer GetMapLayer()
        {
            return m_MapLayer;
        }

        public long GetOid()
        {
            return m_Oid;
        }
    }

    /// <summary>
    /// Totals object for a region layer's parent node, formatted the same way as RegOidProp but
    /// with no layer or ID.
    /// </summary>
    public class AllRegOidProp : XObject
    {
        [Category(@"String_GeneralMode"), Description(@"MapTotalP")]
        public string String_MapTotalPerimeter
        {
            get
            {
                return this.m_Length;
            }
        }

        [Category(@"String_GeneralMode"), Description(@"MapTotalA")]
        public string String_MapTotalArea
        {
            get
            {
                return this.m_Area;
            }
        }

        [Category(@"String_GeneralMode"), Description(@"FieldTotalP")]
        public string String_FieldTotalPerimeter
        {
            get
            {
                return this.m_RealLength;
            }
        }

        [Category(@"String_GeneralMode"), Description(@"FieldTotalA")]
        public string String_FieldTotalArea
        {
            get
            {
                return this.m_RealArea;
            }
        }
        private string m_Length = "";
        private string m_RealLength = "";
        private string m_Area = "";
        private string m_RealArea = "";

        public AllRegOidProp(double length, double area, double realLength, double realArea)
        {
            m_Length = length.ToString();
            m_Area = area.ToString();
            m_RealLength = realLength > 1000.0 ? ((realLength / 1000.0).ToString() + Resources.String_KiloMeter) : (realLength.ToString() + Resources.String_Meter);
            m_RealArea = realArea > 1000000.0 ? ((realArea / 1000000.0).ToString() + Resources.String_SquareKilometer) : (realArea.ToString() + Resources.String_SquareMeter);
        }
    }


}
