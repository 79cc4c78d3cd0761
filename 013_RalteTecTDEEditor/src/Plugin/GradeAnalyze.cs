/*
 * Starts slope analysis in the active 3D scene without the shared form. Each click builds a new
 * TerrainAnalyzeToolEx with subtype 1 and a TAT_Slope analysis info, makes it the scene's active
 * tool and starts it. The most recently built tool is kept in a field, and the Cancel handler
 * clears whichever tool raised the event, falling back to that field. OnCreate stores the
 * application and subscribes only the state handler, so a change of contents view does nothing
 * here. That handler enables the command only when the scene has an active assembly layer;
 * otherwise it deactivates an active subtype-1 terrain tool.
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
    /// <para>二、主要功能：</para>
    /// <para>1、提交多边形分析范围，参与地形坡度分析</para>
    /// <para>2、启动坡度分析程序，进行坡度分析，分析完成后显示坡度分析效果图；</para>
    /// <para>3、提供坡度参数的计算、图例显示、及图像导出；</para>
    /// </summary>
    public class GradeAnalyze : ICommand, IPlugin
    {
        /// <summary>
        /// The application from OnCreate; OnClick does nothing while it is null.
        /// </summary>
        IApplication hk = null;
        #region ICommand
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // The same _16 image is used in every layout.
                return Properties.Resources.Png_GradeAnalyze_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_GradeAnalyze;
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
                // Always false; the state handler sets the actual state through PluginEnable.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_GradeAnalyze;
            }
        }

        public string Name
        {
            get
            {
                return "GradeAnalyze";
            }
        }
        /// <summary>
        /// Holds only the latest tool; each click replaces it, and older tools stay subscribed to
        /// tool_Cancel.
        /// </summary>
        TerrainAnalyzeToolEx tool = null;
        public void OnClick()
        {


            if (hk != null && hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is ISceneContentsView)
                {
                    SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                    if (sceneControl != null)
                    {
                        // The 1 passed here is the SubType the state handler looks for when it
                        // deactivates this tool.
                        tool = new TerrainAnalyzeToolEx(sceneControl, 1);
                        TerrainAnalyzeInfo analyzeInfo = new TerrainAnalyzeInfo();
                        analyzeInfo.AnalyzeType = TerrainAnalyzeType.TAT_Slope;
                        // The slope analysis info is attached before the tool is activated and
                        // started.
                        tool.SetAnalyzeInfo(analyzeInfo);
                        // Each new tool gets its own Cancel subscription, and the handler clears
                        // the tool that is cancelled.
                        tool.Cancel += new ToolEventHandler(tool_Cancel);
                        sceneControl.SetActiveTool(tool);
                        // Start comes last, after the tool is active and Cancel is already
                        // handled.
                        tool.Start();
                    }
                }
            }
        }

        void tool_Cancel(object sender, ToolEventArgs e)
        {
            // When the sender is not a TerrainAnalyzeToolEx, the latest tool in the field is
            // cleared instead.
            TerrainAnalyzeToolEx cancelledTool = sender as TerrainAnalyzeToolEx ?? tool;
            if (cancelledTool != null)
            {
                cancelledTool.Clear();
            }
        }
        public void OnCreate(IApplication hook)
        {
            // A null hook leaves hk null and the state handler unsubscribed.
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Enabled starts false and becomes true only when an assembly layer is found.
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
                            // This local shadows the tool field; it holds whatever terrain tool
                            // the scene has active, which need not be one this command created.
                            TerrainAnalyzeToolEx tool = sceneControl.GetActiveTool() as TerrainAnalyzeToolEx;
                            if (tool != null && tool.SubType == 1)
                            {
                                sceneControl.SetActiveTool(null);
                            }
                        }

                    }
                }
            }
            // Every path reports the state, so a non-scene view disables the command.
            hk.PluginContainer.PluginEnable(this, enabled);
        }
        #endregion ICommand


        #region IPlugin 成员

        public string Tooltip
        {
            get { return Properties.Resources.String_GradeAnalyze; }
        }

        #endregion
    }
}
