/*
 * Registers a command that opens a parameter-modification dialog for the active line, polygon or
 * volume layer. OnCreate must run first, because it stores the host and subscribes to state
 * changes. Each state change recomputes activeLayer and enables or disables this command to match.
 * OnClick uses that cached layer, sets a caption on the host's operation status item and shows the
 * dialog, and closing the dialog resets that caption.
 */
using System.Windows.Forms;
using RalteTec.PluginEngine;
using Geodatabase = RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using RalteTec.Geologic.Map;
using RalteTec.G3DMappingBase;

namespace RalteTec.G3DEditTools.Plugin
{
    public class ParamModifyParam : ICommand, IPlugin
    {
        IStatic OperStatic = null;
        IApplication App;
        GeoInfoModifyGeoInfo dlg = null;
        /// <summary>
        /// Set only by StateManager_StateChangedEvent, so it stays null until the first state
        /// change, and OnClick does nothing before then.
        /// </summary>
        GMSimpleLayer activeLayer = null;

        public System.Drawing.Bitmap Bitmap
        {
            get { return null; }
        }

        public string Caption
        {
            get { return "根据参数改参数"; }
        }

        public string Category
        {
            get { return "编辑工具"; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; }
        }

        public string Message
        {
            get { return ""; }
        }

        public string Name
        {
            get { return "根据参数改参数"; }
        }

        public string Tooltip
        {
            get { return "根据参数改参数"; }
        }

        public void OnClick()
        {
            if (activeLayer == null)
                return;

            if (activeLayer.m_g3dLayer == null)
                return;

            string strUrl = activeLayer.m_g3dLayer.URL;

            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (null != OperStatic)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "根据参数改参数");
            }

            // The dialog is shown with an owner window rather than with ShowDialog, so OnClick
            // returns at once and the status caption is reset later in dlg_FormClosed.
            dlg = new GeoInfoModifyGeoInfo(strUrl, activeLayer, App);
            dlg.FormClosed += new FormClosedEventHandler(dlg_FormClosed);
            dlg.Show(new Win32Window(XHelp.GetMainWindowHandle()));
        }

        void dlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            App.PluginContainer.Statics.TryGetValue(
                            typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (null != OperStatic)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }
        } 

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            // With a null hook nothing is subscribed, so activeLayer is never set and OnClick
            // stays a no-op.
            if (hook == null)
                return;
            App = hook;
            App.StateManager.StateChangedEvent += new RalteTec.PluginEngine.StateChangedHandler(StateManager_StateChangedEvent);
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Line layers are tried first, then polygon, then volume, and the first match wins.
            // When several types are active, a line layer takes precedence.
            activeLayer = GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.ENT_LINE); ;

            if (activeLayer == null)
            {
                activeLayer = GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.ENT_POLYGON);
            }

            if (activeLayer == null)
            {
                activeLayer = GMRunTime.GetActiveLayerByClsGeoType(App, RalteTec.GeoObjects.GeomType.ENT_VOL);
            }

            if (null == activeLayer)
            {
                App.PluginContainer.PluginEnable(this, false);
            }
            else
            {
                App.PluginContainer.PluginEnable(this, true);
            }


        }
    }
}
