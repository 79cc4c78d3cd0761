/*
 * Simplifies 3D surface feature classes in two modes chosen by the constructor. In batch mode the
 * user picks a source layer or class file and a result path. OK creates a surface class at that
 * path and runs Simplification on a background STA thread while a modal WaitForm shows progress.
 * The worker reports through smplification_Progress and sets hasCompleted, which
 * waitForm_CanCancel reads; on success it can append the result as a ModelLayer, and on failure it
 * removes the new class. In pick mode the first selected feature is simplified in place and the
 * scene is refreshed.
 */
using DevExpress.XtraEditors;
using System;
using RalteTec.Scene3D;
using RalteTec.GeoDataBase;
using RalteTec.Desktop.UI;
using RalteTec.G3DAnalysis.Filter;
using System.Drawing;
using RalteTec.TDEEditor.Plugin.Properties;
using RalteTec.UI.Controls;
using System.Windows.Forms;
using RalteTec.PlugUtility;
using System.Threading;

namespace RalteTec.TDEEditor
{
    public partial class SimplifyForm : DevExpress.XtraEditors.XtraForm
    {
        #region 构造函数

        /// <summary>
        /// Batch mode: the combo box gets its filter and scene 0 before SelectFirstItem, so the
        /// first entry is chosen from the filtered scene layers.
        /// </summary>
        public SimplifyForm(SceneControl ctr)
        {
            InitializeComponent();

            isPickUp = false;
            this.sceneControl = ctr;
            // With a null control, scene stays null and the combo box is given a null Scene.
            if (ctr != null)
                this.scene = ctr.GetScene(0);

            layerSelectComboBox_SourceCls.Filter = Resources.String_3DSFCls + "|sfclss;sfclse";
            layerSelectComboBox_SourceCls.Scene = scene;
            layerSelectComboBox_SourceCls.SelectFirstItem();
        }

        /// <summary>
        /// Pick mode works on sel3DSet only, so the input and output groups are hidden and only the
        /// rate parameter remains.
        /// </summary>
        public SimplifyForm(SceneControl ctr,Select3DSet sel3DSet)
        {
            InitializeComponent();

            isPickUp = true;
            this.sceneControl = ctr;
            if (ctr != null)
                this.scene = ctr.GetScene(0);
            this.sel3DSet = sel3DSet;

            this.groupControl_Input.Visible = false;
            this.groupControl_Output.Visible = false;
            // The form shrinks by both hidden group heights plus a 12-pixel gap; e.g. a 400-high
            // form with 100- and 90-high groups becomes 198 high, and the parameters group moves
            // to the top-left corner.
            Size temp = this.Size;
            this.groupControl_Parameters.Location = new Point(12, 12);
            this.Size = new Size(temp.Width, temp.Height - this.groupControl_Input.Height - this.groupControl_Output.Height-12);
        }

        #endregion

        #region 属性

        /// <summary>
        /// Holds either the data of the selected layer or a class opened here from a URL;
        /// isOpenByUrl marks the second case, in which the form closes the class itself.
        /// </summary>
        private SFeatureCls srcSFcls = null;
        private SceneControl sceneControl;
        private Scene scene;
        private Select3DSet sel3DSet;
        private bool isPickUp;
        private WaitForm waitForm;
        private bool isOpenByUrl;
        /// <summary>
        /// Set by CreateVectCLS in the OK handler and closed by the worker thread.
        /// </summary>
        private DataBase db;
        /// <summary>
        /// False while ProcessThread runs; waitForm_CanCancel reads it.
        /// </summary>
        private bool hasCompleted = true;
        /// <summary>
        /// Result path read when OK is clicked; the worker uses it to build the layer it adds to
        /// the scene.
        /// </summary>
        private string desUrl = "";
        #endregion

        #region 方法
        /// <summary>
        /// Walks the selection items in order and stops at the first one whose layer is a
        /// ModelLayer backed by an SFeatureCls and whose first ID can be read with Get. It returns
        /// true and fills every out value from that feature. Only IDList[0] of each item is tried,
        /// and a false return means no item qualified.
        /// </summary>
        private bool GetGeometryFromSelectSet(Select3DSet selSet, out SFeatureCls sfcls, out int layerIndex, out long oid, out RalteTec.GeoObjects.Geometry.IGeometry geometry, out RalteTec.GeoObjects.Att.Record rcd, out RalteTec.GeoObjects.Info.GeomInfo info)
        {
            bool flag = false;
            sfcls = null;
            layerIndex = -1;
            oid = 0L;
            geometry = null;
            rcd = null;
            info = null;

            this.sceneControl.GetScene(0);
            if (null != selSet)
            {
                var setItems = selSet.Get();
                if (null != setItems && setItems.Count > 0)
                {
                    int count = setItems.Count;
                    for (int i = 0; i < count; i++)
                    {
                        var item = setItems[i];
                        if (null != item
                            && null != item.Layer
                            && null != item.IDList
                            && item.IDList.Count > 0)
                        {
                            var modelLayer = item.Layer as ModelLayer;
                            if (null != modelLayer)
                            {
                                var layerIdx = modelLayer.GetLayerRenderIndex();
                                var layerData = item.Layer.GetData();
                                var tmpSfcls = layerData as SFeatureCls;
                                long oidTmp = item.IDList[0];
                                if (null != tmpSfcls
                                    && tmpSfcls.Get(oidTmp, out geometry, out rcd, out info))
                                {
                                    layerIndex = layerIdx;
                                    sfcls = tmpSfcls;
                                    oid = oidTmp;

                                    flag = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Proposes a result path next to the source class. The suffix starts as "_Simplify" and
        /// becomes "_Simplify0", "_Simplify1", and so on while a simple vector class with that name
        /// exists. For example, if both "a_Simplify" and "a_Simplify0" exist, the loop settles on
        /// "_Simplify1", because the post-increment uses 0 on the first retry.
        /// </summary>
        private void layerSelectComboBox_SourceCls_SelectedIndexChanged(object sender, EventArgs e)
        {
            var modelLayer = this.layerSelectComboBox_SourceCls.SelectedDocumentItem as ModelLayer;
            if (null != modelLayer)
            {
                srcSFcls = modelLayer.GetData() as SFeatureCls;
                string tmpUrl = srcSFcls.URL;
                if (!string.IsNullOrEmpty(tmpUrl))
                {
                    DataBase db = srcSFcls.GDataBase;
                    string defClsName = srcSFcls.ClsName;
                    string desclsName = "_Simplify";
                    int index = 0;
                    while (db.XClsIsExist(XClsType.FC_SIMPLE_VECT_CLASS, defClsName + desclsName) > 0)
                        desclsName = "_Simplify" + index++;
                    buttonEdit_ResultCls.Text = srcSFcls.URL + desclsName;
                }
            }
            else
            {
                string url = this.layerSelectComboBox_SourceCls.SelectedItemUrl;
                if (!string.IsNullOrEmpty(url))
                {
                    // A class picked from a file is opened only long enough to read its database
                    // and name. It is then closed and srcSFcls is reset to null, so the OK handler
                    // reopens it from the URL.
                    srcSFcls = new SFeatureCls();
                    if (srcSFcls.Open(url))
                    {
                        DataBase db = srcSFcls.GDataBase;
                        string defClsName = srcSFcls.ClsName;
                        string desclsName = "_Simplify";
                        int index = 0;
                        while (db.XClsIsExist(XClsType.FC_SIMPLE_VECT_CLASS, defClsName + desclsName) > 0)
                            desclsName = "_Simplify" + index++;
                        buttonEdit_ResultCls.Text = srcSFcls.URL + desclsName;
                        srcSFcls.Close();
                        srcSFcls = null;
                    }
                    else
                    {
                        srcSFcls = null;
                    }
                }
            }
        }

        /// <summary>
        /// A path chosen in the save dialog replaces the proposed result path.
        /// </summary>
        private void buttonEdit_ResultCls_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (var dlg = new GDBSaveFileDialog())
            {
                dlg.Filter = Resources.String_SFCls + "|sfcls";
                if (dlg.ShowDialog() == DialogResult.OK)
                    this.buttonEdit_ResultCls.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Returns false while the worker is running (hasCompleted is false) and shows a
        /// please-wait message. It returns true only after the worker has set hasCompleted back to
        /// true.
        /// </summary>
        private bool waitForm_CanCancel()
        {
            bool flag = true;
            if (!hasCompleted)
            {
                flag = false;
            }
            if (!flag)
            {
                waitForm.SetMessage(Resources.String_RequestCancellationWait);
            }
            return flag;
        }

        /// <summary>
        /// Runs on the worker thread and expects object[] { source, destination, boxed double rate
        /// }, the layout the OK handler passes. A shorter array or a null class skips all work, but
        /// hasCompleted is still restored at the end.
        /// </summary>
        private void ProcessThread(object obj)
        {
            hasCompleted = false;
            object[] feedList = obj as object[];
            if (null != feedList && feedList.Length > 2)
            {
                SFeatureCls srcSfcls = feedList[0] as SFeatureCls;
                SFeatureCls desSfcls = feedList[1] as SFeatureCls;
                double rate = (double)feedList[2];
                if (null != srcSfcls && null != desSfcls)
                {
                    waitForm.SetProgress(Resources.String_SimplifyProcess, Resources.String_StartAimAtLayer + "<" + srcSfcls.ClsName + ">" + Resources.String_SimplifyProcessing, 0, new int?(100), false, false);
                    Simplification simpl = new Simplification();
                    simpl.Progress += new Simplification.ProHandler(smplification_Progress);
                    // A positive result means success; -1 and -2 are mapped below to specific
                    // failure messages, and any other value gets the generic one.
                    int nRet = simpl.Simplify(srcSfcls, desSfcls, rate);
                    if (waitForm.Canceled)
                    {
                        waitForm.Close();
                    }
                    if (nRet > 0)
                    {
                        waitForm.SetProgress(Resources.String_SimplifyProcess, Resources.String_Finish + "<" + srcSfcls.ClsName + ">" + Resources.String_FinishSimplifyProcessing, 100, new int?(100), true, false);
                        // The result class and its database are closed before the layer is built,
                        // so ConnectData reaches the data through desUrl.
                        desSfcls.Close();
                        db.Close();
                        if (checkEdit_AddLayer.Checked)
                        {
                            var desLayer = new ModelLayer();
                            desLayer.URL = desUrl;//获取添加数据的实际Url
                            // The layer name is the text after the last '/', e.g. "x/y/a_Simplify"
                            // gives "a_Simplify"; with no slash, LastIndexOf returns -1 and the
                            // whole path is kept.
                            desLayer.Name = desUrl.Substring(desUrl.LastIndexOf('/') + 1);
                            if (scene != null && desLayer.ConnectData())
                            {
                                // This runs on the worker thread, so the append is marshalled to
                                // the scene control's thread when it requires that.
                                if (sceneControl.InvokeRequired)
                                    sceneControl.Invoke(new MethodInvoker(() =>
                                    {
                                        scene.Append(desLayer);
                                    }));
                                else
                                    scene.Append(desLayer);
                            }
                        }
                    }
                    else
                    {
                        waitForm.Close();
                        // ClsID is read before Close because Remove needs the ID to delete the
                        // partly written class.
                        int topoId = desSfcls.ClsID;
                        if (null != db)
                        {
                            desSfcls.Close();
                            SFeatureCls.Remove(db, topoId);
                            db.Close();
                        }

                        if (nRet == -1)
                            XMessageBox.Information(Resources.String_ExistUnLinkedSurfaces+","+Resources.String_SimplifyFailed);
                        else if (nRet == -2)
                            XMessageBox.Information(Resources.String_ExistTopoErrors+","+Resources.String_SimplifyFailed);
                        else
                            XMessageBox.Information(Resources.String_SimplifyFailed);
                    }
                    // Only a class opened by the OK handler from a URL is closed here; a layer's
                    // own data is left open.
                    if (isOpenByUrl)
                    {
                        srcSFcls.Close();
                    }
                }
            }
            // Setting this lets waitForm_CanCancel accept a cancel request again.
            hasCompleted = true;
        }

        /// <summary>
        /// Last progress fraction reported to the wait form; the OK handler resets it before each
        /// run.
        /// </summary>
        private double oldprogress = 0;
        /// <summary>
        /// Throttles updates to steps of at least 0.01 in the fraction (one percentage point), e.g.
        /// 0.253 shows as 25. The cancel flag is copied from the wait form on every call, throttled
        /// or not.
        /// </summary>
        private void smplification_Progress(SFeatureCls sfcls, int oid, double progress, ref bool cancel, string msg)
        {
            if (progress - oldprogress >= 0.01)
            {
                waitForm.SetProgress(Resources.String_TopologyProcess, Resources.String_ProcessingSFCls + sfcls.ClsName + "，OID=" + oid, (int)(progress * 100), new int?(100), false, false);
                oldprogress = progress;
            }
            cancel = waitForm.Canceled;
        }

        #endregion

        #region 事件
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Batch mode: validate the inputs, create the result class, then hand the work to a
            // thread.
            if (!isPickUp)
            {
                string url = this.layerSelectComboBox_SourceCls.SelectedItemUrl;
                if (string.IsNullOrEmpty(url))
                {
                    XMessageBox.Information(Resources.String_SelectSourceLayer);
                    return;
                }
                this.desUrl = this.buttonEdit_ResultCls.Text;
                if (string.IsNullOrEmpty(desUrl))
                {
                    XMessageBox.Information(Resources.String_SetResultPath);
                    return;
                }

                // srcSFcls is null when the source came from a file, because the selection handler
                // closed it, so it is opened here and owned by the form.
                if (null == srcSFcls)
                {
                    srcSFcls = new SFeatureCls();
                    if (!srcSFcls.Open(url))
                    {
                        srcSFcls = null;
                        return;
                    }
                    else
                        isOpenByUrl = true;
                }

                SFeatureCls desSFcls = null;
                // Creates a surface class at desUrl using srcSFcls and returns its database
                // through db; on failure, a class opened from the URL is closed again.
                desSFcls = CommMethod.CreateVectCLS(desUrl, srcSFcls, out db, RalteTec.GeoObjects.GeomType.Surface) as SFeatureCls;
                if (null == desSFcls)
                {
                    XMessageBox.Information(Resources.String_FailedCreateAndInputPath, Resources.String_Prompt);
                    if (isOpenByUrl)
                    {
                        srcSFcls.Close();
                        srcSFcls = null;
                        isOpenByUrl = false;
                    }
                    return;
                }

                // The spin edit is a percentage (steps of 10, maximum 100); e.g. 30 becomes a rate
                // of 0.3.
                double rate = Convert.ToDouble(this.spinEdit_Rate.EditValue) / 100;

                //处理中进度条
                waitForm = new WaitForm();
                waitForm.CanCancel += new WaitForm.CanCancelHandler(waitForm_CanCancel);

                // Both are reset before the thread starts, so neither progress throttling nor the
                // cancel check sees the previous run's state.
                oldprogress = 0;
                hasCompleted = false;
                Thread thread = new Thread(ProcessThread);
                // The worker is given a single-threaded apartment and started with the argument
                // array ProcessThread unpacks.
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start(new object[] { srcSFcls, desSFcls, rate });
                // ShowDialog blocks this handler until the wait form closes; meanwhile the worker
                // drives it.
                waitForm.ShowDialog(new Win32Window(XHelp.GetMainWindowHandle()));
            }
            else
            {
                if(null!=sel3DSet)
                {
                    SFeatureCls sfcls = null;
                    int layerIndex = -1;
                    long oid = 0;
                    RalteTec.GeoObjects.Geometry.IGeometry geometry = null;
                    RalteTec.GeoObjects.Att.Record rcd = null;
                    RalteTec.GeoObjects.Info.GeomInfo info = null;
                    // The return value is ignored; if no feature was found, geometry stays null
                    // and the cast below yields null, so nothing is done.
                    GetGeometryFromSelectSet(sel3DSet, out sfcls, out layerIndex, out oid, out geometry, out rcd, out info);
                    var geom3d = geometry as RalteTec.GeoObjects.Geometry3D.IGeometry3D;
                    if (null != geom3d)
                    {
                        RalteTec.GeoObjects.Geometry3D.IGeometry3D out_geom = null;
                        int nRet = 0;
                        double rate = Convert.ToDouble(this.spinEdit_Rate.EditValue) / 100;
                        Simplification simpl = new Simplification();
                        nRet = simpl.Simplify(geom3d, out out_geom, rate);
                        // Update runs only when Simplify returned a positive value. If Update then
                        // fails, the value is neither -1 nor -2, so the generic failure message is
                        // shown.
                        if (nRet > 0 && sfcls.Update(oid,out_geom,rcd,info))
                        {
                            // The class extent is recalculated before the scene is told the
                            // feature's range changed, so the view refreshes that object.
                            sfcls.CalRange();
                            this.sceneControl.UpdateScene(this.scene, layerIndex, (uint)oid, ModelOperType.Range);
                        }
                        else if (nRet == -1)
                            XMessageBox.Information(Resources.String_ExistUnLinkedSurfaces + "," + Resources.String_SimplifyFailed);
                        else if (nRet == -2)
                            XMessageBox.Information(Resources.String_ExistTopoErrors + "," + Resources.String_SimplifyFailed);
                        else
                            XMessageBox.Information(Resources.String_SimplifyFailed);

                    }
                }
            }

            // Reached on every path that does not return early, including simplification failures,
            // and closes the dialog with OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        #endregion
    }
}
