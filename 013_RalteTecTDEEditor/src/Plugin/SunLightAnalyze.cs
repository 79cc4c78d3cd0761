/*
 * Runs a sunlight analysis on 3D scene views. It keeps one tool and one parameter object per scene
 * control, so each view resumes its own settings. OnClick creates and registers both on first use,
 * activates and starts the tool, and shows a shared parameter form. The form's change event
 * restarts the active view's tool with its stored parameters. The tool's Cancel event and any
 * switch of the contents view close the form and unhook the change handler.
 */
using System;
using System.Collections.Generic;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoMap;
namespace RalteTec.TDEEditor.Plugin
{
    public class SunLightAnalyze : ICommand
    {
        private IApplication hk = null;

        /// <summary>
        /// One tool per scene control, created on the first click in that view. Entries are never
        /// removed here, so a control keeps its tool for as long as this command lives.
        /// </summary>
        private Dictionary<SceneControl, SunLightTool> toolLst = new Dictionary<SceneControl, SunLightTool>();
        /// <summary>
        /// Parameter objects keyed like toolLst. Both dictionaries gain their entry in the same
        /// step, so a control has both entries or neither.
        /// </summary>
        private Dictionary<SceneControl, SunLightInfo> infoLst = new Dictionary<SceneControl, SunLightInfo>();

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.Png_SunshineAnalyze_16; }
        }

        public string Caption
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_SunshineAnalyze; }
        }

        public string Category
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_3DAnalyze; }
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return false; }
        }

        public string Message
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_SunshineAnalyze; }
        }

        public string Name
        {
            get { return "SunLightAnalyze"; }
        }

        public void OnClick()
        {
            if (hk == null || hk.ActiveContentsView == null || !(hk.ActiveContentsView is ISceneContentsView))
                return;

            RalteTec.Scene3D.SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
            if (sceneControl == null)
                return;

            SunLightTool tool = null;
            toolLst.TryGetValue(sceneControl, out tool);
            SunLightInfo info = null;
            infoLst.TryGetValue(sceneControl, out info);
            // A missing tool means this is the first click in this view. The stored info is then
            // null as well and is created together with the tool.
            if (tool == null)
            {
                tool = new SunLightTool(sceneControl);
                info = new SunLightInfo();
                info.SysTime = DateTime.Now;
                info.TimeZone = -480;
                info.IsUseAmbient = false;
                // Plane mode is copied from the control's mode only when the info is created;
                // later mode changes do not update it.
                info.IsPlaneMode = sceneControl.Mode == SceneMode.ePlaneMode;
                tool.SetInfo(info);
                // Cancel is subscribed once per tool, because this block runs only once per scene
                // control.
                tool.Cancel += tool_Cancel;
                toolLst.Add(sceneControl, tool);
                infoLst.Add(sceneControl, info);
            }

            sceneControl.SetActiveTool(tool);
            tool.Start();
            // Removing before adding keeps a single subscription, so repeated clicks do not
            // restart the tool several times per change.
            SunLightInfoFormEx.InfoChangedEvent -= SunLightInfoFormEx_InfoChangedEvent;
            SunLightInfoFormEx.InfoChangedEvent += SunLightInfoFormEx_InfoChangedEvent;
            // The form receives the same info object that infoLst holds for this control.
            SunLightInfoFormEx.ShowForm(info);
        }

        void SunLightInfoFormEx_InfoChangedEvent()
        {
            // Tool and info are looked up for whichever view is active when the form reports a
            // change. A view switch closes the form and unhooks this handler, so they normally
            // belong to the view that opened it.
            SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
            if (sceneControl == null)
                return;
            SunLightTool tool = null;
            toolLst.TryGetValue(sceneControl, out tool);
            SunLightInfo info = null;
            infoLst.TryGetValue(sceneControl, out info);
            tool.SetInfo(info);
            tool.Start();
        }

        void tool_Cancel(object sender, ToolEventArgs e)
        {
            // The form is closed and the change handler removed before anything else, even when no
            // scene control is found below.
            SunLightInfoFormEx.CloseForm();
            SunLightInfoFormEx.InfoChangedEvent -= SunLightInfoFormEx_InfoChangedEvent;

            // The as-cast with a null check means a non-scene active view simply skips the stop.
            ISceneContentsView sceneView = hk.ActiveContentsView as ISceneContentsView;
            SceneControl sceneControl = sceneView != null ? sceneView.SceneControl : null;
            if (sceneControl == null)
                return;
            SunLightTool tool = null;
            toolLst.TryGetValue(sceneControl, out tool);
            if(tool != null)
            {
                tool.Stop();
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook == null)
                return;
            hk = hook;
            hk.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
            hk.PluginContainer.ContentsViewChangedEvent += PluginContainer_ContentsViewChangedEvent;
        }

        /// <summary>
        /// This only closes the form and unhooks the handler. The previous view's tool is not
        /// stopped and stays in toolLst.
        /// </summary>
        void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            SunLightInfoFormEx.CloseForm();
            SunLightInfoFormEx.InfoChangedEvent -= SunLightInfoFormEx_InfoChangedEvent;
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enable = false;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                // Any scene view with a scene control enables the command; no layer is required.
                if(sceneControl !=null)
                {
                    enable = true;
                }
            }
            hk.PluginContainer.PluginEnable(this, enable);
        }

        public string Tooltip
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_SunshineAnalyze; }
        }

        #endregion
    }
}
