/*
 * Lets the user pick one 3D feature in the scene and cut it with a surface they draw, writing the
 * two resulting pieces to output feature classes chosen in a dialog. The tool runs in two phases
 * keyed on the item field: while it is null, mouse input goes to a click select tool; once a 3D
 * geometry is picked and highlighted, input goes to a cut-surface drawing tool, whose Finish event
 * calls CutData. CutData gathers the picked feature's info, shows CutFeatureForm, and runs
 * ThreadCutData on an STA worker thread while a wait dialog blocks the UI. The worker cuts with
 * G3DModelCut, appends each piece, and adds each successful output to the scene through
 * AddModelLayer, which marshals onto the control's thread when needed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.G3DAnalysis.ModelCut;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.PlugUtility;
using RalteTec.Scene3D;
using RalteTec.TDEEditor.Plugin.Properties;

namespace RalteTec.TDEEditor
{
    internal class CutGeomByPick : BasTool
    {
        /// <summary>
        /// Holds the picked feature: the class it came from, its feature id and its geometry, all
        /// three of which CutData reads.
        /// </summary>
        private class PickItem
        {
            internal IBasCls oCls = null;
            internal long oid;
            internal IGeometry oGeom = null;
        }

        /// <summary>
        /// 三维视图控件
        /// </summary>
        private SceneControl control = null;

        private SelectTool selectTool = null;

        private MakeCutSurfaceTool tool = null;

        /// <summary>
        /// Null while selecting. selectTool_Selected sets it once a 3D feature is picked, and from
        /// then on every input handler routes to tool instead of selectTool.
        /// </summary>
        private PickItem item = null;

        /// <summary>
        /// Created anew for each cut in CutData and shared with the worker thread, which writes
        /// status text and the final result into it.
        /// </summary>
        WaitForm waitForm = null;
        /// <summary>
        /// Model scale read from the first editable layer in CutData and applied to each new model
        /// layer in AddModelLayer.
        /// </summary>
        Dot3D scale = null;

        /// <summary>
        /// Builds both sub-tools once and wires their events. The select tool is set to
        /// single-click feature selection with the layer control set to oThis and union mode Add.
        /// </summary>
        public CutGeomByPick(SceneControl control)
        {
            this.control = control;

            tool = new MakeCutSurfaceTool(this.control);
            tool.Finish += new RalteTec.GeoMap.ToolEventHandler(tool_Finish);

            SelectOption option = new SelectOption();
            option.DataType = SelectDataType.SelFeature;
            option.LayerCtrl = SelectLayerControl.oThis;
            option.SelMode = SelectMode.Click;
            option.UnMode = UnionMode.Add;
            selectTool = new SelectTool(this.control, option);
            selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);

            this.Active += new RalteTec.GeoMap.ToolEventHandler(CutGeomByPick_Active);
            this.Cancel += new RalteTec.GeoMap.ToolEventHandler(CutGeomByPick_Cancel);
        }

        

        /// <summary>
        /// Handles a finished selection. Only when the set resolves to one layer and feature id,
        /// and that feature's geometry is 3D, is the feature recorded in item, highlighted and
        /// handed to the drawing tool. If any check fails, item stays null and the tool remains in
        /// selection mode.
        /// </summary>
        void selectTool_Selected(object sender, Select3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                CommMethod.FilterSelectSetByModel(e.SelSet, true);
                G3DLayer layer;
                long fid;
                if (CommMethod.SingleSelect(e.SelSet, control, true, out layer, out fid))
                {
                    Scene scene = control.GetScene(0);
                    if (layer != null && scene != null)
                    {
                        IVectorCls vcls = layer.GetData() as IVectorCls;
                        if (vcls != null)
                        {
                            IGeometry geom = vcls.GetGeometry(fid);
                            if (geom != null && geom is IGeometry3D)
                            {
                                item = new PickItem();
                                item.oCls = vcls;
                                item.oid = fid;
                                item.oGeom = geom;

                                //控件设置 SetHighLight
                                int layerid = layer.GetLayerRenderIndex();
                                // Highlights only the picked feature; Stop clears it again through
                                // StopCustomDisplay.
                                control.StartCustomDisplay(scene, (uint)layerid, new uint[] { (uint)fid }, CustomDisplayType.SetHighLight); 

                                // From here on item is non-null, so the mouse and key handlers
                                // feed the drawing tool.
                                this.tool.Start();

                                // 设置光标
                                control.Cursor = MyCursors.InputLine;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when the user finishes the cut surface. A result that is not 3D, or a finish with
        /// no picked item, is ignored.
        /// </summary>
        void tool_Finish(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            IGeometry geom = e.Geom;
            if (geom is IGeometry3D && this.item!=null)
            {
                CutData(geom as IGeometry3D);
            }

        }

        void CutGeomByPick_Active(object sender, ToolEventArgs e)
        {
            this.Start();
        }

        void CutGeomByPick_Cancel(object sender, ToolEventArgs e)
        {
            this.Stop();
        }

        /// <summary>
        /// Enters the selection phase: pickup cursor and select tool running.
        /// </summary>
        public override void Start()
        {
            control.Cursor = MyCursors.Pickup;
            this.selectTool.Start();
            base.Start();
        }

        /// <summary>
        /// Stops whichever sub-tool matches the current phase, then clears the highlight and
        /// restores the default cursor. It leaves item as it is; the right-click paths set it to
        /// null themselves after calling this.
        /// </summary>
        public override void Stop()
        {
            if (item == null)
            {
                this.selectTool.Stop();
            }
            else
            {
                this.tool.Stop();
            }
            control.StopCustomDisplay();
            control.Cursor = System.Windows.Forms.Cursors.Default;
            base.Stop();
        }

        /// <summary>
        /// Context menu and key input are forwarded only in the drawing phase; during selection
        /// they return 0.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            int result = 0;
            if (item != null)
            {
                result = this.tool.OnContextMenu(X, Y);
            }
            return result;
        }
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int result = 0;
            if (item != null)
            {
                result = this.tool.OnKeyDown(sender, e);
            }
            return result;
        }
        /// <summary>
        /// In the selection phase, a left button goes to the select tool and a right button ends
        /// the whole tool: Stop, clear item, and release the control's input and active tool. In
        /// the drawing phase, every button goes to the drawing tool.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            int result = 0;
            if (item == null)
            {
                if (e.Button == MouseButtons.Left)
                {
                    result = this.selectTool.OnMouseDown(sender, e);
                }
                if (e.Button == MouseButtons.Right)
                {
                    this.Stop();
                    item = null;
                    control.EnableInputTool(true);
                    control.StopTool();
                    control.SetActiveTool(null);
                }
            }
            else
            {
                result = this.tool.OnMouseDown(sender, e);
            }
            return result;
        }
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            int result = 0;
            if (item == null)
            {
                result = this.selectTool.OnMouseMove(sender, e);
            }
            else
            {
                result = this.tool.OnMouseMove(sender, e);
            }
            return result;
        }

        /// <summary>
        /// In the drawing phase the drawing tool handles the release first. A right-button release
        /// then ends the tool the same way a right click does during selection.
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            int result = 0;
            if (item == null)
            {
                result = this.selectTool.OnMouseUp(sender, e);
            }
            else
            {
                result = this.tool.OnMouseUp(sender, e);
                if (e.Button == MouseButtons.Right)
                {
                    this.Stop();
                    item = null;
                    control.EnableInputTool(true);
                    control.StopTool();
                    control.SetActiveTool(null);
                }
            }
            return result;
        }


        /// <summary>
        /// 裁剪矿体
        /// </summary>
        /// <param name="geom">切割几何对象</param>
        private void CutData(IGeometry3D geom)
        {
            // Returns silently when any prerequisite is missing: no scene, no editable layer, or a
            // picked class that is not an SFeatureCls.
            if (geom == null)
                return;

            Scene scene = control.GetScene(0);
            if (scene == null)
                return;

            // The source class for output settings is the class the feature was picked from. The
            // first editable layer supplies only the model scale.
            List<G3DLayer> layers = scene.GetEditLayer(EditLayerType.SFeatureClsAndSTinYes, SelectLayerControl.oThis);
            if (layers == null || layers.Count <= 0)
                return;

            G3DLayer layer = layers[0];
            if (layer == null)
                return;

            // The scale is left unset if the first editable layer is not a ModelLayer.
            ModelLayer modelLayer = layer as ModelLayer;
            scale = modelLayer != null ? modelLayer.GetScale() : null;

            SFeatureCls sfcls = this.item.oCls as SFeatureCls;
            if (sfcls == null)
                return;

            IBasCls iCls = this.item.oCls;
            long oid = this.item.oid;
            IGeometry srcGeom = this.item.oGeom;
            // The oid must be positive; with 0 or less, no dialog is shown and nothing is cut.
            if (srcGeom is IGeometry3D && iCls is SFeatureCls && oid>0)
            {
                // The source feature's info is captured on this thread so the worker can copy it
                // onto both output pieces.
                GeomInfo srcInfo =  (iCls as SFeatureCls).GetInfo(oid);

                CutFeatureForm form = new CutFeatureForm();
                form.SRSSfcls = sfcls;
                // 设置切割要素对象
                form.OID = oid;
                // Only OK continues. The dialog supplies up to two output database and
                // feature-class pairs, and the code allows either class to be null.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // 界面数据
                    DataBase db1 = form.ResultDB1;
                    SFeatureCls sfcls1 = form.ResultSfcls1;
                    DataBase db2 = form.ResultDB2;
                    SFeatureCls sfcls2 = form.ResultSfcls2;

                    waitForm = new WaitForm(true, false);
                    // 启动线程进行计算
                    Thread thread = new Thread(new ParameterizedThreadStart(ThreadCutData));
                    thread.SetApartmentState(ApartmentState.STA);
                    // The worker unpacks this array by index, so the order must match
                    // ThreadCutData: picked class, drawn surface, source geometry, its info, both
                    // output pairs, then the oid.
                    thread.Start(new object[] { sfcls, geom, srcGeom,srcInfo ,db1, sfcls1, db2, sfcls2,oid });

                    // ShowDialog blocks this thread until the wait form is closed; the outputs are
                    // closed only after that.
                    waitForm.ShowDialog(new Win32Window(XHelp.GetMainWindowHandle()));

                    // 关闭要素类
                    if (sfcls1 != null)
                        sfcls1.Close();
                    if (sfcls2 != null)
                        sfcls2.Close();

                    // 关闭数据库
                    if (db1 != null)
                        db1.Close();

                    if (db2 != null)
                        db2.Close();
                }

                // Runs whether or not the dialog returned OK.
                form.Dispose();
            }
        }

        /// <summary>
        /// 线程中裁剪数据
        /// </summary>
        /// <param name="obj"></param>
        private void ThreadCutData(object obj)
        {
            object[] param = obj as object[];
            // Expects the nine-element array built in CutData; any other argument makes the worker
            // do nothing.
            if (param != null && param.Length>8)
            {
                // input parameter
                SFeatureCls sfcls = param[0] as SFeatureCls;
                IGeometry3D geom = param[1] as IGeometry3D;
                IGeometry cutGeom = param[2] as IGeometry;
                GeomInfo cutInfo = param[3] as GeomInfo;
                DataBase outdb1 = param[4] as DataBase;
                SFeatureCls outsfcls1 = param[5] as SFeatureCls;
                DataBase outdb2 = param[6] as DataBase;
                SFeatureCls outsfcls2 = param[7] as SFeatureCls;
                // Stays 0 if the boxed value is not a long; it appears only in the status text.
                long oid = 0;
                if (param[8] is long)
                    oid = (long)param[8];

                if (sfcls != null && geom != null)
                {
                    if (outsfcls1 != null || outsfcls2 != null)
                    {
                        if (outsfcls1 != null || outsfcls2 != null)
                        {
                            // 创建地质体几何对象
                            IGeometry3D outGeom1 = null;
                            IGeometry3D outGeom2 = null;

                            bool result = false;

                            G3DModelCut modelCut = new G3DModelCut();
                            // 根据要素类类型，创建不同的目标几何对象
                            if (sfcls.GeomType == GeomType.GeoMultiSurface)
                            {
                                GeoMultiSurface out1 = new GeoMultiSurface();
                                GeoMultiSurface out2 = new GeoMultiSurface();
                                waitForm.SetText(Resources.String_CutPicks, Resources.String_CuttingSFcls + sfcls.ClsName + "，OID=" + oid);

                                // The source geometry is passed first and the drawn surface third.
                                // The two pieces come back in out1 and out2, and a return above 0
                                // counts as success.
                                result = modelCut.CutGeometryByGeometry(cutGeom as IGeometry3D, null, geom, null,
                                    out1, null, out2, null) > 0;
                                outGeom1 = out1;
                                outGeom2 = out2;
                            }
                            else if (sfcls.GeomType == GeomType.GeoMultiEntity)
                            {
                                GeoMultiEntity out1 = new GeoMultiEntity();
                                GeoMultiEntity out2 = new GeoMultiEntity();
                                waitForm.SetText(Resources.String_CutPicks, Resources.String_CuttingSFcls + sfcls.ClsName + "，OID=" + oid);

                                result = modelCut.CutGeometryByGeometry(cutGeom as IGeometry3D, null, geom, null,
                                    out1, null, out2, null) > 0;

                                outGeom1 = out1;
                                outGeom2 = out2;
                            }

                            // 创建要素类，并添加要素
                            if (result)
                            {
                                // Each output gets a separate clone of the source info. Without
                                // source info, new info is created from that output's class.
                                GeomInfo info1 = null;
                                if (cutInfo != null)
                                    info1 = cutInfo.Clone();

                                GeomInfo info2 = null;
                                if (cutInfo != null)
                                    info2 = cutInfo.Clone();

                                if (info1 == null)
                                    info1 = CommMethod.CreateInfo(outsfcls1, System.Drawing.Color.Green);

                                if (info2 == null)
                                    info2 = CommMethod.CreateInfo(outsfcls2, System.Drawing.Color.Orange);

                                // ResetInfoColor gets green for the first output and orange for
                                // the second, whether the info was cloned or newly created.
                                CommMethod.ResetInfoColor(outsfcls1, info1, System.Drawing.Color.Green);
                                CommMethod.ResetInfoColor(outsfcls2, info2, System.Drawing.Color.Orange);

                                bool result1 = false;
                                bool result2 = false;

                                // If Append returns 0 or less, the output is closed and its class
                                // removed from its database. A successful output is added to the
                                // scene as a model layer.
                                if (outsfcls1 != null)
                                {
                                    result1 = (outsfcls1.Append(outGeom1, null, info1) > 0);
                                    if (!result1)
                                    {
                                        int clsid = outsfcls1.ClsID;
                                        outsfcls1.Close();
                                        SFeatureCls.Remove(outdb1, clsid);
                                        outsfcls1 = null;

                                    }
                                    else
                                    {
                                        AddModelLayer(outsfcls1.URL);
                                    }
                                }

                                if (outsfcls2 != null)
                                {
                                    result2 = (outsfcls2.Append(outGeom2, null, info2) > 0);
                                    if (!result2)
                                    {
                                        int clsid = outsfcls2.ClsID;
                                        outsfcls2.Close();
                                        SFeatureCls.Remove(outdb2, clsid);
                                        outsfcls2 = null;
                                    }
                                    else
                                    {
                                        AddModelLayer(outsfcls2.URL);
                                    }
                                }
                                // The cut counts as successful when at least one output was
                                // appended.
                                result = result1 || result2;
                            }
                            else
                            {
                                // When the cut itself fails, each supplied output class is closed
                                // and removed, so no empty class is left behind.
                                if (outsfcls1 != null)
                                {
                                    int clsid = outsfcls1.ClsID;
                                    outsfcls1.Close();
                                    SFeatureCls.Remove(outdb1, clsid);
                                    outsfcls1 = null;
                                }
                                if (outsfcls2 != null)
                                {
                                    int clsid = outsfcls2.ClsID;
                                    outsfcls2.Close();
                                    SFeatureCls.Remove(outdb2, clsid);
                                    outsfcls2 = null;
                                }
                            }

                            // Final status at 100 of 100, with success or failure text.
                            waitForm.SetProgress(Resources.String_CutPicks, Resources.String_CutSFcls + (result ? Resources.String_Sucess : Resources.String_Fail) + "!", 100,100,
                                true, false);
                            return;
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Creates a model layer for a new output class and appends it to the first scene. The name
        /// is the URL text after the last slash; for example, "a/b/part1" gives "part1". A URL with
        /// no slash after position 0 keeps the default resource name. When called from the worker
        /// thread, the append goes through control.Invoke.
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

                    // Only a layer that connects to its data is appended.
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
