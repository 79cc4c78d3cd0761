/*
 * Adds a menu command for measuring distance; a click installs a distance-measure tool on the
 * active map control. OnCreate stores the hook and subscribes to state changes. The handler passes
 * DesktopStateManager a mask of three conditions: an open document, an existing active map view,
 * and a view that is not in 3D sphere mode. OnClick relies on the hook from OnCreate.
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
    [Plugin(CategoryName = "MarkupTaskOperation", Author = "RalteTec", Version = "1.0.0.0", Description = "MapGIS矢量数据距离量算插件")]
    public class DisMeasure : ICommand
    {
        /// <summary>
        /// The application hook that OnCreate sets; it is read on each click and on each state
        /// change.
        /// </summary>
        IApplication hk;
        public Bitmap Bitmap
        {
            get { return Resources.Png_DisMeasure_16; }
        }

        public string Caption
        {
            // Appending "(&D)" marks D as the caption's access key.
            get { return ResString.String_DistanceMeasure + "(&D)"; }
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
            get { return false ; }
        }

        public string Name
        {
            get { return "DisMeasure"; }
        }

        public string Tooltip
        {
            get { return ResString.String_DistanceMeasure; }
        }

        public string Message
        {
            get { return ResString.String_DistanceMeasure; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl primaryMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                //使用距离量算工具
                MeasureDistance distMeasure = new MeasureDistance(primaryMapControl);                
                // A new MeasureDistance is built on each click and given to the map control.
                primaryMapControl.SetBasTool(distMeasure);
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
            // Availability here follows document and view state, not a layer type as in the
            // editing commands.
            DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.OpenDocument | StateEnum.Map_ActiveView_Exist | StateEnum.View_Not_3DSphere_Mode);
        }
    }
}
