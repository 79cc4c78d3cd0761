/*
 * Builds a modal dialog for editing a map control's GIS environment settings: a tree on the left
 * holds one node per settings group, and a property grid on the right edits the object stored in
 * the focused node's Tag. Initialize reads the current edit parameters, default line and
 * annotation info, hotkey settings and, optionally, snap parameters into node tags. When focus
 * moves between nodes, the previous node's grid values are copied back into its tag first. On OK,
 * the tags are written back to the map control's GisEnvironment by their fixed root positions, and
 * the hotkey settings are saved.
 */
namespace RalteTec.MapEditor
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes.Operations;
    using RalteTec.GeoMap.EditUtility;
    using RalteTec.GeoObjects;
    using RalteTec.GeoObjects.Att;
    using RalteTec.GeoObjects.Info;
    using RalteTec.GISControl;
    using static RalteTec.MapEditor.HotKeyProperty;
    using RalteTec.MapEditor.Plugin.Properties;
    using RalteTec.PlugUtility;
    using RalteTec.UI.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Settings dialog whose tree nodes carry the edited objects in their Tag, so the tree itself
    /// is the store between focus changes and the OK click.
    /// </summary>
    internal class SymGisEnvironmentParam : XtraForm
    {
        /// <summary>
        /// True while Initialize appends nodes, so treeList1_NodeChanged skips the column width
        /// recalculation until one final pass.
        /// </summary>
        private bool bIniting;
        private IContainer components;
        private HotKeyHelp hotKeyHelp;
        private MapControl mapControl;
        private PropertyGrid propertyGrid1;
        /// <summary>
        /// Decides whether a third root node for snap settings is built; the OK handler detects
        /// that root by a root count above two.
        /// </summary>
        private bool snapNodeVisible;
        private SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private SplitContainerControl splitContainerControl1;
        private TreeList treeList1;
        private TreeListColumn treeListColumn1;

        /// <summary>
        /// Leaves snapNodeVisible false, so the tree has only the edit-parameter and hotkey roots.
        /// </summary>
        public SymGisEnvironmentParam(MapControl mapControl)
        {
            this.InitializeComponent();
            this.Initialize(mapControl);
        }

        public SymGisEnvironmentParam(MapControl mapControl, bool snapNodeVisible)
        {
            this.InitializeComponent();
            // Must be set before Initialize runs, because Initialize reads it to decide whether to
            // add the snap root.
            this.snapNodeVisible = snapNodeVisible;
            this.Initialize(mapControl);
        }

        /// <summary>
        /// Sizes the single tree column by the first rule that applies: a fixed width, else the
        /// editor's best-fit width when it is not -1, else the widest node measured across the
        /// tree. With no nodes the width becomes 0, and it is set as both MinWidth and Width so the
        /// column cannot be shrunk below it.
        /// </summary>
        private void CalcAndSetColumnBestWidth(TreeListColumn column)
        {
            int width = -1;
            if (column.OptionsColumn.FixedWidth)
            {
                width = column.Width;
            }
            else if ((column.ColumnEdit != null) && (column.ColumnEdit.BestFitWidth > -1))
            {
                width = column.ColumnEdit.BestFitWidth;
            }
            else
            {
                TreeListOperationColumnBestWidth op = new TreeListOperationColumnBestWidth(this.treeList1, column);
                // The measuring pass needs a graphics context; the finally block releases it even
                // if the node iteration throws.
                this.treeList1.ViewInfo.GInfo.AddGraphics(null);
                try
                {
                    this.treeList1.NodesIterator.DoOperation(op);
                }
                finally
                {
                    this.treeList1.ViewInfo.GInfo.ReleaseGraphics();
                }
                width = op.BestWidth;
            }
            if (this.treeList1.Nodes.Count == 0)
            {
                width = 0;
            }
            column.MinWidth = width;
            column.Width = width;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SymGisEnvironmentParam));
            this.splitContainerControl1 = new SplitContainerControl();
            this.treeList1 = new TreeList();
            this.treeListColumn1 = new TreeListColumn();
            this.propertyGrid1 = new PropertyGrid();
            this.simpleButton1 = new SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.splitContainerControl1.BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.treeList1.BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList1);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.propertyGrid1);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 0xd3;
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Columns.AddRange(new TreeListColumn[] { this.treeListColumn1 });
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeList1_NodeChanged);
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            this.propertyGrid1.CategoryForeColor = Color.Empty;
            resources.ApplyResources(this.propertyGrid1, "propertyGrid1");
            this.propertyGrid1.HelpBackColor = SystemColors.Info;
            this.propertyGrid1.LineColor = Color.FromArgb(0xeb, 0xec, 0xef);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertySort = PropertySort.NoSort;
            this.propertyGrid1.ToolbarVisible = false;
            this.propertyGrid1.ViewBackColor = Color.White;
            this.propertyGrid1.ViewForeColor = SystemColors.ControlText;
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.DialogResult = DialogResult.Cancel;
            this.simpleButton2.Name = "simpleButton2";
            base.AcceptButton = this.simpleButton1;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.simpleButton2;
            base.Controls.Add(this.simpleButton1);
            base.Controls.Add(this.simpleButton2);
            base.Controls.Add(this.splitContainerControl1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SymGisEnvironmentParam";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.splitContainerControl1.EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.treeList1.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the tree in a fixed order that simpleButton1_Click relies on: root 0 is the
        /// EditDefParam with two SysGeomInfo children (line, then annotation), root 1 is the
        /// ZHRootEdit with its three sub-edit children, and root 2, only when snapNodeVisible, is
        /// the SnapDefParam with the snap hotkey child.
        /// </summary>
        private void Initialize(MapControl mapControl)
        {
            this.bIniting = true;
            this.mapControl = mapControl;
            if (this.mapControl != null)
            {
                // With a map control, hotkey help is built over that control's hotkey manager;
                // without one, the parameterless constructor is used.
                this.hotKeyHelp = new HotKeyHelp(this.mapControl.HotKeyManage);
            }
            else
            {
                this.hotKeyHelp = new HotKeyHelp();
            }
            EditDefParam editParam = new EditDefParam();
            // When mapControl is null, the freshly constructed EditDefParam is kept as is; the
            // same applies to the later GetDefObjInfo and GetSnapParam calls.
            if (this.mapControl != null) this.mapControl.GisEnvironment.GetEditParam(ref editParam);
            DevExpress.XtraTreeList.Nodes.TreeListNode treeNode = this.treeList1.AppendNode(new object[] { Resources.String_EditParamSet }, -1, editParam);
            Record recordDef = new Record();
            GeomInfo geomInfo = null;
            geomInfo = new LinInfo();
            // geomInfo is passed by ref, and the call may fill or replace the LinInfo created just
            // before it; whatever it holds afterwards goes into the node's wrapper.
            if (this.mapControl != null) this.mapControl.GisEnvironment.GetDefObjInfo(ref geomInfo, ref recordDef);
            this.treeList1.AppendNode(new object[] { Resources.String_LineEditParam }, treeNode, new SysGeomInfo(geomInfo, recordDef));
            geomInfo = new TextAnnInfo();
            if (this.mapControl != null) this.mapControl.GisEnvironment.GetDefObjInfo(ref geomInfo, ref recordDef);
            this.treeList1.AppendNode(new object[] { Resources.String_AnnotationEditParam }, treeNode, new SysGeomInfo(geomInfo, recordDef));
            // The same ZHRootEdit serves as root 1's tag, and its sub-objects become the tags of
            // the child nodes, including the snap hotkey child under root 2.
            ZHRootEdit edit = new ZHRootEdit(this.hotKeyHelp);
            DevExpress.XtraTreeList.Nodes.TreeListNode node2 = this.treeList1.AppendNode(new object[] { Resources.String_EditToolsHotKeySet }, -1, edit);
            this.treeList1.AppendNode(new object[] { Resources.String_CommonEdit }, node2, edit.ZHUnEdit);
            this.treeList1.AppendNode(new object[] { Resources.String_InputEdit }, node2, edit.ZHInputEdit);
            this.treeList1.AppendNode(new object[] { Resources.String_MoveEdit }, node2, edit.ZHMoveEdit);
            if (this.snapNodeVisible)
            {
                SnapDefParam snapParam = new SnapDefParam();
                if (this.mapControl != null) this.mapControl.GisEnvironment.GetSnapParam(ref snapParam);
                DevExpress.XtraTreeList.Nodes.TreeListNode node3 = this.treeList1.AppendNode(new object[] { Resources.String_SnapParamSet }, -1, snapParam);
                this.treeList1.AppendNode(new object[] { Resources.String_SnapEdit }, node3, edit.ZHSnapEdit);
            }
            this.treeList1.ExpandAll();
            // Cleared before the explicit width calculation, so later node changes again trigger
            // recalculation.
            this.bIniting = false;
            this.CalcAndSetColumnBestWidth(this.treeListColumn1);
        }

        /// <summary>
        /// OK handler: first flushes the still-focused node's grid values into its tag, because no
        /// focus change has done so, then writes every group back to GisEnvironment.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.UpdateTreeNodeTag(this.treeList1.FocusedNode);
            this.mapControl.GisEnvironment.SetEditParam(this.treeList1.Nodes[0].Tag as EditDefParam);
            // More than two roots exist only when the snap root was built in Initialize.
            if (this.treeList1.Nodes.Count > 2)
            {
                this.mapControl.GisEnvironment.SetSnapParam(this.treeList1.Nodes[2].Tag as SnapDefParam);
            }
            // Each child of root 0 is one of the two SysGeomInfo nodes, so the line and annotation
            // defaults are written back one after the other.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.treeList1.Nodes[0].Nodes)
            {
                this.mapControl.GisEnvironment.SetDefObjInfo((node.Tag as SysGeomInfo).gInfo, (node.Tag as SysGeomInfo).rcd);
            }
            (this.treeList1.Nodes[1].Tag as ZHRootEdit).Update();
            // When Save returns false, a message box is shown, and the dialog still closes with
            // OK.
            if (!(this.treeList1.Nodes[1].Tag as ZHRootEdit).Save())
            {
                XMessageBox.Information("Don");
            }
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Copies the old node's edits back into its tag before pointing the grid at the new node,
        /// so switching nodes does not discard changes.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            this.UpdateTreeNodeTag(e.OldNode);
            if (e.Node != null)
            {
                // Parameter tags are wrapped in property classes for display; UpdateTreeNodeTag
                // reads the same wrapper types back out.
                if (e.Node.Tag is EditDefParam)
                {
                    EditDefParam tag = e.Node.Tag as EditDefParam;
                    this.propertyGrid1.SelectedObject = new SymEditParamsProperty(tag);
                }
                else if (e.Node.Tag is SnapDefParam)
                {
                    SnapDefParam param2 = e.Node.Tag as SnapDefParam;
                    this.propertyGrid1.SelectedObject = new SnapParamsProperty(param2);
                }
                else if (e.Node.Tag is SysGeomInfo)
                {
                    ZhGeomInfoProperty property = null;
                    GeomInfo gInfo = (e.Node.Tag as SysGeomInfo).gInfo;
                    GeomType type = gInfo.Type;
                    // Only line and text geometry get a wrapper, each with its own mask; any other
                    // type leaves property null, which empties the grid.
                    switch (type)
                    {
                        case GeomType.GeomLin:
                            property = new SymZhLinInfoProperty(null, gInfo as LinInfo);
                            property.SetMask(GeomInfoMask.GI_LHead | GeomInfoMask.GI_LCorner);
                            break;

                        case GeomType.GeomText:
                            property = new ZhAnnInfoProperty(null, gInfo as TextAnnInfo);
                            property.SetMask(GeomInfoMask.GI_GeoID | GeomInfoMask.GI_Width | GeomInfoMask.GI_Height);
                            break;
                    }
                    this.propertyGrid1.SelectedObject = property;
                    this.propertyGrid1.ExpandAllGridItems();
                }
                else
                {
                    // Tags without a wrapper, such as ZHRootEdit and its sub-edit objects, are
                    // edited directly in the grid.
                    this.propertyGrid1.SelectedObject = e.Node.Tag;
                }
            }
        }

        private void treeList1_NodeChanged(object sender, DevExpress.XtraTreeList.NodeChangedEventArgs e)
        {
            // Suppressed during Initialize, where every AppendNode would otherwise re-measure the
            // whole tree.
            if (!this.bIniting)
            {
                this.CalcAndSetColumnBestWidth(this.treeListColumn1);
            }
        }

        /// <summary>
        /// Reverses the wrapping done in treeList1_FocusedNodeChanged, matching on the tag's type;
        /// a null node does nothing.
        /// </summary>
        private void UpdateTreeNodeTag(DevExpress.XtraTreeList.Nodes.TreeListNode trNode)
        {
            if (trNode != null)
            {
                if (trNode.Tag is EditDefParam)
                {
                    trNode.Tag = (this.propertyGrid1.SelectedObject as SymEditParamsProperty).editParam;
                }
                else if (trNode.Tag is SnapDefParam)
                {
                    trNode.Tag = (this.propertyGrid1.SelectedObject as SnapParamsProperty).snapParam;
                }
                else if (trNode.Tag is ZHRootEdit)
                {
                    // For a ZHRootEdit node the grid was given the tag itself, so this reassigns
                    // the same object.
                    trNode.Tag = this.propertyGrid1.SelectedObject as ZHRootEdit;
                }
                else if (trNode.Tag is SysGeomInfo)
                {
                    SysGeomInfo tag = trNode.Tag as SysGeomInfo;
                    GeomType type = tag.gInfo.Type;
                    switch (type)
                    {
                        // GetGeomInfo writes the grid's values into the wrapper's gInfo through
                        // the ref parameter.
                        case GeomType.GeomLin:
                            (this.propertyGrid1.SelectedObject as SymZhLinInfoProperty).String_LineItemParam.GetGeomInfo(ref tag.gInfo);
                            return;

                        case GeomType.GeomText:
                            (this.propertyGrid1.SelectedObject as ZhAnnInfoProperty).String_AnnItemParam.GetGeomInfo(ref tag.gInfo);
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Tag for the default-object nodes: pairs a geometry info with its attribute record so the
        /// OK handler can pass both to SetDefObjInfo.
        /// </summary>
        internal class SysGeomInfo
        {
            public GeomInfo gInfo;
            public Record rcd;

            public SysGeomInfo(GeomInfo gInfo, Record rcd)
            {
                this.gInfo = gInfo;
                this.rcd = rcd;
            }
        }
    }
}
