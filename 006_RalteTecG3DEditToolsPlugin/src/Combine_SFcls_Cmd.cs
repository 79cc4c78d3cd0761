/*
 * Plugin command that, once OnCreate has stored the host application, builds a new CombineSFcls
 * from it on every click. It has no icon, because Bitmap returns null, and it reports itself as
 * always enabled.
 */
using System.Drawing;
using RalteTec.PluginEngine;

namespace RalteTec.G3DEditTools.Plugin
{
    public class Combine_SFcls_Cmd : ICommand, IPlugin
    {
        private IApplication App;
        private CombineSFcls Obj = null;

        public Bitmap Bitmap
        {
            get { return null; }
        }

        public string Caption
        {
            get { return "简单要素类追加"; }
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
            get { return "简单要素类追加"; }
        }

        public string Tooltip
        {
            get { return "简单要素类追加"; }
        }

        public void OnClick()
        {
            // Clicks made before OnCreate has stored a non-null hook are ignored; each later click
            // replaces Obj with a fresh instance.
            if (App != null)
                Obj = new CombineSFcls(App);
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Re-enables this command after every application state change, whatever the new state is.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            App.PluginContainer.PluginEnable(this, true);
        }
    }
}
