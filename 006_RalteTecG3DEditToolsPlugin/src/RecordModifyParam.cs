/*
 * Toolbar command for changing model parameters from attribute values. OnCreate stores the
 * application and subscribes to state changes, and the handler keeps the button enabled in every
 * state. OnClick builds a new CEditParamCls each time.
 */
using System.Drawing;
using System.Windows.Forms;

using RalteTec.UI.Controls;
using RalteTec.PluginEngine;

namespace RalteTec.G3DEditTools.Plugin
{
    //根据属性中的指标值修改模型参数
    public class RecordModifyParam : RalteTec.PluginEngine.ICommand
    {
        #region ICommand 成员
        private RalteTec.PluginEngine.IApplication App;
        /// <summary>
        /// Holds the most recently created editor and is replaced on every click.
        /// </summary>
        private CEditParamCls CombEntysObj;

        public Bitmap Bitmap
        {
            get
            {
                return global::RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_AttributeModifyParam_16; 
            }
        }

        public string Caption
        {
            get
            {
                return "根据属性改参数";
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
                return "";
            }
        }

        public string Name
        {
            get
            {
                return "根据属性改参数";
            }
        }

        public string Tooltip
        {
            get
            {
                return "根据属性改参数";
            }
        }

        public void OnClick()
        {
            if (App != null)
            {
                // The constructor receives the application; nothing else is called on the object
                // here.
                CombEntysObj = new CEditParamCls(App);
            }
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
                // Without a non-null hook, App stays null and clicks are ignored.
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        #endregion

        #region 事件处理
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The button is enabled unconditionally, whatever state changed.
            App.PluginContainer.PluginEnable(this, true);//修改按钮状态
        }
        #endregion
    }
}
