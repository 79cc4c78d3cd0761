/*
 * Lets the user pick a layer of the active map that has a visible chart theme, then installs a
 * MoveThemeTool for that layer on the map control. OnCreate stores the application hook and
 * subscribes to state changes. OnClick and the state handler both read that stored hook, so
 * OnCreate must run first. OnClick gathers candidate layers through the recursive GetThemeLayer
 * and shows SelectLayerForm only when there is more than one to choose from.
 */
using System.Collections.Generic;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.WorkSpaceEngine;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 制作专题图，移动专题图图层的位置插件命令
    /// </summary>
    public class ChangeThemePos : ICommand, IPlugin
    {
        /// <summary>
        /// Application hook, assigned only in OnCreate and read by OnClick and
        /// StateManager_StateChangedEvent.
        /// </summary>
        private IApplication hk = null;

        #region ICommand 成员
        /// <summary>
        /// 件的图片
        /// </summary>
        public Bitmap Bitmap
        {
            get { return null; }
        }
        /// <summary>
        /// 插件标题
        /// </summary>
        public string Caption
        {
            get { return Resources.String_MoveChartTheme; }
        }
        /// <summary>
        /// 插件类别
        /// </summary>
        public string Category
        {
            get { return Resources.String_Tools; }
        }
        /// <summary>
        /// 插件是否被勾选
        /// </summary>
        public bool Checked
        {
            get { return false; }
        }
        /// <summary>
        /// 插件是否可用
        /// </summary>
        public bool Enabled
        {
            // Always false here; the state-change handler passes this plugin and its required
            // state flags to DesktopStateManager.SetPluginEnable.
            get { return false; }
        }
        /// <summary>
        /// 消息提示信息
        /// </summary>
        public string Message
        {
            get { return Resources.String_MoveChartTheme; }
        }
        /// <summary>
        /// 插件的名称
        /// </summary>
        public string Name
        {
            // Empty string, whereas the other commands return ToString().
            get { return ""; }
        }
        /// <summary>
        /// 插件提示信息
        /// </summary>
        public string Tooltip
        {
            get { return Resources.String_MoveChartTheme; }
        }
        /// <summary>
        /// 处理插件的单击事件
        /// </summary>
        public void OnClick()
        {
            // Only a map view supplies a MapControl; with any other view, or none, the click does
            // nothing.
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // Searches the whole active map, including layers nested inside group layers.
                List<MapLayer> layers = GetThemeLayer(mapControl.ActiveMap);
                if (layers != null && layers.Count > 0)
                {
                    MapLayer layer = null;
                    // With several candidates the user chooses, and cancelling leaves layer null
                    // so no tool is installed; with exactly one candidate, say a single charted
                    // layer, the dialog is skipped.
                    if (layers.Count > 1)
                    {
                        using (SelectLayerForm dlg = new SelectLayerForm(layers))
                        {
                            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                layer = dlg.Layer;
                            }
                        }
                    }
                    else
                    {
                        layer = layers[0];
                    }
                    if (layer != null)
                    {
                        // After installing the tool it is read back from ActiveTool; the cast
                        // gives null if the active tool is not a MoveThemeTool, and then Layer is
                        // not assigned again.
                        mapControl.SetBasTool(new MoveThemeTool(mapControl, layer));
                        MoveThemeTool tool = mapControl.ActiveTool as MoveThemeTool;
                        if (tool != null)
                        {
                            tool.Layer = layer;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 插件加载事件
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            hk = hook;
            // The subscription lets the command's enabled state follow application state changes.
            hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        #endregion
        /// <summary>
        /// 根据主体状态是否改变改变此按钮的状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.BasTool | StateEnum.Map_Document | StateEnum.View_Map, false);
        }
        /// <summary>
        /// 获取所有专题图的图层
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private List<MapLayer> GetThemeLayer(RalteTec.GeoMap.DocumentItem item)
        {
            // Each call builds its own list and callers merge results with AddRange, so the
            // recursion returns one flat list in map and group order.
            List<MapLayer> layers = new List<MapLayer>();
            // A Map recurses into its layers, a GroupLayer into its children and a MapLayer is
            // tested directly; any other item type yields an empty list.
            if (item is RalteTec.GeoMap.Map)
            {
                RalteTec.GeoMap.Map map = item as RalteTec.GeoMap.Map;
                for (int i = 0, length = map.LayerCount; i < length; i++)
                {
                    layers.AddRange(GetThemeLayer(map.get_Layer(i)));
                }
            }
            else if (item is RalteTec.GeoMap.GroupLayer)
            {
                RalteTec.GeoMap.GroupLayer group = item as RalteTec.GeoMap.GroupLayer;
                for (int i = 0, length = group.Count; i < length; i++)
                {
                    layers.AddRange(GetThemeLayer(group[i]));
                }
            }
            else if (item is RalteTec.GeoMap.MapLayer)
            {
                RalteTec.GeoMap.MapLayer mapLayer = item as RalteTec.GeoMap.MapLayer;
                RalteTec.GeoMap.Themes themes = mapLayer.Themes;
                // The break adds a layer at most once; for example, themes [range, hidden chart,
                // visible chart, chart] add the layer once at index 2, while a layer whose chart
                // themes are all hidden is not offered.
                for (int i = 0, length = themes.Count; i < length; i++)
                {
                    RalteTec.GeoMap.Theme theme = themes.GetTheme(i);
                    if (theme is RalteTec.GeoMap.ChartTheme && theme.Visible)
                    {
                        layers.Add(mapLayer);
                        break;
                    }
                }
            }
            return layers;
        }
    }
}
