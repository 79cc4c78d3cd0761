/*
 * Calls OnUnDo on the shared boundary-edit object from LinkEditSingle, without changing the map
 * control's tool. OnCreate stores the hook and subscribes to state changes. The handler enables
 * the command only while the shared object exists. When no object exists at click time, a warning
 * box is shown instead of undoing.
 */
using System.Drawing;
using RalteTec.G3DMappingBase;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// 撤销操作
    /// </summary>
    public class LinkEditUndo : RalteTec.PluginEngine.ICommand
    {
        /// <summary>
        /// ICommand 成员
        /// </summary>
        public Bitmap Bitmap
        {
            get { return RalteTec.G3DSectionEdit.Plugin.Properties.Resources.Png_Undo_161; }
        }
        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Caption
        {
            get { return "撤销"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Category
        {
            get { return "联动编辑"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public bool Checked
        {
            get { return false; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public bool Enabled
        {
            // Always true. PluginEnable in the state handler sets the availability the user sees.
            get { return true; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Message
        {
            get { return "撤销"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Name
        {
            get { return "撤销"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Tooltip
        {
            get { return "撤销"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public void OnClick()
        {
            // The map control only gates the call: it must exist, but OnUnDo is given null for
            // both arguments.
            ctrl = (MapControl)GMRunTime.GetMapControl(hk, CtrlType.GMW_BASECTRL);
            if (ctrl != null)
            {
                obj = null;
                // Read again on each click because End can dispose and clear the shared object.
                obj = LinkEditSingle.GetObj();
                if (obj != null)
                {
                    obj.OnUnDo(null, null);
                }
                else
                {
                    // Reached when GetObj returns null, before Start or after End. Redo ignores
                    // the same case without a message.
                    System.Windows.Forms.MessageBox.Show("没有启动工具！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Passes true to PluginEnable when GetObj returns an object and false when it returns
        /// null.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            obj = LinkEditSingle.GetObj();
            if (obj != null)
            {
                hk.PluginContainer.PluginEnable(this, true);
            }
            else
            {
                hk.PluginContainer.PluginEnable(this, false);
            }
        }

        #region 成员变量

        private RalteTec.GISControl.MapControl ctrl = null;
        private RalteTec.PluginEngine.IApplication hk;
        /// <summary>
        /// Cached copy, overwritten by each click and each state change.
        /// </summary>
        private SectionLinkEdit obj = null;

        #endregion
    }
}
