/*
 * Runs an explosion effect tool on the active 3D scene and keeps the last chosen parameters
 * between clicks. The state handler enables the command only while the scene has an active model
 * edit layer, and it drops an active BombTool when that layer is gone. OnClick reuses an active
 * BombTool if there is one; otherwise it creates one and resets the parameters to defaults. In
 * both cases a modal dialog edits the parameters. OK stores them in the fields, passes them to the
 * tool and starts it, and Cancel clears the active tool.
 */
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.GeoMap;

namespace RalteTec.TDEEditor.Plugin
{
    public class BombToolAnalyze : ICommand
    {
        private IApplication hk = null;
        /// <summary>
        /// Parameters from the last confirmed dialog. The branch that creates a new tool fills this
        /// with defaults before the dialog opens.
        /// </summary>
        private BombInfo info;
        /// <summary>
        /// Whether the run covers the whole scene. It starts true, is overwritten by each confirmed
        /// dialog and is passed to Start.
        /// </summary>
        private bool isAllScene = true;

        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.Png_BombToolAnalyze_16; }
        }

        public string Caption
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_BombToolAnalyze; }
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
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_BombToolAnalyze; }
        }

        public string Name
        {
            get { return "BombToolAnalyze"; }
        }

        public void OnClick()
        {
            if (hk == null || hk.ActiveContentsView == null || !(hk.ActiveContentsView is ISceneContentsView))
                return;

            RalteTec.Scene3D.SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
            if (sceneControl == null)
                return;

            // An active BombTool means this is a repeated run, so the stored info and scope seed
            // the dialog instead of defaults.
            BombTool tool = sceneControl.GetActiveTool() as BombTool;
            if(tool != null)
            {
                using (BombParamForm daForm = new BombParamForm(info, isAllScene))
                {
                    if (daForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        info = daForm.BombInfo;
                        isAllScene = daForm.IsAllScene;
                        tool.SetBombInfo(info);
                        tool.Start(isAllScene);
                    }
                    else
                    {
                        // Cancelling here also removes the tool that was already running from the
                        // scene control.
                        sceneControl.SetActiveTool(null);
                    }
                }
            }
            else
            {
                tool = new BombTool(sceneControl);
                sceneControl.SetActiveTool(tool);

                // A new tool always starts from these defaults and discards parameters kept from
                // earlier. isAllScene keeps its last value.
                info = new BombInfo();
                info.CurBombStyle = BombType.eBomb_Radio;
                info.AxisType = AxisDirection.eAxis_BZ;
                info.ExpDis = 50;
                info.BombFrameNum = 20;
                info.RadioScale = 2.0f;
                using (BombParamForm daForm = new BombParamForm(info, isAllScene))
                {
                    if (daForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        info = daForm.BombInfo;
                        isAllScene = daForm.IsAllScene;
                        tool.SetBombInfo(info);
                        tool.Start(isAllScene);
                    }
                    else
                    {
                        sceneControl.SetActiveTool(null);
                    }
                }
            }            
        }

        public void OnCreate(IApplication hook)
        {
            if (hook == null)
                return;
            hk = hook;
            hk.StateManager.StateChangedEvent += StateManager_StateChangedEvent;
        }

        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            bool enable = false;
            if (hk.ActiveContentsView != null && hk.ActiveContentsView is ISceneContentsView)
            {
                SceneControl sceneControl = (hk.ActiveContentsView as ISceneContentsView).SceneControl;
                if(sceneControl != null)
                {
                    G3DLayer layer = CommMethod.GetActiveLayer(sceneControl, RalteTec.GeoMap.EditLayerType.eModelLayer);
                    if (layer != null)
                    {
                        enable = true;
                    }
                    if (!enable)
                    {
                        // Only a BombTool is cleared, and only when no model edit layer is active.
                        BombTool tool = sceneControl.GetActiveTool() as BombTool;
                        if (tool != null)
                        {
                            sceneControl.SetActiveTool(null);
                        }
                    }
                }
                
            }
            hk.PluginContainer.PluginEnable(this, enable);
        }

        public string Tooltip
        {
            get { return RalteTec.TDEEditor.Plugin.Properties.Resources.String_BombToolAnalyze; }
        }

        #endregion
    }
}
