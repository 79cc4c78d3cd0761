/*
 * Provides a 3D-modeling command that opens the model import dialog for the active scene view.
 * OnCreate stores the application and subscribes to state changes. On each change the handler
 * enables the command exactly when the active view is a scene view with a non-null scene control.
 * OnClick repeats those checks. It then shows the dialog modally, passing both the application and
 * the scene control, and disposes it once the dialog closes.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 三维数据转换工具
    /// </summary>
    public class DataTrans3DCommand : ICommand
    {
        /// <summary>
        /// Stays null until OnCreate receives a non-null hook; OnClick checks it, the state handler
        /// relies on being subscribed only after it is set.
        /// </summary>
        private IApplication hk = null;
        #region ICommand 成员

        /// <summary>
        /// 命令位图[16*16]
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get 
            {
                // The ribbon gets the 32-pixel image; other layouts get the 16-pixel one.
                if (RalteTec.PluginEngine.Application.IsRibbon)
                {
                    //ribbon界面
                    return Properties.Resources.Png_DataConvert3D_32;
                }
                else
                {
                    return Properties.Resources.Png_DataConvert3D_16;
                }
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Caption
        {
            get 
            {
                // The ribbon uses the shorter import-model caption; classic menus use the
                // import-external-model text, which Message and Tooltip also return.
                if (RalteTec.PluginEngine.Application.IsRibbon)
                {
                    //ribbon界面
                    return Properties.Resources.String_ImportModel;
                }
                else
                {
                    return Properties.Resources.String_ImportExternalModel;
                }
            }
        }

        /// <summary>
        /// 类名
        /// </summary>
        public string Category
        {
            get {
                return Properties.Resources.String_3DModeling;
            }
          
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Checked
        {
            get { return false; }
        }
        
        /// <summary>
        /// 是否可用
        /// </summary>
        public bool Enabled
        {
            get { return false; }
        }

        /// <summary>
        /// 是否可用提示
        /// </summary>
        public string Message
        {
            get {
                return Properties.Resources.String_ImportExternalModel;
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get {
                return "DataTrans3DCommand";
            }
        }

        /// <summary>
        /// 消息开始
        /// </summary>
        public void OnClick()
        {
            // Any failed check, such as no open view or a non-scene view, leaves the method
            // without opening a dialog.
            if (hk != null)
            {
                if(hk.ActiveContentsView != null)
                {
                    if (hk.ActiveContentsView is ISceneContentsView)
                    {
                        SceneControl sceneCtrl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                        if (sceneCtrl != null)
                        {
                            // The using block disposes the dialog after ShowDialog returns,
                            // whatever result the user chose.
                            using (DataTrans3D set = new DataTrans3D(hk, sceneCtrl))
                            {
                                set.ShowDialog();
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 创建开始
        /// </summary>
        /// <param name="hook">应用程序</param>
        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                hk = hook;
                // Each non-null hook passed in adds another subscription to the state-changed
                // event.
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Unlike the pick-based modeling commands, no layer conditions are checked: a scene view
        /// with a scene control is enough.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enable = false;
            if (hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is ISceneContentsView)
                {
                    SceneControl sceneCtrl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                    if (sceneCtrl!=null)
                    {
                        enable=true;
                    }
                } 
            }

            // Reported on every state change, so switching to a non-scene view disables the
            // command again.
            hk.PluginContainer.PluginEnable(this,enable);
        }

        /// <summary>
        /// 鼠标悬浮的提示
        /// </summary>
        public string Tooltip
        {
            get {
                return Properties.Resources.String_ImportExternalModel;
            }
        }

        #endregion

    }
}
