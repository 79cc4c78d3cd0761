/*
 * Command that removes dots from the scene control of the active view. OnCreate stores the
 * application hook and subscribes to its state-change event. On each state change the handler
 * checks whether the active view is a scene view whose control has a scene at index 0, and passes
 * that result to PluginEnable. OnClick repeats the view checks before calling RemoveDots, so a
 * click with no scene view does nothing.
 */
using RalteTec.PluginEngine;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 移除场景中的点
    /// </summary>
    public class RemoveDotsCommand : ICommand
    {
        #region ICommand 成员
        /// <summary>
        /// Stays null until OnCreate receives a non-null hook; OnClick tests it before use.
        /// </summary>
        private IApplication hk = null;

        public System.Drawing.Bitmap Bitmap
        {
            get { return Properties.Resources.Png_RemoveDotsCommand_16; }
        }

        public string Caption
        {
            get { return Properties.Resources.String_RemoveDotsCloud; }
        }

        public string Category
        {
            get {
                return Properties.Resources.String_Edit3D; 
            }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            // Fixed at false; availability at run time is set through PluginEnable in the
            // state-change handler.
            get { return false; }
        }

        public string Message
        {
            get { return Properties.Resources.String_RemoveDotsCloud; }
        }

        public string Name
        {
            get { return "RemoveDotsCommand"; }
        }

        public void OnClick()
        {
            if (hk != null && hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                RalteTec.Scene3D.SceneControl sceneControl = ((ISceneContentsView)hk.ActiveContentsView).SceneControl;

                if (sceneControl != null)
                {
                    sceneControl.RemoveDots();
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool isScene = false;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                if (sceneControl != null)
                {
                    // Only a non-null scene at index 0 counts, so a scene view whose control
                    // returns null here leaves isScene false.
                    var scene=sceneControl.GetScene(0);
                    if(scene!=null)
                        isScene=true;
                }
            }
            hk.PluginContainer.PluginEnable(this, isScene);
        }

        public string Tooltip
        {
            get { return Properties.Resources.String_RemoveDotsCloud; }
        }

        #endregion ICommand 成员
    }
}
