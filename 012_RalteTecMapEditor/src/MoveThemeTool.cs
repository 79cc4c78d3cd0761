/*
 * A map editing tool that moves the symbols of a layer's chart theme to wherever the user
 * left-clicks. A left click looks up the first visible chart theme on the layer and turns the
 * click into layer coordinates. It then selects objects near that point and, for each hit, moves
 * or adds the theme position stored under the object's first ID, then refreshes the map. A right
 * click sets a flag so that the next context-menu request clears the active tool instead of
 * showing a menu.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GISControl;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 单个专题图元素移动工具（比如单个地质图属性元素）
    /// </summary>
    public class MoveThemeTool : GISBasTool
    {
        //地图控件
        private MapControl mapCtrl;

        //转换矩阵
        private Transformation trans;

        //被操作的地图图层对象
        private MapLayer layer;

        //是否允许右键弹出菜单
        private bool allowMenu = true;

        public MoveThemeTool(MapControl mapCtrl, MapLayer layer)
        {
            this.mapCtrl = mapCtrl;
            // The transformation is read once here and reused for every click's coordinate
            // conversion and selection.
            this.trans = this.mapCtrl.Transformation;
            this.layer = layer;
        }

        public MapLayer Layer
        {
            get
            {
                return this.layer;
            }
            set
            {
                // GetTheme reads this field on every click, so assigning a different layer
                // retargets the tool; a null layer makes left clicks do nothing.
                this.layer = value;
            }
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // With no visible chart theme the click is still passed on to the base tool, but
                // nothing is moved.
                ChartTheme chartTheme = GetTheme();
                if (null != chartTheme)
                {
                    // The converted point serves both as the selection search point and as the new
                    // symbol position.
                    RalteTec.GeoObjects.Geometry.Dot dot = CoordinateTran.Wp2Lp(this.trans, this.layer, e.Location);

                    //选中专题图符号
                    QueryDef queryDef = new QueryDef();
                    queryDef.SetNear(dot, 0, 0);
                    SelectOption option = new SelectOption();
                    option.DataType = SelectDataType.Obj;
                    option.SelMode = SelectMode.Add;
                    option.LayerCtrl = SelectLayerControl.OpendAndLabeled;
                    option.UnMode = UnionMode.Ignore;
                    SelectSet pSelectSet = this.layer.Select(queryDef, true, this.trans, option);

                    if (0 < CommMethods.GetSelectCount(pSelectSet))
                    {
                        //遍历选择集
                        List<SelectSetItem> itemList = pSelectSet.Get();
                        foreach (SelectSetItem item in itemList)
                        {
                            //构造专题图元素和专题关联的属性几何图形联系
                            List<long> idList = item.IDList;
                            // Only the first ID of each selected item is used, and items without
                            // IDs are skipped.
                            if (null != idList && 0 < idList.Count)
                            {
                                //该属性点如果已经存在于属性点集合中，
                                bool bExist = false;
                                //要设置到属性点集合中的属性点引用
                                List<ThemePos> destMapPosList = chartTheme.GetThemePos();
                                // An existing entry with the same ID is moved in place; otherwise
                                // a new one is appended. Example: with positions for IDs 3 and 7,
                                // clicking object 7 moves entry 7 and the count stays 2; clicking
                                // object 9 appends a third entry.
                                foreach (ThemePos themePos in destMapPosList)
                                {
                                    if (themePos.Id == idList[0])
                                    {
                                        bExist = true;
                                        themePos.Dot = dot;
                                        break;
                                    }
                                }

                                if (false == bExist)
                                {
                                    ThemePos themePos = new ThemePos();
                                    themePos.Dot = dot;
                                    themePos.Id = idList[0];
                                    destMapPosList.Add(themePos);
                                }

                                // The list is written back after each item so the theme holds the
                                // updated positions.
                                chartTheme.SetThemePos(destMapPosList);
                            }

                        }

                        // The map is refreshed once, after every hit has been handled.
                        this.mapCtrl.TryRefresh();
                    }
                }
                
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Pressing the right button arms OnContextMenu to end the tool rather than show a
                // menu.
                this.allowMenu = false;
            }

            return base.OnMouseDown(sender, e);
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            this.mapCtrl.Cursor = MyCursors.Cross;
            return base.OnMouseMove(sender, e);
        }

        public override int OnContextMenu(int X, int Y)
        {

            // This consumes and resets the flag, restores the default cursor and clears the map's
            // active tool, returning 1 instead of the base result.
            if (!this.allowMenu)
            {
                this.allowMenu = true;
                this.mapCtrl.Cursor = Cursors.Default;
                this.mapCtrl.SetBasTool(null);
                return 1;
            }

            return base.OnContextMenu(X, Y);
        }

        /// <summary>
        /// 获取专题图层中的专题，专题存在，且可见
        /// </summary>
        /// <returns></returns>
        private ChartTheme GetTheme()
        {
            // Themes are scanned by index and the first one that is both a ChartTheme and visible
            // wins; null is returned if the layer is null or no theme qualifies.
            ChartTheme chartTheme = null;
            if (null != this.layer)
            {
                Themes themes = this.layer.Themes;
                int count = themes.Count;
                for (int i = 0; i < count; i++)
                {
                    Theme theme = themes.GetTheme(i);
                    if (theme is ChartTheme && theme.Visible == true)
                    {
                        chartTheme = theme as ChartTheme;
                        break;
                    }
                }
            }

            return chartTheme;
        }
    }
}
