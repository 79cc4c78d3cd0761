/*
 * Lets the user check one 3D edit layer of the active scene for topology errors, browse the
 * results, and repair them. The layer combo box is filled from the active scene's locked edit
 * layers. The Check button runs the check on a worker thread while a modal wait form shows
 * progress. Results are grouped by feature OID into the left tree; focusing an OID fills the error
 * tree, and focusing an error draws a marker through the shared Graphics3D object and moves the
 * camera to it. The Process button and the context menu repair the whole class or only the
 * selected features. One shared instance is reached through ShowCheckForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using RalteTec.UI.Controls;

using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.Scene3D;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoDataBase;
using RalteTec.G3DAnalysis.Topo;
using RalteTec.PlugUtility;
using Properties = RalteTec.TDEEditor.Plugin.Properties;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// Non-modal tool window holding one checked layer at a time. Its state lives in the scene
    /// fields and in simpleButton_Check.Tag, which holds the layer whose results are on screen.
    /// Cross-thread work goes through the worker threads and Invoke.
    /// </summary>
    public class TopoCheckForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Exit;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Process;
        private DevExpress.XtraEditors.GroupControl groupControl_Results;
        private DevExpress.XtraTreeList.TreeList treeList_OID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_OID;
        private DevExpress.XtraTreeList.TreeList treeList_Errors;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_ErrorType;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Layers;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Check;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;

        /// <summary>
        /// Host application; used to find the active scene view and to subscribe to view-closing
        /// events.
        /// </summary>
        private RalteTec.PluginEngine.IApplication app;
        /// <summary>
        /// Scene control of the view that was active when InitInfo last ran; compared in RefreshUI
        /// to detect a view switch.
        /// </summary>
        private SceneControl sceneCtrl;
        private Scene scene;
        /// <summary>
        /// Overlay graphics created from sceneCtrl; highlight markers for the focused error are
        /// appended here and wiped by RemoveAll.
        /// </summary>
        private Graphics3D graph;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.PopupMenu popupMenu;

        /// <summary>
        /// One-second one-shot timer started on mouse down over an already selected OID row; while
        /// it is still running, a left mouse up collapses a multi-selection to the focused row.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Reset on every mouse down; SelectionChanged only sets noSelection when this is true.
        /// </summary>
        private bool fireFocused = false;
        /// <summary>
        /// When set, MouseUp re-selects the row under the cursor.
        /// </summary>
        private bool noSelection = false;
        /// <summary>
        /// One-shot veto consumed by treeList_OID_BeforeFocusNode, so a Ctrl or Shift click that
        /// deselects a row does not also move focus onto it.
        /// </summary>
        private bool cancelMultiSelect = false;

        /// <summary>
        /// Created anew for each Check or Process run; the worker thread reports into it and reads
        /// its Canceled flag.
        /// </summary>
        private WaitForm waitForm = null;
        /// <summary>
        /// Last progress fraction that was shown, so the wait form is updated at most once per 1%
        /// step.
        /// </summary>
        private double oldprogress = 0;
        /// <summary>
        /// Tolerance passed unchanged to both TopoErrorCheck and every RepaireTop call, so checking
        /// and repairing use the same threshold.
        /// </summary>
        private double tol = 0.0002;

        /// <summary>
        /// False while a worker thread runs; waitForm_CanCancel refuses to close the wait form
        /// until it turns true again.
        /// </summary>
        private bool hasCompleted = true;
        /// <summary>
        /// Gate for both focus-changed handlers; cleared around bulk tree updates so that adding,
        /// clearing or removing nodes does not redraw markers or rebuild the error list halfway
        /// through.
        /// </summary>
        private bool isResponse = true;

        // 把焦点交回父窗口（按句柄找到的窗口）
        private static System.IntPtr SetFocus(System.IntPtr hWnd)
        {
            // FromHandle returns null for a handle that no .NET control owns, and then nothing
            // gets focus; the result is IntPtr.Zero either way.
            System.Windows.Forms.Control control = System.Windows.Forms.Control.FromHandle(hWnd);
            if (control != null)
                control.Focus();
            return System.IntPtr.Zero;
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components from the designer container are released here; scene event
            // unhooking happens in TopoCheckForm_FormClosed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopoCheckForm));
            this.simpleButton_Exit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Process = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Results = new DevExpress.XtraEditors.GroupControl();
            this.treeList_OID = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn_OID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeList_Errors = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn_ErrorType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageComboBoxEdit_Layers = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Check = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Results)).BeginInit();
            this.groupControl_Results.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_OID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Errors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Layers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Exit
            // 
            resources.ApplyResources(this.simpleButton_Exit, "simpleButton_Exit");
            this.simpleButton_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Exit.Name = "simpleButton_Exit";
            this.simpleButton_Exit.Click += new System.EventHandler(this.simpleButton_Exit_Click);
            // 
            // simpleButton_Process
            // 
            resources.ApplyResources(this.simpleButton_Process, "simpleButton_Process");
            this.simpleButton_Process.Name = "simpleButton_Process";
            this.simpleButton_Process.Click += new System.EventHandler(this.simpleButton_Process_Click);
            // 
            // groupControl_Results
            // 
            resources.ApplyResources(this.groupControl_Results, "groupControl_Results");
            this.groupControl_Results.Controls.Add(this.treeList_OID);
            this.groupControl_Results.Controls.Add(this.treeList_Errors);
            this.groupControl_Results.Name = "groupControl_Results";
            // 
            // treeList_OID
            // 
            resources.ApplyResources(this.treeList_OID, "treeList_OID");
            this.treeList_OID.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_OID});
            this.treeList_OID.Name = "treeList_OID";
            this.treeList_OID.OptionsBehavior.Editable = false;
            this.treeList_OID.OptionsMenu.EnableColumnMenu = false;
            this.treeList_OID.OptionsMenu.EnableFooterMenu = false;
            this.treeList_OID.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList_OID.OptionsSelection.InvertSelection = true;
            this.treeList_OID.OptionsSelection.MultiSelect = true;
            this.treeList_OID.OptionsView.ShowFocusedFrame = false;
            this.treeList_OID.OptionsView.ShowHorzLines = false;
            this.treeList_OID.OptionsView.ShowIndicator = false;
            this.treeList_OID.OptionsView.ShowRoot = false;
            this.treeList_OID.OptionsView.ShowVertLines = false;
            this.treeList_OID.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.treeList_OID_BeforeFocusNode);
            this.treeList_OID.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_OID_FocusedNodeChanged);
            this.treeList_OID.SelectionChanged += new System.EventHandler(this.treeList_OID_SelectionChanged);
            this.treeList_OID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList_OID_MouseDown);
            this.treeList_OID.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList_OID_MouseUp);
            // 
            // treeListColumn_OID
            // 
            resources.ApplyResources(this.treeListColumn_OID, "treeListColumn_OID");
            this.treeListColumn_OID.FieldName = "oid";
            this.treeListColumn_OID.Name = "treeListColumn_OID";
            this.treeListColumn_OID.OptionsColumn.AllowEdit = false;
            this.treeListColumn_OID.OptionsColumn.AllowMove = false;
            this.treeListColumn_OID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn_OID.OptionsColumn.AllowSort = false;
            this.treeListColumn_OID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeList_Errors
            // 
            resources.ApplyResources(this.treeList_Errors, "treeList_Errors");
            this.treeList_Errors.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_ErrorType,
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5});
            this.treeList_Errors.Name = "treeList_Errors";
            this.treeList_Errors.OptionsBehavior.Editable = false;
            this.treeList_Errors.OptionsMenu.EnableColumnMenu = false;
            this.treeList_Errors.OptionsMenu.EnableFooterMenu = false;
            this.treeList_Errors.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList_Errors.OptionsView.ShowFocusedFrame = false;
            this.treeList_Errors.OptionsView.ShowHorzLines = false;
            this.treeList_Errors.OptionsView.ShowIndicator = false;
            this.treeList_Errors.OptionsView.ShowRoot = false;
            this.treeList_Errors.OptionsView.ShowVertLines = false;
            this.treeList_Errors.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_Errors_FocusedNodeChanged);
            // 
            // treeListColumn_ErrorType
            // 
            resources.ApplyResources(this.treeListColumn_ErrorType, "treeListColumn_ErrorType");
            this.treeListColumn_ErrorType.FieldName = "errors";
            this.treeListColumn_ErrorType.Name = "treeListColumn_ErrorType";
            this.treeListColumn_ErrorType.OptionsColumn.AllowEdit = false;
            this.treeListColumn_ErrorType.OptionsColumn.AllowMove = false;
            this.treeListColumn_ErrorType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn_ErrorType.OptionsColumn.AllowSort = false;
            this.treeListColumn_ErrorType.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "index";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "subIndex";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            this.treeListColumn2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "pID";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowEdit = false;
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            this.treeListColumn3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn3.OptionsColumn.AllowSort = false;
            this.treeListColumn3.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "tID";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowEdit = false;
            this.treeListColumn4.OptionsColumn.AllowMove = false;
            this.treeListColumn4.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn4.OptionsColumn.AllowSort = false;
            this.treeListColumn4.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn5
            // 
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.FieldName = "segID";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowEdit = false;
            this.treeListColumn5.OptionsColumn.AllowMove = false;
            this.treeListColumn5.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn5.OptionsColumn.AllowSort = false;
            this.treeListColumn5.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // imageComboBoxEdit_Layers
            // 
            resources.ApplyResources(this.imageComboBoxEdit_Layers, "imageComboBoxEdit_Layers");
            this.imageComboBoxEdit_Layers.Name = "imageComboBoxEdit_Layers";
            this.imageComboBoxEdit_Layers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_Layers.Properties.Buttons"))))});
            this.imageComboBoxEdit_Layers.Properties.SmallImages = this.imageCollection1;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // simpleButton_Check
            // 
            resources.ApplyResources(this.simpleButton_Check, "simpleButton_Check");
            this.simpleButton_Check.Name = "simpleButton_Check";
            this.simpleButton_Check.Click += new System.EventHandler(this.simpleButton_Check_Click);
            // 
            // TopoCheckForm
            // 
            this.AcceptButton = this.simpleButton_Check;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Exit;
            this.Controls.Add(this.simpleButton_Exit);
            this.Controls.Add(this.simpleButton_Check);
            this.Controls.Add(this.simpleButton_Process);
            this.Controls.Add(this.groupControl_Results);
            this.Controls.Add(this.imageComboBoxEdit_Layers);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TopoCheckForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TopoCheckForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Results)).EndInit();
            this.groupControl_Results.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_OID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Errors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Layers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Single shared instance used by ShowCheckForm and CloseForm; it is replaced once
        /// disposed.
        /// </summary>
        private static TopoCheckForm _CheckForm = null;

        public TopoCheckForm(RalteTec.PluginEngine.IApplication app)
        {
            // The designer controls must exist before the popup menu and the image list are set up
            // below.
            InitializeComponent();

            // The context menu for the OID tree is built in code: a BarManager bound to this form
            // hosts one PopupMenu with a single item, wired up by AddItem.
            this.barManager = new DevExpress.XtraBars.BarManager();
            this.barManager.Form = this;
            this.popupMenu = new DevExpress.XtraBars.PopupMenu();
            this.barManager.Items.Clear();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            // The caption doubles as the item's identity: bbItem_ItemClick compares the clicked
            // caption against this same resource string.
            AddItem(this.popupMenu, Properties.Resources.String_ProcessSelectedItems, false);
            this.popupMenu.Manager = this.barManager;
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();

            this.app = app;
            // Index 0 and index 1 of this list are the icons ImageComboBoxItem uses for the two
            // groups of layers added in InitInfo.
            this.imageCollection1.Images.AddRange(new Image[] { RalteTec.Desktop.Resources.Png_SfClsSurface_16, RalteTec.Desktop.Resources.Png_SfClsEntity_16 });

            // The tick handler only stops the timer, so Timer.Enabled is true for one second after
            // Start and acts as a "recent click" flag.
            this.timer.Tick += new EventHandler(timer_Tick);
            this.timer.Interval = 1000;

            // InitInfo assigns sceneCtrl, so it has to run before CreateGraphics is called on it.
            InitInfo();
            this.graph = this.sceneCtrl.CreateGraphics();
        }

        /// <summary>
        /// Called each time ShowCheckForm brings the form up. The layer list is rebuilt only when
        /// the active scene view now has a different SceneControl; otherwise the current results
        /// stay on screen.
        /// </summary>
        public void RefreshUI()
        {
            if (app.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                SceneControl sceneCtrl = (app.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;
                if (sceneCtrl != this.sceneCtrl)
                {
                    // InitInfo clears the old results and points sceneCtrl and scene at the new
                    // view before the overlay graphics are created again.
                    InitInfo();
                    this.graph = this.sceneCtrl.CreateGraphics();
                }
            }
        }

        /// <summary>
        /// One-shot: stopping on the first tick turns Enabled into a flag that only lasts one
        /// interval.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            this.timer.Stop();
        }

        /// <summary>
        /// With ClearFocus false, the whole selection is emptied. With ClearFocus true, only the
        /// focused node is kept if it is selected; otherwise the selection is emptied as well.
        /// </summary>
        private void ClearSelection(TreeList treeList, bool ClearFocus)
        {
            if (treeList != null)
            {
                if (ClearFocus)
                {
                    TreeListNode tln = treeList.FocusedNode;
                    if (tln != null)
                    {
                        TreeListMultiSelection selection = treeList.Selection;
                        if (selection.IndexOf(tln) >= 0)
                        {
                            // Removes entries one by one until only the focused node is left.
                            // Example: selection [A,B,C] with B focused: A is at 0, so it goes,
                            // giving [B,C]; then B is at 0, so the entry at 1 (C) goes, giving
                            // [B].
                            while (selection.Count > 1)
                            {
                                if (selection[0] == tln)
                                {
                                    selection.Remove(selection[1]);
                                }
                                else
                                {
                                    selection.Remove(selection[0]);
                                }
                            }
                        }
                        else
                        {
                            treeList.Selection.Clear();
                        }
                    }
                    else
                    {
                        treeList.Selection.Clear();
                    }
                }
                else
                {
                    treeList.Selection.Clear();
                }
            }
        }

        #region 右键菜单

        /// <summary>
        /// Creates a button item that is registered with barManager and linked into the menu; every
        /// item shares one click handler, which tells them apart by caption.
        /// </summary>
        private void AddItem(DevExpress.XtraBars.PopupMenu menu, string caption, bool beginGroup)
        {
            DevExpress.XtraBars.BarButtonItem bbItem = new DevExpress.XtraBars.BarButtonItem();
            this.barManager.Items.Add(bbItem);
            bbItem.Name = bbItem.Caption = caption;
            bbItem.Enabled = true;
            bbItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            bbItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(bbItem_ItemClick);
            // beginGroup decides whether a separator is drawn before this link.
            menu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(bbItem, beginGroup));
        }

        /// <summary>
        /// Repairs only the features selected in the OID tree, one by one, and then drops their
        /// rows. The layer comes from simpleButton_Check.Tag, the layer that was checked, not from
        /// the current combo selection.
        /// </summary>
        private void bbItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (e.Item.Caption == Properties.Resources.String_ProcessSelectedItems)
            {
                if (this.simpleButton_Check.Tag is G3DLayer)
                {
                    G3DLayer g3dLyr = this.simpleButton_Check.Tag as G3DLayer;
                    SFeatureCls sfcls = g3dLyr.GetData() as SFeatureCls;
                    if (sfcls != null)
                    {
                        // Suppresses the focus handlers while rows are removed, so the error list
                        // and markers are not rebuilt for each removal.
                        this.isResponse = false;
                        this.treeList_OID.BeginUpdate();
                        // Rows are collected first and removed after the loop, because removing
                        // nodes while iterating the Selection collection would change it
                        // underneath the enumerator.
                        List<TreeListNode> removeNodeList = new List<TreeListNode>();
                        foreach (TreeListNode tln in this.treeList_OID.Selection)
                        {
                            if (tln.Tag is KeyValuePair<long, List<TopoErrorInfo>>)
                            {
                                // The node Tag is the (OID, errors) pair stored by CheckThread
                                // when the row was appended.
                                KeyValuePair<long, List<TopoErrorInfo>> errorinfo = (KeyValuePair<long, List<TopoErrorInfo>>)tln.Tag;
                                IGeometry geom = null;
                                Record rec = null;
                                GeomInfo geomInfo = null;
                                // Reads the stored geometry, the attribute record and the geometry
                                // info for this OID; all three are written back unchanged except
                                // for the geometry.
                                sfcls.Get(errorinfo.Key, out geom, out rec, out geomInfo);
                                // Only 3D geometries are repaired; rows for any other geometry
                                // stay in the tree and stay selected.
                                if (geom is IGeometry3D)
                                {
                                    TopoCheck tc = new TopoCheck();
                                    Dictionary<TopoErrorType, int> removeInfo = null;
                                    // The geometry is changed in memory with the shared tolerance;
                                    // removeInfo (counts per error type) is not used afterwards.
                                    tc.RepaireTop(geom as IGeometry3D, out removeInfo, tol);
                                    // Writes the changed geometry back to the feature class under
                                    // the same OID.
                                    sfcls.Update(errorinfo.Key, geom, rec, geomInfo);
                                    removeNodeList.Add(tln);
                                }
                            }
                        }
                        // The error rows belong to whichever OID was focused and may now describe
                        // a repaired feature, so they are cleared.
                        this.treeList_Errors.Nodes.Clear();
                        foreach (TreeListNode tln in removeNodeList)
                        {
                            this.treeList_OID.Nodes.Remove(tln);
                        }
                        this.treeList_OID.EndUpdate();
                        this.isResponse = true;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds everything that depends on the active scene view: results are cleared, the
        /// combo box is refilled with the lockable edit layers, and the view-closing and
        /// layer-removal events are re-subscribed. If the active view is not a scene view, the
        /// combo box is left empty and sceneCtrl keeps its old value.
        /// </summary>
        private void InitInfo()
        {
            ClearInfo();
            this.imageComboBoxEdit_Layers.Properties.Items.Clear();
            this.imageComboBoxEdit_Layers.Text = "";
            if (app.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                // Unsubscribing first keeps the handler attached at most once, however often
                // InitInfo runs.
                this.app.PluginContainer.ContentsViewClosingEvent -= new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);
                this.app.PluginContainer.ContentsViewClosingEvent += new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);
                this.sceneCtrl = (app.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;
                // Detaches from the previous scene before scene is replaced, so layer removals
                // there no longer reach this form.
                if (this.scene != null)
                {
                    this.scene.RemoveLayer -= new Scene.RemoveLayerHandle(scene_RemoveLayer);
                }
                this.scene = CommMethod.GetScene(this.sceneCtrl);
                // Layers of the GlidLine and GlidFace edit types are both listed. The first group
                // gets image index 0 and the second index 1; both store the G3DLayer as the item
                // value, which later appears as EditValue.
                List<G3DLayer> g3dPointLyrs = CommMethod.GetEditLayers(this.sceneCtrl, EditLayerType.GlidLine, SelectLayerControl.Lock);
                List<G3DLayer> g3dSurfaceLyrs = CommMethod.GetEditLayers(this.sceneCtrl, EditLayerType.GlidFace, SelectLayerControl.Lock);
                if (g3dPointLyrs != null)
                {
                    foreach (G3DLayer l3dPointLyr in g3dPointLyrs)
                    {
                        this.imageComboBoxEdit_Layers.Properties.Items.Add(new ImageComboBoxItem(l3dPointLyr.Name, l3dPointLyr, 0));
                    }
                }
                if (g3dSurfaceLyrs != null)
                {
                    foreach (G3DLayer l3dSurfaceLyr in g3dSurfaceLyrs)
                    {
                        this.imageComboBoxEdit_Layers.Properties.Items.Add(new ImageComboBoxItem(l3dSurfaceLyr.Name, l3dSurfaceLyr, 1));
                    }
                }
                if (this.scene != null)
                {
                    // Same remove-then-add pattern as above, so the handler is attached to the new
                    // scene exactly once.
                    this.scene.RemoveLayer -= new Scene.RemoveLayerHandle(scene_RemoveLayer);
                    this.scene.RemoveLayer += new Scene.RemoveLayerHandle(scene_RemoveLayer);
                }
                if (this.imageComboBoxEdit_Layers.Properties.Items.Count > 0)
                {
                    // Selects the first layer so that Check can be pressed at once; with no layers
                    // the combo box stays blank and Check falls through to ClearInfo.
                    this.imageComboBoxEdit_Layers.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Forgets the checked layer (Check's Tag), wipes the overlay markers and empties both
        /// trees. graph is null on the first call from the constructor, so it is tested first.
        /// </summary>
        private void ClearInfo()
        {
            this.simpleButton_Check.Tag = null;
            if(this.graph != null)
            {
                this.graph.RemoveAll();
            }
            this.treeList_Errors.ClearNodes();
            this.treeList_OID.ClearNodes();
        }

        /// <summary>
        /// Maps an error type to its localized display text. A type without a case here yields an
        /// empty string.
        /// </summary>
        private string ConvertTopoErrorTypeToStr(TopoErrorType errorType)
        {
            string errorTypeStr = "";
            switch (errorType)
            {
                case TopoErrorType.RepeatedPoint:
                    errorTypeStr = Properties.Resources.String_ContainsRepeatedDots;
                    break;
                case TopoErrorType.UselessPoint:
                    errorTypeStr = Properties.Resources.String_ContainsUselessDots;
                    break;
                case TopoErrorType.NotClosed:
                    errorTypeStr = Properties.Resources.String_CurveNotClosed;
                    break;
                case TopoErrorType.SelfIntersect:
                    errorTypeStr = Properties.Resources.String_CurveSelfIntersect;
                    break;
                case TopoErrorType.RepeatedTriangle:
                    errorTypeStr = Properties.Resources.String_RepeatedTriangles;
                    break;
                case TopoErrorType.AnticlockWise:
                    errorTypeStr = Properties.Resources.String_TriangleDirection;
                    break;
                case TopoErrorType.MuitiOutline:
                    errorTypeStr = Properties.Resources.String_MultiOutlines;
                    break;
                case TopoErrorType.TriangleSidesRefMore:
                    errorTypeStr = Properties.Resources.String_TriangleSideRefMore;
                    break;
                case TopoErrorType.Degenerative:
                    errorTypeStr = Properties.Resources.String_DegenerativeTriangles;
                    break;
                case TopoErrorType.NotConnected:
                    errorTypeStr = Properties.Resources.String_TopologyNotConnected;
                    break;
            }
            return errorTypeStr;
        }

        /// <summary>
        /// Reverse of ConvertTopoErrorTypeToStr, matching the same resource strings; any text that
        /// matches none of them maps to UselessPoint.
        /// </summary>
        private TopoErrorType ConvertStrToTopoErrorType(string errorTypeStr)
        {
            TopoErrorType errorType = TopoErrorType.UselessPoint;
            if (errorTypeStr == Properties.Resources.String_DegenerativeTriangles)
            {
                errorType = TopoErrorType.Degenerative;
            }
            else if (errorTypeStr == Properties.Resources.String_TopologyNotConnected)
            {
                errorType = TopoErrorType.NotConnected;
            }
            else if (errorTypeStr == Properties.Resources.String_TriangleSideRefMore)
            {
                errorType = TopoErrorType.TriangleSidesRefMore;
            }
            else if (errorTypeStr == Properties.Resources.String_MultiOutlines)
            {
                errorType = TopoErrorType.MuitiOutline;
            }
            else if (errorTypeStr == Properties.Resources.String_CurveNotClosed)
            {
                errorType = TopoErrorType.NotClosed;
            }
            else if (errorTypeStr == Properties.Resources.String_ContainsUselessDots)
            {
                errorType = TopoErrorType.UselessPoint;
            }
            else if (errorTypeStr == Properties.Resources.String_ContainsRepeatedDots)
            {
                errorType = TopoErrorType.RepeatedPoint;
            }
            else if (errorTypeStr == Properties.Resources.String_RepeatedTriangles)
            {
                errorType = TopoErrorType.RepeatedTriangle;
            }
            else if (errorTypeStr == Properties.Resources.String_CurveSelfIntersect)
            {
                errorType = TopoErrorType.SelfIntersect;
            }
            else if (errorTypeStr == Properties.Resources.String_TriangleDirection)
            {
                errorType = TopoErrorType.AnticlockWise;
            }
            return errorType;
        }

        /// <summary>
        /// Groups a flat error list by feature OID, keeping the original order within each group.
        /// Example: errors for OIDs 7, 3, 7 give {7: [e1, e3], 3: [e2]}. A null list gives an empty
        /// dictionary.
        /// </summary>
        private Dictionary<long, List<TopoErrorInfo>> SortTopoErrorInfo(List<TopoErrorInfo> errorList)
        {
            Dictionary<long, List<TopoErrorInfo>> errorInfoList = new Dictionary<long, List<TopoErrorInfo>>();
            if (errorList != null)
            {
                foreach (TopoErrorInfo errorInfo in errorList)
                {
                    if (errorInfoList.ContainsKey(errorInfo.OID))
                    {
                        errorInfoList[errorInfo.OID].Add(errorInfo);
                    }
                    else
                    {
                        List<TopoErrorInfo> errorlist = new List<TopoErrorInfo>();
                        errorlist.Add(errorInfo);
                        errorInfoList.Add(errorInfo.OID, errorlist);
                    }
                }
            }

            return errorInfoList;
        }

        /// <summary>
        /// Finds the single surface an error refers to, draws a marker for it into graph, and
        /// returns the point the camera should jump to. The return is null when no surface is
        /// resolved or the error type draws nothing; the caller then falls back to jumping to the
        /// whole feature.
        /// </summary>
        private Dot3D GetJumpDotAndGraphy(SFeatureCls sfcls, TopoErrorInfo errorInfo)
        {
            Dot3D jumpDot = null;
            GeoAnySurface geoSurface = null;
            IGeometry geom = sfcls.GetGeometry(errorInfo.OID);
            if (geom is GeoAnySurface)
            {
                geoSurface = geom as GeoAnySurface;
            }
            else if (geom is GeoAnyEntity)
            {
                GeoAnyEntity geoEntity = geom as GeoAnyEntity;
                // For a GeoAnyEntity, a negative index means the error concerns the whole entity,
                // so it is converted to one surface; otherwise index selects one of its surfaces.
                if (errorInfo.index < 0)
                {
                    TopoCheck.AnyEntity2Surface(geoEntity, out geoSurface);
                }
                else
                {
                    geoSurface = geoEntity.GetSurface(errorInfo.index);
                }
            }
            else if (geom is GeoMultiSurface)
            {
                GeoMultiSurface geoMultiSurface = geom as GeoMultiSurface;
                // A negative index on a multi-surface resolves no surface, so nothing is drawn and
                // null is returned.
                if (errorInfo.index >= 0)
                {
                    geoSurface = geoMultiSurface.Get(errorInfo.index);
                }
            }
            else if (geom is GeoMultiEntity)
            {
                GeoMultiEntity geoMultiEntity = geom as GeoMultiEntity;
                // For a multi-entity, index picks the entity and subIndex then plays the role that
                // index plays for a single GeoAnyEntity above.
                GeoAnyEntity geoEntity = geoMultiEntity.Get(errorInfo.index);
                if (errorInfo.subIndex < 0)
                {
                    TopoCheck.AnyEntity2Surface(geoEntity, out geoSurface);
                }
                else
                {
                    geoSurface = geoEntity.GetSurface(errorInfo.subIndex);
                }
            }

            if (geoSurface != null)
            {
                Dots3D geoSurfaceDots = geoSurface.GetPoints();
                switch (errorInfo.type)
                {
                    case TopoErrorType.NotConnected:
                        break;
                    // Point errors: pID indexes the surface's vertex list; that vertex is both
                    // drawn and returned as the jump target.
                    case TopoErrorType.RepeatedPoint:
                        jumpDot = geoSurfaceDots.GetItem(errorInfo.pID);
                        GeoPoints geoDots1 = new GeoPoints();
                        geoDots1.Append(jumpDot);
                        this.graph.Append(geoDots1, G3DLyrGraphics.DefSymbol3D);
                        break;
                    case TopoErrorType.UselessPoint:
                        jumpDot = geoSurfaceDots.GetItem(errorInfo.pID);
                        GeoPoints geoDots2 = new GeoPoints();
                        geoDots2.Append(jumpDot);
                        this.graph.Append(geoDots2, G3DLyrGraphics.DefSymbol3D);
                        break;
                    case TopoErrorType.RepeatedTriangle:
                        // The triangle array holds three vertex indexes per triangle, so triangle
                        // tID uses entries tID*3 to tID*3+2. Example: tID 4 reads entries 12, 13
                        // and 14.
                        uint[] indexs1 = geoSurface.GetTriangles();
                        jumpDot = geoSurfaceDots.GetItem((int)indexs1[errorInfo.tID * 3]);
                        Dots3D triangleDots1 = new Dots3D();
                        triangleDots1.Append(geoSurfaceDots.GetItem((int)indexs1[errorInfo.tID * 3]));
                        triangleDots1.Append(geoSurfaceDots.GetItem((int)indexs1[errorInfo.tID * 3 + 1]));
                        triangleDots1.Append(geoSurfaceDots.GetItem((int)indexs1[errorInfo.tID * 3 + 2]));
                        // The three copied vertices form a new one-triangle surface whose index
                        // list is simply 0, 1, 2, so only the faulty triangle is highlighted.
                        uint[] indexs2 = new uint[3] { 0, 1, 2 };
                        GeoAnySurface geoSurface1 = new GeoAnySurface();
                        geoSurface1.Set(triangleDots1, indexs2, null, null, null, 0, null);
                        this.graph.Append(geoSurface1, G3DLyrGraphics.DefSymbol3D);
                        break;
                    case TopoErrorType.Degenerative:
                        uint[] indexs3 = geoSurface.GetTriangles();
                        jumpDot = geoSurfaceDots.GetItem((int)indexs3[errorInfo.tID * 3]);
                        Dots3D triangleDots2 = new Dots3D();
                        triangleDots2.Append(geoSurfaceDots.GetItem((int)indexs3[errorInfo.tID * 3]));
                        triangleDots2.Append(geoSurfaceDots.GetItem((int)indexs3[errorInfo.tID * 3 + 1]));
                        triangleDots2.Append(geoSurfaceDots.GetItem((int)indexs3[errorInfo.tID * 3 + 2]));
                        uint[] indexs4 = new uint[3] { 0, 1, 2 };
                        GeoAnySurface geoSurface2 = new GeoAnySurface();
                        geoSurface2.Set(triangleDots2, indexs4, null, null, null, 0, null);
                        this.graph.Append(geoSurface2, G3DLyrGraphics.DefSymbol3D);
                        break;
                    // segID holds the two vertex indexes of the edge; a line between them is drawn
                    // and its first end is the jump target.
                    case TopoErrorType.TriangleSidesRefMore:
                        jumpDot = geoSurfaceDots.GetItem(errorInfo.segID[0]);
                        Dot3D dot = geoSurfaceDots.GetItem(errorInfo.segID[1]);
                        GeoVarLine geoLine1 = new GeoVarLine();
                        geoLine1.Append(jumpDot);
                        geoLine1.Append(dot);
                        this.graph.Append(geoLine1, G3DLyrGraphics.DefSymbol3D);
                        break;
                    case TopoErrorType.MuitiOutline:
                        // The surface's boundary lines are computed and all of them are drawn; the
                        // camera goes to the first point of the first line, if there is any line.
                        GeoLines geoLines = new GeoLines();
                        byte enumAttrLacked = 0x00;
                        TopoCheck.GetSurfaceBound(geoSurface, geoLines, out enumAttrLacked);
                        if (geoLines.Count > 0)
                        {
                            jumpDot = geoLines[0].Get3Dots().GetItem(0);
                        }
                        this.graph.Append(geoLines, G3DLyrGraphics.DefSymbol3D);
                        break;
                    // NotConnected (above) and these three types draw nothing and leave jumpDot
                    // null.
                    case TopoErrorType.NotClosed:
                        break;
                    case TopoErrorType.SelfIntersect:
                        break;
                    case TopoErrorType.AnticlockWise:
                        break;
                }
            }

            return jumpDot;
        }

        /// <summary>
        /// Keeps the layer list and the results in step with layers taken out of the scene. Layers
        /// are matched by Handle, not by object identity. Nothing happens unless the combo box
        /// currently has a layer selected.
        /// </summary>
        private void scene_RemoveLayer(object sender, SceneEventArgs e)
        {
            if (e != null)
            {
                G3DLayer removedLyr = e.RemovedLayer;
                if (removedLyr != null)
                {
                    if (this.imageComboBoxEdit_Layers.EditValue is G3DLayer)
                    {
                        G3DLayer g3dLyr = this.imageComboBoxEdit_Layers.EditValue as G3DLayer;
                        List<ImageComboBoxItem> removeList = new List<ImageComboBoxItem>();
                        foreach (ImageComboBoxItem item in this.imageComboBoxEdit_Layers.Properties.Items)
                        {
                            if (item.Value is G3DLayer)
                            {
                                G3DLayer lyr = item.Value as G3DLayer;
                                if (removedLyr.Handle == lyr.Handle)
                                {
                                    removeList.Add(item);
                                }
                            }
                        }
                        // Matching items are collected first and removed afterwards, because the
                        // Items collection cannot change during its own foreach.
                        foreach (ImageComboBoxItem item in removeList)
                        {
                            this.imageComboBoxEdit_Layers.Properties.Items.Remove(item);
                        }

                        // When the removed layer was the one chosen in the combo box, the results
                        // are cleared and the first remaining layer is selected.
                        if (g3dLyr != null && removedLyr.Handle == g3dLyr.Handle)
                        {
                            ClearInfo();
                            this.imageComboBoxEdit_Layers.Text = "";
                            if (this.imageComboBoxEdit_Layers.Properties.Items.Count > 0)
                            {
                                this.imageComboBoxEdit_Layers.SelectedIndex = 0;
                            }
                        }
                        else if (this.simpleButton_Check.Tag is G3DLayer && removedLyr.Handle == (this.simpleButton_Check.Tag as G3DLayer).Handle)
                        {
                            ClearInfo();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes this form when the scene view it was built for is closing, so it never acts on a
        /// SceneControl that is going away.
        /// </summary>
        private void PluginContainer_ContentsViewClosingEvent(RalteTec.PluginEngine.IContentsView contentsView, ContentsViewClosingEventArgs args)
        {
            if (contentsView is RalteTec.PluginEngine.ISceneContentsView)
            {
                if ((contentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl == this.sceneCtrl)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Worker-thread body for Check. obj must be an object array holding the SFeatureCls and
        /// then its G3DLayer; with anything else, the method only toggles hasCompleted. Tree
        /// updates go through Invoke because this thread does not own the controls.
        /// </summary>
        private void CheckThread(object obj)
        {
            this.hasCompleted = false;
            Object[] objs = obj as Object[];
            if (objs != null && objs.Length > 1)
            {
                SFeatureCls sfclsEx = objs[0] as SFeatureCls;
                G3DLayer g3dLyr = objs[1] as G3DLayer;
                if (sfclsEx != null && g3dLyr != null)
                {
                    // Progress events from the check are routed to tc_Progress1, which also passes
                    // the wait form's cancel request back into the check.
                    this.waitForm.SetText(Properties.Resources.String_TopologyCheckError, Properties.Resources.String_StartAimAtLayer + "<" + g3dLyr.Name + ">" + Properties.Resources.String_TopologyChecking);
                    List<TopoErrorInfo> errorList = null;
                    TopoCheckOption topoCheckOption = new TopoCheckOption();
                    TopoCheck tc = new TopoCheck();
                    tc.Progress += new TopoCheck.ProHandler(tc_Progress1);
                    // A return value above zero is taken as a finished check; otherwise the wait
                    // form shows the failure text with its last flag set.
                    int rtn = tc.TopoErrorCheck(sfclsEx, out errorList, topoCheckOption, tol);
                    // After a cancel the wait form is closed right away and no results are shown.
                    if (this.waitForm.Canceled)
                    {
                        this.waitForm.Close();
                    }
                    if (rtn > 0)
                    {
                        if (!this.waitForm.Canceled)
                        {
                            Dictionary<long, List<TopoErrorInfo>> errorInfoList = SortTopoErrorInfo(errorList);
                            if (errorInfoList != null && errorInfoList.Count > 0)
                            {
                                if (this.treeList_OID.InvokeRequired)
                                {
                                    this.treeList_OID.Invoke(new MethodInvoker(delegate
                                            {
                                                this.isResponse = false;
                                                this.treeList_OID.BeginUpdate();
                                                foreach (KeyValuePair<long, List<TopoErrorInfo>> errorInfo in errorInfoList)
                                                {
                                                    // One root row per OID. Column data is the OID, and
                                                    // the whole (OID, errors) pair goes into the node
                                                    // Tag for the focus handler and the repair menu.
                                                    this.treeList_OID.AppendNode(new object[] { errorInfo.Key }, -1, errorInfo);
                                                }
                                                this.treeList_OID.EndUpdate();
                                                this.isResponse = true;
                                            }));
                                }
                                else
                                {
                                    this.isResponse = false;
                                    this.treeList_OID.BeginUpdate();
                                    foreach (KeyValuePair<long, List<TopoErrorInfo>> errorInfo in errorInfoList)
                                    {
                                        this.treeList_OID.AppendNode(new object[] { errorInfo.Key }, -1, errorInfo);
                                    }
                                    this.treeList_OID.EndUpdate();
                                    this.isResponse = true;
                                }
                            }
                            else
                            {
                                XMessageBox.Information(Properties.Resources.String_NoneErrorInfo);
                            }
                            // Shows 100 of 100 with the finished text and then closes the wait
                            // form, which ends its ShowDialog in simpleButton_Check_Click.
                            this.waitForm.SetProgress(Properties.Resources.String_TopologyCheckError, Properties.Resources.String_FinishedAimAtLayer + "<" + g3dLyr.Name + ">" + Properties.Resources.String_FinishTopologyChecking, 100, 100, true, false);
                            this.waitForm.Close();
                        }
                    }
                    else
                    {
                        this.waitForm.SetProgress(Properties.Resources.String_TopologyCheckError, Properties.Resources.String_CheckFailed, 0, 100, true, true);
                    }
                    // Runs the OID focus handler once by hand, because appending rows while
                    // isResponse was false did not fill the error tree for the focused row.
                    if (this.treeList_OID.InvokeRequired)
                    {
                        this.treeList_OID.Invoke(new MethodInvoker(delegate
                        {
                            treeList_OID_FocusedNodeChanged(null, null);
                        }));
                    }
                    else
                    {
                        treeList_OID_FocusedNodeChanged(null, null);
                    }

                }
            }
            // Set on every path, so that waitForm_CanCancel lets the wait form close again.
            this.hasCompleted = true;
        }

        /// <summary>
        /// Progress callback for the check. Updates are throttled to steps of at least 0.01.
        /// Example: with oldprogress 0.30, a report of 0.305 is skipped and 0.312 is shown as 31%.
        /// Every call, throttled or not, copies the wait form's cancel flag into cancel.
        /// </summary>
        void tc_Progress1(SFeatureCls sfcls, int oid, double progress, ref bool cancel, string msg)
        {
            if (progress - oldprogress >= 0.01)
            {
                this.waitForm.SetProgress(Properties.Resources.String_TopologyCheckError, Properties.Resources.String_ProcessingSFCls + sfcls.ClsName + "，OID=" + oid.ToString(), (int)(progress * 100), 100, false, false);
                oldprogress = progress;
            }

            cancel = this.waitForm.Canceled;
        }

        /// <summary>
        /// Worker-thread body for Process: repairs the whole feature class of the checked layer in
        /// one call, then refreshes that layer in the scene and drops all results, because they no
        /// longer describe the data. Arguments and hasCompleted work as in CheckThread.
        /// </summary>
        private void ProcessThread(object obj)
        {
            this.hasCompleted = false;
            Object[] objs = obj as Object[];
            if (objs != null && objs.Length > 1)
            {
                SFeatureCls sfclsEx = objs[0] as SFeatureCls;
                G3DLayer g3dLyr = objs[1] as G3DLayer;
                if (sfclsEx != null && g3dLyr != null)
                {
                    this.waitForm.SetProgress(Properties.Resources.String_TopologyProcess, Properties.Resources.String_StartAimAtLayer + "<" + g3dLyr.Name + ">" + Properties.Resources.String_TopologyProcessing, 0, 100, false, false);
                    TopoCheck tc = new TopoCheck();
                    Dictionary<TopoErrorType, int> removeInfo = null;
                    tc.Progress += new TopoCheck.ProHandler(tc_Progress);
                    // The same tolerance as the check is used; removeInfo is not read afterwards.
                    tc.RepaireTop(sfclsEx, out removeInfo, tol);
                    if (this.waitForm.Canceled)
                    {
                        this.waitForm.Close();
                    }
                    else
                    {
                        if (this.sceneCtrl != null && this.scene != null)
                        {
                            // The scene is refreshed by the layer's render index; UpdateScene runs
                            // on the control's thread through Invoke when needed.
                            int layerIndex = (int)g3dLyr.GetLayerRenderIndex();
                            if (this.sceneCtrl.InvokeRequired)
                            {
                                this.sceneCtrl.Invoke(new MethodInvoker(delegate
                                {
                                    this.sceneCtrl.UpdateScene(this.scene, (uint)layerIndex, LayerOperType.RefreshALL);
                                }));
                            }
                            else
                            {
                                this.sceneCtrl.UpdateScene(this.scene, (uint)layerIndex, LayerOperType.RefreshALL);
                            }
                        }
                        this.waitForm.SetProgress(Properties.Resources.String_TopologyProcess, Properties.Resources.String_FinishedAimAtLayer + "<" + g3dLyr.Name + ">" + Properties.Resources.String_FinishTopologyProcessing, 100, 100, true, false);
                        if (this.treeList_OID.InvokeRequired)
                        {
                            this.treeList_OID.Invoke(new MethodInvoker(delegate
                            {
                                // Both trees are cleared, so a second Process run needs a new
                                // Check before the context menu has rows to act on.
                                this.treeList_Errors.Nodes.Clear();
                                this.treeList_OID.Nodes.Clear();
                            }));
                        }
                        else
                        {
                            this.treeList_Errors.Nodes.Clear();
                            this.treeList_OID.Nodes.Clear();
                        }
                    }
                }
            }
            this.hasCompleted = true;
        }

        /// <summary>
        /// Same 1% throttling and cancel hand-back as tc_Progress1, but with the processing title.
        /// </summary>
        void tc_Progress(SFeatureCls sfcls, int oid, double progress, ref bool cancel, string msg)
        {
            if (progress - oldprogress >= 0.01)
            {
                this.waitForm.SetProgress(Properties.Resources.String_TopologyProcess, Properties.Resources.String_ProcessingSFCls + sfcls.ClsName + "，OID=" + oid.ToString(), (int)(progress * 100), 100, false, false);
                oldprogress = progress;
            }

            cancel = this.waitForm.Canceled;
        }

        /// <summary>
        /// Handler for the wait form's CanCancel event. It answers false while a worker thread is
        /// still running and shows a please-wait message instead; once hasCompleted is true it
        /// answers true.
        /// </summary>
        private bool waitForm_CanCancel()
        {
            bool rtn = true;
            if (!this.hasCompleted)
            {
                rtn = false;
            }
            if (!rtn)
            {
                this.waitForm.SetMessage(Properties.Resources.String_RequestCancellationWait);
            }
            return rtn;
        }

        /// <summary>
        /// Gives focus back to the window set through SetParentHandle, then undoes what InitInfo
        /// and the error view set up: custom display, event subscriptions and overlay graphics.
        /// </summary>
        private void TopoCheckForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_pHandle != IntPtr.Zero)
            {
                SetFocus(_pHandle);
            }
            this.sceneCtrl.StopCustomDisplay();
            this.app.PluginContainer.ContentsViewClosingEvent -= new ContentsViewClosingHandler(PluginContainer_ContentsViewClosingEvent);
            if (this.scene != null)
            {
                this.scene.RemoveLayer -= new Scene.RemoveLayerHandle(scene_RemoveLayer);
            }
            this.graph.RemoveAll();
        }

        /// <summary>
        /// Starts a check of the layer chosen in the combo box. The layer is stored in this
        /// button's Tag, so Process, the context menu and the error view keep working on it even if
        /// the combo selection changes later. Without a layer, or when its data is not an
        /// SFeatureCls, only the results are cleared.
        /// </summary>
        private void simpleButton_Check_Click(object sender, EventArgs e)
        {
            G3DLayer g3dLyr = this.imageComboBoxEdit_Layers.EditValue as G3DLayer;
            if (g3dLyr != null)
            {
                SFeatureCls sfclsEx = g3dLyr.GetData() as SFeatureCls;
                if (sfclsEx != null)
                {
                    this.simpleButton_Check.Tag = g3dLyr;
                    // isResponse is cleared so that emptying the trees does not fire the focus
                    // handlers.
                    this.isResponse = false;
                    this.treeList_OID.ClearNodes();
                    this.treeList_Errors.ClearNodes();
                    this.isResponse = true;
                    // The wait form and its cancel handler must exist before the thread starts,
                    // because the thread writes to it at once.
                    this.waitForm = new WaitForm(false, true);
                    this.waitForm.CanCancel += new WaitForm.CanCancelHandler(waitForm_CanCancel);
                    // Reset so that the first progress report of this run is not compared with the
                    // last value of an earlier run.
                    this.oldprogress = 0;
                    Thread thread = new Thread(new ParameterizedThreadStart(CheckThread));
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start(new Object[] { sfclsEx, g3dLyr });
                    // Blocks this handler until the worker closes the wait form or the user is
                    // allowed to cancel; the main window is the owner.
                    this.waitForm.ShowDialog(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
                }
                else
                {
                    ClearInfo();
                }
            }
            else
            {
                ClearInfo();
            }
        }

        /// <summary>
        /// Repairs the whole feature class of the last checked layer (Check's Tag), using the same
        /// wait-form and worker-thread sequence as simpleButton_Check_Click. Before any check, or
        /// after ClearInfo, it only clears.
        /// </summary>
        private void simpleButton_Process_Click(object sender, EventArgs e)
        {
            G3DLayer g3dLyr = this.simpleButton_Check.Tag as G3DLayer;
            if (g3dLyr != null)
            {
                SFeatureCls sfclsEx = g3dLyr.GetData() as SFeatureCls;
                if (sfclsEx != null)
                {
                    this.waitForm = new WaitForm(false, true);
                    this.waitForm.CanCancel += new WaitForm.CanCancelHandler(waitForm_CanCancel);
                    this.oldprogress = 0;
                    Thread thread = new Thread(new ParameterizedThreadStart(ProcessThread));
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start(new Object[] { sfclsEx, g3dLyr });
                    this.waitForm.ShowDialog(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
                }
                else
                {
                    ClearInfo();
                }
            }
            else
            {
                ClearInfo();
            }
        }

        private void simpleButton_Exit_Click(object sender, EventArgs e)
        {
            // DialogResult has no effect on a form shown with Show, so the Close call is what ends
            // the window.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Custom click handling for the OID tree. MultiSelect is switched off during the press and
        /// turned back on only for Ctrl or Shift clicks, right clicks while it was on, and presses
        /// on a row that is already selected. A plain left click on an unselected row therefore
        /// leaves single selection in effect.
        /// </summary>
        private void treeList_OID_MouseDown(object sender, MouseEventArgs e)
        {
            fireFocused = false;
            noSelection = false;
            bool multiSelect = this.treeList_OID.OptionsSelection.MultiSelect;
            this.treeList_OID.OptionsSelection.InvertSelection = true;
            this.treeList_OID.OptionsSelection.MultiSelect = false;
            TreeListNode tln = treeList_OID.CalcHitInfo(e.Location).Node;
            timer.Stop();
            // A click on empty space drops every selected row except the focused one.
            if (tln == null)
            {
                ClearSelection(this.treeList_OID, true);
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // A right click keeps an existing multi-selection when it lands on a selected row
                // (timer started), and resets the selection when it lands elsewhere; either way
                // the clicked row gets focus for the menu.
                if (multiSelect)
                {
                    this.treeList_OID.OptionsSelection.MultiSelect = true;
                    if (!treeList_OID.Selection.Contains(tln))
                    {
                        ClearSelection(this.treeList_OID, false);
                    }
                    else
                    {
                        timer.Start();
                    }
                }

                if (tln != this.treeList_OID.FocusedNode && tln != null)
                {
                    this.treeList_OID.FocusedNode = tln;
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                TreeListNode focusedNode = this.treeList_OID.FocusedNode;
                Keys keys = Control.ModifierKeys;
                if ((keys & Keys.Control) == Keys.Control || (keys & Keys.Shift) == Keys.Shift)
                {
                    this.treeList_OID.OptionsSelection.MultiSelect = true;
                    this.treeList_OID.OptionsSelection.InvertSelection = true;
                    // A Ctrl or Shift click on a row at a different level than the selected
                    // focused row vetoes the coming focus change.
                    if (tln.ParentNode != focusedNode.ParentNode && focusedNode.Selected)
                    {
                        this.cancelMultiSelect = true;
                    }

                    if ((keys & Keys.Control) == Keys.Control)
                    {
                        // Ctrl-clicking the focused row, while other rows are selected, moves
                        // focus to another selected row and deselects the clicked one; the veto
                        // then stops the tree from focusing the clicked row again. When it is the
                        // only selected row, single selection is restored and nothing else
                        // changes.
                        if (tln == focusedNode)
                        {
                            if (this.treeList_OID.Selection.Count > 1)
                            {
                                foreach (TreeListNode tlNode in this.treeList_OID.Selection)
                                {
                                    if (tlNode != focusedNode)
                                    {
                                        tlNode.Selected = true;
                                        this.treeList_OID.FocusedNode = tlNode;
                                        focusedNode.Selected = false;
                                        this.cancelMultiSelect = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                this.treeList_OID.OptionsSelection.MultiSelect = false;
                                return;
                            }
                        }
                        else
                        {
                            // Ctrl-clicking a selected row that is not focused deselects it
                            // without moving focus.
                            if (tln.Selected)
                            {
                                tln.Selected = false;
                                this.cancelMultiSelect = true;
                            }
                        }
                    }
                }
                else
                {
                    // A plain press on an unselected row reduces the selection before the tree
                    // focuses the new row; a press on a selected row starts the timer so that
                    // MouseUp can tell a quick click from a drag.
                    if (!treeList_OID.Selection.Contains(tln))
                    {
                        ClearSelection(this.treeList_OID, true);
                        return;
                    }
                    this.timer.Start();
                    this.treeList_OID.OptionsSelection.MultiSelect = true;
                }
            }
        }

        private void treeList_OID_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs after MouseDown and after the tree's own selection handling for the same click.
            TreeListNode tln = treeList_OID.CalcHitInfo(e.Location).Node;
            if (noSelection)
            {
                tln.Selected = true;
            }
            if (e.Button == MouseButtons.Right)
            {
                // The context menu opens at the cursor, changed into screen coordinates.
                this.popupMenu.ShowPopup(this.treeList_OID.PointToScreen(e.Location));
            }
            else if (e.Button == MouseButtons.Left)
            {
                // A quick plain left click on a row that was already selected (timer still
                // running) collapses the selection to the focused row.
                if (this.treeList_OID.OptionsSelection.MultiSelect)
                {
                    if (this.timer.Enabled)
                    {
                        ClearSelection(this.treeList_OID, true);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the selection to one level of the tree: any selected row whose parent differs from
        /// the focused row's parent is deselected.
        /// </summary>
        private void treeList_OID_SelectionChanged(object sender, EventArgs e)
        {
            if (this.treeList_OID.Selection != null)
            {
                // Records an emptied selection, but only when fireFocused is set; MouseUp then
                // re-selects the row under the cursor.
                if (this.treeList_OID.Selection.Count == 0 && fireFocused)
                {
                    noSelection = true;
                }

                List<TreeListNode> nodeList = new List<TreeListNode>();
                foreach (TreeListNode tln in this.treeList_OID.Selection)
                {
                    if (tln.ParentNode != this.treeList_OID.FocusedNode.ParentNode)
                    {
                        nodeList.Add(tln);
                    }
                }

                // The handler is detached while it deselects rows, so its own changes do not call
                // it again.
                this.treeList_OID.SelectionChanged -= new EventHandler(treeList_OID_SelectionChanged);
                foreach (TreeListNode tln in nodeList)
                {
                    tln.Selected = false;
                }
                
                this.treeList_OID.SelectionChanged += new EventHandler(treeList_OID_SelectionChanged);
            }
        }

        /// <summary>
        /// Consumes the one-shot flag set in MouseDown and refuses exactly one focus change.
        /// </summary>
        private void treeList_OID_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            if (cancelMultiSelect)
            {
                cancelMultiSelect = false;
                e.CanFocus = false;
            }
        }

        /// <summary>
        /// Fills the error tree with one row per error of the focused feature, then focuses the
        /// first row, which draws its marker through treeList_Errors_FocusedNodeChanged. It does
        /// nothing while isResponse is false, or when the focused row has no errors.
        /// </summary>
        private void treeList_OID_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (isResponse)
            {
                TreeListNode curNode = this.treeList_OID.FocusedNode;
                if (curNode != null)
                {
                    if (curNode.Tag is KeyValuePair<long, List<TopoErrorInfo>>)
                    {
                        KeyValuePair<long, List<TopoErrorInfo>> errorInfo = (KeyValuePair<long, List<TopoErrorInfo>>)curNode.Tag;
                        List<TopoErrorInfo> errList = errorInfo.Value;
                        if (errList != null && errList.Count > 0)
                        {
                            // isResponse is cleared so the error tree's own focus events do not
                            // draw markers while rows are added; focus is cleared first and only
                            // moved to row 0 after isResponse is set again, so exactly one redraw
                            // happens.
                            this.isResponse = false;
                            this.treeList_Errors.ClearNodes();
                            this.treeList_Errors.BeginUpdate();
                            foreach (TopoErrorInfo err in errList)
                            {
                                string errorName = ConvertTopoErrorTypeToStr(err.type);
                                // Negative indexes mean "not applicable" and are shown as "--".
                                // Example: an error with index -1 and pID 5 shows "--" and "5".
                                string index = err.index >= 0 ? err.index.ToString() : "--";
                                string subIndex = err.subIndex >= 0 ? err.subIndex.ToString() : "--";
                                string pID = err.pID >= 0 ? err.pID.ToString() : "--";
                                string tID = err.tID >= 0 ? err.tID.ToString() : "--";
                                // The edge column is filled only when segID[0] is not negative,
                                // and then shows the text of both segID values.
                                string segIDs = err.segID[0] >= 0 ? err.segID[0].ToString() + err.segID[1].ToString() : "--";
                                this.treeList_Errors.AppendNode(new object[] { errorName, index, subIndex, pID, tID, segIDs }, -1, err);
                            }
                            this.treeList_Errors.EndUpdate();
                            this.treeList_Errors.FocusedNode = null;
                            this.isResponse = true;
                            if (this.treeList_Errors.Nodes.Count > 0)
                            {
                                this.treeList_Errors.FocusedNode = this.treeList_Errors.Nodes[0];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the marker for the focused error and moves the camera. Previous markers and custom
        /// display are removed first, so only one error is highlighted at a time. A jump point
        /// keeps the current view angles and changes only the position; without one, the camera
        /// jumps to the whole feature by OID and that feature is shown selected.
        /// </summary>
        private void treeList_Errors_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (isResponse)
            {
                if (this.sceneCtrl != null && this.simpleButton_Check.Tag is G3DLayer && this.scene != null)
                {
                    this.graph.RemoveAll();
                    this.sceneCtrl.StopCustomDisplay();
                    TreeListNode curNode = this.treeList_Errors.FocusedNode;
                    if (curNode != null)
                    {
                        if (curNode.Tag is TopoErrorInfo)
                        {
                            TopoErrorInfo err = curNode.Tag as TopoErrorInfo;
                            if (this.sceneCtrl != null && err != null && this.simpleButton_Check.Tag is G3DLayer && this.scene != null)
                            {
                                G3DLayer g3dLyr = this.simpleButton_Check.Tag as G3DLayer;
                                Dot3D jumpDot = GetJumpDotAndGraphy(g3dLyr.GetData() as RalteTec.GeoDataBase.SFeatureCls, err);
                                if (jumpDot != null)
                                {
                                    double x = 0, y = 0, z = 0, xAngle = 0, yAngle = 0, zAngle = 0;
                                    // The current viewing angles are read so that Jump moves the
                                    // camera without turning it.
                                    this.sceneCtrl.GetViewPos(ref x, ref y, ref z, ref xAngle, ref yAngle, ref zAngle);
                                    this.sceneCtrl.Jump(jumpDot.X, jumpDot.Y, jumpDot.Z, xAngle, yAngle, zAngle);
                                }
                                else
                                {
                                    uint layerIndex = (uint)g3dLyr.GetLayerRenderIndex();
                                    this.sceneCtrl.Jump2(this.scene, layerIndex, (uint)err.OID);
                                    this.sceneCtrl.StartCustomDisplay(this.scene, layerIndex, new uint[] { (uint)err.OID }, CustomDisplayType.Select);
                                }
                            }
                        }
                    }
                }
            }
        }

        // 设置活动窗口句柄 窗体关闭的时候激活此窗口
        IntPtr _pHandle = IntPtr.Zero;
        /// <summary>
        /// Stores the window that gets focus back in TopoCheckForm_FormClosed; IntPtr.Zero disables
        /// that step.
        /// </summary>
        public void SetParentHandle(IntPtr handle)
        {
            this._pHandle = handle;
        }

        /// <summary>
        /// Opens or re-activates the single shared form for the active scene view. When there is no
        /// app, no active scene view, no SceneControl or no scene, nothing is shown and the current
        /// instance, which may be null, is returned. A disposed instance is replaced by a new one.
        /// </summary>
        public static TopoCheckForm ShowCheckForm(RalteTec.PluginEngine.IApplication app)
        {
            if (app != null)
            {
                if (app.ActiveContentsView is RalteTec.PluginEngine.ISceneContentsView)
                {
                    SceneControl sceneCtrl = (app.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView).SceneControl;
                    if (sceneCtrl != null)
                    {
                        Scene scene = CommMethod.GetScene(sceneCtrl);
                        if (scene != null)
                        {

                            if (_CheckForm == null)
                                _CheckForm = new TopoCheckForm(app);
                            if (_CheckForm.IsDisposed)
                                _CheckForm = new TopoCheckForm(app);
                            _CheckForm.SetParentHandle(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());
                            // Applied to an instance that is reused, so a view switch since the
                            // last opening rebuilds the layer list.
                            _CheckForm.RefreshUI();
                            // Shown non-modal and owned by the main window; a form that is already
                            // visible is only brought to the front.
                            if (!_CheckForm.Visible)
                                _CheckForm.Show(new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
                            else
                                _CheckForm.Activate();
          
                        }
                    }
                }
            }
            return _CheckForm;
        }
        /// <summary>
        /// Closes the shared form if it is currently shown; a hidden or missing instance is left
        /// alone.
        /// </summary>
        public static void CloseForm()
        {
            if (_CheckForm != null)
            {
                if (_CheckForm.Visible)
                    _CheckForm.Close();
            }
        }
    }
}
