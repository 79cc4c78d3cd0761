/*
 * Toolbar command that starts the copy operation. OnCreate stores the application and subscribes
 * to state changes. The state handler enables the button only while CSelectObjsCls.IsPickMdl
 * reports true, and it also treats a C key event passed as the sender as a click. OnClick does its
 * work by constructing CCopyObjCls.
 */
using System.Windows.Forms;
using System.Drawing;
using RalteTec.UI.Controls;
using RalteTec.Scene3D;
using RalteTec.PluginEngine;


namespace RalteTec.G3DEditTools.Plugin
{
    public class CCopy_Obj_Cmd : ICommand
    {
        #region ICommand 成员
        private IApplication App;
        public Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.Png_CopyItem;
            }
        }

        public string Caption
        {
            get
            {
                return "拷贝图元";
            }
        }

        public string Category
        {
            get
            {
                return "编辑工具";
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
                return true;
            }
        }

        public string Message
        {
            get
            {
                return "拷贝图元";
            }
        }

        public string Name
        {
            get
            {
                return "拷贝图元";
            }
        }

        public string Tooltip
        {
            get
            {
                return "拷贝图元";
            }
        }

        public void OnClick()
        {
            if (App != null)
            {
                CCopyObjCls pCls = new CCopyObjCls(App);
                // The instance is needed only for its constructor's side effects, so the reference
                // is dropped at once.
                pCls = null;
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
                // Until OnCreate receives a non-null hook, App stays null and OnClick does
                // nothing.
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        /// <summary>
        /// The sender is reused to carry a keyboard event. For example, a KeyEventArgs with KeyCode
        /// C, arriving while IsPickMdl is true, runs OnClick. Any other sender only updates the
        /// enabled state.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool bret = CSelectObjsCls.IsPickMdl();
            App.PluginContainer.PluginEnable(this, bret);
            if (bret && sender != null && sender is KeyEventArgs)
            {
                KeyEventArgs evt = sender as KeyEventArgs;
                if (evt.KeyCode == Keys.C)
                {
                    OnClick();
                }
            }
        }
        #endregion
    }
}
