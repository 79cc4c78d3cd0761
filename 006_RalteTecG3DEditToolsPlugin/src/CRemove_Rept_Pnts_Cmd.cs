/*
 * Registers a toolbar command that, once OnCreate has stored a non-null host application, creates
 * a new CRemoveReptPntsCls bound to that application on each click. Its display properties are
 * fixed: an icon from resources, Chinese caption, name and tooltip, never checked and always
 * enabled. OnCreate also subscribes to the host's state-change event so that every state change
 * re-enables this command in the plugin container.
 */
using RalteTec.PluginEngine;
using RalteTec.G3DEditTools.Plugin.Properties;

namespace RalteTec.G3DEditTools.Plugin
{
    public class CRemove_Rept_Pnts_Cmd:ICommand
    {

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return Resources.Png_SurfaceDelPntFill; }
        }

        public string Caption
        {
            get { return "清除面内重复点"; }
        }

        public string Category
        {
            get { return "编辑工具"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return ""; }
        }

        public string Name
        {
            get { return "清除面内重复点"; }
        }

        public string Tooltip
        {
            get { return "清除面内重复点"; }
        }

        IApplication App;
        RalteTec.G3DEditTools.Plugin.CRemoveReptPntsCls CActionObj;
		/// <summary>
		/// Does nothing until OnCreate has received a non-null hook; each click replaces CActionObj
		/// with a freshly constructed object.
		/// </summary>
		public void OnClick()
        {
            if (App != null)
            {
                   CActionObj=new CRemoveReptPntsCls(App);
            }
        }

        /// <summary>
        /// A null hook leaves App unset, so later clicks are ignored and no state handler is
        /// attached.
        /// </summary>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Every state change is handled identically, whatever the event arguments carry.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            App.PluginContainer.PluginEnable(this, true);
        }

        #endregion

    }
    

}
