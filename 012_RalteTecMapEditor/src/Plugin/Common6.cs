/*
 * Adds a menu command for joining lines end to end; a click opens a modal merge-line dialog on the
 * active map. OnCreate stores the hook and subscribes to state changes, and the handler passes
 * only the line-editable flag to DesktopStateManager. OnClick needs the hook from OnCreate and
 * does nothing unless the active view is a map view that has a map control.
 */
using System;
using System.Drawing;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.Desktop.UI.Controls;
using RalteTec.PlugUtility;
using Resources = RalteTec.Desktop.Resources;
using ResString = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
    [Plugin(CategoryName = "MarkupTaskOperation", Author = "RalteTec", Version = "1.0.0.0", Description = "MapGIS矢量数据线平接插件")]
    public class Common6 : ICommand
    {
        /// <summary>
        /// The hook from OnCreate, shared by OnClick and the state handler.
        /// </summary>
        IApplication hk;
        public Bitmap Bitmap
        {
            get { return Resources.Png_ConnectLineByLine_16; }
        }

        public string Caption
        {
            get { return ResString.String_TileJunctionBar + "(&T)"; }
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
            get { return ResString.String_TileJunctionBar; }
        }

        public string Name
        {
            // Name is an empty string, not an identifier.
            get { return ""; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl primaryMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // Stops early when the map view has no control yet.
                if (primaryMapControl == null) return;

                //线平接确保只对文件地图的线编辑图层有效
                MergeLineForm connareaForm = new MergeLineForm(primaryMapControl.ActiveMap);
                connareaForm.ShowDialog();
                // Releases the dialog, which ShowDialog leaves undisposed after it closes.
                connareaForm.Dispose();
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
            //只响应线图层
            DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Line_Editable);
        }

        public string Tooltip
        {
            get { return ResString.String_TileJunctionBar; }
        }
    }
}
