/*
 * Keeps a tree of the particle elements in layer 0 of the active 3D scene in step with that scene,
 * and lets the user add, remove, rename, hide and edit them. Each root node holds a
 * ParticleElement. A user-template element also gets one child per ParticleEffect, and each of
 * those has an emitter child and an affector child tagged with the same effect. Focusing a node
 * shows one of five editor panels, created on first use, in the second split panel; every panel
 * reports edits through one shared handler, which pushes the element back to the scene when live
 * refresh is on. Scene updates pass the root node's position in the tree as the element's index in
 * layer 0, so root order must match that layer, and the isInit flag silences the focus and cell
 * handlers while code builds nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoMap;

using Properties = RalteTec.TDEEditor.Plugin.Properties;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 功能：粒子管理窗体
    /// </summary>
    public partial class ParticleManageCtrl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Host application; only its active contents view is read, once, when the tree is built.
        /// </summary>
        private IApplication app;
        /// <summary>
        /// Scene control of the active view. It stays null when the active view is not a scene
        /// view. Every scene update, camera jump and refresh goes through it.
        /// </summary>
        private RalteTec.Scene3D.SceneControl ctrl;
        /// <summary>
        /// Scene taken from ctrl through CommMethod.GetScene; its layer 0 holds the elements shown
        /// as tree roots.
        /// </summary>
        private RalteTec.Scene3D.Scene scene;

        /// <summary>
        /// The five editor panels are each created the first time they are needed and docked to
        /// fill the second split panel. After that they are only shown or hidden, so at most one is
        /// visible at a time.
        /// </summary>
        private DefaultParticleInfoCtrl dfaultInfoCtrl;
        private ParticleSystemCtrl parSysCtrl;
        private ParticleInfoCtrl parInfoCtrl;
        private EmitterCtrl emitterCtrl;
        private AffectorCtrl effectorCtrl;

        /// <summary>
        /// Set while code appends nodes or resets focus. While it is set, FocusedNodeChanged opens
        /// no panel, CellValueChanged writes no names, and the refresh check box does not store its
        /// value or refresh.
        /// </summary>
        private bool isInit;

        /// <summary>
        /// Menu item that started the current add-particle tool; the position callback compares it
        /// against each add button to pick the template.
        /// </summary>
        private BarItem item;

        /// <summary>
        /// Live-refresh setting, on by default. It is copied into the check box at build time and
        /// afterwards changed only by user clicks on that box.
        /// </summary>
        private bool isUpdate = true;

        private System.Windows.Forms.Timer timerEditable = new System.Windows.Forms.Timer();

        public ParticleManageCtrl(IApplication hk)
        {
            // InitializeComponent must run first, because it creates the image collection and tree
            // that the next lines use.
            InitializeComponent();
            app = hk;
            // Node image indices 0 and 1 stand for hidden and visible, and 2, 3 and 4 are used for
            // emitter, affector and effect nodes. The order of these additions must stay aligned
            // with those indices.
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_NodeUnVisible_16);
            imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_NodeVisible_16);
            imageCollection1.AddImage(Properties.Resources.Png_Particle_Emitter_16);
            imageCollection1.AddImage(Properties.Resources.Png_Particle_Affector_16);
            imageCollection1.AddImage(Properties.Resources.Png_Particle_Rain_16);
            // Needs app to be set already, because it reads the active view from it.
            InitInfo();

            timerEditable.Tick += new EventHandler(timerEditable_Tick);
            timerEditable.Interval = 1000;
        }
        
        /// <summary>
        /// 释放资源
        /// </summary>
        public void OnDestroy()
        {
            
        }

        #region 初始化标识
        /// <summary>
        /// 粒子系统初始化标识
        /// </summary>
        private void InitInfo()
        {
            // Raised first so that appending nodes and setting the check box trigger no panel
            // switching, renaming or refresh.
            isInit = true;
            // Only a scene view gives a control. In any other case the tree stays empty, ctrl and
            // scene stay null, and the add and apply handlers return without doing anything.
            if (app.ActiveContentsView != null && app.ActiveContentsView is ISceneContentsView)
            {
                ctrl = (app.ActiveContentsView as ISceneContentsView).SceneControl;
                if (ctrl != null)
                {
                    scene = CommMethod.GetScene(ctrl);
                    if (scene != null)
                    {
                        // Only layer 0 is scanned. Elements that are not ParticleElement get no
                        // node.
                        int num = scene.GetRenderElementNum(0);
                        for (int i = 0; i < num; i++)
                        {
                            Render3DElement render3DEle = scene.GetRenderElement(0, i);
                            ParticleElement particleEle = render3DEle as ParticleElement;
                            if (particleEle != null)
                            {
                                // An empty name is replaced by the localized default before the
                                // node is made. This keeps captions non-blank and gives
                                // CellValueChanged a name to restore.
                                if (string.IsNullOrEmpty(particleEle.Name))
                                {
                                    particleEle.Name = Properties.Resources.String_NewParticleElement;
                                }
                                
                                // Parent -1 makes a top-level node. Its Tag keeps the element, and
                                // the other handlers cast Tag back to ParticleElement.
                                TreeListNode node = treeList1.AppendNode(new object[] { particleEle.Name }, -1, particleEle);
                                // A missing "visible" property counts as visible. For example,
                                // null gives flag true and image 1.
                                object visibleObj = particleEle.GetProperty("visible");
                                bool flag = visibleObj != null ? (bool)visibleObj : true;

                                // The image index doubles as the visibility state.
                                // SelectImageClick and the panel change handler test for exactly 0
                                // and 1.
                                node.ImageIndex = flag ? 1 : 0;
                                node.SelectImageIndex = flag ? 1 : 0;

                                // 是否为用户自定义粒子系统
                                if (particleEle.TemplateType == DefParticleType.User)
                                {
                                    // Only user-template elements get effect children.
                                    // Default-template elements stay single root nodes, which
                                    // FocusedNodeChanged maps to DefaultParticleInfoCtrl.
                                    int effectSum = particleEle.GetParticleEffectNum();
                                    for (int j = 0; j < effectSum; j++)
                                    {
                                        ParticleEffect particleEffect = particleEle.GetParticleEffect(j);
                                        if (particleEffect != null)
                                        {
                                            if (string.IsNullOrEmpty(particleEffect.Name))
                                            {
                                                // Effects without a name get the same default text
                                                // as elements here, while new effects created later
                                                // are named String_Effect.
                                                particleEffect.Name = Properties.Resources.String_NewParticleElement;
                                            }
                                            // Effect node under the root, tagged with its
                                            // ParticleEffect and drawn with image 4.
                                            TreeListNode node2 = treeList1.AppendNode(new object[] { particleEffect.Name }, node, particleEffect);
                                            node2.ImageIndex = 4;
                                            node2.SelectImageIndex = 4;

                                            // 添加发射器
                                            TreeListNode node_2 = treeList1.AppendNode(new object[] { Properties.Resources.String_Emitter }, node2, particleEffect);
                                            // The emitter and affector nodes carry the same
                                            // ParticleEffect as Tag. FocusedNodeChanged can tell
                                            // them apart only by caption, so these captions must
                                            // stay equal to the resource strings.
                                            node_2.ImageIndex = 2;
                                            node_2.SelectImageIndex = 2;

                                            // 添加影响器
                                            TreeListNode node_3 = treeList1.AppendNode(new object[] { Properties.Resources.String_Affector }, node2, particleEffect);
                                            node_3.ImageIndex = 3;
                                            node_3.SelectImageIndex = 3;
                                        }
                                    }
                                    // Expands the element's whole subtree so effects, emitters and
                                    // affectors are visible at once.
                                    node.ExpandAll();
                                }
                            }
                        }
                    }
                }
            }

            // isInit is still set here. CheckedChanged therefore only sets the Apply button's
            // Enabled state and starts no refresh.
            checkEdit_RefreshNow.Checked = isUpdate;

            // isInit is cleared before focus is set, so the assignment below is handled normally.
            isInit = false;
            // Clearing focus first makes the next assignment a real change. FocusedNodeChanged
            // then opens the panel for the first root, even if that node already had focus while
            // handling was suppressed.
            treeList1.FocusedNode = null;
            // With an empty tree, focus stays null and no panel is shown.
            if (treeList1.Nodes.Count > 0)
            {
                treeList1.FocusedNode = treeList1.Nodes[0];
            }
        }

        /// <summary>
        /// 转化缺省粒子系统类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private string ConvertDefParticleTypeToString(DefParticleType type)
        {
            // Any value without a case, such as User, returns an empty string. The result names
            // new elements; for example, a user Rain element becomes String_NewParticleElement +
            // "(" + String_Rain + ")".
            string typeStr = "";
            switch (type)
            {
                case DefParticleType.FireWorks:
                    typeStr = Properties.Resources.String_FireWorks;
                    break;

                case DefParticleType.Fountain:
                    typeStr = Properties.Resources.String_Fountain;
                    break;

                case DefParticleType.Rain:
                    typeStr = Properties.Resources.String_Rain;
                    break;

                case DefParticleType.Smog:
                    typeStr = Properties.Resources.String_Smog;
                    break;

                case DefParticleType.Snow:
                    typeStr = Properties.Resources.String_Snow;
                    break;
            }
            return typeStr;
        }
        #endregion

        /// <summary>
        /// Handler shared by every editor panel. It climbs from the focused node to its root: level
        /// 0 is the root itself, level 1 its parent, level 2 its grandparent.
        /// </summary>
        private void parInfoCtrl_ParticleChangedEvent()
        {
            TreeListNode cparentNode = null;
            if (treeList1.FocusedNode != null)
            {
                if (treeList1.FocusedNode.Level == 0)
                {
                    cparentNode = treeList1.FocusedNode;
                }
                else if (treeList1.FocusedNode.Level == 1)
                {
                    cparentNode = treeList1.FocusedNode.ParentNode;
                }
                else if(treeList1.FocusedNode.Level == 2)
                {
                    cparentNode = treeList1.FocusedNode.ParentNode.ParentNode;
                }

                // The root's position among top-level nodes serves as the element index in layer
                // 0.
                int index = treeList1.Nodes.IndexOf(cparentNode);
                // Pushes the change only when live refresh is checked and the root shows image 1
                // (visible). Otherwise nothing is sent here, and the Apply button's full refresh
                // has to be used.
                if (checkEdit_RefreshNow.Checked && cparentNode.ImageIndex == 1)
                {
                    // INSERT_ALL re-sends the whole element, so edits to any effect, emitter or
                    // affector take effect together.
                    ctrl.UpdateScene(scene, 0, index, LayerOperType.INSERT_ALL);
                }
            }
        }

        private void timerEditable_Tick(object sender, EventArgs e)
        {
            timerEditable.Stop();
        }

        #region 事件
        /// <summary>
        /// 树节点选择改变响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // The toolbar remove button is enabled only for a focused root. This runs even during
            // isInit, so the button always matches the focus.
            barButtonItem_RemoveParticle.Enabled = e.Node != null && e.Node.Level == 0;
            // 显示设置信息页
            if (!isInit)
            {
                // A null node falls to the else branch below, which hides every panel.
                if (e.Node != null)
                {
                    if (e.Node.Level == 0)
                    {
                        ParticleElement particleEle = e.Node.Tag as ParticleElement;
                        if (particleEle != null)
                        {
                            // Elements from a user template get the full system editor.
                            // Default-template elements get the simpler default-info panel.
                            if (particleEle.TemplateType == DefParticleType.User)
                            {
                                if (dfaultInfoCtrl != null && dfaultInfoCtrl.Visible)
                                {
                                    dfaultInfoCtrl.Visible = false;
                                }
                                if (parInfoCtrl != null && parInfoCtrl.Visible)
                                {
                                    parInfoCtrl.Visible = false;
                                }

                                if (emitterCtrl != null && emitterCtrl.Visible)
                                {
                                    emitterCtrl.Visible = false;
                                }

                                if (effectorCtrl != null && effectorCtrl.Visible)
                                {
                                    effectorCtrl.Visible = false;
                                }

                                // The panel subscribes to ParticleChangedEvent only when it is
                                // created. Showing it again later adds no second handler.
                                if (parSysCtrl == null)
                                {
                                    parSysCtrl = new ParticleSystemCtrl();
                                    parSysCtrl.ParticleChangedEvent += new ParticleChangedEventHandler(parInfoCtrl_ParticleChangedEvent);
                                    parSysCtrl.Dock = DockStyle.Fill;
                                    splitContainerControl1.Panel2.Controls.Add(parSysCtrl);
                                }
                                else
                                {
                                    parSysCtrl.Visible = true;
                                }
                                // The panel is rebound to the focused element on every focus
                                // change, including when it was already visible.
                                parSysCtrl.ParticleElement = particleEle;
                            }
                            else
                            {
                                if (parSysCtrl != null && parSysCtrl.Visible)
                                {
                                    parSysCtrl.Visible = false;
                                }
                                if (parInfoCtrl != null && parInfoCtrl.Visible)
                                {
                                    parInfoCtrl.Visible = false;
                                }

                                if (emitterCtrl != null && emitterCtrl.Visible)
                                {
                                    emitterCtrl.Visible = false;
                                }

                                if (effectorCtrl != null && effectorCtrl.Visible)
                                {
                                    effectorCtrl.Visible = false;
                                }

                                if (dfaultInfoCtrl == null)
                                {
                                    dfaultInfoCtrl = new DefaultParticleInfoCtrl();
                                    dfaultInfoCtrl.ParticleChangedEvent += new ParticleChangedEventHandler(parInfoCtrl_ParticleChangedEvent);
                                    dfaultInfoCtrl.Dock = DockStyle.Fill;
                                    splitContainerControl1.Panel2.Controls.Add(dfaultInfoCtrl);
                                }
                                else
                                {
                                    dfaultInfoCtrl.Visible = true;
                                }
                                // Same pattern as above: hide the other panels, create or show
                                // this one, then bind it to the element.
                                dfaultInfoCtrl.ParticleElement = particleEle;
                            }
                        }
                    }
                    else if (e.Node.Level == 1)
                    {
                        // Level-1 nodes are effects and open ParticleInfoCtrl for that effect.
                        ParticleEffect particleEffect = e.Node.Tag as ParticleEffect;
                        if (particleEffect != null)
                        {
                            if (dfaultInfoCtrl != null && dfaultInfoCtrl.Visible)
                            {
                                dfaultInfoCtrl.Visible = false;
                            }
                            if (parSysCtrl != null && parSysCtrl.Visible)
                            {
                                parSysCtrl.Visible = false;
                            }

                            if (emitterCtrl != null && emitterCtrl.Visible)
                            {
                                emitterCtrl.Visible = false;
                            }

                            if (effectorCtrl != null && effectorCtrl.Visible)
                            {
                                effectorCtrl.Visible = false;
                            }

                            if (parInfoCtrl == null)
                            {
                                parInfoCtrl = new ParticleInfoCtrl();
                                parInfoCtrl.ParticleChangedEvent += new ParticleChangedEventHandler(parInfoCtrl_ParticleChangedEvent);
                                parInfoCtrl.Dock = DockStyle.Fill;
                                splitContainerControl1.Panel2.Controls.Add(parInfoCtrl);
                            }
                            else
                            {
                                parInfoCtrl.Visible = true;
                            }
                            parInfoCtrl.ParticleEffect = particleEffect;
                        }
                    }
                    else if (e.Node.Level == 2)
                    {
                        ParticleEffect particleEffect = e.Node.Tag as ParticleEffect;
                        if (particleEffect != null)
                        {
                            // Both level-2 children share one effect Tag, so the caption decides
                            // between the emitter and affector panels. A caption matching neither
                            // string leaves the panels as they were.
                            if (e.Node[0].ToString() == Properties.Resources.String_Emitter)
                            {
                                if (dfaultInfoCtrl != null && dfaultInfoCtrl.Visible)
                                {
                                    dfaultInfoCtrl.Visible = false;
                                }
                                if (parSysCtrl != null && parSysCtrl.Visible)
                                {
                                    parSysCtrl.Visible = false;
                                }
                                if (parInfoCtrl != null && parInfoCtrl.Visible)
                                {
                                    parInfoCtrl.Visible = false;
                                }


                                if (effectorCtrl != null && effectorCtrl.Visible)
                                {
                                    effectorCtrl.Visible = false;
                                }

                                if (emitterCtrl == null)
                                {
                                    emitterCtrl = new EmitterCtrl();
                                    emitterCtrl.ParticleChangedEvent += new ParticleChangedEventHandler(parInfoCtrl_ParticleChangedEvent);
                                    emitterCtrl.Dock = DockStyle.Fill;
                                    splitContainerControl1.Panel2.Controls.Add(emitterCtrl);
                                }
                                else
                                {
                                    emitterCtrl.Visible = true;
                                }
                                // The emitter panel is bound to the parent effect, because that is
                                // what this node's Tag holds.
                                emitterCtrl.ParticleEffect = particleEffect;
                            }
                            else if (e.Node[0].ToString() == Properties.Resources.String_Affector)
                            {
                                if (dfaultInfoCtrl != null && dfaultInfoCtrl.Visible)
                                {
                                    dfaultInfoCtrl.Visible = false;
                                }
                                if (parSysCtrl != null && parSysCtrl.Visible)
                                {
                                    parSysCtrl.Visible = false;
                                }
                                if (parInfoCtrl != null && parInfoCtrl.Visible)
                                {
                                    parInfoCtrl.Visible = false;
                                }

                                if (emitterCtrl != null && emitterCtrl.Visible)
                                {
                                    emitterCtrl.Visible = false;
                                }

                                if (effectorCtrl == null)
                                {
                                    effectorCtrl = new AffectorCtrl();
                                    effectorCtrl.ParticleChangedEvent += new ParticleChangedEventHandler(parInfoCtrl_ParticleChangedEvent);
                                    effectorCtrl.Dock = DockStyle.Fill;
                                    splitContainerControl1.Panel2.Controls.Add(effectorCtrl);
                                }
                                else
                                {
                                    effectorCtrl.Visible = true;
                                }
                                // The affector panel is likewise bound to the shared effect taken
                                // from the Tag.
                                effectorCtrl.ParticleEffect = particleEffect;
                            }
                        }
                    }
                   
                }
                else
                {
                    // 取消所有控件
                    if (dfaultInfoCtrl != null && dfaultInfoCtrl.Visible)
                    {
                        // No node has focus, for example after the focused root was removed, so
                        // every panel that exists is hidden.
                        dfaultInfoCtrl.Visible = false;
                    }
                    if (parSysCtrl != null && parSysCtrl.Visible)
                    {
                        parSysCtrl.Visible = false;
                    }
                    if (parInfoCtrl != null && parInfoCtrl.Visible)
                    {
                        parInfoCtrl.Visible = false;
                    }

                    if (emitterCtrl != null && emitterCtrl.Visible)
                    {
                        emitterCtrl.Visible = false;
                    }

                    if (effectorCtrl != null && effectorCtrl.Visible)
                    {
                        effectorCtrl.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 鼠标按下响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_MouseDown(object sender, MouseEventArgs e)
        {
            // 控制树节点编辑
            treeList1.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// 鼠标弹起响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_MouseUp(object sender, MouseEventArgs e)
        {
            if (!timerEditable.Enabled && !treeList1.OptionsBehavior.Editable)
            {
                timerEditable.Start();
            }

            // Only the right button opens the context menu. The node under the pointer is focused
            // first, because every menu action reads FocusedNode.
            if (e.Button == MouseButtons.Right)
            {
                TreeListNode node = treeList1.CalcHitInfo(e.Location).Node;
                if (node != null)
                {
                    if (treeList1.FocusedNode != node)
                    {
                        treeList1.FocusedNode = node;
                    }
                }

                // Add-particle shows only on empty space, remove-particle and add-effect only on
                // roots, and remove-effect only on effects. Rename shows only on roots and
                // effects, so a right-click on an emitter or affector node leaves every item
                // hidden.
                barSubItem_PopAddParticle.Visibility = (node != null) ? BarItemVisibility.Never : BarItemVisibility.Always;

                barButtonItem_PopRemoveParticle.Visibility = node != null && node.Level == 0 ? BarItemVisibility.Always : BarItemVisibility.Never;

                barButtonItem_PopAddEffect.Visibility = node != null && node.Level == 0 ? BarItemVisibility.Always : BarItemVisibility.Never;

                barButtonItem_PopRemoveEffect.Visibility = node != null && node.Level == 1 ? BarItemVisibility.Always : BarItemVisibility.Never;

                barButtonItem_ReName.Visibility = node != null && (node.Level == 0 || node.Level == 1) ? BarItemVisibility.Always : BarItemVisibility.Never;

                // 当选中默认粒子系统时，不允许添加效果
                if (node != null && node.Level == 0)
                {
                    // For a root that holds a default-template element, add-effect is hidden
                    // again, because effects exist only in user templates.
                    ParticleElement pPar = node.Tag as ParticleElement;
                    if (pPar.TemplateType != DefParticleType.User)
                    {
                        barButtonItem_PopAddEffect.Visibility = BarItemVisibility.Never;
                    }
                }

                // The click point is in tree coordinates and must be turned into screen
                // coordinates for the popup.
                popupMenu1.ShowPopup(treeList1.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// 树节点双击响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a double-click that lands on a node does anything.
            TreeListHitInfo hitInfo = treeList1.CalcHitInfo(e.Location);
            if (hitInfo != null && hitInfo.Node != null)
            {
                TreeListNode node = hitInfo.Node;
                if (node.Level == 0)
                {
                    ParticleElement particleEle = node.Tag as ParticleElement;
                    if (particleEle != null)
                    {
                        RalteTec.GeoObjects.Geometry.Dot3D pos = particleEle.Position;
                        double x1 = 0;
                        double y1 = 0;
                        double z1 = 0;
                        double heading1 = 0;
                        double tilt1 = 0;
                        double roll1 = 0;
                        // The current view is read only to keep its heading, tilt and roll. The
                        // camera then jumps to the particle's X, Y and Z with that same
                        // orientation.
                        ctrl.GetViewPos(ref x1, ref y1, ref z1, ref heading1, ref tilt1, ref roll1);
                        ctrl.Jump(pos.X, pos.Y, pos.Z, heading1, tilt1, roll1);
                    }
                }
            }
        }

        /// <summary>
        /// 节点名称改变响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Ignored while code builds nodes, so appending captions is not treated as a user
            // rename.
            if (!isInit)
            {
                // 进行名称修改
                if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    // 更改数据
                    if (e.Node.Level == 0)
                    {
                        ParticleElement particleEle = e.Node.Tag as ParticleElement;
                        // A non-empty edit on a root is written to the element's Name, and one on
                        // an effect to the effect's Name. Edits on level-2 nodes are not stored.
                        particleEle.Name = e.Value.ToString();
                    }
                    else if (e.Node.Level == 1)
                    {
                        ParticleEffect particleEffect = e.Node.Tag as ParticleEffect;
                        particleEffect.Name = e.Value.ToString();
                    }
                }
                else
                {
                    // 名称不能为空
                    if (e.Node.Level == 0)
                    {
                        // An empty edit is undone by copying the object's current name back into
                        // the cell, so names never become blank.
                        ParticleElement particleEle = e.Node.Tag as ParticleElement;
                        e.Node[0] = particleEle.Name;
                    }
                    else if (e.Node.Level == 1)
                    {
                        ParticleEffect particleEffect = e.Node.Tag as ParticleEffect;
                        e.Node[0] = particleEffect.Name;
                    }
                }
            }
        }

        /// <summary>
        /// 图像按钮点击响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_SelectImageClick(object sender, NodeClickEventArgs e)
        {
            // Clicks on the state image with Ctrl or Shift held are ignored.
            Keys modifiers = ModifierKeys;
            if ((modifiers & Keys.Control) == 0 && (modifiers & Keys.Shift) == 0)
            {
                TreeListNode node = e.Node;
                if (node != null && node.Level == 0)
                {
                    ParticleElement particleEle = node.Tag as ParticleElement;
                    if (particleEle != null)
                    {
                        // Root position, used as the element index in layer 0 for the scene
                        // update.
                        int index = treeList1.Nodes.IndexOf(node);
                        // Image 0 means hidden. The click turns it visible, sets the "visible"
                        // property and sends CHANGEPROP.
                        if (node.ImageIndex == 0)
                        {
                            e.Node.ImageIndex = 1;
                            e.Node.SelectImageIndex = 1;
                            particleEle.SetProperty("visible", true);
                            ctrl.UpdateScene(scene, 0, index, LayerOperType.CHANGEPROP);
                        }
                        else if (node.ImageIndex == 1)
                        {
                            // Image 1 means visible. The click hides it through the "visible"
                            // property and sends UNVISIBLE. Images other than 0 and 1 are left
                            // unchanged.
                            e.Node.ImageIndex = 0;
                            e.Node.SelectImageIndex = 0;
                            particleEle.SetProperty("visible", false);
                            ctrl.UpdateScene(scene, 0, index, LayerOperType.UNVISIBLE);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 是否实时更新选择改变响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEdit_RefreshNow_CheckedChanged(object sender, EventArgs e)
        {
            // Apply is enabled only when live refresh is off, because with live refresh on, edits
            // are pushed as they happen.
            simpleButton_Apply.Enabled = !checkEdit_RefreshNow.Checked;

            if (!isInit)
            {
                // Only changes made by the user reach isUpdate. The change made by InitInfo only
                // sets the button.
                isUpdate = checkEdit_RefreshNow.Checked;
                if (isUpdate)
                {
                    // Turning live refresh on applies everything at once, so edits made while it
                    // was off show up without pressing Apply.
                    simpleButton_Apply_Click(null, null);
                }
            }
        }

        /// <summary>
        /// 应用单击响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton_Apply_Click(object sender, EventArgs e)
        {
            // Does nothing when no scene view was active at build time.
            if (ctrl != null && scene != null)
            {
                ctrl.Refresh(scene);
            }
        }

        #endregion

        #region 工具栏
        /// <summary>
        /// 添加粒子菜单响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_AddParticleElement_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Without a scene there is nowhere to place a particle, so the click is ignored.
            if (ctrl == null || scene == null)
            {
                return;
            }
            // The tool lets the user pick a point in the scene. It reports the point through
            // ParticlePositionSelectedEvent, which leads to tool_ParticlePositionSelectedEvent.
            AddParticleTool tool = new AddParticleTool(ctrl);
            tool.ParticlePositionSelectedEvent += new ParticlePositionSelectedEventHandler(tool_ParticlePositionSelectedEvent);
            ctrl.SetActiveTool(tool);
            tool.Start();

            // Every add button shares this handler, so the clicked item is stored for the callback
            // to choose the template.
            item = e.Item;
        }

        /// <summary>
        /// 位置选择响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tool_ParticlePositionSelectedEvent(object sender, ParticlePositionEventArgs e)
        {
            ParticleElement particle = null;
            bool isUser = false;
            DefParticleType type = DefParticleType.User;
            // Toolbar and popup buttons map in pairs to the same choice. Plain buttons pick a
            // built-in particle, and the User buttons pick a user particle copied from that
            // template. Any other item, such as the hidden UserDef entries, keeps isUser false and
            // type User.
            if (item == barButtonItem_FireWorks || item == barButtonItem_PopFireWorks)
            {
                isUser = false;
                type = DefParticleType.FireWorks;
            }
            else if (item == barButtonItem_UserFireWorks || item == barButtonItem_PopUserFireWorks)
            {
                isUser = true;
                type = DefParticleType.FireWorks;
            }
            else if (item == barButtonItem_Smoke || item == barButtonItem_PopSmoke)
            {
                isUser = false;
                type = DefParticleType.Smog;
            }
            else if (item == barButtonItem_UserSmoke || item == barButtonItem_PopUserSmoke)
            {
                isUser = true;
                type = DefParticleType.Smog;
            }
            else if (item == barButtonItem_Rain || item == barButtonItem_PopRain)
            {
                isUser = false;
                type = DefParticleType.Rain;
            }
            else if (item == barButtonItem_UserRain || item == barButtonItem_PopUserRain)
            {
                isUser = true;
                type = DefParticleType.Rain;
            }
            else if (item == barButtonItem_Fountain || item == barButtonItem_PopFountain)
            {
                isUser = false;
                type = DefParticleType.Fountain;
            }
            else if (item == barButtonItem_UserFountain || item == barButtonItem_PopUserFountain)
            {
                isUser = true;
                type = DefParticleType.Fountain;
            }
            else if (item == barButtonItem_Snow || item == barButtonItem_PopSnow)
            {
                isUser = false;
                type = DefParticleType.Snow;
            }
            else if (item == barButtonItem_UserSnow || item == barButtonItem_PopUserSnow)
            {
                isUser = true;
                type = DefParticleType.Snow;
            }
          
            // User particles come from GetUserParticleFromTemplate and get effect children in the
            // tree. Default particles come from GetDefaultParticle and stay single nodes.
            if (isUser)
            {
                particle = ParticleElement.GetUserParticleFromTemplate(type);
            }
            else
            {
                particle = ParticleElement.GetDefaultParticle(type);
            }
            
            // If no particle is returned, nothing is added to the tree or the scene.
            if (particle != null)
            {
                // The element is placed at the point the tool reported.
                particle.Position = e.Position;
                // Suppresses the focus and cell handlers while the new nodes are built.
                isInit = true;

                // For example, a user Snow particle is named String_NewParticleElement + "(" +
                // String_Snow + ")", while a default Snow particle is named just String_Snow.
                particle.Name = isUser ? Properties.Resources.String_NewParticleElement + "(" + ConvertDefParticleTypeToString(type) + ")" : ConvertDefParticleTypeToString(type);
                // The new root is appended last, matching the element that AddRenderElement adds
                // below.
                TreeListNode node = treeList1.AppendNode(new object[] { particle.Name }, -1, particle);
                // New particles start out shown as visible.
                node.ImageIndex = 1;
                node.SelectImageIndex = 1;

                // 添加效果
                if (isUser)
                {
                    int effectSum = particle.GetParticleEffectNum();
                    for (int j = 0; j < effectSum; j++)
                    {
                        ParticleEffect particleEffect = particle.GetParticleEffect(j);
                        if (particleEffect != null)
                        {
                            // Unnamed effects of a new particle get String_Effect as their name.
                            if (string.IsNullOrEmpty(particleEffect.Name))
                            {
                                particleEffect.Name = Properties.Resources.String_Effect;
                            }
                            TreeListNode node2 = treeList1.AppendNode(new object[] { particleEffect.Name }, node, particleEffect);
                            node2.ImageIndex = 4;
                            node2.SelectImageIndex = 4;

                            // 添加发射器
                            TreeListNode node_2 = treeList1.AppendNode(new object[] { Properties.Resources.String_Emitter }, node2, particleEffect);
                            node_2.ImageIndex = 2;
                            node_2.SelectImageIndex = 2;

                            // 添加影响器
                            TreeListNode node_3 = treeList1.AppendNode(new object[] { Properties.Resources.String_Affector }, node2, particleEffect);
                            node_3.ImageIndex = 3;
                            node_3.SelectImageIndex = 3;
                        }
                    }
                    node.ExpandAll();
                }

                // Focus is cleared and isInit dropped before focusing the new root, so
                // FocusedNodeChanged really runs and opens its panel.
                treeList1.FocusedNode = null;
                isInit = false;
                treeList1.FocusedNode = node;

                // The code treats the new element as the last one in layer 0, so its index is the
                // count minus one. For example, with 3 elements after adding, it sends index 2.
                scene.AddRenderElement(particle);
                int sum = scene.GetRenderElementNum(0);
                ctrl.UpdateScene(scene, 0, sum - 1, LayerOperType.INSERT);

                // Turns on in-place editing and opens the editor, so the user can name the new
                // particle right away.
                treeList1.OptionsBehavior.Editable = true;
                treeList1.ShowEditor();
            }
        }

        /// <summary>
        /// 移除粒子菜单响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_RemoveParticle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TreeListNode node = treeList1.FocusedNode;
            // Only a focused, selected root can be removed. Effects are removed through their own
            // menu item.
            if (node != null && node.Selected && node.Level == 0)
            {
                // The index is read before the node is removed, and the same index then removes
                // the matching scene element.
                int index = treeList1.Nodes.IndexOf(node);
                treeList1.Nodes.Remove(node);
                scene.RemoveRenderElement(0, index);
                ctrl.UpdateScene(scene, 0, index, LayerOperType.DELETE);
            }
        }

        /// <summary>
        /// 添加效果菜单响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_PopAddEffect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Effects can only be added under a focused, selected root. The popup shows this item
            // only for user-template roots.
            TreeListNode node = treeList1.FocusedNode;
            if (node != null && node.Selected && node.Level == 0)
            {
                ParticleElement particleEle = node.Tag as ParticleElement;
                if (particleEle != null)
                {
                    // If AddParticleEffect returns null, the tree is left unchanged.
                    ParticleEffect peffect = particleEle.AddParticleEffect();
                    if (peffect != null)
                    {
                        peffect.Name = Properties.Resources.String_Effect.ToString();
                        // 添加默认发射器
                        peffect.AddParticleEmitter(EmitterType.Point);
                        // Each new effect also gets a point emitter. isInit silences the handlers
                        // while its three nodes are added.
                        isInit = true;
                        TreeListNode node2 = treeList1.AppendNode(new object[] { peffect.Name }, node, peffect);
                        node2.ImageIndex = 4;
                        node2.SelectImageIndex = 4;

                        // 添加发射器
                        TreeListNode node_2 = treeList1.AppendNode(new object[] { Properties.Resources.String_Emitter }, node2, peffect);
                        node_2.ImageIndex = 2;
                        node_2.SelectImageIndex = 2;

                        // 添加影响器
                        TreeListNode node_3 = treeList1.AppendNode(new object[] { Properties.Resources.String_Affector }, node2, peffect);
                        node_3.ImageIndex = 3;
                        node_3.SelectImageIndex = 3;
                        node2.ExpandAll();

                        // Focus is reset, isInit is cleared, and focus then moves to the new
                        // effect node, so its ParticleInfoCtrl opens.
                        treeList1.FocusedNode = null;
                        isInit = false;
                        treeList1.FocusedNode = node2;

                        // The parent element's root index is re-sent with INSERT_ALL so the scene
                        // picks up the added effect.
                        int index = treeList1.Nodes.IndexOf(node);
                        ctrl.UpdateScene(scene, 0, index, LayerOperType.INSERT_ALL);
                    }
                }
            }
        }

        /// <summary>
        /// 移除效果菜单响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_PopRemoveEffect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TreeListNode node = treeList1.FocusedNode;
            // Only a focused, selected effect node (level 1) can be removed. Its parent root holds
            // the element.
            if (node != null && node.Selected && node.Level == 1)
            {
                TreeListNode point = node.ParentNode;
                ParticleElement particleEle = point.Tag as ParticleElement;
                ParticleEffect particleEffect = node.Tag as ParticleEffect;
                if (particleEle != null && particleEffect != null)
                {
                    // The tree node is removed only when the element reports a count above zero.
                    // Otherwise the tree is left as it was.
                    if (particleEle.RemoveParticleEffect(particleEffect) > 0)
                    {
                        point.Nodes.Remove(node);
                        // The whole element is re-sent so the scene drops the removed effect.
                        int index = treeList1.Nodes.IndexOf(point);
                        ctrl.UpdateScene(scene, 0, index, LayerOperType.INSERT_ALL);
                    }
                }
            }
        }

        /// <summary>
        /// 重命名菜单单击响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_ReName_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeListNode node = treeList1.FocusedNode;
            if (node != null && node.Selected)
            {
                // Turns on in-place editing for the focused node. MouseDown turns it off again on
                // the next press.
                treeList1.OptionsBehavior.Editable = true;
                treeList1.ShowEditor();
            }
        }
        #endregion
    }
}
