/*
 * Shows a modal settings dialog for a map control. A read-only tree on the left lists setting
 * groups, and a property grid on the right edits whichever node has focus. Initialize fills the
 * tree from the map's GIS environment and stores each group's settings object in its node's Tag.
 * When focus moves, the grid's wrapper is written back into the old node's Tag before a new
 * wrapper is built for the new node. OK flushes the focused node the same way, pushes edit, snap
 * and default-object settings to the map, and saves hotkeys. That handler relies on a fixed
 * top-level order: edit parameters at index 0, hotkeys at 1, and snap parameters at 2 when shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Columns;

using RalteTec.UI.Controls;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;

using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Dialog form whose settings reach the map control only through the Set calls in the OK
    /// handler.
    /// </summary>
    class GisEnvironmentParam : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private PropertyGrid propertyGrid1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// Source and target of the settings through its GisEnvironment; when null,
        /// default-constructed settings are shown and OK saves only the hotkeys.
        /// </summary>
        private RalteTec.GISControl.MapControl mapControl;
        /// <summary>
        /// Backs the hotkey nodes; built from the map's hotkey manager when a map is given,
        /// otherwise with the parameterless constructor.
        /// </summary>
        private HotKeyHelp hotKeyHelp;
        /// <summary>
        /// True while Initialize appends nodes, so NodeChanged does not recompute the column width
        /// after every single append.
        /// </summary>
        private bool bIniting;

        /// <summary>
        /// Decides whether Initialize adds the snap parameter node as a third top-level node; it
        /// stays false with the one-argument constructor.
        /// </summary>
        private bool snapNodeVisible;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: tree in the left split panel and property grid in the right, both
        /// panels at least 72 pixels wide; the tree is read-only with no headers or grid lines, and
        /// the grid is unsorted with no toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GisEnvironmentParam));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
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
            this.splitContainerControl1.Panel1.MinSize = 72;
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.propertyGrid1);
            this.splitContainerControl1.Panel2.MinSize = 72;
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 211;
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
            this.treeList1.NodeChanged += new DevExpress.XtraTreeList.NodeChangedEventHandler(this.treeList1_NodeChanged);
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.CategoryForeColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.propertyGrid1, "propertyGrid1");
            this.propertyGrid1.HelpBackColor = System.Drawing.SystemColors.Info;
            this.propertyGrid1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGrid1.ToolbarVisible = false;
            this.propertyGrid1.ViewBackColor = System.Drawing.Color.White;
            this.propertyGrid1.ViewForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // GisEnvironmentParam
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.splitContainerControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GisEnvironmentParam";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            this.ResumeLayout(false);

        }

        public GisEnvironmentParam(RalteTec.GISControl.MapControl mapControl)
        {
            InitializeComponent();
            Initialize(mapControl);
        }

        /// <summary>
        /// The flag must be set before Initialize, which reads it when deciding whether to add the
        /// snap node.
        /// </summary>
        public GisEnvironmentParam(RalteTec.GISControl.MapControl mapControl, bool snapNodeVisible)
        {
            InitializeComponent();
            this.snapNodeVisible = snapNodeVisible;
            Initialize(mapControl);
        }

        private void Initialize(RalteTec.GISControl.MapControl mapControl)
        {
            bIniting = true;

            this.mapControl = mapControl;
            if (this.mapControl != null)
            {
                hotKeyHelp = new HotKeyHelp(this.mapControl.HotKeyManage);
            }
            else
            { 
                hotKeyHelp = new HotKeyHelp();
            }
            //编辑参数
            EditDefParam editParam = new EditDefParam();
            if (this.mapControl != null)
                this.mapControl.GisEnvironment.GetEditParam(ref editParam);
            // Root at index 0; OK reads Nodes[0].Tag as EditDefParam and treats every child as a
            // SysGeomInfo, so only SysGeomInfo children belong under it.
            TreeListNode rootNode = this.treeList1.AppendNode(new object[] { Resources.String_EditParamSet }, -1, editParam);            

            //系统线点面参数
            Record pselrcd = new Record();
            GeomInfo pselgInfo = new PntInfo();
            if (this.mapControl != null)
                this.mapControl.GisEnvironment.GetDefObjInfo(ref pselgInfo, ref pselrcd);
            treeList1.AppendNode(new object[] { Resources.String_PointEditParam }, rootNode, new SysGeomInfo(pselgInfo, pselrcd));

            pselgInfo = new LinInfo();
            if (this.mapControl != null)
                this.mapControl.GisEnvironment.GetDefObjInfo(ref pselgInfo, ref pselrcd);
            treeList1.AppendNode(new object[] { Resources.String_LineEditParam }, rootNode, new SysGeomInfo(pselgInfo, pselrcd));

            pselgInfo = new RegInfo();
            if (this.mapControl != null)
                this.mapControl.GisEnvironment.GetDefObjInfo(ref pselgInfo, ref pselrcd);
            treeList1.AppendNode(new object[] { Resources.String_RegionEditParam }, rootNode, new SysGeomInfo(pselgInfo, pselrcd));

            pselgInfo = new TextAnnInfo();
            if (this.mapControl != null)
                this.mapControl.GisEnvironment.GetDefObjInfo(ref pselgInfo, ref pselrcd);
            treeList1.AppendNode(new object[] { Resources.String_AnnotationEditParam }, rootNode, new SysGeomInfo(pselgInfo, pselrcd));

            //热键设置
            HotKeyProperty.ZHRootEdit node = new HotKeyProperty.ZHRootEdit(hotKeyHelp);
            // Hotkey root at index 1; its four group objects are tagged directly on the children
            // and shown in the grid as they are.
            TreeListNode hotkeyNode = this.treeList1.AppendNode(new object[] { Resources.String_EditToolsHotKeySet }, -1, node);
            treeList1.AppendNode(new object[] { Resources.String_CommonEdit }, hotkeyNode, node.ZHUnEdit);
            treeList1.AppendNode(new object[] { Resources.String_InputEdit }, hotkeyNode, node.ZHInputEdit);
            treeList1.AppendNode(new object[] { Resources.String_SnapEdit }, hotkeyNode, node.ZHSnapEdit);
            treeList1.AppendNode(new object[] { Resources.String_MoveEdit }, hotkeyNode, node.ZHMoveEdit);          
            
            //自动捕捉设置
            if (snapNodeVisible)
            {
                // Only in this branch does the tree get a third top-level node, which is what OK
                // checks before reading Nodes[2].
                SnapDefParam snapParam = new SnapDefParam();
                if (this.mapControl != null)
                    this.mapControl.GisEnvironment.GetSnapParam(ref snapParam);
                treeList1.AppendNode(new object[] { Resources.String_SnapParamSet }, -1, snapParam);
            }

            // ExpandAll runs before bIniting is cleared, so any NodeChanged it raises also skips
            // the width work; one explicit recalculation follows.
            treeList1.ExpandAll();
            bIniting = false;

            CalcAndSetColumnBestWidth(this.treeListColumn1);
        }

        /// <summary>
        /// 更新树节点数据
        /// </summary>
        /// <param name="trNode"></param>
        private void UpdateTreeNodeTag(TreeListNode trNode)
        {
            // Copies the grid's current wrapper back into the node losing focus; it assumes the
            // grid still shows the wrapper built for that node, so it must run before
            // SelectedObject is replaced.
            if (trNode != null)
            {
                // Tags of other types, such as the hotkey group children, are left unchanged
                // because the grid edited those objects directly.
                if (trNode.Tag is EditDefParam)
                {
                    trNode.Tag = (propertyGrid1.SelectedObject as EditParamsProperty).editParam;
                }
                else if (trNode.Tag is SnapDefParam)
                {
                    trNode.Tag = (propertyGrid1.SelectedObject as SnapParamsProperty).snapParam;
                }
                else if (trNode.Tag is HotKeyProperty.ZHRootEdit)
                {
                    trNode.Tag = propertyGrid1.SelectedObject as HotKeyProperty.ZHRootEdit;
                }
                else if (trNode.Tag is SysGeomInfo)
                {
                    SysGeomInfo sgInfo = trNode.Tag as SysGeomInfo;
                    // The node keeps the same SysGeomInfo; only its gInfo field is overwritten
                    // through GetGeomInfo, and the Record stays as loaded.
                    switch (sgInfo.gInfo.Type)
                    { 
                        case GeomType.enumGeomType_Pnt:
                            (propertyGrid1.SelectedObject as ZhPntInfoProperty).String_PointItemParam.GetGeomInfo(ref sgInfo.gInfo);                            
                            break;
                        case GeomType.enumGeomType_Lin:
                            (propertyGrid1.SelectedObject as ZhLinInfoProperty).String_LineItemParam.GetGeomInfo(ref sgInfo.gInfo);             
                            break;
                        case GeomType.enumGeomType_Reg:
                            (propertyGrid1.SelectedObject as ZhRegInfoProperty).String_RegionItemParam.GetGeomInfo(ref sgInfo.gInfo);
                            break;
                        case GeomType.enumGeomType_Ann:
                            (propertyGrid1.SelectedObject as ZhAnnInfoProperty).String_AnnItemParam.GetGeomInfo(ref sgInfo.gInfo);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// A fixed-width column keeps its width, an editor with a best-fit width (above -1) uses
        /// that, and otherwise every node is measured; an empty tree forces 0, and setting MinWidth
        /// as well stops the column being narrowed below the text.
        /// </summary>
        private void CalcAndSetColumnBestWidth(TreeListColumn column)
        {
            int _NewWidth = -1;
            if (column.OptionsColumn.FixedWidth)
                _NewWidth = column.Width;
            else if (column.ColumnEdit != null && column.ColumnEdit.BestFitWidth > -1)
                _NewWidth = column.ColumnEdit.BestFitWidth;
            else
            {
                TreeListOperationColumnBestWidth op = new TreeListOperationColumnBestWidth(treeList1, column);
                // Measuring needs a graphics context; the finally block releases it even if the
                // node iteration throws.
                treeList1.ViewInfo.GInfo.AddGraphics(null);
                try
                {
                    treeList1.NodesIterator.DoOperation(op);
                }
                finally
                {
                    treeList1.ViewInfo.GInfo.ReleaseGraphics();
                }
                _NewWidth = op.BestWidth;
            }

            if (treeList1.Nodes.Count == 0)
            {
                _NewWidth = 0;
            }

            column.MinWidth = _NewWidth;
            column.Width = _NewWidth;
        }

        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Order matters: the old node is flushed first, while the grid still shows its
            // wrapper.
            UpdateTreeNodeTag(e.OldNode);

            if (e.Node != null)
            {
                if (e.Node.Tag is EditDefParam)
                {
                    // Wrappers are built fresh on every focus change, and their edits are read
                    // back by UpdateTreeNodeTag when focus leaves.
                    propertyGrid1.SelectedObject = new RalteTec.UI.Controls.EditParamsProperty(e.Node.Tag as EditDefParam);
                }
                else if (e.Node.Tag is SnapDefParam)
                {
                    propertyGrid1.SelectedObject = new RalteTec.UI.Controls.SnapParamsProperty(e.Node.Tag as SnapDefParam);
                }
                else if (e.Node.Tag is SysGeomInfo)
                {
                    // A geometry type outside the four cases leaves pro null, which clears the
                    // grid.
                    ZhGeomInfoProperty pro = null;
                    GeomInfo gInfo = (e.Node.Tag as SysGeomInfo).gInfo;
                    switch (gInfo.Type)
                    { 
                        case  GeomType.enumGeomType_Pnt:
                            pro = new ZhPntInfoProperty(null, gInfo as PntInfo);                            
                            break;
                        case  GeomType.enumGeomType_Lin:
                            pro = new ZhLinInfoProperty(null, gInfo as LinInfo);                            
                            break;
                        case  GeomType.enumGeomType_Reg:
                            pro = new ZhRegInfoProperty(null, gInfo as RegInfo);                           
                            break;
                        case  GeomType.enumGeomType_Ann:
                            pro = new ZhAnnInfoProperty(null, gInfo as TextAnnInfo);                            
                            break;
                    }
                    propertyGrid1.SelectedObject = pro;
                    propertyGrid1.ExpandAllGridItems();
                }
                else
                {
                    // Hotkey nodes and any other tag are shown as the object itself, so the grid
                    // edits it in place.
                    propertyGrid1.SelectedObject = e.Node.Tag;
                }
            }
        }

        private void treeList1_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            // Skipped during Initialize; afterwards each NodeChanged recomputes the column width.
            if (!bIniting)
            {
                CalcAndSetColumnBestWidth(treeListColumn1);
            }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // The focused node has not lost focus, so its grid edits are flushed here first.
            UpdateTreeNodeTag(treeList1.FocusedNode);

            if (mapControl != null)
                mapControl.GisEnvironment.SetEditParam(treeList1.Nodes[0].Tag as EditDefParam);

            // A count above 2 means the snap node was added, which happens only when
            // snapNodeVisible was true.
            if (mapControl != null && treeList1.Nodes.Count > 2)
            {
                mapControl.GisEnvironment.SetSnapParam(treeList1.Nodes[2].Tag as SnapDefParam);
            }

            if (mapControl != null)
            {
                foreach (TreeListNode childNode in treeList1.Nodes[0].Nodes)
                {
                    // Each child of the edit-parameter node is a SysGeomInfo built in Initialize,
                    // so both casts succeed for the tree as built.
                    mapControl.GisEnvironment.SetDefObjInfo((childNode.Tag as SysGeomInfo).gInfo, (childNode.Tag as SysGeomInfo).rcd);
                }
            }

            (treeList1.Nodes[1].Tag as HotKeyProperty.ZHRootEdit).Update();
            // Hotkeys are updated and saved even without a map; a failed Save shows a message, but
            // the dialog still closes with OK.
            if (!(treeList1.Nodes[1].Tag as HotKeyProperty.ZHRootEdit).Save())
            {
                XMessageBox.Information("Don");
            }

            // Closes the modal dialog; the Cancel button gets its result from the designer's
            // DialogResult setting.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Pairs a default geometry info with its attribute record as the Tag of a point, line,
        /// region or annotation node; OK passes both fields to SetDefObjInfo.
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
