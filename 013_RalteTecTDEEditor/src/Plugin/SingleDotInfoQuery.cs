/*
 * Starts single-point terrain information queries in the active 3D scene, keeping one
 * TerrainAnalyzeToolEx per scene control. The first click in a scene builds a subtype-4 tool with
 * a PointQueryInfo, subscribes its Cancel event and caches it; later clicks in that scene reuse
 * the cached tool, then activate and restart it. The Cancel handler looks up the tool for the
 * currently active scene's control rather than using the event sender, and clears it. OnCreate
 * stores the application and subscribes only the state handler. That handler enables the command
 * only while an assembly layer is active, and otherwise deactivates an active subtype-4 terrain
 * tool.
 */
using System.Collections.Generic;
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
    /// <para>七、主要功能：</para>
    /// <para>1、根据用户鼠标点击的位置，从瓦片中提取该点对应的X、Y、Z、LON、LAT、ALT（WGS84）；</para>
    /// <para>2、根据用户鼠标点击的位置，从三维场景中提取该点对应的X、Y、Z、LON、LAT、ALT（是要素点的地物高度）</para>
    /// </summary>
    public class SingleDotInfoQuery : ICommand, IPlugin
    {
        /// <summary>
        /// Maps each scene control to its query tool; entries are only added here, so a control
        /// keeps its tool once one is created.
        /// </summary>
        Dictionary<SceneControl, TerrainAnalyzeToolEx> toolLst = new Dictionary<SceneControl, TerrainAnalyzeToolEx>();
        /// <summary>
        /// The application from OnCreate; it is null until then.
        /// </summary>
        IApplication hk = null;
        #region ICommand
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return Properties.Resources.Png_SingleDotInfoQuery_16;
            }
        }

        public string Caption
        {
            get
            {
                // Outside the ribbon the longer String_SingleDotTerrainInfoQuery label is used;
                // the ribbon gets String_SingleDotInfoQuery.
                if (!RalteTec.PluginEngine.Application.IsRibbon)
                {
                    return Properties.Resources.String_SingleDotTerrainInfoQuery;
                }

                return Properties.Resources.String_SingleDotInfoQuery;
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
                // Always false; PluginEnable in the state handler sets the shown state.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_SingleDotTerrainInfoQuery;
            }
        }

        public string Name
        {
            get
            {
                return "SingleDotInfoQuery";
            }
        }

        public void OnClick()
        {


            // A missing hook, a view that is not a scene, or a null control makes the click a
            // no-op.
            if (hk != null && hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is ISceneContentsView)
                {
                    SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                    if (sceneControl != null)
                    {
                        TerrainAnalyzeToolEx tool = null;
                        // TryGetValue leaves tool null when the control has no entry yet.
                        toolLst.TryGetValue(sceneControl, out tool);
                        // For example, two clicks in one scene create one tool with one Cancel
                        // subscription, while a click in a second scene adds a second entry.
                        if (tool == null)
                        {
                            tool = new TerrainAnalyzeToolEx(sceneControl, 4);
                            TerrainAnalyzeInfo analyzeInfo = new PointQueryInfo();
                            tool.SetAnalyzeInfo(analyzeInfo);
                            tool.Cancel += new ToolEventHandler(tool_Cancel);
                            // Add runs only for a control without an entry, so it never meets a
                            // duplicate key.
                            toolLst.Add(sceneControl, tool);
                        }
                        // The cached tool is activated and started again on every click, whether
                        // new or reused.
                        sceneControl.SetActiveTool(tool);
                        tool.Start();

                    }
                }
            }
        }

        void tool_Cancel(object sender, ToolEventArgs e)
        {
            // The tool is chosen from the active view, not from the sender, so a cancel after a
            // view switch clears the tool of the scene now active.
            ISceneContentsView sceneView = hk.ActiveContentsView as ISceneContentsView;
            SceneControl sceneControl = sceneView != null ? sceneView.SceneControl : null;
            if (sceneControl != null)
            {
                TerrainAnalyzeToolEx tool = null;
                toolLst.TryGetValue(sceneControl, out tool);
                // A scene that never had a query started has no entry, and nothing is cleared.
                if (tool != null)
                {
                    tool.Clear();
                }
            }

        }
        public void OnCreate(IApplication hook)
        {
            // With a null hook, hk stays null and no handler is subscribed.
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Enabled starts false and turns true only when an assembly layer is active in the scene
        /// view.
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
                            // Only a subtype-4 terrain tool, the kind this command creates, is
                            // deactivated.
                            if (tool != null && tool.SubType == 4)
                            {
                                sceneControl.SetActiveTool(null);
                            }
                        }

                    }
                }
            }
            // Every path ends here, so the command is disabled outside scene views.
            hk.PluginContainer.PluginEnable(this, enabled);
        }
        #endregion ICommand


        #region IPlugin 成员

        public string Tooltip
        {
            get { return Properties.Resources.String_SingleDotTerrainInfoQuery; }
        }

        #endregion
    }
}
