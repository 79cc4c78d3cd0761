/*
 * Adds the flood inundation command to the plugin host. A click opens the shared terrain analysis
 * form in TAT_FloodInundationAnalysis mode for the active 3D scene. OnCreate stores the
 * application and subscribes a state handler and a contents view handler; before that, OnClick is
 * a no-op. The state handler enables the command only when the scene has an active assembly layer,
 * and otherwise turns off an active terrain tool whose SubType is 0. Switching contents views
 * closes the form.
 */
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.Scene3D;
using RalteTec.GeoObjects;
using System.Drawing;

namespace RalteTec.TDEEditor.Plugin
{
    /// <summary>
    /// <para>五、主要功能：</para>
    /// <para>1(完成)、遍历三维场景下图层，获取当前方式选择的线（贴地线、三维线)、多边形（贴地多边形、三维多边形）数据</para>
    /// <para>2(完成)、基于选择的贴地面或三维面进行洪水分布淹没模拟，基于DEM表面剖分方式经洪水淹没深度对DEM进行过滤，生成指定范围的淹没区域（贴地面）</para>
    /// </summary>
    public class FloodAnalyze : ICommand, IPlugin
    {
        /// <summary>
        /// The application from OnCreate; null until OnCreate receives a non-null hook.
        /// </summary>
        IApplication hk = null;

        #region ICommand
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                if (!RalteTec.PluginEngine.Application.IsRibbon)
                {
                    // The _16 image is used outside the ribbon layout; the ribbon gets the _32
                    // image.
                    return Properties.Resources.Png_FloodAnalyze_16;
                }

                return Properties.Resources.Png_FloodAnalyze_32;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_FloodInundationAnalysis;
            }
        }

        public string Category
        {
            get
            {
                return Properties.Resources.String_3DTerrainAnalyze;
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
                // Always false; PluginEnable in the state handler is what turns the command on or
                // off.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_FloodInundationAnalysis;
            }
        }

        public string Name
        {
            get
            {
                return "FloodAnalyze";
            }
        }

        public void OnClick()
        {


            // A non-scene view or a missing scene control makes the click a no-op.
            if (hk != null && hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is ISceneContentsView)
                {
                    SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                    if (sceneControl != null)
                    {
                        // The form is shown statically, with the flood type choosing which
                        // analysis it hosts.
                        TerrainAnalyzeFormEx.ShowForm(sceneControl, TerrainAnalyzeType.TAT_FloodInundationAnalysis);
                    }
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            // A null hook skips both the assignment and both subscriptions.
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
                hk.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            }
        }




        /// <summary>
        /// Closes the form on any view switch, including a switch to another scene view.
        /// </summary>
        void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            TerrainAnalyzeFormEx.CloseForm();
        }

        /// <summary>
        /// Safe to use hk without a null check here, because this handler is only subscribed after
        /// hk is assigned.
        /// </summary>
        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enabled = false;
            if (hk.ActiveContentsView != null)
            {
                if ((hk.ActiveContentsView is ISceneContentsView))
                {
                    SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                    if (sceneControl != null)
                    {
                        G3DLayer g3dModelLayer = CommMethod.GetActiveLayer(sceneControl, EditLayerType.AssemblyLayer);
                        if (g3dModelLayer != null)
                        {
                            enabled = true;
                        }
                        // With no assembly layer, only a terrain tool with SubType 0 is cleared
                        // from the scene.
                        if (!enabled)
                        {
                            TerrainAnalyzeToolEx tool = sceneControl.GetActiveTool() as TerrainAnalyzeToolEx;
                            // SubType 0 is the value this command checks; a terrain tool of any
                            // other subtype is left active.
                            if (tool != null && tool.SubType == 0)
                            {
                                sceneControl.SetActiveTool(null);
                            }
                        }

                    }
                }
            }
            // Every path reaches this call, so the command always receives an up-to-date enabled
            // state.
            hk.PluginContainer.PluginEnable(this, enabled);
        }
        #endregion ICommand


        #region IPlugin 成员

        public string Tooltip
        {
            get { return Properties.Resources.String_FloodInundationAnalysis; }
        }

        #endregion
    }
}
