/*
 * A modal dialog that builds a 3D model feature class from a vector line or region layer in the
 * first scene of a SceneControl. The constructor records the model type and geometry type, shows
 * the parameter panel for that type and calls InitFormInfo. InitFormInfo fills the terrain and
 * source combos and sets default parameters. Choosing a source layer sets srcSFcls and proposes a
 * free destination name, and the sub-dialogs replace surInfo, paramInfo or pipeSection when the
 * user confirms them. The OK handler validates input, creates the destination class and calls the
 * GeoModelCommon routine that matches the type; on failure it removes the class, and on success it
 * can add the result as a ModelLayer.
 */
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.G3DAnalysis.GeoModeling;
using RalteTec.PlugUtility;
using RalteTec.Scene3D;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.Desktop.UI.Controls;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;

namespace RalteTec.TDEEditor
{
    public class Create3DModelForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Chosen once in the constructor; it decides which panel is shown, which layer kind fills
        /// the source combo and which GeoModelCommon routine the OK handler calls.
        /// </summary>
        private Create3DModelType type;

        private SceneControl sceneCtrl;
        private Scene scene;
        /// <summary>
        /// Kept parallel to the source combo: item i of the combo is layer i of this list, so the
        /// handlers index it with SelectedIndex directly.
        /// </summary>
        private List<G3DLayer> src3DLayerLst;
        /// <summary>
        /// Offset by one from the terrain combo, whose item 0 is the "none" entry added in
        /// InitFormInfo.
        /// </summary>
        private List<G3DLayer> terrain3DLayerLst;

        private SFeatureCls srcSFcls;
        private SFeatureCls dstSFcls;
        /// <summary>
        /// Stored as the index into comboBoxEdit_TransMode; the default 2 selects the third of its
        /// three items, and the OK handler reads it back from the combo.
        /// </summary>
        private short attCopyMode = 2;

        /// <summary>
        /// Raster data of the chosen terrain layer, or null when no terrain is chosen; passed to
        /// every GeoModelCommon call.
        /// </summary>
        private RasterDataSet dataSet;
        private String desUrl;

        private SurfaceInfo surInfo;
        /// <summary>
        /// Default height expression shown for the closed-surface model; the OK handler overwrites
        /// it with the edit box text.
        /// </summary>
        private string strHeight = "20";
        private float fHeight = 50;
        private float fWidth = 20;
        private bool isUseSrcCol;
        private bool isGlobeMode;
        private float fHeightOffSet;
        /// <summary>
        /// GeomEntity makes the OK handler build a separate EntityInfo from surInfo; any other
        /// value passes surInfo itself as the geometry info.
        /// </summary>
        private GeomType geomType = GeomType.GeomSurface;

        private PipeSection pipeSection;
        private PipeModelInfo paramInfo;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AddLayer;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_desLayer;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_SrcLayer;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IsUseSrcCol;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TransMode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit_HeightOffSet;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl_Height;
        private DevExpress.XtraEditors.TextEdit textEdit_Height;
        private DevExpress.XtraEditors.LabelControl labelControl_StrHeight;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SurSymInfo;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_StrHeight;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Terrain;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.PanelControl panelCtrl_PipeSursByLine;
        private DevExpress.XtraEditors.SimpleButton simpleButton_SecSet;
        private DevExpress.XtraEditors.SimpleButton simpleButton_PipeModeInfo;
        private DevExpress.XtraEditors.PanelControl panelCtrl_VerticalSursByLine;
        private DevExpress.XtraEditors.PanelControl panelCtrl_HorizontalSursByLine;
        private DevExpress.XtraEditors.TextEdit textEdit_Width;
        private DevExpress.XtraEditors.LabelControl labelControl_Width;
        private DevExpress.XtraEditors.PanelControl panelCtrl_ClosedSursByReg;
        private DevExpress.XtraEditors.CheckEdit checkEdit_IsGlobe;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;

        /// <summary>
        /// InitializeComponent must run first because every control used below is created there;
        /// InitFormInfo runs last because it needs scene and the panels set up here.
        /// </summary>
        public Create3DModelForm(IApplication application, SceneControl sceneControl, Create3DModelType modelType, GeomType gType)
        {
            InitializeComponent();
            sceneCtrl = sceneControl;
            type = modelType;
            this.geomType = gType;

            // Appended after any images already loaded into imageCollection1 from resources.
            this.imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsLin_16);
            this.imageCollection1.AddImage(RalteTec.Desktop.Resources.Png_SfClsReg_16);
            this.imageComboBoxEdit_SrcLayer.Properties.SmallImages = imageCollection1;
            this.imageComboBoxEdit_SrcLayer.Properties.LargeImages = imageCollection1;

            if (sceneControl != null)
            {
                // Only the scene at index 0 is used; InitFormInfo and the OK handler read layers
                // from it.
                scene = sceneCtrl.GetScene(0);
            }

            // At most one of the four parameter panels is visible, and the vertical panel serves
            // both the line and region vertical types.
            this.panelCtrl_ClosedSursByReg.Visible = modelType == Create3DModelType.CreateClosedSursByReg;
            this.panelCtrl_HorizontalSursByLine.Visible = modelType == Create3DModelType.CreateHorizontalSursByLine;
            this.panelCtrl_PipeSursByLine.Visible = modelType == Create3DModelType.CreatePipeSursByLine;
            this.panelCtrl_VerticalSursByLine.Visible = modelType == Create3DModelType.CreateVerticalSursByLine || modelType == Create3DModelType.CreateVerticalSursByReg;
            // For these two types the form and the middle group are both made 30 pixels shorter.
            if (modelType == Create3DModelType.CreatePipeSursByLine || modelType == Create3DModelType.CreateHorizontalSursByReg)
            {
                Size gSiz = this.groupControl2.Size;
                Size fSiz = this.Size;
                this.Size = new Size(fSiz.Width, fSiz.Height - 30);
                this.groupControl2.Size = new Size(gSiz.Width, gSiz.Height - 30);
            }
            InitFormInfo();
        }

        /// <summary>
        /// 初始化界面信息
        /// </summary>
        private void InitFormInfo()
        {
            //是否采用源数据库中非几何属性和属性结构 参数初始化设置
            surInfo = new SurfaceInfo();
            // Default symbol parameters; simpleButton_SurSymInfo_Click can replace the whole
            // object.
            surInfo.PatID = 30000001;
            surInfo.FillColor = 0;
            surInfo.TransparentColor = 0;
            surInfo.TextureScale = 1;

            // Both defaults are pushed into the controls here, and the OK handler reads the
            // controls rather than these fields.
            this.comboBoxEdit_TransMode.SelectedIndex = attCopyMode;

            this.checkEdit_IsUseSrcCol.Checked = isUseSrcCol;

            //偏移量参数初始化设置
            this.textEdit_HeightOffSet.EditValue = fHeightOffSet;

            // The "none" item carries value 0 and image -1, so the terrain list lines up with
            // combo index minus one.
            this.terrain3DLayerLst = scene.GetEditLayer(EditLayerType.SceneTerrain, SelectLayerControl.SetByEntity);
            this.imageComboBoxEdit_Terrain.Properties.Items.Add(new ImageComboBoxItem(RalteTec.TDEEditor.Plugin.Properties.Resources.String_None, 0, -1));
            for (int i = 0; i < this.terrain3DLayerLst.Count; i++)
            {
                this.imageComboBoxEdit_Terrain.Properties.Items.Add(new ImageComboBoxItem(this.terrain3DLayerLst[i].Name, this.terrain3DLayerLst[i], 1));
            }
            // This is always true because the "none" item was just added, so the terrain combo
            // starts on "none".
            if (this.imageComboBoxEdit_Terrain.Properties.Items.Count > 0)
            {
                this.imageComboBoxEdit_Terrain.SelectedIndex = 0;
            }
            // Hidden only for the pipe type.
            this.checkEdit_IsGlobe.Visible = (type != Create3DModelType.CreatePipeSursByLine);

            this.imageComboBoxEdit_SrcLayer.Properties.Items.Clear();
            // Line types read SceneVectorLine layers with image 0, and region types read
            // SceneVectorReg layers with image 1. Each case rebuilds src3DLayerLst, which keeps it
            // parallel to the combo.
            switch (type)
            {
                case Create3DModelType.CreatePipeSursByLine:
                    src3DLayerLst = scene.GetEditLayer(EditLayerType.SceneVectorLine, SelectLayerControl.SetByEntity);

                    for (int i = 0; i < src3DLayerLst.Count; i++)
                    {
                        this.imageComboBoxEdit_SrcLayer.Properties.Items.Add(new ImageComboBoxItem(src3DLayerLst[i].Name, src3DLayerLst[i], 0));
                    }
                    // Pipe defaults are bending corners, single creation and hidden edges; the two
                    // pipe buttons edit these objects.
                    paramInfo = new PipeModelInfo();
                    paramInfo.CBType = CornerBuildMode.Bending;
                    paramInfo.IsDoubleCreate = false;
                    paramInfo.IsShowEdges = false;
                    pipeSection = new PipePolySec(6, 20, 5);
                    break;
                case Create3DModelType.CreateClosedSursByReg:
                    src3DLayerLst = scene.GetEditLayer(EditLayerType.SceneVectorReg, SelectLayerControl.SetByEntity);
                    for (int i = 0; i < src3DLayerLst.Count; i++)
                    {
                        this.imageComboBoxEdit_SrcLayer.Properties.Items.Add(new ImageComboBoxItem(src3DLayerLst[i].Name, src3DLayerLst[i], 1));
                    }
                    this.buttonEdit_StrHeight.Text = strHeight;
                    break;
                case Create3DModelType.CreateVerticalSursByLine:
                    src3DLayerLst = scene.GetEditLayer(EditLayerType.SceneVectorLine, SelectLayerControl.SetByEntity);
                    for (int i = 0; i < src3DLayerLst.Count; i++)
                    {
                        this.imageComboBoxEdit_SrcLayer.Properties.Items.Add(new ImageComboBoxItem(src3DLayerLst[i].Name, src3DLayerLst[i], 0));
                    }
                    this.textEdit_Height.EditValue = fHeight;
                    break;
                case Create3DModelType.CreateVerticalSursByReg:
                    src3DLayerLst = scene.GetEditLayer(EditLayerType.SceneVectorReg, SelectLayerControl.SetByEntity);
                    for (int i = 0; i < src3DLayerLst.Count; i++)
                    {
                        this.imageComboBoxEdit_SrcLayer.Properties.Items.Add(new ImageComboBoxItem(src3DLayerLst[i].Name, src3DLayerLst[i], 1));
                    }
                    this.textEdit_Height.EditValue = fHeight;
                    break;
                case Create3DModelType.CreateHorizontalSursByReg:
                    src3DLayerLst = scene.GetEditLayer(EditLayerType.SceneVectorReg, SelectLayerControl.SetByEntity);
                    for (int i = 0; i < src3DLayerLst.Count; i++)
                    {
                        this.imageComboBoxEdit_SrcLayer.Properties.Items.Add(new ImageComboBoxItem(src3DLayerLst[i].Name, src3DLayerLst[i], 1));
                    }
                    break;
                case Create3DModelType.CreateHorizontalSursByLine:
                    src3DLayerLst = scene.GetEditLayer(EditLayerType.SceneVectorLine, SelectLayerControl.SetByEntity);
                    for (int i = 0; i < src3DLayerLst.Count; i++)
                    {
                        this.imageComboBoxEdit_SrcLayer.Properties.Items.Add(new ImageComboBoxItem(src3DLayerLst[i].Name, src3DLayerLst[i], 0));
                    }
                    this.textEdit_Width.EditValue = fWidth;
                    break;
            }

            // Selecting index 0 raises SelectedIndexChanged, so srcSFcls and the proposed
            // destination URL are set before the user touches anything.
            if (this.imageComboBoxEdit_SrcLayer.Properties.Items.Count > 0)
            {
                this.imageComboBoxEdit_SrcLayer.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs on every change of source layer, including the initial selection from InitFormInfo,
        /// and sets srcSFcls, which the OK handler depends on.
        /// </summary>
        private void imageComboBoxEdit_SrcLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            G3DLayer layer = src3DLayerLst[this.imageComboBoxEdit_SrcLayer.SelectedIndex];
            if (layer != null)
            {
                srcSFcls = layer.GetData() as SFeatureCls;
                DataBase dataBase = srcSFcls.GDataBase;
                string clsName = srcSFcls.ClsName;
                // The proposed name is found by probing the source database for free class names.
                // Example: if class "roads_result" exists, the loop tries "_result0", then
                // "_result1", and stops at the first free one, so desUrl becomes the source URL
                // plus that suffix.
                if (!String.IsNullOrEmpty(clsName))
                {
                    //检查同名类是否存在
                    int i = 0;
                    String strChangedName = "_result";
                    // A result greater than 0 counts as "exists", so the loop continues.
                    while (dataBase.XClsIsExist(XClsType.SFCls, clsName + strChangedName) > 0)
                    {
                        strChangedName = "_result" + (i++);
                    }
                    desUrl = srcSFcls.URL + strChangedName;
                    this.buttonEdit_desLayer.Text = desUrl;
                }
            }
        }

        /// <summary>
        /// 点击进入编辑二维矢量符号界面
        /// </summary>
        private void simpleButton_SurSymInfo_Click(object sender, EventArgs e)
        {
            // Guid.Empty is passed when nothing is selected or the layer is not a Vector3DLayer.
            Guid sysGuid = Guid.Empty;
            int index = this.imageComboBoxEdit_SrcLayer.SelectedIndex;
            if (index >= 0)
            {
                G3DLayer layer = src3DLayerLst[index];
                if (layer != null && layer is Vector3DLayer)
                {
                    sysGuid = (layer as Vector3DLayer).SysLibraryGuid;
                }
            }
            using (EditSymbol3DInfoForm editForm = new EditSymbol3DInfoForm(sysGuid, surInfo))
            {
                // surInfo is replaced only when the editor returns OK; cancelling keeps the
                // previous symbol info.
                if (DialogResult.OK == editForm.ShowDialog())//OK
                {
                    surInfo = editForm.SurInfo;
                }
            }
        }

        /// <summary>
        /// 三维管体参数界面
        /// </summary>
        private void simpleButton_PipeModeInfo_Click(object sender, EventArgs e)
        {
            // paramInfo is replaced only on OK; it is the object passed to the pipe routine.
            using (PipeModelInfoForm form = new PipeModelInfoForm(paramInfo))
            {
                if (DialogResult.OK == form.ShowDialog())//OK
                {
                    paramInfo = form.PipeInfo;
                }
            }
        }

        /// <summary>
        /// 三维管体截面设置界面
        /// </summary>
        private void simpleButton_SecSet_Click(object sender, EventArgs e)
        {
            // pipeSection is replaced only on OK; it starts as the polygon section built in
            // InitFormInfo.
            using (PipeSectionSetForm form = new PipeSectionSetForm(pipeSection))
            {
                if (DialogResult.OK == form.ShowDialog())//OK
                {
                    pipeSection = form.PipeSec;
                }
            }
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        private void buttonEdit_desLayer_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (GDBSaveFileDialog dialog = new GDBSaveFileDialog())
            {
                // The dialog result is written to both the box and desUrl, but the OK handler
                // re-reads the box text in any case.
                dialog.Filter = RalteTec.TDEEditor.Plugin.Properties.Resources.String_SFCls+"|sfcls";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.buttonEdit_desLayer.Text = dialog.FileName;
                    desUrl = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// 字段表达式
        /// </summary>
        private void buttonEdit_StrHeight_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // srcSFcls is also refreshed here, so the expression editor lists the fields of the
            // layer that is currently selected.
            int index = this.imageComboBoxEdit_SrcLayer.SelectedIndex;
            if (index >= 0)
            {
                G3DLayer layer = src3DLayerLst[index];
                srcSFcls = layer.GetData() as SFeatureCls;
                if (srcSFcls != null)
                {
                    Fields flds = srcSFcls.Fields;
                    // The current text is passed in so the user edits the existing expression; it
                    // is replaced only on OK.
                    using (ReSetExpressForm dialog = new ReSetExpressForm(flds, buttonEdit_StrHeight.Text))
                    {
                        if (DialogResult.OK == dialog.ShowDialog())
                        {
                            this.buttonEdit_StrHeight.Text = dialog.FldExpression;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 厚度和宽度改变
        /// </summary>
        private void textEdit_HeightOffSet_EditValueChanging(Object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                try
                {
                    //判断是否可以强制转换类型 
                    double dWidth = Convert.ToDouble(e.NewValue.ToString());
                    if (dWidth < 0)
                    {
                        e.Cancel = true;
                    }
                }
                catch
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 点击确定按钮
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Each early return leaves the dialog open so the user can correct the input.
            int index = this.imageComboBoxEdit_SrcLayer.SelectedIndex;
            if (index < 0)
            {
                XMessageBox.Information(RalteTec.TDEEditor.Plugin.Properties.Resources.String_SelectSourceLayer);
                return;

            }
            // The box text is read again here, so a path typed by hand overrides the one proposed
            // on layer selection or chosen in the file dialog.
            this.desUrl = this.buttonEdit_desLayer.Text;
            if (String.IsNullOrEmpty(desUrl))
            {
                XMessageBox.Information(RalteTec.TDEEditor.Plugin.Properties.Resources.String_SetResultPath);
                return;
            }

            // 检测坐标系统的问题 —— 检测是否可以建立球面数据
            if (checkEdit_IsGlobe.Checked)
            {
                // The coordinate system checked is the scene's projection transform when one is
                // set, otherwise the layer's own SRS. Only a non-null, non-geographic system
                // blocks globe mode, so a null one passes.
                SRefData sRef = null;
                int Lindex = this.imageComboBoxEdit_SrcLayer.SelectedIndex;
                if (Lindex >= 0)
                {
                    G3DLayer layer = src3DLayerLst[Lindex];
                    if (layer != null && (layer.Parent is Scene))
                    {
                        // This local shadows the scene field.
                        Scene scene = layer.Parent as Scene;
                        if (scene.IsProjTrans)                                                            //如果三维窗口设置了投影转换
                        {
                            sRef = scene.GetProjTrans();
                        }
                        else                                                                              //否则为源图层的空间坐标系
                        {
                            sRef = layer.GetSRS();
                        }

                        if (sRef != null && sRef.Type != SRefType.SRT_Geographic)
                        {
                            XMessageBox.Information(RalteTec.TDEEditor.Plugin.Properties.Resources.String_CannotGenerateGlobeData);
                            return;
                        }
                    }
                }
            }


            // When no source class is set, nothing is created and the dialog still closes with OK
            // below.
            if (srcSFcls != null)
            {
                DataBase dstDB;
                // The class is created at desUrl, modelled on the source class and using geomType;
                // dstDB receives the database that owns it, so it can be closed or cleaned up
                // later.
                dstSFcls = CommMethod.CreateVectCLS(desUrl, srcSFcls, out dstDB, geomType) as SFeatureCls;
                GeomInfo geomInfo = null;
                // For entity geometry the four symbol values are copied into a new EntityInfo;
                // otherwise surInfo itself is used.
                if (geomType == GeomType.GeomEntity)
                {
                    geomInfo = new EntityInfo();
                    geomInfo.PatID = surInfo.PatID;
                    geomInfo.FillColor = surInfo.FillColor;
                    geomInfo.TransparentColor = surInfo.TransparentColor;
                    geomInfo.TextureScale = surInfo.TextureScale;
                }
                else
                {
                    geomInfo = surInfo;
                }
              
                //创建建模数据类，属性数据表和关联层
                if (dstSFcls == null)
                {
                    XMessageBox.Information(RalteTec.TDEEditor.Plugin.Properties.Resources.String_FailedCreateAndInputPath, RalteTec.TDEEditor.Plugin.Properties.Resources.String_Prompt);
                    return;
                }
                dstSFcls.Fields = null;

                // Settings are read from the controls at this point, so changes made after the
                // form opened are used.
                attCopyMode = (short)this.comboBoxEdit_TransMode.SelectedIndex;
                isUseSrcCol = checkEdit_IsUseSrcCol.Checked;
                isGlobeMode = checkEdit_IsGlobe.Checked;

                // An empty or unreadable offset box counts as no offset (0).
                float.TryParse(this.textEdit_HeightOffSet.Text, out fHeightOffSet);

                // The scale stays 1 unless a terrain layer supplies its own elevation scale.
                double sc = 1;
                // Index 0 is "none", so terrain combo index 2 maps to terrain3DLayerLst[1].
                if (terrain3DLayerLst.Count > 0 && imageComboBoxEdit_Terrain.SelectedIndex > 0)
                {
                    int index2 = imageComboBoxEdit_Terrain.SelectedIndex - 1;
                    TerrainLayer terrain = terrain3DLayerLst[index2] as TerrainLayer;
                    // If the layer is not a TerrainLayer or has no raster data, the cast yields
                    // null.
                    dataSet = terrain.GetData() as RasterDataSet;
                    terrain.GetElevationScale(ref sc);
                }
                else
                {
                    dataSet = null;
                }

                // A type with no matching case leaves -1, which takes the failure branch.
                int nRet = -1;
                switch (type)
                {
                    case Create3DModelType.CreatePipeSursByLine:
                        {
                            nRet = GeoModelCommon.CreatePipeSursByLine(srcSFcls, dstSFcls, pipeSection, geomInfo,
                      isUseSrcCol, isGlobeMode, attCopyMode, paramInfo,fHeightOffSet,dataSet,sc);
                        }
                        break;
                    case Create3DModelType.CreateClosedSursByReg:
                        {
                            // The text is passed as an expression over source fields, not as a
                            // number.
                            strHeight = this.buttonEdit_StrHeight.Text;
                            nRet = GeoModelCommon.CreateClosedSursByReg(srcSFcls, dstSFcls,strHeight,
                                geomInfo, isUseSrcCol, isGlobeMode, attCopyMode, fHeightOffSet, dataSet, sc);
                        }
                        break;
                    case Create3DModelType.CreateVerticalSursByLine:
                        {
                            // On a parse failure float.TryParse sets fHeight to 0, and that value
                            // is passed on.
                            float.TryParse(this.textEdit_Height.Text, out fHeight);
                            nRet = GeoModelCommon.CreateVerticalSursByLine(srcSFcls, dstSFcls, surInfo, fHeight, isUseSrcCol, isGlobeMode, attCopyMode,fHeightOffSet,dataSet,sc);
                        }
                        break;
                    case Create3DModelType.CreateVerticalSursByReg:
                        {
                            float.TryParse(this.textEdit_Height.Text, out fHeight);
                            nRet = GeoModelCommon.CreateVerticalSursByReg(srcSFcls, dstSFcls, surInfo,fHeight, isUseSrcCol, isGlobeMode, attCopyMode,fHeightOffSet, dataSet, sc);
                        }
                        break;
                    case Create3DModelType.CreateHorizontalSursByReg:
                        {
                            nRet = GeoModelCommon.CreateHorizontalSursByReg(srcSFcls,dstSFcls,surInfo, isUseSrcCol,isGlobeMode,attCopyMode, fHeightOffSet,dataSet,sc);

                        }
                        break;
                    case Create3DModelType.CreateHorizontalSursByLine:
                        {
                            // The same parse rule applies: unreadable width text becomes 0.
                            float.TryParse(this.textEdit_Width.Text, out fWidth);
                            nRet = GeoModelCommon.CreateHorizontalSursByLine(srcSFcls, dstSFcls, surInfo, fWidth, isUseSrcCol, isGlobeMode, attCopyMode, fHeightOffSet, dataSet, sc);
                        }
                        break;
                }

                // Only a positive return counts as success.
                if (nRet > 0)
                {
                    // The class and its database are closed before the ModelLayer connects to the
                    // same URL.
                    dstSFcls.Close();
                    dstDB.Close();
                    if (checkEdit_AddLayer.Checked)
                    {
                        ModelLayer dstModelLayer = new ModelLayer();
                        dstModelLayer.URL = desUrl;
                        // The layer name is the text after the last '/'. Example:
                        // "a/b/roads_result" gives "roads_result"; a URL with no '/' is used
                        // whole, because LastIndexOf returns -1.
                        dstModelLayer.Name = desUrl.Substring(desUrl.LastIndexOf('/') + 1);
                        if (dstModelLayer.ConnectData())
                        {
                            scene.Append(dstModelLayer);
                        }
                    }
                }
                else
                {
                    //删除矢量数据
                    int scID = dstSFcls.ClsID;
                    // The ID is read while the class is still open; the class is closed, removed
                    // from dstDB by that ID, and then the database is closed.
                    if (dstDB != null)
                    {
                        dstSFcls.Close();
                        SFeatureCls.Remove(dstDB, scID);
                        dstDB.Close();
                    }
                    XMessageBox.Information(RalteTec.TDEEditor.Plugin.Properties.Resources.String_CreateFailed);
                }
            }
            // This is reached after both success and the failure message, so the dialog closes
            // with OK in either case; only the early returns above keep it open.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Disposes the component container that owns imageCollection1, then the form itself.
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
        /// Builds the layout from the form's resources and wires the handlers: source selection,
        /// the destination and expression buttons, the symbol and pipe buttons, OK, and the
        /// non-negative check on the height and width boxes. Cancel closes the dialog through its
        /// DialogResult, and no handler runs for it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Create3DModelForm));
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_AddLayer = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEdit_desLayer = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_IsGlobe = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_HeightOffSet = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_TransMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_SurSymInfo = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_IsUseSrcCol = new DevExpress.XtraEditors.CheckEdit();
            this.panelCtrl_PipeSursByLine = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_PipeModeInfo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_SecSet = new DevExpress.XtraEditors.SimpleButton();
            this.panelCtrl_ClosedSursByReg = new DevExpress.XtraEditors.PanelControl();
            this.buttonEdit_StrHeight = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl_StrHeight = new DevExpress.XtraEditors.LabelControl();
            this.panelCtrl_VerticalSursByLine = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Height = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Height = new DevExpress.XtraEditors.TextEdit();
            this.panelCtrl_HorizontalSursByLine = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Width = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Width = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.imageComboBoxEdit_Terrain = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_SrcLayer = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AddLayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_desLayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsGlobe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_HeightOffSet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TransMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsUseSrcCol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCtrl_PipeSursByLine)).BeginInit();
            this.panelCtrl_PipeSursByLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelCtrl_ClosedSursByReg)).BeginInit();
            this.panelCtrl_ClosedSursByReg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_StrHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCtrl_VerticalSursByLine)).BeginInit();
            this.panelCtrl_VerticalSursByLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCtrl_HorizontalSursByLine)).BeginInit();
            this.panelCtrl_HorizontalSursByLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Terrain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_SrcLayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl3
            // 
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Controls.Add(this.checkEdit_AddLayer);
            this.groupControl3.Controls.Add(this.buttonEdit_desLayer);
            this.groupControl3.Controls.Add(this.labelControl2);
            this.groupControl3.Name = "groupControl3";
            // 
            // checkEdit_AddLayer
            // 
            resources.ApplyResources(this.checkEdit_AddLayer, "checkEdit_AddLayer");
            this.checkEdit_AddLayer.Name = "checkEdit_AddLayer";
            this.checkEdit_AddLayer.Properties.AutoWidth = true;
            this.checkEdit_AddLayer.Properties.Caption = resources.GetString("checkEdit_AddLayer.Properties.Caption");
            // 
            // buttonEdit_desLayer
            // 
            resources.ApplyResources(this.buttonEdit_desLayer, "buttonEdit_desLayer");
            this.buttonEdit_desLayer.Name = "buttonEdit_desLayer";
            this.buttonEdit_desLayer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_desLayer.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_desLayer_ButtonClick);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.checkEdit_IsGlobe);
            this.groupControl2.Controls.Add(this.textEdit_HeightOffSet);
            this.groupControl2.Controls.Add(this.comboBoxEdit_TransMode);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.simpleButton_SurSymInfo);
            this.groupControl2.Controls.Add(this.checkEdit_IsUseSrcCol);
            this.groupControl2.Controls.Add(this.panelCtrl_PipeSursByLine);
            this.groupControl2.Controls.Add(this.panelCtrl_ClosedSursByReg);
            this.groupControl2.Controls.Add(this.panelCtrl_VerticalSursByLine);
            this.groupControl2.Controls.Add(this.panelCtrl_HorizontalSursByLine);
            this.groupControl2.Name = "groupControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // checkEdit_IsGlobe
            // 
            resources.ApplyResources(this.checkEdit_IsGlobe, "checkEdit_IsGlobe");
            this.checkEdit_IsGlobe.Name = "checkEdit_IsGlobe";
            this.checkEdit_IsGlobe.Properties.AutoWidth = true;
            this.checkEdit_IsGlobe.Properties.Caption = resources.GetString("checkEdit_IsGlobe.Properties.Caption");
            // 
            // textEdit_HeightOffSet
            // 
            resources.ApplyResources(this.textEdit_HeightOffSet, "textEdit_HeightOffSet");
            this.textEdit_HeightOffSet.Name = "textEdit_HeightOffSet";
            this.textEdit_HeightOffSet.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_HeightOffSet.Properties.Mask.MaskType")));
            // 
            // comboBoxEdit_TransMode
            // 
            resources.ApplyResources(this.comboBoxEdit_TransMode, "comboBoxEdit_TransMode");
            this.comboBoxEdit_TransMode.Name = "comboBoxEdit_TransMode";
            this.comboBoxEdit_TransMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_TransMode.Properties.Buttons"))))});
            this.comboBoxEdit_TransMode.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_TransMode.Properties.Items"),
            resources.GetString("comboBoxEdit_TransMode.Properties.Items1"),
            resources.GetString("comboBoxEdit_TransMode.Properties.Items2")});
            this.comboBoxEdit_TransMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // simpleButton_SurSymInfo
            // 
            resources.ApplyResources(this.simpleButton_SurSymInfo, "simpleButton_SurSymInfo");
            this.simpleButton_SurSymInfo.Name = "simpleButton_SurSymInfo";
            this.simpleButton_SurSymInfo.Click += new System.EventHandler(this.simpleButton_SurSymInfo_Click);
            // 
            // checkEdit_IsUseSrcCol
            // 
            resources.ApplyResources(this.checkEdit_IsUseSrcCol, "checkEdit_IsUseSrcCol");
            this.checkEdit_IsUseSrcCol.Name = "checkEdit_IsUseSrcCol";
            this.checkEdit_IsUseSrcCol.Properties.AutoWidth = true;
            this.checkEdit_IsUseSrcCol.Properties.Caption = resources.GetString("checkEdit_IsUseSrcCol.Properties.Caption");
            // 
            // panelCtrl_PipeSursByLine
            // 
            resources.ApplyResources(this.panelCtrl_PipeSursByLine, "panelCtrl_PipeSursByLine");
            this.panelCtrl_PipeSursByLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelCtrl_PipeSursByLine.Controls.Add(this.simpleButton_PipeModeInfo);
            this.panelCtrl_PipeSursByLine.Controls.Add(this.simpleButton_SecSet);
            this.panelCtrl_PipeSursByLine.Name = "panelCtrl_PipeSursByLine";
            // 
            // simpleButton_PipeModeInfo
            // 
            resources.ApplyResources(this.simpleButton_PipeModeInfo, "simpleButton_PipeModeInfo");
            this.simpleButton_PipeModeInfo.Name = "simpleButton_PipeModeInfo";
            this.simpleButton_PipeModeInfo.Click += new System.EventHandler(this.simpleButton_PipeModeInfo_Click);
            // 
            // simpleButton_SecSet
            // 
            resources.ApplyResources(this.simpleButton_SecSet, "simpleButton_SecSet");
            this.simpleButton_SecSet.Name = "simpleButton_SecSet";
            this.simpleButton_SecSet.Click += new System.EventHandler(this.simpleButton_SecSet_Click);
            // 
            // panelCtrl_ClosedSursByReg
            // 
            resources.ApplyResources(this.panelCtrl_ClosedSursByReg, "panelCtrl_ClosedSursByReg");
            this.panelCtrl_ClosedSursByReg.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelCtrl_ClosedSursByReg.Controls.Add(this.buttonEdit_StrHeight);
            this.panelCtrl_ClosedSursByReg.Controls.Add(this.labelControl_StrHeight);
            this.panelCtrl_ClosedSursByReg.Name = "panelCtrl_ClosedSursByReg";
            // 
            // buttonEdit_StrHeight
            // 
            resources.ApplyResources(this.buttonEdit_StrHeight, "buttonEdit_StrHeight");
            this.buttonEdit_StrHeight.Name = "buttonEdit_StrHeight";
            this.buttonEdit_StrHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_StrHeight.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_StrHeight.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_StrHeight_ButtonClick);
            // 
            // labelControl_StrHeight
            // 
            resources.ApplyResources(this.labelControl_StrHeight, "labelControl_StrHeight");
            this.labelControl_StrHeight.Name = "labelControl_StrHeight";
            // 
            // panelCtrl_VerticalSursByLine
            // 
            resources.ApplyResources(this.panelCtrl_VerticalSursByLine, "panelCtrl_VerticalSursByLine");
            this.panelCtrl_VerticalSursByLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelCtrl_VerticalSursByLine.Controls.Add(this.labelControl_Height);
            this.panelCtrl_VerticalSursByLine.Controls.Add(this.textEdit_Height);
            this.panelCtrl_VerticalSursByLine.Name = "panelCtrl_VerticalSursByLine";
            // 
            // labelControl_Height
            // 
            resources.ApplyResources(this.labelControl_Height, "labelControl_Height");
            this.labelControl_Height.Name = "labelControl_Height";
            // 
            // textEdit_Height
            // 
            resources.ApplyResources(this.textEdit_Height, "textEdit_Height");
            this.textEdit_Height.Name = "textEdit_Height";
            this.textEdit_Height.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Height.Properties.Mask.MaskType")));
            this.textEdit_Height.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_HeightOffSet_EditValueChanging);
            // 
            // panelCtrl_HorizontalSursByLine
            // 
            resources.ApplyResources(this.panelCtrl_HorizontalSursByLine, "panelCtrl_HorizontalSursByLine");
            this.panelCtrl_HorizontalSursByLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelCtrl_HorizontalSursByLine.Controls.Add(this.textEdit_Width);
            this.panelCtrl_HorizontalSursByLine.Controls.Add(this.labelControl_Width);
            this.panelCtrl_HorizontalSursByLine.Name = "panelCtrl_HorizontalSursByLine";
            // 
            // textEdit_Width
            // 
            resources.ApplyResources(this.textEdit_Width, "textEdit_Width");
            this.textEdit_Width.Name = "textEdit_Width";
            this.textEdit_Width.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_Width.Properties.Mask.MaskType")));
            this.textEdit_Width.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_HeightOffSet_EditValueChanging);
            // 
            // labelControl_Width
            // 
            resources.ApplyResources(this.labelControl_Width, "labelControl_Width");
            this.labelControl_Width.Name = "labelControl_Width";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.imageComboBoxEdit_Terrain);
            this.groupControl1.Controls.Add(this.imageComboBoxEdit_SrcLayer);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Name = "groupControl1";
            // 
            // imageComboBoxEdit_Terrain
            // 
            resources.ApplyResources(this.imageComboBoxEdit_Terrain, "imageComboBoxEdit_Terrain");
            this.imageComboBoxEdit_Terrain.Name = "imageComboBoxEdit_Terrain";
            this.imageComboBoxEdit_Terrain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_Terrain.Properties.Buttons"))))});
            // 
            // imageComboBoxEdit_SrcLayer
            // 
            resources.ApplyResources(this.imageComboBoxEdit_SrcLayer, "imageComboBoxEdit_SrcLayer");
            this.imageComboBoxEdit_SrcLayer.Name = "imageComboBoxEdit_SrcLayer";
            this.imageComboBoxEdit_SrcLayer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEdit_SrcLayer.Properties.Buttons"))))});
            this.imageComboBoxEdit_SrcLayer.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEdit_SrcLayer_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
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
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // Create3DModelForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Create3DModelForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AddLayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_desLayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsGlobe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_HeightOffSet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TransMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_IsUseSrcCol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCtrl_PipeSursByLine)).EndInit();
            this.panelCtrl_PipeSursByLine.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelCtrl_ClosedSursByReg)).EndInit();
            this.panelCtrl_ClosedSursByReg.ResumeLayout(false);
            this.panelCtrl_ClosedSursByReg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_StrHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCtrl_VerticalSursByLine)).EndInit();
            this.panelCtrl_VerticalSursByLine.ResumeLayout(false);
            this.panelCtrl_VerticalSursByLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelCtrl_HorizontalSursByLine)).EndInit();
            this.panelCtrl_HorizontalSursByLine.ResumeLayout(false);
            this.panelCtrl_HorizontalSursByLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Terrain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_SrcLayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
