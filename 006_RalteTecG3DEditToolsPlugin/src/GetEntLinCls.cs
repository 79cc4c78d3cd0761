/*
 * Lets the user pick a 3D solid in the scene and turns its boundary into line features on the
 * active line layer. The constructor binds to the scene control, hooks the pick tool's Picked
 * event and a double-click handler, makes itself the active tool and starts picking. Mouse-up
 * reaches the pick tool only while PickUp is on, and the X key toggles it. A successful pick goes
 * to Func_Actions, which extracts the boundary, appends one line per returned point list and
 * records the appends as one history entry. Stop removes the hookups and disposes the pick tool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteTec;
using RalteTec.Scene3D;
using RalteTec.G3DMappingBase;
using RalteTec.GeoDataBase;
using RalteTec.G3DAnalysis;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Model;
using RalteTec.GeoMap;
using RalteTec.Geologic.Map;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using static RalteTec.PlugUtility.XProgress;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.Edit3D.History;
using TraitModel = RalteTec.Geologic.Model.TraitModel;
using RalteTec.PlugUtility;
namespace RalteTec.G3DEditTools.Plugin
{
    public class GetEntLinCls : BasTool
    {
        /// <summary>
        /// If no scene control is found, neither the pick tool nor the double-click handler is
        /// created, but the status caption is still set.
        /// </summary>
        public GetEntLinCls(RalteTec.PluginEngine.IApplication hook)
        {
            App = hook;
            this.Ctrl = (SceneControl)G3DMappingBase.GMRunTime.GetMapControl(App, G3DMappingBase.CtrlType.GMW_SCENECTRL);
            if (this.Ctrl != null)
            {
                this.PickTool = new PickTool(this.Ctrl);
                this.PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);
                this.MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                this.Ctrl.MouseDoubleClick += this.MouseDoubleEvent;
                this.Ctrl.SetActiveTool(this);
                this.Start();
            }

            // The status item is looked up by the type name of OperateStatic; if it is absent, no
            // caption is set here or in Stop.
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out this.OperStatic);
            if (this.OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(this.OperStatic, "交互提取体边界");
            }
            PickUp = false;
        }
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            // Failed picks are ignored; only a successful result set reaches Func_Actions.
            if (e.IsSuccess)
            {
                this.Func_Actions(e.Sel3DSet);
            }
        }
        //双击响应
        void Ctrl_MouseDoubleClick(Object sender, MouseEventArgs e)
        {
            this.OnMouseDbClick(sender, e);
        }

        public override void Start()
        {
            this.PickTool.Start();
            base.Start();
        }
        public override void Stop()
        {
            // The double-click handler is removed before the pick tool is disposed and nulled,
            // because OnMouseDbClick uses PickTool without a null check.
            if (this.OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(this.OperStatic, "无操作");
            }
            if (this.MouseDoubleEvent != null)
            {
                this.Ctrl.MouseDoubleClick -= this.MouseDoubleEvent;
                this.MouseDoubleEvent = null;
            }
            this.Ctrl.StopCustomDisplay();
            this.PickTool.StopPickUp();
            this.PickTool.Stop();
            base.Stop();
            this.PickTool.Dispose();
            this.PickTool = null;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Returns 0 once Stop has cleared the pick tool.
            if (this.PickTool == null) { return 0; }
            if (PickUp)
            {
                return this.PickTool.OnMouseUp(sender, e);
            }
            else
            {
                return base.OnMouseUp(sender, e);
            }
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Presses are consumed here without base handling; all work happens on mouse-up and
            // key-up.
            return 0;
        }
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 1;
        }

        /// <summary>
        /// X键切换拾取，Esc键退出
        /// </summary>
        /// <returns></returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.X)
            {
                PickUp = !PickUp;
                if (PickUp)
                {
                    // Turning PickUp on starts pick mode on the pick tool, and turning it off
                    // stops it, so the flag and the tool stay in step.
                    this.PickTool.StartPickUp(false);
                }
                else
                {
                    this.PickTool.StopPickUp();
                }
            }
            //esc
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape clears the active tool and returns before the base key-up handling.
                this.Ctrl.SetActiveTool(null);
                return 0;
            }
            return base.OnKeyUp(sender, e);
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is reset to the default on every move, before base handling.
            this.Ctrl.Cursor = Cursors.Default;
            return base.OnMouseMove(sender, e);
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A double-click is passed to the pick tool's mouse-up whatever the PickUp state.
            this.PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);
        }

        public void Func_Actions(Result3DSet set)
        {
            // Results are scanned in order, and the loop stops at the first valid model whose
            // geometry is a 3D entity. modelInfo and m_modelFeaCls keep that hit's values for use
            // after the loop. For example, with results [surface, entity, entity], Seli becomes 1
            // and the later entity is ignored.
            int i = 0;
            int Seli = -1;
            RalteTec.Scene3D.ModelInfo modelInfo = null;
            SFeatureCls m_modelFeaCls = null;
            for (i = 0; i < set.Num; i++)
            {
                //选择的模型结果
                modelInfo = set[i].Info; //体
                if (!ToolAPI.IsValidModel(modelInfo))
                {
                    continue;
                }
                m_modelFeaCls = Ctrl.GetScene(modelInfo.SddEntity).GetLayerEx(modelInfo.LayerIndex).GetData() as SFeatureCls;
                if (m_modelFeaCls == null)
                {
                    continue;
                }
                RalteTec.GeoObjects.GeometryType type = m_modelFeaCls.GetGeometryType(modelInfo.ModelID);
                if (type == GeometryType.eGT3DEntity)
                {
                    Seli = i;
                    break;
                }
            }
            // Nothing is done when no picked result is a 3D entity.
            if (Seli < 0)
            {
                return;
            }
            RalteTec.GeoObjects.Geometry3D.GeoAnyEntity body = m_modelFeaCls.GetGeometry(modelInfo.ModelID) as GeoAnyEntity;
            if (body == null)
                return;

            ActiveLayerMng ActLayer = ActiveLayerMng.CreateSingleton(Ctrl);
            // A line layer must be active to receive the boundaries; otherwise the user is warned
            // and nothing is written.
            RalteTec.Geologic.Map.GMSimpleLayer geoLayer = ActLayer.GetActiveLayer(App, GeomType.eGeomLine, true);
            if (geoLayer == null)
            {
                MessageBox.Show("请设置当前编辑线图层！", "提示");
                return;
            }

            //提取
            int result = 0;

            WaitDialog wait = null;
            wait = XProgress.CreateWaitDialog();
            XProgress.SetProgress(wait, "提取体边界", "进行中，请耐心等待...", 1, 2, false);
            List<Dots3D> pDots = null;
            // pDots receives one point list per boundary, and a result below 1 means failure. The
            // body is disposed before the result check, so it is released on both paths, and the
            // wait dialog closes before any message box.
            result = TraitModel.GeoMode.G3DGetEntityBoundary(body, ref pDots); ;
            body.Dispose();
            body = null;
            if (wait != null)
            {
                wait.close();
                wait = null;
            }
            if (result < 1)
            {
                MessageBox.Show("提取面边界失败！", "提示");
                return;
            }

            // Starting the history before the appends and ending it after them groups all the new
            // lines into one entry.
            HistorySingle.Initialize(Ctrl);
            HistorySingle.Start(this.ToString());

            LinInfo linInfo = new LinInfo();
            // A single LinInfo, coloured from the modeling parameters, is shared by every appended
            // line.
            linInfo.OutClr = new int[] { ModelingParamMngCls.CreateSingleton().LinClr, 1, 1 };

            foreach (var onedots in pDots)
            {
                GeoVarLine geoVarLine = new GeoVarLine(onedots);
                long ID = ActLayer.GeoLinCls.Append(geoVarLine, null, linInfo);
                // Each new line is pushed to the scene display by its new ID and recorded as an
                // append for history.
                G3DMappingBase.GMRunTime.UpdateModel(App, ActLayer.GeoLinCls.URL, (int)ID, Scene3D.ModelOperType.eGMAdd);
                HistorySingle.AppendOperData(ActLayer.GeoLinCls, ID, OperationType.eGMAppendData);
            }
            HistorySingle.End();
            linInfo = null;
        }

        private PickTool PickTool = null;

        private IApplication App;
        private SceneControl Ctrl;
        private IStatic OperStatic = null;
        private MouseEventHandler MouseDoubleEvent = null;
        /// <summary>
        /// True while mouse-up goes to the pick tool; it starts false and the X key toggles it.
        /// </summary>
        private bool PickUp;
    }
}
