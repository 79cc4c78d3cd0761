/*
 * Begins a link-edit session. OnClick discards any previous shared edit object, creates a new one
 * through LinkEditSingle.CreateSingle with the hook, sets it to NoOper and installs it as the base
 * map control's tool. It then shows the toolbar registered under the LinkEdit type's full name.
 * The other link-edit commands read this object; LinkEditEnd later disposes it and hides the same
 * toolbar.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// 编辑初始化
    /// </summary>
    public class LinkEditStart : RalteTec.PluginEngine.ICommand
    {
        /// <summary>
        /// ICommand 成员
        /// </summary>
        public Bitmap Bitmap
        {
            get { return RalteTec.G3DSectionEdit.Plugin.Properties.Resources.Png_Start; }
        }
        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Caption
        {
            get { return "三维转二维"; }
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
            get { return true; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Message
        {
            get { return "三维转二维"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Name
        {
            get { return "三维转二维"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Tooltip
        {
            get { return "三维转二维"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public void OnClick()
        {
            ctrl = (RalteTec.GISControl.MapControl)GMRunTime.GetMapControl(hk, CtrlType.GMW_BASECTRL);
            if (ctrl != null)
            {
                obj = null;
                // Clear runs first because CreateSingle returns any existing object unchanged.
                // Without it, a second click would reuse the old object instead of creating a new
                // one.
                LinkEditSingle.Clear();
                obj = LinkEditSingle.CreateSingle(hk);
                if (obj != null)
                {
                    // The object starts in NoOper. The mode commands, such as the add-point and
                    // smooth commands, later switch it through ChangOpType.
                    obj.ChangOpType(LinkEditOperType.NoOper);

                    // The control is given null before the new object, so the tool is replaced
                    // through a separate clearing call.
                    ctrl.SetBasTool(null);
                    ctrl.SetBasTool(obj);
                }
            }

            // The toolbar is shown even when no map control was found, because this lookup sits
            // outside the control check.
            RalteTec.PluginEngine.IToolBar uTil = null;
            hk.PluginContainer.ToolBars.TryGetValue(typeof(LinkEdit).ToString(), out uTil);
            if (uTil != null)
            {
                hk.PluginContainer.PluginVisible(uTil, true);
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
        /// Empty, so state changes do not alter this command's enabled state.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
        }

        #region 成员变量

        private RalteTec.GISControl.MapControl ctrl = null;
        private RalteTec.PluginEngine.IApplication hk;
        private SectionLinkEdit obj = null;

        #endregion
    }
}
