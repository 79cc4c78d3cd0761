/*
 * Runs one of five mesh subdivision algorithms from the Subdivision filter, in one of two modes
 * fixed by the constructor used: a whole 3D feature class is written into a new class, or the
 * first picked object is rewritten in place. The algorithm combo's index means the same algorithm
 * in the enabling switch and in both branches of the OK handler, so the three switches must change
 * together. srcSFcls is shared by the layer handler and OK: a class taken from a scene layer stays
 * open and is reused, while one opened from a file path is closed again and reopened by OK.
 */
using System;
using System.Windows.Forms;

using RalteTec.Scene3D;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.G3DAnalysis.Filter;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using Resources = RalteTec.TDEEditor.Plugin.Properties.Resources;

namespace RalteTec.TDEEditor
{
    public partial class SubdivisionForm : DevExpress.XtraEditors.XtraForm
    {
        // 数据源
        private SFeatureCls srcSFcls;
        // SceneControl
        private SceneControl sceneControl;
        // Scene
        private Scene scene;
        // 拾取集
        private Select3DSet sel3DSet;
        // 是否拾取对象进行细分
        private bool isPickUp;

        /// <summary> 
        /// 构造函数
        /// </summary>
        public SubdivisionForm(SceneControl ctr)
        {
            // Must run first, since every later line uses controls created here.
            InitializeComponent();

            // False sends OK down the whole-class path, which reads the input and output groups.
            this.isPickUp = false;
            this.sceneControl = ctr;
            if (ctr != null)
            {
                // Only the first scene is used; with a null control the scene stays null, and OK
                // then skips adding a result layer.
                this.scene = ctr.GetScene(0);
            }
            this.layerSelectComboBox_SourceCls.Filter = Resources.String_3DSFCls + "|sfclss;sfclse";
            // The scene is assigned before SelectFirstItem so the selection is made against this
            // scene.
            this.layerSelectComboBox_SourceCls.Scene = this.scene;
            this.layerSelectComboBox_SourceCls.SelectFirstItem();

            // Moving from no selection to index 0 raises SelectedIndexChanged, so the parameter
            // controls start with the first algorithm's enabled state.
            this.comboBoxEdit_SubdivisionAlgorithm.SelectedIndex = 0;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SubdivisionForm(SceneControl ctr, Select3DSet sel3DSet)
        {
            InitializeComponent();

            // True sends OK down the pick path, which works on the select set and ignores the
            // input and output groups.
            this.isPickUp = true;
            this.sceneControl = ctr;
            if (ctr != null)
            {
                this.scene = ctr.GetScene(0);
            }
            this.sel3DSet = sel3DSet;
            this.groupControl_Input.Visible = false;
            this.groupControl_Output.Visible = false;

            // Moves the parameter group to the top-left margin and shrinks the form by both hidden
            // groups plus one 12-pixel gap; for example 500 high with groups of 80 and 90 gives
            // 500 - 80 - 90 - 12 = 318.
            System.Drawing.Size old = this.Size;
            this.groupControl_Parameters.Location = new System.Drawing.Point(12, 12);
            this.Size = new System.Drawing.Size(old.Width, old.Height - this.groupControl_Input.Height - this.groupControl_Output.Height - 12);

            this.comboBoxEdit_SubdivisionAlgorithm.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取拾取集的第一个对象
        /// </summary>
        /// <param name="selSet">拾取集</param>
        /// <param name="sfcls">SFeatureCls</param>
        /// <param name="layerIndex">图层索引</param>
        /// <param name="oid">ID</param>
        /// <param name="geometry">空间对象</param>
        /// <param name="rcd">属性</param>
        /// <param name="info">几何信息</param>
        /// <returns>查询结果为True，失败为False</returns>
        private bool GetGeometryFromSelectSet(Select3DSet selSet, out SFeatureCls sfcls, out int layerIndex, 
            out long oid, out IGeometry geometry, out Record rcd, out GeomInfo info)
        {
            // 是否成功
            bool ret = false;
            // 空间对象
            geometry = null;
            // 类
            sfcls = null;
            // 图层索引
            layerIndex = -1;
            // ID
            oid = 0;
            // 属性
            rcd = null;
            // 几何信息
            info = null;

            // Returns the first selected object that can be read; its render index and class are
            // kept for writing it back.
            var scene = this.sceneControl.GetScene(0);

            // 迭代拾取集
            if (selSet != null)
            {
                // Items are skipped unless they have a layer that is a ModelLayer, a non-empty ID
                // list and SFeatureCls data; the loop stops at the first successful read.
                var list = selSet.Get();
                if (list != null && list.Count > 0)
                {
                    int count = list.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        var item = list[i];
                        if (item != null && item.Layer != null && item.IDList != null && item.IDList.Count > 0)
                        {
                            var modelLayer = item.Layer as ModelLayer;
                            if (modelLayer != null)
                            {
                                // The render index identifies the layer to UpdateScene after an
                                // in-place update.
                                int layerRenderIndex = modelLayer.GetLayerRenderIndex();

                                var ecls = item.Layer.GetData() as SFeatureCls;
                                // Only the first ID of each item is tried; a failed read moves on
                                // to the next item.
                                var oid_ = item.IDList[0];
                                if (ecls != null && ecls.Get(oid_, out geometry, out rcd, out info))
                                {
                                    layerIndex = layerRenderIndex;
                                    sfcls = ecls;
                                    oid = oid_;
                                    ret = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // When nothing matched, sfcls stays null, layerIndex -1 and oid 0.
            return ret;
        }

        /// <summary>
        /// 图层选择发生变化
        /// </summary>
        private void layerSelectComboBox_SourceCls_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A scene layer supplies an already open class; otherwise the combo holds a file path
            // that is opened only long enough to propose a result name.
            var modelLayer = this.layerSelectComboBox_SourceCls.SelectedDocumentItem as ModelLayer;
            if (modelLayer != null)
            {
                // Kept open in the field so OK reuses it without opening or closing it.
                this.srcSFcls = modelLayer.GetData() as SFeatureCls;
                string fullClsName = this.srcSFcls.URL;
                if (!string.IsNullOrEmpty(fullClsName))
                {
                    var db = this.srcSFcls.GDataBase;
                    var clsName = this.srcSFcls.ClsName;
                    // 检查类是否已经存在
                    var ex = "_Subdiv";
                    // Finds a free polygon 3D class name: "_Subdiv" first, then "_Subdiv0",
                    // "_Subdiv1" and so on because index is post-incremented; if roof_Subdiv and
                    // roof_Subdiv0 exist, the suggestion ends in roof_Subdiv1.
                    int index = 0;
                    while (db.XClsIsExist(XClsType.POLYGON3D, (clsName + ex)) > 0)
                    {
                        ex = "_Subdiv" + (index++);
                    }
                    // The suffix goes after the full URL, so the proposed result sits beside the
                    // source.
                    this.buttonEdit_ResultCls.Text = this.srcSFcls.URL + ex;
                }
            }
            else
            {
                var url = this.layerSelectComboBox_SourceCls.SelectedItemUrl;
                if (!string.IsNullOrEmpty(url))
                {
                    // Opened here only to read its database and name.
                    this.srcSFcls = new SFeatureCls();
                    if (this.srcSFcls.Open(url))
                    {
                        var db = this.srcSFcls.GDataBase;
                        var clsName = this.srcSFcls.ClsName;
                        // 检查类是否已经存在
                        var ex = "_Subdiv";
                        int index = 0;
                        while (db.XClsIsExist(XClsType.POLYGON3D, (clsName + ex)) > 0)
                        {
                            ex = "_Subdiv" + (index++);
                        }
                        this.buttonEdit_ResultCls.Text = this.srcSFcls.URL + ex;

                        // Closed and cleared so OK knows it must open the source itself.
                        this.srcSFcls.Close();
                        this.srcSFcls = null;
                    }
                    else
                    {
                        this.srcSFcls = null;
                    }
                }
            }
        }

        /// <summary>
        /// 细分方法发生变化
        /// </summary>
        private void comboBoxEdit_SubdivisionAlgorithm_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Butterfly, MidPoint, Loop and S3Loop use iterations, threshold and boundary; only
            // Loop and S3Loop use the weight; the simple method uses none. Disabled controls keep
            // their values.
            int selIndex = this.comboBoxEdit_SubdivisionAlgorithm.SelectedIndex;
            switch (selIndex)
            {
                // 蝶形细分
                case 0:
                    this.spinEdit_Iterations.Enabled = true;
                    this.spinEdit_Threshold.Enabled = true;
                    this.comboBoxEdit_LoopWeight.Enabled = false;
                    this.checkEdit_SubdivisionBoundary.Enabled = true;
                    break;
                // 简单细分
                case 1:
                    this.spinEdit_Iterations.Enabled = false;
                    this.spinEdit_Threshold.Enabled = false;
                    this.comboBoxEdit_LoopWeight.Enabled = false;
                    this.checkEdit_SubdivisionBoundary.Enabled = false;
                    break;
                // Loop细分
                case 2:
                    this.spinEdit_Iterations.Enabled = true;
                    this.spinEdit_Threshold.Enabled = true;
                    this.comboBoxEdit_LoopWeight.Enabled = true;
                    this.checkEdit_SubdivisionBoundary.Enabled = true;
                    break;
                // MidPoint细分
                case 3:
                    this.spinEdit_Iterations.Enabled = true;
                    this.spinEdit_Threshold.Enabled = true;
                    this.comboBoxEdit_LoopWeight.Enabled = false;
                    this.checkEdit_SubdivisionBoundary.Enabled = true;
                    break;
                // S3Loop细分
                case 4:
                    this.spinEdit_Iterations.Enabled = true;
                    this.spinEdit_Threshold.Enabled = true;
                    this.comboBoxEdit_LoopWeight.Enabled = true;
                    this.checkEdit_SubdivisionBoundary.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// 设置结果图层
        /// </summary>
        private void buttonEdit_ResultCls_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (var dlg = new GDBSaveFileDialog())
            {
                // The chosen path replaces the text only when the dialog returns OK; the field can
                // also be typed into.
                dlg.Filter = Resources.String_SFCls + "|sfcls";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.buttonEdit_ResultCls.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Whole-class path: both URLs must be set, otherwise a message is shown and the dialog
            // stays open.
            if (!this.isPickUp)
            {
                var srcUrl = this.layerSelectComboBox_SourceCls.SelectedItemUrl;
                if (string.IsNullOrEmpty(srcUrl))
                {
                    XMessageBox.Information(Resources.String_SelectSourceLayer);
                    return;
                }
                var destUrl = this.buttonEdit_ResultCls.Text;
                if (string.IsNullOrEmpty(destUrl))
                {
                    XMessageBox.Information(Resources.String_SetResultPath);
                    return;
                }

                // Records whether this handler opened the source, so only then does it close it.
                bool srcOpend = false;
                // 检查是否已经打开
                if (this.srcSFcls == null)
                {
                    this.srcSFcls = new SFeatureCls();
                    if (this.srcSFcls.Open(srcUrl))
                    {
                        srcOpend = true;
                    }
                    else
                    {
                        this.srcSFcls = null;
                        return;
                    }
                }

                SFeatureCls destSFcls = null;
                DataBase destDB;
                // The result class is created from the source class with the source's geometry
                // type; destDB receives the database holding it.
                destSFcls = CommMethod.CreateVectCLS(destUrl, this.srcSFcls, out destDB, this.srcSFcls.GeomType) as SFeatureCls;

                if (destSFcls == null)
                {
                    XMessageBox.Information(Resources.String_FailedCreateAndInputPath, Resources.String_Prompt);
                    // Only a source opened here is closed; a layer's open class is left alone.
                    if (srcOpend)
                    {
                        this.srcSFcls.Close();
                        this.srcSFcls = null;
                    }
                    return;
                }

                int resultID = 0;
                // Values are read even from disabled controls, because the chosen method decides
                // which ones are passed.
                int iterations = Convert.ToInt32(this.spinEdit_Iterations.EditValue);
                float threshold = Convert.ToSingle(this.spinEdit_Threshold.EditValue);
                bool isBoundary = this.checkEdit_SubdivisionBoundary.Checked;
                // Weight is the selected position plus one: the first item gives 1, and no
                // selection (-1) gives 0.
                int loopWeight = this.comboBoxEdit_LoopWeight.SelectedIndex + 1;
                int selIndex = this.comboBoxEdit_SubdivisionAlgorithm.SelectedIndex;
                // Any index outside 0 to 4 leaves resultID at 0, so the failure branch runs.
                switch (selIndex)
                {
                    // 蝶形细分
                    case 0:
                        resultID = Subdivision.ButterflySubdivision(this.srcSFcls, destSFcls, threshold, iterations, isBoundary);
                        break;
                    // 简单细分
                    case 1:
                        resultID = Subdivision.CCSubdivision(this.srcSFcls, destSFcls);
                        break;
                    // Loop细分
                    case 2:
                        resultID = Subdivision.LoopSubdivision(this.srcSFcls, destSFcls, loopWeight, threshold, iterations, isBoundary);
                        break;
                    // MidPoint细分
                    case 3:
                        resultID = Subdivision.MidPointSubdivision(this.srcSFcls, destSFcls,threshold, iterations, isBoundary);
                        break;
                    // S3Loop细分
                    case 4:
                        resultID = Subdivision.S3LoopSubdivision(this.srcSFcls, destSFcls, loopWeight, threshold, iterations, isBoundary);
                        break;
                }

                if (srcOpend)
                {
                    this.srcSFcls.Close();
                }

                // A positive result counts as success; the result class and its database are
                // closed before being reopened as a layer.
                if (resultID > 0)
                {
                    destSFcls.Close();
                    destDB.Close();

                    if (this.checkEdit_AddLayer.Checked)
                    {
                        ModelLayer newLayer = new ModelLayer();
                        newLayer.URL = destUrl;
                        // The layer name is the text after the last '/': "a/b/roof_Subdiv" gives
                        // "roof_Subdiv", and with no '/' LastIndexOf returns -1 so the whole URL
                        // is kept.
                        newLayer.Name = destUrl.Substring(destUrl.LastIndexOf('/') + 1);
                        if (this.scene != null && newLayer.ConnectData())
                        {
                            this.scene.Append(newLayer);
                        }
                    }
                }
                else
                {
                    // The ID is read before closing so the failed result class can be removed from
                    // its database afterwards.
                    var clsID = destSFcls.ClsID;
                    if (destDB != null)
                    {
                        destSFcls.Close();

                        SFeatureCls.Remove(destDB, clsID);
                        destDB.Close();
                    }
                    XMessageBox.Information(Resources.String_SubdivisionFailed);
                }
            }
            else if (this.sel3DSet != null)
            {
                // Pick path: the first readable picked object is subdivided and written back under
                // its own ID.
                SFeatureCls sfcls;
                int layerIndex;
                long oid;
                IGeometry geometry;
                Record rcd;
                GeomInfo geomInfo;
                // The return value is not checked; when nothing is found geometry is null, the
                // cast below gives null and nothing is changed.
                this.GetGeometryFromSelectSet(this.sel3DSet, out sfcls, out layerIndex, out oid, out geometry, out rcd, out geomInfo);

                // Only 3D geometry is subdivided; other geometry is skipped without a message.
                IGeometry3D geom = geometry as IGeometry3D;
                if (geom != null)
                {
                    IGeometry3D resultGeom = null;

                    int resultID = 0;
                    int iterations = Convert.ToInt32(this.spinEdit_Iterations.EditValue);
                    float threshold = Convert.ToSingle(this.spinEdit_Threshold.EditValue);
                    bool isBoundary = this.checkEdit_SubdivisionBoundary.Checked;
                    int loopWeight = this.comboBoxEdit_LoopWeight.SelectedIndex + 1;
                    int selIndex = this.comboBoxEdit_SubdivisionAlgorithm.SelectedIndex;
                    switch (selIndex)
                    {
                        // 蝶形细分
                        case 0:
                            // Each method puts the new geometry into resultGeom through the ref
                            // argument.
                            resultID = Subdivision.ButterflySubdivision(geom, ref resultGeom, threshold, iterations, isBoundary);
                            break;
                        // 简单细分
                        case 1:
                            resultID = Subdivision.CCSubdivision(geom, ref resultGeom);
                            break;
                        // Loop细分
                        case 2:
                            resultID = Subdivision.LoopSubdivision(geom, ref resultGeom, loopWeight, threshold, iterations, isBoundary);
                            break;
                        // MidPoint细分
                        case 3:
                            resultID = Subdivision.MidPointSubdivision(geom, ref resultGeom, threshold, iterations, isBoundary);
                            break;
                        // S3Loop细分
                        case 4:
                            resultID = Subdivision.S3LoopSubdivision(geom, ref resultGeom, loopWeight, threshold, iterations, isBoundary);
                            break;
                    }

                    // Short-circuit means Update runs only after a successful subdivision; it
                    // keeps the original record and geometry info.
                    if (resultID > 0 && sfcls.Update(oid, resultGeom, rcd, geomInfo))
                    {
                        // The class extent is recomputed after the geometry changes, and only this
                        // object in its render layer is refreshed.
                        sfcls.CalRange();
                        sceneControl.UpdateScene(scene, layerIndex, (uint)oid, ModelOperType.update);
                    }
                    else
                    {
                        XMessageBox.Information(Resources.String_SubdivisionFailed);
                    }
                }
            }
            // Every path that reaches this line closes the dialog with OK, including failed
            // subdivisions; only the early returns above leave it open.
            this.DialogResult = DialogResult.OK;
        }
    }
}
