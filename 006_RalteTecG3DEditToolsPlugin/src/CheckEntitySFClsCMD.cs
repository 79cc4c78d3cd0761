/*
 * Command that opens CheckEntityClsForm on the active vector layer and mirrors its use in the
 * status caption. OnCreate hooks the application's state-change event. Each state change looks up
 * the active vector layer and enables the command only when one exists. OnClick closes the form it
 * opened before, sets the caption and opens a new form owned by the main window, and closing that
 * form sets the caption back to the idle text.
 */
using RalteTec.PluginEngine;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Map;
using System.Drawing;
using RalteTec.G3DMappingBase;
using RalteTec.PlugUtility;
using System.Windows.Forms;
namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 地质属性类查看命令
    /// </summary>
   public class CheckEntitySFClsCMD : ICommand
    {
        #region ICommand 成员
        /// <summary>
        /// 操作静态类
        /// </summary>
        private IStatic operStatic = null;

        public Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.Png_CheckEntSfclsTopo;
            }
        }

        public string Caption
        {
            get 
            {
                return "体封闭性检查";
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
                return "体封闭性检查";
            }
        }

        public string Name
        {
            get 
            {
                return "体封闭性检查"; 
            }
        }

        public string Tooltip
        {
            get 
            {
                return "体封闭性检查";
            }
        }

        public void OnClick()
        {
            // Only one form is kept open. Close raises FormClosed on the old form, which resets
            // the caption to idle, and the caption is then set again below.
            if (dlg!=null)
            {
                dlg.Close();
                dlg = null;
            }

            // The status item is looked up by the full type name of OperateStatic on every click,
            // and the caption is changed only when the lookup yields one.
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out operStatic);
            if (operStatic != null)
                App.PluginContainer.SetStaticCaption(operStatic, "体封闭性检查");

            // ActiveLyaer is dereferenced without a check; the state handler disables this command
            // whenever it is null.
            dlg = new CheckEntityClsForm(App, ActiveLyaer.m_g3dLayer);
            dlg.FormClosed += new FormClosedEventHandler(dlg_FormClosed); 
            // The form is shown modeless, with the main window handle wrapped in Win32Window as
            // its owner.
            dlg.Show(new Win32Window(XHelp.GetMainWindowHandle()));

        }
        void dlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs on every close, including the close triggered at the start of OnClick.
            if (operStatic != null)
                App.PluginContainer.SetStaticCaption(operStatic, "无操作");
           
        }
        #endregion

        #region IPlugin 成员

        /// <summary>
        /// 挂接App
        /// </summary>
        /// <param name="app"></param>
        public void OnCreate(IApplication app)
        {
            App = app;
            if (App != null)
            {
                // Without this subscription ActiveLyaer is never assigned and the command is never
                // enabled or disabled by state changes.
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The layer is recomputed on every state change, so a form opened later uses the layer
            // found at the most recent change.
            ActiveLyaer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.ModTypeVector);

            if (ActiveLyaer == null)
                App.PluginContainer.PluginEnable(this, false);
            else
                App.PluginContainer.PluginEnable(this, true);
        }

        #endregion
        #region 成员变量
        private IApplication App;

        /// <summary>
        /// 当前活动图层
        /// </summary>
        private GMSimpleLayer ActiveLyaer = null;

        /// <summary>
        /// 主窗体
        /// </summary>
        private CheckEntityClsForm dlg = null;

        #endregion
    }
}
