/*
 * Cuts the feature class of the first editable model layer with a surface the user draws, writing
 * the pieces to up to two output feature classes chosen in a dialog. All input is forwarded to a
 * cut-surface drawing tool, and its Finish event triggers CutData. CutData shows CutSfclsForm and
 * runs ThreadCutData on an STA worker thread behind a cancellable wait form. The worker reports
 * progress through cut_CutProgress, which also passes the user's cancel request into G3DModelCut;
 * afterwards it removes failed or cancelled outputs and adds successful ones to the scene. The
 * hasCompleted flag, shared between the worker and the wait form's cancel check, keeps the wait
 * form from closing while the worker runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.Scene3D;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using RalteTec.G3DAnalysis.ModelCut;
using RalteTec.TDEEditor.Plugin.Properties;

namespace RalteTec.TDEEditor
{
    internal class CutSfclsByDrawSurface : BasTool
    {
        /// <summary>
        /// 三维视图控件
        /// </summary>
        private SceneControl control = null;

        private MakeCutSurfaceTool tool = null;

        WaitForm waitForm = null;
        /// <summary>
        /// Last progress fraction shown. CutData resets it to 0 before each cut so cut_CutProgress
        /// throttles from a fresh start.
        /// </summary>
        double oldprogress = 0;
        /// <summary>
        /// False only while ThreadCutData runs; it starts true so a cancel check outside a cut
        /// allows closing.
        /// </summary>
        bool hasCompleted = true;
        /// <summary>
        /// Model scale from the first editable model layer, applied to each new output layer.
        /// </summary>
        Dot3D scale = null;

        public CutSfclsByDrawSurface(SceneControl control)
        {
            this.control = control;

            // 绘制选择线
            tool = new MakeCutSurfaceTool(this.control);
            tool.Finish += new RalteTec.GeoMap.ToolEventHandler(tool_Finish);

            this.Active += new RalteTec.GeoMap.ToolEventHandler(CutSfclsByDrawSurface_Active);
            this.Cancel += new RalteTec.GeoMap.ToolEventHandler(CutSfclsByDrawSurface_Cancel);
        }

        void tool_Finish(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            IGeometry geom = e.Geom;
            if (geom is IGeometry3D)
            {
                CutData(geom as IGeometry3D);
            }

        }
        void CutSfclsByDrawSurface_Active(object sender, ToolEventArgs e)
        {
            this.Start();
        }

        void CutSfclsByDrawSurface_Cancel(object sender, ToolEventArgs e)
        {
            this.Stop();
        }

        /// <summary>
        /// Drawing starts at once; this tool has no selection phase.
        /// </summary>
        public override void Start()
        {
            control.Cursor = MyCursors.InputLine;
            this.tool.Start();
            base.Start();
        }

        public override void Stop()
        {
            control.Cursor = System.Windows.Forms.Cursors.Default;
            this.tool.Stop();
            base.Stop();
        }


        public override int OnContextMenu(int X, int Y)
        {
            int result = 0;
            result = this.tool.OnContextMenu(X, Y);
            return result;
        }
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int result = 0;
            result = this.tool.OnKeyDown(sender, e);
            return result;
        }
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            int result = 0;
            result = this.tool.OnMouseDown(sender, e);
            return result;
        }
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int result = 0;
            result = this.tool.OnMouseMove(sender, e);
            return result;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            int result = 0;
            result = this.tool.OnMouseUp(sender, e);
            // A right-button release is forwarded first and then ends the tool, releasing the
            // control's input and active tool.
            if (e.Button == MouseButtons.Right)
            {
                this.Stop();
                control.EnableInputTool(true);
                control.StopTool();
                control.SetActiveTool(null);
            }
            return result;
        }

        /// <summary>
        /// 裁剪矿体
        /// </summary>
        /// <param name="geom">切割几何对象</param>
        private void CutData(IGeometry3D geom)
        {
            // Only the first editable layer is used, and it must be a ModelLayer whose data is an
            // SFeatureCls.
            if (geom == null)
                return;

            Scene scene = control.GetScene(0);
            if (scene == null)
                return;

            List<G3DLayer> layers = scene.GetEditLayer(EditLayerType.SFeatureClsAndSTinYes, SelectLayerControl.oThis);
            if (layers == null || layers.Count <= 0)
                return;

            G3DLayer layer = layers[0];
            if (layer == null)
                return;

            // An editable layer that is not a ModelLayer has no model scale, so nothing is cut.
            if (!(layer is ModelLayer))
                return;
            scale = (layer as ModelLayer).GetScale();

            SFeatureCls sfcls = layer.GetData() as SFeatureCls;
            if (sfcls == null)
                return;

            CutSfclsForm form = new CutSfclsForm();
            form.SRSSfcls = sfcls;
            if (form.ShowDialog() == DialogResult.OK)
            {
                // 界面数据
                DataBase db1 = form.ResultDB1;
                SFeatureCls sfcls1 = form.ResultSfcls1;
                DataBase db2 = form.ResultDB2;
                SFeatureCls sfcls2 = form.ResultSfcls2;

                // This wait form hooks CanCancel, so a request to close it asks waitForm_CanCancel
                // first.
                waitForm = new WaitForm(false, true);
                waitForm.CanCancel += new WaitForm.CanCancelHandler(waitForm_CanCancel);
                oldprogress = 0;
                // 启动线程进行计算
                Thread thread = new Thread(new ParameterizedThreadStart(ThreadCutData));
                thread.SetApartmentState(ApartmentState.STA);
                // The worker unpacks this array by index: source class, drawn surface, then each
                // output database followed by its feature class.
                thread.Start(new object[] { sfcls, geom, db1, sfcls1, db2, sfcls2 });

                // ShowDialog returns when the wait form closes. Join then waits for the worker to
                // finish its cleanup before the output databases are closed.
                waitForm.ShowDialog(new Win32Window(XHelp.GetMainWindowHandle()));
                thread.Join();

                //  关闭数据库
                if (db1 != null)
                    db1.Close();

                if (db2 != null)
                    db2.Close();
            }
            form.Dispose();

        }

        /// <summary>
        /// Refuses to close the wait form while the worker runs and shows a message asking the user
        /// to wait. Once hasCompleted is true, closing is allowed.
        /// </summary>
        bool waitForm_CanCancel()
        {
            bool canclose = true;
            if (!hasCompleted)
                canclose = false;

            if (!canclose)
            {
                waitForm.SetMessage(Resources.String_RequestCancellationWait);
            }
            return canclose;
        }


        /// <summary>
        /// 线程中裁剪数据
        /// </summary>
        /// <param name="obj"></param>
        private void ThreadCutData(object obj)
        {
            hasCompleted = false;
            object[] param = obj as object[];
            if (param != null && param.Length>5)
            {
                // input parameter
                SFeatureCls sfcls = param[0] as SFeatureCls;
                IGeometry3D geom = param[1] as IGeometry3D;
                DataBase outdb1 = param[2] as DataBase;
                SFeatureCls outsfcls1 = param[3] as SFeatureCls;
                DataBase outdb2 = param[4] as DataBase;
                SFeatureCls outsfcls2 = param[5] as SFeatureCls;
                // Needs a source class, a surface and at least one output; otherwise the else
                // branch shows an error in the wait form.
                if (sfcls != null && geom != null && (outsfcls1 != null || outsfcls2 != null))
                {
                    // Both infos are built from the source class: green for the first output and
                    // orange for the second.
                    GeomInfo info1 = CommMethod.CreateInfo(sfcls, System.Drawing.Color.Green);
                    GeomInfo info2 = CommMethod.CreateInfo(sfcls, System.Drawing.Color.Orange);

                    // 几何裁剪
                    G3DModelCut modelCut = new G3DModelCut();
                    modelCut.CutProgress += new G3DModelCut.CutProHandler(cut_CutProgress);
                    //  显示进度条
                    waitForm.SetProgress(Resources.String_ClassCutting, Resources.String_CuttingSFcls + sfcls.ClsName, 0,100,false,false);
                    // When only one output exists, it fills both target slots. For example, with
                    // only outsfcls2 set, both pieces go to outsfcls2, each with its own info.
                    int result = modelCut.CutSFCls(sfcls, geom, null, (outsfcls1 != null) ? outsfcls1 : outsfcls2, info1,
                        (outsfcls2 != null) ? outsfcls2 : outsfcls1, info2);

                    // After a cancelled cut, the wait form is closed on its own thread through
                    // Invoke.
                    if (waitForm.Canceled)
                        waitForm.Invoke((MethodInvoker)(() => waitForm.Close()));

                    // Each output is closed first. It is then removed if the cut returned 0 or
                    // less or was cancelled; otherwise it is loaded into the scene by its URL.
                    if (outsfcls1 != null)
                    {
                        // 获取数据
                        int clsid = outsfcls1.ClsID;
                        string url = outsfcls1.URL;

                        outsfcls1.Close();
                        if (result <= 0 || waitForm.Canceled)
                        {
                            // 删除要素类
                            SFeatureCls.Remove(outdb1, clsid);
                        }
                        else
                        {
                            if (!waitForm.Canceled)
                                AddModelLayer(url);
                        }
                    }

                    if (outsfcls2 != null)
                    {
                        // 获取数据
                        int clsid = outsfcls2.ClsID;
                        string url = outsfcls2.URL;

                        outsfcls2.Close();
                        if (result <= 0 || waitForm.Canceled)
                        {
                            // 删除要素类
                            SFeatureCls.Remove(outdb2, clsid);
                        }
                        else
                        {
                            if (!waitForm.Canceled)
                                AddModelLayer(url);
                        }
                    }

                    // After a cancel the form is already closing, so the final status is skipped.
                    if (!waitForm.Canceled)
                    {
                        // 切割结束，setprogress参数结束
                        waitForm.SetProgress(Resources.String_ClassCutting, Resources.String_CutSFcls + ((result>0)?Resources.String_Sucess:Resources.String_Fail)+ "!", 100, 100,
                            true,false);
                    }
                }
                else
                {
                    // 提示错误
                    waitForm.SetProgress(Resources.String_ClassCutting, Resources.String_FailedCreateAndInputPath, 0,100,false,true);
                }
            }

            // Reached on every path, including invalid arguments, so the wait form can always be
            // closed afterwards.
            hasCompleted = true;
        }
       
        /// <summary>
        /// 切割进度
        /// </summary>
        /// <param name="sfcls"></param>
        /// <param name="oid"></param>
        /// <param name="progress"></param>
        /// <param name="cancel"></param>
        /// <param name="msg"></param>
        private void cut_CutProgress(SFeatureCls sfcls, int oid, double progress, ref bool cancel, string msg)
        {
            // Progress is treated as a fraction, scaled by 100 against a maximum of 100. An update
            // is sent only when it has advanced at least 0.01 since the last one shown; for
            // example, after 0.30 a report of 0.305 is skipped and 0.32 shows as 32. The cancel
            // flag is copied back on every call, throttled or not.
            if ((progress - oldprogress) >= 0.01)
            {
                waitForm.SetProgress(Resources.String_PlaneCutting, Resources.String_CuttingSFcls + sfcls.ClsName + "，OID=" + oid,
                    (int)(progress * 100), 100, false, false);
                oldprogress = progress;
            }
            cancel = waitForm.Canceled;
        }

        /// <summary>
        /// Same as the layer builder in CutGeomByPick: the name comes from the URL text after the
        /// last slash, the stored scale is applied, and the layer is appended through Invoke when
        /// called off the control's thread.
        /// </summary>
        private void AddModelLayer(string url)
        {
            if (control != null && !string.IsNullOrEmpty(url))
            {
                Scene scene = control.GetScene(0);
                if (scene != null)
                {
                    string layername = Resources.String_NewModelLayer;
                    int index1 = url.LastIndexOf("/");
                    if (index1 > 0)
                        layername = url.Substring(index1 + 1);

                    ModelLayer modelLayer = new ModelLayer();
                    modelLayer.URL = url;
                    modelLayer.Name = layername;
                    // 设置模型比例尺
                    if (scale != null)
                        modelLayer.SetScale(scale);

                    if (modelLayer.ConnectData())
                    {
                        if (control.InvokeRequired)
                        {
                            control.Invoke((MethodInvoker)(() =>
                                {
                                    scene.Append(modelLayer);
                                }));
                        }
                        else
                        {
                            scene.Append(modelLayer);
                        }
                    }
                }
            }
        }
    }
}
