/*
 * Starts two-point visibility analysis in the active 3D scene. Each click builds a new
 * TerrainAnalyzeToolEx with subtype 5 and a VisibleInfo, subscribes its Cancel event, makes it the
 * active tool and starts it. The latest tool is kept in a field, which the Cancel handler uses
 * when the sender is not a terrain tool. OnCreate stores the application and subscribes only the
 * state handler. That handler enables the command only while the scene has an active assembly
 * layer, and otherwise deactivates an active subtype-5 terrain tool.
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
    ///<para>六、主要功能：</para>
    ///<para>1(完成)、根据用户选择两点（两个直立点）进行分析，检查两点之间是否存在遮挡，基于DEM求视分析算法，计算出每个顶点的视通状态，最终将可视效果图在场景中进行显示，不同的可视部分之间具有一个颜色变化；</para>
    ///<para>2(完成)、提供视通分析相关参数，如视通线的颜色、三维场景中待分析点的显示。</para>
    /// </summary>
    public class IsEyeableOfTwoDots : ICommand, IPlugin
    {
        /// <summary>
        /// The application set by OnCreate; it stays null before then, and OnClick returns at once.
        /// </summary>
        IApplication hk = null;
        /// <summary>
        /// Replaced on every click; it refers only to the most recently started visibility tool.
        /// </summary>
        TerrainAnalyzeToolEx tool = null;

        #region ICommand
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.Png_IsEyeableOfTwoDots_16;
            }
        }

        public string Caption
        {
            get
            {
                // The label depends on the layout: outside the ribbon it is
                // String_VisibilityEstimationTwoPoints, and in the ribbon it is
                // String_VisibilityEstimation.
                if (!RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return Properties.Resources.String_VisibilityEstimationTwoPoints;
                }

                return Properties.Resources.String_VisibilityEstimation;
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
                // Always false; the enabled state comes from the state handler's PluginEnable
                // call.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_VisibilityEstimationTwoPoints;
            }
        }

        public string Name
        {
            get
            {
                return "IsEyeableOfTwoDots";
            }
        }

        public void OnClick()
        {


            // The click does nothing unless a scene view with a scene control is active.
            if (hk != null && hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is ISceneContentsView)
                {
                    SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                    if (sceneControl != null)
                    {
                        // Subtype 5 must match the value the state handler tests, or a disable
                        // would leave this tool running.
                        tool = new TerrainAnalyzeToolEx(sceneControl, 5);
                        // VisibleInfo is stored through a TerrainAnalyzeInfo variable, and the
                        // tool receives that object through SetAnalyzeInfo.
                        TerrainAnalyzeInfo analyzeInfo = new VisibleInfo();
                        tool.SetAnalyzeInfo(analyzeInfo);

                        // Each click adds a Cancel subscription to a new tool, so every tool
                        // created this way reports back to the same handler.
                        tool.Cancel += new ToolEventHandler(tool_Cancel);
                        sceneControl.SetActiveTool(tool);
                        tool.Start();

                    }
                }
            }
        }

        /// <summary>
        /// Clears the visibility lines and points of the cancelled tool.
        /// </summary>
        void tool_Cancel(object sender, ToolEventArgs e)
        {
            // The sender is preferred, so cancelling an older tool clears that tool and not the
            // latest one.
            TerrainAnalyzeToolEx cancelledTool = sender as TerrainAnalyzeToolEx ?? tool;
            if (cancelledTool != null)
            {
                cancelledTool.Clear();
            }
        }
        public void OnCreate(IApplication hook)
        {
            // A null hook leaves the plugin unsubscribed.
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// hk is assigned before this handler is subscribed, so it is not null here.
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
                            // This local shadows the tool field and holds the scene's currently
                            // active tool.
                            TerrainAnalyzeToolEx tool = sceneControl.GetActiveTool() as TerrainAnalyzeToolEx;
                            if (tool != null && tool.SubType == 5)
                            {
                                sceneControl.SetActiveTool(null);
                            }
                        }
                    }
                }
            }
            // Reached on every path, so any view that is not a scene disables the command.
            hk.PluginContainer.PluginEnable(this, enabled);
        }
        #endregion ICommand


        #region IPlugin 成员

        public string Tooltip
        {
            get { return Properties.Resources.String_VisibilityEstimationTwoPoints; }
        }

        #endregion
    }
}
