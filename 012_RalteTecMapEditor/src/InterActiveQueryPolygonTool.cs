/*
 * Runs an interactive spatial query: the user draws a polygon on the map, and every layer listed
 * in the supplied table is searched with it, each hit set being written to a new result class.
 * Mouse and key input pass straight to an embedded polygon tool, whose Finish event starts the
 * query and then removes this tool from the map control. The table gives each row's filter in
 * column 3, its source layer in column 4 and its result URL or path in column 5. One QueryDef is
 * reused for every row, so each row's spatial and filter settings must be set again before it is
 * queried. Results that open are appended to the active map and listed in a summary message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoDataBase;
using RalteTec.PlugUtility;
using RalteTec.GeoObjects;
using RalteTec.MapEditor.Plugin;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 交互空间查询工具
    /// </summary>
    class InterActiveQueryPolygonTool : GISBasTool
    {
        #region 私有字段

        //当前的控件对象
        private MapControl mapControl;

        //查询类型
        private int queryType;

        //多边形工具
        private IAPolygon polygonTool = null;

        //是否按Esc键
        private bool escFlag = false;

        //要素图层集
        private System.Data.DataTable dataTable = null;

        //移动点的坐标
        Point ptMove = new Point();

        #endregion 私有字段

        #region 构造函数

        /// <summary>
        /// 初始化类<see cref="InterActiveQueryPolygonTool"/>类的新实例。
        /// </summary>
        /// <param name="control">地图控件</param>
        /// <param name="queryType">查询类型</param>
        /// <param name="dataTable">要素图层集</param>
        public InterActiveQueryPolygonTool(MapControl control, int queryType, DataTable dataTable)
        {
            mapControl = control;
            this.queryType = queryType;
            this.dataTable = dataTable;
            // The polygon tool draws through the map control's own transformation, so the polygon
            // it returns is in map coordinates.
            polygonTool = new IAPolygon(mapControl, null, false, false, mapControl.Transformation, null, true);
            polygonTool.Finish += new ToolEventHandler(PolygonTool_Finish);

            // These base-tool events are passed on to the polygon tool so that its drawing follows
            // this tool's lifecycle.
            this.Active += new ToolEventHandler(IAQueryPolygonTool_Active);
            this.Unactive += new ToolEventHandler(IAQueryPolygonTool_Unactive);
            this.Cancel += new ToolEventHandler(IAQueryPolygonTool_Cancel);
            this.PreRefresh += new ToolEventHandler(IAQueryPolygonTool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(IAQueryPolygonTool_PostRefresh);
        }

        #endregion 构造函数

        #region 重写基类属性和方法

        /// <summary>
        /// Gives the base tool a fixed subtype value of 1.
        /// </summary>
        public override int SubType
        {
            get
            {
                return 1;
            }
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            polygonTool.OnMouseDown(sender, e);
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The position is saved before forwarding so exact input can start from the last point
            // under the cursor.
            ptMove = e.Location;
            polygonTool.OnMouseMove(sender, e);
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            polygonTool.OnMouseUp(sender, e);
            return 0;
        }

        /// <summary>
        /// Cancel is forwarded with escFlag raised, so any Finish it triggers ends the tool without
        /// a query. AccurateInput lets the user type a map coordinate and enter it as a left click
        /// at that point.
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            HotKeyHelp hotKeyHelp = new HotKeyHelp(mapControl.HotKeyManage);
            if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.Cancel, e))
            {
                escFlag = true;
                polygonTool.OnKeyDown(sender, e);
                // Cleared at once so that a Finish from a normal double-click or right-click still
                // runs the query.
                escFlag = false;
            }
            else if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.AccurateInput, e))
            {
                RalteTec.GeoMap.MapLayer layer = null;
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    // Coordinates are converted with the first row's layer only; with no rows or
                    // no layer in column 4 the hotkey does nothing.
                    layer = dataTable.Rows[0][4] as RalteTec.GeoMap.MapLayer;
                }
                if (layer != null)
                {
                    double xmp = 0;
                    double ymp = 0;
                    // Turns the last mouse pixel into map units so the dialog opens with the
                    // current cursor location.
                    CoordinateTran.WpToMp(mapControl.Transformation, layer, ptMove.X, ptMove.Y, ref xmp, ref ymp);
                    InputLocationForm inputLocationForm = new InputLocationForm(xmp, ymp);
                    if (inputLocationForm.ShowDialog() == DialogResult.OK)
                    {
                        RalteTec.GeoObjects.Geometry.Dot dot = CoordinateTran.Mp2Wp(mapControl.Transformation, layer, new Dot(inputLocationForm.X, inputLocationForm.Y));
                        // The typed map point is turned back into pixels and fed in as a simulated
                        // left press and release. The casts drop the fraction, so a pixel value of
                        // 312.8 becomes 312.
                        OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)dot.X, (int)dot.Y, 120));
                        OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)dot.X, (int)dot.Y, 120));
                    }
                    // Disposed whether the dialog was confirmed or cancelled.
                    inputLocationForm.Dispose();
                }
            }
            return 0;
        }

        #endregion 重写基类属性和方法

        #region 文件事件

        /// <summary>
        /// 当Post刷新触发时，触发此方法
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void IAQueryPolygonTool_PostRefresh(Object sender, ToolEventArgs e)
        {
            // Redraws the polygon being drawn after the map has been refreshed.
            polygonTool.PostRefresh();
        }

        /// <summary>
        /// 当Pre刷新触发时，触发此方法
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void IAQueryPolygonTool_PreRefresh(Object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// 当工具被取消时，插入工具的取消过程
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void IAQueryPolygonTool_Cancel(Object sender, ToolEventArgs e)
        {
            // Drops the polygon being drawn when the tool is cancelled.
            polygonTool.Cancel();
        }

        /// <summary>
        /// 当工具被失活时，插入工具的失活过程
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void IAQueryPolygonTool_Unactive(Object sender, ToolEventArgs e)
        {
            // Pauses the polygon tool instead of cancelling it, so its input can go on if the tool
            // is activated again.
            polygonTool.Pause();
        }

        /// <summary>
        /// 当工具被激活时，插入工具的激活过程
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        private void IAQueryPolygonTool_Active(Object sender, ToolEventArgs e)
        {
            // Any flashing is stopped before a new polygon starts, and the current selection
            // flashes again afterwards.
            mapControl.EndFlash();

            polygonTool.Start();

            mapControl.FlashSelectSet();
        }

        /// <summary>
        /// 当工具被完成后，插入工具的完成过程
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">事件参数</param>
        void PolygonTool_Finish(Object sender, ToolEventArgs e)
        {
            // Logs a start line, runs the query and logs the time it took. For example, if the
            // ticks differ by 25,000,000 the span is 2.5 seconds, and that span is formatted by
            // FormatTime.
            if (!escFlag)
            {
                TimeSpan ts1, ts2, ts;
                DateTime dtsp = DateTime.Now; ts1 = new TimeSpan(dtsp.Ticks);
                InitPlugin.SetKeyValue(Resources.String_InteractiveSpatialQuery, "[" + Resources.String_InteractiveSpatialQuery + "]:" + DateTime.Now.ToString() + ":" + Resources.String_BeginInteractiveSpatialQuery + "\r\n");

                IAQueryPolygon(e.Geom);

                DateTime dtsp1 = DateTime.Now; ts2 = new TimeSpan(dtsp1.Ticks);
                TimeSpan ts3 = ts2.Subtract(ts1); ts = ts3.Duration();
                string strTemp = InitPlugin.FormatTime(ts);
                InitPlugin.SetKeyValue(Resources.String_InteractiveSpatialQuery, "[" + Resources.String_InteractiveSpatialQuery + "]:" + DateTime.Now.ToString() + ":" + Resources.String_FinishInteractiveSpatialQuerySumTime + strTemp + "\r\n");
            }
            // Runs whether or not a query took place, so finishing one polygon always removes this
            // tool from the map control.
            mapControl.SetBasTool(null);
        }

        /// <summary>
        /// 交互式查询(查询类型:内部 相交 外部 包含)
        /// </summary>
        /// <param name="obj">空间查询条件多边形Polygon</param>
        private void IAQueryPolygon(object obj)
        {
            // A Finish event with no geometry does nothing.
            if (obj == null)
            {
                return;
            }

            // Projection of the active map; it is needed when the polygon must be converted into
            // each layer's own spatial reference.
            SRefData mapProj = mapControl.ActiveMap.GetProjTrans();

            // Any queryType outside 0–3 leaves the enum at its zero value.
            SpaQueryMode spaMode = 0;

            switch (queryType)
            {
                case 0:
                    //内部查询
                    spaMode = SpaQueryMode.SpaQMInside;
                    break;
                case 1:
                    //相交查询
                    spaMode = SpaQueryMode.SpaQMIntersect;
                    break;
                case 2:
                    //外部查询
                    spaMode = SpaQueryMode.SpaQMOutside;
                    break;
                case 3:
                    //包含查询
                    spaMode = SpaQueryMode.SpaQMContains;
                    break;
                default:
                    break;
            }

            //定义
            QueryDef queryDef = new RalteTec.GeoDataBase.QueryDef();

            SelectToClsOption SelOption = new RalteTec.GeoDataBase.SelectToClsOption();
            // Sets the strict source-class option to 1 for every SelectToCls call below.
            SelOption.SetOption(SelToClsType.SELTOCLS_SOURCE_STRICTCLS, 1);

            int iSrcMapLayerNum = dataTable.Rows.Count;
            // The wait dialog is owned by the process's main window and counts from 0 up to the
            // number of rows.
            XProgress.WaitDialog wDlg = XProgress.CreateWaitDialog(false, new Win32Window(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle));
            XProgress.SetProgress(wDlg, Resources.String_SpatialQuery, Resources.String_QueryRate + Resources.String_Colon, 0, iSrcMapLayerNum, false);
            bool bRet = false;
            string info = "";
            foreach (System.Data.DataRow dataRow in dataTable.Rows)
            {
                //设置空间查询范围
                RalteTec.GeoMap.MapLayer layer = dataRow[4] as RalteTec.GeoMap.MapLayer;
                // With projection conversion on, the polygon is converted from the map's
                // projection to each layer's projection, so the query runs in the layer's own
                // coordinates. Without it, the polygon is used as drawn.
                if (mapControl.ActiveMap.IsProjTrans)//投影转换
                {
                    //获取图层的投影
                    SRefData layerProj = layer.GetSrefInfo();
                    GeoPolygon geoPolygon = (obj as GeoPolygon).TransSRS(mapProj, layerProj) as GeoPolygon;
                    queryDef.SetSpatial(geoPolygon, spaMode);
                }
                else
                {
                    queryDef.SetSpatial((obj as GeoPolygon), spaMode);
                }

                // Progress shows the layer name and a one-based position; with 3 rows, the second
                // row shows 2 of 3.
                XProgress.SetProgress(wDlg, Resources.String_SpatialQuery, layer.Name + Resources.String_Colon, dataTable.Rows.IndexOf(dataRow) + 1, iSrcMapLayerNum, false);
                if (wDlg.OperateCanceled)
                {
                    // On user cancel the dialog is closed here and the loop ends. The check after
                    // the loop then skips a second close.
                    XProgress.CloseWaitDialog(ref wDlg);
                    break;
                }
                //将属性字段查询转换到空间一起查询
                if (!string.IsNullOrEmpty(dataRow[3] as string))
                {
                    // The filter is set on every row, and cleared when the row has none, because
                    // the shared QueryDef would otherwise keep the previous row's filter.
                    queryDef.Filter = dataRow[3] as string;
                }
                else
                {
                    queryDef.Filter = "";
                }

                //结果图层
                string resultName = dataRow[5] as string;
                // Annotation layers are copied into an AnnotationCls and all other layers into an
                // SFeatureCls of the source geometry type. Both branches share the same create,
                // select, open and clean-up steps.
                if (layer.GeometryType == GeomType.GeomAnno)
                {
                    AnnotationCls layerCls = (layer.GetData() as AnnotationCls);
                    //结果MapLayer
                    AnnotationCls resultCls = new AnnotationCls();
                    if (resultName.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (resultCls.Create(resultName) <= 0)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        SFeatureCls tempSFC = new SFeatureCls();
                        // For a file result, a simple feature class with annotation geometry is
                        // first created at the path, then closed and its file deleted, and only
                        // then is the annotation class created there. If either create fails, the
                        // row is skipped and adds nothing to the summary.
                        if (tempSFC.Create("file:///" + resultName, GeomType.GeomAnno) > 0)
                        {
                            tempSFC.Close();
                            System.IO.File.Delete(resultName);
                            if (resultCls.Create("file:///" + resultName) <= 0)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }

                    // Copies the features that match the spatial condition and the filter into the
                    // new result class.
                    bRet = layerCls.SelectToCls(queryDef, resultCls, SelOption);
                    if (bRet)
                    {
                        // The spatial reference ID and scales are copied from the source, and the
                        // name and count are read before Close, which ends access to the class.
                        resultCls.SrID = layerCls.SrID;
                        resultCls.ScaleX = layerCls.ScaleX;
                        resultCls.ScaleY = layerCls.ScaleY;
                        string clsName = resultCls.ClsName;
                        int count = resultCls.Count;
                        resultCls.Close();

                        if (resultName.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
                        {
                            VectorLayer vectorLayer = new VectorLayer(VectorLayerType.Annotation);
                            vectorLayer.URL = resultName;
                            // The layer is named from the text after the last '/' of the GDBP URL.
                            vectorLayer.Name = resultName.Substring(resultName.LastIndexOf('/') + 1);
                            if (vectorLayer.ConnectData())
                            {
                                mapControl.ActiveMap.Append(vectorLayer);
                            }
                        }
                        else
                        {
                            string fileName = "file:///" + resultName;
                            FileLayer6x fileLayer6x = new FileLayer6x();
                            fileLayer6x.URL = fileName;
                            // The layer is named from the text after the last backslash, so
                            // "C:\\out\\res" gives "res".
                            fileLayer6x.Name = fileName.Substring(fileName.LastIndexOf('\\') + 1);
                            if (fileLayer6x.ConnectData())
                            {
                                mapControl.ActiveMap.Append(fileLayer6x);
                            }
                        }

                        // Each successful layer adds one line, with the class name and the number
                        // of features, to the summary.
                        info += Resources.String_ResultName + ":" + clsName + Resources.String_FactorCount + ":" + count.ToString() + "\r\n";
                    }
                    else
                    {
                        if (resultName.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // For a database result, the class ID and database URL are read before
                            // Close. The database is then opened again to remove the unused class.
                            int clsID = resultCls.ClsID;
                            string dbURL = resultCls.GDataBase.URL;
                            resultCls.Close();
                            DataBase db = DataBase.OpenByURL(dbURL);
                            if (db != null)
                            {
                                AnnotationCls.Remove(db, clsID);
                                db.Close();
                            }
                        }
                        else
                        {
                            resultCls.Close();
                            // This is the whole result path. The file and a companion with a
                            // trailing "~" are deleted if they exist.
                            string tilePath = resultName.Substring(0, resultName.Length);
                            if (System.IO.File.Exists(tilePath))
                            {
                                System.IO.File.Delete(tilePath);
                            }
                            if (System.IO.File.Exists(tilePath + "~"))
                            {
                                System.IO.File.Delete(tilePath + "~");
                            }
                        }
                    }
                }
                else
                {
                    SFeatureCls layerCls = (layer.GetData() as SFeatureCls);
                    GeomType geomType = layerCls.GeomType;
                    //结果MapLayer
                    SFeatureCls resultCls = new SFeatureCls();
                    if (resultName.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // The feature result is created with the source layer's geometry type.
                        if (resultCls.Create(resultName, geomType) <= 0)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (resultCls.Create("file:///" + resultName, geomType) <= 0)
                        {
                            continue;
                        }
                    }

                    // Same steps as the annotation branch: select, copy spatial reference and
                    // scales, close, then open the result as a layer.
                    bRet = layerCls.SelectToCls(queryDef, resultCls, SelOption);
                    if (bRet)
                    {
                        resultCls.SrID = layerCls.SrID;
                        resultCls.ScaleX = layerCls.ScaleX;
                        resultCls.ScaleY = layerCls.ScaleY;
                        string clsName = resultCls.ClsName;
                        int count = resultCls.Count;
                        resultCls.Close();

                        if (resultName.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
                        {
                            //打开结果图层
                            VectorLayer vectorLayer = new VectorLayer(VectorLayerType.Feature);
                            vectorLayer.URL = resultName;
                            // As for annotation, the name after the last '/' of the URL becomes
                            // the layer name.
                            vectorLayer.Name = resultName.Substring(resultName.LastIndexOf('/') + 1);
                            if (vectorLayer.ConnectData())
                            {
                                mapControl.ActiveMap.Append(vectorLayer);
                            }
                        }
                        else
                        {
                            string fileName = "file:///" + resultName;
                            FileLayer6x fileLayer6x = new FileLayer6x();
                            fileLayer6x.URL = fileName;
                            // File results are opened with FileLayer6x and named from the part of
                            // the path after the last backslash.
                            fileLayer6x.Name = fileName.Substring(fileName.LastIndexOf('\\') + 1);
                            if (fileLayer6x.ConnectData())
                            {
                                mapControl.ActiveMap.Append(fileLayer6x);
                            }
                        }

                        info += Resources.String_ResultName + ":" + clsName + Resources.String_FactorCount + ":" + count.ToString() + "\r\n";
                    }
                    else
                    {
                        if (resultName.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
                        {
                            // When the selection fails, the unused result class is removed from
                            // its database or its files are deleted, so no empty result is left
                            // behind.
                            int clsID = resultCls.ClsID;
                            string dbURL = resultCls.GDataBase.URL;
                            resultCls.Close();
                            DataBase db = DataBase.OpenByURL(dbURL);
                            if (db != null)
                            {
                                SFeatureCls.Remove(db, clsID);
                                db.Close();
                            }
                        }
                        else
                        {
                            resultCls.Close();
                            // The whole result path; its file and a "~" companion are deleted if
                            // they exist.
                            string tilePath = resultName.Substring(0, resultName.Length);
                            if (System.IO.File.Exists(tilePath))
                            {
                                System.IO.File.Delete(tilePath);
                            }
                            if (System.IO.File.Exists(tilePath + "~"))
                            {
                                System.IO.File.Delete(tilePath + "~");
                            }
                        }
                    }
                }
            }
            // Closes the dialog only when the loop ran to the end; a cancelled run has already
            // closed it.
            if (!wDlg.OperateCanceled)
            {
                XProgress.CloseWaitDialog(ref wDlg);
            }

            // Refreshes the map so any appended result layers are drawn.
            mapControl.TryRefresh();

            //执行成功,提示结果
            if (info != "")
            {
                // Shown only when at least one layer produced a result; if every row was skipped
                // or failed, no message appears.
                XMessageBox.Information(info, Resources.String_QueryResult);
            }
        }

        #endregion 文件事件
    }
}
