/*
 * Collects the settings for one of seven mesh smoothing routines in the Smooth class and runs that
 * routine, either on a whole 3D feature class or on one picked model. In class mode the user picks
 * a source layer or file and a result path. The OK handler then opens the source if needed,
 * creates the result class and runs the routine. On success it keeps the result and can add it to
 * the scene; on failure it deletes the result. In pick mode the constructor hides the input and
 * output groups, and the OK handler smooths the first usable selected feature and writes it back
 * in place. The algorithm combo's index picks both the visible parameter panel and the routine
 * called, so both switches must keep the same order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.G3DAnalysis.Filter;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Info;
using RalteTec.PlugUtility;
using RalteTec.Scene3D;
using RalteTec.TDEEditor.Plugin.Properties;
using RalteTec.UI.Controls;
using DevExpress.XtraEditors;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// The constructor that runs fixes the form's mode; after that, isPickUp and srcSFcls steer the
    /// OK handler.
    /// </summary>
    public class SmoothForm : XtraForm
    {
        /// <summary>
        /// Source class passed from the layer combo handler to the OK handler. When a scene layer
        /// is chosen it is that layer's class, already open. After a file path is chosen it is
        /// null, so OK opens its own copy and closes it afterwards.
        /// </summary>
        private SFeatureCls srcSFcls;
        /// <summary>
        /// Pick mode uses this control twice: to reach scene 0 and, after the write-back, to
        /// refresh the modified model.
        /// </summary>
        private SceneControl sceneControl;
        /// <summary>
        /// Scene 0 of the control, or null when no control was given. A new result layer is
        /// appended only when this is set.
        /// </summary>
        private Scene scene;
        /// <summary>
        /// Selection read by the OK handler in pick mode; the first constructor never sets it, so
        /// it stays null there.
        /// </summary>
        private Select3DSet sel3DSet;
        /// <summary>
        /// False after the layer constructor and true after the selection constructor; it selects
        /// which branch of the OK handler runs.
        /// </summary>
        private bool isPickUp;

        /// <summary>
        /// Designer component container, released in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;
        private GroupControl groupControl_Input;
        private GroupControl groupControl_Parameters;
        private GroupControl groupControl_Output;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancel;
        private LabelControl labelControl1;
        private RalteTec.Desktop.UI.Controls.LayerSelectComboBox layerSelectComboBox_SourceCls;
        private ComboBoxEdit comboBoxEdit_SmoothAlgorithm;
        private LabelControl labelControl2;
        private ButtonEdit buttonEdit_ResultCls;
        private LabelControl labelControl3;
        private CheckEdit checkEdit_LaplacianSmooth_SmoothBoundary;
        private SpinEdit spinEdit_LaplacianSmooth_Iterations;
        private LabelControl labelControl4;
        private CheckEdit checkEdit_LaplacianSmooth_ReduceBoundarySmooth;
        private CheckEdit checkEdit_LaplacianSmooth_CotangentWeight;
        private SpinEdit spinEdit_TaubinSmooth_Mu;
        private SpinEdit spinEdit_TaubinSmooth_Lambda;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private PanelControl panelControl_HCLaplacianSmooth;
        private CheckEdit checkEdit_HCLaplacianSmooth_SmoothBoundary;
        private PanelControl panelControl_LaplacianKeepSmooth;
        private SpinEdit spinEdit_LaplacianKeepSmooth_Iterations;
        private LabelControl labelControl8;
        private CheckEdit checkEdit_LaplacianKeepSmooth_SmoothBoundary;
        private PanelControl panelControl_DepthSmooth;
        private SpinEdit spinEdit_DepthSmooth_Iterations;
        private LabelControl labelControl7;
        private CheckEdit checkEdit_DepthSmooth_SmoothBoundary;
        private PanelControl panelControl_SDLaplacianSmooth;
        private SpinEdit spinEdit_SDLaplacianSmooth_Delta;
        private SpinEdit spinEdit_SDLaplacianSmooth_Iterations;
        private LabelControl labelControl10;
        private LabelControl labelControl11;
        private SpinEdit spinEdit_LaplacianKeepSmooth_Dthreshold;
        private LabelControl labelControl9;
        private PanelControl panelControl_TwoStepSmooth;
        private SpinEdit spinEdit_TwoStepSmooth_Iterations;
        private LabelControl labelControl12;
        private CheckEdit checkEdit_TwoStepSmooth_SmoothBoundary;
        private SpinEdit spinEdit_TwoStepSmooth_NormalThr;
        private LabelControl labelControl14;
        private SpinEdit spinEdit_TwoStepSmooth_StepFitNum;
        private SpinEdit spinEdit_TwoStepSmooth_StepNormalNum;
        private LabelControl labelControl16;
        private LabelControl labelControl15;
        private PanelControl panelControl_TaubinSmooth;
        private SpinEdit spinEdit_TaubinSmooth_Iterations;
        private LabelControl labelControl13;
        private CheckEdit checkEdit_TaubinSmooth_SmoothBoundary;
        private PanelControl panelControl_LaplacianSmooth;
        private CheckEdit checkEdit_AddLayer;

        /// <summary>
        /// 可以为NULL
        /// </summary>
        /// <param name="ctr"></param>
        public SmoothForm(SceneControl ctr)
        {
            // Must come first, because every control used below is created inside
            // InitializeComponent.
            InitializeComponent();

            //是否为拾取矢量模型
            isPickUp = false;

            sceneControl = ctr;
            // With a null control, scene stays null: the layer combo gets no scene, and a finished
            // result is never appended to a scene.
            if (ctr != null)
            {
                scene = ctr.GetScene(0);
            }

            //初始化数据源下拉列表
            layerSelectComboBox_SourceCls.Filter = Resources.String_3DSFCls + "|sfclss;sfclse";
            layerSelectComboBox_SourceCls.Scene = scene;
            layerSelectComboBox_SourceCls.SelectFirstItem();

            // Changing the index from its unset default raises SelectedIndexChanged. That handler
            // shows the Laplacian panel (index 3) and fits the group and form height to it.
            comboBoxEdit_SmoothAlgorithm.SelectedIndex = 3;
        }

        /// <summary>
        /// Pick-mode constructor: the source is the selection, so the layer combo and the result
        /// path are not set up.
        /// </summary>
        public SmoothForm(SceneControl ctr, Select3DSet sel3DSet)
        {
            InitializeComponent();

            //是否为拾取矢量模型
            isPickUp = true;

            sceneControl = ctr;
            if (ctr != null)
            {
                scene = ctr.GetScene(0);
            }
            this.sel3DSet = sel3DSet;

            //拾取矢量模型情况下不需要展示输入输出
            groupControl_Input.Visible = false;
            groupControl_Output.Visible = false;

            // The parameter group moves to the top-left margin. The form shrinks by the heights of
            // both hidden groups plus 12 pixels; for example, a 400-pixel form with 80- and
            // 90-pixel groups becomes 400 - 80 - 90 - 12 = 218 pixels high.
            Size size = Size;

            groupControl_Parameters.Location = new System.Drawing.Point(12, 12);
            Size = new System.Drawing.Size(size.Width, size.Height - groupControl_Input.Height - groupControl_Output.Height - 12);

            // Set after the shrink, so the algorithm handler adjusts the already reduced height by
            // the difference in panel size.
            comboBoxEdit_SmoothAlgorithm.SelectedIndex = 3;
        }

        /// <summary>
        /// 从选择集中初始化数据
        /// </summary>
        /// <param name="selSet"></param>
        /// <param name="sfcls"></param>
        /// <param name="oid"></param>
        /// <param name="geometry"></param>
        /// <param name="rcd"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool GetGeometryFromSelectSet(Select3DSet selSet, out SFeatureCls sfcls, out int layerIndex, out long oid,
                                              out IGeometry geometry, out Record rcd, out GeomInfo info)
        {
            // Every out value is reset first. A false return therefore leaves sfcls and geometry
            // null, layerIndex at -1 and oid at 0.
            bool res = false;

            sfcls = null;
            layerIndex = -1;
            oid = 0;
            geometry = null;
            rcd = null;
            info = null;

            // 判断选择集是否是所选择场景的 
            // 获取对应场景中可编辑的SFCls 和 对应属性
            Scene scene = sceneControl.GetScene(0);

            if (selSet != null)
            {
                var fcs = selSet.Get();
                if (fcs != null && fcs.Count > 0)
                {
                    int fcsCount = fcs.Count;
                    // Items are scanned in order, and the loop breaks at the first one that yields
                    // a readable feature, so later items are never examined.
                    for (int fcsIndex = 0; fcsIndex < fcsCount; fcsIndex++)
                    {
                        Select3DSetItem fc = fcs[fcsIndex];

                        if (fc != null && fc.Layer != null && fc.IDList != null &&
                            fc.IDList.Count > 0)
                        {
                            // Only model layers count; items on any other kind of layer are
                            // skipped.
                            var ml = fc.Layer as ModelLayer;
                            if (ml != null)
                            {
                                // This render index is what UpdateScene later receives to locate
                                // the layer to refresh.
                                int index = ml.GetLayerRenderIndex();
                                SFeatureCls cls = fc.Layer.GetData() as SFeatureCls;

                                // 是否是可编辑的矢量模型
                                long tempOid = fc.IDList[0];
                                // Only the first ID in an item is tried. If that feature cannot be
                                // read, the whole item is passed over, even when other IDs in it
                                // might be readable.
                                if (cls != null && cls.Get(tempOid, out geometry, out rcd, out info))
                                {
                                    layerIndex = index;
                                    sfcls = cls;

                                    oid = tempOid;

                                    res = true;

                                    break;

                                }
                            }
                        }
                    }
                }
            }

            // True only when a class, a layer index, an OID and the feature's geometry, record and
            // info were all obtained together.
            return res;
        }

        private void layerSelectComboBox_SourceCls_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A scene layer supplies a class that is already open. It is kept in srcSFcls and is
            // not closed here.
            ModelLayer mlayer = layerSelectComboBox_SourceCls.SelectedDocumentItem as ModelLayer;
            if (mlayer != null)
            {
                srcSFcls = mlayer.GetData() as SFeatureCls;

                string path = srcSFcls.URL;

                // A class with an empty URL leaves the suggested result path as it was.
                if (!string.IsNullOrEmpty(path))
                {
                    // 判断当前候选图层中是否存在相同名称的图层
                    RalteTec.GeoDataBase.DataBase database = srcSFcls.GDataBase;
                    string clsName = srcSFcls.ClsName;
                    string suffix = "_Smooth";

                    int index = 0;
                    // The name search tries "_Smooth", then "_Smooth0", "_Smooth1" and so on,
                    // until no feature class of that name exists in the source's database. For
                    // example, with A_Smooth and A_Smooth0 taken, the loop ends on A_Smooth1.
                    while (database.XClsIsExist(XClsType.XCLS_FEATURECLASS, clsName + suffix) > 0)
                    {
                        suffix = "_Smooth" + (index++);
                    }

                    // Only the suggested text changes here; the result class itself is not created
                    // until OK is pressed.
                    buttonEdit_ResultCls.Text = srcSFcls.URL + suffix;
                }
            }
            else
            {
                // The item has no layer object, so it is a path. The class is opened only long
                // enough to find a free result name.
                string path = layerSelectComboBox_SourceCls.SelectedItemUrl;

                if (!string.IsNullOrEmpty(path))
                {
                    srcSFcls = new SFeatureCls();
                    if (srcSFcls.Open(path) == true)
                    {
                        // 判断当前候选图层中是否存在相同名称的图层
                        RalteTec.GeoDataBase.DataBase database = srcSFcls.GDataBase;
                        string clsName = srcSFcls.ClsName;
                        string suffix = "_Smooth";

                        int index = 0;
                        while (database.XClsIsExist(XClsType.XCLS_FEATURECLASS, clsName + suffix) > 0)
                        {
                            suffix = "_Smooth" + (index++);
                        }

                        buttonEdit_ResultCls.Text = srcSFcls.URL + suffix;

                        // Closed and reset to null, so the OK handler sees null, opens its own
                        // copy and closes that copy itself.
                        srcSFcls.Close();
                        srcSFcls = null;
                    }
                    else
                    {
                        // A failed open leaves srcSFcls null and the result path text unchanged.
                        srcSFcls = null;
                    }
                }
            }

        }

        private void comboBoxEdit_SmoothAlgorithm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // groupBox size
            Size size = Size;
            // Both sizes are captured before any change, so the form height can follow the group's
            // change in height.
            Size groupSize = groupControl_Parameters.Size;
            // Index order: 0 depth, 1 HC Laplacian, 2 Laplacian keep, 3 Laplacian, 4 SD Laplacian,
            // 5 Taubin, 6 two-step. Both switches in the OK handler use this same order.
            switch (comboBoxEdit_SmoothAlgorithm.SelectedIndex)
            {
                case 0:
                    {
                        panelControl_HCLaplacianSmooth.Visible = false;
                        panelControl_LaplacianKeepSmooth.Visible = false;
                        panelControl_LaplacianSmooth.Visible = false;
                        panelControl_SDLaplacianSmooth.Visible = false;
                        panelControl_TaubinSmooth.Visible = false;
                        panelControl_TwoStepSmooth.Visible = false;

                        panelControl_DepthSmooth.Visible = true;
                        // Each case shows exactly one panel, places it at (5, 52) below the combo
                        // row, and sets the group height to 52 plus the panel height plus 2.
                        panelControl_DepthSmooth.Location = new System.Drawing.Point(5, 52);
                        groupControl_Parameters.Size = new Size(groupSize.Width, 52 + panelControl_DepthSmooth.Size.Height + 2);
                        break;
                    }
                case 1:
                    {
                        panelControl_DepthSmooth.Visible = false;
                        panelControl_LaplacianKeepSmooth.Visible = false;
                        panelControl_LaplacianSmooth.Visible = false;
                        panelControl_SDLaplacianSmooth.Visible = false;
                        panelControl_TaubinSmooth.Visible = false;
                        panelControl_TwoStepSmooth.Visible = false;

                        panelControl_HCLaplacianSmooth.Visible = true;
                        panelControl_HCLaplacianSmooth.Location = new System.Drawing.Point(5, 52);
                        groupControl_Parameters.Size = new Size(groupSize.Width, 52 + panelControl_HCLaplacianSmooth.Size.Height + 2);
                        break;
                    }
                case 2:
                    {
                        panelControl_DepthSmooth.Visible = false;
                        panelControl_HCLaplacianSmooth.Visible = false;
                        panelControl_LaplacianSmooth.Visible = false;
                        panelControl_SDLaplacianSmooth.Visible = false;
                        panelControl_TaubinSmooth.Visible = false;
                        panelControl_TwoStepSmooth.Visible = false;

                        panelControl_LaplacianKeepSmooth.Visible = true;
                        panelControl_LaplacianKeepSmooth.Location = new System.Drawing.Point(5, 52);
                        groupControl_Parameters.Size = new Size(groupSize.Width, 52 + panelControl_LaplacianKeepSmooth.Size.Height + 2);
                        break;
                    }
                case 3:
                    {
                        panelControl_DepthSmooth.Visible = false;
                        panelControl_HCLaplacianSmooth.Visible = false;
                        panelControl_LaplacianKeepSmooth.Visible = false;
                        panelControl_SDLaplacianSmooth.Visible = false;
                        panelControl_TaubinSmooth.Visible = false;
                        panelControl_TwoStepSmooth.Visible = false;

                        panelControl_LaplacianSmooth.Visible = true;
                        panelControl_LaplacianSmooth.Location = new System.Drawing.Point(5, 52);
                        groupControl_Parameters.Size = new Size(groupSize.Width, 52 + panelControl_LaplacianSmooth.Size.Height + 2);
                        break;
                    }
                case 4:
                    {
                        panelControl_DepthSmooth.Visible = false;
                        panelControl_HCLaplacianSmooth.Visible = false;
                        panelControl_LaplacianKeepSmooth.Visible = false;
                        panelControl_LaplacianSmooth.Visible = false;
                        panelControl_TaubinSmooth.Visible = false;
                        panelControl_TwoStepSmooth.Visible = false;

                        panelControl_SDLaplacianSmooth.Visible = true;
                        panelControl_SDLaplacianSmooth.Location = new System.Drawing.Point(5, 52);
                        groupControl_Parameters.Size = new Size(groupSize.Width, 52 + panelControl_SDLaplacianSmooth.Size.Height + 2);
                        break;
                    }
                case 5:
                    {
                        panelControl_DepthSmooth.Visible = false;
                        panelControl_HCLaplacianSmooth.Visible = false;
                        panelControl_LaplacianKeepSmooth.Visible = false;
                        panelControl_LaplacianSmooth.Visible = false;
                        panelControl_SDLaplacianSmooth.Visible = false;
                        panelControl_TwoStepSmooth.Visible = false;

                        panelControl_TaubinSmooth.Visible = true;
                        panelControl_TaubinSmooth.Location = new System.Drawing.Point(5, 52);
                        groupControl_Parameters.Size = new Size(groupSize.Width, 52 + panelControl_TaubinSmooth.Size.Height + 2);
                        break;
                    }
                case 6:
                    {
                        panelControl_DepthSmooth.Visible = false;
                        panelControl_HCLaplacianSmooth.Visible = false;
                        panelControl_LaplacianKeepSmooth.Visible = false;
                        panelControl_LaplacianSmooth.Visible = false;
                        panelControl_SDLaplacianSmooth.Visible = false;
                        panelControl_TaubinSmooth.Visible = false;

                        panelControl_TwoStepSmooth.Visible = true;
                        panelControl_TwoStepSmooth.Location = new System.Drawing.Point(5, 52);
                        groupControl_Parameters.Size = new Size(groupSize.Width, 52 + panelControl_TwoStepSmooth.Size.Height + 2);
                        break;
                    }
            }

            // dif is the old group height minus the new one. For example, a group going from 200
            // to 154 pixels gives dif 46, and the form loses 46 pixels. An index outside 0 to 6
            // changes nothing, so dif is 0.
            int dif = groupSize.Height - groupControl_Parameters.Size.Height;
            Size = new Size(size.Width, size.Height - dif);
        }

        private void checkEdit_LaplacianSmooth_SmoothBoundary_CheckedChanged(object sender, EventArgs e)
        {
            // The reduce option is enabled only while boundary smoothing is checked. Its Checked
            // value is still read by the OK handler while it is disabled.
            checkEdit_LaplacianSmooth_ReduceBoundarySmooth.Enabled = checkEdit_LaplacianSmooth_SmoothBoundary.Checked;
        }

        private void buttonEdit_ResultCls_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The dialog is disposed by the using block. Cancelling it keeps the current result
            // path.
            using (GDBSaveFileDialog saveFileDialog = new GDBSaveFileDialog())
            {
                saveFileDialog.Filter = Resources.String_SFCls + "|sfcls";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    buttonEdit_ResultCls.Text = saveFileDialog.FileName;
                }
            }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Class mode reads its source and result from the input and output groups.
            if (isPickUp == false)
            {
                // 拿到数据源Url
                string srcUrl = layerSelectComboBox_SourceCls.SelectedItemUrl;
                // Each early return in this branch keeps the dialog open, so the user can correct
                // the input.
                if (string.IsNullOrEmpty(srcUrl))
                {
                    XMessageBox.Information(Resources.String_SelectSourceLayer);
                    return;
                }

                // 拿到结果路径
                string resUrl = buttonEdit_ResultCls.Text;
                if (string.IsNullOrEmpty(resUrl))
                {
                    XMessageBox.Information(Resources.String_SetResultPath);
                    return;
                }

                // bClosed marks a source that this handler opened itself and must close. A class
                // taken from a scene layer stays open.
                bool bClosed = false;
                if (srcSFcls == null)
                {
                    // 拿到源SFCls 坐标类型、要素类型
                    srcSFcls = new SFeatureCls();
                    // If the source fails to open, the handler ends without a message and the
                    // dialog stays open.
                    if (srcSFcls.Open(srcUrl))
                    {
                        bClosed = true;
                    }
                    else
                    {
                        srcSFcls = null;
                        return;
                    }
                }

                // 创建编辑要素类
                SFeatureCls destSFcls = null;

                DataBase database;
                // The result class is built from the source class with the source's geometry type.
                // database receives the result's database, so it can be closed or cleaned up
                // further down.
                destSFcls = CommMethod.CreateVectCLS(resUrl, srcSFcls, out database, srcSFcls.GeomType) as SFeatureCls;

                if (destSFcls == null)
                {
                    // On a failed create, only a source opened by this handler is closed before
                    // the message.
                    if (bClosed)
                    {
                        srcSFcls.Close();
                        srcSFcls = null;
                    }
                    XMessageBox.Information(Resources.String_FailedCreateAndInputPath, Resources.String_Prompt);
                    return;
                }

                // 执行平滑算法
                int res = 0;
                // Each case reads only its own panel's controls, so values left in hidden panels
                // have no effect.
                switch (comboBoxEdit_SmoothAlgorithm.SelectedIndex)
                {
                    case 0:
                        {
                            // The iteration spins accept whole numbers only, with a maximum of
                            // 1000000 set in the designer.
                            int iters = Convert.ToInt32(spinEdit_DepthSmooth_Iterations.EditValue);
                            bool smoothBoundary = checkEdit_DepthSmooth_SmoothBoundary.Checked;

                            res = Smooth.DepthSmooth(srcSFcls, destSFcls, iters, smoothBoundary);

                            break;
                        }
                    case 1:
                        {
                            bool smoothBoundary = checkEdit_HCLaplacianSmooth_SmoothBoundary.Checked;
                            res = Smooth.HCLaplacianSmooth(srcSFcls, destSFcls, smoothBoundary);

                            break;
                        }
                    case 2:
                        {
                            int iters = Convert.ToInt32(spinEdit_LaplacianKeepSmooth_Iterations.EditValue);
                            // Convert.ToInt32 rounds the angle to a whole number, which is then
                            // turned into radians using 3.14 for pi. For example, 30 gives 30 *
                            // 3.14 / 180 = 0.5233.
                            float dthreshold = Convert.ToInt32(spinEdit_LaplacianKeepSmooth_Dthreshold.EditValue) * 3.14f / 180;
                            bool smoothBoundary = checkEdit_LaplacianKeepSmooth_SmoothBoundary.Checked;

                            res = Smooth.LaplacianKeepSmooth(srcSFcls, destSFcls, iters, dthreshold, smoothBoundary);

                            break;
                        }
                    case 3:
                        {
                            int iters = Convert.ToInt32(spinEdit_LaplacianSmooth_Iterations.EditValue);
                            bool reduceBoundarySmooth = checkEdit_LaplacianSmooth_ReduceBoundarySmooth.Checked;
                            bool cotWeight = checkEdit_LaplacianSmooth_CotangentWeight.Checked;
                            bool smoothBoundary = checkEdit_LaplacianSmooth_SmoothBoundary.Checked;

                            res = Smooth.LaplacianSmooth(srcSFcls, destSFcls, iters, reduceBoundarySmooth, cotWeight, smoothBoundary);

                            break;
                        }
                    case 4:
                        {
                            int iters = Convert.ToInt32(spinEdit_SDLaplacianSmooth_Iterations.EditValue);
                            float delta = Convert.ToSingle(spinEdit_SDLaplacianSmooth_Delta.EditValue);

                            res = Smooth.SDLaplacianSmooth(srcSFcls, destSFcls, iters, delta);

                            break;
                        }
                    case 5:
                        {
                            int iters = Convert.ToInt32(spinEdit_TaubinSmooth_Iterations.EditValue);
                            float lambda = Convert.ToSingle(spinEdit_TaubinSmooth_Lambda.EditValue);
                            float mu = Convert.ToSingle(spinEdit_TaubinSmooth_Mu.EditValue);
                            bool smoothBoundary = checkEdit_TaubinSmooth_SmoothBoundary.Checked;

                            res = Smooth.TaubinSmooth(srcSFcls, destSFcls, iters, lambda, mu, smoothBoundary);

                            break;
                        }
                    case 6:
                        {
                            int iters = Convert.ToInt32(spinEdit_TwoStepSmooth_Iterations.EditValue);
                            // The normal threshold is passed as entered, as a float, without the
                            // degree-to-radian step that case 2 applies. Its spin allows at most
                            // 90.
                            float normthD = Convert.ToSingle(spinEdit_TwoStepSmooth_NormalThr.EditValue);
                            int stepNormalNum = Convert.ToInt32(spinEdit_TwoStepSmooth_StepNormalNum.EditValue);
                            int stepFit = Convert.ToInt32(spinEdit_TwoStepSmooth_StepFitNum.EditValue);
                            bool smoothBoundary = checkEdit_TwoStepSmooth_SmoothBoundary.Checked;

                            res = Smooth.TwoStepSmooth(srcSFcls, destSFcls, iters, normthD, stepNormalNum, stepFit, smoothBoundary);

                            break;
                        }
                }

                //关闭
                if (bClosed)
                {
                    // Once the routine has finished, whatever it returned, a source opened by this
                    // handler is closed.
                    srcSFcls.Close();
                }

                // A positive return from the routine counts as success; zero or below takes the
                // cleanup branch.
                if (res > 0)
                {
                    // The result class and its database are closed first. Any layer added below
                    // then connects to the result anew through its URL.
                    destSFcls.Close();
                    database.Close();

                    if (checkEdit_AddLayer.Checked)
                    {
                        //添加到场景
                        ModelLayer ml = new ModelLayer();
                        ml.URL = resUrl;
                        // The layer name is the text after the last '/', so a path ending in
                        // /A_Smooth gives A_Smooth. With no '/', LastIndexOf returns -1 and the
                        // whole path becomes the name.
                        ml.Name = resUrl.Substring(resUrl.LastIndexOf('/') + 1);
                        // The layer is appended only when a scene exists and its data connects;
                        // otherwise the result class is kept but not shown.
                        if (scene != null && ml.ConnectData())
                        {
                            scene.Append(ml);
                        }
                    }
                }
                else
                {
                    // The ID is read before the close, because Remove needs it to delete the
                    // failed result class from its database.
                    int id = destSFcls.ClsID;
                    if (database != null)
                    {
                        destSFcls.Close();
                        RalteTec.GeoDataBase.SFeatureCls.Remove(database, id);
                        database.Close();
                    }

                    XMessageBox.Information(Resources.String_SmoothFailed);
                }
            }
            else if (sel3DSet != null)
            {
                // 判断选择集是否是所选择场景的 
                // 获取对应场景中可编辑的SFCls 和 对应属性
                SFeatureCls sfcls = null;

                int layerIndex = -1;
                long oid = 0;
                IGeometry geometry = null;
                Record rcd = null;
                GeomInfo info = null;
                // The boolean result is not checked. If nothing usable is selected, geometry stays
                // null, the cast below yields null, and nothing is changed.
                GetGeometryFromSelectSet(sel3DSet, out sfcls, out layerIndex, out oid, out geometry, out rcd, out info);


                // 执行平滑算法
                var geometry3D = geometry as IGeometry3D;
                // Only 3D geometry is smoothed. For anything else the dialog still closes with OK
                // and shows no message.
                if (geometry3D != null)
                {
                    // destGeometry starts as null; the chosen routine fills it through its ref
                    // parameter.
                    IGeometry3D destGeometry = null;
                    int res = 0;

                    // Same index order and parameter reading as the class branch, but each routine
                    // works on a single geometry instead of a whole class.
                    switch (comboBoxEdit_SmoothAlgorithm.SelectedIndex)
                    {
                        case 0:
                            {
                                int iters = Convert.ToInt32(spinEdit_DepthSmooth_Iterations.EditValue);
                                bool smoothBoundary = checkEdit_DepthSmooth_SmoothBoundary.Checked;

                                res = Smooth.DepthSmooth(geometry3D, ref destGeometry, iters, smoothBoundary);

                                break;
                            }
                        case 1:
                            {
                                bool smoothBoundary = checkEdit_HCLaplacianSmooth_SmoothBoundary.Checked;
                                res = Smooth.HCLaplacianSmooth(geometry3D, ref destGeometry, smoothBoundary);

                                break;
                            }
                        case 2:
                            {
                                int iters = Convert.ToInt32(spinEdit_LaplacianKeepSmooth_Iterations.EditValue);
                                float dthreshold = Convert.ToInt32(spinEdit_LaplacianKeepSmooth_Dthreshold.EditValue) * 3.14f / 180;
                                bool smoothBoundary = checkEdit_LaplacianKeepSmooth_SmoothBoundary.Checked;

                                res = Smooth.LaplacianKeepSmooth(geometry3D, ref destGeometry, iters, dthreshold, smoothBoundary);

                                break;
                            }
                        case 3:
                            {
                                int iters = Convert.ToInt32(spinEdit_LaplacianSmooth_Iterations.EditValue);
                                bool reduceBoundarySmooth = checkEdit_LaplacianSmooth_ReduceBoundarySmooth.Checked;
                                bool cotWeight = checkEdit_LaplacianSmooth_CotangentWeight.Checked;
                                bool smoothBoundary = checkEdit_LaplacianSmooth_SmoothBoundary.Checked;

                                res = Smooth.LaplacianSmooth(geometry3D, ref destGeometry, iters, reduceBoundarySmooth, cotWeight, smoothBoundary);

                                break;
                            }
                        case 4:
                            {
                                int iters = Convert.ToInt32(spinEdit_SDLaplacianSmooth_Iterations.EditValue);
                                float delta = Convert.ToSingle(spinEdit_SDLaplacianSmooth_Delta.EditValue);

                                res = Smooth.SDLaplacianSmooth(geometry3D, ref destGeometry, iters, delta);

                                break;
                            }
                        case 5:
                            {
                                int iters = Convert.ToInt32(spinEdit_TaubinSmooth_Iterations.EditValue);
                                float lambda = Convert.ToSingle(spinEdit_TaubinSmooth_Lambda.EditValue);
                                float mu = Convert.ToSingle(spinEdit_TaubinSmooth_Mu.EditValue);
                                bool smoothBoundary = checkEdit_TaubinSmooth_SmoothBoundary.Checked;

                                res = Smooth.TaubinSmooth(geometry3D, ref destGeometry, iters, lambda, mu, smoothBoundary);

                                break;
                            }
                        case 6:
                            {
                                int iters = Convert.ToInt32(spinEdit_TwoStepSmooth_Iterations.EditValue);
                                float normthD = Convert.ToSingle(spinEdit_TwoStepSmooth_NormalThr.EditValue);
                                int stepNormalNum = Convert.ToInt32(spinEdit_TwoStepSmooth_StepNormalNum.EditValue);
                                int stepFit = Convert.ToInt32(spinEdit_TwoStepSmooth_StepFitNum.EditValue);
                                bool smoothBoundary = checkEdit_TwoStepSmooth_SmoothBoundary.Checked;

                                res = Smooth.TwoStepSmooth(geometry3D, ref destGeometry, iters, normthD, stepNormalNum, stepFit, smoothBoundary);

                                break;
                            }
                    }

                    // Because of short-circuit evaluation, Update runs only after a positive
                    // smoothing result. It stores the new geometry under the same OID, with the
                    // original record and info.
                    if (res > 0 && sfcls.Update(oid, destGeometry, rcd, info))
                    {
                        // 更新内存数据
                        sfcls.CalRange();
                        // 刷新内存模型数据
                        sceneControl.UpdateScene(scene, layerIndex, (uint)oid, ModelOperType.Modify);
                    }
                    else
                    {
                        // Shown both when smoothing fails and when the write-back fails.
                        XMessageBox.Information(Resources.String_SmoothFailed);
                    }
                }
            }
            // Reached on every path that did not return early, failures included. The modal form
            // therefore closes with OK even after a failure message.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Releases the designer components, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it creates every control and loads captions, sizes and positions from
        /// the form's resources. All seven panels are created and stacked in the parameter group,
        /// and the algorithm handler later decides which one is visible. OK is the accept button,
        /// so Enter runs the OK handler. Cancel is the cancel button and closes the form through
        /// its own DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmoothForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.groupControl_Input = new DevExpress.XtraEditors.GroupControl();
            this.layerSelectComboBox_SourceCls = new RalteTec.Desktop.UI.Controls.LayerSelectComboBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Parameters = new DevExpress.XtraEditors.GroupControl();
            this.panelControl_LaplacianSmooth = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_LaplacianSmooth_CotangentWeight = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_LaplacianSmooth_SmoothBoundary = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_LaplacianSmooth_ReduceBoundarySmooth = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_LaplacianSmooth_Iterations = new DevExpress.XtraEditors.SpinEdit();
            this.panelControl_HCLaplacianSmooth = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_HCLaplacianSmooth_SmoothBoundary = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl_SDLaplacianSmooth = new DevExpress.XtraEditors.PanelControl();
            this.spinEdit_SDLaplacianSmooth_Delta = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_SDLaplacianSmooth_Iterations = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_TwoStepSmooth = new DevExpress.XtraEditors.PanelControl();
            this.spinEdit_TwoStepSmooth_Iterations = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_TwoStepSmooth_SmoothBoundary = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_TwoStepSmooth_NormalThr = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_TwoStepSmooth_StepFitNum = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_TwoStepSmooth_StepNormalNum = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_TaubinSmooth = new DevExpress.XtraEditors.PanelControl();
            this.spinEdit_TaubinSmooth_Iterations = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_TaubinSmooth_SmoothBoundary = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_TaubinSmooth_Lambda = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_TaubinSmooth_Mu = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_LaplacianKeepSmooth = new DevExpress.XtraEditors.PanelControl();
            this.spinEdit_LaplacianKeepSmooth_Dthreshold = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_LaplacianKeepSmooth_Iterations = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_LaplacianKeepSmooth_SmoothBoundary = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl_DepthSmooth = new DevExpress.XtraEditors.PanelControl();
            this.spinEdit_DepthSmooth_Iterations = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_DepthSmooth_SmoothBoundary = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_SmoothAlgorithm = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Output = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_AddLayer = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEdit_ResultCls = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Input)).BeginInit();
            this.groupControl_Input.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layerSelectComboBox_SourceCls.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parameters)).BeginInit();
            this.groupControl_Parameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_LaplacianSmooth)).BeginInit();
            this.panelControl_LaplacianSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LaplacianSmooth_CotangentWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LaplacianSmooth_SmoothBoundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LaplacianSmooth_ReduceBoundarySmooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LaplacianSmooth_Iterations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_HCLaplacianSmooth)).BeginInit();
            this.panelControl_HCLaplacianSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_HCLaplacianSmooth_SmoothBoundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_SDLaplacianSmooth)).BeginInit();
            this.panelControl_SDLaplacianSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SDLaplacianSmooth_Delta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SDLaplacianSmooth_Iterations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TwoStepSmooth)).BeginInit();
            this.panelControl_TwoStepSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TwoStepSmooth_Iterations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TwoStepSmooth_SmoothBoundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TwoStepSmooth_NormalThr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TwoStepSmooth_StepFitNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TwoStepSmooth_StepNormalNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TaubinSmooth)).BeginInit();
            this.panelControl_TaubinSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TaubinSmooth_Iterations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TaubinSmooth_SmoothBoundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TaubinSmooth_Lambda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TaubinSmooth_Mu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_LaplacianKeepSmooth)).BeginInit();
            this.panelControl_LaplacianKeepSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LaplacianKeepSmooth_Dthreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LaplacianKeepSmooth_Iterations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LaplacianKeepSmooth_SmoothBoundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_DepthSmooth)).BeginInit();
            this.panelControl_DepthSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_DepthSmooth_Iterations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DepthSmooth_SmoothBoundary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SmoothAlgorithm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Output)).BeginInit();
            this.groupControl_Output.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AddLayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ResultCls.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_Input
            // 
            resources.ApplyResources(this.groupControl_Input, "groupControl_Input");
            this.groupControl_Input.Controls.Add(this.layerSelectComboBox_SourceCls);
            this.groupControl_Input.Controls.Add(this.labelControl1);
            this.groupControl_Input.Name = "groupControl_Input";
            // 
            // layerSelectComboBox_SourceCls
            // 
            resources.ApplyResources(this.layerSelectComboBox_SourceCls, "layerSelectComboBox_SourceCls");
            this.layerSelectComboBox_SourceCls.CanEdit = false;
            this.layerSelectComboBox_SourceCls.Document = null;
            this.layerSelectComboBox_SourceCls.Map = null;
            this.layerSelectComboBox_SourceCls.Name = "layerSelectComboBox_SourceCls";
            this.layerSelectComboBox_SourceCls.Properties.AutoComplete = false;
            this.layerSelectComboBox_SourceCls.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons1"))), resources.GetString("layerSelectComboBox_SourceCls.Properties.Buttons2"), ((int)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons3"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons4"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons5"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("layerSelectComboBox_SourceCls.Properties.Buttons9"), resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons11"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons12")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons13"))), resources.GetString("layerSelectComboBox_SourceCls.Properties.Buttons14"), ((int)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons15"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons16"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons17"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons18"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons19"))), ((System.Drawing.Image)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons20"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("layerSelectComboBox_SourceCls.Properties.Buttons21"), resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons22"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons23"))), ((bool)(resources.GetObject("layerSelectComboBox_SourceCls.Properties.Buttons24"))))});
            this.layerSelectComboBox_SourceCls.Properties.PopupFormSize = new System.Drawing.Size(349, 0);
            this.layerSelectComboBox_SourceCls.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.layerSelectComboBox_SourceCls.Scene = null;
            this.layerSelectComboBox_SourceCls.ShowOpenFileButton = true;
            this.layerSelectComboBox_SourceCls.ShowTextEditImage = true;
            this.layerSelectComboBox_SourceCls.SelectedIndexChanged += new System.EventHandler(this.layerSelectComboBox_SourceCls_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // groupControl_Parameters
            // 
            resources.ApplyResources(this.groupControl_Parameters, "groupControl_Parameters");
            this.groupControl_Parameters.Controls.Add(this.panelControl_LaplacianSmooth);
            this.groupControl_Parameters.Controls.Add(this.panelControl_HCLaplacianSmooth);
            this.groupControl_Parameters.Controls.Add(this.panelControl_SDLaplacianSmooth);
            this.groupControl_Parameters.Controls.Add(this.panelControl_TwoStepSmooth);
            this.groupControl_Parameters.Controls.Add(this.panelControl_TaubinSmooth);
            this.groupControl_Parameters.Controls.Add(this.panelControl_LaplacianKeepSmooth);
            this.groupControl_Parameters.Controls.Add(this.panelControl_DepthSmooth);
            this.groupControl_Parameters.Controls.Add(this.comboBoxEdit_SmoothAlgorithm);
            this.groupControl_Parameters.Controls.Add(this.labelControl2);
            this.groupControl_Parameters.Name = "groupControl_Parameters";
            // 
            // panelControl_LaplacianSmooth
            // 
            resources.ApplyResources(this.panelControl_LaplacianSmooth, "panelControl_LaplacianSmooth");
            this.panelControl_LaplacianSmooth.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_LaplacianSmooth.Controls.Add(this.checkEdit_LaplacianSmooth_CotangentWeight);
            this.panelControl_LaplacianSmooth.Controls.Add(this.checkEdit_LaplacianSmooth_SmoothBoundary);
            this.panelControl_LaplacianSmooth.Controls.Add(this.checkEdit_LaplacianSmooth_ReduceBoundarySmooth);
            this.panelControl_LaplacianSmooth.Controls.Add(this.labelControl4);
            this.panelControl_LaplacianSmooth.Controls.Add(this.spinEdit_LaplacianSmooth_Iterations);
            this.panelControl_LaplacianSmooth.Name = "panelControl_LaplacianSmooth";
            // 
            // checkEdit_LaplacianSmooth_CotangentWeight
            // 
            resources.ApplyResources(this.checkEdit_LaplacianSmooth_CotangentWeight, "checkEdit_LaplacianSmooth_CotangentWeight");
            this.checkEdit_LaplacianSmooth_CotangentWeight.Name = "checkEdit_LaplacianSmooth_CotangentWeight";
            this.checkEdit_LaplacianSmooth_CotangentWeight.Properties.AutoWidth = true;
            this.checkEdit_LaplacianSmooth_CotangentWeight.Properties.Caption = resources.GetString("checkEdit_LaplacianSmooth_CotangentWeight.Properties.Caption");
            // 
            // checkEdit_LaplacianSmooth_SmoothBoundary
            // 
            resources.ApplyResources(this.checkEdit_LaplacianSmooth_SmoothBoundary, "checkEdit_LaplacianSmooth_SmoothBoundary");
            this.checkEdit_LaplacianSmooth_SmoothBoundary.Name = "checkEdit_LaplacianSmooth_SmoothBoundary";
            this.checkEdit_LaplacianSmooth_SmoothBoundary.Properties.AutoWidth = true;
            this.checkEdit_LaplacianSmooth_SmoothBoundary.Properties.Caption = resources.GetString("checkEdit_LaplacianSmooth_SmoothBoundary.Properties.Caption");
            this.checkEdit_LaplacianSmooth_SmoothBoundary.CheckedChanged += new System.EventHandler(this.checkEdit_LaplacianSmooth_SmoothBoundary_CheckedChanged);
            // 
            // checkEdit_LaplacianSmooth_ReduceBoundarySmooth
            // 
            resources.ApplyResources(this.checkEdit_LaplacianSmooth_ReduceBoundarySmooth, "checkEdit_LaplacianSmooth_ReduceBoundarySmooth");
            this.checkEdit_LaplacianSmooth_ReduceBoundarySmooth.Name = "checkEdit_LaplacianSmooth_ReduceBoundarySmooth";
            this.checkEdit_LaplacianSmooth_ReduceBoundarySmooth.Properties.AutoWidth = true;
            this.checkEdit_LaplacianSmooth_ReduceBoundarySmooth.Properties.Caption = resources.GetString("checkEdit_LaplacianSmooth_ReduceBoundarySmooth.Properties.Caption");
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // spinEdit_LaplacianSmooth_Iterations
            // 
            resources.ApplyResources(this.spinEdit_LaplacianSmooth_Iterations, "spinEdit_LaplacianSmooth_Iterations");
            this.spinEdit_LaplacianSmooth_Iterations.Name = "spinEdit_LaplacianSmooth_Iterations";
            this.spinEdit_LaplacianSmooth_Iterations.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_LaplacianSmooth_Iterations.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_LaplacianSmooth_Iterations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_LaplacianSmooth_Iterations.Properties.IsFloatValue = false;
            this.spinEdit_LaplacianSmooth_Iterations.Properties.Mask.EditMask = resources.GetString("spinEdit_LaplacianSmooth_Iterations.Properties.Mask.EditMask");
            this.spinEdit_LaplacianSmooth_Iterations.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // panelControl_HCLaplacianSmooth
            // 
            resources.ApplyResources(this.panelControl_HCLaplacianSmooth, "panelControl_HCLaplacianSmooth");
            this.panelControl_HCLaplacianSmooth.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_HCLaplacianSmooth.Controls.Add(this.checkEdit_HCLaplacianSmooth_SmoothBoundary);
            this.panelControl_HCLaplacianSmooth.Name = "panelControl_HCLaplacianSmooth";
            // 
            // checkEdit_HCLaplacianSmooth_SmoothBoundary
            // 
            resources.ApplyResources(this.checkEdit_HCLaplacianSmooth_SmoothBoundary, "checkEdit_HCLaplacianSmooth_SmoothBoundary");
            this.checkEdit_HCLaplacianSmooth_SmoothBoundary.Name = "checkEdit_HCLaplacianSmooth_SmoothBoundary";
            this.checkEdit_HCLaplacianSmooth_SmoothBoundary.Properties.AutoWidth = true;
            this.checkEdit_HCLaplacianSmooth_SmoothBoundary.Properties.Caption = resources.GetString("checkEdit_HCLaplacianSmooth_SmoothBoundary.Properties.Caption");
            // 
            // panelControl_SDLaplacianSmooth
            // 
            resources.ApplyResources(this.panelControl_SDLaplacianSmooth, "panelControl_SDLaplacianSmooth");
            this.panelControl_SDLaplacianSmooth.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_SDLaplacianSmooth.Controls.Add(this.spinEdit_SDLaplacianSmooth_Delta);
            this.panelControl_SDLaplacianSmooth.Controls.Add(this.spinEdit_SDLaplacianSmooth_Iterations);
            this.panelControl_SDLaplacianSmooth.Controls.Add(this.labelControl10);
            this.panelControl_SDLaplacianSmooth.Controls.Add(this.labelControl11);
            this.panelControl_SDLaplacianSmooth.Name = "panelControl_SDLaplacianSmooth";
            // 
            // spinEdit_SDLaplacianSmooth_Delta
            // 
            resources.ApplyResources(this.spinEdit_SDLaplacianSmooth_Delta, "spinEdit_SDLaplacianSmooth_Delta");
            this.spinEdit_SDLaplacianSmooth_Delta.Name = "spinEdit_SDLaplacianSmooth_Delta";
            this.spinEdit_SDLaplacianSmooth_Delta.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_SDLaplacianSmooth_Delta.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_SDLaplacianSmooth_Delta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_SDLaplacianSmooth_Delta.Properties.MaxValue = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.spinEdit_SDLaplacianSmooth_Delta.Properties.MinValue = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            // 
            // spinEdit_SDLaplacianSmooth_Iterations
            // 
            resources.ApplyResources(this.spinEdit_SDLaplacianSmooth_Iterations, "spinEdit_SDLaplacianSmooth_Iterations");
            this.spinEdit_SDLaplacianSmooth_Iterations.Name = "spinEdit_SDLaplacianSmooth_Iterations";
            this.spinEdit_SDLaplacianSmooth_Iterations.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_SDLaplacianSmooth_Iterations.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_SDLaplacianSmooth_Iterations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_SDLaplacianSmooth_Iterations.Properties.IsFloatValue = false;
            this.spinEdit_SDLaplacianSmooth_Iterations.Properties.Mask.EditMask = resources.GetString("spinEdit_SDLaplacianSmooth_Iterations.Properties.Mask.EditMask");
            this.spinEdit_SDLaplacianSmooth_Iterations.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // panelControl_TwoStepSmooth
            // 
            resources.ApplyResources(this.panelControl_TwoStepSmooth, "panelControl_TwoStepSmooth");
            this.panelControl_TwoStepSmooth.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_TwoStepSmooth.Controls.Add(this.spinEdit_TwoStepSmooth_Iterations);
            this.panelControl_TwoStepSmooth.Controls.Add(this.labelControl12);
            this.panelControl_TwoStepSmooth.Controls.Add(this.checkEdit_TwoStepSmooth_SmoothBoundary);
            this.panelControl_TwoStepSmooth.Controls.Add(this.spinEdit_TwoStepSmooth_NormalThr);
            this.panelControl_TwoStepSmooth.Controls.Add(this.labelControl14);
            this.panelControl_TwoStepSmooth.Controls.Add(this.spinEdit_TwoStepSmooth_StepFitNum);
            this.panelControl_TwoStepSmooth.Controls.Add(this.spinEdit_TwoStepSmooth_StepNormalNum);
            this.panelControl_TwoStepSmooth.Controls.Add(this.labelControl16);
            this.panelControl_TwoStepSmooth.Controls.Add(this.labelControl15);
            this.panelControl_TwoStepSmooth.Name = "panelControl_TwoStepSmooth";
            // 
            // spinEdit_TwoStepSmooth_Iterations
            // 
            resources.ApplyResources(this.spinEdit_TwoStepSmooth_Iterations, "spinEdit_TwoStepSmooth_Iterations");
            this.spinEdit_TwoStepSmooth_Iterations.Name = "spinEdit_TwoStepSmooth_Iterations";
            this.spinEdit_TwoStepSmooth_Iterations.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_TwoStepSmooth_Iterations.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_TwoStepSmooth_Iterations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_TwoStepSmooth_Iterations.Properties.IsFloatValue = false;
            this.spinEdit_TwoStepSmooth_Iterations.Properties.Mask.EditMask = resources.GetString("spinEdit_TwoStepSmooth_Iterations.Properties.Mask.EditMask");
            this.spinEdit_TwoStepSmooth_Iterations.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // checkEdit_TwoStepSmooth_SmoothBoundary
            // 
            resources.ApplyResources(this.checkEdit_TwoStepSmooth_SmoothBoundary, "checkEdit_TwoStepSmooth_SmoothBoundary");
            this.checkEdit_TwoStepSmooth_SmoothBoundary.Name = "checkEdit_TwoStepSmooth_SmoothBoundary";
            this.checkEdit_TwoStepSmooth_SmoothBoundary.Properties.AutoWidth = true;
            this.checkEdit_TwoStepSmooth_SmoothBoundary.Properties.Caption = resources.GetString("checkEdit_TwoStepSmooth_SmoothBoundary.Properties.Caption");
            // 
            // spinEdit_TwoStepSmooth_NormalThr
            // 
            resources.ApplyResources(this.spinEdit_TwoStepSmooth_NormalThr, "spinEdit_TwoStepSmooth_NormalThr");
            this.spinEdit_TwoStepSmooth_NormalThr.Name = "spinEdit_TwoStepSmooth_NormalThr";
            this.spinEdit_TwoStepSmooth_NormalThr.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_TwoStepSmooth_NormalThr.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_TwoStepSmooth_NormalThr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_TwoStepSmooth_NormalThr.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit_TwoStepSmooth_NormalThr.Properties.MaxValue = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // spinEdit_TwoStepSmooth_StepFitNum
            // 
            resources.ApplyResources(this.spinEdit_TwoStepSmooth_StepFitNum, "spinEdit_TwoStepSmooth_StepFitNum");
            this.spinEdit_TwoStepSmooth_StepFitNum.Name = "spinEdit_TwoStepSmooth_StepFitNum";
            this.spinEdit_TwoStepSmooth_StepFitNum.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_TwoStepSmooth_StepFitNum.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_TwoStepSmooth_StepFitNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_TwoStepSmooth_StepFitNum.Properties.IsFloatValue = false;
            this.spinEdit_TwoStepSmooth_StepFitNum.Properties.Mask.EditMask = resources.GetString("spinEdit_TwoStepSmooth_StepFitNum.Properties.Mask.EditMask");
            this.spinEdit_TwoStepSmooth_StepFitNum.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // spinEdit_TwoStepSmooth_StepNormalNum
            // 
            resources.ApplyResources(this.spinEdit_TwoStepSmooth_StepNormalNum, "spinEdit_TwoStepSmooth_StepNormalNum");
            this.spinEdit_TwoStepSmooth_StepNormalNum.Name = "spinEdit_TwoStepSmooth_StepNormalNum";
            this.spinEdit_TwoStepSmooth_StepNormalNum.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_TwoStepSmooth_StepNormalNum.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_TwoStepSmooth_StepNormalNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_TwoStepSmooth_StepNormalNum.Properties.IsFloatValue = false;
            this.spinEdit_TwoStepSmooth_StepNormalNum.Properties.Mask.EditMask = resources.GetString("spinEdit_TwoStepSmooth_StepNormalNum.Properties.Mask.EditMask");
            this.spinEdit_TwoStepSmooth_StepNormalNum.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // panelControl_TaubinSmooth
            // 
            resources.ApplyResources(this.panelControl_TaubinSmooth, "panelControl_TaubinSmooth");
            this.panelControl_TaubinSmooth.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_TaubinSmooth.Controls.Add(this.spinEdit_TaubinSmooth_Iterations);
            this.panelControl_TaubinSmooth.Controls.Add(this.labelControl13);
            this.panelControl_TaubinSmooth.Controls.Add(this.checkEdit_TaubinSmooth_SmoothBoundary);
            this.panelControl_TaubinSmooth.Controls.Add(this.spinEdit_TaubinSmooth_Lambda);
            this.panelControl_TaubinSmooth.Controls.Add(this.labelControl5);
            this.panelControl_TaubinSmooth.Controls.Add(this.spinEdit_TaubinSmooth_Mu);
            this.panelControl_TaubinSmooth.Controls.Add(this.labelControl6);
            this.panelControl_TaubinSmooth.Name = "panelControl_TaubinSmooth";
            // 
            // spinEdit_TaubinSmooth_Iterations
            // 
            resources.ApplyResources(this.spinEdit_TaubinSmooth_Iterations, "spinEdit_TaubinSmooth_Iterations");
            this.spinEdit_TaubinSmooth_Iterations.Name = "spinEdit_TaubinSmooth_Iterations";
            this.spinEdit_TaubinSmooth_Iterations.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_TaubinSmooth_Iterations.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_TaubinSmooth_Iterations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_TaubinSmooth_Iterations.Properties.IsFloatValue = false;
            this.spinEdit_TaubinSmooth_Iterations.Properties.Mask.EditMask = resources.GetString("spinEdit_TaubinSmooth_Iterations.Properties.Mask.EditMask");
            this.spinEdit_TaubinSmooth_Iterations.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // checkEdit_TaubinSmooth_SmoothBoundary
            // 
            resources.ApplyResources(this.checkEdit_TaubinSmooth_SmoothBoundary, "checkEdit_TaubinSmooth_SmoothBoundary");
            this.checkEdit_TaubinSmooth_SmoothBoundary.Name = "checkEdit_TaubinSmooth_SmoothBoundary";
            this.checkEdit_TaubinSmooth_SmoothBoundary.Properties.AutoWidth = true;
            this.checkEdit_TaubinSmooth_SmoothBoundary.Properties.Caption = resources.GetString("checkEdit_TaubinSmooth_SmoothBoundary.Properties.Caption");
            // 
            // spinEdit_TaubinSmooth_Lambda
            // 
            resources.ApplyResources(this.spinEdit_TaubinSmooth_Lambda, "spinEdit_TaubinSmooth_Lambda");
            this.spinEdit_TaubinSmooth_Lambda.Name = "spinEdit_TaubinSmooth_Lambda";
            this.spinEdit_TaubinSmooth_Lambda.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_TaubinSmooth_Lambda.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_TaubinSmooth_Lambda.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_TaubinSmooth_Lambda.Properties.MaxValue = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.spinEdit_TaubinSmooth_Lambda.Properties.MinValue = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // spinEdit_TaubinSmooth_Mu
            // 
            resources.ApplyResources(this.spinEdit_TaubinSmooth_Mu, "spinEdit_TaubinSmooth_Mu");
            this.spinEdit_TaubinSmooth_Mu.Name = "spinEdit_TaubinSmooth_Mu";
            this.spinEdit_TaubinSmooth_Mu.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_TaubinSmooth_Mu.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_TaubinSmooth_Mu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_TaubinSmooth_Mu.Properties.MaxValue = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.spinEdit_TaubinSmooth_Mu.Properties.MinValue = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // panelControl_LaplacianKeepSmooth
            // 
            resources.ApplyResources(this.panelControl_LaplacianKeepSmooth, "panelControl_LaplacianKeepSmooth");
            this.panelControl_LaplacianKeepSmooth.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_LaplacianKeepSmooth.Controls.Add(this.spinEdit_LaplacianKeepSmooth_Dthreshold);
            this.panelControl_LaplacianKeepSmooth.Controls.Add(this.spinEdit_LaplacianKeepSmooth_Iterations);
            this.panelControl_LaplacianKeepSmooth.Controls.Add(this.labelControl9);
            this.panelControl_LaplacianKeepSmooth.Controls.Add(this.labelControl8);
            this.panelControl_LaplacianKeepSmooth.Controls.Add(this.checkEdit_LaplacianKeepSmooth_SmoothBoundary);
            this.panelControl_LaplacianKeepSmooth.Name = "panelControl_LaplacianKeepSmooth";
            // 
            // spinEdit_LaplacianKeepSmooth_Dthreshold
            // 
            resources.ApplyResources(this.spinEdit_LaplacianKeepSmooth_Dthreshold, "spinEdit_LaplacianKeepSmooth_Dthreshold");
            this.spinEdit_LaplacianKeepSmooth_Dthreshold.Name = "spinEdit_LaplacianKeepSmooth_Dthreshold";
            this.spinEdit_LaplacianKeepSmooth_Dthreshold.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_LaplacianKeepSmooth_Dthreshold.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_LaplacianKeepSmooth_Dthreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_LaplacianKeepSmooth_Dthreshold.Properties.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEdit_LaplacianKeepSmooth_Dthreshold.Properties.MaxValue = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // spinEdit_LaplacianKeepSmooth_Iterations
            // 
            resources.ApplyResources(this.spinEdit_LaplacianKeepSmooth_Iterations, "spinEdit_LaplacianKeepSmooth_Iterations");
            this.spinEdit_LaplacianKeepSmooth_Iterations.Name = "spinEdit_LaplacianKeepSmooth_Iterations";
            this.spinEdit_LaplacianKeepSmooth_Iterations.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_LaplacianKeepSmooth_Iterations.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_LaplacianKeepSmooth_Iterations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_LaplacianKeepSmooth_Iterations.Properties.IsFloatValue = false;
            this.spinEdit_LaplacianKeepSmooth_Iterations.Properties.Mask.EditMask = resources.GetString("spinEdit_LaplacianKeepSmooth_Iterations.Properties.Mask.EditMask");
            this.spinEdit_LaplacianKeepSmooth_Iterations.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // checkEdit_LaplacianKeepSmooth_SmoothBoundary
            // 
            resources.ApplyResources(this.checkEdit_LaplacianKeepSmooth_SmoothBoundary, "checkEdit_LaplacianKeepSmooth_SmoothBoundary");
            this.checkEdit_LaplacianKeepSmooth_SmoothBoundary.Name = "checkEdit_LaplacianKeepSmooth_SmoothBoundary";
            this.checkEdit_LaplacianKeepSmooth_SmoothBoundary.Properties.AutoWidth = true;
            this.checkEdit_LaplacianKeepSmooth_SmoothBoundary.Properties.Caption = resources.GetString("checkEdit_LaplacianKeepSmooth_SmoothBoundary.Properties.Caption");
            // 
            // panelControl_DepthSmooth
            // 
            resources.ApplyResources(this.panelControl_DepthSmooth, "panelControl_DepthSmooth");
            this.panelControl_DepthSmooth.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_DepthSmooth.Controls.Add(this.spinEdit_DepthSmooth_Iterations);
            this.panelControl_DepthSmooth.Controls.Add(this.labelControl7);
            this.panelControl_DepthSmooth.Controls.Add(this.checkEdit_DepthSmooth_SmoothBoundary);
            this.panelControl_DepthSmooth.Name = "panelControl_DepthSmooth";
            // 
            // spinEdit_DepthSmooth_Iterations
            // 
            resources.ApplyResources(this.spinEdit_DepthSmooth_Iterations, "spinEdit_DepthSmooth_Iterations");
            this.spinEdit_DepthSmooth_Iterations.Name = "spinEdit_DepthSmooth_Iterations";
            this.spinEdit_DepthSmooth_Iterations.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_DepthSmooth_Iterations.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_DepthSmooth_Iterations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_DepthSmooth_Iterations.Properties.IsFloatValue = false;
            this.spinEdit_DepthSmooth_Iterations.Properties.Mask.EditMask = resources.GetString("spinEdit_DepthSmooth_Iterations.Properties.Mask.EditMask");
            this.spinEdit_DepthSmooth_Iterations.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // checkEdit_DepthSmooth_SmoothBoundary
            // 
            resources.ApplyResources(this.checkEdit_DepthSmooth_SmoothBoundary, "checkEdit_DepthSmooth_SmoothBoundary");
            this.checkEdit_DepthSmooth_SmoothBoundary.Name = "checkEdit_DepthSmooth_SmoothBoundary";
            this.checkEdit_DepthSmooth_SmoothBoundary.Properties.AutoWidth = true;
            this.checkEdit_DepthSmooth_SmoothBoundary.Properties.Caption = resources.GetString("checkEdit_DepthSmooth_SmoothBoundary.Properties.Caption");
            // 
            // comboBoxEdit_SmoothAlgorithm
            // 
            resources.ApplyResources(this.comboBoxEdit_SmoothAlgorithm, "comboBoxEdit_SmoothAlgorithm");
            this.comboBoxEdit_SmoothAlgorithm.Name = "comboBoxEdit_SmoothAlgorithm";
            this.comboBoxEdit_SmoothAlgorithm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_SmoothAlgorithm.Properties.Buttons"))))});
            this.comboBoxEdit_SmoothAlgorithm.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_SmoothAlgorithm.Properties.Items"),
            resources.GetString("comboBoxEdit_SmoothAlgorithm.Properties.Items1"),
            resources.GetString("comboBoxEdit_SmoothAlgorithm.Properties.Items2"),
            resources.GetString("comboBoxEdit_SmoothAlgorithm.Properties.Items3"),
            resources.GetString("comboBoxEdit_SmoothAlgorithm.Properties.Items4"),
            resources.GetString("comboBoxEdit_SmoothAlgorithm.Properties.Items5"),
            resources.GetString("comboBoxEdit_SmoothAlgorithm.Properties.Items6")});
            this.comboBoxEdit_SmoothAlgorithm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_SmoothAlgorithm.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_SmoothAlgorithm_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // groupControl_Output
            // 
            resources.ApplyResources(this.groupControl_Output, "groupControl_Output");
            this.groupControl_Output.Controls.Add(this.checkEdit_AddLayer);
            this.groupControl_Output.Controls.Add(this.buttonEdit_ResultCls);
            this.groupControl_Output.Controls.Add(this.labelControl3);
            this.groupControl_Output.Name = "groupControl_Output";
            // 
            // checkEdit_AddLayer
            // 
            resources.ApplyResources(this.checkEdit_AddLayer, "checkEdit_AddLayer");
            this.checkEdit_AddLayer.Name = "checkEdit_AddLayer";
            this.checkEdit_AddLayer.Properties.AutoWidth = true;
            this.checkEdit_AddLayer.Properties.Caption = resources.GetString("checkEdit_AddLayer.Properties.Caption");
            // 
            // buttonEdit_ResultCls
            // 
            resources.ApplyResources(this.buttonEdit_ResultCls, "buttonEdit_ResultCls");
            this.buttonEdit_ResultCls.Name = "buttonEdit_ResultCls";
            this.buttonEdit_ResultCls.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_ResultCls.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ResultCls_ButtonClick);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // SmoothForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl_Output);
            this.Controls.Add(this.groupControl_Parameters);
            this.Controls.Add(this.groupControl_Input);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SmoothForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Input)).EndInit();
            this.groupControl_Input.ResumeLayout(false);
            this.groupControl_Input.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layerSelectComboBox_SourceCls.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parameters)).EndInit();
            this.groupControl_Parameters.ResumeLayout(false);
            this.groupControl_Parameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_LaplacianSmooth)).EndInit();
            this.panelControl_LaplacianSmooth.ResumeLayout(false);
            this.panelControl_LaplacianSmooth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LaplacianSmooth_CotangentWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LaplacianSmooth_SmoothBoundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LaplacianSmooth_ReduceBoundarySmooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LaplacianSmooth_Iterations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_HCLaplacianSmooth)).EndInit();
            this.panelControl_HCLaplacianSmooth.ResumeLayout(false);
            this.panelControl_HCLaplacianSmooth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_HCLaplacianSmooth_SmoothBoundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_SDLaplacianSmooth)).EndInit();
            this.panelControl_SDLaplacianSmooth.ResumeLayout(false);
            this.panelControl_SDLaplacianSmooth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SDLaplacianSmooth_Delta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_SDLaplacianSmooth_Iterations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TwoStepSmooth)).EndInit();
            this.panelControl_TwoStepSmooth.ResumeLayout(false);
            this.panelControl_TwoStepSmooth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TwoStepSmooth_Iterations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TwoStepSmooth_SmoothBoundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TwoStepSmooth_NormalThr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TwoStepSmooth_StepFitNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TwoStepSmooth_StepNormalNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TaubinSmooth)).EndInit();
            this.panelControl_TaubinSmooth.ResumeLayout(false);
            this.panelControl_TaubinSmooth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TaubinSmooth_Iterations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_TaubinSmooth_SmoothBoundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TaubinSmooth_Lambda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_TaubinSmooth_Mu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_LaplacianKeepSmooth)).EndInit();
            this.panelControl_LaplacianKeepSmooth.ResumeLayout(false);
            this.panelControl_LaplacianKeepSmooth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LaplacianKeepSmooth_Dthreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_LaplacianKeepSmooth_Iterations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_LaplacianKeepSmooth_SmoothBoundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_DepthSmooth)).EndInit();
            this.panelControl_DepthSmooth.ResumeLayout(false);
            this.panelControl_DepthSmooth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_DepthSmooth_Iterations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_DepthSmooth_SmoothBoundary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SmoothAlgorithm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Output)).EndInit();
            this.groupControl_Output.ResumeLayout(false);
            this.groupControl_Output.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AddLayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ResultCls.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
