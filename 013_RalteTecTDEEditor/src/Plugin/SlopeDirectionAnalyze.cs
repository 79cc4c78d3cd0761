/*
 * Starts aspect analysis in the active 3D scene. Each click builds a new TerrainAnalyzeToolEx with
 * subtype 2 and a TAT_Aspect analysis info, subscribes aspectTool_Cancel, makes it the scene's
 * active tool and starts it. The latest tool stays in a field, and the Cancel handler clears the
 * tool that raised the event, falling back to that field. OnCreate stores the application and
 * subscribes only the state handler, so a change of contents view does nothing here. That handler
 * enables the command only while an assembly layer is active; otherwise it deactivates an active
 * subtype-2 terrain tool.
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
    /// <para>三、主要功能：</para>
    /// <para>1、提交多边形分析范围，参与地形坡向分析</para>
    /// <para>2、启动坡度分析工具，进行坡向分析，分析完成后显示坡向分析效果图；</para>
    /// <para>3、提供坡向分析参数的计算、图例显示、及图像导出；</para> 
    /// </summary>
    public class SlopeDirectionAnalyze : ICommand, IPlugin
    {
        /// <summary>
        /// The application from OnCreate; OnClick checks it for null before using it.
        /// </summary>
        IApplication hk = null;
        /// <summary>
        /// Overwritten by every click, so it holds only the most recent aspect tool.
        /// </summary>
        TerrainAnalyzeToolEx tool = null;
        #region ICommand
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // One _16 image serves every layout.
                return Properties.Resources.Png_SlopeDirectionAnalyze_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_SlopeDirectionAnalyze;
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
                // Always false; the real state reaches the container through PluginEnable.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_SlopeDirectionAnalyze;
            }
        }

        public string Name
        {
            get
            {
                return "SlopeDirectionAnalyze";
            }
        }

        public void OnClick()
        {

            // No tool is created unless a scene view with a scene control is active.
            if (hk != null && hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is ISceneContentsView)
                {
                    SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                    if (sceneControl != null)
                    {
                        // Subtype 2 is the value the state handler tests before deactivating this
                        // tool.
                        tool = new TerrainAnalyzeToolEx(sceneControl, 2);
                        TerrainAnalyzeInfo analyzeInfo = new TerrainAnalyzeInfo();
                        analyzeInfo.AnalyzeType = TerrainAnalyzeType.TAT_Aspect;
                        // The info carries only the analysis type; everything else stays at the
                        // defaults set by the TerrainAnalyzeInfo constructor.
                        tool.SetAnalyzeInfo(analyzeInfo);
                        // Every new tool is subscribed, so tools from earlier clicks still reach
                        // this handler when cancelled.
                        tool.Cancel += new ToolEventHandler(aspectTool_Cancel);
                        sceneControl.SetActiveTool(tool);
                        tool.Start();
                    }
                }
            }
        }

        void aspectTool_Cancel(object sender, ToolEventArgs e)
        {
            // The sender comes first; the field is used only when the sender is not a
            // TerrainAnalyzeToolEx.
            TerrainAnalyzeToolEx cancelledTool = sender as TerrainAnalyzeToolEx ?? tool;
            if (cancelledTool != null)
            {
                cancelledTool.Clear();
            }
        }
        public void OnCreate(IApplication hook)
        {
            // A null hook leaves hk null and nothing subscribed.
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Subscribed after hk is set, so hk is not null here; enabled starts false.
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
                            // This local shadows the tool field and holds the scene's active tool,
                            // whoever created it.
                            TerrainAnalyzeToolEx tool = sceneControl.GetActiveTool() as TerrainAnalyzeToolEx;
                            if (tool != null && tool.SubType == 2)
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
            get { return Properties.Resources.String_SlopeDirectionAnalyze; }
        }

        #endregion
    }
}
