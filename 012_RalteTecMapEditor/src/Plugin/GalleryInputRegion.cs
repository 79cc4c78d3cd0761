/*
 * Builds a fixed list of fifteen gallery items for entering region features and ties each one, by
 * its position in that list, to a map drawing tool. OnCreate stores the application object and
 * subscribes to state and view-change events, so it must run with a non-null hook before ItemClick
 * or any handler runs. ItemClick turns the clicked item into a tool on the active map control and
 * leaves only that item checked. The two event handlers clear the checks and then work back from
 * the active tool to an index, using the same ordering in reverse. The constructor order, the
 * branches in ItemClick and the switch in CheckCurrentToolGalleryItem all have to change together.
 */
using System;
using System.Collections.Generic;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using System.Drawing;
using DesktopResources = RalteTec.Desktop.Resources;
using RalteTec.GISControl;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 区快速入库Gallery插件
    /// </summary>
    public class GalleryInputRegion : IGallery
    {
        /// <summary>
        /// Assigned only in OnCreate. ItemClick, UnCheckAllGelleryItems and the event handlers read
        /// app.PluginContainer or app.ActiveContentsView, so the plugin is not usable until
        /// OnCreate has received a non-null hook.
        /// </summary>
        IApplication app = null;
        /// <summary>
        /// Position in this list is the key shared by the whole class. Index i here, the
        /// gItemList[i] test in ItemClick and index = i in CheckCurrentToolGalleryItem all refer to
        /// the same tool.
        /// </summary>
        List<GalleryItem> gItemList = new List<GalleryItem>();

        public GalleryInputRegion()
        {
            // Replaces the list from the field initializer. The order of the entries added below
            // fixes indices 0 to 14: 0 to 11 are the InputReg line shapes, 12 is the hole region,
            // 13 the line-to-region tool and 14 the manual topology tool.
            gItemList = new List<GalleryItem>();
            // Each entry pairs a caption resource with a 16 px icon and a 48 px icon, which match
            // ImageSize and HoverImageSize/PopupImageSize. The last entry's final argument is a
            // separate tip resource rather than its caption.
            gItemList.AddRange(new GalleryItem[] { new GalleryItem(Properties.Resources.String_PolylineRegion, "",
                DesktopResources.Png_InputRegBrokenLine_16, DesktopResources.Png_InputRegBrokenLine_48,"dc", Properties.Resources.String_PolylineRegion),          
            new GalleryItem(Properties.Resources.String_SmoothCurveRegion, "", DesktopResources.Png_InputRegSmoothLine_16, 
                DesktopResources.Png_InputRegSmoothLine_48,"dc", Properties.Resources.String_SmoothCurveRegion),
            new GalleryItem(Properties.Resources.String_OrthogonalLineRegion, "", 
                DesktopResources.Png_InputRegVertLine_16, DesktopResources.Png_InputRegVertLine_48,"dc",Properties.Resources.String_OrthogonalLineRegion),
                 new GalleryItem(Properties.Resources.String_ThreePointArcRegion, "", 
                DesktopResources.Png_InputRegArc3Point_16, DesktopResources.Png_InputRegArc3Point_48,"dc",Properties.Resources.String_ThreePointArcRegion),       
            new GalleryItem(Properties.Resources.String_CenterRadiusArcRegion, "", 
                DesktopResources.Png_InputRegArcCenterRadius_16, DesktopResources.Png_InputRegArcCenterRadius_48,"dc",Properties.Resources.String_CenterRadiusArcRegion),
            new GalleryItem(Properties.Resources.String_RectangleRegion, "", DesktopResources.Png_InputRegRect_16, DesktopResources.Png_InputRegRect_48,"dc",
                Properties.Resources.String_RectangleRegion),  
            new GalleryItem(Properties.Resources.String_OrthogonalRectangularRegion, "", 
                DesktopResources.Png_InputRegVertRect_16, DesktopResources.Png_InputRegVertRect_48,"dc",Properties.Resources.String_OrthogonalRectangularRegion),
            new GalleryItem(Properties.Resources.String_ParallelogramRegion, "", DesktopResources.Png_InputRegParalle_16, DesktopResources.Png_InputRegParalle_48,"dc",
                Properties.Resources.String_ParallelogramRegion),
            new GalleryItem(Properties.Resources.String_CenterRadiusCircleRegion, "", DesktopResources.Png_InputRegCircleCenterRadius_16, 
                DesktopResources.Png_InputRegCircleCenterRadius_48,"dc", Properties.Resources.String_CenterRadiusCircleRegion),
            new GalleryItem(Properties.Resources.String_InscribedCircleRegion, "", DesktopResources.Png_InputRegCircleIn_16, DesktopResources.Png_InputRegCircleIn_48,"dc",
                Properties.Resources.String_InscribedCircleRegion),   
            new GalleryItem(Properties.Resources.String_CircumCircleRegion, "", DesktopResources.Png_InputRegCircleOut_16, DesktopResources.Png_InputRegCircleOut_48,"dc",
                Properties.Resources.String_CircumCircleRegion),   
            new GalleryItem(Properties.Resources.String_EllipseRegion, "", DesktopResources.Png_InputRegEllipse_16, DesktopResources.Png_InputRegEllipse_48,"dc",
                Properties.Resources.String_EllipseRegion),
            new GalleryItem(Properties.Resources.String_RegionWithHoles, "", DesktopResources.Png_InputRegWithHole_16, DesktopResources.Png_InputRegWithHole_48,"dc",
                Properties.Resources.String_RegionWithHoles),
            new GalleryItem(Properties.Resources.String_InputLineTopoToReg, "", DesktopResources.Png_InputRegWithLineTopo_16, 
                DesktopResources.Png_InputRegWithLineTopo_48,"dc",Properties.Resources.String_InputLineTopoToReg),
            new GalleryItem(Properties.Resources.String_ManualTopologyRegion, "",
                DesktopResources.Png_InputRegManualTopo_16, DesktopResources.Png_InputRegManualTopo_48,"dc",Properties.Resources.String_ManualTopologyRegTip)});
        }
        #region Gallery成员

        /// <summary>
        /// 当鼠标在Gallery上悬停时，是否显示悬停图片
        /// </summary>
        public bool AllowHoverImages
        {
            // Always true, so the 48 px images are used when the pointer hovers over an item.
            get { return true; }
        }

        /// <summary>
        /// Gallery的标题
        /// </summary>
        public string Caption
        {
            get { return Properties.Resources.String_InputRegion; }
        }

        /// <summary>
        /// Gallery每行显示的列数。
        /// </summary>
        public int ColumnCount
        {
            // Together with RowCount 2, this gives 8 × 2 = 16 cells in the inline gallery, one
            // more than the fifteen items.
            get { return 8; }
        }

        /// <summary>
        /// 是否在绘制Item的时候绘制背景图片，只有The ImageBackground属性设置了，此属性才会起作用。
        /// </summary>
        public bool DrawImageBackground
        {
            get { return true; }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool Enabled
        {
            // Always false. The plugin's enabled state is instead passed to
            // DesktopStateManager.SetPluginEnable in StateManager_StateChangedEvent, which uses
            // StateEnum.Polygon_Active.
            get { return false; }
        }
        /// <summary>
        /// Gallery包含的Gallery Item 的列表
        /// </summary>
        public GalleryItem[] GalleryItems
        {
            get
            {
                // The constructor always assigns gItemList, so this branch only matters if that
                // assignment is removed.
                if (gItemList == null)
                {
                    return null;
                }
                // ToArray returns a new array on every call, but it holds the same GalleryItem
                // references. That is why the reference comparisons in ItemClick still match items
                // handed back by the host.
                return gItemList.ToArray();
            }
        }
        /// <summary>
        /// 悬停图片的宽高
        /// </summary>
        public Size HoverImageSize
        {
            // The 48 × 48 size matches the *_48 icon resources passed to each item.
            get { return new Size(48, 48); }
        }

        public IItem[] IItems
        {
            // Always null. This plugin exposes its entries only through GalleryItems.
            get { return null; }
        }

        /// <summary>
        /// 图片的宽高
        /// </summary>
        public Size ImageSize
        {
            // The 16 × 16 size matches the *_16 icon resources passed to each item.
            get { return new Size(16, 16); }
        }

        /// <summary>
        /// 当mouse移动到控件上时，显示的提示信息
        /// </summary>
        public string Message
        {
            get { return Properties.Resources.String_InputRegion; }
        }

        /// <summary>
        /// Gallery的Key值
        /// </summary>
        public string Name
        {
            get { return ""; }
        }

        /// <summary>
        /// 在弹出的Gallery中每行显示的列数
        /// </summary>
        public int PopupColumnCount
        {
            // PopupColumnCount 3 times PopupRowCount 5 gives 15 cells, exactly the number of items
            // in gItemList.
            get { return 3; }
        }

        /// <summary>
        /// 弹出的Gallery图片的宽高
        /// </summary>
        public Size PopupImageSize
        {
            get { return new Size(48, 48); }
        }

        /// <summary>
        /// 弹出的Gallery中每列显示的行数
        /// </summary>
        public int PopupRowCount
        {
            get { return 5; }
        }
        /// <summary>
        /// Gallery每列显示的行数
        /// </summary>
        public int RowCount
        {
            get { return 2; }
        }

        /// <summary>
        /// 是否显示标题
        /// </summary>
        public bool ShowGroupCaption
        {
            get { return false; }
        }

        /// <summary>
        /// 是否显示每一项的Caption
        /// </summary>
        public bool ShowItemText
        {
            get { return true; }
        }

        /// <summary>
        /// 控件的提示文本
        /// </summary>
        public string Tooltip
        {
            get { return Properties.Resources.String_InputRegion; }
        }
        #endregion
        #region Gallery相关功能
        /// <summary>
        /// 按钮事件
        /// </summary>
        /// <param name="item"></param>
        public void ItemClick(GalleryItem item)
        {
            // Returns without changing the tool or the checks when item is null or the active view
            // is not a map view. This guard does not cover app, so OnCreate must already have run.
            if (item == null || app.ActiveContentsView == null || !(app.ActiveContentsView is IMapContentsView))
            {
                return;
            }
            MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
            // Stays null when item matches none of the fifteen entries, or when item 14's layer
            // check fails. In both cases the current tool and the checks are left as they are.
            GISBasTool tool = null;
            // 区快速入库
            if (item == gItemList[0])
            {
                // Items 0 to 11 all create an InputReg and differ only in the LinType passed in.
                // CheckCurrentToolGalleryItem later reads that LinType back through SubType.
                tool = new InputReg(mapControl, null, LinType.Random);
            }
            else if (item == gItemList[1])
            {
                tool = new InputReg(mapControl, null, LinType.Bezier);
            }
            else if (item == gItemList[2])
            {
                tool = new InputReg(mapControl, null, LinType.VerLine);
            }
            else if (item == gItemList[3])
            {
                tool = new InputReg(mapControl, null, LinType.ArcThreePnt);
            }
            else if (item == gItemList[4])
            {
                tool = new InputReg(mapControl, null, LinType.ArcCenter);
            }
            else if (item == gItemList[5])
            {
                tool = new InputReg(mapControl, null, LinType.Rectangle);
            }
            else if (item == gItemList[6])
            {
                tool = new InputReg(mapControl, null, LinType.VertRectangle);
            }
            else if (item == gItemList[7])
            {
                tool = new InputReg(mapControl, null, LinType.Paralle);
            }
            else if (item == gItemList[8])
            {
                tool = new InputReg(mapControl, null, LinType.CircleCenter);
            }
            else if (item == gItemList[9])
            {
                tool = new InputReg(mapControl, null, LinType.InscribedCircle);
            }
            else if (item == gItemList[10])
            {
                tool = new InputReg(mapControl, null, LinType.CircumCircle);
            }
            else if (item == gItemList[11])
            {
                tool = new InputReg(mapControl, null, LinType.Ellipse);
            }
            else if (item == gItemList[12])
            {
                // Item 12 uses its own tool type, which CheckCurrentToolGalleryItem recognises by
                // type rather than by SubType.
                tool = new InputHoleReg(mapControl, null);
            }
            else if (item == gItemList[13])
            {
                tool = new InputRegByLin(mapControl, null);
            }
            else if (item == gItemList[14])
            {
                // The manual topology tool is created only when the active map has at least one
                // editable polygon layer under SelectLayerControl.VisibleActive. If the map is
                // null, nothing happens at all.
                Map map = mapControl.ActiveMap;
                if (map != null)
                {
                    List<MapLayer> layerList = map.GetEditLayer(EditLayerType.Polygon, SelectLayerControl.VisibleActive);
                    if (layerList != null && layerList.Count > 0)
                    {
                        tool = new InputRegByTopo(mapControl, null);
                    }
                    else
                    {
                        // Without such a layer the user gets an information box and tool stays
                        // null, so the previous tool remains installed and its check stays as it
                        // was.
                        XMessageBox.Information(Properties.Resources.String_NoEditableLinLayers);
                    }

                }
            }
            // First the tool is installed, then every item is unchecked, then the clicked item is
            // checked. This order leaves exactly one item of this gallery checked, whichever item
            // was checked before.
            if (tool != null)
            {
                mapControl.SetBasTool(tool);
                UnCheckAllGelleryItems();
                app.PluginContainer.SetGalleryItemCheckState(item, true);
            }
        }
        #region IPlugin 成员
        /// <summary>
        /// 当初始化的时候调用此方法
        /// </summary>
        /// <param name="hook">应用程序对象</param>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                // With a null hook, app stays null and no events are subscribed.
                app = hook;
                // 激活或禁用状态控制
                app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
                // Subscribes to view switches, so the checks can follow the tool of whichever view
                // becomes active.
                app.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            }
        }
        /// <summary>
        /// 当界面切换时，取消之前的选中项的选中状态
        /// <param name="contentsView"></param>
        /// <param name="oldContentsView"></param>
        /// </summary>
        void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // Clears the checks before recomputing them, so an item checked for the old view is
            // not left checked. For example, switching to a map whose active tool is an InputReg
            // with LinType.Ellipse ends with only item 11 checked.
            UnCheckAllGelleryItems();
            CheckCurrentToolGalleryItem();
        }
        /// <summary>
        /// 状态变化处理
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">状态响应事件</param>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // A state event sent with the string "GalleryInputRegion" and null arguments means
            // cancel: the handler only clears this gallery's checks and skips the enable update
            // below.
            if (sender as string == "GalleryInputRegion" && e == null)
            {
                // 取消区快速入库工具
                UnCheckAllGelleryItems();
                return;
            }

            // Updates this plugin's enabled state from e against StateEnum.Polygon_Active.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Polygon_Active, true);
            // 如果当前激活的是手动拓扑造区的工具，在该插件激活时判断是否有编辑图层，如果有编辑图层，则
            // 设置该插件的状态为“选中”
            if (app != null && app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                if (mapControl.ActiveTool is InputRegByTopo)
                {
                    UnCheckAllGelleryItems();
                    Map map = mapControl.ActiveMap;
                    if (map != null)
                    {
                        List<MapLayer> layerList = map.GetEditLayer(EditLayerType.Polygon, SelectLayerControl.VisibleActive);
                        if (layerList != null && layerList.Count > 0)
                        {
                            CheckCurrentToolGalleryItem();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 取消所有Gallery Item的选中状态
        /// </summary>
        private void UnCheckAllGelleryItems()
        {
            if (gItemList != null)
            {
                // Each item is unchecked one by one through the plugin container. This relies on
                // app having been set by OnCreate.
                foreach (GalleryItem item in gItemList)
                {
                    app.PluginContainer.SetGalleryItemCheckState(item, false);
                }
            }
        }
        /// <summary>
        /// 当切换界面或区的编辑状态发生变化时，将该插件的Gallery Item的Check状态设置为与当前第图层绑定的工具相同。
        /// 例如：当切换了界面，如果激活的是一个区快速入库工具，则Gallery Item的Check状态也是选中。
        /// </summary>
        private void CheckCurrentToolGalleryItem()
        {
            // Without an active map view, nothing is checked. Callers have already cleared the
            // checks, so the gallery then shows no selection.
            if (app != null && app.ActiveContentsView is IMapContentsView)
            {
                GISBasTool tool = (app.ActiveContentsView as IMapContentsView).MapControl.ActiveTool;
                // -1 means the active tool does not belong to this gallery, so no item is checked.
                int index = -1;
                if (tool is InputReg)
                {
                    // SubType is cast to LinType. A value outside the twelve cases below reaches
                    // default and leaves index at -1.
                    LinType typeVal = (LinType)tool.SubType;
                    switch (typeVal)
                    {
                        // 折线段
                        case LinType.Random:
                            {
                                index = 0;
                                break;
                            }
                        // 光滑曲线
                        case LinType.Bezier:
                            {
                                index = 1;
                                break;
                            }
                        // 正交线段
                        case LinType.VerLine:
                            {
                                index = 2;
                                break;
                            }
                        // 三点弧段
                        case LinType.ArcThreePnt:
                            {
                                index = 3;
                                break;
                            }
                        // 中心半径弧段
                        case LinType.ArcCenter:
                            {
                                index = 4;
                                break;
                            }
                        // 矩形区
                        case LinType.Rectangle:
                            {
                                index = 5;
                                break;
                            }
                        // 正交矩形区
                        case LinType.VertRectangle:
                            {
                                index = 6;
                                break;
                            }
                        // 平行四边形区
                        case LinType.Paralle:
                            {
                                index = 7;
                                break;
                            }
                        // 中心半径圆形区
                        case LinType.CircleCenter:
                            {
                                index = 8;
                                break;
                            }
                        // 内切圆区
                        case LinType.InscribedCircle:
                            {
                                index = 9;
                                break;
                            }
                        // 外切圆区
                        case LinType.CircumCircle:
                            {
                                index = 10;
                                break;
                            }
                        // 椭圆区
                        case LinType.Ellipse:
                            {
                                index = 11;
                                break;
                            }
                       
                        // An InputReg whose LinType is not one of the twelve shapes above leaves
                        // every item unchecked.
                        default:
                            {
                                break;
                            }
                    }
                }
                // 裂孔区
                else if (tool is InputHoleReg)
                {
                    index = 12;
                }
                // 由线成区
                else if (tool is InputRegByLin)
                {
                    index = 13;
                }
                // 由线拓扑成区
                else if (tool is InputRegByTopo)
                {
                    index = 14;
                }
                // For example, when the active tool is InputRegByTopo, index becomes 14 and
                // gItemList[14] is checked.
                if (index != -1)
                {
                    app.PluginContainer.SetGalleryItemCheckState(gItemList[index], true);
                }
            }
        }
        #endregion
        #endregion
    }
}
