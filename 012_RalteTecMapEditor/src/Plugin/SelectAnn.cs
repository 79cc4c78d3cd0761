/*
 * Exposes an annotation selection command to the plugin host. When clicked, it first opens or
 * activates the selection-set view through CommMethods. It then installs a SelectData tool for
 * SelectDataType.enumAnnotation on the active MapControl and subscribes to that tool's
 * StateChanged event. Each tool state change is re-raised through the host's state manager. State
 * changes from the manager go to DesktopStateManager.SetPluginEnable with the Ann_Editable flag.
 * The icon size follows Application.IsRibbon.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;
using RalteTec.Desktop.UI.Controls;

namespace RalteTec.MapEditor.Plugin
{
    public class SelectAnn : ICommand, IPlugin
    {
        IApplication app = null;

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // The 16-pixel icon is used outside ribbon mode, and the 32-pixel icon in ribbon
                // mode.
                if (!Application.IsRibbon)
                    return Desktop.Resources.Png_SelectAnnItem_16;
                else
                {
                    return Desktop.Resources.Png_SelectAnnItem_32;
                }
            }
        }

        public string Caption
        {
            get
            {
                // "(&N)" sets N as the access key.
                return Properties.Resources.String_SelectAnn + "(&N)";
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
                // The getter returns false in every case.
                return false;
            }
        }

        public string Message
        {
            get { return Properties.Resources.String_SelectAnn; }
        }

        public string Name
        {
            get
            {
                // No override is declared, so this is RalteTec.MapEditor.Plugin.SelectAnn.
                return this.ToString();
            }
        }

        public void OnClick()
        {   
            // The selection-set view is handled only when the active view is a map view, and
            // before the tool is installed.
            if (app.ActiveContentsView != null && app.ActiveContentsView is IMapContentsView)
            {
                //选择集管理视图
                CommMethods.CreateOrActiveSelectSetView(app, false);

                // The cast repeats the type test above, so it cannot yield null here.
                MapControl mapControl = (app.ActiveContentsView as IMapContentsView).MapControl;
                SelectData tool = new SelectData(mapControl, null, SelectDataType.enumAnnotation);
                // The handler is attached before SetBasTool installs the tool. Each click creates
                // a new tool with its own subscription.
                tool.StateChanged += new ToolStateChangedHandler(tool_StateChanged);
                mapControl.SetBasTool(tool);

            }
        }

        void tool_StateChanged(object sender, object e)
        {
            // This re-raises the tool's change through the state manager with this command as
            // sender and an empty StateEventArgs. The event data from the tool is ignored.
            app.StateManager.OnStateChanged(this, new StateEventArgs());
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                app = hook;
                // Each non-null hook adds another subscription.
                app.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_SelectAnn;
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // This forwards the state change with the Ann_Editable flag, including changes this
            // class raised itself from tool_StateChanged.
            DesktopStateManager.SetPluginEnable(app, this, e, StateEnum.Ann_Editable, false);
        }
    }
}
