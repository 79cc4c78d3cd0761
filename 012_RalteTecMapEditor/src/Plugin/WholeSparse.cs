/*
 * Adds a menu command for thinning polygon features across a whole layer; a click installs a
 * sparse tool on the active map control. Availability is decided in two stages. The state handler
 * first looks up the active editable vector layer itself and disables the command when there is
 * none, or when the layer's parent is a FileLayer6x. Only otherwise does it defer to
 * DesktopStateManager with the active-polygon flag. OnCreate must run with a non-null hook before
 * either handler can work.
 */
using System;
using System.Drawing;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GISControl;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.Desktop.UI.Controls;
using RalteTec.PlugUtility;
using Resources = RalteTec.Desktop.Resources;
using ResString = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
    [Plugin(CategoryName = "MarkupTaskOperation", Author = "RalteTec", Version = "1.0.0.0", Description = "MapGIS矢量数据多边形面状要素稀疏插件")]
    public class WholeSparse : ICommand
    {
        /// <summary>
        /// The application hook; null until OnCreate runs.
        /// </summary>
        IApplication hk;
        public Bitmap Bitmap
        {
            get { return Resources.Png_WholeSparse_16; }
        }

        public string Caption
        {
            get { return ResString.String_WholeRegRarefy; }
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
            get { return false; }
        }

        public string Message
        {
            get { return ResString.String_WholeRegRarefy; }
        }

        public string Name
        {
            // Name is an empty string.
            get { return ""; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl primaryMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // Stops when the map view has no control.
                if (primaryMapControl == null) return;
                //使用整体稀疏工具
                WholeRegSparse WholeRegSparse = new WholeRegSparse(primaryMapControl);
                primaryMapControl.SetBasTool(WholeRegSparse);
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
            if (this.hk != null)
            {
                // The active layer is looked up on the map control obtained from the hook, limited
                // to editable vector layers.
                MapLayer mapLayer = CommMethods.GetActiveLayer(CommMethods.GetMapControl(this.hk), EditLayerType.EditVectorLayer);
                if (mapLayer == null || mapLayer.Parent is FileLayer6x)
                {
                    // Disabling the command and returning means this state change never reaches
                    // SetPluginEnable.
                    this.hk.PluginContainer.PluginEnable(this, false);
                    return;
                }
                // Reached only when there is an active layer whose parent is not a FileLayer6x.
                DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Polygon_Active, true);
            }
            else
            {
                this.hk.PluginContainer.PluginEnable(this, false);
            }
            
        }

        public string Tooltip
        {
            get { return ResString.String_WholeRegRarefy; }
        }
    }
}
