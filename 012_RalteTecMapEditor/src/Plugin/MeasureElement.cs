/*
 * Adds a menu command for measuring existing map features; a click puts a feature-measure tool on
 * the active map control. OnCreate stores the hook and subscribes to state changes. Each change is
 * forwarded to DesktopStateManager with the visible-line and visible-polygon flags. So
 * availability follows layer visibility rather than document state, unlike the other measure
 * commands. OnClick depends on the hook from OnCreate.
 */
using System;
using System.Drawing;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.Desktop.UI.Controls;
using RalteTec.PlugUtility;
using Resources = RalteTec.Desktop.Resources;
using ResString = RalteTec.MapEditor.Plugin.Properties.Resources;

namespace RalteTec.MapEditor.Plugin
{
    [Plugin(CategoryName = "MarkupTaskOperation", Author = "RalteTec", Version = "1.0.0.0", Description = "MapGIS矢量数据要素量算插件")]
    public class MeasureElement : ICommand
    {
        /// <summary>
        /// The hook that OnCreate stores; OnClick and the state handler read it.
        /// </summary>
        IApplication hk;
        public Bitmap Bitmap
        {
            get { return Resources.Png_MeasureElement_16; }
        }

        public string Caption
        {
            // "(&E)" marks E as the caption's access key.
            get { return ResString.String_ElementMeasure + "(&E)"; }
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
            get { return "MeasureElement"; }
        }

        public string Tooltip
        {
            get { return ResString.String_ElementMeasure; }
        }

        public string Message
        {
            get { return ResString.String_ElementMeasure; }
        }

        public void OnClick()
        {
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is IMapContentsView)
            {
                MapControl primaryMapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                //使用地物量算工具
                MeasureOid MeasureOid = new MeasureOid(primaryMapControl);
                // A new MeasureOid is built on each click and set on the control.
                primaryMapControl.SetBasTool(MeasureOid);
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
            // The visible-line and visible-polygon flags are OR-ed into one mask.
            DesktopStateManager.SetPluginEnable(this.hk, this, e, StateEnum.Line_Visible | StateEnum.Polygon_Visible, false);
        }
    }
}
