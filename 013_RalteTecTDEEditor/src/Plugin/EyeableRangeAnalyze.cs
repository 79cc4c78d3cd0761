/*
 * Adds the viewshed analysis command to the plugin host. A click opens the shared terrain analysis
 * form in TAT_ViewShedAnalysis mode for the active 3D scene. OnCreate stores the application and
 * subscribes two handlers: one recomputes the enabled state on every state change, and the other
 * closes the form whenever the active contents view changes. The command is enabled only when the
 * scene has an active assembly layer. Without one, an active terrain tool whose SubType is 6 is
 * deactivated.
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
    ///<para>四、主要功能：</para>
    ///<para>1、检查分析点（待分析面为一个点）的可视范围，计算出可视面状态，并进行显示；</para>
    ///<para>2、三维场景中提交一个点作为分析面，选择分析半径后将分析结果显示出来</para>
    /// </summary>
    public class EyeableRangeAnalyze : ICommand, IPlugin
    {
        /// <summary>
        /// Set by OnCreate; it is null until then, and OnClick guards against that.
        /// </summary>
        IApplication hk = null;
        #region ICommand
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // Unlike several sibling commands, this returns the same _16 image whether or not
                // the ribbon is used.
                return Properties.Resources.Png_EyeableRangeAnalyze_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_ViewshedAnalysis;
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
                // Fixed at false; the enabled state the user sees comes from PluginEnable in the
                // state handler.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_ViewshedAnalysis;
            }
        }

        public string Name
        {
            get
            {
                return "EyeableRangeAnalyze";
            }
        }

        public void OnClick()
        {


            // Every check must pass before the form opens: hook set, a view active, a scene view,
            // a non-null control.
            if (hk != null && hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is ISceneContentsView)
                {
                    SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                    if (sceneControl != null)
                    {
                        // The form is opened statically and is keyed by the analysis type, not by
                        // this plugin instance.
                        TerrainAnalyzeFormEx.ShowForm(sceneControl, TerrainAnalyzeType.TAT_ViewShedAnalysis);
                    }
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            // Without a hook the plugin stays inert: hk stays null and no events are subscribed.
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
                hk.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            }
        }

        /// <summary>
        /// The arguments are ignored; any view switch closes the form.
        /// </summary>
        void PluginContainer_ContentsViewChangedEvent(RalteTec.PluginEngine.IContentsView contentsView, RalteTec.PluginEngine.IContentsView oldContentsView)
        {
            TerrainAnalyzeFormEx.CloseForm();
        }
        /// <summary>
        /// Recomputed on every state change; enabled starts false and becomes true only when an
        /// assembly layer is found.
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
                        if (!enabled)
                        {
                            TerrainAnalyzeToolEx tool = sceneControl.GetActiveTool() as TerrainAnalyzeToolEx;
                            // The subtype test limits deactivation to the viewshed tool, so
                            // unrelated tools survive a disable.
                            if (tool != null && tool.SubType == 6)
                            {
                                sceneControl.SetActiveTool(null);
                            }
                        }

                    }
                }
            }
            // Called on every path, including when the view is not a scene.
            hk.PluginContainer.PluginEnable(this, enabled);
        }
        #endregion ICommand


        #region IPlugin 成员

        public string Tooltip
        {
            get { return Properties.Resources.String_ViewshedAnalysis; }
        }

        #endregion
    }
}
