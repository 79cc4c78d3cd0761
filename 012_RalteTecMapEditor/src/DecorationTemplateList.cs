/*
 * Shows the decorations of a MapDecoration as a tree and lets the user pick, create and delete
 * them. Init walks the collection, and AppendNode adds one node per decoration, recursing into
 * compound ones, while recording each node by name in hashNode. The Selected setter and the delete
 * handler later look nodes up through that name map. A right click opens the node menu (Delete) or
 * the empty-area menu (New), and a double click reports the hit node's decoration through
 * DecorationSelected. Deletion first filters the selection through GetDeletableDecorations, so
 * decorations that kept ones still reference survive.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;
using DevExpress.XtraTreeList.Nodes;
using RalteTec.PluginEngine;
using RalteTec.WorkSpaceEngine;
using RalteTec.UI.Controls;
using RalteTec.PlugUtility;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// The tree shows a single read-only column holding each decoration's name, and multi-select is
    /// on, so one Delete can act on several nodes.
    /// </summary>
    internal class DecorationTemplateList : DevExpress.XtraEditors.XtraUserControl
    {
        // 1 成员定义，类的对象定义
        #region 成员定义
        private bool isOnlyOneLevel = true;
        //梳妆注记列表
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Shown by treeList_MouseClick when the right click hits empty space; it holds only the
        /// New button.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu_OnEmpty;
        /// <summary>
        /// Shown when the right click hits a node; it holds only the Delete button.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu popupMenu_OnNode;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_New;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Delete;

        /// <summary>
        /// hashNode：用于存储treeList节点
        /// </summary>
        private System.Collections.Hashtable hashNode = new Hashtable();

        /// <summary>
        /// Set by Init. The Selected setter, GetDeletableDecorations and both menu handlers read it
        /// without a null check, so Init must run before any of them.
        /// </summary>
        private MapDecoration mapDecoration;
        //梳妆注记
        private Decoration currentDecoration;
        //
        private bool isChanged;
        #endregion
        public DecorationTemplateList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 释放使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns the bar manager and both popup menus, so disposing it releases
                // them as well.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DecorationTemplateList));
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem_New = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Delete = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu_OnEmpty = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu_OnNode = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu_OnEmpty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu_OnNode)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            resources.ApplyResources(this.treeList, "treeList");
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList.Name = "treeList";
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList.OptionsSelection.InvertSelection = true;
            this.treeList.OptionsSelection.MultiSelect = true;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.TreeLevelWidth = 12;
            this.treeList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseClick);
            this.treeList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseDoubleClick);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "treeListColumn1";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_New,
            this.barButtonItem_Delete});
            this.barManager.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            // 
            // barButtonItem_New
            // 
            resources.ApplyResources(this.barButtonItem_New, "barButtonItem_New");
            this.barButtonItem_New.Id = 0;
            this.barButtonItem_New.Name = "barButtonItem_New";
            this.barButtonItem_New.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_New_ItemClick);
            // 
            // barButtonItem_Delete
            // 
            resources.ApplyResources(this.barButtonItem_Delete, "barButtonItem_Delete");
            this.barButtonItem_Delete.Id = 1;
            this.barButtonItem_Delete.Name = "barButtonItem_Delete";
            this.barButtonItem_Delete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_Delete_ItemClick);
            // 
            // popupMenu_OnEmpty
            // 
            this.popupMenu_OnEmpty.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_New)});
            this.popupMenu_OnEmpty.Manager = this.barManager;
            this.popupMenu_OnEmpty.Name = "popupMenu_OnEmpty";
            // 
            // popupMenu_OnNode
            // 
            this.popupMenu_OnNode.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Delete)});
            this.popupMenu_OnNode.Manager = this.barManager;
            this.popupMenu_OnNode.Name = "popupMenu_OnNode";
            // 
            // DecorationTemplateList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DecorationTemplateList";
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu_OnEmpty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu_OnNode)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 设置控件关联的包含控件窗口
        /// <param name="control">控件关联的包含控件窗口</param>
        /// </summary>
        public Control Control
        {
            get
            {
                // The control serves as its own host window.
                return this;
            }
        }

        /// <summary>
        /// 根据图形整饰文件绘制注记列表
        /// <param name="mapDecoration">要检查的图形整饰文件，类MapDecoration</param>
        /// </summary>
        public bool Init(MapDecoration mapDecoration)
        {
            this.mapDecoration = mapDecoration;//对应所有的注记
            // Old nodes and the name map are cleared so that a second Init rebuilds the tree
            // instead of adding to it.
            treeList.ClearNodes();
            //把一个控件的所有子项都清除
            isOnlyOneLevel = true;
            hashNode.Clear();
            int num = this.mapDecoration.Num;
            for (int i = 0; i < num; i++)
            {
                // Top-level decorations get no parent. AppendNode recurses into compound ones, so
                // the nodes it adds below them can still clear isOnlyOneLevel.
                AppendNode(null, this.mapDecoration.Get(i));//遍历显示，第一层没有父节点
            }
            // ShowRoot stays off only when no node was added under a parent. For example, three
            // plain decorations leave it off, while one compound with members turns it on.
            if (isOnlyOneLevel)
            {
                treeList.OptionsView.ShowRoot = false;//设置treeview控件是否要显示根节点
            }
            else
            {
                treeList.OptionsView.ShowRoot = true;
            }
            // A freshly loaded list counts as unchanged; only the New and Delete handlers set the
            // flag again.
            isChanged = false;
            return true;
        }

        /// <summary>
        /// 返回列表当前选中注记的名称
        /// </summary>
        public string Selected
        {
            get
            {
                // Returns an empty string rather than null when nothing has been double-clicked,
                // created or set.
                if (currentDecoration != null)
                {
                    return currentDecoration.Name;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                // A name unknown to mapDecoration is ignored, and the current decoration is kept.
                Decoration decoration = mapDecoration.Get(value);
                if (decoration == null)
                {
                    return;
                }
                // The name must also have a node in hashNode; only when both checks pass does it
                // become the current decoration.
                if (hashNode.Contains(value))
                {
                    //梳妆注记
                    currentDecoration = decoration;
                    DevExpress.XtraTreeList.Nodes.TreeListNode selectNode = hashNode[value] as DevExpress.XtraTreeList.Nodes.TreeListNode;
                    if (selectNode != null)
                    {
                        //treeList.Selection：treeList控件当前选中的注记节点
                        treeList.Selection.Clear();//：清除树节点
                        // The old multi-selection is dropped before the node is focused.
                        treeList.FocusedNode = selectNode;//：选中树节点
                    }
                }
            }
        }

        /// <summary>
        /// 标记列表是否被修改过
        /// </summary>
        public bool Changed
        {

            get
            {
                // Set by the New and Delete handlers and reset by Init; selecting a decoration
                // does not change it.
                return isChanged;
            }
        }

        /// <summary>
        /// 双击树形节点想要触发的事件，调用者处理该事件.
        /// </summary>
        public event DecorationEventHandle DecorationSelected;
        /// <summary>
        /// 右键快捷菜单删除树形节点想要激发的事件，调用者处理该事件.
        /// </summary>
        public event DecorationEventHandle DecorationDeleting;
        /// <summary>
        /// 删除注记后希望激发的事件，调用者处理该事件
        /// </summary>
        public event DecorationEventHandle DecorationDeleted;
        /// <summary>
        /// 新建注记后希望激发的事件，调用者处理该事件
        /// </summary>
        public event DecorationEventHandle DecorationAppended;
        #region 3 成员函数事件句柄等
        //使treeList有层次（层数）
        //重画父节点、节点
        private DevExpress.XtraTreeList.Nodes.TreeListNode AppendNode(DevExpress.XtraTreeList.Nodes.TreeListNode parent,Decoration decoration)
        {
            // A null decoration adds nothing and returns null, so null entries in the collection
            // are skipped.
            if (decoration == null)
            {
                return null;
            }
            if (parent != null)
            {
                // Any node with a parent means the tree has more than one level.
                isOnlyOneLevel = false;
            }
            //产生层次结构：节点信息
            DevExpress.XtraTreeList.Nodes.TreeListNode node = treeList.AppendNode(new object[]{decoration.Name}, parent, decoration);
            // The node carries the name as its cell text and the decoration as its Tag, which the
            // double-click and delete code read back. hashNode is keyed by name, so a later
            // decoration with the same name replaces the earlier entry.
            hashNode[decoration.Name] = node;//树节点的id
            // This is an exact type match, so only DecorationCompound itself is expanded and types
            // derived from it are not.
            if(decoration.GetType() == typeof(DecorationCompound))
            {
                //注记组合=树中的某个父节点
                //DecorationCompound对应树中的父节点的值
                DecorationCompound decorationCompound = decoration as DecorationCompound;
                int nNum = decorationCompound.Num;
                //继续扩展父节点下面的孩子节点
                for (int j = 0; j < nNum; j++)
                {
                    // Each member is added under this node, and members that are compounds expand
                    // further.
                    AppendNode(node, decorationCompound.Get(j));
                }
            }
            return node;
        }
        #endregion
        #region 事件响应函数，双击、右键
        /// <summary>
        /// 树形菜单控件中按鼠标右键激发的事件
        /// <param name="sender">引发事件的对象</param>
        /// <param name="e">对鼠标对象的描述</param>
        /// </summary>
        private void treeList_MouseClick(object sender, MouseEventArgs e)
        {
            // Only right clicks open a menu; other clicks are left to the tree itself.
            if (e.Button == MouseButtons.Right)
            {
                DevExpress.XtraTreeList.TreeListHitInfo hitInfo = treeList.CalcHitInfo(e.Location);
                if (hitInfo != null)
                {
                    //右键单击
                    if (hitInfo.Node != null)
                    {
                        //鼠标右键单击一个树节点，已被选中
                        if (!treeList.Selection.Contains(hitInfo.Node))
                        {
                            // Right-clicking a node outside the current selection starts a new
                            // selection. Right-clicking inside it keeps the multi-selection for
                            // Delete.
                            treeList.Selection.Clear();
                        }
                        // The focused node is what the delete handler later reports as the current
                        // decoration.
                        treeList.FocusedNode = hitInfo.Node;
                        //选中树节点-》右键节点弹出菜单
                        popupMenu_OnNode.ShowPopup(treeList.PointToScreen(e.Location));
                    }
                    else
                    {
                        //选中空树节点
                        popupMenu_OnEmpty.ShowPopup(treeList.PointToScreen(e.Location));
                    }
                }
            }
        }
        /// <summary>
        /// 树形列表的节点双击事件，触发注记选中的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DevExpress.XtraTreeList.TreeListHitInfo hitInfo = treeList.CalcHitInfo(e.Location);
                if (hitInfo != null)
                {
                    if (hitInfo.Node != null)
                    {
                        //当前双击树节点对象为注记
                        currentDecoration = hitInfo.Node.Tag as Decoration;
                        // currentDecoration is null if the node's Tag is not a Decoration, and the
                        // event then carries null.
                        if (DecorationSelected!=null)
                        {
                            DecorationSelected(this, currentDecoration);
                        }
                    }
                    
                }
            }
        }
        #endregion
        #region 右键菜单的删除菜单项
        /// <summary>
        /// Splits the nodes in treeList.Nodes into selected names, which may be deleted, and
        /// unselected names, which stay. It then repeatedly moves any selected name that a kept
        /// decoration references into the kept list. Example: A and B are selected and C is not,
        /// C's left name is A, and A's right name is B. The first pass moves A, the second moves B,
        /// the third moves nothing, and an empty list is returned.
        /// </summary>
        private List<string> GetDeletableDecorations()
        {
            List<string> deletableNames = new List<string>();
            List<string> undeletableNames = new List<string>();
            List<string> deleteDecorations = new List<string>();
            // 分“可删除的” “不可删除的” 来分类,,从而得到所有的TreeList节点
            // 可删除的数组
            TreeListNodes nodes = treeList.Nodes;
            // Nodes whose Tag is not a Decoration go into neither list.
            int count = nodes.Count;
            int i = 0;
            for (i = 0; i < count; ++i)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = nodes[i];
                Decoration deco = node.Tag as Decoration;
                if (deco != null)
                {
                    if (node.Selected)
                    {
                        deletableNames.Add(deco.Name);//保存注记的名称
                    }
                    else
                    {
                        undeletableNames.Add(deco.Name);//保存树节点注记
                    }
                }
            }

            // 
            double x;
            double y;
            string leftname;
            string topname;
            string rightname;
            string bellowname;
            double rotation;
            double offset;
            string viewfieldname;
            string align;
            string downlayerfieldname;
            string downlayeralign;
            double viewmaxvalue;
            double viewminvalue;
            byte placedPos;
            bool bHasMemberDel;
            // The loop runs to a fixed point: each pass scans every kept name and stops after a
            // pass that moves nothing. It ends because each move shrinks deletableNames.
            while (true)
            {
                //处理不可删除树节点的循环
                bHasMemberDel = false;
                // The count is taken at the start of each pass, so names added to undeletableNames
                // during a pass are scanned in the next one.
                count = undeletableNames.Count;
                for (i = 0; i < count; ++i)
                {
                    // 初始化列表
                    deleteDecorations.Clear();
                    
                    
                    // Only a positive return is used; otherwise this kept decoration contributes
                    // no references. Its left, right, view-field and down-layer names are
                    // collected without duplicates.
                    if (mapDecoration.GetLocation(undeletableNames[i],out x, out y, out leftname, out topname, 
                        out rightname, out bellowname, out rotation, out offset,out viewfieldname, 
                        out align, out downlayerfieldname,out downlayeralign, out viewmaxvalue, 
                        out viewminvalue, out placedPos) > 0)
                    {
                        // 添加到列表
                        if (!deleteDecorations.Contains(leftname))
                        {
                            deleteDecorations.Add(leftname);//import
                        }
                        if (!deleteDecorations.Contains(rightname))
                        {
                            deleteDecorations.Add(rightname);
                        }
                        if (!deleteDecorations.Contains(viewfieldname))
                        {
                            deleteDecorations.Add(viewfieldname);
                        }
                        if (!deleteDecorations.Contains(downlayerfieldname))
                        {
                            deleteDecorations.Add(downlayerfieldname);
                        }

                        // 在undeletableNames中查找列表项子项，并将其从deletableNames中移至
                        // undeletableNames中
                        int deleteCount = deleteDecorations.Count;
                        // A referenced name that was going to be deleted is kept instead, and the
                        // flag forces another pass.
                        for (int j = 0; j < deleteCount; ++j)
                        {
                            string key = deleteDecorations[j];//注记的名称
                            if (deletableNames.Contains(key))
                            {
                                // 添加至不可删除列表
                                undeletableNames.Add(key);
                                deletableNames.Remove(key);
                                bHasMemberDel = true;//出现一个注记无法删除
                            }
                        }
                    }
                }
                // 注记元素间相互引用造成不可删除
                if (!bHasMemberDel)
                {
                    break;
                }
            }
            // The remaining names keep their tree order, minus those moved out.
            return deletableNames;
        }
        /// <summary>
        /// 新建注记的菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItem_New_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The count taken before the dialog is compared afterwards to tell whether a
            // decoration was added.
            int nolddecnum = mapDecoration.Num;
            using (DecorationNew decorationnew = new DecorationNew(mapDecoration))
            if (decorationnew.ShowDialog() == DialogResult.OK)
            {
                if (mapDecoration.Num != nolddecnum)
                {
                    // The new decoration is taken to be the last one in the collection; no tree
                    // node is appended here.
                    Decoration tempdecoration = mapDecoration.Get(mapDecoration.Num - 1);
                    currentDecoration = tempdecoration;
                    if (DecorationAppended != null)
                    {
                        DecorationAppended(this, tempdecoration);
                    }
                    // The flag is set only when the count actually changed, so cancelling or
                    // closing the dialog without adding anything leaves Changed as it was.
                    isChanged = true;
                }
            }
        }
        /// <summary>
        /// 右键弹出菜单-删除项
        /// <param name="sender">引发该事件的对象</param>
        /// <param name="e">对该事件描述的信息</param>
        /// </summary>
        private void barButtonItem_Delete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<string> deletableNames = GetDeletableDecorations();
            int num = deletableNames.Count;
            // Taken before anything is removed, for use in the summary message.
            int nSelCount = treeList.Selection.Count;
            for (int i = 0; i < num; ++i)
            {
                string key = deletableNames[i];
                if (DecorationDeleting != null)
                {
                    // Raised before Remove, so handlers can still fetch the decoration from
                    // mapDecoration.
                    DecorationDeleting(this, mapDecoration.Get(key));
                }
                mapDecoration.Remove(key);
                // The node is found through hashNode by name, and then its map entry is dropped.
                treeList.DeleteNode(hashNode[key] as DevExpress.XtraTreeList.Nodes.TreeListNode);
                hashNode.Remove(key);
                isChanged = true;
            }
            // No name is deletable when every selected decoration is referenced by a kept one.
            if (num == 0)
            {
                XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_HasDependsDelError);
            }
            else if (num > 0)
            {
                // After deletion the focused node, if there is one, becomes current and is
                // reported; otherwise null is reported.
                if (treeList.FocusedNode != null)
                {
                    currentDecoration = treeList.FocusedNode.Tag as Decoration;
                    if (DecorationDeleted != null)
                    {
                        DecorationDeleted(this, currentDecoration);
                    }
                }
                else
                {
                    currentDecoration = null;
                    if (DecorationDeleted != null)
                    {
                        DecorationDeleted(this, null);
                    }
                }
                // Some selected decorations were kept. For example, with 3 selected and 2 deleted,
                // the message receives 2 and 1.
                if (num != nSelCount)
                {
                    XMessageBox.Information(string.Format(RalteTec.MapEditor.Plugin.Properties.Resources.String_DelAndUnDel, num, nSelCount - num));
                }
            }
        }
        #endregion
    }
}
