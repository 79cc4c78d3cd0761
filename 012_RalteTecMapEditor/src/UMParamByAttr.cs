/*
 * Batch-changes display parameters of map features chosen by an attribute query. Each constructor
 * puts a QueryAttToModifyParam panel in the condition group and, by the layer's geometry type, one
 * Modify*Info panel in the result group; one serves a 2D vector layer, the other a 3D model layer.
 * The OK handler combines the query condition with the panel's values, writes them to the layer's
 * data, and logs a start message and a finish message with elapsed time through
 * InitPlugin.SetKeyValue. In the 3D path it then refreshes the scene. Each constructor sets only
 * one of vLayer and layer3D, and that field picks the branch OK runs.
 */
using System;
using System.Data;
using System.Windows.Forms;

using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects;
using RalteTec.PlugUtility;
using RalteTec.Scene3D;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// <para>功能：修改参数属性窗口</para>
    /// </summary>
    internal partial class UMParamByAttr : DevExpress.XtraEditors.XtraForm
    {
        // 目标图层
        private VectorLayer vLayer = null;
        /// <summary>
        /// Set only by the model-layer constructor; the vector-layer constructor leaves it null.
        /// </summary>
        private ModelLayer layer3D = null;

        // 结果修改面板
        private ModifyPntInfo desPntInfo = null;
        /// <summary>
        /// At most one of the four 2D panels is created, matching the layer's geometry type; the
        /// rest stay null, and OK only uses the one for that type.
        /// </summary>
        private ModifyLinInfo desLinInfo = null;
        private ModifyRegInfo desRegInfo = null;
        private ModifyAnnInfo desAnnInfo = null;
        //3d
        private ModifyEntityInfo desEntityInfo = null;
        /// <summary>
        /// Same rule for the 3D panels: only the one for a surface or entity layer exists.
        /// </summary>
        private ModifySurfaceInfo desSurfaceInfo = null;

        // 查询面板
        private QueryAttToModifyParam query = null;
        /// <summary>
        /// Null when there is no app or the active contents view is not a scene view; the scene
        /// refresh in OK is then skipped.
        /// </summary>
        SceneControl sceneCtr = null;
       
        //
        // 构造函数
        //          
        public UMParamByAttr(RalteTec.PluginEngine.IApplication app, VectorLayer vLayer)
        {
            // Must run first, because it creates the group controls the panels below are added to.
            InitializeComponent();

            this.vLayer = vLayer;

            // 创建查询面板
            if (this.vLayer != null)
            {
                query = new QueryAttToModifyParam(this.vLayer);
                query.Dock = DockStyle.Fill;
                this.groupControl_Condition.Controls.Add(query);


                // Any other geometry type leaves the result group empty; OK then only calls
                // ReCreateLayerNo before closing.
                switch (this.vLayer.GeometryType)
                {
                    case GeomType.enumGeomPnt:
                        desPntInfo = new ModifyPntInfo(app, this.vLayer);
                        desPntInfo.Dock = DockStyle.Fill;
                        this.groupControl_Result.Controls.Add(desPntInfo);
                        break;
                    case GeomType.enumGeomLin:
                        desLinInfo = new ModifyLinInfo(app, this.vLayer);
                        desLinInfo.Dock = DockStyle.Fill;
                        this.groupControl_Result.Controls.Add(desLinInfo);
                        break;
                    case GeomType.enumGeomReg:
                        desRegInfo = new ModifyRegInfo(app, this.vLayer);
                        desRegInfo.Dock = DockStyle.Fill;
                        this.groupControl_Result.Controls.Add(desRegInfo);
                        break;
                    case GeomType.enumGeomAnno:
                        desAnnInfo = new ModifyAnnInfo(app, this.vLayer);
                        desAnnInfo.Dock = DockStyle.Fill;
                        this.groupControl_Result.Controls.Add(desAnnInfo);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 三维模型层（块段、实体）的属性改参数
        /// </summary>
        public UMParamByAttr(RalteTec.PluginEngine.IApplication app, ModelLayer mLayer)
        {
            InitializeComponent();

            this.layer3D = mLayer;
            // The conditional form means a null app or a non-scene active view yields a null scene
            // view instead of an exception here.
            RalteTec.PluginEngine.ISceneContentsView sceneView = app == null ? null : app.ActiveContentsView as RalteTec.PluginEngine.ISceneContentsView;
            this.sceneCtr = sceneView == null ? null : sceneView.SceneControl;

            if (this.layer3D != null)
            {
                query = new QueryAttToModifyParam(this.layer3D);
                query.Dock = DockStyle.Fill;
                this.groupControl_Condition.Controls.Add(query);

                // No default case, so any other geometry type leaves both 3D panels null and the
                // result group empty.
                switch (this.layer3D.GeometryType)
                {
                    case GeomType.enumGeomSurface:
                        desSurfaceInfo = new ModifySurfaceInfo(this.layer3D);
                        desSurfaceInfo.Dock = DockStyle.Fill;
                        this.groupControl_Result.Controls.Add(desSurfaceInfo);
                        break;
                    case GeomType.enumGeomEntity:
                        desEntityInfo = new ModifyEntityInfo(this.layer3D);
                        desEntityInfo.Dock = DockStyle.Fill;
                        this.groupControl_Result.Controls.Add(desEntityInfo);
                        break;
                }
            }
        }

        //
        // 确定并批量修改
        //
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // If both layers are null, neither branch runs and the dialog just closes with OK.
            if (this.vLayer != null)
            {
                // Called before the geometry-type check, so it runs for every vector layer,
                // including types with no edit panel.
                vLayer.ReCreateLayerNo();
                if (((MapLayer)this.vLayer).GeometryType == GeomType.enumGeomPnt ||
                   ((MapLayer)this.vLayer).GeometryType == GeomType.enumGeomLin ||
                   ((MapLayer)this.vLayer).GeometryType == GeomType.enumGeomReg ||
                   ((MapLayer)this.vLayer).GeometryType == GeomType.enumGeomAnno)
                {


                    // Start time in ticks; subtracted from the end time to report how long the
                    // update took.
                    System.DateTime currentTime1 = System.DateTime.Now;
                    TimeSpan ts1 = new TimeSpan(currentTime1.Ticks);


                    // Logs the start message under the String_ModifyParamByA key.
                    RalteTec.MapEditor.Plugin.InitPlugin.SetKeyValue(RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyParamByA, "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyParamByA + "]：" + System.DateTime.Now.ToString() + "：" + RalteTec.MapEditor.Plugin.Properties.Resources.String_Begining + RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyParamByA + "\r\n");


                    GeomType type = ((MapLayer)this.vLayer).GeometryType;
                    switch (type)
                    {
                        case GeomType.enumGeomPnt:
                            {
                                // Points, lines and regions are not iterated here: the panel fills
                                // a fresh info object, its flag marks which fields to apply, and
                                // UpdateInfo receives query.QueryDef to pick the records.
                                SFeatureCls pointData = ((MapLayer)this.vLayer).GetData() as SFeatureCls;
                                if (pointData != null)
                                {
                                    PntInfoFlag pntInfoModifyFlag = desPntInfo.PntInfoModifyFlag;
                                    PntInfo pntDes = new PntInfo();
                                    // Modify copies the panel's entered values into pntDes; the
                                    // flag read just above goes with it to UpdateInfo.
                                    desPntInfo.Modify(ref pntDes);

                                    pointData.UpdateInfo((GeomInfo)pntDes, (IGeomInfoFlag)pntInfoModifyFlag, null, null, query.QueryDef);
                                }
                            }
                            break;
                        case GeomType.enumGeomLin:
                            {
                                SFeatureCls linData = ((MapLayer)this.vLayer).GetData() as SFeatureCls;
                                if (linData != null)
                                {
                                    LinInfoFlag linInfoModifyFlag = desLinInfo.LinInfoModifyFlag;
                                    LinInfo linInfo = new LinInfo();
                                    desLinInfo.Modify(ref linInfo);

                                    linData.UpdateInfo((GeomInfo)linInfo, (IGeomInfoFlag)linInfoModifyFlag, null, null, query.QueryDef);
                                }
                            }
                            break;
                        case GeomType.enumGeomReg:
                            {
                                SFeatureCls regData = ((MapLayer)this.vLayer).GetData() as SFeatureCls;
                                if (regData != null)
                                {
                                    RegInfoFlag regInfoModifyFlag = desRegInfo.RegInfoModifyFlag;
                                    RegInfo regInfo = new RegInfo();
                                    desRegInfo.Modify(ref regInfo);

                                    regData.UpdateInfo((GeomInfo)regInfo, (IGeomInfoFlag)regInfoModifyFlag, null, null, query.QueryDef);
                                }
                            }
                            break;
                        case GeomType.enumGeomAnno:
                            {
                                // Annotations take another path: the query is run and each record
                                // is edited and written back one at a time.
                                RecordSet rs = query.Query();
                                if (rs == null)
                                {
                                    // Returning here skips setting DialogResult, so the dialog
                                    // stays open for the user to fix the condition.
                                    XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_QueryFailed);
                                    return;
                                }

                                AnnotationCls anncls = ((MapLayer)this.vLayer).GetData() as AnnotationCls;
                                if (anncls != null)
                                {
                                    Record rd = null;
                                    rs.MoveFirst();
                                    while (!rs.IsEOF)
                                    {
                                        GeoAnno anno = rs.Geometry as GeoAnno;
                                        // Records that are not text annotations are left
                                        // unchanged, but the cursor still advances below.
                                        if (anno is TextAnno)
                                        {
                                            // The record's own TextAnnInfo is passed to Modify by
                                            // ref, so the panel works on each record's current
                                            // values rather than on a fresh object.
                                            TextAnnInfo txtAnnInfo = (((TextAnno)anno).GetAnnInfo() as TextAnnInfo);
                                            desAnnInfo.Modify(ref txtAnnInfo);

                                            ((TextAnno)anno).SetAnnInfo(txtAnnInfo);

                                            rd = rs.Att;
                                            // Writes geometry, attributes and the changed info
                                            // back under the record's current ID.
                                            anncls.Update(rs.CurrentID, anno, rd, txtAnnInfo);
                                        }
                                        rs.MoveNext();
                                    }
                                }
                                // Runs even when the data is not an AnnotationCls, so the record
                                // set is always released once the query succeeds.
                                rs.Dispose();
                            }
                            break;
                        default:
                            break;
                    }


                    System.DateTime currentTime2 = System.DateTime.Now;
                    TimeSpan ts2 = new TimeSpan(currentTime2.Ticks);
                    // Elapsed time from the two tick counts, e.g. start 1,000 and end 26,000 ticks
                    // give 25,000 ticks; Duration makes it non-negative.
                    TimeSpan ts3 = ts2.Subtract(ts1);

                    TimeSpan ts = ts3.Duration();

                    // The formatted time ends the finish message logged under the same key as the
                    // start message.
                    string strTime = RalteTec.MapEditor.Plugin.InitPlugin.FormatTime(ts);
                    RalteTec.MapEditor.Plugin.InitPlugin.SetKeyValue(RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyParamByA, "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyParamByA + "]：" + System.DateTime.Now.ToString() + "：" + RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyFinished + strTime + "\r\n");


                }
            }
            else if (this.layer3D != null)
            {
                // For 3D, the query runs before the type check; a null result shows a message and
                // returns, leaving the dialog open.
                RecordSet rs = query.Query();
                if (rs == null)
                {
                    XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_QueryFailed);
                    return;
                }
                else
                {
                    // A model layer of any other type skips the edit loop but still disposes the
                    // record set and refreshes the scene below.
                    if (layer3D.GeometryType == GeomType.enumGeomSurface || layer3D.GeometryType == GeomType.enumGeomEntity)
                    {
                        #region 修正
                        System.DateTime currentTime1 = System.DateTime.Now;
                        TimeSpan ts1 = new TimeSpan(currentTime1.Ticks);
                        RalteTec.MapEditor.Plugin.InitPlugin.SetKeyValue(RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyParamByA, "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyParamByA + "]：" + System.DateTime.Now.ToString() + "：" + RalteTec.MapEditor.Plugin.Properties.Resources.String_Begining + RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyParamByA + "\r\n");
                        // Rewinds the cursor so both loops start from the first matching record.
                        rs.MoveFirst();
                        switch (layer3D.GeometryType)
                        {
                            case GeomType.enumGeomSurface:
                                SFeatureCls surface = layer3D.GetData() as SFeatureCls;
                                if (surface != null)
                                {
                                    while (!rs.IsEOF)
                                    {
                                        // Each record's own info is edited by the panel, which
                                        // also gets the record ID, and the result is stored back
                                        // by that ID.
                                        SurfaceInfo desInfo = rs.Info as SurfaceInfo;
                                        desSurfaceInfo.Modify(rs.CurrentID, ref desInfo);
                                        CommMethod.UpdateInfoEx(surface, rs.CurrentID, desInfo);
                                        rs.MoveNext();
                                    }
                                }

                                break;
                            case GeomType.enumGeomEntity:
                                SFeatureCls entity = layer3D.GetData() as SFeatureCls;
                                if (entity != null)
                                {
                                    while (!rs.IsEOF)
                                    {
                                        // Same per-record pattern as the surface case, with entity
                                        // info.
                                        EntityInfo desInfo = rs.Info as EntityInfo;
                                        desEntityInfo.Modify(rs.CurrentID, ref desInfo);
                                        CommMethod.UpdateInfoEx(entity, rs.CurrentID, desInfo);
                                        rs.MoveNext();
                                    }
                                }
                                break;
                        }
                        System.DateTime currentTime2 = System.DateTime.Now;
                        TimeSpan ts2 = new TimeSpan(currentTime2.Ticks);
                        TimeSpan ts3 = ts2.Subtract(ts1);

                        TimeSpan ts = ts3.Duration();

                        string strTime = RalteTec.MapEditor.Plugin.InitPlugin.FormatTime(ts);
                        RalteTec.MapEditor.Plugin.InitPlugin.SetKeyValue(RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyParamByA, "[" + RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyParamByA + "]：" + System.DateTime.Now.ToString() + "：" + RalteTec.MapEditor.Plugin.Properties.Resources.String_ModifyFinished + strTime + "\r\n");
                        #endregion


                    }
                }
                // Runs whether or not anything was changed, once the query has returned a record
                // set.
                rs.Dispose();
                if (sceneCtr != null)
                {
                    // Only scene 0 is refreshed; a null scene or a negative render index skips the
                    // update.
                    Scene scene = sceneCtr.GetScene(0);
                    if (scene != null)
                    {
                        int _3dLayerIndex = layer3D.GetLayerRenderIndex();
                        if (_3dLayerIndex >= 0)
                        {
                            // Passes the layer's render index so the scene redraws that layer with
                            // the changed parameters.
                            sceneCtr.UpdateScene(scene, _3dLayerIndex, LayerOperType.SetLayerAsObjectType);
                        }

                    }

                }
                
            }
            // Reached on every path except the two failed queries, so the caller sees OK after any
            // update attempt, or when neither layer was set.
            this.DialogResult = DialogResult.OK;
        }
    }
}
