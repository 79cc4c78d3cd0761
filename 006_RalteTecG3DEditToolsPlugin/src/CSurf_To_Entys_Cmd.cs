/*
 * A toolbar command that creates a CSurfToEntyCls bound to the host application when it is
 * clicked. Its enabled state follows whether there is an active entity layer in the scene.
 * OnCreate must run first with a non-null hook, because it stores the application that both
 * OnClick and the state handler use. After every state change, the command is enabled or disabled
 * again.
 */
using System.Drawing;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;

using RalteTec.G3DEditTools.Plugin.Properties;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 面转成体cls
    /// </summary>
    public class CSurf_To_Entys_Cmd:ICommand,IPlugin
    {
        /// <summary>
        /// 各类交互数据
        /// </summary>
        IApplication App;

        /// <summary>
        /// Holds the action object from the latest click. Each click replaces it.
        /// </summary>
        CSurfToEntyCls CActionObj = null;

        /// <summary>
        /// 工具栏图标
        /// </summary>
        public Bitmap Bitmap
        {
            get 
            { 
                //图标打包进资源文件中
                return Resources.Png_SurfaceToEntity;
            }
        }

        /// <summary>
        /// 工具栏命令提示
        /// </summary>
        public string Caption
        {
            get { return "面构体"; }
        }

        /// <summary>
        /// 插件属性
        /// </summary>
        public string Category
        {
            get { return "编辑工具"; }
        }

        /// <summary>
        /// 设置选中
        /// </summary>
        public bool Checked
        {
            // Always false, so the command is never shown as toggled.
            get { return false; }
        }

        /// <summary>
        /// 插件激活
        /// </summary>
        public bool Enabled
        {
            get { return true; }
        }

        /// <summary>
        /// 状态栏提示
        /// </summary>
        public string Message
        {
            get { return ""; }
        }

        /// <summary>
        /// 名称 用于激活动作
        /// </summary>
        public string Name
        {
            get { return "面构体";}
        }

        /// <summary>
        /// 属性菜单提示
        /// </summary>
        public string Tooltip
        {
            get { return "面构体"; }
        }

        /// <summary>
        /// 选中后相应对象
        /// </summary>
        public void OnClick()
        {         
            // A click before OnCreate, or after OnCreate got a null hook, creates nothing.
            if (App == null)
            {
                return;
            }

            CActionObj = new CSurfToEntyCls(App);

        }

        /// <summary>
        /// 创建后相应对象  此时主平台框体已经建立
        /// </summary>
        /// <param name="hook"></param>
        public void OnCreate(IApplication hook)
        {
            if (hook == null)
            {
                return;
            }
            App = hook;
            
            // Adds one handler per OnCreate call. The handler needs the stored App, so it is
            // subscribed only after App is set.
            App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);

        }

        
        #region IPlugin 成员

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // On each state change, asks the ActiveLayerMng singleton for this scene control
            // whether there is an active entity layer. The command is enabled only if there is
            // one.
            SceneControl Ctrl = (SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);
            ActiveLayerMng mng = ActiveLayerMng.CreateSingleton(Ctrl);
            GMSimpleLayer SLyr = mng.GetActiveLayer(App, GeomType.GeoEntity, true);

            if (null == SLyr)
            {
                // With no active entity layer the command is disabled, so it cannot be clicked
                // until such a layer becomes active.
                App.PluginContainer.PluginEnable(this, false);
            }
            else
            {
                App.PluginContainer.PluginEnable(this, true);
            }
        }


        #endregion
    }
}
