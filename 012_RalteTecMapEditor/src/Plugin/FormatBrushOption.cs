/*
 * Opens the format brush option dialog when a map view is active, and applies the same
 * availability rule as the format brush command. On click, a FormatOptionForm is shown modally and
 * disposed afterwards; no map control is passed to it. State changes first go through
 * DesktopStateManager.SetPluginEnable. Only if that returns true does the handler enable the
 * command, either for a map control with the legend board enabled or for a selection of exactly
 * one item.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor.Plugin
{
    public class FormatBrushOption : ICommand
    {
        #region 成员变量
        private IApplication hk = null;
        #endregion

        #region ICommand 成员
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return RalteTec.Desktop.Resources.Png_FormatBrushOption_16;
            }
        }
        public string Caption
        {
            get
            {
                return Properties.Resources.String_FormatBrushOption+"(&O)";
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
                return "FormatBrushOption";
            }
        }

        public string Tooltip
        {
            get
            {
                return Properties.Resources.String_FormatBrushOption;
            }

        }
        public string Message
        {
            get
            {
                return Properties.Resources.String_FormatBrushOption; ;
            }
        }
        public void OnClick()
        {
            // The map view check gates the dialog even though the form itself is created without
            // any map data.
            if (hk.ActiveContentsView != null && (hk.ActiveContentsView is IMapContentsView))
            {
                FormatOptionForm form = new FormatOptionForm();
                form.ShowDialog();
                // ShowDialog does not dispose the form on close, so Dispose is called once the
                // dialog returns.
                form.Dispose();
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
            // A false result from SetPluginEnable ends the handler without a further PluginEnable
            // call.
            if (enable)
            {

                // The result is reset to false so that only the checks below can turn the command
                // on.
                enable = false;
                var mapControl = (hk.ActiveContentsView as IMapContentsView).MapControl;
                if (mapControl != null && mapControl.EnableLegendBoard)//图廓状态下可用
                {
                    enable = true;
                }
                else
                {
                    // When the legend board is off, the decision rests on the current selection
                    // set; a null set keeps the command disabled.
                    var SelectSet = DesktopStateManager.GetSelectSet(hk);
                    if (SelectSet != null)
                    {
                        int count = CommMethods.GetSelectCount(SelectSet);
                        // Only a count of exactly 1 enables the command. For example, three
                        // selected items leave it disabled.
                        if (count == 1)
                        {
                            enable = true;
                        }
                    }
                }
                // The decision made above is pushed to the plugin container.
                hk.PluginContainer.PluginEnable(this, enable);
            }
        }

    }
}
