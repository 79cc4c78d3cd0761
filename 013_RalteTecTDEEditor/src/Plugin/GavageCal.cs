/*
 * Adds the cut-and-fill earthwork command to the plugin host. A click opens the shared terrain
 * analysis form in TAT_CutFillAnalysis mode for the active 3D scene. OnCreate stores the
 * application and subscribes a state handler and a view-change handler; OnClick does nothing
 * before that. The state handler enables the command only while the scene has an active assembly
 * layer, and otherwise deactivates an active terrain tool whose SubType is 3. Any change of
 * contents view closes the form.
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
    /// <para>一 主要功能</para>
    /// <para>1、集成矢量地图专业功能 - 填挖方量分析模块；</para>
    /// <para>2、实现三维场景中选择场景中的贴地面，能够根据用户提交的填方区、挖方区、参考面以及计算精度参数进行填挖方量分析；</para>  
    /// <para>二 用法说明：</para>
    /// <para>1、分析区域提交</para>
    /// <para>点击“选择面上传”，提交按钮可以将多选择的面上传到分析区域输入框；其中编辑按钮可以对已输入的分析区域信息进行编辑，清空按钮"清除"可以清空所有输入信息</para>
    ///  <para>2、基础参数设定：用于设定填挖方分析过程中的参数</para>
    /// <para>包括填挖方分析X、Y方向精度设定，根据场景的“精度”实时计算X、Y方向的分析精度，支持实时倒向输入分析精度；</para>
    /// <para>3、填挖方分析结果计算显示</para>
    /// <para>根据参考面、挖方区、填方区面以及计算精度完成填挖方量计算并显示，包括挖方量、填方量、挖填方量差。</para> 
    /// <para>挖方量：所有挖方面中每个面挖方量的总和</para>
    /// <para>填方量：所有填方面中每个面填方量的总和</para>
    /// <para>挖填方量差：挖方量减去填方量的所得差值</para>
    /// </summary>
    public class GavageCal : ICommand, IPlugin
    {
        /// <summary>
        /// The application given to OnCreate; it remains null if OnCreate was never called or got a
        /// null hook.
        /// </summary>
        IApplication hk = null;

        #region ICommand
        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                // The _16 image is returned in every layout, ribbon or not.
                return Properties.Resources.Png_GavageCal_16;
            }
        }

        public string Caption
        {
            get
            {
                return Properties.Resources.String_CutFillEarthworkVolumeCalculation;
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
                // Fixed false; the real enabled state is pushed by the state handler through
                // PluginEnable.
                return false;
            }
        }

        public string Message
        {
            get
            {
                return Properties.Resources.String_CutFillEarthworkVolumeCalculation;
            }
        }

        public string Name
        {
            get
            {
                return "GavageCal";
            }
        }

        public void OnClick()
        {
            // All four conditions must hold before the form opens: hook, active view, scene view
            // and scene control.
            if (hk != null && hk.ActiveContentsView != null)
            {
                if (hk.ActiveContentsView is ISceneContentsView)
                {
                    SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                    if (sceneControl != null)
                    {
                        // The form is reached through static methods, so one form serves all these
                        // form-based commands; the cut-fill type selects this analysis.
                        TerrainAnalyzeFormEx.ShowForm(sceneControl, TerrainAnalyzeType.TAT_CutFillAnalysis);
                    }
                }
            }
        }

        public void OnCreate(IApplication hook)
        {
            // With a null hook the plugin is left unsubscribed.
            if (hook != null)
            {
                hk = hook;
                hk.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
                hk.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
            }
        }

        /// <summary>
        /// Ignores both views and closes the form on any switch.
        /// </summary>
        void PluginContainer_ContentsViewChangedEvent(RalteTec.PluginEngine.IContentsView contentsView, RalteTec.PluginEngine.IContentsView oldContentsView)
        {
            TerrainAnalyzeFormEx.CloseForm();
        }

        /// <summary>
        /// Runs on every state change and starts from disabled.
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
                        // The command depends only on an active assembly layer in the scene, not
                        // on any terrain data check made here.
                        G3DLayer g3dModelLayer = CommMethod.GetActiveLayer(sceneControl, EditLayerType.AssemblyLayer);
                        if (g3dModelLayer != null)
                        {
                            enabled = true;
                        }
                        // Reached only when no assembly layer is active.
                        if (!enabled)
                        {
                            TerrainAnalyzeToolEx tool = sceneControl.GetActiveTool() as TerrainAnalyzeToolEx;
                            // SubType 3 is the value tested here; a terrain tool of any other
                            // subtype is left running.
                            if (tool != null && tool.SubType == 3)
                            {
                                sceneControl.SetActiveTool(null);
                            }
                        }

                    }
                }
            }
            // Called on every path, so a non-scene view disables the command.
            hk.PluginContainer.PluginEnable(this, enabled);
        }
        #endregion ICommand


        #region IPlugin 成员

        public string Tooltip
        {
            get { return Properties.Resources.String_CutFillEarthworkVolumeCalculation; }
        }

        #endregion
    }
}
