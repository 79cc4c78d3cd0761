/*
 * Builds a new point class from the first editable selected annotation layer. Each annotation
 * record with a positive ID and annotation geometry becomes one point at its anchor, and its text
 * is stored in an added Ann_Name field. GenPntByAnn checks the map and layer and asks for a target
 * path. It then creates the point class with the annotation class's fields, scale and SrID, and
 * calls GenPntByAnnEx. GenPntByAnnEx walks the annotation records under a cancellable progress
 * dialog. Both methods share the sfCls and annCls fields, so GenPntByAnnEx depends on GenPntByAnn
 * having set them first. If the walk is not cancelled, the new class is wrapped in a layer and
 * appended to the active map.
 */
using System;
using System.Collections.Generic;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.UI.Controls;
using RalteTec.GeoObjects.Att;
using System.Windows.Forms;
using RalteTec.PlugUtility;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects;
using RalteTec.GeoMap.EditUtility;
using RalteTec.MapEditor.Plugin.Properties;
using System.Diagnostics;
namespace RalteTec.MapEditor
{
    /// <summary> 
    /// 由注记类生成点文件
    /// </summary>
    class GenPntByAnnTool
    {
        /// <summary>
        /// 生成的点类
        /// </summary>
        private SFeatureCls sfCls;

        /// <summary>
        /// 要被转换的注记类
        /// </summary>
        private AnnotationCls annCls;

        /// <summary>
        /// 地图控件对象
        /// </summary>
        MapControl mapControl;

        /// <summary>
        /// 构造函数
        /// </summary>
        public GenPntByAnnTool(MapControl control)
        {
            // The control is stored unchecked; GenPntByAnn tests it and its ActiveMap before any
            // use.
            this.mapControl = control;
        }

        /// <summary>
        /// 生成点文件
        /// </summary>
        public void GenPntByAnn()
        {
            if (mapControl == null || mapControl.ActiveMap == null) return;
            Map map = mapControl.ActiveMap;
            // Only layers selected as annotation classes and editable are returned, and just the
            // first of them is converted.
            List<MapLayer> layers = map.GetEditLayer(EditLayerType.SELECT_ANNOTATIONCLS, SelectLayerControl.Editable);
            if (layers == null || layers.Count <= 0)
            {
                XMessageBox.Information(Resources.String_NoAnnClsLayer);
                return;
            }
            else
            {
                // Layer data that is not an AnnotationCls gives null here and is reported the same
                // way as an empty class.
                annCls = layers[0].GetData() as AnnotationCls;
                
                if (annCls == null || annCls.Count == 0)
                {
                    XMessageBox.Information(Resources.String_NoAnnItem);
                    return;
                }
                using (GDBSaveFileDialog saveFileDialog = new GDBSaveFileDialog())
                {
                    saveFileDialog.CanOverwrite = false;
                    // The filter offers both geodatabase sfcls entries and *.wt files, which is
                    // why the path is tested for its prefix below.
                    saveFileDialog.Filter = Resources.String_SFCls + "、" + Resources.String_XPointFile + "（*.wt）|sfcls;*.wt";
                    if (DialogResult.OK == saveFileDialog.ShowDialog())
                    {
                        string fileName = saveFileDialog.FileName;
                        sfCls = new SFeatureCls();
                        int result = 0;
                        if (fileName.ToLower().StartsWith("gdbp://"))
                        {
                            result = sfCls.Create(fileName, GeomType.GeomType_Point);
                        }
                        else
                        {
                            result = sfCls.Create("file:///" + fileName, GeomType.GeomType_Point);
                        }
                        // Create reports failure with a non-positive result. For geodatabase
                        // targets the default same-named-data message is shown.
                        if (result <= 0)
                        {
                            string info = Resources.String_FailedToCreateSFCls + Resources.String_SameNamedData;
                            if (!fileName.ToLower().StartsWith("gdbp://"))
                            {
                                // For file targets, a file left at the path after a failed create
                                // is deleted and a different message is shown; if no file is
                                // there, a third message is used.
                                if (System.IO.File.Exists(fileName))
                                {
                                    System.IO.File.Delete(fileName);
                                    info = Resources.String_6xPointCannotBeUsed + "\r\n" + Resources.String_ConfirmReged6xMidware;
                                }
                                else
                                {
                                    info = Resources.String_Create6xPointFailed;
                                }
                                // Keeps a null resource string from reaching the message box.
                                info = info == null ? "" : info;
                            }
                            XMessageBox.Information(info);
                            return;
                        }
                        // The annotation class's field list gains a 255-length string column
                        // Ann_Name before it is given to the new class. The new points therefore
                        // carry the annotation attributes plus a text column.
                        Fields annClsFields = annCls.Fields;
                        Field field = new Field();
                        field.FieldName = "Ann_Name";
                        field.FieldType = FieldType.fldStr;
                        field.MskLength = 255;
                        field.Editable = 1;
                        annClsFields.AppendField(field);
                        sfCls.Fields = annClsFields;
                        // Scale and spatial reference are copied so the anchor coordinates keep
                        // their meaning in the new class.
                        sfCls.ScaleX = annCls.ScaleX;
                        sfCls.ScaleY = annCls.ScaleY;
                        sfCls.SrID = annCls.SrID;
                        GenPntByAnnEx();
                    }
                }
            }
        }

        /// <summary>
        /// 跨线程调用
        /// </summary>
        /// <param name="layer"></param>
        private void AppendLayerCallBack(MapLayer layer)
        {
            // Reached through mapControl.Invoke, so the layer is appended on the control's thread.
            mapControl.ActiveMap.Append(layer);
        }
        
        /// <summary>
        /// 生成点文件
        /// </summary>
        private void GenPntByAnnEx()
        {
            if (annCls != null)
            {
                QueryDef queryDef = new QueryDef();
                // An update cursor is requested on the annotation class.
                queryDef.CursorType = SetCursorType.CURSOR_UPDATE;
                RecordSet records = annCls.Select(queryDef);
                if (records != null)
                {
                    // The class count is the progress maximum, and each loop pass advances the bar
                    // by one.
                    int total = annCls.Count;
                    XProgress.WaitDialog waitDialog = XProgress.CreateWaitDialog(true, new Win32Window(Process.GetCurrentProcess().MainWindowHandle));
                    string hintInfo = Resources.String_BaseOn + annCls.ClsName + Resources.String_Generate + sfCls.ClsName + "：";
                    XProgress.SetProgress(waitDialog, Resources.String_GenPointFileByAnn, hintInfo, 0, total, false);
                    Record annAtt = null;
                    records.MoveFirst();
                    while (!records.IsEOF)
                    {
                        // The bar advances before the cancel test, so the record current at cancel
                        // time is not converted.
                        XProgress.SetProgress(waitDialog, Resources.String_GenPointFileByAnn, hintInfo, 1, total, false);
                        if (waitDialog.OperateCanceled)
                        {
                            XProgress.CloseWaitDialog(ref waitDialog);
                            break;
                        }
                        long gid = records.CurrentID;
                        // Records with a non-positive ID, or whose geometry is not a GeoAnno, are
                        // skipped but still reach MoveNext.
                        if (gid > 0)
                        {
                            GeoAnno annotation = records.Geometry as GeoAnno;
                            if (annotation != null)
                            {
                                // Only the anchor position is kept, and Z is set to 0.
                                Dot anchorDot = annotation.AnchorDot;
                                GeoPoints annGeom = new GeoPoints();
                                annGeom.Append(new Dot3D(anchorDot.X, anchorDot.Y, 0));
                                PntInfo info = new PntInfo();
                                
                                Record att = new Record();
                                GeomInfo geoIno = info as GeomInfo;
                                // Point display info comes from the environment defaults. The
                                // annotation record itself is appended as the attribute record.
                                mapControl.GisEnvironment.GetDefObjInfo(ref geoIno, ref att);
                                annAtt = records.Att;
                                long gid_ = sfCls.Append(annGeom, annAtt, geoIno);
                                if (gid_ > 0)
                                {
                                    // The new point's attributes are read back so Ann_Name can be
                                    // filled, then written with UpdateAtt.
                                    Record newAtt = sfCls.GetAtt(gid_);
                                    string annText = null;
                                    switch (annotation.AnnType)
                                    {
                                        case AnnType.ANNTYPE_TEXT:
                                            annText = annotation.Text;
                                            break;
                                        // Rich annotation text is converted from HTML to a plain
                                        // string; the font and colour outputs are discarded.
                                        case AnnType.ANNTYPE_TEXT_EX:
                                            short fontColor = 0;
                                            short backgroundColor = 0;
                                            double fontSize = 0;
                                            int bcflag = 0;
                                            int fontLen = 0;
                                            int backgroundLen = 0;
                                            int fontIndex = 0;
                                            sbyte fontStyle = 0;
                                            annText = OutDriver.CvtHTMLToStr(annotation.Text, ref fontColor, ref backgroundColor, ref fontSize, ref fontIndex, ref bcflag, ref fontStyle, ref fontLen, ref backgroundLen);
                                            break;
                                    }
                                    // Annotation types other than the two handled leave annText
                                    // null, so Ann_Name is marked NULL instead of holding empty
                                    // text.
                                    if (annText == null)
                                    {
                                        newAtt.set_IsFldNULL("Ann_Name", true);
                                    }
                                    else
                                    {
                                        newAtt.set_FldVal("Ann_Name", annText);
                                    }
                                    sfCls.UpdateAtt(gid_, newAtt);

                                }
                            }
                        }
                        // Runs for every record, skipped ones included, so the cursor always
                        // reaches EOF.
                        records.MoveNext();
                    }
                    // When the user cancels, the wait dialog is already closed inside the loop, so
                    // it is not closed again here. The points appended so far stay in the new
                    // class, but no layer is added; the class is still closed.
                    if (!waitDialog.OperateCanceled)
                    {
                        XProgress.CloseWaitDialog(ref waitDialog);
                        MapLayer layer= null;
                        // The same prefix rule as at creation decides between a vector layer and a
                        // file layer.
                        if(sfCls.URL.ToLower().StartsWith("gdbp://"))
                        {
                            layer = new VectorLayer(VectorLayerType.VECTORCLS);
                        }
                        else
                        {
                            layer = new FileLayer6x();
                        }
                        layer.URL = sfCls.URL;
                        layer.Name = sfCls.ClsName;
                        // A layer that fails to connect is not appended.
                        if (layer.ConnectData())
                        {
                            mapControl.Invoke(new AppendLayerCallback(AppendLayerCallBack), layer);
                        }
                    }
                    // Runs on both the cancelled and completed paths, releasing the new class and
                    // the cursor.
                    sfCls.Close();
                    records.Dispose();
                }
            }
        }
    }
}
