/*
 * Command that opens the GeoInfoModifyRecord form for the URL of the active layer and shows that
 * in the status caption. OnCreate subscribes to state changes. Each change picks the active layer
 * by trying three geometry types in turn and enables the command only when one is found. OnClick
 * returns early without a usable layer; otherwise it sets the caption and shows the form owned by
 * the main window, and FormClosed resets the caption to idle.
 */
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.Geologic.Map;
using RalteTec.GeoObjects;
using RalteTec.Edit3D.History;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;

using RalteTec.PlugUtility;
using RalteTec.G3DMappingBase;
using RalteTec.Edit3DTools;
namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 记录类的属性修改
    /// </summary>
    public class ParamModifyRecord : ICommand
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ParamModifyRecord()
        {
        }

        #region ICommand 成员

        public Bitmap Bitmap
        {
            // No icon is supplied for this command.
            get { return null; }
        }

        public string Caption
        {
            get { return "根据参数改属性"; }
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
            get { return "根据参数改属性"; }
        }

        public string Tooltip
        {
            get { return "根据参数改属性"; }
        }

        private IStatic OperStatic = null;

        public void OnClick()
        {
            // The state handler checks only activeLayer, so m_g3dLayer is checked separately here
            // before its URL is read.
            if (activeLayer == null)
                return;
            if (activeLayer.m_g3dLayer==null)
            {
                return;
            }
            string url = activeLayer.m_g3dLayer.URL;

            // The status item is looked up by the full type name of OperateStatic. If the lookup
            // yields nothing, the caption stays as it was.
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
                App.PluginContainer.SetStaticCaption(OperStatic, "根据参数改属性");
            //打开图元属性查看窗口
            dlg = new GeoInfoModifyRecord(url);
            // Each click creates a new form in dlg. This handler resets the caption whenever that
            // form closes.
            dlg.FormClosed += new FormClosedEventHandler(dlg_FormClosed); 
            dlg.Show(new Win32Window( XHelp.GetMainWindowHandle()));
        }
        void dlg_FormClosed(object sender, FormClosedEventArgs e)
        {

            // Sets the idle caption, the same text CheckEntitySFClsCMD uses.
            if (OperStatic != null)
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");

        }
        #endregion

        #region IPlugin 成员

        public void OnCreate(IApplication hook)
        {
            // With a null hook nothing is stored or subscribed, so the state handler never runs
            // for this instance.
            if (hook != null)
            {
                App = hook;
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // The first match wins, in the order ModTypeFaceOfLine, ModTypeFace, ModTypeVector.
            // Example: with only a vector layer active, the first two lookups return null and the
            // third supplies the layer.
            activeLayer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.ModTypeFaceOfLine);
            if (activeLayer == null)
                activeLayer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.ModTypeFace);
            if (activeLayer == null)
                activeLayer = GMRunTime.GetActiveLayerByClsGeoType(App, GeomType.ModTypeVector);

            // The command is enabled exactly when one of the three lookups found a layer.
            if (activeLayer == null)
                App.PluginContainer.PluginEnable(this, false);
            else
                App.PluginContainer.PluginEnable(this, true);
        }

        #endregion

        #region private
        private IApplication App;

        private GeoInfoModifyRecord dlg = null;

        private GMSimpleLayer activeLayer = null;

        #endregion
    }
}
