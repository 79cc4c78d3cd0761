/*
 * Adds a menu command for merging features. A click puts a combine tool on the active map control,
 * and the merge itself happens later through that tool's interaction with the map. OnCreate stores
 * the hook and subscribes to state changes. Each change is forwarded to DesktopStateManager with
 * the point, line and polygon editable flags. OnClick depends on the stored hook.
 */
using System;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoObjects;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.Desktop.UI.Controls;
using System.Drawing.Drawing2D;
using System.Drawing;
using RalteTec.PlugUtility;
using Resources = RalteTec.Desktop.Resources;
using ResString = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
    [Plugin(CategoryName = "MarkupTaskOperation", Author = "RalteTec", Version = "1.0.0.0", Description = "MapGIS矢量数据与要素合并插件")]
    public class Combinate : ICommand
    {
        /// <summary>
        /// Set once by OnCreate; OnClick and the state handler read it.
        /// </summary>
        private IApplication hk;
        public System.Drawing.Bitmap Bitmap
        {
            get { return Resources.Png_CombinateFeature_16; }
        }

        public string Caption
        {
            get { return ResString.String_ConbineFeatures + "(&C)"; }
        }

        public string Category
        {
            get { return ResString.String_CommonEdit; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            // Fixed false, whatever the application state.
            get { return false; ; }
        }

        public string Name
        {
            get { return "Combinate"; }
        }

        public string Tooltip
        {
            get { return ResString.String_ConbineFeatures; }
        }

        public string Message
        {
            get { return ResString.String_ConbineFeatures; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl primaryMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                //使用要素合并地图工具
                CombinateTool CombinateTool = new CombinateTool(primaryMapControl);
                // The click returns as soon as the tool is handed to the control; no dialog is
                // shown.
                primaryMapControl.SetBasTool(CombinateTool);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The three editable flags are OR-ed into one mask before being passed on.
            DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Point_Editable | StateEnum.Line_Editable | StateEnum.Polygon_Editable, false);
        }
    }
}
