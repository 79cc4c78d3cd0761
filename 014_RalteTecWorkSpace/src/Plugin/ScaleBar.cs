/*
 * Toolbar combo box that shows the current scale as "1:N" and lets the user type a new one. It
 * works against either the active map view's MapControl or the map element picked in a layout
 * view. OnCreate subscribes to the application-loaded, view-changed and state-changed events;
 * ReSetMapControl and UpdateMapElement then choose the target and hook its FinishDrawing or
 * UpdateElement event, so redraws push the scale back into the box. Typed text goes through
 * EditValueChanged, which parses it and rescales the map control or the element. The bUpdateText
 * flag is raised around every write the plugin makes itself, so handlers fired by that write skip
 * their work instead of looping.
 */
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec.WorkSpace.Plugin.Properties;
using RalteTec.GISControl;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap.EditUtility;

namespace RalteTec.WorkSpace.Plugin
{
    public class ScaleBar : IEditCombobox, IPlugin
    {
        private IApplication hk = null;                                  //插件Hook，用于和主程序交互
        /// <summary>
        /// Static copy of the hook from OnCreate, which lets the static SetMapElement and
        /// RemoveMapElement reach the registered instance; it stays null until OnCreate runs.
        /// </summary>
        private static IApplication stApp = null;
        private List<ComboBoxItem> items = new List<ComboBoxItem>();     //预设的比例尺集合
        /// <summary>
        /// Re-entrancy guard that is true while this plugin writes the box text or changes a scale;
        /// EditValueChanged, mapCtrl_FinishDrawing and mapElement_UpdateElement do their main work
        /// only while it is false.
        /// </summary>
        private bool bUpdateText = false;
        /// <summary>
        /// MapControl of the active map view, cleared by ReSetMapControl whenever the view changes;
        /// it is null in any other view, which makes the map branch of EditValueChanged ignore
        /// input.
        /// </summary>
        private MapControl mapCtrl = null;
        /// <summary>
        /// Layout map element whose scale is shown; it is set through UpdateMapElement and cleared
        /// by RemoveElement when that same element is removed.
        /// </summary>
        private MapElement mapElement = null;
        /// <summary>
        /// Last value typed while a layout view is active, or null for non-string input;
        /// GetOldValue reads it back when the element changes.
        /// </summary>
        private string text = null;
        /// <summary>
        /// Fills the nine preset scales, from 1:5000 to 1:1000000, and each item's display text
        /// equals its value.
        /// </summary>
        public ScaleBar()
        {
            ComboBoxItem item = new ComboBoxItem("1:5000", "1:5000");
            items.Add(item);

            item = new ComboBoxItem("1:10000", "1:10000");
            items.Add(item);

            item = new ComboBoxItem("1:25000", "1:25000");
            items.Add(item);

            item = new ComboBoxItem("1:50000", "1:50000");
            items.Add(item);

            item = new ComboBoxItem("1:100000", "1:100000");
            items.Add(item);

            item = new ComboBoxItem("1:200000", "1:200000");
            items.Add(item);

            item = new ComboBoxItem("1:250000", "1:250000");
            items.Add(item);

            item = new ComboBoxItem("1:500000", "1:500000");
            items.Add(item);

            item = new ComboBoxItem("1:1000000", "1:1000000");
            items.Add(item);
        }

        #region IEditCombobox 成员
        /// <summary>
        /// 编辑单元的Caption
        /// </summary>
        public string Caption
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 所属的文件夹分类名
        /// </summary>
        public string Category
        {
            get
            {
                return Properties.Resources.String_CommonTools;
            }
        }

        /// <summary>
        /// 下拉列表显示的行数
        /// </summary>
        public int DropDownRows
        {
            get
            {
                // The list height follows the preset count, which is nine rows.
                return items.Count;
            }
        }

        /// <summary>
        /// 是否容许编辑框中的值发生编辑
        /// </summary>
        public bool Editable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 是否可值
        /// </summary>
        public bool Enabled
        {
            get
            {
                // The box starts disabled; StateManager_StateChangedEvent switches it on through
                // PluginEnable.
                return false;
            }
        }

        /// <summary>
        /// 是否显示下拉列表
        /// </summary>
        public bool IsDropDown
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 比例尺预设集合
        /// </summary>
        public ComboBoxItem[] Items
        {
            get
            {
                return items.ToArray();
            }
        }

        /// <summary>
        /// 消息
        /// </summary>
        public string Message
        {
            get
            {
                return Properties.Resources.String_Scale;
            }
        }

        /// <summary>
        /// 插件编辑框对象的名称
        /// </summary>
        public string Name
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 编辑框Tooltip
        /// </summary>
        public string Tooltip
        {
            get
            {
                return RalteTec.WorkSpace.Plugin.Properties.Resources.String_CurrentWindowScale;
            }
        }

        /// <summary>
        /// 编辑框的默认值
        /// </summary>
        public object Value
        {
            get
            {
                // Initial text, equal to the first preset.
                return "1:5000";
            }
        }

        /// <summary>
        /// 编辑框的宽度
        /// </summary>
        public int Width
        {
            get
            {
                return 150;
            }
        }

        /// <summary>
        /// 编辑值发生改变后的响应方法
        /// </summary>
        /// <param name="value">新值</param>
        public void EditValueChanged(object value)
        {
            // Which branch runs depends on the type of the active view, not on whether mapCtrl or
            // mapElement is set.
            if (CommFunctions.IsMapView(hk))
            {
                // Input is ignored unless it is a string, a map control with an active map is
                // tracked, and no self-made update is in progress.
                if (value is string && mapCtrl != null && mapCtrl.ActiveMap != null && bUpdateText == false)  //是字符串
                {
                    // These defaults never reach SetMapScale, because a successful parse
                    // overwrites both values and any failure returns below first.
                    double value1 = 1;
                    double value2 = 5000;

                    bool isException = false;

                    string strValue = value as string;
                    string[] vals = strValue.Split(':');
                    if (vals != null && vals.Length > 1)
                    {
                        try
                        {
                            value1 = Convert.ToDouble(vals[0]);
                        }
                        catch
                        {
                            isException = true;
                        }

                        try
                        {
                            value2 = Convert.ToDouble(vals[1]);
                        }
                        catch
                        {
                            isException = true;
                        }
                    }
                    else
                    {
                        isException = true;
                    }

                    // On invalid text the box is reset to the control's real scale, or emptied
                    // when that scale is zero.
                    if (isException)
                    {
                        //上次sender事件还没有完成之前，屏蔽掉其他事件（FinishDrawing事件的sender会动态改变），防止死循环
                        bUpdateText = true;
                        if (mapCtrl != null)
                        {
                            double mapScale = mapCtrl.GetMapScale();
                            string curtext = "";
                            if (Math.Abs(mapScale) > 1e-9)
                            {
                                curtext = "1:" + mapScale;
                            }
                            hk.PluginContainer.SetEditComboboxText(this, curtext);
                        }
                        bUpdateText = false;
                        return;
                    }

                    //需要设置比例尺
                    if (Math.Abs(value1) > 1e-9)
                    {
                        //上次sender事件还没有完成之前，屏蔽掉其他事件（FinishDrawing事件的sender会动态改变），防止死循环
                        bUpdateText = true;
                        // The typed ratio becomes the scale denominator, so "2:10000" sets 5000; a
                        // left side at or near zero, such as "0:500", skips this step and leaves
                        // the typed text as it is.
                        mapCtrl.SetMapScale(value2 / value1);
                        bUpdateText = false;
                        return;
                    }
                }
            }
            else if (CommFunctions.IsLayoutView(hk))
            {
                // The value is stored before any check, so GetOldValue sees the latest input even
                // when the rest of this branch is skipped.
                text = value as string;

                if (value is string && mapElement != null && bUpdateText == false)  //是字符串
                {
                    double value1 = 1;
                    double value2 = 5000;

                    bool isException = false;

                    string strValue = value as string;
                    string[] vals = strValue.Split(':');
                    if (vals != null && vals.Length > 1)
                    {
                        try
                        {
                            value1 = Convert.ToDouble(vals[0]);
                        }
                        catch
                        {
                            isException = true;
                        }

                        try
                        {
                            value2 = Convert.ToDouble(vals[1]);
                        }
                        catch
                        {
                            isException = true;
                        }
                    }
                    else
                    {
                        isException = true;
                    }

                    if (isException)
                    {
                        //上次sender事件还没有完成之前，屏蔽掉其他事件（FinishDrawing事件的sender会动态改变），防止死循环
                        bUpdateText = true;
                        // Invalid text is replaced by the scale computed from the element.
                        hk.PluginContainer.SetEditComboboxText(this, CalcScale());
                        bUpdateText = false;
                        return;
                    }

                    //需要设置比例尺
                    if (Math.Abs(value1) > 1e-9)
                    {
                        //上次sender事件还没有完成之前，屏蔽掉其他事件（FinishDrawing事件的sender会动态改变），防止死循环
                        bUpdateText = true;

                        // The element is rescaled before the text is set, so CalcScale below reads
                        // the new view range; a left side at or near zero skips this whole block
                        // and changes nothing.
                        SetMapScale(value2 / value1);

                        // A left side of exactly 1 echoes the typed denominator, so "1:2500" stays
                        // as typed, while other ratios such as "2:10000" are replaced by the
                        // computed value.
                        if (value1 == 1)    //1:2500
                        {
                            hk.PluginContainer.SetEditComboboxText(this, "1:" + vals[1].ToString());
                        }
                        else    //1:定比例
                        {
                            hk.PluginContainer.SetEditComboboxText(this, CalcScale());   //重新计算当前比例尺
                        }
                        LayoutControl layoutCtrl = CommFunctions.GetLayoutControl(hk);
                        if (layoutCtrl != null && layoutCtrl != null)
                        {
                            layoutCtrl.RefreshElement(mapElement, true);     //如果是在布局空间，需要刷新一下，否则导出的图会出现局部不正常
                        }

                        bUpdateText = false;
                    }
                }
            }
        }
        #endregion

        #region IPlugin 成员
        /// <summary>
        /// 插件创建，获取应用程序接口
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            // hook must be non-null, since it is dereferenced; it is kept both in this instance
            // and in the static stApp.
            hk = hook;
            stApp = hook;
            // Of the three subscriptions, loading and view switching pick the scale target, and
            // state changes toggle whether the box is enabled.
            hook.ApplicationLoadedEvent += new ApplicationLoadedHandler(hook_ApplicationLoadedEvent);
            hook.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The box is enabled for a map view only when that view holds a MapControl, for any
            // layout view, and disabled otherwise.
            bool enable = false;
            if (hk.ActiveContentsView is IMapContentsView)   //地图空间
            {
                if ((hk.ActiveContentsView as IMapContentsView).MapControl != null)
                {
                    enable = true;
                }
            }
            else if (hk.ActiveContentsView is ILayoutContentsView)  //布局空间
            {
                enable = true;
            }
            hk.PluginContainer.PluginEnable(this, enable);
        }

        void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            // The new view decides the target, and the old one is not used.
            ReSetMapControl(contentsView);
        }

        /// <summary>
        /// Event When Application is finished loaded
        /// </summary>
        private void hook_ApplicationLoadedEvent()
        {
            // Once loading ends, the box is synced with whatever view is active.
            ReSetMapControl(hk.ActiveContentsView);
        }

        /// <summary>
        /// 重新设置MapControl
        /// </summary>
        /// <param name="contentsView"></param>
        private void ReSetMapControl(IContentsView contentsView)
        {
            // mapCtrl is cleared first, so a non-map view leaves no stale control behind.
            mapCtrl = null;
            if (contentsView != null && contentsView is IMapContentsView)
            {
                IMapContentsView mapView = contentsView as IMapContentsView;
                if (mapView != null)
                {
                    mapCtrl = mapView.MapControl;
                    if (mapCtrl != null)
                    {
                        // The guard is raised while the initial scale text is written; that text
                        // is empty when the scale is zero.
                        bUpdateText = true;

                        if (mapCtrl != null)
                        {
                            double mapScale = mapCtrl.GetMapScale();
                            string curtext = "";
                            if (Math.Abs(mapScale) > 1e-9)
                            {
                                curtext = "1:" + mapScale;
                            }
                            hk.PluginContainer.SetEditComboboxText(this, curtext);
                        }
                        bUpdateText = false;

                        // Removing the handler before adding it keeps a single subscription when
                        // the same control is selected again; a control being left keeps its own
                        // handler, which mapCtrl_FinishDrawing filters out by handle.
                        mapCtrl.FinishDrawing -= mapCtrl_FinishDrawing;
                        mapCtrl.FinishDrawing += new MapControl.FinishDrawingEventHandle(mapCtrl_FinishDrawing);
                    }
                }
            }
            else if (CommFunctions.IsLayoutView(hk))
            {
                // This checks the application's active view rather than the parameter, and
                // re-applies the current mapElement to refresh the displayed text.
                UpdateMapElement(mapElement);
            }
        }

        /// <summary>
        /// 地图状态发生改变时，动态改变工具条的比例尺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mapCtrl_FinishDrawing(object sender, EventArgs e)
        {
            if (bUpdateText == false)
            {
                //上次sender事件还没有完成之前，屏蔽掉其他事件（FinishDrawing事件的sender会动态改变），防止死循环
                bUpdateText = true;
                MapControl mapCtrlTemp = sender as MapControl;
                if (mapCtrlTemp != null && mapCtrl != null)
                {
                    // Controls that were switched away from still raise this event, so only the
                    // tracked control, matched by Handle, updates the text.
                    if (mapCtrlTemp.Handle == mapCtrl.Handle)
                    {
                        double mapScale = mapCtrl.GetMapScale();
                        string curtext = "";
                        if (Math.Abs(mapScale) > 1e-9)
                        {
                            curtext = "1:" + mapScale;
                        }
                        hk.PluginContainer.SetEditComboboxText(this, curtext);
                    }
                }
                bUpdateText = false;
            }
        }

        public static void SetMapElement(MapElement me)
        {
            if (stApp != null)
            {
                IEditCombobox cbEdit;
                // The registered instance is found by the full type name of ScaleBar; nothing
                // happens before OnCreate or when no ScaleBar is registered under that key.
                stApp.PluginContainer.EditComboboxes.TryGetValue(typeof(ScaleBar).ToString(), out cbEdit);
                if (cbEdit is ScaleBar)
                {
                    (cbEdit as ScaleBar).UpdateMapElement(me);
                }
            }
        }

        public static void RemoveMapElement(MapElement me)
        {
            if (stApp != null)
            {
                IEditCombobox cbEdit;
                // This uses the same lookup as SetMapElement, and the removal only takes effect
                // for the element currently tracked.
                stApp.PluginContainer.EditComboboxes.TryGetValue(typeof(ScaleBar).ToString(), out cbEdit);
                if (cbEdit is ScaleBar)
                {
                    (cbEdit as ScaleBar).RemoveElement(me);
                }
            }
        }

        /// <summary>
        /// 更新地图元素
        /// </summary>
        /// <param name="me">地图元素</param>
        public void UpdateMapElement(MapElement me)
        {
            // The guard covers the whole switch, so text written here does not re-enter the
            // handlers.
            bUpdateText = true;
            if (mapElement != null)
            {
                mapElement.UpdateElement -= new LayoutElement.UpdateElementHandle(mapElement_UpdateElement);
            }
            //保留旧的比例尺值
            double oldScale = GetOldValue();

            // oldScale was read from the last typed text before the switch; a null me just
            // detaches the old element and leaves the text unchanged.
            mapElement = me;
            // 更新比例尺
            if (mapElement != null)
            {
                //当前真实比例尺
                double currScale = GetScaleValue();
                // 如果当前比例尺与之前比例尺不同，显示当前真实比例尺，否则显示之前的比例尺
                if (Math.Abs(oldScale - currScale) > 1e-8)
                {
                    // When the values are more than 1e-8 apart, the element's computed scale is
                    // shown; otherwise the typed value is kept in reformatted form, so typing
                    // "1:5000" and then picking an element whose computed scale is 5000 shows
                    // "1:5000".
                    hk.PluginContainer.SetEditComboboxText(this, CalcScale());
                }
                else
                {
                    hk.PluginContainer.SetEditComboboxText(this, "1:" + oldScale.ToString());
                }
                mapElement.UpdateElement += new LayoutElement.UpdateElementHandle(mapElement_UpdateElement);
            }
            bUpdateText = false;
        }

        /// <summary>
        /// 去除地图元素
        /// </summary>
        /// <param name="me">地图元素</param>
        public void RemoveElement(MapElement me)
        {
            bUpdateText = true;
            // Only the tracked element, matched by Handle, is removed and the text then shows
            // "1:NA"; any other element leaves everything unchanged.
            if (me != null && mapElement != null && me.Handle == mapElement.Handle)
            {
                mapElement.UpdateElement -= new LayoutElement.UpdateElementHandle(mapElement_UpdateElement);
                hk.PluginContainer.SetEditComboboxText(this, "1:NA");
                mapElement = null;
            }
            bUpdateText = false;
        }

        private void mapElement_UpdateElement(object sender, ElementEventArgs e)
        {
            if (bUpdateText == false)
            {
                //上次sender事件还没有完成之前，屏蔽掉其他事件（FinishDrawing事件的sender会动态改变），防止死循环
                bUpdateText = true;
                // Updates from other elements are ignored; only the tracked map element, matched
                // by Handle, refreshes the text.
                if (e.Element is MapElement && mapElement != null && e.Element.Handle == mapElement.Handle)
                {
                    hk.PluginContainer.SetEditComboboxText(this, CalcScale());
                }
                bUpdateText = false;
            }
        }

        private string CalcScale()
        {
            // This uses default double formatting, so a zero scale shows as "1:0", whereas the map
            // view empties the text for zero.
            return "1:" + GetScaleValue();
        }

        private double GetScaleValue()
        {
            // The scale is the element's view-range width divided by its own width, times a unit
            // factor; the result is 0 without an element, a map or a spatial reference, or for
            // coordinate types not listed.
            double scale = 0;

            if (mapElement != null)
            {
                Map map = mapElement.GetMap();
                if (map != null)
                {
                    Rect mapViewRange = mapElement.GetViewRange();
                    Rect element = mapElement.Range;
                    SRefData sr = map.SRSInfo;
                    // 投影转换要处理比例尺
                    if (map.IsProjTrans)
                    {
                        // With projection transformation on, the reference returned by
                        // GetProjTrans decides the units.
                        sr = map.GetProjTrans();
                    }
                    if (sr != null)
                    {
                        switch (sr.Type)
                        {
                            // 大地坐标系
                            case SRefType.SRT_Geograph:
                                {
                                    // 将大地坐标系转换为平面坐标系，大地坐标系的单位为度，考虑到
                                    // 度、分、秒、大地弧度、密位等单位，统一先考虑为度，在求比例尺时再考虑所有单位情况
                                    double nUnitConvert = 1;
                                    // Degrees give GisMath.GetDegreeToMeterVal(null) times 1000,
                                    // minutes and seconds divide that by 60 and 3600, mil divides
                                    // it by 360, and any other angular unit leaves the factor at
                                    // 1.
                                    switch (sr.AngUnit)
                                    {
                                        case SRefLenUnit.SRLU_Degree:
                                            {
                                                nUnitConvert = GisMath.GetDegreeToMeterVal(null) * 1000;
                                                break;
                                            }
                                        case SRefLenUnit.SRLU_Minute:
                                            {
                                                nUnitConvert = (GisMath.GetDegreeToMeterVal(null) * 1000) / 60;
                                                break;
                                            }
                                        case SRefLenUnit.SRLU_Sec:
                                            {
                                                nUnitConvert = (GisMath.GetDegreeToMeterVal(null) * 1000) / 3600;
                                                break;
                                            }
                                        case SRefLenUnit.SRLU_Mil:
                                            {
                                                nUnitConvert = (GisMath.GetDegreeToMeterVal(null) * 1000) / 360;
                                                break;
                                            }
                                    }

                                    // When the length unit is mil, the view width goes through
                                    // AngleConvert.DMSToS before scaling.
                                    if (sr.Unit == SRefLenUnit.SRLU_Mil)
                                    {
                                        // 求出当前展示范围
                                        scale = nUnitConvert * AngleConvert.DMSToS(mapViewRange.XMax - mapViewRange.XMin) / (element.XMax - element.XMin);
                                    }
                                    else
                                    {
                                        scale = nUnitConvert * (mapViewRange.XMax - mapViewRange.XMin) / (element.XMax - element.XMin);
                                    }
                                }
                                break;
                            case SRefType.SRT_GIS:
                            case SRefType.SRT_Engineer:
                                {
                                    // 求出当前展示范围
                                    double val = mapViewRange.XMax - mapViewRange.XMin;

                                    // 考虑平面坐标系的单位，需要转换成统一单位

                                    switch (sr.Unit)
                                    {
                                        case SRefLenUnit.SRLU_Decimeter:
                                            {
                                                val = val / 10;
                                                break;
                                            }
                                        case SRefLenUnit.SRLU_Centimeter:
                                            {
                                                val = val / 100;
                                                break;
                                            }
                                        case SRefLenUnit.SRLU_KMeter:
                                            {
                                                val = val * 1000;
                                                break;
                                            }
                                        case SRefLenUnit.SRLU_Millimeter:
                                            {
                                                val = val / 1000;
                                                break;
                                            }
                                        case SRefLenUnit.SRLU_Meter:
                                            {
                                                break;
                                            }
                                    }

                                    // The view width is first converted to meters (dm /10, cm
                                    // /100, km ×1000, mm /1000, other units unchanged) and then
                                    // multiplied by sr.Rate. For example, a 2 km view width on a
                                    // 0.4-wide element with rate 1 gives 2000 / 0.4 = 5000. A
                                    // zero-width element gives Infinity or NaN rather than an
                                    // exception.
                                    scale = val / (element.XMax - element.XMin) * sr.Rate;
                                }
                                break;
                        }
                    }
                }
            }
            return scale;
        }

        private double GetOldValue()
        {
            // Parses the text after the first colon, or the whole text if there is no colon:
            // "1:25000" gives 25000, "2:10000" gives 10000 because the left side is ignored, and
            // empty or unparsable text gives 0.
            double oldValue = 0;
            if (String.IsNullOrEmpty(text) == false)
            {
                string oldText = text;
                int pos = oldText.IndexOf(":");
                if (pos >= 0)
                {
                    oldText = oldText.Substring(pos + 1);
                }
                try
                {
                    oldValue = Convert.ToDouble(oldText);
                }
                catch
                {
                    oldValue = 0;
                }
            }
            return oldValue;
        }

        private void SetMapScale(double scale)
        {
            // Rescales the element's view range about its centre by the ratio of the target scale
            // to the current scale; with no element or no view range, nothing changes.
            if (mapElement != null)
            {
                //找到窗口展示范围
                Rect rect = mapElement.GetViewRange();
                if (rect != null)
                {
                    //获取当前窗口比例尺
                    double scaleCurr = this.GetScaleValue();

                    //以窗口中心为基点计算四个角坐标
                    Double midX = (rect.XMin + rect.XMax) / 2;
                    Double midY = (rect.YMin + rect.YMax) / 2;

                    // A current scale of 0 is treated as 1, so the new size becomes the target
                    // scale times the old size.
                    if (scaleCurr == 0)
                    {
                        scaleCurr = 1;  //外部调用比较随便，需要外部使用的人保证正确的调用顺序。
                    }
                    //根据当前比例尺和窗口大小计算出实际展示的大小
                    Double difX = scale / scaleCurr * (rect.XMax - rect.XMin);
                    // For example, a current scale of 5000, a target of 10000 and a width of 400
                    // give a width of 800 around the same centre; the height scales by the same
                    // ratio.
                    Double difY = scale / scaleCurr * (rect.YMax - rect.YMin);

                    //计算左下角
                    rect.XMin = midX - difX / 2;
                    rect.YMin = midY - difY / 2;

                    //计算右上角
                    rect.XMax = midX + difX / 2;
                    rect.YMax = midY + difY / 2;

                    // The adjusted rect is applied through SetViewRange.
                    mapElement.SetViewRange(rect);
                }
            }
        }
        #endregion
    }
}
