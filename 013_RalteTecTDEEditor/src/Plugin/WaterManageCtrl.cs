/*
 * Lists the water render elements of the active 3D scene in a tree and lets the user add, remove,
 * rename, show or hide them, and edit their position, size and scale. InitInfo reads the scene's
 * water elements into root tree nodes, and each node's Tag holds its WaterElement. Focusing a node
 * loads that element into the spin editors. Editing a spin value writes it back to the element and
 * can push a Modify update to the scene control. The node's position among the root nodes doubles
 * as the element's index in the scene's water list, so tree order must match scene order. The
 * isInit flag silences the handlers while code itself fills controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.TDEEditor.Plugin.Properties;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 水体特效管理控件
    /// </summary>
    public class WaterManageCtrl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// True while code fills the tree or editors, so FocusedNodeChanged, CellValueChanged,
        /// CheckedChanged and the spin-edit handlers do not push those programmatic values back to
        /// the scene.
        /// </summary>
        private bool isInit = false;
        /// <summary>
        /// Host application; it is read only in InitInfo, to reach the active contents view.
        /// </summary>
        private IApplication app;
        /// <summary>
        /// Scene control of the active view; it stays null when that view is not an
        /// ISceneContentsView, and Add then returns early.
        /// </summary>
        private RalteTec.Scene3D.SceneControl ctrl=null;
        /// <summary>
        /// Scene taken from ctrl through CommMethod.GetScene; while it is null the tree stays
        /// empty.
        /// </summary>
        private RalteTec.Scene3D.Scene scene=null;
        /// <summary>
        /// The order here matters: InitializeComponent must create imageCollection1 and treeList1
        /// before images are appended and InitInfo fills the tree.
        /// </summary>
        public WaterManageCtrl(IApplication hk)
        {   
            this.InitializeComponent();
            this.app = hk;
            // The hidden icon is added before the visible one, the same order as the convention
            // used for node image indices throughout: 0 means hidden and 1 means visible.
            this.imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_NodeUnVisible_16);
            this.imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_NodeVisible_16);
            this.InitInfo();
            // The handler is wired after InitInfo with a 1000 ms interval; each tick only stops
            // the timer, so once started it stays Enabled for about one second.
            this.timerEditable.Tick += new EventHandler(timerEditable_Tick);
            this.timerEditable.Interval = 1000;
        }

        /// <summary>
        /// Mirrors the immediate-refresh check box and starts true, so InitInfo shows the box
        /// checked.
        /// </summary>
        private bool isUpdate = true;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread.
        /// </summary>
        private Timer timerEditable = new Timer();

        /// <summary>
        /// 析构函数
        /// </summary>
        public void OnDestroy()
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitInfo()
        {
            // Suppresses FocusedNodeChanged while nodes are appended, so partly built nodes are
            // not loaded into the editors.
            this.isInit = true;
            if (this.app.ActiveContentsView != null && this.app.ActiveContentsView is ISceneContentsView)
            {
                this.ctrl = (this.app.ActiveContentsView as ISceneContentsView).SceneControl;
                if (this.ctrl != null)
                {
                    this.scene = CommMethod.GetScene(this.ctrl);
                    if (this.scene != null)
                    {
                        // Elements are read by index i and appended in the same order, so node i
                        // matches scene water index i; later handlers rely on this through
                        // Nodes.IndexOf.
                        int num = this.scene.GetRenderElementNum((short)RenderElementType.Water);
                        for (int i = 0; i < num; i++)
                        {
                            Render3DElement e = this.scene.GetRenderElement((short)RenderElementType.Water, i);
                            
                            WaterElement waterElement = e as WaterElement;
                            if (waterElement != null)
                            {
                                // An unnamed element gets the resource text plus its 1-based
                                // position: for i = 2 the suffix is 3. The name is written onto
                                // the element itself, not only into the node.
                                if (string.IsNullOrEmpty(waterElement.Name))
                                {
                                    waterElement.Name = Resources.String_WaterElement + (i + 1);
                                }
                                // A parent of -1 makes a root node, keeping every element at the
                                // top level where Nodes.IndexOf finds it.
                                TreeListNode node = this.treeList1.AppendNode(new object[] { waterElement.Name }, -1, waterElement);
                                object onOff=waterElement.GetProperty("visible");
                                // A missing "visible" property (null) counts as visible; otherwise
                                // the stored bool decides the icon.
                                bool visible = onOff != null ? (bool)onOff : true;
                                node.ImageIndex = visible ? 1 : 0;
                                node.SelectImageIndex = visible ? 1 : 0;
                            }
                        }
                    }
                }
            }
            // Set while isInit is still true, so CheckedChanged only updates the Apply button and
            // does not trigger a refresh.
            this.checkEdit_RefreshNow.Checked = this.isUpdate;
            this.isInit = false;
            // Focus is cleared first and set again after isInit is false. FocusedNodeChanged
            // therefore fires for the first node and loads its values. With no nodes, the null
            // focus hides the property panel.
            this.treeList1.FocusedNode = null;
            if (this.treeList1.Nodes.Count > 0)
            {
                this.treeList1.FocusedNode = this.treeList1.Nodes[0];
            }
        }

        /// <summary>
        /// 更新水体特效信息
        /// </summary>
        /// <param name="waterElement"></param>
        private void UpdateWaterElementInfo(WaterElement waterElement)
        {
            // Without this guard, setting spinEdit_PosX would fire its handler, which would
            // rebuild Position from the new X and the old Y and Z still shown, writing a mixed
            // value back.
            this.isInit = true;
            if (waterElement != null)
            {
                this.spinEdit_PosX.EditValue = waterElement.Position.X;
                this.spinEdit_PosY.EditValue = waterElement.Position.Y;
                this.spinEdit_PosZ.EditValue = waterElement.Position.Z;
                double width = 0;
                double height = 0;
                // GetSize returns width and height through the ref arguments.
                waterElement.GetSize(ref width, ref height);
                this.spinEdit_SizeWidth.EditValue = width;
                this.spinEdit_SizeHeight.EditValue = height;

                this.spinEdit_ScaleWidth.EditValue = waterElement.Scale.X;
                this.spinEdit_ScaleHeight.EditValue = waterElement.Scale.Y;
            }
            this.isInit = false;
        }

        private void timerEditable_Tick(object sender, EventArgs e)
        {
            // Stopping inside the tick makes the timer fire only once per Start.
            this.timerEditable.Stop();
        }

        /// <summary>
        /// Remove is enabled whenever any node is focused, even during init. A focused node whose
        /// Tag is not a WaterElement changes neither the panel nor the editors.
        /// </summary>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            this.barButtonItem_Remove.Enabled = e.Node != null;
            if (!this.isInit)
            {
                if (e.Node != null)
                {
                    WaterElement waterElement = e.Node.Tag as WaterElement;
                    if (waterElement != null)
                    {
                        this.splitContainerControl1.Panel2.Visible = true;
                        this.UpdateWaterElementInfo(waterElement);
                        return;
                    }
                }
                else
                {
                    this.splitContainerControl1.Panel2.Visible = false;
                }
            }
        }

        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            // Turns in-place editing off on every press, so a plain click never opens the name
            // editor; only Rename or adding an element turns it on.
            this.treeList1.OptionsBehavior.Editable = false;
        }

        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            // Starts the one-second timer after a mouse-up, but only when it is idle and editing
            // is off.
            if (!this.timerEditable.Enabled && !this.treeList1.OptionsBehavior.Editable)
            {
                this.timerEditable.Start();
            }
            // On right-click, the node under the cursor gets focus first so that Remove and Rename
            // act on it. Add is offered only over empty space, while Remove and Rename are offered
            // only over a node.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                TreeListNode node = this.treeList1.CalcHitInfo(e.Location).Node;
                if (node != null && this.treeList1.FocusedNode != node)
                {
                    this.treeList1.FocusedNode = node;
                }
                this.barButtonItem_PopAdd.Visibility = node != null ? DevExpress.XtraBars.BarItemVisibility.Never : DevExpress.XtraBars.BarItemVisibility.Always;
                this.barButtonItem_PopRemove.Visibility = node != null ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                this.barButtonItem_Rename.Visibility = node != null ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                this.popupMenu1.ShowPopup(this.treeList1.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// Moves the camera to the element's position, keeping the heading and tilt read from
        /// GetViewPos.
        /// </summary>
        private void treeList1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeListHitInfo info = this.treeList1.CalcHitInfo(e.Location);
            if (info != null && info.Node != null)
            {
                TreeListNode node = info.Node;
                WaterElement waterElement = node.Tag as WaterElement;
                if (waterElement != null)
                {
                    RalteTec.GeoObjects.Geometry.Dot3D position = waterElement.Position;
                    double curX = 0;
                    double curY = 0;
                    double curZ = 0;
                    double curHead = 0;
                    double curTilt = 0;
                    this.ctrl.GetViewPos(ref curX, ref curY, ref curZ, ref curHead, ref curTilt);
                    this.ctrl.Jump(position.X, position.Y, position.Z, curHead, curTilt, 0);
                }
            }
        }

        private void treeList1_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // A non-empty edit becomes the element's name. A null or empty edit puts the element's
            // current name back into the cell, so a name cannot be blanked.
            if (!this.isInit)
            {
                if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    WaterElement waterElement = e.Node.Tag as WaterElement;
                    waterElement.Name = e.Value.ToString();
                }
                else
                {
                    WaterElement waterElement = e.Node.Tag as WaterElement;
                    e.Node[0] = waterElement.Name;
                }
            }
        }

        private void treeList1_SelectImageClick(object sender, DevExpress.XtraTreeList.NodeClickEventArgs e)
        {
            // Toggling happens only when neither Ctrl nor Shift is held.
            Keys mod = Control.ModifierKeys;
            if ((mod & Keys.Control) == 0 && (mod & Keys.Shift) == 0)
            {
                TreeListNode node = e.Node;
                if (node != null)
                {
                    WaterElement waterElement = node.Tag as WaterElement;
                    if (waterElement != null)
                    {
                        // The node's root-level index is passed to UpdateScene as the scene's
                        // water index.
                        int index = this.treeList1.Nodes.IndexOf(node);
                        // The current icon decides the action: 0 shows the element and 1 hides it.
                        // Setting "visible" as well keeps the state that InitInfo reads the next
                        // time.
                        if (node.ImageIndex == 0)
                        {
                            e.Node.ImageIndex = 1;
                            e.Node.SelectImageIndex = 1;
                            waterElement.SetProperty("visible", true);
                            this.ctrl.UpdateScene(this.scene, (short)RenderElementType.Water, index, LayerOperType.Show);
                        }
                        else if (node.ImageIndex == 1)
                        {
                            e.Node.ImageIndex = 0;
                            e.Node.SelectImageIndex = 0;
                            waterElement.SetProperty("visible", false);
                            this.ctrl.UpdateScene(this.scene, (short)RenderElementType.Water, index, LayerOperType.Hide);
                        }
                    }
                }
            }
        }

        private void checkEdit_RefreshNow_CheckedChanged(object sender, EventArgs e)
        {
            // Apply is usable only while immediate refresh is off. Switching immediate refresh
            // back on calls the Apply handler once, so edits made meanwhile are rendered.
            this.simpleButton_Apply.Enabled = !this.checkEdit_RefreshNow.Checked;
            if (!this.isInit)
            {
                this.isUpdate = this.checkEdit_RefreshNow.Checked;
                if (this.isUpdate)
                {
                    this.simpleButton_Apply_Click(null, null);
                }
            }
        }

        private void simpleButton_Apply_Click(object sender, EventArgs e)
        {
            // Refreshes the whole scene and does nothing without both ctrl and scene; it is also
            // called with null arguments from CheckedChanged.
            if (this.ctrl != null && this.scene != null)
            {
                this.ctrl.Refresh(this.scene);
            }
        }

        /// <summary>
        /// Shared by the toolbar Add and the popup Add. It activates an AddParticleTool, and the
        /// element is created only when the tool reports a picked position.
        /// </summary>
        private void barButtonItem_Add_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.ctrl == null || this.scene == null)
            {
                return;
            }
            AddParticleTool tool = new AddParticleTool(this.ctrl);
            tool.ParticlePositionSelectedEvent += new ParticlePositionSelectedEventHandler(tool_ParticlePositionSelectedEvent);
            this.ctrl.SetActiveTool(tool);
            tool.Start();
        }

        void tool_ParticlePositionSelectedEvent(object sender, ParticlePositionEventArgs e)
        {
            // The new element gets the picked position and a default size of 1000 by 1000.
            WaterElement waterElement=new WaterElement();
            waterElement.Position=e.Position;
            waterElement.SetSize(1000, 1000);
            // The count is taken before adding: with 2 existing elements the new name ends in 3,
            // and index 2 is the new node's place at the end of the tree.
            int oldCount = this.scene.GetRenderElementNum((short)RenderElementType.Water);
            waterElement.Name = Resources.String_WaterElement + (oldCount + 1);
            // The node is appended and focus cleared under isInit. Focus is then set after isInit
            // is false, so FocusedNodeChanged loads the new element into the editors.
            this.isInit = true;
            TreeListNode node = this.treeList1.AppendNode(new object[] { waterElement.Name }, -1, waterElement);
            node.ImageIndex = 1;
            node.SelectImageIndex = 1;
            this.treeList1.FocusedNode = null;
            this.isInit = false;
            this.treeList1.FocusedNode = node;
            this.scene.AddRenderElement(waterElement);
            this.ctrl.UpdateScene(this.scene, (short)RenderElementType.Water, oldCount, LayerOperType.Add);
            // Editing is turned on and the editor opened, so the user can type a name straight
            // away.
            this.treeList1.Focus();
            this.treeList1.OptionsBehavior.Editable = true;
            this.treeList1.ShowEditor();
        }

        /// <summary>
        /// Shared by the toolbar Remove and the popup Remove. The focused node must also be
        /// selected.
        /// </summary>
        private void barButtonItem_Remove_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeListNode node = this.treeList1.FocusedNode;
            if (node != null && node.Selected)
            {
                WaterElement waterElement = node.Tag as WaterElement;
                if (waterElement != null)
                {
                    // The index is read before the node is removed, and that same index is then
                    // used to remove the scene element and notify the control.
                    int index = this.treeList1.Nodes.IndexOf(node);
                    this.treeList1.Nodes.Remove(node);
                    this.scene.RemoveRenderElement((short)RenderElementType.Water, index);
                    this.ctrl.UpdateScene(this.scene, (short)RenderElementType.Water,index, LayerOperType.Remove);
                }
            }
        }

        /// <summary>
        /// Opens the in-place name editor on the focused, selected node; the next MouseDown turns
        /// editing off again.
        /// </summary>
        private void barButtonItem_Rename_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeListNode node=this.treeList1.FocusedNode;
            if(node!=null&&node.Selected)
            {
                this.treeList1.OptionsBehavior.Editable = true;
                this.treeList1.ShowEditor();
            }
        }

        /// <summary>
        /// Shared by the PosX, PosY and PosZ editors. All three values are read, so changing one
        /// axis keeps the other two.
        /// </summary>
        private void spinEdit_PosX_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.isInit)
            {
                TreeListNode node = this.treeList1.FocusedNode;
                if (node != null && node.Selected)
                {
                    WaterElement waterElement = node.Tag as WaterElement;
                    if (waterElement != null)
                    {
                        waterElement.Position = new RalteTec.GeoObjects.Geometry.Dot3D(Convert.ToDouble(this.spinEdit_PosX.EditValue), Convert.ToDouble(this.spinEdit_PosY.EditValue), Convert.ToDouble(this.spinEdit_PosZ.EditValue));
                        // The scene is updated at once only when immediate refresh is checked and
                        // the node shows the visible icon. Otherwise the value stays on the
                        // element until Apply refreshes the scene.
                        if (this.checkEdit_RefreshNow.Checked && node.ImageIndex == 1)
                        {
                            int index = this.treeList1.Nodes.IndexOf(node);
                            this.ctrl.UpdateScene(this.scene, (short)RenderElementType.Water, index, LayerOperType.Modify);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the width and height editors, which are passed together to SetSize.
        /// </summary>
        private void spinEdit_SizeWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.isInit)
            {
                TreeListNode node = this.treeList1.FocusedNode;
                if (node != null && node.Selected)
                {
                    WaterElement waterElement = node.Tag as WaterElement;
                    if (waterElement != null)
                    {
                        waterElement.SetSize(Convert.ToDouble(this.spinEdit_SizeWidth.EditValue), Convert.ToDouble(this.spinEdit_SizeHeight.EditValue));
                        if (this.checkEdit_RefreshNow.Checked && node.ImageIndex == 1)
                        {
                            int index = this.treeList1.Nodes.IndexOf(node);
                            this.ctrl.UpdateScene(this.scene, (short)RenderElementType.Water, index, LayerOperType.Modify);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the two scale editors. Scale is a 2D Dot built from width and height.
        /// </summary>
        private void spinEdit_ScaleWidth_EditValueChanged(object sender, EventArgs e)
        {
            if (!this.isInit)
            {
                TreeListNode node = this.treeList1.FocusedNode;
                if (node != null && node.Selected)
                {
                    WaterElement waterElement = node.Tag as WaterElement;
                    if (waterElement != null)
                    {
                        waterElement.Scale=new Dot(Convert.ToDouble(this.spinEdit_ScaleWidth.EditValue), Convert.ToDouble(this.spinEdit_ScaleHeight.EditValue));
                        if (this.checkEdit_RefreshNow.Checked && node.ImageIndex == 1)
                        {
                            int index = this.treeList1.Nodes.IndexOf(node);
                            this.ctrl.UpdateScene(this.scene, (short)RenderElementType.Water, index, LayerOperType.Modify);
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also covers imageCollection1, barManager1 and popupMenu1, which
            // were created with that container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout from the resx resources: the tree above three editor groups, the
        /// toolbar, the popup menu and the Apply panel. Several editors share one EditValueChanged
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaterManageCtrl));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.groupControl_Scale = new DevExpress.XtraEditors.GroupControl();
            this.spinEdit_ScaleHeight = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_ScaleWidth = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Size = new DevExpress.XtraEditors.GroupControl();
            this.spinEdit_SizeHeight = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_SizeWidth = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Position = new DevExpress.XtraEditors.GroupControl();
            this.spinEdit_PosZ = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_PosY = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_PosX = new DevExpress.XtraEditors.SpinEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItem_Add = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Remove = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem_PopAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_PopRemove = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Rename = new DevExpress.XtraBars.BarButtonItem();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Apply = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_RefreshNow = new DevExpress.XtraEditors.CheckEdit();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Scale)).BeginInit();
            this.groupControl_Scale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ScaleHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ScaleWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Size)).BeginInit();
            this.groupControl_Size.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SizeHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SizeWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Position)).BeginInit();
            this.groupControl_Position.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RefreshNow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList1);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl_Scale);
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl_Size);
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl_Position);
            this.splitContainerControl1.SplitterPosition = 189;
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsMenu.EnableColumnMenu = false;
            this.treeList1.OptionsMenu.EnableFooterMenu = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowHorzLines = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowRoot = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.SelectImageList = this.imageCollection1;
            this.treeList1.SelectImageClick += new DevExpress.XtraTreeList.NodeClickEventHandler(this.treeList1_SelectImageClick);
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            this.treeList1.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList1_CellValueChanged);
            this.treeList1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseDoubleClick);
            this.treeList1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseDown);
            this.treeList1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseUp);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "WaterName";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // groupControl_Scale
            // 
            resources.ApplyResources(this.groupControl_Scale, "groupControl_Scale");
            this.groupControl_Scale.Controls.Add(this.spinEdit_ScaleHeight);
            this.groupControl_Scale.Controls.Add(this.spinEdit_ScaleWidth);
            this.groupControl_Scale.Controls.Add(this.labelControl7);
            this.groupControl_Scale.Controls.Add(this.labelControl6);
            this.groupControl_Scale.Name = "groupControl_Scale";
            // 
            // spinEdit_ScaleHeight
            // 
            resources.ApplyResources(this.spinEdit_ScaleHeight, "spinEdit_ScaleHeight");
            this.spinEdit_ScaleHeight.Name = "spinEdit_ScaleHeight";
            this.spinEdit_ScaleHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_ScaleHeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_ScaleHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_ScaleHeight.Properties.MaxValue = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.spinEdit_ScaleHeight.EditValueChanged += new System.EventHandler(this.spinEdit_ScaleWidth_EditValueChanged);
            // 
            // spinEdit_ScaleWidth
            // 
            resources.ApplyResources(this.spinEdit_ScaleWidth, "spinEdit_ScaleWidth");
            this.spinEdit_ScaleWidth.Name = "spinEdit_ScaleWidth";
            this.spinEdit_ScaleWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_ScaleWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_ScaleWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_ScaleWidth.Properties.MaxValue = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.spinEdit_ScaleWidth.EditValueChanged += new System.EventHandler(this.spinEdit_ScaleWidth_EditValueChanged);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // groupControl_Size
            // 
            resources.ApplyResources(this.groupControl_Size, "groupControl_Size");
            this.groupControl_Size.Controls.Add(this.spinEdit_SizeHeight);
            this.groupControl_Size.Controls.Add(this.labelControl5);
            this.groupControl_Size.Controls.Add(this.spinEdit_SizeWidth);
            this.groupControl_Size.Controls.Add(this.labelControl4);
            this.groupControl_Size.Name = "groupControl_Size";
            // 
            // spinEdit_SizeHeight
            // 
            resources.ApplyResources(this.spinEdit_SizeHeight, "spinEdit_SizeHeight");
            this.spinEdit_SizeHeight.Name = "spinEdit_SizeHeight";
            this.spinEdit_SizeHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_SizeHeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_SizeHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_SizeHeight.Properties.MaxValue = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.spinEdit_SizeHeight.EditValueChanged += new System.EventHandler(this.spinEdit_SizeWidth_EditValueChanged);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // spinEdit_SizeWidth
            // 
            resources.ApplyResources(this.spinEdit_SizeWidth, "spinEdit_SizeWidth");
            this.spinEdit_SizeWidth.Name = "spinEdit_SizeWidth";
            this.spinEdit_SizeWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_SizeWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_SizeWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_SizeWidth.Properties.MaxValue = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.spinEdit_SizeWidth.EditValueChanged += new System.EventHandler(this.spinEdit_SizeWidth_EditValueChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // groupControl_Position
            // 
            resources.ApplyResources(this.groupControl_Position, "groupControl_Position");
            this.groupControl_Position.Controls.Add(this.spinEdit_PosZ);
            this.groupControl_Position.Controls.Add(this.labelControl3);
            this.groupControl_Position.Controls.Add(this.spinEdit_PosY);
            this.groupControl_Position.Controls.Add(this.labelControl2);
            this.groupControl_Position.Controls.Add(this.spinEdit_PosX);
            this.groupControl_Position.Controls.Add(this.labelControl1);
            this.groupControl_Position.Name = "groupControl_Position";
            // 
            // spinEdit_PosZ
            // 
            resources.ApplyResources(this.spinEdit_PosZ, "spinEdit_PosZ");
            this.spinEdit_PosZ.Name = "spinEdit_PosZ";
            this.spinEdit_PosZ.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_PosZ.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_PosZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_PosZ.EditValueChanged += new System.EventHandler(this.spinEdit_PosX_EditValueChanged);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // spinEdit_PosY
            // 
            resources.ApplyResources(this.spinEdit_PosY, "spinEdit_PosY");
            this.spinEdit_PosY.Name = "spinEdit_PosY";
            this.spinEdit_PosY.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_PosY.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_PosY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_PosY.EditValueChanged += new System.EventHandler(this.spinEdit_PosX_EditValueChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // spinEdit_PosX
            // 
            resources.ApplyResources(this.spinEdit_PosX, "spinEdit_PosX");
            this.spinEdit_PosX.MenuManager = this.barManager1;
            this.spinEdit_PosX.Name = "spinEdit_PosX";
            this.spinEdit_PosX.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_PosX.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_PosX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_PosX.EditValueChanged += new System.EventHandler(this.spinEdit_PosX_EditValueChanged);
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowItemAnimatedHighlighting = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_Add,
            this.barButtonItem_Remove,
            this.barButtonItem_PopAdd,
            this.barButtonItem_PopRemove,
            this.barButtonItem_Rename});
            this.barManager1.MaxItemId = 5;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Add),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Remove)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // barButtonItem_Add
            // 
            resources.ApplyResources(this.barButtonItem_Add, "barButtonItem_Add");
            this.barButtonItem_Add.Glyph = global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_AddWaterEffects_16;
            this.barButtonItem_Add.Id = 0;
            this.barButtonItem_Add.Name = "barButtonItem_Add";
            this.barButtonItem_Add.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Add_ItemClick);
            // 
            // barButtonItem_Remove
            // 
            resources.ApplyResources(this.barButtonItem_Remove, "barButtonItem_Remove");
            this.barButtonItem_Remove.Enabled = false;
            this.barButtonItem_Remove.Glyph = global::RalteTec.TDEEditor.Plugin.Properties.Resources.Png_RemoveWaterEffects_16;
            this.barButtonItem_Remove.Id = 1;
            this.barButtonItem_Remove.Name = "barButtonItem_Remove";
            this.barButtonItem_Remove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Remove_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barButtonItem_PopAdd
            // 
            resources.ApplyResources(this.barButtonItem_PopAdd, "barButtonItem_PopAdd");
            this.barButtonItem_PopAdd.Id = 2;
            this.barButtonItem_PopAdd.Name = "barButtonItem_PopAdd";
            this.barButtonItem_PopAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Add_ItemClick);
            // 
            // barButtonItem_PopRemove
            // 
            resources.ApplyResources(this.barButtonItem_PopRemove, "barButtonItem_PopRemove");
            this.barButtonItem_PopRemove.Id = 3;
            this.barButtonItem_PopRemove.Name = "barButtonItem_PopRemove";
            this.barButtonItem_PopRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Remove_ItemClick);
            // 
            // barButtonItem_Rename
            // 
            resources.ApplyResources(this.barButtonItem_Rename, "barButtonItem_Rename");
            this.barButtonItem_Rename.Id = 4;
            this.barButtonItem_Rename.Name = "barButtonItem_Rename";
            this.barButtonItem_Rename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Rename_ItemClick);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Apply);
            this.panelControl1.Controls.Add(this.checkEdit_RefreshNow);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // simpleButton_Apply
            // 
            resources.ApplyResources(this.simpleButton_Apply, "simpleButton_Apply");
            this.simpleButton_Apply.Name = "simpleButton_Apply";
            this.simpleButton_Apply.Click += new System.EventHandler(this.simpleButton_Apply_Click);
            // 
            // checkEdit_RefreshNow
            // 
            resources.ApplyResources(this.checkEdit_RefreshNow, "checkEdit_RefreshNow");
            this.checkEdit_RefreshNow.Name = "checkEdit_RefreshNow";
            this.checkEdit_RefreshNow.Properties.AutoWidth = true;
            this.checkEdit_RefreshNow.Properties.Caption = resources.GetString("checkEdit_RefreshNow.Properties.Caption");
            this.checkEdit_RefreshNow.CheckedChanged += new System.EventHandler(this.checkEdit_RefreshNow_CheckedChanged);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_PopRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Rename)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // WaterManageCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "WaterManageCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Scale)).EndInit();
            this.groupControl_Scale.ResumeLayout(false);
            this.groupControl_Scale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ScaleHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_ScaleWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Size)).EndInit();
            this.groupControl_Size.ResumeLayout(false);
            this.groupControl_Size.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SizeHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SizeWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Position)).EndInit();
            this.groupControl_Position.ResumeLayout(false);
            this.groupControl_Position.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_PosX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RefreshNow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container owning the non-visual components; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Apply;
        /// <summary>
        /// Its Checked state is read directly by the spin-edit handlers, not through isUpdate.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_RefreshNow;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        /// <summary>
        /// Root nodes hold the water elements in scene order, and each Tag is its WaterElement.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Add;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remove;
        /// <summary>
        /// Shown on right-click with the Add, Remove and Rename items.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopAdd;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_PopRemove;
        private DevExpress.XtraEditors.GroupControl groupControl_Position;
        private DevExpress.XtraEditors.GroupControl groupControl_Scale;
        private DevExpress.XtraEditors.GroupControl groupControl_Size;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PosX;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinEdit_ScaleHeight;
        private DevExpress.XtraEditors.SpinEdit spinEdit_ScaleWidth;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit spinEdit_SizeHeight;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SpinEdit spinEdit_SizeWidth;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PosZ;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit spinEdit_PosY;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        /// <summary>
        /// Select images used as the visibility icons on the tree nodes.
        /// </summary>
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Rename;
    }
}
