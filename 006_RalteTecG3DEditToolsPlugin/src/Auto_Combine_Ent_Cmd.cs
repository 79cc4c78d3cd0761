/*
 * A toolbar command that supplies fixed display text and an embedded icon to the host, and creates
 * an AutoComEntity bound to the host application each time it is clicked. OnCreate must run first
 * with a non-null hook: it stores the application and subscribes to state changes. Until then,
 * OnClick does nothing. After any state change the command is re-enabled, whatever the new state
 * is.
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
    /// 体合并命令cls
    /// </summary>
    public class Auto_Combine_Ent_Cmd:ICommand,IPlugin
    {
        /// <summary>
        /// 各类交互数据
        /// </summary>
        IApplication App;



        /// <summary>
        /// 工具栏图标
        /// </summary>
        public Bitmap Bitmap
        {
            get 
            { 
                //图标打包进资源文件中
                return Resources.Png_AutoUnionEntity;
            }
        }

        /// <summary>
        /// 工具栏命令提示
        /// </summary>
        public string Caption
        {
            get { return "自动合并体"; }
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
            // Always false, so the host never shows this command as checked or toggled.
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
            // An empty message means this command puts no status-bar text of its own.
            get { return ""; }
        }

        /// <summary>
        /// 名称 用于激活动作
        /// </summary>
        public string Name
        {
            get { return "自动合并体";}
        }

        /// <summary>
        /// 属性菜单提示
        /// </summary>
        public string Tooltip
        {
            get { return "自动合并体"; }
        }

        //构造体操作类对象
        AutoComEntity autoComEnt = null;

        /// <summary>
        /// 选中后相应对象
        /// </summary>
        public void OnClick()
        {         
            // A click that comes before OnCreate, or after OnCreate was given a null hook, is
            // ignored because no application is stored.
            if (App == null)
            {
                return;
            }

            // Each click makes a new AutoComEntity and overwrites this field, so only the object
            // from the latest click stays referenced here.
            autoComEnt = new AutoComEntity(App);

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

            // Each OnCreate call adds one more handler. Calling it twice would run the handler
            // twice on every state change.
            App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        #region IPlugin 成员

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Enables the command on every state change without checking any layer. The two
            // surface-to-entity commands, by contrast, check for an active entity layer.
            App.PluginContainer.PluginEnable(this, true);
        }

        #endregion
    }
}
