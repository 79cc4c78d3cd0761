/*
 * Adds a menu command that opens the map-sheet edge-joining window for the active map. OnCreate
 * keeps the hook and subscribes to state changes, and each change reaches DesktopStateManager with
 * only the visible-line flag. OnClick reads the active view through the stored hook. Unlike the
 * other dialog commands here, it shows its window modelessly and also passes the window the hook.
 */
using System;
using System.Drawing;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using System.Windows.Forms;
using RalteTec.Desktop.UI.Controls;
using Resources = RalteTec.Desktop.Resources;
using ResString = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
    [Plugin(CategoryName = "MarkupTaskOperation", Author = "RalteTec", Version = "1.0.0.0", Description = "MapGIS矢量数据图幅边连接插件")]
    public class JoinEdgeCmd : ICommand
    {
        /// <summary>
        /// The hook from OnCreate; OnClick reads it, and it is also passed to the joining window.
        /// </summary>
        IApplication hk;
        public Bitmap Bitmap
        {
            get { return Resources.Png_ConnectLineByMapSheet_16; }
        }

        public string Caption
        {
            get { return ResString.String_FrameLinkEdge; }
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
            get { return ResString.String_FrameLinkEdge; }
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
                // Returns without doing anything when the map view has no map control.
                if (primaryMapControl == null) return;

                //线接边确保只对文件地图的线编辑图层有效
                //图幅连接线
                JoinEdgeForm JoinEdge = new JoinEdgeForm(primaryMapControl, hk);
                // Show returns at once, so the window stays open while the user keeps working in
                // the main window. Its owner is a wrapper around the main window handle, and this
                // method does not dispose the window.
                JoinEdge.Show(new Win32Window(XHelp.GetMainWindowHandle()));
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
            //显示的线
            DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Line_Visible);
        }

        public string Tooltip
        {
            get { return ResString.String_FrameLinkEdge; }
        }
    }
}
