/*
 * Second modelling step: builds the stratum helper surface once lines exist. OnClick takes the
 * shared pick-mode object, creating one with PickMode if absent. It calls ModeSurfce only when
 * hasCreateLine is set, then raises a state change. The handler enables the command only while the
 * shared object exists and reports a created line.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.G3DSectionEdit.Plugin.UI;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;

namespace RalteTec.G3DSectionEdit.Plugin
{
    public class UnitlSectionModeCreateSurface : RalteTec.PluginEngine.ICommand
    {     
       
        #region ICommand 成员
        //设定控件的图片
        public Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.CreateSurface;
            }
        }
      
        //功能控件显示的名称
        public string Caption
        {
            get
            {
                return "构建地层辅助面";
            }
        }

        //该功能项在插件管理器的价差类型
        public string Category
        {
            get
            {
                return "剖面编辑";
            }
        }

        //该功能项在插件管理器的是否被选中
        public bool Checked
        {
            get
            {
                return false;
            }
        }

        //该功能项在插件管理器的是否可以启用
        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        //功能控件在状态栏中的提示信息
        public string Message
        {
            get
            {
                return "构建地层辅助面";
            }
        }

        //控件名
        public string Name
        {
            get
            {
                return "构建地层辅助面";
            }
        }

        //功能控技在鼠标移动在其上方时的提示信息
        public string Tooltip
        {
            get
            {
                return "构建地层辅助面";
            }
        }

        //在control中的功能设定
        public void OnClick()
        {

            pickModeObj = null;
            // When no shared object exists, one is created here; whether the surface step runs
            // still depends on its hasCreateLine flag.
            pickModeObj = UnitCellModeSingle.GetSingletion(app,PickUntilOper.PickMode);
            if (!pickModeObj.hasCreateLine)
            {
                return;
            }
            pickModeObj.ModeSurfce();
            // Lets the entity command re-check its state, since it waits on the surface flag.
            app.StateManager.OnStateChanged(null, null);
        }

        //插件加载时的功能挂载
        #endregion

        #region IPlugin 成员

        public void OnCreate(IApplication hook)
        {

            app = hook;
            app.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);   
        }

        #endregion
        PickModeUntilCell2 pickModeObj = null;
        private RalteTec.PluginEngine.IApplication app = null;
        /// <summary>
        /// Final state: disabled with no shared object or when hasCreateLine is false, enabled
        /// otherwise. The first disable call in the else branch is always overridden.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if(UnitCellModeSingle.getObj()==null)
            {
                app.PluginContainer.PluginEnable(this, false);
            }
            else{
                    app.PluginContainer.PluginEnable(this, false);
                    if (!UnitCellModeSingle.getObj().hasCreateLine)
                    {
                        app.PluginContainer.PluginEnable(this, false);
                    }
                    else
                    {
                        app.PluginContainer.PluginEnable(this, true);
                    }

                }   
        }
        }
}
