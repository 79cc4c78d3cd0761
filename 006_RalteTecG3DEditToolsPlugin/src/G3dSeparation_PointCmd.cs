/*
 * Provides an editing command that, when clicked, activates a tool which shows a parameter dialog
 * and runs GeoSeparationPoint.SeparationPoint on the chosen line and point inputs. On success it
 * can load or refresh three result layers in the scene, and it reports success or failure in a
 * message box. The command is always enabled, and every application state change re-enables it.
 * The tool sets the operation status caption while active and restores it in Stop.
 */
namespace RalteTec.G3DEditTools.Plugin
{
    using RalteTec.G3DEditTools.Plugin;
    using RalteTec.G3DMappingBase;
    using RalteTec.Geologic.Map;
    using RalteTec.Geologic.Model;
    using RalteTec.Geologic.Model.ArealModel;
    using RalteTec.PluginEngine;
    using RalteTec.Scene3D;
    using System.Drawing;
    using System.Windows.Forms;

    public class Separation_Point_Cmd : ICommand, IPlugin
    {
        private IApplication App;
        private SeparationPointCls Obj;

        /// <summary>
        /// Command metadata is constant; there is no icon, and the caption, name and tooltip share
        /// one string.
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                return null;
            }
        }

        public string Caption
        {
            get
            {
                return "分离点";
            }
        }

        public string Category
        {
            get
            {
                return "编辑工具";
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
                return true;
            }
        }

        public string Message
        {
            get
            {
                return "";
            }
        }

        public string Name
        {
            get
            {
                return "分离点";
            }
        }

        public string Tooltip
        {
            get
            {
                return "分离点";
            }
        }

        /// <summary>
        /// Does nothing until OnCreate has stored the application. Each click builds a fresh tool
        /// and replaces the previous reference.
        /// </summary>
        public void OnClick()
        {
            if (this.App != null)
            {
                this.Obj = new SeparationPointCls(this.App);
                this.Obj.SeparationPoint();
            }
        }

        public void OnCreate(IApplication hook)
        {
            if (hook != null)
            {
                this.App = hook;
                this.App.StateManager.StateChangedEvent += new StateChangedHandler(this.StateManager_StateChangedEvent);
            }
        }

        /// <summary>
        /// Any application state change re-enables the command.
        /// </summary>
        private void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            this.App.PluginContainer.PluginEnable(this, true);
        }
    }

    public class SeparationPointCls : BasTool
    {
        private IApplication App;
        private IStatic OperStatic = null;
        private SceneControl Ctrl;

        /// <summary>
        /// The tool becomes active only when a scene control exists. base.Start is called directly,
        /// which matches what the Start override does.
        /// </summary>
        public SeparationPointCls(IApplication hook)
        {
            this.App = hook;
            this.Ctrl = (SceneControl) GMRunTime.GetMapControl(this.App, CtrlType.GMW_SCENECTRL);
            if (this.Ctrl != null)
            {
                this.Ctrl.SetActiveTool(this);
                base.Start();
            }
            this.App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out this.OperStatic);
            if (this.OperStatic != null)
            {
                this.App.PluginContainer.SetStaticCaption(this.OperStatic, "分离点");
            }
        }

        public override void Start()
        {
            base.Start();
        }

        public override void Stop()
        {
            if (this.OperStatic != null)
            {
                this.App.PluginContainer.SetStaticCaption(this.OperStatic, "无操作");
            }
            base.Stop();
        }

        /// <summary>
        /// Cancelling the dialog disposes it and returns without running anything. After OK, the
        /// five paths and the create flag are read before the dialog is disposed. A result above 0
        /// counts as success.
        /// </summary>
        public void SeparationPoint()
        {
            SeparationPointParam SPP = new SeparationPointParam();
            if (SPP.ShowDialog() != DialogResult.OK)
            {
                SPP.Dispose();
                SPP = null;
            }
            else
            {
                string InLinExAtt = "";
                string InPntExAtt = "";
                string LinExAttAllLayerOrWellKnowNameOrURL = "";
                string PntExAttAllLayerOrWellKnowNameOrURL = "";
                string OutAllLayerOrWellKnowNameOrURL = "";
                bool bCrePnt = false;
                SPP.GetFilePath(ref InLinExAtt, ref InPntExAtt, ref LinExAttAllLayerOrWellKnowNameOrURL, ref PntExAttAllLayerOrWellKnowNameOrURL, ref OutAllLayerOrWellKnowNameOrURL, ref bCrePnt);
                SPP.Dispose();
                SPP = null;
                long res = 0L;
                res = GeoSeparationPoint.SeparationPoint(InLinExAtt, InPntExAtt, LinExAttAllLayerOrWellKnowNameOrURL, PntExAttAllLayerOrWellKnowNameOrURL, OutAllLayerOrWellKnowNameOrURL);
                if (res > 0L)
                {
                    // Only when the create flag is set, each of the three outputs is handled in
                    // turn: line attributes, point attributes, then the main output. Each is added
                    // to the scene as a new layer if no layer has that URL, or refreshed in place
                    // if one does.
                    if (bCrePnt)
                    {
                        GMLayer layerByURL = GMRunTime.GetGMLayerByURL(this.App, LinExAttAllLayerOrWellKnowNameOrURL);
                        if (layerByURL == null)
                        {
                            GMRunTime.AddCommonData(this.App, LinExAttAllLayerOrWellKnowNameOrURL, 3, true, CtrlType.GMW_SCENECTRL, 1.0, 1.0, 1.0);
                        }
                        else
                        {
                            GMRunTime.UpdateModel(this.App, LinExAttAllLayerOrWellKnowNameOrURL);
                        }
                        layerByURL = GMRunTime.GetGMLayerByURL(this.App, PntExAttAllLayerOrWellKnowNameOrURL);
                        if (layerByURL == null)
                        {
                            GMRunTime.AddCommonData(this.App, PntExAttAllLayerOrWellKnowNameOrURL, 3, true, CtrlType.GMW_SCENECTRL, 1.0, 1.0, 1.0);
                        }
                        else
                        {
                            GMRunTime.UpdateModel(this.App, PntExAttAllLayerOrWellKnowNameOrURL);
                        }
                        layerByURL = GMRunTime.GetGMLayerByURL(this.App, OutAllLayerOrWellKnowNameOrURL);
                        if (layerByURL == null)
                        {
                            GMRunTime.AddCommonData(this.App, OutAllLayerOrWellKnowNameOrURL, 3, true, CtrlType.GMW_SCENECTRL, 1.0, 1.0, 1.0);
                        }
                        else
                        {
                            GMRunTime.UpdateModel(this.App, OutAllLayerOrWellKnowNameOrURL);
                        }
                    }
                    MessageBox.Show("分离点成功！", "提示");
                }
                else
                {
                    MessageBox.Show("分离点失败！", "提示");
                }
            }
        }
    }
}
