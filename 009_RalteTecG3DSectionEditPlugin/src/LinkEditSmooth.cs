/*
 * Puts the shared boundary-edit object from LinkEditSingle into its Smooth operation and installs
 * it as the base map control's tool. OnCreate must run first, because OnClick and the state
 * handler both use the hook it stores. The handler enables the command only while the shared
 * object exists. Each click fetches the object again rather than trusting the cached field.
 */
using System.Drawing;
using RalteTec.G3DMappingBase;
using RalteTec.GISControl;
using RalteTec.PluginEngine;

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// 光滑
    /// </summary>
    public class LinkEditSmooth : RalteTec.PluginEngine.ICommand
    {
        /// <summary>
        /// ICommand 成员
        /// </summary>
        public Bitmap Bitmap
        {
            get { return RalteTec.G3DSectionEdit.Plugin.Properties.Resources.Png_SmoothRegLine_16; }
        }
        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Caption
        {
            get { return "边界光滑"; }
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
            // Always true. Availability is set through PluginEnable in the state handler.
            get { return true; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Message
        {
            get { return "边界光滑"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Name
        {
            get { return "边界光滑"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Tooltip
        {
            get { return "边界光滑"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public void OnClick()
        {
            // If no MapControl is returned for the hook, the click does nothing.
            ctrl = (MapControl)GMRunTime.GetMapControl(hk, CtrlType.GMW_BASECTRL);
            if (ctrl != null)
            {
                obj = null;
                // Fetched again because End can dispose and clear the shared object between
                // clicks.
                obj = LinkEditSingle.GetObj();
                if (obj != null)
                {
                    obj.ChangOpType(LinkEditOperType.Smooth);

                    // The control is first given null and then the shared object, so the instance
                    // is set again even when it is already the tool.
                    ctrl.SetBasTool(null);
                    ctrl.SetBasTool(obj);
                }
                else
                {
                    // Shown when GetObj returns null, before Start or after End.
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
        /// Passes true to PluginEnable when the shared object exists and false when it is null.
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
        /// Last object read from LinkEditSingle. Each click and each state change overwrites it.
        /// </summary>
        private SectionLinkEdit obj = null;

        #endregion
    }
}
