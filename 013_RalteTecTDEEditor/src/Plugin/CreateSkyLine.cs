/*
 * Provides a command that builds a sky line for the active scene view and adds the result to the
 * scene as a visible vector layer. On click it first finds a scene and a geodatabase URL with
 * GetSceneAndDBUrl. It then asks the scene control to create the sky line into that database,
 * which returns the new data URL by reference. A layer is appended only if it connects to that
 * URL. OnCreate stores the hook and subscribes to state changes. The state handler enables the
 * command whenever the active view is a scene view with a scene control, without checking layers.
 */
using System;
using System.Drawing;
using RalteTec.PluginEngine;
using System.Windows.Forms;
using RalteTec.Scene3D;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// 创建天际线
    /// </summary>
    public class CreateSkyLine : ICommand
    {
        /// <summary>
        /// Application hook, set by OnCreate only for a non-null argument; OnClick guards it, the
        /// state handler assumes it.
        /// </summary>
        private IApplication app=null;
        #region ICommand 成员

        /// <summary>
        /// 命令位图[16*16]
        /// </summary>
        public System.Drawing.Bitmap Bitmap
        {
            get 
            {
                // Ribbon mode shows the 32-pixel image, other modes the 16-pixel one.
                if (RalteTec.PluginEngine.Application.IsRibbon)
                {
                    //ribbon界面
                    return Properties.Resources.Png_CreateSkyLine_32;
                }
                else
                {
                    return Properties.Resources.Png_CreateSkyLine_16;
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
                // Both branches return the same caption resource, so ribbon mode makes no
                // difference here.
                if (RalteTec.PluginEngine.Application.IsRibbon)
                {
                    //ribbon界面
                    return Properties.Resources.String_CreateSkyLine;
                }
                else
                {
                    return Properties.Resources.String_CreateSkyLine;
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
                return Properties.Resources.String_CreateSkyLine;
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get {
                return "CreateSkyLine";
            }
        }

        /// <summary>
        /// 消息开始
        /// </summary>
        public void OnClick()
        {
            // The && chain short-circuits, so ActiveContentsView is never read when app is null.
            if (app != null && app.ActiveContentsView != null && (app.ActiveContentsView is ISceneContentsView))
            {
                SceneControl sceneCtrl = (app.ActiveContentsView as ISceneContentsView).SceneControl;
                if (sceneCtrl != null)
                {
                    Scene scene = null;
                    string gdbURL = null;
                    // The scene found here may not be the one at index 0: it is the first non-null
                    // scene of the control.
                    GetSceneAndDBUrl(sceneCtrl, out scene, out gdbURL);
                    // No database URL means silently doing nothing; the failure message below is
                    // only for a creation call that returns no URL.
                    if (scene != null && !string.IsNullOrEmpty(gdbURL))
                    {
                        string skyLineURL = "";
                        // skyLineURL starts empty and is filled by the call; it remains empty, or
                        // becomes null, when creation produced nothing.
                        sceneCtrl.CreateSkyLine(scene, gdbURL, ref skyLineURL);
                        if (!string.IsNullOrEmpty(skyLineURL))
                        {
                            Vector3DLayer layer = new Vector3DLayer();
                            layer.URL = skyLineURL;
                            // The layer name is the text after the last '/', e.g. ".../data/sky1"
                            // gives "sky1". Without any '/', LastIndexOf returns -1, so
                            // Substring(0) keeps the whole URL. The result is then passed through
                            // AutoBreakString with 128.
                            layer.Name = RalteTec.UI.Controls.KeyPressValidate.AutoBreakString(skyLineURL.Substring(skyLineURL.LastIndexOf('/') + 1), 128);
                            // If the layer cannot connect to the new data, it is dropped without
                            // being added and no message is shown.
                            if (layer.ConnectData())
                            {
                                // Visibility is set before Append, so the layer enters the scene
                                // already visible.
                                layer.State = RalteTec.GeoMap.LayerState.Visible;
                                scene.Append(layer);
                            }
                        }
                        else
                        {
                            PlugUtility.XMessageBox.Information(Properties.Resources.String_FailedToCreateSkyLine);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets both outputs to null first and fills them in two passes. It takes the first
        /// non-null scene by index, then scans that scene's layers in order. The first layer whose
        /// data belongs to a database with a usable URL supplies gdbURL. URLs containing the
        /// temporary-folder segment tested below are discarded, so with only such layers gdbURL
        /// ends null.
        /// </summary>
        void GetSceneAndDBUrl(SceneControl sceneControl, out Scene scene, out string gdbURL)
        {
            scene = null;
            gdbURL = null;
            int sceneNum = sceneControl.GetSceneNum();
            if (sceneNum > 0)
            {
                // If every index returns null, scene stays null and the layer scan is skipped.
                for (int i = 0; i < sceneNum; i++)
                {
                    scene = sceneControl.GetScene(i);
                    if (scene != null)
                    {
                        break;
                    }
                }

                if (scene != null)
                {
                    int layerControlCount = scene.LayerCount;
                    for (int j = 0; j < layerControlCount; j++)
                    {
                        G3DLayer layerControl = scene.GetLayer(j);
                        if (layerControl != null)
                        {
                            GeoDataBase.IBasCls datacls = layerControl.GetData();
                            if (datacls != null)
                            {
                                GeoDataBase.DataBase db = datacls.GDataBase;
                                if (db != null)
                                {
                                    gdbURL = db.URL;
                                    // The match is case-insensitive via ToLower. IndexOf > 0 means
                                    // the segment must occur after position 0; a URL beginning
                                    // with it at index 0 is kept.
                                    if (!string.IsNullOrEmpty(gdbURL) && gdbURL.ToLower().IndexOf("/mapgislocaltemp/") > 0)
                                    {
                                        gdbURL = null;
                                    }
                                }
                            }
                        }
                        // Stops at the first layer that left a non-empty URL; otherwise the scan
                        // continues with gdbURL null.
                        if (!string.IsNullOrEmpty(gdbURL))
                        {
                            break;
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
                app = hook;
                app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Enabling depends only on the active view being a scene view with a scene control;
        /// whether a database URL can be found is checked only at click time.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enable = false;
            if (app.ActiveContentsView != null && (app.ActiveContentsView is ISceneContentsView))
            {
                SceneControl sceneCtrl = (app.ActiveContentsView as ISceneContentsView).SceneControl;
                if (sceneCtrl!=null)
                {
                    enable=true;
                }
            }

            app.PluginContainer.PluginEnable(this,enable);
        }

        /// <summary>
        /// 鼠标悬浮的提示
        /// </summary>
        public string Tooltip
        {
            get {
                return Properties.Resources.String_CreateSkyLine;
            }
        }

        #endregion

    }
}
