/*
 * Toolbar command that starts region selection on the active map view. On click it calls
 * CommMethods.CreateOrActiveSelectSetView and installs a SelectData tool of type
 * SelectDataType.Reg on the map control. The tool's StateChanged events are forwarded to the
 * application's StateManager as new state changes. Those changes reach every StateChangedEvent
 * subscriber, including this command's own handler, which calls
 * DesktopStateManager.SetPluginEnable with StateEnum.Polygon_Editable and false.
 */
using RalteTec.GeoMap;
using RalteTec.PluginEngine;
using System.Windows.Forms;

namespace RalteTec.MapEditor.Plugin
{
    /// <summary>
    /// 选择区
    /// </summary>
    public class SelectReg : ICommand, IPlugin
    {
        /// <summary>
        /// Saved by OnCreate only for a non-null hook. OnClick and tool_StateChanged use it
        /// unchecked.
        /// </summary>
        private IApplication hk;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // The 16-pixel icon is used without a ribbon; the 32-pixel icon is used when the
                // application runs as a ribbon.
                if (!PluginEngine.Application.IsRibbon)
                {
                    return RalteTec.Desktop.Resources.Png_SelectRegItem_16;
                }
                else
                {
                    return RalteTec.Desktop.Resources.Png_SelectRegItem_32;
                }
            }
        }

        public string Caption
        {
            // "&S" makes S the caption's access key.
            get { return Properties.Resources.String_SelectRegion + "(&S)"; }
        }

        /// <summary>
        /// 种类  Key=Region Category
        /// </summary>
        public string Category
        {
            get { return Properties.Resources.String_RegionEdit; }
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
            get { return Properties.Resources.String_SelectRegion; }//命令描述
        }

        public string Name
        {
            get
            {
                return "SelectReg";
            }
        }

        public void OnClick()
        {
            if (null != hk.ActiveContentsView && hk.ActiveContentsView is IMapContentsView)
            {
                // Called before the tool is created, with false as its second argument.
                CommMethods.CreateOrActiveSelectSetView(hk, false);

                var mapControl = ((IMapContentsView)hk.ActiveContentsView).MapControl;
                SelectData tool = new SelectData(mapControl, null, SelectDataType.Reg);
                // Subscribed before SetBasTool installs the tool, so state changes the tool raises
                // from installation onward are forwarded.
                tool.StateChanged += new ToolStateChangedHandler(tool_StateChanged);
                mapControl.SetBasTool(tool);
            }
        }

        void tool_StateChanged(object sender, object e)
        {
            // Raises a new, empty StateEventArgs with this command as sender, so every
            // StateManager listener re-runs its handler. The tool's own sender and argument are
            // not passed on.
            hk.StateManager.OnStateChanged(this, new StateEventArgs());
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Unlike the drawing commands, this passes StateEnum.Polygon_Editable and false.
            DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.Polygon_Editable,false);
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_SelectRegion; }
        }

        #endregion
    }
}
