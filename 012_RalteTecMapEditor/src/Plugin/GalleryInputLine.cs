/*
 * Supplies the line-input gallery: a fixed list of 17 GalleryItem entries whose positions also
 * decide which drawing tool each one starts. OnCreate stores the application hook and subscribes
 * to state and contents-view changes, and every later method reads m_Hook, so OnCreate must run
 * before ItemClick or the event handlers. ItemClick turns a clicked entry into a GISBasTool on the
 * active map's MapControl and then leaves only that entry checked. On view or state changes the
 * handlers clear the check marks, and CheckCurrentToolGalleryItem maps the map's active tool back
 * to a list index. The order in the constructor, in ItemClick and in that switch must therefore
 * stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap.EditUtility;
using RalteTec.PlugUtility;
using Resources = RalteTec.Desktop.Resources;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 线录入畅廊，gallery自定义畅廊
    /// </summary>
    public class GalleryInputLine : IGallery
    {
        //应用程序
        private IApplication m_Hook;
        //畅廊子项列表
        private List<GalleryItem> m_GItemList;

        #region 类的构造函数

        /// <summary>
        /// 类的构造函数
        /// </summary>
        public GalleryInputLine()
        {
            // The order of these 17 entries is the contract: indexes 0 to 11 become InputLin
            // sub-types, 12 is the double line, 13 parallel lines, 14 the composite line, 15
            // keyboard entry and 16 pick-up. Inserting or reordering an entry shifts every index
            // used by ItemClick and CheckCurrentToolGalleryItem.
            m_GItemList = new List<GalleryItem>();
            // Each entry pairs a 16-pixel and a 48-pixel image resource, the sizes ImageSize and
            // HoverImageSize/PopupImageSize report. The last three entries pass separate tip
            // strings as their final argument instead of repeating the caption.
            m_GItemList.AddRange(new GalleryItem[]
            {
           new GalleryItem( Properties.Resources.String_Polyline, "", Resources.Png_InputLinBroken_16,
                Resources.Png_InputLinBroken_48,"dc", Properties.Resources.String_Polyline),

           new GalleryItem( Properties.Resources.String_SmoothCurve, "",Resources.Png_InputLinSmooth_16,
                Resources.Png_InputLinSmooth_48,"dc", Properties.Resources.String_SmoothCurve),

           new GalleryItem( Properties.Resources.String_OrthogonalLine, "",Resources.Png_InputLinVert_16,
                Resources.Png_InputLinVert_48,"dc", Properties.Resources.String_OrthogonalLine),

           new GalleryItem( Properties.Resources.String_ThreePointArc, "",Resources.Png_InputLinArc3Point_16,
                Resources.Png_InputLinArc3Point_48,"dc", Properties.Resources.String_ThreePointArc),

           new GalleryItem( Properties.Resources.String_CenterRadiusArc, "",Resources.Png_InputLinArcCenterRadius_16,
                Resources.Png_InputLinArcCenterRadius_48,"dc", Properties.Resources.String_CenterRadiusArc),


           new GalleryItem( Properties.Resources.String_Rectangle, "",Resources.Png_InputLinRect_16,
                Resources.Png_InputLinRect_48,"dc", Properties.Resources.String_Rectangle),

           new GalleryItem( Properties.Resources.String_OrthogonalRectangle, "",Resources.Png_InputLinVertRect_16,
                Resources.Png_InputLinVertRect_48,"dc", Properties.Resources.String_OrthogonalRectangle),

           new GalleryItem( Properties.Resources.String_Parallelogram, "",Resources.Png_InputLinParalle_16,
                Resources.Png_InputLinParalle_48,"dc", Properties.Resources.String_Parallelogram),

           new GalleryItem( Properties.Resources.String_CenterRadiusCircleLine, "",Resources.Png_InputLinCircleCenterRadius_16,
                Resources.Png_InputLinCircleCenterRadius_48,"dc", Properties.Resources.String_CenterRadiusCircleLine),

           new GalleryItem( Properties.Resources.String_InscribedCircleLine, "",Resources.Png_InputLinCircleIn_16,
                Resources.Png_InputLinCircleIn_48,"dc", Properties.Resources.String_InscribedCircleLine),

           new GalleryItem( Properties.Resources.String_CircumCircleLine, "",Resources.Png_InputLinCircleOut_16,
                Resources.Png_InputLinCircleOut_48,"dc", Properties.Resources.String_CircumCircleLine),

           new GalleryItem( Properties.Resources.String_Ellipse, "",Resources.Png_InputLinEllipse_16,
                Resources.Png_InputLinEllipse_48,"dc", Properties.Resources.String_Ellipse),


           new GalleryItem( Properties.Resources.String_DoubleLine, "",Resources.Png_InputLinDouble_16,
                Resources.Png_InputLinDouble_48,"dc", Properties.Resources.String_DoubleLine),

           new GalleryItem( Properties.Resources.String_ParallelLines, "",Resources.Png_InputLinParalleWith_16,
                Resources.Png_InputLinParalleWith_48,"dc", Properties.Resources.String_ParallelLines),

           new GalleryItem( Properties.Resources.String_ParseCompositeLine, "",Resources.Png_InputLinCompose_16,
                Resources.Png_InputLinCompose_48,"dc", Properties.Resources.String_ParseCompositeLineTip),

           new GalleryItem( Properties.Resources.String_KeyboardInputLine, "",Resources.Png_InputLinKeyboard_16,
                Resources.Png_InputLinKeyboard_48,"dc", Properties.Resources.String_KeyboardInputLineTip),

           new GalleryItem( Properties.Resources.String_LineFromArc, "",Resources.Png_InputLinFromRegEdge_16,
                Resources.Png_InputLinFromRegEdge_48,"dc", Properties.Resources.String_LineFromArcTip)
           });
        }

        #endregion


        #region IGallery 接口实现
        /// <summary>
        ///  是否允许悬停图片
        /// </summary>
        public bool AllowHoverImages
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 名称  Item显示的标题
        /// </summary>
        public string Caption
        {
            get
            {
                // Caption, Message and Tooltip all return String_InputLine, the same text
                // RibbonPageGroupLinInput uses as its group Text.
                return Properties.Resources.String_InputLine;
            }
        }

        /// <summary>
        /// 图形库的列数
        /// </summary>
        public int ColumnCount
        {
            get
            {
                // With 9 columns and RowCount 2, the in-ribbon gallery has 18 cells, enough for
                // all 17 entries.
                return 9;
            }
        }

        /// <summary>
        /// 是否绘制图片背景
        /// </summary>
        public bool DrawImageBackground
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool Enabled
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// 子项
        /// </summary>
        public GalleryItem[] GalleryItems
        {
            get
            {
                if (m_GItemList == null)
                {
                    return null;
                }
                // A new array is built on every call, so changing it does not alter m_GItemList or
                // the index order that ItemClick depends on.
                return m_GItemList.ToArray();
            }
        }


        /// <summary>
        /// 尺寸
        /// </summary>
        public Size HoverImageSize
        {
            get
            {
                return new Size(48, 48);
            }
        }

        /// <summary>
        /// 子项
        /// </summary>
        public IItem[] IItems
        {
            get
            {
                // Entries are supplied through GalleryItems instead, so this returns null.
                return null;
            }
        }

        /// <summary>
        /// 尺寸
        /// </summary>
        public Size ImageSize
        {
            get
            {
                return new Size(16, 16);
            }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Message
        {
            get
            {
                return Properties.Resources.String_InputLine;
            }
        }

        /// <summary>
        /// 唯一标识
        /// </summary>
        public string Name
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 图形库的列数
        /// </summary>
        public int PopupColumnCount
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// 尺寸
        /// </summary>
        public Size PopupImageSize
        {
            get
            {
                return new Size(48, 48);
            }
        }

        /// <summary>
        /// 图形库的行数
        /// </summary>
        public int PopupRowCount
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// 图形库的行数
        /// </summary>
        public int RowCount
        {
            get
            {
                return 2;
            }
        }


        /// <summary>
        ///  组名称是否显示，默认为true
        /// </summary>
        public bool ShowGroupCaption
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Item文本是否显示
        /// </summary>
        public bool ShowItemText
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_InputLine;
            }
        }

        /// <summary>
        /// 子项点击时触发事件
        /// </summary>
        /// <param name="item">被点击的子项</param>
        public void ItemClick(GalleryItem item)
        {
            // A null item leaves the current tool and the check marks untouched.
            if (item == null)
                return;
            //取活动地图窗口
            IMapContentsView activeView = m_Hook.ActiveContentsView as IMapContentsView;
            // Each tool needs a MapControl, so clicks are ignored unless the active contents view
            // is a map view.
            if (activeView == null)
                return;
            MapControl mapControl = activeView.MapControl;
            // tool stays null for the keyboard entry, for a cancelled double-line dialog and for
            // pick-up without editable region layers. Only a non-null tool changes the map tool
            // and the check marks at the end.
            GISBasTool tool = null;
            // Entries are matched with == against m_GItemList by position. For example, clicking
            // the fourth entry (index 3) creates an InputLin with LinType.ArcThreePnt, and
            // CheckCurrentToolGalleryItem later maps ArcThreePnt back to index 3.
            if (item == this.m_GItemList[0])
            {
                tool = new InputLin(mapControl, null, LinType.Random);
            }
            else if (item == this.m_GItemList[1])
            {
                tool = new InputLin(mapControl, null, LinType.Bezier);
            }
            else if (item == this.m_GItemList[2])
            {
                tool = new InputLin(mapControl, null, LinType.VerLine);
            }
            else if (item == this.m_GItemList[3])
            {
                tool = new InputLin(mapControl, null, LinType.ArcThreePnt);
            }
            else if (item == this.m_GItemList[4])
            {
                tool = new InputLin(mapControl, null, LinType.ArcCenter);
            }
            else if (item == this.m_GItemList[5])
            {
                tool = new InputLin(mapControl, null, LinType.Rectangle);
            }
            else if (item == this.m_GItemList[6])
            {
                tool = new InputLin(mapControl, null, LinType.VertRectangle);
            }
            else if (item == this.m_GItemList[7])
            {
                tool = new InputLin(mapControl, null, LinType.Paralle);
            }
            else if (item == this.m_GItemList[8])
            {
                tool = new InputLin(mapControl, null, LinType.CircleCenter);
            }
            else if (item == this.m_GItemList[9])
            {
                tool = new InputLin(mapControl, null, LinType.InscribedCircle);
            }
            else if (item == this.m_GItemList[10])
            {
                tool = new InputLin(mapControl, null, LinType.CircumCircle);
            }
            else if (item == this.m_GItemList[11])
            {
                tool = new InputLin(mapControl, null, LinType.Ellipse);
            }
            else if (item == this.m_GItemList[12])//双线
            {
                // The current edit parameters are read first, so the dialog opens with the stored
                // parallel distance and every other field is written back unchanged.
                EditDefParam editParam = new EditDefParam();
                mapControl.GisEnvironment.GetEditParam(ref editParam);
                // Only an OK result changes anything; cancelling leaves tool null, so the previous
                // tool and check marks stay.
                using (SetDBlineDlg dlg = new SetDBlineDlg(editParam.Paralldis))
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The chosen distance is kept in the environment's edit parameters and is also
                    // handed to the new tool through SetDBLineParams, together with the dialog's
                    // middle-line flag. The active tool is cleared before the double-line tool is
                    // built.
                    editParam.Paralldis = dlg.Distance;
                    mapControl.GisEnvironment.SetEditParam(editParam);
                    mapControl.SetBasTool(null);
                    tool = new InputLin(mapControl, null, LinType.Double);
                    (tool as InputLin).SetDBLineParams(dlg.Distance, dlg.EnableMiddleLine);
                }
            }
            else if (item == this.m_GItemList[13])//并行线录入
            {
                tool = new InputParallelLin(mapControl, null);
            }
            else if (item == this.m_GItemList[14])//复合线录入
            {
                tool = new InputComLine(mapControl, null);
            }
            else if (item == this.m_GItemList[15])//键盘录入
            {
                // Keyboard entry runs as a modal form and installs no tool, so index 15 is never
                // checked, either here or in CheckCurrentToolGalleryItem.
                using (ManualLineForm mfrm = new ManualLineForm(mapControl))
                {
                    mfrm.ShowDialog();
                }
            }
            else if (item == this.m_GItemList[16])//拾取
            {
                RalteTec.GeoMap.Map map = mapControl.ActiveMap;
                if (map != null)
                {
                    // Pick-up starts only when the active map has at least one selectable region
                    // layer open for editing. Otherwise the user gets a message and the tool is
                    // unchanged; with no active map nothing happens at all.
                    List<RalteTec.GeoMap.MapLayer> layerList = map.GetEditLayer(RalteTec.GeoMap.EditLayerType.RegionLayer, RalteTec.GeoMap.SelectLayerControl.Selectable);
                    if (layerList != null && layerList.Count > 0)
                        tool = new PickUpLine(mapControl, null);
                    else
                        XMessageBox.Information(Properties.Resources.String_NoEditableRegLayers);
                }
            }

            if (tool != null)
            {
                // Clearing every entry before checking the clicked one keeps at most one entry
                // checked.
                mapControl.SetBasTool(tool);
                UnCheckAllGelleryItems();
                m_Hook.PluginContainer.SetGalleryItemCheckState(item, true);
            }
        }

        /// <summary>
        /// 初始化扩展接口
        /// </summary>
        /// <param name="hook">应用程序框架</param>
        public void OnCreate(IApplication hook)
        {
            // A null hook is ignored, so m_Hook stays null and no events are subscribed.
            if (hook == null)
                return;
            m_Hook = hook;
            // Through these two handlers the check marks follow tool and view changes that do not
            // come from ItemClick.
            m_Hook.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            m_Hook.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
        }
        /// <summary>
        /// 内容窗口发生改变
        /// </summary>
        /// <param name="contentsView">新的内容窗口</param>
        /// <param name="oldContentsView">旧的内容窗口</param>
        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            //取消全部图标的选中状态
            UnCheckAllGelleryItems();
            //匹配地图活动窗口地图工具
            CheckCurrentToolGalleryItem();
        }

        /// <summary>
        /// 状态管理器状态发生改变时触发事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            //地图复位状态
            if (sender as string == "GalleryInputLine" && e == null)
            {
                // A sender string of "GalleryInputLine" with null arguments is treated as a reset:
                // all marks are cleared and nothing else is evaluated.
                UnCheckAllGelleryItems();
                return;
            }

            //判断是否有地图数据
            DesktopStateManager.SetPluginEnable(m_Hook, this, e, StateEnum.Line_Active, true);

            //取活动地图窗口
            if (m_Hook != null && m_Hook.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (m_Hook.ActiveContentsView as IMapContentsView).MapControl;
                GISBasTool tool = mapControl.ActiveTool;
                // When the active tool is PickUpLine, its mark is cleared and restored (index 16)
                // only while the active map still has selectable editable region layers. This
                // mirrors the condition ItemClick applies before starting the tool; marks for
                // other tools are not touched here.
                if (tool is RalteTec.MapEditor.PickUpLine)//拾取
                {
                    UnCheckAllGelleryItems();
                    RalteTec.GeoMap.Map map = mapControl.ActiveMap;
                    if (map != null)
                    {
                        List<RalteTec.GeoMap.MapLayer> layerList = map.GetEditLayer(RalteTec.GeoMap.EditLayerType.RegionLayer, RalteTec.GeoMap.SelectLayerControl.Selectable);
                        if (layerList != null && layerList.Count > 0)
                            CheckCurrentToolGalleryItem();
                    }
                }
            }
        }

        /// <summary>
        /// 取消全部图标的选中状态
        /// </summary>
        private void UnCheckAllGelleryItems()
        {
            if (m_GItemList == null)
                return;
            // Every entry is cleared through the plugin container, including entries that were
            // never checked, so m_Hook must already be set by OnCreate.
            foreach (GalleryItem gItem in m_GItemList)
            {
                m_Hook.PluginContainer.SetGalleryItemCheckState(gItem, false);
            }
        }

        /// <summary>
        /// 匹配地图活动窗口地图工具
        /// </summary>
        private void CheckCurrentToolGalleryItem()
        {
            //取活动地图窗口
            if (m_Hook == null || !(m_Hook.ActiveContentsView is IMapContentsView))
                return;
            // Both callers clear all marks first, so this method adds one mark or none.
            GISBasTool tool = (m_Hook.ActiveContentsView as IMapContentsView).MapControl.ActiveTool;
            // -1 means no match. It stays -1 for tools of other classes and for InputLin sub-types
            // outside the switch, and then nothing is checked.
            int index = -1;
            if (tool is InputLin)
            {
                // SubType is cast to LinType. Each case must mirror the LinType the matching
                // ItemClick branch passes; for example, LinType.Double comes only from the
                // double-line branch and maps to 12.
                LinType subType = (LinType)tool.SubType;
                switch (subType)
                {
                    case LinType.Random:
                        index = 0;
                        break;
                    case LinType.Bezier:
                        index = 1;
                        break;
                    case LinType.VerLine:
                        index = 2;
                        break;
                    case LinType.ArcThreePnt:
                        index = 3;
                        break;
                    case LinType.ArcCenter:
                        index = 4;
                        break;
                    case LinType.Rectangle:
                        index = 5;
                        break;
                    case LinType.VertRectangle:
                        index = 6;
                        break;
                    case LinType.Paralle:
                        index = 7;
                        break;
                    case LinType.CircleCenter:
                        index = 8;
                        break;
                    case LinType.InscribedCircle:
                        index = 9;
                        break;
                    case LinType.CircumCircle:
                        index = 10;
                        break;
                    case LinType.Ellipse:
                        index = 11;
                        break;
                    case LinType.Double:
                        index = 12;
                        break;
                    default:
                        break;
                }
            }
            else if (tool is InputParallelLin)//并行线录入
            {
                index = 13;
            }
            else if (tool is InputComLine)//复合线录入
            {
                index = 14;
            }
            else if (tool is PickUpLine)//拾取
            {
                // Index 15 (keyboard entry) has no branch because it never installs a tool.
                index = 16;
            }

            if (index != -1)
            {
                // index is 0 to 14 or 16 here, always within the 17 entries.
                m_Hook.PluginContainer.SetGalleryItemCheckState(m_GItemList[index], true);
            }

        }

        #endregion

    }
}
