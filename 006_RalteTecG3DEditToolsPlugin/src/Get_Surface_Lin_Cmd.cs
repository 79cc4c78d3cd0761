/*
 * A command plugin that exposes the surface boundary tool with a fixed caption, category, tooltip
 * and bitmap. OnCreate stores the application and subscribes to state changes. On each change the
 * command is enabled only while an active line layer exists. OnClick builds a new GetSurLinCls,
 * which activates itself; this does nothing until OnCreate has stored the application.
 */
using System.Drawing;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;

namespace RalteTec.G3DEditTools.Plugin
{
    public class Get_Surface_Lin_Cmd : ICommand, RalteTec.PluginEngine.IPlugin
    {
        #region ICommand 成员
        public Get_Surface_Lin_Cmd()
        {
        }

        public Bitmap Bitmap
        {
            get { return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_SurfaceToLine; }
        }

        public string Caption
        {
            get { return "交互提取面边界"; }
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
            get { return "交互提取面边界"; }
        }

        public void OnClick()
        {
            if (App != null)
            {
                // Each click creates a new tool and replaces the reference. The previous tool is
                // not stopped here.
                CActionObj = new GetSurLinCls(App);
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                App = hook;
                App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            // Runs on every application state change. It checks for an active line layer the same
            // way the tool does before writing lines.
            Scene3D.SceneControl GLBCtrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as Scene3D.SceneControl;
            RalteTec.Geologic.Map.GMSimpleLayer layer = ActiveLayerMng.CreateSingleton(GLBCtrl).GetActiveLayer(App, GeoObjects.GeomType.GeomLin, true);
            if (layer == null)
            {
                App.PluginContainer.PluginEnable(this, false);
                return;
            }

            App.PluginContainer.PluginEnable(this, true);
        }

        IApplication App;
        /// <summary>
        /// Holds the most recently created tool.
        /// </summary>
        GetSurLinCls CActionObj;
        public string Tooltip
        {
            get { return "交互提取面边界"; }
        }
        #endregion
    }
}
