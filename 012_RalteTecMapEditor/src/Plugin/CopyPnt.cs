/*
 * Exposes a copy command for point items to the plugin host. When clicked, it installs a CopyTool
 * on the MapControl of the active map view and restricts that tool to SelectDataType.enumPoint.
 * OnCreate stores the host application and subscribes to state changes, and each change is passed
 * to DesktopStateManager.SetPluginEnable with the Map_Ani_Point flag. OnCreate must therefore have
 * run with a non-null hook before OnClick is called.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor.Plugin
{
    public class CopyPnt : ICommand, IPlugin
    {
        IApplication app = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Desktop.Resources.Png_PntCopy_16
                    ;
            }
        }

        public string Caption
        {
            get
            {
                // "(&C)" gives the caption C as its access key.
                return Properties.Resources.String_CopyPointAnn + "(&C)";
            }
        }

        public string Category
        {
            get { return Properties.Resources.String_PointEdit; }
        }

        public bool Checked
        {
            get
            {
                return false;
            }
        }

        public bool Enabled
        {
            get
            {
                // This is a fixed false, independent of any state.
                return false;
            }
        }

        public string Message
        {
            get { return Properties.Resources.String_CopyPointAnn; }
        }

        public string Name
        {
            get
            {
                // With no override present, this returns RalteTec.MapEditor.Plugin.CopyPnt.
                return this.ToString();
            }
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_CopyPointAnn; }
        }

        public void OnClick()
        {               
            // The is check rejects both a null view and a non-map view, and in either case the
            // click does nothing.
            if (app.ActiveContentsView != null && app.ActiveContentsView is IMapContentsView)
            {
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                // The second constructor argument is passed as null. enumPoint limits the tool to
                // point data, and the copy happens later through the installed tool, not here.
                CopyTool tool = new CopyTool(mapControl, null, SelectDataType.enumPoint);
                mapControl.SetBasTool(tool);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
                // Every call with a non-null hook adds another handler; a null hook is ignored.
                app.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // This handler has no access modifier, which still makes it private in C#. It forwards
            // each state change with Map_Ani_Point.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Map_Ani_Point, false);
        }
    }
}
