/*
 * Shows a dialog that rewrites the attributes of each record in one layer whose graphic info
 * matches a condition set by the user. Each constructor takes either a 2D vector layer or a 3D
 * model layer and, by geometry type, docks one condition panel into groupControl_Condition; the 2D
 * constructor also docks a ToModifyAttribute panel into groupControl_Result. On OK,
 * simpleButton_OK_Click opens a query cursor over the layer's data and walks it once from the
 * first record. For each record it asks the condition panel whether the record matches, and for a
 * match it lets the result panel change the attribute record before writing it back by ID. The
 * start and end of a run are logged through InitPlugin.SetKeyValue with the elapsed time, and for
 * a 3D layer the scene is redrawn afterwards.
 */
using System;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using DevExpress.XtraEditors;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects.Att;
using RalteTec.PlugUtility;

using RalteTec.Scene3D;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;

using RalteTec.MapEditor.Plugin;


namespace RalteTec.MapEditor
{
    /// <summary>
    /// An instance sets only one of vLayer or layer3D, chosen by which constructor runs; the OK
    /// handler tests vLayer first, so that choice decides the whole path.
    /// </summary>
    internal class UMAttrByParam : XtraForm
    {

        #region 数据成员
        /// <summary>
        /// Set by the vector-layer constructor only; null in instances built from a model layer.
        /// </summary>
        RalteTec.GeoMap.VectorLayer vLayer;
        /// <summary>
        /// Set by the model-layer constructor only; null in instances built from a vector layer.
        /// </summary>
        RalteTec.Scene3D.ModelLayer layer3D;
        /// <summary>
        /// Created by the vector-layer constructor whenever the layer is non-null; its Modify edits
        /// an attribute record passed by ref.
        /// </summary>
        ToModifyAttribute mAttr;
        /// <summary>
        /// Only one of the condition panel fields below is created per instance, matching the
        /// layer's geometry type; the rest stay null.
        /// </summary>
        ModifyPntInfo srcPntInfo;
        ModifyLinInfo srcLinInfo;
        ModifyRegInfo srcRegInfo;
        ModifyAnnInfo srcAnnInfo;
        ModifyEntityInfo srcEntityInfo;
        ModifySurfaceInfo srcSurfaceInfo;
        /// <summary>
        /// Captured once at construction from the application's active contents view; null when app
        /// is null or that view is not a scene view, and then no redraw follows a 3D update.
        /// </summary>
        RalteTec.Scene3D.SceneControl sceneCtr;
        private System.ComponentModel.IContainer components;
        private SimpleButton simpleButton_Cancel;
        private SimpleButton simpleButton_OK;
        private GroupControl groupControl_Result;
        private GroupControl groupControl_Condition;
        #endregion

        #region 构造函数

        public UMAttrByParam(PluginEngine.IApplication app, RalteTec.GeoMap.VectorLayer vLayer)
        {
            // Must run first so the group controls exist before panels are added to them.
            InitializeComponent();

            this.vLayer = vLayer;

            if (vLayer != null)
            {
                // Geometry types other than the four listed get no condition panel; the OK handler
                // skips the record loop for those same types, so a missing panel is never read.
                switch (this.vLayer.GeometryType)
                {
                    case GeomType.enmPoint:
                        {
                            srcPntInfo = new ModifyPntInfo(app, vLayer);

                            srcPntInfo.Dock = System.Windows.Forms.DockStyle.Fill;

                            this.groupControl_Condition.Controls.Add(srcPntInfo);

                        }
                        break;
                    case GeomType.enmLine:
                        {
                            srcLinInfo = new ModifyLinInfo(app, vLayer);

                            srcLinInfo.Dock = System.Windows.Forms.DockStyle.Fill;

                            this.groupControl_Condition.Controls.Add(srcLinInfo);

                        }
                        break;
                    case GeomType.enmRegion:
                        {
                            srcRegInfo = new ModifyRegInfo(app, vLayer);

                            srcRegInfo.Dock = System.Windows.Forms.DockStyle.Fill;

                            this.groupControl_Condition.Controls.Add(srcRegInfo);

                        }
                        break;
                    case GeomType.enmTxtAnno:
                        {
                            srcAnnInfo = new ModifyAnnInfo(app, vLayer);

                            srcAnnInfo.Dock = System.Windows.Forms.DockStyle.Fill;

                            this.groupControl_Condition.Controls.Add(srcAnnInfo);
                        }
                        break;

                }

                // Built for every non-null vector layer whatever its geometry type, and docked
                // after the condition panel.
                mAttr = new ToModifyAttribute(vLayer);

                mAttr.Dock = System.Windows.Forms.DockStyle.Fill;

                this.groupControl_Result.Controls.Add(mAttr);


            }
        }

        /// <summary>
        /// 三维模型层（块段、实体）的参数改属性
        /// </summary>
        public UMAttrByParam(PluginEngine.IApplication app, RalteTec.Scene3D.ModelLayer mLayer)
        {
            InitializeComponent();

            this.layer3D = mLayer;
            // A null app, or an active view that is not a scene view, leaves sceneView null rather
            // than throwing.
            PluginEngine.ISceneContentsView sceneView = app == null ? null : app.ActiveContentsView as PluginEngine.ISceneContentsView;
            this.sceneCtr = sceneView == null ? null : sceneView.SceneControl;

            // A null model layer leaves both group controls empty.
            if (layer3D != null)
            {
                switch (this.layer3D.GeometryType)
                {
                    case GeomType.enmSurface:
                        srcSurfaceInfo = new ModifySurfaceInfo(layer3D);
                        srcSurfaceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
                        this.groupControl_Condition.Controls.Add(srcSurfaceInfo);
                        break;
                    case GeomType.enmEntity:
                        srcEntityInfo = new ModifyEntityInfo(layer3D);
                        srcEntityInfo.Dock = System.Windows.Forms.DockStyle.Fill;
                        this.groupControl_Condition.Controls.Add(srcEntityInfo);
                        break;
                }
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 按条件修改图层属性（二维矢量图层和三维模型图层）
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // When vLayer is null the layer3D branch is tried; if both are null nothing is
            // changed, but DialogResult is still set to OK and the dialog closes.
            if (vLayer != null)
            {
                RalteTec.GeoDataBase.IVectorCls cls = vLayer.GetData() as RalteTec.GeoDataBase.IVectorCls;
                // These early returns skip the DialogResult assignment at the end, so the dialog
                // stays open.
                if (cls == null)
                {
                    return;
                }

                vLayer.ReCreateLayerNo();

                RalteTec.GeoDataBase.QueryDef qDef = new RalteTec.GeoDataBase.QueryDef();
                // No filter is put on qDef here, so the cursor covers the records of the class and
                // matching is done record by record in the loops below.
                qDef.CursorType = RalteTec.GeoDataBase.SetCursorType.Query;

                RalteTec.GeoDataBase.RecordSet rSet = cls.Select(qDef);
                if (rSet == null)
                {
                    return;
                }


                #region 根据图层的类型对需要处理的物体进行属性修改（同时运用读取和存储日志）
                // These are the same four types as in the constructor switch, so inside each case
                // the matching srcXxxInfo field is non-null.
                if (vLayer.GeometryType == GeomType.enmPoint || vLayer.GeometryType == GeomType.enmLine || vLayer.GeometryType == GeomType.enmRegion ||
                    vLayer.GeometryType == GeomType.enmTxtAnno)
                {
                    DateTime BeginTime = DateTime.Now;
                    // The start ticks are wrapped in a TimeSpan so the end time can later be
                    // subtracted from them.
                    TimeSpan FormBegin = new TimeSpan(BeginTime.Ticks);
                    // Writes a start entry under the modify-by-parameter key with the current
                    // time, before any record is touched.
                    InitPlugin.SetKeyValue(Plugin.Properties.Resources.String_ModifyAttrByP, "[" + Plugin.Properties.Resources.String_ModifyAttrByP + "]：" + DateTime.Now.ToString() + "：" + Plugin.Properties.Resources.String_Begining + Plugin.Properties.Resources.String_ModifyAttrByP + "\r\n");
                    RalteTec.GeoObjects.Att.Record attRecord = null;
                    // Puts the cursor on the first record; each loop below then reads, tests and
                    // advances once per record.
                    rSet.MoveFirst();

                    switch (vLayer.GeometryType)
                    {
                        #region 如果是点图层的话，依次修改ID对应的属性
                        case RalteTec.GeoObjects.GeomType.enmPoint:
                            {
                                while (!rSet.IsEOF)
                                {
                                    attRecord = rSet.Att;

                                    // The cast uses as, so a record whose Info is not a PntInfo
                                    // passes null to NeedModify.
                                    PntInfo pInfo = rSet.Info as PntInfo;

                                    if (srcPntInfo.NeedModify(pInfo))
                                    {
                                        // Modify receives the current attribute record by ref and
                                        // may replace it; the resulting reference is what
                                        // UpdateAtt writes under the cursor's current ID.
                                        mAttr.Modify(ref attRecord);

                                        cls.UpdateAtt(rSet.CurrentID, attRecord);
                                    }

                                    // MoveNext sits outside the match test so the cursor advances
                                    // on every record; inside the test, the first record that does
                                    // not match would never be left.
                                    rSet.MoveNext();
                                }
                            }
                            break;
                        #endregion

                        #region 如果是线图层的话，依次修改ID对应的属性
                        case RalteTec.GeoObjects.GeomType.enmLine:
                            {
                                while (!rSet.IsEOF)
                                {
                                    attRecord = rSet.Att;

                                    LinInfo lInfo = rSet.Info as LinInfo;

                                    // Same read, test, modify and write sequence as for points,
                                    // with the line condition panel.
                                    if (srcLinInfo.NeedModify(lInfo))
                                    {
                                        mAttr.Modify(ref attRecord);

                                        cls.UpdateAtt(rSet.CurrentID, attRecord);
                                    }

                                    rSet.MoveNext();
                                }
                            }
                            break;
                        #endregion

                        #region 如果是面图层的话，依次修改ID对应的属性
                        case RalteTec.GeoObjects.GeomType.enmRegion:
                            {
                                while (!rSet.IsEOF)
                                {
                                    attRecord = rSet.Att;

                                    RegInfo rInfo = rSet.Info as RegInfo;

                                    // Same sequence again, with the region condition panel.
                                    if (srcRegInfo.NeedModify(rInfo))
                                    {
                                        mAttr.Modify(ref attRecord);

                                        cls.UpdateAtt(rSet.CurrentID, attRecord);
                                    }

                                    rSet.MoveNext();
                                }
                            }
                            break;
                        #endregion

                        #region 如果是文字图层的话，依次修改ID对应的属性
                        case RalteTec.GeoObjects.GeomType.enmTxtAnno:
                            {
                                while (!rSet.IsEOF)
                                {
                                    attRecord = rSet.Att;

                                    RalteTec.GeoObjects.Geometry.IGeometry igeometry = rSet.Geometry;

                                    // A record whose geometry is not a TextAnno is passed over
                                    // without being tested or changed.
                                    if (igeometry is RalteTec.GeoObjects.Geometry.TextAnno)
                                    {
                                        // The GetAnnInfo result is cast with as, and a null result
                                        // is handed to NeedModify as is.
                                        TextAnnInfo AnnInfo = (igeometry as RalteTec.GeoObjects.Geometry.TextAnno).GetAnnInfo() as TextAnnInfo;

                                        if (srcAnnInfo.NeedModify(AnnInfo))
                                        {
                                            mAttr.Modify(ref attRecord);

                                            cls.UpdateAtt(rSet.CurrentID, attRecord);
                                        }
                                    }

                                    rSet.MoveNext();
                                }
                            }
                            break;
                        #endregion

                    }

                    DateTime EndTime = DateTime.Now;
                    TimeSpan FormEnd = new TimeSpan(EndTime.Ticks);
                    // Begin minus end is negative, and Duration turns it into its absolute value:
                    // a start at tick 1,000 and an end at tick 4,000 give -3,000 ticks, which
                    // becomes 3,000 ticks before FormatTime renders it for the log.
                    TimeSpan Dvalue = FormBegin.Subtract(FormEnd);
                    TimeSpan Dura = Dvalue.Duration();
                    string FormatDuration = InitPlugin.FormatTime(Dura);
                    // Writes the finish entry with the formatted elapsed time, under the same key
                    // as the start entry.
                    InitPlugin.SetKeyValue(Plugin.Properties.Resources.String_ModifyAttrByP, "[" + Plugin.Properties.Resources.String_ModifyAttrByP + "]：" + DateTime.Now.ToString() + "：" + Plugin.Properties.Resources.String_ModifyFinished + FormatDuration + "\r\n");
                }

                // Runs after the loop, and also when the geometry type skipped the loop; the early
                // returns above happen only when no cursor was obtained.
                rSet.Dispose();

                #endregion

            }

            #region 三维模型属性条件匹配并修改模型属性
            else if (layer3D != null)
            {

                // Follows the same query-and-walk steps as the 2D branch, with the surface and
                // entity panels as the condition, but without the ReCreateLayerNo call.
                RalteTec.GeoDataBase.IVectorCls cls = layer3D.GetData() as RalteTec.GeoDataBase.IVectorCls;
                if (cls == null)
                {
                    return;
                }

                RalteTec.GeoDataBase.QueryDef qDef = new RalteTec.GeoDataBase.QueryDef();
                qDef.CursorType = RalteTec.GeoDataBase.SetCursorType.Query;

                RalteTec.GeoDataBase.RecordSet rSet = cls.Select(qDef);
                if (rSet == null)
                {
                    return;
                }

                #region 根据图层的类型对需要处理的物体进行属性修改（同时运用读取和存储日志）
                // Surface and entity are the only types the model-layer constructor gives a
                // condition panel, so the loop runs only for those.
                if (layer3D.GeometryType == GeomType.enmSurface || layer3D.GeometryType == GeomType.enmEntity)
                {
                    DateTime BeginTime = DateTime.Now;
                    TimeSpan FormBegin = new TimeSpan(BeginTime.Ticks);
                    InitPlugin.SetKeyValue(Plugin.Properties.Resources.String_ModifyAttrByP, "[" + Plugin.Properties.Resources.String_ModifyAttrByP + "]：" + DateTime.Now.ToString() + "：" + Plugin.Properties.Resources.String_Begining + Plugin.Properties.Resources.String_ModifyAttrByP + "\r\n");
                    RalteTec.GeoObjects.Att.Record attRecord = null;

                    rSet.MoveFirst();

                    switch (layer3D.GeometryType)
                    {
                        #region 如果是面块图层的话，依次修改ID对应的属性
                        case RalteTec.GeoObjects.GeomType.enmSurface:
                            {
                                while (!rSet.IsEOF)
                                {
                                    attRecord = rSet.Att;

                                    // The info is cast with as, so a record whose Info is of
                                    // another type passes null to NeedModify.
                                    RalteTec.GeoObjects.Info.SurfaceInfo sInfo = rSet.Info as RalteTec.GeoObjects.Info.SurfaceInfo;

                                    if (srcSurfaceInfo.NeedModify(sInfo))
                                    {
                                        mAttr.Modify(ref attRecord);

                                        cls.UpdateAtt(rSet.CurrentID, attRecord);
                                    }

                                    rSet.MoveNext();
                                }

                            }
                            break;
                        #endregion

                        #region 如果是实体的话，依次修改ID对应的属性
                        case RalteTec.GeoObjects.GeomType.enmEntity:
                            {
                                while (!rSet.IsEOF)
                                {
                                    attRecord = rSet.Att;

                                    // Same as the surface case, using EntityInfo and the entity
                                    // condition panel.
                                    RalteTec.GeoObjects.Info.EntityInfo eInfo = rSet.Info as RalteTec.GeoObjects.Info.EntityInfo;

                                    if (srcEntityInfo.NeedModify(eInfo))
                                    {
                                        mAttr.Modify(ref attRecord);

                                        cls.UpdateAtt(rSet.CurrentID, attRecord);

                                    }

                                    rSet.MoveNext();
                                }
                            }
                            break;
                        #endregion

                    }

                    DateTime EndTime = DateTime.Now;
                    TimeSpan FormEnd = new TimeSpan(EndTime.Ticks);
                    TimeSpan Dvalue = FormBegin.Subtract(FormEnd);
                    TimeSpan Dura = Dvalue.Duration();
                    string FormatDuration = InitPlugin.FormatTime(Dura);
                    InitPlugin.SetKeyValue(Plugin.Properties.Resources.String_ModifyAttrByP, "[" + Plugin.Properties.Resources.String_ModifyAttrByP + "]：" + DateTime.Now.ToString() + "：" + Plugin.Properties.Resources.String_ModifyFinished + FormatDuration + "\r\n");
                }

                // Closes the cursor before the scene is redrawn, whether or not the loop ran.
                rSet.Dispose();
               

                #endregion

                // After the records are written, scene 0 of the captured control is redrawn for
                // this layer's render index; without a scene control the changes are stored but
                // not redrawn here.
                if (sceneCtr != null)
                {
                    RalteTec.Scene3D.Scene scene = sceneCtr.GetScene(0);
                    if (scene != null)
                    {
                        int layerNo = layer3D.GetLayerRenderIndex();
                        // This guard is needed before the uint cast, since a render index of -1
                        // would otherwise become 4294967295.
                        if (layerNo >= 0)
                        {
                            sceneCtr.UpdateScene(scene, (uint)layerNo, null);
                        }
                    }
                }
            }

            #endregion

            // Setting DialogResult on a modally shown form closes it; this line is reached once
            // either branch finishes without an early return.
            this.DialogResult = DialogResult.OK;

        }

        /// <summary>
        /// Releases the designer's component container only when called with disposing true, then
        /// lets the base form release its own resources.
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
        /// 设计器要求的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UMAttrByParam));
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Result = new DevExpress.XtraEditors.GroupControl();
            this.groupControl_Condition = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Condition)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // groupControl_Result
            // 
            resources.ApplyResources(this.groupControl_Result, "groupControl_Result");
            this.groupControl_Result.Name = "groupControl_Result";
            // 
            // groupControl_Condition
            // 
            resources.ApplyResources(this.groupControl_Condition, "groupControl_Condition");
            this.groupControl_Condition.Name = "groupControl_Condition";
            // 
            // UMAttrByParam
            // 
            this.AcceptButton = this.simpleButton_OK;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupControl_Result);
            this.Controls.Add(this.groupControl_Condition);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UMAttrByParam";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Condition)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
