/*
 * Runs a rectangle spatial query over the layers listed in a table. The rectangle comes either
 * from dragging on the map control or from two corners typed into a dialog. Mouse and key input is
 * forwarded to a rectangle helper, and its Finish event starts the query; around cancel calls a
 * shared escFlag makes Finish skip the query. For each table row, matching features are copied
 * into a new feature or annotation class, which is added to the active map or removed again if the
 * copy fails. A summary of class names and counts is shown, and every Finish ends by calling
 * SetBasTool(null) on the map control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap;
using RalteTec.PlugUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoDataBase;
using RalteTec.MapEditor.Plugin;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 交互式空间查询中的矩形查询工具
    /// </summary>
    class InterActiveQueryRectTool : RalteTec.GISControl.GISBasTool
    {
        /// <summary>
        /// Created once in the constructor and shared by every handler below; its Finish event
        /// feeds recTool_Finish.
        /// </summary>
        IARect rectTool;                                        //矩形交互工具
        RalteTec.GISControl.MapControl mapControl;                //地图控件
        /// <summary>
        /// Mapped to a SpaQueryMode in IAQueryRect: 0 partial overlap, 1 full containment, 2
        /// intersect, 3 only touch. Any other value leaves the mode at the enum's default value.
        /// </summary>
        int queryType;                                          //查询模式
        /// <summary>
        /// Set true only while a cancel is passed to the helper, so a Finish raised during that
        /// cancel skips the query; it is reset to false right after.
        /// </summary>
        bool escFlag;                                           //Esc查询流程中断标识
        DataTable dataTable;
        /// <summary>
        /// Last cursor position in window coordinates; the typed-input dialog starts from it.
        /// </summary>
        Point ptMove = new Point();
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="control">地图控件</param>
        public InterActiveQueryRectTool(RalteTec.GISControl.MapControl control,int queryType,DataTable dataTable)
        {
            this.mapControl = control;
            this.queryType = queryType;
            this.dataTable = dataTable;
            this.rectTool = new IARect(this.mapControl, null, false, false, this.mapControl.Transformation, null, true);
            // The helper's Finish is wired here, so every completed rectangle, dragged or typed,
            // ends in recTool_Finish.
            this.rectTool.Finish += new RalteTec.GeoMap.ToolEventHandler(recTool_Finish);
            this.Active += new RalteTec.GeoMap.ToolEventHandler(IAQueryRectTool_Active);
            this.Unactive += new RalteTec.GeoMap.ToolEventHandler(IAQueryRectTool_Unactive);
            this.Cancel += new RalteTec.GeoMap.ToolEventHandler(IAQueryRectTool_Cancel);
            this.PreRefresh += new RalteTec.GeoMap.ToolEventHandler(IAQueryRectTool_PreRefresh);
            this.PostRefresh += new RalteTec.GeoMap.ToolEventHandler(IAQueryRectTool_PostRefresh);
        }

        /// <summary>
        /// 地图子类型
        /// </summary>
        public override int SubType
        {
            get
            {
                // The map control can identify this tool by the IAQueryRect state value.
                return (int)MapControlState.IAQueryRect;
            }
        }

        #region GISBasTool 成员

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // The helper tracks the drag across down, move and up, and raises Finish when the
            // rectangle is complete.
            this.rectTool.OnMouseDown(sender, e);
            return 0;
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Stored before forwarding, so AccurateInput converts the position the pointer last
            // had.
            ptMove = e.Location;
            this.rectTool.OnMouseMove(sender, e);
            return 0;
        }

        /// <summary>
        /// 鼠标放开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            this.rectTool.OnMouseUp(sender, e);
            return 0;
        }

        /// <summary>
        /// 键盘按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // A helper is built on each key press, so hotkeys are read from the map control's
            // manager at the time of the press.
            HotKeyHelp hotKeyHelp = new HotKeyHelp(mapControl.HotKeyManage);
            if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.Cancel, e))
            {
                // escFlag brackets the forwarded Cancel key: if the helper raises Finish while
                // cancelling, recTool_Finish skips the query but still clears the base tool.
                escFlag = true;
                this.rectTool.OnKeyDown(sender, e);
                escFlag = false;
                return 0;
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.AccurateInput, e))
            {
                RalteTec.GeoMap.MapLayer selLyr = null;
                // With a null or empty table, or a row 0 whose column 4 is not a MapLayer, selLyr
                // stays null and the key press does nothing.
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    selLyr = dataTable.Rows[0][4] as MapLayer;
                }

                if (selLyr != null)
                {
                    double x = 0, y = 0;
                    // Converts ptMove from window to map coordinates of selLyr, so the dialog is
                    // given the cursor's map position.
                    CoordinateTran.WpToMp(mapControl.Transformation, selLyr, ptMove.X, ptMove.Y, ref x, ref y);
                    InputRectLocationForm iRectForm1 = new InputRectLocationForm(x, y);
                    if (iRectForm1.ShowDialog() == DialogResult.OK)
                    {
                        // Cancels any drag in progress before the typed rectangle is used. The
                        // flag is set so a Finish raised by this cancel skips the query.
                        escFlag = true;
                        this.rectTool.OnKeyDown(sender, new KeyEventArgs(hotKeyHelp.InputEditGroup.Cancel.Key));
                        escFlag = false;
                        RalteTec.GeoObjects.Geometry.GeoRect rect = new RalteTec.GeoObjects.Geometry.GeoRect();
                        // Normalises the typed corners so the left-bottom corner gets the smaller
                        // X and Y and the right-top corner the larger. Example: Dot1 (5, 2) and
                        // Dot2 (1, 8) give xMin 1, yMin 2, xMax 5, yMax 8.
                        double xMin = iRectForm1.Dot1.X > iRectForm1.Dot2.X ? iRectForm1.Dot2.X : iRectForm1.Dot1.X;
                        double yMin = iRectForm1.Dot1.Y < iRectForm1.Dot2.Y ? iRectForm1.Dot1.Y : iRectForm1.Dot2.Y;
                        double xMax = iRectForm1.Dot1.X > iRectForm1.Dot2.X ? iRectForm1.Dot1.X : iRectForm1.Dot2.X;
                        double yMax = iRectForm1.Dot1.Y < iRectForm1.Dot2.Y ? iRectForm1.Dot2.Y : iRectForm1.Dot1.Y;
                        rect.SetLBDot(new RalteTec.GeoObjects.Geometry.Dot(xMin, yMin));
                        rect.SetRTDot(new RalteTec.GeoObjects.Geometry.Dot(xMax, yMax));
                        // The typed rectangle goes through the same handler as a dragged one, so
                        // it runs the query and clears the base tool. escFlag is already false
                        // again by this point.
                        this.recTool_Finish(sender, new RalteTec.GeoMap.ToolEventArgs(0, rect));
                        // Disposed right after the handler returns, so the query path must not
                        // keep rect beyond that call.
                        rect.Dispose();
                    }
                    // The dialog is disposed whether it was confirmed or dismissed.
                    iRectForm1.Dispose();
                }
            }
            return 0;
        }

        #endregion
        #region 内部方法

        void IAQueryRectTool_PostRefresh(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            // Lets the helper redraw after each map refresh.
            this.rectTool.PostRefresh();
        }

        void IAQueryRectTool_PreRefresh(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
        }

        void IAQueryRectTool_Cancel(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            this.rectTool.Cancel();
        }

        void IAQueryRectTool_Unactive(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            // Deactivation pauses the helper rather than cancelling it; the Active handler calls
            // Start again.
            this.rectTool.Pause();
        }

        void IAQueryRectTool_Active(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            // Ends any current flashing before the helper starts, then flashes the selection set
            // again.
            mapControl.EndFlash();
            this.rectTool.Start();
            mapControl.FlashSelectSet();
        }

        /// <summary>
        /// rectTool事件
        /// </summary>
        void recTool_Finish(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
           // False only when Finish did not come from a cancel bracketed by escFlag.
           if (!escFlag)
            {
                TimeSpan dj, dj1;
                string strT;
                DateTime curTime = DateTime.Now;
                // Start and end times are kept as tick TimeSpans, and their absolute difference is
                // formatted. Example: readings 1.5 s apart give a 1.5 s span for FormatTime.
                dj = new TimeSpan(curTime.Ticks);
                string strKey = Resources.String_InteractiveSpatialQuery;
                string str = "[" + Resources.String_InteractiveSpatialQuery + "]:" + DateTime.Now + ":" + Resources.String_BeginInteractiveSpatialQuery + "\r\n";
                // A start message with the current time is stored under the query's resource key;
                // the finish message at the end uses the same key.
                InitPlugin.SetKeyValue(strKey, str);

                this.IAQueryRect(e.Geom);

                DateTime curTime1 = DateTime.Now;
                dj1 = new TimeSpan(curTime1.Ticks);
                TimeSpan ts = dj1.Subtract(dj).Duration();
                strT = InitPlugin.FormatTime(ts);

                InitPlugin.SetKeyValue(Resources.String_InteractiveSpatialQuery, "[" + Resources.String_InteractiveSpatialQuery + "]:" + DateTime.Now + ":" + Resources.String_FinishInteractiveSpatialQuerySumTime + strT + "\r\n");
            }
            // Runs whether or not the query ran, so a finished and a cancelled rectangle both
            // clear the map control's base tool.
            this.mapControl.SetBasTool(null);
        }
        /// <summary>
        /// 空间查询
        /// </summary>
        /// <param name="obj"></param>
        void IAQueryRect(object obj)
        {
            // Nothing is queried, and no progress dialog is opened, when the helper delivered no
            // geometry.
            if (obj == null)
            {
                return;
            }
            // The active map's projection is the target when layer corners are converted below.
            RalteTec.GeoObjects.SpatialRef.SRefData sRefData = mapControl.ActiveMap.GetProjTrans();
            RalteTec.GeoObjects.Geometry.GeoRect gRect = null;
            RalteTec.GeoObjects.Geometry.Rect rect = null;
            double pX1 = 0, pY1 = 0;
            double pX2 = 0, pY2 = 0; 
            if (obj != null)
            {
                // The geometry must be a GeoRect; any other type makes this cast throw.
                gRect = (RalteTec.GeoObjects.Geometry.GeoRect)obj;
            }
            RalteTec.GeoDataBase.SpaQueryMode Mode = default(RalteTec.GeoDataBase.SpaQueryMode);
            switch (queryType)
            {
                case 0:
                    Mode = RalteTec.GeoDataBase.SpaQueryMode.SFQPartOverlap;
                    break;
                case 3:
                    Mode = RalteTec.GeoDataBase.SpaQueryMode.SFQOnlyTouch;
                    break;
                case 1:
                    Mode = RalteTec.GeoDataBase.SpaQueryMode.SFQFullContain;
                    break;
                case 2:
                    Mode = RalteTec.GeoDataBase.SpaQueryMode.SFQIntersect;
                    break;
                default:
                    break;
            }

            //Create Query define;
            RalteTec.GeoDataBase.QueryDef querydef2 = new RalteTec.GeoDataBase.QueryDef();
            //Create  selected option;
            RalteTec.GeoDataBase.SelectToClsOption curOption = new RalteTec.GeoDataBase.SelectToClsOption();
            // One option object with SelFetchFType set to 1 is shared by the SelectToCls call of
            // every row.
            curOption.SetOption(RalteTec.GeoDataBase.SelToClsType.SelFetchFType, 1);
            int count = dataTable.Rows.Count;
            RalteTec.PlugUtility.XProgress.WaitDialog pBarPara;
            // The wait dialog is owned by the process main window. Its maximum is the row count,
            // and it advances once per row.
            pBarPara = RalteTec.PlugUtility.XProgress.CreateWaitDialog(false, new Win32Window(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle));
            RalteTec.PlugUtility.XProgress.SetProgress(pBarPara, Resources.String_SpatialQuery, Resources.String_QueryRate+Resources.String_Colon , new decimal(0), count, false);
            bool isOK = false;                      //空间查询是否成功的标识
            String MString = "";                    //返回记录集中的地图名+索引个数
            foreach (DataRow dr in dataTable.Rows)
            {
                //标识: type+图名+空间查询条件+生成结果个数生成结果图层名+生成结果图层类型
                RalteTec.GeoMap.MapLayer layer = dr[4] as MapLayer;
                // When the active map projects on the fly, the rectangle corners go through a
                // transformation from the layer's spatial reference to the map's. Otherwise the
                // corners are used unchanged.
                if (mapControl.ActiveMap.IsProjTrans)
                {
                    RalteTec.GeoObjects.SpatialRef.SRefData sRefData2 = layer.GetSrefInfo();
                    gRect.DisperseToDots(0.2);
                    RalteTec.GeoObjects.Geometry.Dot dot1 = gRect.GetLBDot();
                    RalteTec.GeoObjects.Geometry.Dot dot2 = gRect.GetRTDot();

                    RalteTec.GeoMap.Transformation tranM = new Transformation();
                    tranM.IsProjTrans = true;
                    tranM.SetSourceSRef(sRefData2);
                    tranM.SetTargetSRef(sRefData);
                    tranM.MpToLp(dot1.X, dot1.Y, ref pX1, ref pY1);
                    tranM.MpToLp(dot2.X, dot2.Y, ref pX2, ref pY2);
                    // Each row gets its own query rectangle, because layers can have different
                    // spatial references.
                    rect = new RalteTec.GeoObjects.Geometry.Rect(pX1, pY1, pX2, pY2);

                }
                else
                {
                    gRect.DisperseToDots(0.2);
                    RalteTec.GeoObjects.Geometry.Dot dotLB = gRect.GetLBDot();
                    RalteTec.GeoObjects.Geometry.Dot dotRT = gRect.GetRTDot();
                    rect = new RalteTec.GeoObjects.Geometry.Rect(dotLB.X, dotLB.Y, dotRT.X, dotRT.Y);
                }
                // Each row starts from a fresh query definition, so an empty filter leaves it unfiltered.
                querydef2 = new RalteTec.GeoDataBase.QueryDef();
                // Column 3 is applied only when it is a non-empty string; a null or non-string
                // value leaves the query purely spatial.
                if (!string.IsNullOrEmpty(dr[3] as string))
                    querydef2.Filter = dr[3] as string;
                querydef2.SetRect(rect, Mode);

                // Progress shows the layer name and the row's 1-based position. For example, the
                // third of five rows sets 3 of 5.
                RalteTec.PlugUtility.XProgress.SetProgress(pBarPara, Resources.String_SpatialQuery, layer.Name+Resources.String_Colon, new decimal(dataTable.Rows.IndexOf(dr) + 1), count, false);
                // On user cancel the dialog is closed here and the loop stops. Rows already
                // processed keep their results and layers.
                if (pBarPara.OperateCanceled)
                {
                    RalteTec.PlugUtility.XProgress.CloseWaitDialog(ref pBarPara);
                    break;
                }
                //结果图名
                string fileName = dr[5] as string;

                // Annotation layers are copied into a new AnnotationCls; every other layer goes
                // into a new SFeatureCls with the source's geometry type.
                if (layer.GeometryType == RalteTec.GeoObjects.GeomType.Annotation)
                {
                    RalteTec.GeoDataBase.AnnotationCls pAnno = layer.GetData() as RalteTec.GeoDataBase.AnnotationCls;
                    RalteTec.GeoDataBase.AnnotationCls pCls = new AnnotationCls();
                    if (fileName.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // If the result class cannot be created, the row is skipped without
                        // querying.
                        if (pCls.Create(fileName) <= 0)
                            continue;
                    }
                    else
                    {
                        RalteTec.GeoDataBase.SFeatureCls pFeaCls = new SFeatureCls();
                        // For file output, a simple-surface feature class file is created and
                        // closed first. The annotation class is then opened from that file with
                        // the @ann suffix.
                        if (pFeaCls.Create("file:///" + fileName, RalteTec.GeoObjects.GeomType.SimpleSurface) <= 0)
                            continue;
                        pFeaCls.Close();
                        if (File.Exists(fileName))
                        {
                            if (!pCls.Open(("file:///" + fileName) + "@ann"))
                                continue;
                        }
                    }
                    // Copies the features that match querydef2 from the source into pCls. isOK is
                    // overwritten for each row.
                    isOK = pAnno.SelectToCls(querydef2, pCls, curOption);
                    if (isOK)
                    {
                        // The result takes the source's spatial reference ID and scales. Name and
                        // count are read before Close.
                        pCls.SrID = pAnno.SrID;
                        pCls.ScaleX = pAnno.ScaleX;
                        pCls.ScaleY = pAnno.ScaleY;
                        string clsName = pCls.ClsName;
                        int count1 = pCls.Count;
                        pCls.Close();

                        if (fileName.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
                        {
                            //将新生成的要素类放到图上
                            RalteTec.GeoMap.VectorLayer addClsVectorLayer = new RalteTec.GeoMap.VectorLayer(RalteTec.GeoMap.VectorLayerType.Annotation);
                            addClsVectorLayer.URL = fileName;
                            // The layer is named after the last '/'-separated segment of the
                            // result URL.
                            addClsVectorLayer.Name = fileName.Substring(fileName.LastIndexOf('/') + 1);
                            if (addClsVectorLayer.ConnectData())
                            {
                                mapControl.ActiveMap.Append(addClsVectorLayer);
                            }
                        }
                        else
                        {
                            string newUrl = "file:///" + fileName;
                            RalteTec.GeoMap.FileLayer6x addFileLayer = new RalteTec.GeoMap.FileLayer6x();
                            addFileLayer.URL = newUrl;
                            // The layer is named after the text following the last backslash of
                            // the file URL, so a Windows path gives just the file name.
                            addFileLayer.Name = newUrl.Substring(newUrl.LastIndexOf('\\') + 1);
                            if (addFileLayer.ConnectData())
                                mapControl.ActiveMap.Append(addFileLayer);
                        }
                        // Each successful row adds one line with its class name and feature count
                        // to the summary shown after the loop.
                        MString += Resources.String_ResultName + ":" + clsName + Resources.String_FactorCount + ":" + count1.ToString() + "\r\n";

                    }
                    else
                    {
                        //将临时的要素类删除
                        if (fileName.ToLower().StartsWith("gdbp://"))
                        {
                            // The ID and database URL are read before pCls is closed. The database
                            // is then reopened by URL to remove the class.
                            int ClsID = pCls.ClsID;
                            string curUrl = pCls.GDataBase.URL;
                            pCls.Close();
                            RalteTec.GeoDataBase.DataBase task;
                            task = RalteTec.GeoDataBase.DataBase.OpenByURL(curUrl);
                            if (task != null)
                            {
                                AnnotationCls.Remove(task, ClsID);
                                task.Close();
                            }
                        }
                        else
                        {
                            pCls.Close();
                            string tempFile = fileName;
                            // Removes the result file and any companion file whose name ends in ~.
                            if (File.Exists(tempFile))
                            {
                                File.Delete(tempFile);
                            }
                            if (File.Exists(tempFile + "~"))
                            {
                                File.Delete(tempFile + "~");
                            }
                        }
                    }

                }
                else
                {
                    // Here the layer data is expected to be an SFeatureCls; for any other type the
                    // as-cast yields null.
                    RalteTec.GeoDataBase.SFeatureCls pFCls = layer.GetData() as RalteTec.GeoDataBase.SFeatureCls;
                    RalteTec.GeoObjects.GeomType pGeomType = pFCls.GeomType;
                    RalteTec.GeoDataBase.SFeatureCls pCls = new SFeatureCls();
                    if (fileName.ToLower().StartsWith("gdbp://"))
                    {
                        if (pCls.Create(fileName, pGeomType) <= 0)
                            continue;
                    }
                    else
                    {
                        // File output is created directly at the file URL with the source geometry
                        // type.
                        if (pCls.Create("file:///" + fileName, pGeomType) <= 0)
                            continue;
                    }
                    
                    // Same copy as in the annotation branch, but between feature classes.
                    isOK = pFCls.SelectToCls(querydef2, pCls, curOption);
                    if (isOK)
                    {
                        // Copies the source's spatial reference ID and scales. Name and count are
                        // read before Close, as in the annotation branch.
                        pCls.SrID = pFCls.SrID;
                        pCls.ScaleX = pFCls.ScaleX;
                        pCls.ScaleY = pFCls.ScaleY;
                        string clsName = pCls.ClsName;
                        int count1 = pCls.Count;
                        pCls.Close();

                        // Result classes in a geodatabase are added as simple vector layers; file
                        // results are added as file layers.
                        if (fileName.ToLower().StartsWith("gdbp://"))
                        {
                            //将新生成的要素类放到图上
                            RalteTec.GeoMap.VectorLayer addClsVectorLayer = new RalteTec.GeoMap.VectorLayer(RalteTec.GeoMap.VectorLayerType.Simple);
                            addClsVectorLayer.URL = fileName;
                            addClsVectorLayer.Name = fileName.Substring(fileName.LastIndexOf('/') + 1);
                            if (addClsVectorLayer.ConnectData())
                            {
                                mapControl.ActiveMap.Append(addClsVectorLayer);
                            }
                        }
                        else
                        {
                            string newUrl = "file:///" + fileName;
                            RalteTec.GeoMap.FileLayer6x addFileLayer = new RalteTec.GeoMap.FileLayer6x();
                            addFileLayer.URL = newUrl;
                            addFileLayer.Name = newUrl.Substring(newUrl.LastIndexOf('\\') + 1);
                            if (addFileLayer.ConnectData())
                            {
                                mapControl.ActiveMap.Append(addFileLayer);
                            }
                        }
                        // One summary line per successful row, in the same format as annotation
                        // results.
                        MString += Resources.String_ResultName + ":" + clsName + Resources.String_FactorCount + ":" + count1.ToString() + "\r\n";
                   }
                    else
                    {
                        //将临时的要素类删除
                        if (fileName.ToLower().StartsWith("gdbp://"))
                        {
                            // A failed geodatabase result is removed by ID after pCls is closed,
                            // the same way as in the annotation branch.
                            int ClsID = pCls.ClsID;
                            string curUrl = pCls.GDataBase.URL;
                            pCls.Close();
                            RalteTec.GeoDataBase.DataBase task;
                            task = RalteTec.GeoDataBase.DataBase.OpenByURL(curUrl);
                            if (task != null)
                            {
                                SFeatureCls.Remove(task, ClsID);
                                task.Close();
                            }
                        }
                        else
                        {
                            pCls.Close();
                            string tempFile = fileName;
                            // A failed file result is deleted together with its ~ companion file.
                            if (File.Exists(tempFile))
                            {
                                File.Delete(tempFile);
                            }
                            if (File.Exists(tempFile + "~"))
                            {
                                File.Delete(tempFile + "~");
                            }
                        }
                    }
                }
            }

            // After a cancel the dialog was already closed inside the loop, so it is closed here
            // only when the loop ran to the end.
            if (pBarPara.OperateCanceled == false)
            {
                RalteTec.PlugUtility.XProgress.CloseWaitDialog(ref pBarPara);
            }
            // Refreshes even after a cancel, so layers appended before it are drawn.
            mapControl.TryRefresh();

            // The summary appears only if at least one row succeeded.
            if (MString != "")
                XMessageBox.Information(MString, Resources.String_QueryResult);
        }
        #endregion
    }
}
