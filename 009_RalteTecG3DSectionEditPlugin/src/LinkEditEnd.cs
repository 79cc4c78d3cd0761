/*
 * Finishes a link-edit session. OnClick calls OnEnd on the shared object, disposes and clears it
 * through LinkEditSingle, calls OnStateChanged so the state handlers can read GetObj again, and
 * hides the toolbar registered under the LinkEdit type's full name. OnCreate stores the hook and
 * subscribes to both state changes and application closing. The closing handler hides the same
 * toolbar.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.GISControl;
using RalteTec.GeoMap;

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// 结束编辑
    /// </summary>
    public class LinkEditEnd : RalteTec.PluginEngine.ICommand
    {
        /// <summary>
        /// ICommand 成员
        /// </summary>
        public Bitmap Bitmap
        {
            get { return RalteTec.G3DSectionEdit.Plugin.Properties.Resources.Png_End; }
        }
        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Caption
        {
            get { return "结束联动编辑"; }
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
            // Constant true. Whether the command can actually be used is set by the PluginEnable
            // calls in the state handler.
            get { return true; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Message
        {
            get { return "结束联动编辑"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Name
        {
            get { return "结束联动编辑"; }
        }

        /// <summary>
        /// ICommand 成员
        /// </summary>
        public string Tooltip
        {
            get { return "结束联动编辑"; }
        }



        /// <summary>
        /// ICommand 成员
        /// </summary>
        public void OnClick()
        {
            ctrl = (MapControl)GMRunTime.GetMapControl(hk, CtrlType.GMW_BASECTRL);
            if (ctrl != null)
            {
                obj = null;
                obj = LinkEditSingle.GetObj();
                if (obj != null)
                {
                    // OnEnd runs before Clear because Clear disposes the object and drops the only
                    // shared reference to it.
                    obj.OnEnd(null, null);
                    LinkEditSingle.Clear();
                    // This is called after Clear, so any handler that runs in response reads a
                    // null GetObj. For example, the Undo, Redo and End handlers then pass false to
                    // PluginEnable.
                    hk.StateManager.OnStateChanged(null, null);
                }
            }

            // This block sits outside the control check, so the toolbar lookup runs even when no
            // map control or no edit object was found.
            RalteTec.PluginEngine.IToolBar uTil = null;
            // The key is the full type name of LinkEdit, the same key LinkEditStart uses to show
            // the toolbar. A null result skips the hide.
            hk.PluginContainer.ToolBars.TryGetValue(typeof(LinkEdit).ToString(), out uTil);
            if (uTil != null)
            {
                hk.PluginContainer.PluginVisible(uTil, false);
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
            // This check is guarded by hk rather than hook, so it also runs when hook is null but
            // an earlier call already set hk.
            if (hk != null)
            {
                hk.ApplicationClosingEvent += new RalteTec.PluginEngine.ApplicationClosingHandler(hk_ApplicationClosingEvent);
            }
        }

        /// <summary>
        /// Repeats the toolbar lookup from OnClick when the application is closing, so the
        /// link-edit toolbar is hidden then as well.
        /// </summary>
        void hk_ApplicationClosingEvent(RalteTec.PluginEngine.ApplicationClosingEventArgs args)
        {
            RalteTec.PluginEngine.IToolBar uTil = null;
            hk.PluginContainer.ToolBars.TryGetValue(typeof(LinkEdit).ToString(), out uTil);
            if (uTil != null)
            {
                hk.PluginContainer.PluginVisible(uTil, false);
            }
        }

        /// <summary>
        /// Enables this command only while GetObj returns an object, so End cannot be used before
        /// Start has created one.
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
        private SectionLinkEdit obj = null;
        #endregion
    }
}
