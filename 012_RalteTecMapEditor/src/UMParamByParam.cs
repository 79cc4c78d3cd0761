/*
 * Dialog form that changes the parameter info of features in a vector layer (point, line, region
 * or annotation) or in a 3D model layer (surface or entity). Each constructor places two editor
 * controls of the same kind: one in the condition group, which decides which features are changed,
 * and one in the result group, which supplies the new values. On OK, the click handler reads both
 * controls and writes the result through the layer's feature class. Point, line and region layers
 * are changed with one UpdateInfo call per layer; annotation, surface and entity layers are walked
 * record by record with an update cursor. Each run is logged through InitPlugin with its elapsed
 * time. The static helpers find the map or scene that encloses a document item, and read sub-layer
 * entries from a config file in a joined form that CaculateSubLayer parses back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.MapEditor.Plugin;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using Properties = RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    ///按字段参数修改UI
    internal class UMParamByParam : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Exactly one of vLayer and layer3D is set, depending on which constructor ran. The OK
        /// handler tests vLayer first and uses layer3D only when vLayer is null.
        /// </summary>
        RalteTec.GeoMap.VectorLayer vLayer = null;
        RalteTec.Scene3D.ModelLayer layer3D = null;

        /// <summary>
        /// Each pair below follows one pattern: the "1" control sits in groupControl_Condition and
        /// the "2" control in groupControl_Result. Only the pair matching the layer's geometry type
        /// is created; all others stay null.
        /// </summary>
        ModifyPntInfo pntInfo1;
        ModifyPntInfo pntInfo2;

        ModifyLinInfo linInfo1;
        ModifyLinInfo linInfo2;

        ModifyRegInfo regInfo1;
        ModifyRegInfo regInfo2;

        ModifyAnnInfo annInfo1;
        ModifyAnnInfo annInfo2;

        ModifySurfaceInfo surfaceInfo1;
        ModifySurfaceInfo surfaceInfo2;

        ModifyEntityInfo entityInfo1;
        ModifyEntityInfo entityInfo2;

        /// <summary>
        /// Set only by the 3D constructor, from the active contents view. Null when there is no app
        /// or the active view is not a scene view, and then the scene refresh after a 3D edit is
        /// skipped.
        /// </summary>
        SceneControl sceneCtr;

        /// <summary>
        /// Builds the dialog for a vector layer. A null layer, or a geometry type other than point,
        /// line, region or annotation, leaves both groups empty and every info control null.
        /// </summary>
        public UMParamByParam(IApplication app, VectorLayer vLayer)
        {
            InitializeComponent();

            // The whole-map checkbox is offered only for vector layers; the 3D constructor hides
            // it.
            checkEdit1.Visible = true;

            this.vLayer = vLayer;

            if (this.vLayer != null)
            {
                switch (this.vLayer.GeometryType)
                {
                    case RalteTec.GeoObjects.GeomType.GeomPoint:
                        pntInfo1 = new ModifyPntInfo(app,this.vLayer);
                        // The client height becomes the condition control's height plus a fixed
                        // 87, so a 300-pixel control gives a 387-pixel client area; the width is
                        // kept. The result control is assumed to fit in the same height.
                        this.ClientSize = new Size(this.ClientSize.Width, pntInfo1.Height + 87);
                        pntInfo1.Dock = DockStyle.Fill;
                        groupControl_Condition.Controls.Add(pntInfo1);

                        pntInfo2 = new ModifyPntInfo(app,this.vLayer);
                        pntInfo2.Dock = DockStyle.Fill;
                        groupControl_Result.Controls.Add(pntInfo2);
                        // Replaces the designer caption with a message specific to the point layer
                        // type. The line, region and annotation branches do the same with their
                        // own resource strings.
                        checkEdit1.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyAllEditPntLayer;

                        break;

                    case RalteTec.GeoObjects.GeomType.GeomLine:
                        linInfo1 = new ModifyLinInfo(app, this.vLayer);
                        this.ClientSize = new Size(this.ClientSize.Width, linInfo1.Height + 87);
                        linInfo1.Dock = DockStyle.Fill;
                        groupControl_Condition.Controls.Add(linInfo1);

                        linInfo2 = new ModifyLinInfo(app, this.vLayer);
                        linInfo2.Dock = DockStyle.Fill;
                        groupControl_Result.Controls.Add(linInfo2);
                        checkEdit1.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyAllEditLinLayer;
                        break;

                    case RalteTec.GeoObjects.GeomType.GeomRegion:
                        regInfo1 = new ModifyRegInfo(app, this.vLayer);
                        this.ClientSize = new Size(this.ClientSize.Width, regInfo1.Height + 87);
                        regInfo1.Dock = DockStyle.Fill;
                        groupControl_Condition.Controls.Add(regInfo1);

                        regInfo2 = new ModifyRegInfo(app, this.vLayer);
                        regInfo2.Dock = DockStyle.Fill;
                        groupControl_Result.Controls.Add(regInfo2);
                        checkEdit1.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyAllEditRegLayer;
                        break;

                        ///标注层比较特殊，没有对应的标注对象，而是使用记录集存储，因此对于标注层的UI需要单独构造
                    case RalteTec.GeoObjects.GeomType.GeomAnnotation:
                        // For annotation layers, both controls are also used record by record in
                        // the OK handler: annInfo1 through NeedModify, annInfo2 through Modify.
                        annInfo1 = new ModifyAnnInfo(app, this.vLayer);
                        this.ClientSize = new Size(this.ClientSize.Width, annInfo1.Height + 87);
                        annInfo1.Dock = DockStyle.Fill;
                        groupControl_Condition.Controls.Add(annInfo1);

                        annInfo2 = new ModifyAnnInfo(app, this.vLayer);
                        annInfo2.Dock = DockStyle.Fill;
                        groupControl_Result.Controls.Add(annInfo2);
                        checkEdit1.Text = RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyAllEditAnnLayer;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 三维模型层（块段、实体）的参数改参数
        /// </summary>
        public UMParamByParam(IApplication app, RalteTec.Scene3D.ModelLayer mLayer)
        {
            InitializeComponent();

            checkEdit1.Visible = false;
            this.layer3D = mLayer;
            // A null app, or an active view that is not an ISceneContentsView, yields a null scene
            // control rather than an exception.
            ISceneContentsView sceneView = app == null ? null : app.ActiveContentsView as ISceneContentsView;
            this.sceneCtr = sceneView == null ? null : sceneView.SceneControl;

            if (this.layer3D != null)
            {
                switch (this.layer3D.GeometryType)
                {
                    // Unlike the vector constructor, the 3D editor controls take only the layer
                    // and no app.
                    case GeomType.GeomSurface:
                        surfaceInfo1 = new ModifySurfaceInfo(this.layer3D);
                        this.ClientSize = new Size(this.ClientSize.Width, surfaceInfo1.Height + 87);
                        surfaceInfo1.Dock = DockStyle.Fill;
                        groupControl_Condition.Controls.Add(surfaceInfo1);
                        surfaceInfo2 = new ModifySurfaceInfo(this.layer3D);
                        surfaceInfo2.Dock = DockStyle.Fill;
                        groupControl_Result.Controls.Add(surfaceInfo2);
                        break;
                    case GeomType.GeomEntity:
                        entityInfo1 = new ModifyEntityInfo(this.layer3D);
                        this.ClientSize = new Size(this.ClientSize.Width, entityInfo1.Height + 87);
                        entityInfo1.Dock = DockStyle.Fill;
                        groupControl_Condition.Controls.Add(entityInfo1);
                        entityInfo2 = new ModifyEntityInfo(this.layer3D);
                        entityInfo2.Dock = DockStyle.Fill;
                        groupControl_Result.Controls.Add(entityInfo2);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Applies the dialog to the data, then closes it with OK. The geometry checks at the start
        /// of each branch repeat the constructor's switch cases, so only the info controls that
        /// were actually created are dereferenced.
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            if (this.vLayer != null)
            {
                if (this.vLayer.GeometryType == GeomType.GeomPoint
                    || this.vLayer.GeometryType == GeomType.GeomLine
                    || this.vLayer.GeometryType == GeomType.GeomRegion
                    || this.vLayer.GeometryType == GeomType.GeomAnnotation)
                {
                    // The start time is kept as ticks so that the elapsed time written in the
                    // finishing log line can be computed.
                    DateTime m_IdBeginTime = System.DateTime.Now;
                    TimeSpan m_Beginspan = new TimeSpan(m_IdBeginTime.Ticks);

                    // Writes the start entry under the operation's resource key, in the form
                    // "[name]：time：begin-text name" followed by CRLF.
                    InitPlugin.SetKeyValue(Properties.Resources.String_ModifyParamByP, "[" + Properties.Resources.String_ModifyParamByP + "]：" + System.DateTime.Now + "：" + Properties.Resources.String_Begining + Properties.Resources.String_ModifyParamByP + "\r\n");
                    switch (this.vLayer.GeometryType)
                    {
                        #region 点层
                        case GeomType.GeomPoint:
                            // The list starts with just this layer. When the checkbox is ticked,
                            // it is replaced by the map's editable point layers as returned by
                            // GetEditLayer.
                            List<RalteTec.GeoMap.MapLayer> lst_PntVectorLayers = new List<RalteTec.GeoMap.MapLayer>();
                            //是否整层
                            if (this.checkEdit1.Checked)
                            {
                                // GetMap climbs the parent chain from this layer to its enclosing
                                // map.
                                RalteTec.GeoMap.Map pntMap = GetMap(this.vLayer);
                                lst_PntVectorLayers = pntMap.GetEditLayer(EditLayerType.EditPointLayer, SelectLayerControl.SelectReferLayer);
                            }
                            else
                            {
                                lst_PntVectorLayers.Add(this.vLayer);
                            }

                            // When the condition control reports no condition, info1 and info1Flag
                            // stay null and are passed to UpdateInfo as null.
                            bool bIsModifyCondition = pntInfo1.IsModifyCondition;

                            // The result flag is read from the control, and Modify then fills a
                            // fresh PntInfo from the control's inputs. The two are passed to
                            // UpdateInfo together.
                            PntInfoFlag info2Flag = pntInfo2.PntInfoModifyFlag;
                            PntInfo info2 = new PntInfo();
                            pntInfo2.Modify(ref info2);

                            PntInfo info1 = null;
                            PntInfoFlag info1Flag = null;
                            if (bIsModifyCondition == true)
                            {
                                info1 = new PntInfo();
                                pntInfo1.Modify(ref info1);
                                info1Flag = pntInfo1.PntInfoModifyFlag;
                            }

                            // For each target layer, its layer number is recreated and its data is
                            // taken as an SFeatureCls. Layers whose data is not an SFeatureCls are
                            // passed over.
                            foreach (RalteTec.GeoMap.MapLayer mapLayer in lst_PntVectorLayers)
                            {
                                (mapLayer as VectorLayer).ReCreateLayerNo();
                                SFeatureCls pointSfc = mapLayer.GetData() as SFeatureCls;
                                if (pointSfc != null)
                                {
                                    // One call per feature class. The same result and condition
                                    // objects are shared by every layer in the list.
                                    pointSfc.UpdateInfo(info2, info2Flag, info1, info1Flag);
                                }
                            }
                            break;
                        #endregion
                        #region 线层
                        case GeomType.GeomLine:
                            List<RalteTec.GeoMap.MapLayer> lst_LinVectorLayers = new List<RalteTec.GeoMap.MapLayer>();
                            //是否整层
                            if (this.checkEdit1.Checked)
                            {
                                RalteTec.GeoMap.Map linMap = GetMap(this.vLayer);
                                lst_LinVectorLayers = linMap.GetEditLayer(EditLayerType.EditLineLayer, SelectLayerControl.SelectReferLayer);
                            }
                            else
                            {
                                lst_LinVectorLayers.Add(this.vLayer);
                            }

                            // Same flow as the point branch, using LinInfo and the line-layer edit
                            // list.
                            bool isLinModifyCondition = linInfo1.IsModifyCondition;

                            LinInfoFlag info2Flag2 = linInfo2.LinInfoModifyFlag;
                            LinInfo info2_2 = new LinInfo();
                            linInfo2.Modify(ref info2_2);

                            LinInfo info1_2 = null;
                            LinInfoFlag info1Fla2g2 = null;
                            if (isLinModifyCondition == true)
                            {
                                info1_2 = new LinInfo();
                                linInfo1.Modify(ref info1_2);
                                info1Fla2g2 = linInfo1.LinInfoModifyFlag;
                            }

                            foreach (RalteTec.GeoMap.MapLayer mapLayer in lst_LinVectorLayers)
                            {
                                (mapLayer as VectorLayer).ReCreateLayerNo();
                                SFeatureCls linSfc = mapLayer.GetData() as SFeatureCls;
                                if (linSfc != null)
                                {
                                    linSfc.UpdateInfo(info2_2, info2Flag2, info1_2, info1Fla2g2);
                                }
                            }
                            break;
                        #endregion
                        #region 面层
                        case GeomType.GeomRegion:
                            List<RalteTec.GeoMap.MapLayer> lst_RegVectorLayers = new List<RalteTec.GeoMap.MapLayer>();
                            //是否整层
                            if (this.checkEdit1.Checked)
                            {
                                RalteTec.GeoMap.Map regMap = GetMap(this.vLayer);
                                lst_RegVectorLayers = regMap.GetEditLayer(EditLayerType.EditRegionLayer, SelectLayerControl.SelectReferLayer);
                            }
                            else
                            {
                                lst_RegVectorLayers.Add(this.vLayer);
                            }

                            // Same flow as the point branch, using RegInfo and the region-layer
                            // edit list.
                            bool isRegModifyCondition = regInfo1.IsModifyCondition;

                            RegInfoFlag info2Flag3 = regInfo2.RegInfoModifyFlag;
                            RegInfo info2_3 = new RegInfo();
                            regInfo2.Modify(ref info2_3);

                            RegInfo info1_3 = null;
                            RegInfoFlag info1Flag3 = null;
                            if (isRegModifyCondition == true)
                            {
                                info1_3 = new RegInfo();
                                regInfo1.Modify(ref info1_3);
                                info1Flag3 = regInfo1.RegInfoModifyFlag;
                            }

                            foreach (RalteTec.GeoMap.MapLayer mapLayer in lst_RegVectorLayers)
                            {
                                (mapLayer as VectorLayer).ReCreateLayerNo();
                                SFeatureCls regionSfc = mapLayer.GetData() as SFeatureCls;
                                if (regionSfc != null)
                                {
                                    regionSfc.UpdateInfo(info2_3, info2Flag3, info1_3, info1Flag3);
                                }
                            }
                            break;
                        #endregion
                        #region 标注层
                        case GeomType.GeomAnnotation:
                            // Annotation layers do not use a single UpdateInfo call. Each record's
                            // text annotation info is checked and rewritten on its own.
                            List<RalteTec.GeoMap.MapLayer> lst_AnnVectorLayers = new List<RalteTec.GeoMap.MapLayer>();
                            //是否整层
                            if (this.checkEdit1.Checked)
                            {
                                RalteTec.GeoMap.Map annMap = GetMap(this.vLayer);
                                lst_AnnVectorLayers = annMap.GetEditLayer(EditLayerType.EditAnnoLayer, SelectLayerControl.SelectReferLayer);
                            }
                            else
                            {
                                lst_AnnVectorLayers.Add(this.vLayer);
                            }

                            foreach (RalteTec.GeoMap.MapLayer mapLayer in lst_AnnVectorLayers)
                            {
                                (mapLayer as VectorLayer).ReCreateLayerNo();
                                AnnotationCls annoCls = mapLayer.GetData() as AnnotationCls;
                                if (annoCls != null)
                                {
                                    // The query sets only the cursor type, so every record of the
                                    // annotation class is visited, and it can be written back
                                    // through the same set.
                                    QueryDef queryDef = new QueryDef();
                                    queryDef.CursorType = SetCursorType.UpdateCursor;
                                    RecordSet recordSet = annoCls.Select(queryDef);

                                    if (recordSet != null)
                                    {
                                        Record recordNew = null;

                                        recordSet.MoveFirst();
                                        while (!recordSet.IsEOF)
                                        {
                                            GeoAnno geoAnno = recordSet.Geometry as GeoAnno;
                                            // Only text annotations are tested and changed. Any
                                            // other annotation geometry is left as it is but still
                                            // stepped over.
                                            if (geoAnno is TextAnno)
                                            {
                                                RalteTec.GeoObjects.Info.TextAnnInfo txtAnnInfo = (geoAnno as TextAnno).GetAnnInfo() as RalteTec.GeoObjects.Info.TextAnnInfo;
                                                // annInfo1 decides whether this record matches;
                                                // annInfo2 then rewrites the record's own
                                                // TextAnnInfo in place, which is stored back on the
                                                // geometry.
                                                if (annInfo1.NeedModify(txtAnnInfo))
                                                {
                                                    annInfo2.Modify(ref txtAnnInfo);
                                                    (geoAnno as TextAnno).SetAnnInfo(txtAnnInfo);
                                                    // The record's existing attributes are passed
                                                    // unchanged, so only the geometry and the annotation
                                                    // info are rewritten for this ID.
                                                    recordNew = recordSet.Att;
                                                    annoCls.Update(recordSet.CurrentID, geoAnno, recordNew, txtAnnInfo);
                                                }
                                            }
                                            // The cursor is advanced on every pass, whether or not
                                            // the record matched, so the loop always reaches EOF.
                                            recordSet.MoveNext();
                                        }
                                        // Releases the record set once the whole class has been
                                        // walked. An exception inside the loop would skip this
                                        // call.
                                        recordSet.Dispose();
                                    }
                                }
                            }
                            break;
                        #endregion
                        default: break;
                    }
                    DateTime m_IdEndTime = System.DateTime.Now;
                    TimeSpan uspan = new TimeSpan(m_IdEndTime.Ticks);
                    // Duration makes the difference non-negative, so a clock moved backwards still
                    // logs a positive span. For example, a start at 10:00:00 and an end at
                    // 10:00:03 give three seconds, which FormatTime turns into text.
                    TimeSpan m_Qspan = uspan.Subtract(m_Beginspan).Duration();
                    string str_Time = InitPlugin.FormatTime(m_Qspan);

                    // Writes the finishing entry under the same key as the start entry, with the
                    // formatted elapsed time appended.
                    InitPlugin.SetKeyValue(Properties.Resources.String_ModifyParamByP, "[" + Properties.Resources.String_ModifyParamByP + "]：" + System.DateTime.Now + "：" + Properties.Resources.String_ModifyFinished + str_Time + "\r\n");
                }
            }
            else if (this.layer3D != null)
            {
                if (this.layer3D.GeometryType == GeomType.GeomSurface
                    || this.layer3D.GeometryType == GeomType.GeomEntity)
                {
                    DateTime m_IdBeginTime = System.DateTime.Now;
                    TimeSpan m_Beginspan = new TimeSpan(m_IdBeginTime.Ticks);

                    InitPlugin.SetKeyValue(Properties.Resources.String_ModifyParamByP, "[" + Properties.Resources.String_ModifyParamByP + "]：" + System.DateTime.Now + "：" + Properties.Resources.String_Begining + Properties.Resources.String_ModifyParamByP + "\r\n");
                    switch (this.layer3D.GeometryType)
                    {
                        case GeomType.GeomSurface:
                            #region 块段层
                            // The surface layer's data is walked with an update cursor over all
                            // records. Records are not filtered by the query; they are filtered by
                            // surfaceInfo1.NeedModify.
                            SFeatureCls surfaceCls = this.layer3D.GetData() as SFeatureCls;
                            if (surfaceCls != null)
                            {
                                QueryDef queryDef = new QueryDef();
                                queryDef.CursorType = SetCursorType.UpdateCursor;
                                RecordSet recordSet = surfaceCls.Select(queryDef);
                                if (recordSet != null)
                                {
                                    recordSet.MoveFirst();
                                    while (!recordSet.IsEOF)
                                    {
                                        // The record's info is cast to SurfaceInfo. A record whose
                                        // info is another type reaches NeedModify as null.
                                        SurfaceInfo surfaceInfo = recordSet.Info as SurfaceInfo;
                                        if (surfaceInfo1.NeedModify(surfaceInfo))
                                        {
                                            // The object ID is passed both to Modify and to
                                            // UpdateInfoEx, so the changed info is written back to
                                            // the same record it was read from.
                                            long lOID = recordSet.CurrentID;
                                            surfaceInfo2.Modify(lOID, ref surfaceInfo);

                                            CommMethod.UpdateInfoEx(surfaceCls, lOID, surfaceInfo);
                                        }
                                        recordSet.MoveNext();
                                    }
                                    recordSet.Dispose();
                                }
                            }
                            #endregion
                            break;
                        case GeomType.GeomEntity:
                            #region 实体层
                            // Same walk as the surface branch, using EntityInfo and the entity
                            // controls.
                            SFeatureCls entityCls = this.layer3D.GetData() as SFeatureCls;
                            if (entityCls != null)
                            {
                                QueryDef queryDef = new QueryDef();
                                queryDef.CursorType = SetCursorType.UpdateCursor;
                                RecordSet recordSet = entityCls.Select(queryDef);
                                if (recordSet != null)
                                {
                                    recordSet.MoveFirst();
                                    while (!recordSet.IsEOF)
                                    {
                                        EntityInfo entityInfo = recordSet.Info as EntityInfo;
                                        if (entityInfo1.NeedModify(entityInfo))
                                        {
                                            long lOID = recordSet.CurrentID;
                                            entityInfo2.Modify(lOID, ref entityInfo);
                                            CommMethod.UpdateInfoEx(entityCls, lOID, entityInfo);
                                        }
                                        recordSet.MoveNext();
                                    }
                                    recordSet.Dispose();
                                }
                            }
                            #endregion
                            break;
                        default: break;
                    }

                    DateTime m_IdEndTime = System.DateTime.Now;
                    TimeSpan uspan = new TimeSpan(m_IdEndTime.Ticks);
                    TimeSpan m_Qspan = uspan.Subtract(m_Beginspan).Duration();
                    string str_Time = InitPlugin.FormatTime(m_Qspan);

                    InitPlugin.SetKeyValue(Properties.Resources.String_ModifyParamByP, "[" + Properties.Resources.String_ModifyParamByP + "]：" + System.DateTime.Now + "：" + Properties.Resources.String_ModifyFinished + str_Time + "\r\n");
                    //一定要刷新,因为不可能每次修改都会进行约束检查
                    if (this.sceneCtr != null)
                    {
                        // Only the first scene of the scene control is refreshed.
                        Scene scen = this.sceneCtr.GetScene(0);
                        if (scen != null)
                        {
                            ///修改完立即刷新图层
                            int index = layer3D.GetLayerRenderIndex();
                            // The layer is refreshed only when it reports a non-negative render
                            // index. With a negative index, or with no scene or scene control, the
                            // data is changed but not redrawn here.
                            if (index >= 0)
                            {
                                sceneCtr.UpdateScene(scen, index, LayerOperType.Refresh);
                            }
                        }
                    }

                }
            }
            // Setting DialogResult closes a form shown with ShowDialog. It is set even when
            // nothing was changed, for example when the geometry type matched no branch.
            this.DialogResult = DialogResult.OK;
        }
        
        /// <summary>
        /// Returns the integer before the first double space, or 0 when text is null or has no
        /// double space at a position after 0. For "12  Roads", IndexOf gives 2 and "12" becomes
        /// 12. A non-numeric prefix such as "ab  x" makes Convert.ToInt32 throw a FormatException.
        /// </summary>
        public static int CaculateSubLayer(string text)
        {
            int Sublayer = 0;
            if (text != null)
            {
                int temp = text.IndexOf("  ");
                if (temp > 0)
                {
                    text = text.Substring(0, temp);
                    Sublayer = Convert.ToInt32(text);
                }
            }
            return Sublayer;
        }

        //根据文档获取其对应的地图
        public static RalteTec.GeoMap.Map GetMap(RalteTec.GeoMap.DocumentItem item)
        {
            RalteTec.GeoMap.Map curmap = null;
            RalteTec.GeoMap.DocumentItem parent = item;
            while (parent != null)
            {
                if (parent is RalteTec.GeoMap.Map)
                {
                    curmap = parent as RalteTec.GeoMap.Map;
                    break;
                }
                else
                    parent = parent.Parent;
            }
            return curmap;
        }

        //根据图层获取其对应的场景
        public static RalteTec.Scene3D.Scene GetScene(RalteTec.GeoMap.DocumentItem item)
        {
            RalteTec.Scene3D.Scene curScene = null;
            RalteTec.GeoMap.DocumentItem parent = item;
            while (parent!=null)
            {
                if (parent is RalteTec.Scene3D.Scene)
                {
                    curScene = parent as RalteTec.Scene3D.Scene;
                    break;
                }
                else
                    parent = parent.Parent;
            }
            return curScene;
        }

        //从配置文件中读取子图层
        public static List<string> GetSubLayers()
        {
            List<string> m_lstSub = new List<string>();
            System.Xml.XmlDocument pdoc = new System.Xml.XmlDocument();
            // With no resolver, the XML document fetches no external resources while it loads.
            pdoc.XmlResolver = null;

            // The config file is looked up in the application's base directory, not in the working
            // directory.
            string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LayerConfigFile.xml");
            try
            {
                if (System.IO.File.Exists(path))
                {
                    pdoc.Load(path);
                }
                else
                {
                    // When the config file is missing, it is written from the embedded default, so
                    // later runs read and can edit the file on disk. If the save fails, the
                    // sub-layers are still read from the default XML that has already loaded.
                    pdoc.LoadXml(RalteTec.Desktop.Resources.Xml_LayerConfigFile);
                    try
                    {
                        pdoc.Save(path);
                    }
                    catch { }
                }
                //修改：从配置文件中读取子图层
                System.Xml.XmlElement root = pdoc.DocumentElement;
                // The document element is read without a null check. An exception here is caught
                // by the outer catch and yields the empty list.
                if (root.ChildNodes != null)
                {
                    foreach (System.Xml.XmlNode node in root.ChildNodes)
                    {
                        // Only the first two attributes of each child node are read, by position
                        // rather than by name. A node with fewer than two attributes, such as a
                        // comment, is skipped.
                        if (node.Attributes == null || node.Attributes.Count < 2)
                            continue;
                        m_lstSub.Add(node.Attributes[0].Value + "  " + node.Attributes[1].Value);
                    }
                }
            }
            catch { }
            return m_lstSub;
        }

        /// <summary>
        /// Disposes the designer component container when disposing from code, then lets the base
        /// form release the controls.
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
		/// Creates the group boxes, checkbox and buttons and applies localized layout and text from
		/// the form's resources. The constructors later fill the two group boxes and may override
		/// the checkbox caption. OK is wired to simpleButton_OK_Click and mapped to Enter. Cancel
		/// carries DialogResult.Cancel, so it and Esc close the form without running any handler.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UMParamByParam));
            this.groupControl_Result = new DevExpress.XtraEditors.GroupControl();
            this.groupControl_Condition = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Condition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_Result
            // 
            resources.ApplyResources(this.groupControl_Result, "groupControl_Result");
            this.groupControl_Result.Name = "groupControl_Result";
            this.groupControl_Result.TabStop = true;
            // 
            // groupControl_Condition
            // 
            resources.ApplyResources(this.groupControl_Condition, "groupControl_Condition");
            this.groupControl_Condition.Name = "groupControl_Condition";
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.AutoWidth = true;
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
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
            // UMParamByParam
            // 
            this.AcceptButton = this.simpleButton_OK;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.groupControl_Result);
            this.Controls.Add(this.groupControl_Condition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UMParamByParam";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Condition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		/// <summary>
		/// Designer container released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Hosts the matching control created by the constructor; stays empty for unsupported
		/// geometry types.
		/// </summary>
		private DevExpress.XtraEditors.GroupControl groupControl_Condition;
		/// <summary>
		/// Hosts the result control whose values are written to matching features.
		/// </summary>
		private DevExpress.XtraEditors.GroupControl groupControl_Result;
		/// <summary>
		/// When ticked, it widens a vector-layer edit from this layer to every editable layer of
		/// the same kind in the enclosing map.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit checkEdit1;
		private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
    }
}
