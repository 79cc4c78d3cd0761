/*
 * Adds the dynamic viewshed command to the plugin host. A click opens the shared terrain analysis
 * form in TAT_DynamicViewShed mode for the active 3D scene, and a state handler decides whether
 * the command can be used. OnCreate has to run first because it stores the application and
 * subscribes both handlers; until it does, OnClick does nothing. The command is enabled only when
 * the scene has an active assembly layer; otherwise an active terrain tool whose SubType is 10 is
 * switched off. Any change of the active contents view closes the form.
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
    ///<para>五、主要功能：</para>
    ///<para>1(完成)、检查分析点（动态分析面为一个点）的可视范围，计算出可视面状态，并进行显示；</para>
    ///<para>2(完成)、三维场景中提交一个点作为分析面，启动分析程序，选择分析半径后将分析结果显示出来；</para>
    /// </summary>
    public class DynamicViewShedAnalyze : ICommand, IPlugin
    {
        /// <summary>
        /// The application handed to OnCreate; it stays null before that, which is why OnClick
        /// checks it.
        /// </summary>
        IApplication hk = null;
        #region ICommand
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // Non-ribbon layouts get the _16 image and the ribbon layout gets the _32 one.
                if (!RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return Properties.Resources.Png_DynamicViewShedAnalyze_16;
                }

                return Properties.Resources.Png_DynamicViewShedAnalyze_32;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_DynamicViewshedAnalyze;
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
                // Always false; the state handler reports the real state through
                // PluginContainer.PluginEnable instead.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_DynamicViewshedAnalyze;
            }
        }

        public string Name
        {
            get
            {
                return "DynamicViewShedAnalyze";
            }
        }

        public void OnClick()
        {


            // The click does nothing unless the active view is a scene view with a scene control.
            if (hk != null && hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is ISceneContentsView)
                {
                    SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                    if (sceneControl != null)
                    {
                        // TerrainAnalyzeFormEx is called statically, and the analysis type selects
                        // what the form shows.
                        TerrainAnalyzeFormEx.ShowForm(sceneControl, TerrainAnalyzeType.TAT_DynamicViewShed);
                    }
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            // A null hook leaves hk null and neither handler subscribed.
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
                hk.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            }
        }

        /// <summary>
        /// Runs on every switch of contents view, whatever the new view is.
        /// </summary>
        void PluginContainer_ContentsViewChangedEvent(RalteTec.PluginEngine.IContentsView contentsView, RalteTec.PluginEngine.IContentsView oldContentsView)
        {
            TerrainAnalyzeFormEx.CloseForm();
        }

        /// <summary>
        /// Subscribed only after hk is set, so hk is never null here.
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
                        // With no assembly layer, only a terrain tool with SubType 10 is
                        // deactivated; any other active tool stays as it is.
                        if (!enabled)
                        {
                            TerrainAnalyzeToolEx tool = sceneControl.GetActiveTool() as TerrainAnalyzeToolEx;
                            if (tool != null && tool.SubType == 10)
                            {
                                sceneControl.SetActiveTool(null);
                            }
                        }

                    }
                }
            }
            // Reached on every path, so a non-scene view or a missing control ends with the
            // command disabled.
            hk.PluginContainer.PluginEnable(this, enabled);
        }
        #endregion ICommand


        #region IPlugin 成员

        public string Tooltip
        {
            get { return Properties.Resources.String_DynamicViewshedAnalyze; }
        }

        #endregion
    }
}
