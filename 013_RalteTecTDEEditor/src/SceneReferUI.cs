/*
 * Keeps 2D map views and 3D scene views in step. Each map view is a tree node whose second cell
 * picks a scene view from an image combo box, and each pick is stored in mapCtrl2SceneCtrl. Plugin
 * load and unload events add or remove nodes and combo items, and attach or detach handlers on the
 * map and scene controls. When a bound map control reports a new display scale, its display
 * rectangle is made square and pushed to the scene; when a bound scene jumps, the scene rectangle
 * is fitted to the map's view size and set on the map. bRefering stops each push from echoing
 * back, and OnDestroy detaches every handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.Scene3D;
using RalteTec.GeoObjects.Geometry;
using DevExpress.XtraTreeList.Nodes;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 场景联动界面
    /// </summary>
    internal partial class SceneReferUI : UserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SceneReferUI(IApplication app)
        {
            // InitializeComponent must run first, because treeList1 and respImgCombox, which
            // receive the image list below, are created there.
            InitializeComponent();

            // Index 0 is the map icon and index 1 the scene icon; AddMapControl and
            // AddSceneControl set image indexes by this order.
            imgList = new ImageList();
            imgList.ColorDepth = ColorDepth.Depth32Bit;
            imgList.ImageSize = new Size(16, 16);
            imgList.Images.Add(RalteTec.Desktop.Resources.Png_MapView_16);
            imgList.Images.Add(RalteTec.Desktop.Resources.Png_SceneView_16);
            this.treeList1.SelectImageList = imgList;
            respImgCombox.SmallImages = imgList;

            // app must be set before InitUI, which leaves the tree and combo empty when app is
            // null.
            this.app = app;

            //加地图窗口
            if (this.app != null)
            {
                // The text-change event is reached through the concrete PluginContainer type, so
                // it is hooked only when the cast succeeds; OnDestroy unhooks it the same way.
                PluginContainer pc = this.app.PluginContainer as PluginContainer;
                if (pc != null)
                {
                    pc.SetContentsViewTextEvent += new SetContentsViewTextHandler(pc_SetContentsViewTextEvent);
                }

                // These keep the list current after construction, while InitUI covers the views
                // already open.
                this.app.PluginContainer.PluginLoadedEvent += new PluginLoadedHandler(PluginContainer_PluginLoadedEvent);
                this.app.PluginContainer.PluginUnLoadedEvent += new PluginUnLoadedHandler(PluginContainer_PluginUnLoadedEvent);
            }

            //初始化树列表
            InitUI();
        }

        /// <summary>
        /// 记录地图窗口。
        /// </summary>
        private Dictionary<IMapContentsView, ISceneContentsView> mapCtrl2SceneCtrl = new Dictionary<IMapContentsView, ISceneContentsView>();

        /// <summary>
        /// 插件发生变化时的回掉，可以判断加载了哪个插件或者卸载了哪个插件！
        /// </summary>
        /// <param name="plugin">新加载的插件</param>
        void PluginContainer_PluginLoadedEvent(IPlugin plugin)
        {
            // A plugin implementing neither interface is ignored; one implementing both is handled
            // only as a map view, because that test comes first.
            if (plugin is IMapContentsView)
            {
                AddMapControl(plugin as IMapContentsView);
            }
            else if (plugin is ISceneContentsView)
            {
                AddSceneControl(plugin as ISceneContentsView);
            }
        }

        /// <summary>
        /// 插件变化时的回掉
        /// </summary>
        /// <param name="plugin"></param>
        void PluginContainer_PluginUnLoadedEvent(IPlugin plugin)
        {
            // BeginUpdate and EndUpdate wrap the removal so the tree is not repainted part way
            // through.
            treeList1.BeginUpdate();

            if (plugin is IMapContentsView)
            {
                RemoveMapControl(plugin as IMapContentsView);
            }
            else if (plugin is ISceneContentsView)
            {
                RemoveSceneControl(plugin as ISceneContentsView);
            }

            treeList1.EndUpdate();
        }

        /// <summary>
        /// 当地图的名字改变的时候，联动场景窗口的名字。
        /// </summary>
        /// <param name="contentsView">改变的当前地图的窗口</param>
        /// <param name="contentsViewText">当前地图窗口的名字</param>
        void pc_SetContentsViewTextEvent(IContentsView contentsView, string contentsViewText)
        {
            IMapContentsView imcv;

            //改变树列表中的节点名
            foreach (TreeListNode itNode in this.treeList1.Nodes)
            {
                // Nodes are matched by reference on Tag, and column 0 holds the displayed name.
                imcv = itNode.Tag as IMapContentsView;
                if (imcv == contentsView)
                {
                    itNode.SetValue(0, contentsViewText);
                }
            }

            //改变绑定框的文本
            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in this.respImgCombox.Items)
            {
                // Combo values are compared by reference, so the None item, whose value is -1,
                // never matches and keeps its text.
                if (item.Value == contentsView)
                {
                    item.Description = contentsViewText;
                }
            }
        }


        /// <summary>
        /// 地图比例尺改变的时候
        /// </summary>
        /// <param name="sender">MapControl</param>
        /// <param name="e"></param>
        private void ctrl_RefreshStateBarDisplayScale(object sender, RefreshDisplayScaleEventArgs e)
        {
            // bRefering is true while this control is itself setting a scene or map rectangle, so
            // a scale event caused by that update returns here instead of driving the scene again.
            if (bRefering)
                return;

            MapControl senderMapCtrl = sender as MapControl;
            if (senderMapCtrl != null)//地图控件改变了显示范围
            {
                foreach (KeyValuePair<IMapContentsView, ISceneContentsView> kv in this.mapCtrl2SceneCtrl)
                {
                    if (kv.Key == null)
                        continue;

                    MapControl itMapCtrl = kv.Key.MapControl;
                    // Controls are matched by window handle, so only the entry whose map control
                    // raised the event drives its bound scene.
                    if (itMapCtrl == null || itMapCtrl.Handle != senderMapCtrl.Handle)
                        continue;

                    Rect mapViewRect = itMapCtrl.DispRect;
                    if (mapViewRect == null)
                        continue;

                    ISceneContentsView iscv = kv.Value;
                    if (iscv == null)
                        continue;

                    SceneControl sc = iscv.SceneControl;
                    if (sc == null)
                        continue;

                    // The flag is set before SetViewRect so that any Jumped event the scene raises
                    // meanwhile returns early in SceneControl_Jumped.
                    bRefering = true;

                    // The shorter side is widened around its centre to match the longer one.
                    // Example: X 0..40 and Y 10..30 give w = 40, h = 20, so Y becomes 0..40 around
                    // centre 20, a 40 by 40 square; a square rectangle is left unchanged.
                    double w = mapViewRect.XMax - mapViewRect.XMin;
                    double h = mapViewRect.YMax - mapViewRect.YMin;
                    if (w > h)
                    {
                        double center = (mapViewRect.YMin + mapViewRect.YMax) / 2;
                        mapViewRect.YMin = center - w / 2;
                        mapViewRect.YMax = center + w / 2;
                    }
                    if (h > w)
                    {
                        double center = (mapViewRect.XMin + mapViewRect.XMax) / 2;
                        mapViewRect.XMin = center - h / 2;
                        mapViewRect.XMax = center + h / 2;
                    }

                    sc.SetViewRect(mapViewRect);

                    bRefering = false;
                }
            }
        }
        /// <summary>
        /// 场景显示范围发生改变时的回调函数。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SceneControl_Jumped(object sender, JumpedEventArgs e)
        {
            // Same guard as the map handler: a jump caused by this control's own SetViewRect does
            // not drive the map back.
            if(bRefering)
                return;

            SceneControl senderSceneCtrl = sender as SceneControl;
            if (senderSceneCtrl != null)//场景控件改变了显示范围
            {
                foreach (KeyValuePair<IMapContentsView, ISceneContentsView> kv in this.mapCtrl2SceneCtrl)
                {
                    if (kv.Value == null)
                        continue;

                    SceneControl itSceneCtrl = kv.Value.SceneControl;
                    // Only the entry whose scene control raised the event is used, matched by
                    // window handle.
                    if (itSceneCtrl == null || itSceneCtrl.Handle != senderSceneCtrl.Handle)
                        continue;

                    //场景显示范围
                    Rect rt = e.rc;
                    if (rt == null)
                        continue;

                    IMapContentsView imcv = kv.Key;
                    if (imcv == null)
                        continue;

                    MapControl mapCtrl = imcv.MapControl;
                    if (mapCtrl == null)
                        continue;

                    //比例尺
                    double scaleX = mapCtrl.ViewWidth / (rt.XMax - rt.XMin);
                    double scaleY = mapCtrl.ViewHeight / (rt.YMax - rt.YMin);
                    double scale = Math.Min(scaleX, scaleY);

                    double width = mapCtrl.ViewWidth / scale;
                    double height = mapCtrl.ViewHeight / scale;
                    // Each bound is the scene rectangle's centre minus or plus half the new size,
                    // written without a separate centre variable.
                    double XMin = (rt.XMax + rt.XMin - width) / 2;
                    double YMin = (rt.YMax + rt.YMin - height) / 2;
                    double XMax = (rt.XMax + rt.XMin + width) / 2;
                    double YMax = (rt.YMax + rt.YMin + height) / 2;
                    Rect dispRect = new Rect(XMin, YMin, XMax, YMax);

                    // The flag spans both the assignment and TryRefresh, so a scale event raised
                    // by either returns early in ctrl_RefreshStateBarDisplayScale.
                    bRefering = true;
                    mapCtrl.DispRect = dispRect;
                    mapCtrl.TryRefresh();
                    bRefering = false;
                }
            }
        }

        /// <summary>
        /// 单元格值改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeList1_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // Any earlier binding for the node's map view is removed first, so Add cannot throw on
            // a duplicate key; picking the None item, whose value is -1, leaves the map view
            // unbound.
            if (e.Column == this.treeListColumn_SceneView)//单元格修改
            {
                IMapContentsView mapView = e.Node.Tag as IMapContentsView;
                if (mapView != null)
                {
                    mapCtrl2SceneCtrl.Remove(mapView);

                    if (e.Value is ISceneContentsView)
                    {
                        mapCtrl2SceneCtrl.Add(mapView, e.Value as ISceneContentsView);
                    }
                }
            }
        }

        /// <summary>
        /// 计算距离 
        /// </summary>
        /// <param name="rt">地图显示范围</param>
        /// <param name="fov">视场角</param>
        /// <returns>距离</returns>
        private double CalcDistance(RalteTec.GeoObjects.Geometry.Rect rt, double fov)
        {
            // Returns a height above a sphere of radius R at which a view of angle fov (radians)
            // spans the larger extent of rt, read as degrees.
            double distance = 0d;
            double R = 6378137;
            double diffX = rt.XMax - rt.XMin;
            double diffY = rt.YMax - rt.YMin;
            // A negative X span is read as crossing the 180 degree meridian. Example: XMin 170 and
            // XMax -170 give -340 + 360 = 20 degrees.
            if (diffX < 0)
                diffX += 360;
            //取远的范围
            double lon = diffX > diffY ? diffX : diffY;
            //常规范围不超过180度
            const double largestLong = 180;
            // Capping at 180 degrees keeps the half angle A at or below pi/2.
            if (lon > largestLong)
                lon = largestLong;

            //半角转化为弧度
            double A = lon * 0.5 * Math.PI / 180d;
            //数学含义:小于90度
            double B = 0.5 * Math.PI - fov * 0.5;//弧度制

            // When A < B the first formula applies. Example: lon 20 gives A of about 0.1745; fov
            // pi/3 gives B = pi/3. Then R * (0.9848 + 0.1736 * 1.7321 - 1) is about R * 0.2856,
            // roughly 1.82 million. Otherwise R / cos(A) - R is the height where the tangents at
            // the two edge points meet.
            if (A < B)//边界较小
            {
                distance = R * Math.Cos(A) + R * Math.Sin(A) * Math.Tan(B) - R;
            }
            else
            {
                distance = R / Math.Cos(A) - R;
            }

            return distance;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitUI()
        {
            // The tree and combo are rebuilt, but mapCtrl2SceneCtrl is not cleared, so the loop
            // below restores any bindings it still holds.
            treeList1.BeginUpdate();

            //清空
            this.treeList1.Nodes.Clear();
            this.respImgCombox.Items.Clear();

            if (this.app != null)
            {
                // The None item comes first, with value -1 and no image; new map nodes put -1 in
                // column 1 so they show it.
                DevExpress.XtraEditors.Controls.ImageComboBoxItem noneItem = new DevExpress.XtraEditors.Controls.ImageComboBoxItem();
                noneItem.Value = -1;
                noneItem.ImageIndex = -1;
                noneItem.Description = Plugin.Properties.Resources.String_None;

                //添加
                this.respImgCombox.Items.Add(noneItem);

                //记录地图窗口。
                foreach (KeyValuePair<string, IContentsView> kv in this.app.PluginContainer.ContentsViews)
                {
                    // Views already open go through the same paths as views loaded later.
                    if (kv.Value is IMapContentsView)
                        AddMapControl(kv.Value as IMapContentsView);
                    else if (kv.Value is ISceneContentsView)
                        AddSceneControl(kv.Value as ISceneContentsView);
                }

                //节点列表
                foreach (TreeListNode itNode in this.treeList1.Nodes)
                {
                    // A bound scene view is written to column 1 as the object itself, which the
                    // combo matches to the item whose Value is that view.
                    IMapContentsView imcv = itNode.Tag as IMapContentsView;
                    if (imcv == null)
                        continue;

                    ISceneContentsView iscv = null;
                    mapCtrl2SceneCtrl.TryGetValue(imcv, out iscv);

                    if (iscv != null)
                        itNode.SetValue(1, iscv);
                }
            }

            treeList1.EndUpdate();
        }

        /// <summary>
        /// 增加地图窗口
        /// </summary>
        /// <param name="imcv"></param>
        private void AddMapControl(IMapContentsView imcv)
        {
            // A null view is ignored. A map view is not added to mapCtrl2SceneCtrl here; a binding
            // appears only when a scene is picked in its cell.
            if (imcv != null)
            {
                //比例尺变变化时
                MapControl mapCtrl = imcv.MapControl;
                if (mapCtrl != null)
                {
                    mapCtrl.RefreshStateBarDisplayScale += new MapControl.RefreshStateBarDisplayScaleEventHandle(ctrl_RefreshStateBarDisplayScale);
                }

                // Parent -1 makes a root node; column 0 gets the view's text from the container,
                // and Tag keeps the view for reference lookups.
                TreeListNode tn = treeList1.AppendNode(new object[] { app.PluginContainer.GetContentsViewText(imcv) }, -1);
                tn.Tag = imcv;
                tn.ImageIndex = 0;
                tn.SelectImageIndex = 0;
                tn.SetValue(1, -1);
            }
        }

        /// <summary>
        /// 增加场景窗口
        /// </summary>
        /// <param name="iscv"></param>
        private void AddSceneControl(ISceneContentsView iscv)
        {
            if (iscv != null)
            {
                // The item's Value is the scene view itself, so a picked cell value is the
                // ISceneContentsView that treeList1_CellValueChanged stores.
                DevExpress.XtraEditors.Controls.ImageComboBoxItem item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem();
                item.Value = iscv;
                item.ImageIndex = 1;
                item.Description = app.PluginContainer.GetContentsViewText(iscv);

                this.respImgCombox.Items.Add(item);

                // Jumped is routed to SceneControl_Jumped, which moves any map bound to this
                // scene.
                SceneControl sc = iscv.SceneControl;
                if (sc != null)
                {
                    //场景漫游时
                    sc.Jumped += new SceneControl.SceneJumpEventHandle(SceneControl_Jumped);
                }
            }
        }

        /// <summary>
        /// 删除地图窗口绑定
        /// </summary>
        /// <param name="imcv"></param>
        private void RemoveMapControl(IMapContentsView imcv)
        {
            // The order is: detach the scale handler, drop the binding, then remove the node found
            // by Tag.
            if (imcv != null)
            {
                MapControl mapCtrl = imcv.MapControl;
                if (mapCtrl != null)
                {
                    // A new delegate for the same method and target compares equal to the one
                    // added, so this detaches it.
                    mapCtrl.RefreshStateBarDisplayScale -= new MapControl.RefreshStateBarDisplayScaleEventHandle(ctrl_RefreshStateBarDisplayScale);
                }

                mapCtrl2SceneCtrl.Remove(imcv);

                TreeListNode tn = GetMapControlNode(imcv);
                if (tn != null)
                    treeList1.Nodes.Remove(tn);
            }
        }

        /// <summary>
        /// 删除场景窗口绑定
        /// </summary>
        /// <param name="iscv"></param>
        private void RemoveSceneControl(ISceneContentsView iscv)
        {
            if (iscv != null)
            {
                SceneControl sc = iscv.SceneControl;
                if (sc != null)
                {
                    sc.Jumped -= new SceneControl.SceneJumpEventHandle(SceneControl_Jumped);
                }

                // Keys are collected first, because changing the dictionary while enumerating it
                // throws.
                List<IMapContentsView> keyList = new List<IMapContentsView>();

                foreach (KeyValuePair<IMapContentsView, ISceneContentsView> kv in this.mapCtrl2SceneCtrl)
                {
                    if (kv.Value == iscv)
                        keyList.Add(kv.Key);
                }

                foreach (IMapContentsView imcv in keyList)
                {
                    TreeListNode tn = GetMapControlNode(imcv);
                    if (tn != null)
                    {
                        if (this.mapCtrl2SceneCtrl.ContainsKey(imcv))
                        {
                            this.mapCtrl2SceneCtrl.Remove(imcv);
                        }
                        // The map view keeps an entry with a null scene instead of being dropped;
                        // both sync handlers skip null values, and column 1 goes back to None.
                        // Only map views that still have a node are rebound.
                        this.mapCtrl2SceneCtrl.Add(imcv, null);
                        tn.SetValue(1, -1);
                    }
                }
                keyList.Clear();

                // Combo items are collected before removal for the same reason as the keys above.
                List<DevExpress.XtraEditors.Controls.ImageComboBoxItem> itemList = new List<DevExpress.XtraEditors.Controls.ImageComboBoxItem>();
                foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in this.respImgCombox.Items)
                {
                    if (item.Value == iscv)
                        itemList.Add(item);
                }

                foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in itemList)
                    this.respImgCombox.Items.Remove(item);
            }
        }

        /// <summary>
        /// 获取MapView对应节点
        /// </summary>
        /// <param name="imcv"></param>
        /// <returns></returns>
        private TreeListNode GetMapControlNode(IMapContentsView imcv)
        {
            // Linear search by reference on Tag; it returns the first match, or null for a null
            // view or no match.
            TreeListNode treeNode = null;

            if (imcv != null)
            {
                foreach (TreeListNode tn in this.treeList1.Nodes)
                {
                    if (tn.Tag == imcv)
                    {
                        treeNode = tn;
                        break;
                    }
                }
            }

            return treeNode;
        }

        /// <summary>
        /// 释放资源！
        /// </summary>
        public void OnDestroy()
        {
            // OnDestroy mirrors the constructor. It unhooks the container events, then the scale
            // handler from each map in the tree, then Jumped from each scene in the combo, where
            // the None item's -1 fails the cast and is skipped. Tree nodes are left in place.
            if (app != null)
            {
                PluginContainer pc = this.app.PluginContainer as PluginContainer;
                if (pc != null)
                {
                    pc.SetContentsViewTextEvent -= new SetContentsViewTextHandler(pc_SetContentsViewTextEvent);
                }

                this.app.PluginContainer.PluginLoadedEvent -= new PluginLoadedHandler(PluginContainer_PluginLoadedEvent);
                this.app.PluginContainer.PluginUnLoadedEvent -= new PluginUnLoadedHandler(PluginContainer_PluginUnLoadedEvent);
            }

            foreach (TreeListNode itNode in this.treeList1.Nodes)
            {
                IMapContentsView imcv = itNode.Tag as IMapContentsView;
                if (imcv != null && imcv.MapControl != null)
                    imcv.MapControl.RefreshStateBarDisplayScale -= new MapControl.RefreshStateBarDisplayScaleEventHandle(ctrl_RefreshStateBarDisplayScale);
            }

            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in this.respImgCombox.Items)
            {
                ISceneContentsView iscv = item.Value as ISceneContentsView;
                if (iscv != null && iscv.SceneControl != null)
                    iscv.SceneControl.Jumped -= new SceneControl.SceneJumpEventHandle(SceneControl_Jumped);
            }

            // The combo and the bindings are cleared only after the loops above, which read the
            // combo items to find the scenes to unhook.
            this.respImgCombox.Items.Clear();
            mapCtrl2SceneCtrl.Clear();
        }

        /// <summary>
        /// 插件框架对象
        /// </summary>
        private IApplication app;
        /// <summary>
        /// 分屏图像列表
        /// </summary>
        private ImageList imgList = null;
        /// <summary>
        /// 控制联动过程中的互相影响！
        /// </summary>
        private bool bRefering = false;
    }
}
