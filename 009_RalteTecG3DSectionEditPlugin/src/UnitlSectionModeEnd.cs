/*
 * Ends a modelling session by clearing the shared pick-mode object. It then raises a state change,
 * so the commands that depend on that object disable themselves. The state handler always enables
 * this command. When the event carries a dictionary mapping "STOP" to "ALL", it performs the same
 * clearing.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.G3DSectionEdit.Plugin.UI;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;

namespace RalteTec.G3DSectionEdit.Plugin
{
    public class UnitlSectionModeEnd : RalteTec.PluginEngine.ICommand
    {
        private RalteTec.PluginEngine.IApplication App;
        #region ICommand 成员
        //设定控件的图片
        public Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.Stop;
            }
        }
      
        //功能控件显示的名称
        public string Caption
        {
            get
            {
                return "建模结束";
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
                return "建模结束";
            }
        }

        //控件名
        public string Name
        {
            get
            {
                return "建模结束";
            }
        }

        //功能控技在鼠标移动在其上方时的提示信息
        public string Tooltip
        {
            get
            {
                return "建模结束";
            }
        }

        //在control中的功能设定
        public void OnClick()
        {
            //恢复所有功能
            UnitCellModeSingle.Clear();
            // After Clear, getObj returns null, which disables the surface and entity commands.
            App.StateManager.OnStateChanged(null, null);
        }

        //插件加载时的功能挂载
        #endregion

        #region IPlugin 成员

        public void OnCreate(IApplication hook)
        {
            // With a null hook, App stays null and no handlers are subscribed.
            App = hook;
            if (App != null)
            {
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
                App.ApplicationClosingEvent += new ApplicationClosingHandler(App_ApplicationClosingEvent);
            }
        }

        void App_ApplicationClosingEvent(ApplicationClosingEventArgs args)
        {
           
        }

        #endregion
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Enabled on every event, before any argument checks.
            App.PluginContainer.PluginEnable(this, true);
            // Events raised with null arguments, including the one raised at the end of this
            // handler, stop here, so that re-raise does not trigger another clear.
            if (e == null)
                return;
            System.Collections.Generic.Dictionary<object, object> dic = e._Dictionary;
            if (dic == null)
                return;
            if (!dic.ContainsKey("STOP"))
                return;
            object obj;
            if (!dic.TryGetValue("STOP", out obj))
            {
                return;
            }
            // The stored value is cast to string, so a non-string value under "STOP" makes the
            // cast throw. A null value fails the comparison.
            if ((string)obj == "ALL")
            {
                //恢复所有功能
                UnitCellModeSingle.Clear();
                App.StateManager.OnStateChanged(null, null);
            }
        }
        }
}
