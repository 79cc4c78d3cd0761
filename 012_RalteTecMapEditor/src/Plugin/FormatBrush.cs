/*
 * Installs the format brush tool on the map control of the active view and decides when that
 * command may be used. On click, a FormatBrushTool is created for the MapControl and set as its
 * base tool. State changes first go through DesktopStateManager.SetPluginEnable. Only when that
 * returns true does the handler narrow the result: it enables the command when the map control has
 * its legend board enabled, or when exactly one item is selected. It then pushes that choice to
 * the plugin container.
 */
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    public class FormatBrush : ICommand
    {
        #region 成员变量
        private IApplication hk = null;
        #endregion

        #region ICommand 成员
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_FormatBrush_16;
            }
        }
        public string Caption
        {
            get
            {
                return Properties.Resources.String_FormatBrush+"(&F)";
            }
        }
        public string Category
        {
            get
            {
                return Properties.Resources.String_CommonEdit;
            }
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
                return false;
            }
        }
        public string Name
        {
            get
            {
                return "FormatBrush";
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_FormatBrush;
            }

        }
        public string Message
        {
            get
            {
                return Properties.Resources.String_FormatBrush; ;
            }
        }
        public void OnClick()
        {
            if (hk.ActiveContentsView != null && (hk.ActiveContentsView is IMapContentsView))
            {
                var mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // The tool is built with the map control and a null second argument, then replaces
                // the control's base tool.
                var tool = new MapEditor.FormatBrushTool(mapControl, null);
                mapControl.SetBasTool(tool);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.hk = hook;
                //添加事件
                this.hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion IComand成员

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enable = DesktopStateManager.SetPluginEnable(hk, this, e, StateEnum.ContentsActive | StateEnum.Map | StateEnum.Layer | StateEnum.Document, false);
            // When SetPluginEnable returns false, the handler stops here and does not call
            // PluginEnable itself.
            if (enable)
            {
                // The result is reset to false, so only the two cases below can enable the
                // command.
                enable = false;
                var mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                // The legend board case wins without looking at the selection.
                if (mapControl != null && mapControl.EnableLegendBoard)//图廓状态下可用
                {
                    enable = true;
                }
                else
                {
                    // Without the legend board, a selection set from the state manager is
                    // required. If it is null, the command stays disabled.
                    var SelectSet = DesktopStateManager.GetSelectSet(hk);
                    if (SelectSet != null)
                    {
                        int count = CommMethods.GetSelectCount(SelectSet);
                        // Exactly one selected item is needed. A count of 0 or 2 leaves the
                        // command disabled.
                        if (count == 1)
                        {
                            enable = true;
                        }
                    }
                }

                // The narrowed result is applied through the plugin container.
                hk.PluginContainer.PluginEnable(this, enable);
            }
        }

    }
}
