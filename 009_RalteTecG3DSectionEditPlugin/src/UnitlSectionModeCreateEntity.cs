/*
 * Builds the stratum entity from the shared pick-mode object once a surface exists. OnClick takes
 * the object from UnitCellModeSingle, creating one with PickMode if none exists. It calls
 * ModeEntity only when hasCreateSurface is set, then raises a state change. The handler enables
 * the command only while the shared object exists and reports a created surface.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.G3DSectionEdit.Plugin.UI;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;

namespace RalteTec.G3DSectionEdit.Plugin
{
    public class UnitlSectionModeCreateEntity : RalteTec.PluginEngine.ICommand
    {     
       
        #region ICommand 成员
        //设定控件的图片
        public Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.CreateEnt;
            }
        }
      
        //功能控件显示的名称
        public string Caption
        {
            get
            {
                return "构建地层体";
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
                return "构建地层体";
            }
        }

        //控件名
        public string Name
        {
            get
            {
                return "构建地层体";
            }
        }

        //功能控技在鼠标移动在其上方时的提示信息
        public string Tooltip
        {
            get
            {
                return "构建地层体";
            }
        }

        //在control中的功能设定
        public void OnClick()
        {
            pickModeObj = null;
            // If no shared object exists, this call creates one with PickMode. A fresh object is
            // then subject to the same hasCreateSurface test.
            pickModeObj = UnitCellModeSingle.GetSingletion(app,PickUntilOper.PickMode);
            if (!pickModeObj.hasCreateSurface)
            {
                return;
            }
            pickModeObj.ModeEntity();
            // Lets the other commands re-check their state after the entity step.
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
        /// Final state: disabled when there is no shared object or hasCreateSurface is false,
        /// enabled otherwise. The enable call made first in the else branch is always overridden by
        /// the inner branch.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            if (UnitCellModeSingle.getObj() == null)
            {
                app.PluginContainer.PluginEnable(this, false);
            }
            else
            {
                app.PluginContainer.PluginEnable(this, true);
                if (!UnitCellModeSingle.getObj().hasCreateSurface)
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
