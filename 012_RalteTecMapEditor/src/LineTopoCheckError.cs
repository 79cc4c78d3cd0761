/*
 * Provides an interactive line-topology check tool for the map editor, along with static routines
 * for clipping arcs, converting lines to polygons and running whole-layer topology checks. The
 * tool wraps a SelectTool: mouse events go to the selector, and its Selected event runs a
 * self-cross and repeated-dot check on the single editable vector layer. The static entry points
 * read the active map's editable vector layers and call the platform's TopoOperation, TopoSFCls or
 * SpatialAnalysis routines. Every check path ends in ShowCheckInfoForm, which shares one static
 * result window across all callers. The static m_minLength keeps the last short-arc length between
 * calls.
 */
using System;
using System.Windows.Forms;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoMap.EditUtility;
using RalteTec.Desktop.UI.Controls;
using System.Collections.Generic;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 线拓扑错误检查
    /// </summary>
    public class LineTopoCheckError : GISBasTool
    {
        /// <summary>
        /// Map control whose active map, cursor and flashing this tool instance drives; the static
        /// methods take their own control instead.
        /// </summary>
        private MapControl m_control;

        private SelectTool m_SelectTool;

        /// <summary>
        /// Shared by all calls to CheckLineTopoError. It starts at 0.8, holds the last length
        /// accepted in the short-arc dialog, and is offered as that dialog's default next time.
        /// </summary>
        private static double m_minLength = 0.8;

        /// <summary>
        /// The single result window shared by every tool instance and every static check. It is
        /// reused while open and created again once disposed.
        /// </summary>
        private static TopoCheckInfoForm m_CheckInfoForm = null;

        /// <summary>
        /// 线拓扑错误检查
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="trans">坐标转换</param>
        public LineTopoCheckError(MapControl control, Transformation trans)
        {
            m_control = control;
            // Restricts picking to line features on editable layers, in point mode, with new picks
            // OR-ed into the selection; the selector queries features by intersection.
            SelectOption option = new SelectOption();
            option.DataType = SelectDataType.SelectLine;
            option.LayerCtrl = SelectLayerControl.OnlyEditable;
            option.SelMode = SelectMode.PointMode;
            option.UnMode = UnionMode.Or;

            m_SelectTool = new SelectTool(control, SelectType.Feature, option,
                SpaQueryMode.InterSecType, null);
            // Each selection result goes to SelectTool_Selected, and the tool's own Active,
            // Unactive and Cancel events start, pause and cancel the selector.
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);

            Active += new ToolEventHandler(tool_Active);
            Unactive += new ToolEventHandler(tool_Unactive);
            Cancel += new ToolEventHandler(tool_Cancel);
            PostRefresh += new ToolEventHandler(tool_PostRefresh);
        }

        #region 工具事件
        private void tool_Active(object sender, GISEventArgs e)
        {
            // Stops any running flash before starting the selector, then flashes the current
            // selection set so it is highlighted while the tool is active.
            m_control.EndFlash();
            m_control.Cursor = MyCursors.TopoEdit;

            m_SelectTool.Start();

            m_control.FlashSelectSet();
        }

        private void tool_Unactive(object sender, GISEventArgs e)
        {
            // Deactivation only pauses the selector; cancelling it and restoring the default
            // cursor is left to tool_Cancel.
            m_SelectTool.Pause();
        }

        private void tool_Cancel(object sender, GISEventArgs e)
        {
            m_SelectTool.Cancel();
            m_control.Cursor = Cursors.Default;
        }

        private void tool_PostRefresh(object sender, GISEventArgs e)
        {
        }

        /// <summary>
        /// 左键按下
        /// </summary>
        /// <param name="sender">激发此事件的对象</param>
        /// <param name="e">消息参数</param>
        /// <returns>处理标识</returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Sets the topology cursor again on every press, whichever button is used.
            m_control.Cursor = MyCursors.TopoEdit;

            if (e.Button == MouseButtons.Left)
            {
                // Only the left button reaches the selector, and the selector's PostRefresh runs
                // before the press is forwarded; the handler returns 0 in every case.
                m_SelectTool.PostRefresh();
                m_SelectTool.OnMouseDown(sender, e);
            }

            return 0;
        }
        /// <summary>
        /// 左键抬起
        /// </summary>
        /// <param name="sender">激发此事件的对象</param>
        /// <param name="e">消息参数</param>
        /// <returns>处理标识</returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Left-button releases and left-drag moves are forwarded so the selector can
                // finish its pick; other buttons are ignored.
                m_SelectTool.OnMouseUp(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// 移动
        /// </summary>
        /// <param name="sender">激发此事件的对象</param>
        /// <param name="e">消息参数</param>
        /// <returns>处理标识</returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_SelectTool.OnMouseMove(sender, e);
            }

            return 0;
        }


        /// <summary>
        /// 左键双击
        /// </summary>
        /// <param name="sender">激发此事件的对象</param>
        /// <param name="e">消息参数</param>
        /// <returns>处理标识</returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // nothing to do

            return 0;
        }

        /// <summary>
        /// 滚轮
        /// </summary>
        /// <param name="sender">激发此事件的对象</param>
        /// <param name="e">消息参数</param>
        /// <returns>处理标识</returns>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            // nothing to do
            return 0;
        }

        /// <summary>
        /// 按下
        /// </summary>
        /// <param name="sender">激发此事件的对象</param>
        /// <param name="e">消息参数</param>
        /// <returns>处理标识</returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // nothing to do
            return 0;
        }

        /// <summary>
        /// 弹起
        /// </summary>
        /// <param name="sender">激发此事件的对象</param>
        /// <param name="e">消息参数</param>
        /// <returns>处理标识</returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            // nothing to do
            return 0;
        }

        /// <summary>
        /// 右键
        /// </summary>
        /// <param name="X">X值</param>
        /// <param name="Y">Y值</param>
        /// <returns>处理标识</returns>
        public override int OnContextMenu(int X, int Y)
        {
            // nothing to do
            return 0;
        }

        /// <summary>
        /// 工具子类型
        /// </summary>
        public override int SubType
        {
            get { return 0; }
        }
        #endregion

        #region 新矩形框
        /// <summary>
        /// Runs a self-cross and repeated-dot check inside a drawn rectangle. It exits silently
        /// unless the active map has exactly one editable vector layer backed by an SFeatureCls.
        /// </summary>
        void IARect_Finish(object sender, ToolEventArgs e)
        {
            Map pMap = m_control.ActiveMap;
            if (pMap == null)
            {
                return;
            }

            List<MapLayer> layers = pMap.GetEditLayer(EditLayerType.OnlyVector, SelectLayerControl.OnlyEditable);
            if (layers == null || layers.Count != 1 || layers[0] == null)
            {
                return;
            }

            SFeatureCls sfcls = layers[0].GetData() as SFeatureCls;
            if (sfcls == null)
                return;

            List<TopoErrorInfo> errorInfos = null;
            // If the finished geometry is not a GeoRect, errorInfos stays null and
            // ShowCheckInfoForm returns without showing anything.
            GeoRect rect = e.Geom as GeoRect;
            if (rect != null)
            {
                Dot dot0 = rect.GetLBDot();
                Dot dot2 = rect.GetRTDot();
                if (dot0 == null || dot2 == null)
                    return;

                // The check range is built from the rectangle's lower-left and upper-right
                // corners.
                Rect selRect = new Rect(dot0.X, dot0.Y, dot2.X, dot2.Y);
                TopoCheckOption opt = new TopoCheckOption();
                opt.SelfCross = true;
                opt.RepeatDot = true;
                
                // Tolerance and minimum length are both 0.0001. A false return shows the failure
                // message and skips the result window.
                bool isChecked = new TopoOperation() { Tolerance = 0.0001, MinLength = 0.0001 }.TopoCheck(sfcls, selRect, -1, opt, out errorInfos);
                if (!isChecked)
                {
                    XMessageBox.Information(Plugin.Properties.Resources.String_CheckFail);
                    return;
                }
            }

            ShowCheckInfoForm(errorInfos, m_control, layers[0], sfcls);
        }

        #endregion 新矩形框

        #region 矩形框 选中
        /// <summary>
        /// Follows the same steps as IARect_Finish, but is fed by the selector. It checks the
        /// active map's single editable layer inside e.Geom's rectangle, and does not read which
        /// features were picked.
        /// </summary>
        void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            Map pMap = m_control.ActiveMap;
            if (pMap == null)
            {
                return;
            }

            List<MapLayer> layers = pMap.GetEditLayer(EditLayerType.OnlyVector, SelectLayerControl.OnlyEditable);
            if (layers == null || layers.Count != 1 || layers[0] == null)
            {
                return;
            }

            SFeatureCls sfcls = layers[0].GetData() as SFeatureCls;
            if (sfcls == null)
                return;

            List<TopoErrorInfo> errorInfos = null;
            GeoRect rect = e.Geom as GeoRect;
            if (rect != null)
            {
                Dot dot0 = rect.GetLBDot();
                Dot dot2 = rect.GetRTDot();
                if (dot0 == null || dot2 == null)
                    return;

                Rect selRect = new Rect(dot0.X,dot0.Y,dot2.X,dot2.Y);
                TopoCheckOption opt = new TopoCheckOption();
                opt.SelfCross = true;
                opt.RepeatDot = true;

                bool isChecked = new TopoOperation() { Tolerance = 0.0001, MinLength = 0.0001 }.TopoCheck(sfcls, selRect, -1, opt, out errorInfos);
                if (!isChecked)
                {
                    XMessageBox.Information(Plugin.Properties.Resources.String_CheckFail);
                    return;
                }
            }

            ShowCheckInfoForm(errorInfos, m_control, layers[0], sfcls);
        }
        #endregion 矩形框 选中

        #region 弧段 选中
        /// <summary>
        /// Collects self-crossing points of each arc of the selected features with
        /// GisMath.ArcSelfCross, instead of calling TopoOperation.
        /// </summary>
        void SelectTool_Selected2(object sender, SelectEventArgs e)
        {
            if (!e.IsSuccess || e.SelSet == null || e.SelSet.GetCount() <= 0)
                return;

            List<SelectSetItem> selSetItems = e.SelSet.Get();
            // Only the first selection item is read, so features selected on other layers are not
            // checked.
            MapLayer mPLayer = selSetItems[0].Layer;
            List<long> selFIDs = selSetItems[0].IDList;

            SFeatureCls sfcls = mPLayer.GetData() as SFeatureCls;
            if (sfcls == null)
                return;

            CrossStruct[] Cross = new CrossStruct[256];
            List<TopoErrorInfo> errorInfos = new List<TopoErrorInfo>();

            bool isFull = false;
            GisSketchList tmpSketchL;
            foreach (long fid in selFIDs)
            {
                tmpSketchL = new GisSketchList();
                List<SketchNode> theSketchNodeL = new List<SketchNode>();
                // Each feature is loaded into a fresh sketch, and only the first sketch node's dot
                // sets are examined, one Dots3D per part.
                tmpSketchL.LoadFrom(mPLayer, fid, ref theSketchNodeL);

                List<Dots3D> theDotsL = null;
                NodeType theNodeType;
                theSketchNodeL[0].GetDots(out theDotsL, out theNodeType);

                if (null != theDotsL)
                {
                    Dots3D createtabPotL = new Dots3D();//当前ID的点集
                    foreach (Dots3D theDots in theDotsL)
                    {
                        // The same buffer is reused for every part and is cleared before the
                        // cloned dots are copied in.
                        createtabPotL.Clear();
                        for (int i = 0; i < theDots.Count; i++)
                        {
                            Dot3D thePot = theDots.GetItem(i);
                            createtabPotL.Append(thePot.Clone());
                        }

                        //逐个弧段去判断，减少内存消耗
                        if (createtabPotL.Count > 3)
                        {
                            // The crossing test is planar: Z is dropped, and parts with three or
                            // fewer dots are skipped.
                            Dots createDot26 = new Dots();
                            for (int tabI = 0; tabI < createtabPotL.Count; tabI++)
                            {
                                createDot26.Append(new Dot(createtabPotL.GetItem(tabI).X,
                                   createtabPotL.GetItem(tabI).Y));
                            }

                            // ArcSelfCross fills the shared 256-slot Cross array and returns how
                            // many crossings it found. Each one becomes a Typ_LtAsg error with
                            // Arc1, Arc2 and Node all set to the feature id.
                            int selfcount = GisMath.ArcSelfCross(createDot26, ref Cross);
                            if (selfcount > 0)
                            {
                                for (int i = 0; i < selfcount; i++)
                                {
                                    TopoErrorInfo errorInfo = new TopoErrorInfo();
                                    errorInfo.ErrPos = new Dot();
                                    errorInfo.ErrType = TopErrType.Typ_LtAsg;
                                    errorInfo.Arc1 = fid;
                                    errorInfo.Arc2 = fid;
                                    errorInfo.ErrPos.X = Cross[i].Cross.X;
                                    errorInfo.ErrPos.Y = Cross[i].Cross.Y;
                                    errorInfo.Node = fid;

                                    errorInfos.Add(errorInfo);
                                    // Caps the list at 21 entries by breaking out of all three
                                    // loops. For example, with arcs of 15 and 10 crossings, the
                                    // sixth entry from the second arc brings the count to 21,
                                    // which exceeds 20, so the loops stop there.
                                    if (errorInfos.Count > 20)
                                    {
                                        isFull = true;
                                        break;
                                    }
                                }
                            }
                        }

                        if (isFull)
                            break;
                    }
                }

                if (isFull)
                    break;
            }

            // An empty list shows the no-error message when no result window is open.
            ShowCheckInfoForm(errorInfos, m_control, mPLayer, sfcls);
        }
        #endregion 弧段

        #region 面弧
        /// <summary>
        /// 自动建面(自动建立线层的面对象)
        /// </summary>
        /// <param name="mapControl">mapControl控件</param>
        /// <returns>自动建面成功返回true，否则返回false</returns>
        public static bool AutoClipArc(MapControl mapControl)
        {
            // Clips arcs in every vector layer that GetEditLayer returns with
            // SelectLayerControl.OnlyEntire, unlike the other methods, which take OnlyEditable
            // layers.
            bool bResult = false;
            if (mapControl == null)
            {
                return bResult;
            }
            Map pMap = mapControl.ActiveMap;
            if (pMap == null)
            {
                return bResult;
            }

            List<MapLayer> layers = pMap.GetEditLayer(EditLayerType.OnlyVector, SelectLayerControl.OnlyEntire);
            if (layers == null || layers.Count == 0)
            {
                return bResult;
            }

            foreach (MapLayer pSFtLayer in layers)
            {
                SFeatureCls sfCls = pSFtLayer.GetData() as SFeatureCls;
                if (sfCls == null)
                    continue;

                // Edit parameters are read again for each layer, and the environment's clean
                // radius is used as the clipping tolerance.
                EditDefParam param = new EditDefParam();
                mapControl.GisEnvironment.GetEditParam( ref param );
                SpatialAnalysis m_spAnalysis = new SpatialAnalysis();
                m_spAnalysis.Tolerance = param.CleanRadius;

                ObjectIDs pArcIds = null;
                ObjectIDs polyIds = null;
                // bResult is overwritten on each layer, so the return value reflects only the last
                // layer that has an SFeatureCls. The output id lists are discarded.
                bResult = m_spAnalysis.ClipArc(sfCls, null, out pArcIds, out polyIds);

                // The layer's edition is increased even when ClipArc returns false.
                VectorAtomOperData.IncreaseLayerEdition(pSFtLayer);
            }

            return bResult;
        }

        /// <summary>
        /// 线转面
        /// </summary>
        /// <param name="mapControl">mapControl控件</param>
        /// <returns>线转面成功返回true，否则返回false</returns>
        public static bool LinArc2Reg(MapControl mapControl)
        {
            bool bResult = false;
            if (mapControl == null)
            {
                return bResult;
            }
            Map pMap = mapControl.ActiveMap;
            if (pMap == null)
            {
                return bResult;
            }

            // The map's parent document is handed to LinArc2RegForm.
            Document pDocument = pMap.Parent as Document;

            List<MapLayer> layers = pMap.GetEditLayer(EditLayerType.OnlyVector, SelectLayerControl.OnlyEditable);
            if (layers == null || layers.Count == 0)
            {
                return bResult;
            }
            // Only the first editable vector layer supplies the source lines.
            MapLayer mapLayer = layers[0];
            SFeatureCls sfCls = mapLayer.GetData() as SFeatureCls;
            if (sfCls == null)
            {
                return bResult;
            }

            string strDisplay = Plugin.Properties.Resources.String_Notice;
            // A notice longer than 29 characters is split with a line break at character 29; a
            // 40-character notice becomes 29 characters, CRLF, then 11. The conversion goes ahead
            // only on Yes.
            int num = 29;
            if (strDisplay.Length > num)
            {
                strDisplay = strDisplay.Substring(0, num) + "\r\n" + strDisplay.Substring(num);
            }
            DialogResult result = XMessageBox.QuestionEx(strDisplay);
            if (result != DialogResult.Yes)
            {
                return bResult;
            }

            // The dialog picks one of three targets: a new polygon class (CreateLayer), an already
            // open class (dlg.SFcls), or the class at dlg.SFclsUrl.
            LinArc2RegForm dlg = new LinArc2RegForm(pDocument);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (dlg.CreateLayer)
                {
                    GDBSaveFileDialog dlgGdb = new GDBSaveFileDialog();
                    dlgGdb.Filter = Plugin.Properties.Resources.String_SFCls + "、" + Plugin.Properties.Resources.String_XRegFile +"|sfcls;*.wp";
                    if (dlgGdb.ShowDialog() == DialogResult.OK)
                    {
                        string url = dlgGdb.FileName;
                        string name = "";
                        bool isFileData = false;
                        if (url.StartsWith("GDBP://", StringComparison.OrdinalIgnoreCase))
                        {
                            name = url.Substring(url.LastIndexOf("/") + 1);
                        }
                        else
                        {
                            isFileData = true;
                            name = System.IO.Path.GetFileName(url);
                            url = "file:///" + url;
                        }

                        SFeatureCls sfclsReg = new SFeatureCls();
                        // Create returns a class id, and a value above 0 means success. The area,
                        // perimeter and layer fields are added only in that case.
                        int fid = sfclsReg.Create(url, GeomType.Polygon);
                        if (fid > 0)
                        {
                            SetFields(sfclsReg);

                            // The topology range falls back to the source line class's range when
                            // the new class has none.
                            Rect rg = sfclsReg.Range != null ? sfclsReg.Range : sfCls.Range;
                            TopoSFCls topo = new TopoSFCls(sfclsReg, rg);
                            topo.SetTolerace(0.0001);
                            bResult = topo.LinArc2Reg(sfCls);
                            if (bResult)
                            {
                                // After a successful conversion, the spatial reference and scales
                                // are copied from the source. The class is closed before a new
                                // layer reopens it by URL.
                                sfclsReg.SrID = sfCls.SrID;
                                sfclsReg.ScaleX = sfCls.ScaleX;
                                sfclsReg.ScaleY = sfCls.ScaleY;
                                sfclsReg.Close();

                                MapLayer pLayer;
                                // Database classes become VectorLayer and file data becomes
                                // FileLayer6x. If ConnectData fails, no layer is added, but the
                                // method still returns true.
                                if (!isFileData)
                                    pLayer = new VectorLayer(VectorLayerType.SFCls);
                                else
                                    pLayer = new FileLayer6x();

                                pLayer.URL = url;
                                if (pLayer.ConnectData())
                                {
                                    pLayer.Name = name;
                                    pMap.Append(pLayer);
                                }
                            }
                            else
                            {
                                // On failure, file data is closed and then the file and its "~"
                                // companion are deleted. Any exception during deletion is
                                // swallowed, so cleanup problems never reach the caller.
                                if (isFileData)
                                {
                                    sfclsReg.Close();
                                    try
                                    {
                                        string filename = dlgGdb.FileName;
                                        if (System.IO.File.Exists(filename))
                                        {
                                            System.IO.File.Delete(filename);
                                        }
                                        if (System.IO.File.Exists(filename + "~"))
                                        {
                                            System.IO.File.Delete(filename + "~");
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    // The database URL is read before Close. The database is then
                                    // reopened by that URL, the new class is removed by its id,
                                    // and the database is closed.
                                    string dataUrl = sfclsReg.GDataBase.URL;
                                    sfclsReg.Close();

                                    DataBase dbase = DataBase.OpenByURL( dataUrl );
                                    if( dbase != null )
                                    {
                                        SFeatureCls.Remove( dbase, fid );
                                        dbase.Close( );
                                    }
                                }
                            }
                        }
                    }
                    // The save dialog is disposed whether or not a file was chosen.
                    dlgGdb.Dispose();
                }
                else
                {
                    if (dlg.SFcls != null)
                    {
                        // Builds the polygons in a temporary database under a GUID name. The class
                        // uses the target's SrID and fields, so its records can be appended to
                        // dlg.SFcls.
                        DataBase temDB = DataBase.OpenTempDB();
                        if (temDB != null)
                        {
                            SFeatureCls sfclsReg = new SFeatureCls(temDB);
                            int fid = sfclsReg.Create(Guid.NewGuid().ToString(), GeomType.Polygon, 0, dlg.SFcls.SrID, dlg.SFcls.Fields);
                            if (fid > 0)
                            {
                                Rect rg = sfclsReg.Range != null ? sfclsReg.Range : sfCls.Range;
                                TopoSFCls topo = new TopoSFCls(sfclsReg, rg);
                                topo.SetTolerace(0.0001);
                                bResult = topo.LinArc2Reg(sfCls);
                                // A null query selects every record. Geometry features are
                                // calculated for each record before all of them are appended, and
                                // this happens whatever LinArc2Reg returned.
                                RecordSet recordSet = sfclsReg.Select((QueryDef)null);
                                if (recordSet != null)
                                {
                                    recordSet.MoveFirst();
                                    while (!recordSet.IsEOF)
                                    {
                                        sfclsReg.CalcGeomFeature(recordSet.CurrentID);
                                        recordSet.MoveNext();
                                    }

                                    dlg.SFcls.AddSet(recordSet);
                                    // The record set is detached after AddSet. The temporary class
                                    // is closed, and the temporary database is freed on both the
                                    // success and failure branches.
                                    recordSet.Detach();
                                }

                                sfclsReg.Close();
                            }
                            else
                            {
                                XMessageBox.Information(Plugin.Properties.Resources.String_CreateTempSfclsFail);
                            }

                            DataBase.FreeTempDB(temDB);
                        }
                    }
                    else
                    {
                        // Converts into an existing class opened from the dialog's URL and closes
                        // it before adding it as a new layer. If Open fails, the method quietly
                        // returns false.
                        SFeatureCls sfc = new SFeatureCls();
                        string url = dlg.SFclsUrl;
                        if (sfc.Open(url))
                        {
                            string name = sfc.ClsName;
                            Rect rg = sfc.Range != null ? sfc.Range : sfCls.Range;
                            TopoSFCls topo = new TopoSFCls(sfc, rg);
                            topo.SetTolerace(0.0001);
                            bResult = topo.LinArc2Reg(sfCls);
                            sfc.Close();

                            if (bResult)
                            {
                                VectorLayer pLayer = new VectorLayer(VectorLayerType.SFCls);
                                pLayer.URL = url;
                                if (pLayer.ConnectData())
                                {
                                    pLayer.Name = name;
                                    pMap.Append(pLayer);
                                }
                            }
                        }
                    }
                }
            }

            // The dialog is disposed on every path past the confirmation prompt.
            dlg.Dispose();
            return bResult;
        }
        #endregion 面弧

        #region 拓扑检查
        /// <summary>
        /// 线拓扑检查
        /// </summary>
        /// <param name="mapControl">mapControl控件</param>
        /// <param name="tco">拓扑检查参数</param>
        /// <returns>拓扑检查成功返回true，否则返回false</returns>
        public static bool CheckLineTopoError(MapControl mapControl,TopoCheckOption tco)
        {
            // Checks the first editable vector layer. It runs the repeated-line path when
            // tco.RepeatArc is set without tco.DangleArc, and the general TopoCheck otherwise.
            bool bResult = false;
            if( mapControl == null )
            {
                return bResult;
            }

            Map activeMap = mapControl.ActiveMap;
            if( activeMap == null )
            {
                return bResult;
            }

            List<MapLayer> layers = activeMap.GetEditLayer(
                      EditLayerType.OnlyVector, SelectLayerControl.OnlyEditable);
            if (layers == null || layers.Count == 0)
                return bResult;

            MapLayer mapLayer = layers[0];
            SFeatureCls sfcls = mapLayer.GetData() as SFeatureCls;
            if (sfcls == null)
                return bResult;

            // On the repeated-line path, every other option in tco is ignored.
            if (!tco.DangleArc && tco.RepeatArc)
            {
                List<TopoErrorInfo> errorInfos2;
                bResult = CheckRepLinError(sfcls, mapLayer, out errorInfos2);
                ShowCheckInfoForm(errorInfos2, mapControl, mapLayer, sfcls);
            }
            else
            {
                // 0.1 is used when short arcs are not being checked; otherwise the dialog's value
                // replaces it and is also stored in m_minLength.
                double minLength = 0.1;
                if (tco.ShortArc)
                {
                    // Cancelling the short-arc dialog disposes it and returns false without
                    // running any check.
                    ShortArcForm shortArcDlg = new ShortArcForm(m_minLength);
                    if (shortArcDlg.ShowDialog() == DialogResult.OK)
                    {
                        minLength = m_minLength = shortArcDlg.MinLength;
                    }
                    else
                    {
                        shortArcDlg.Dispose();
                        return bResult;
                    }
                    shortArcDlg.Dispose();
                }

                //地图坐标系==》屏坐标系
                TransParam transParam = OperTransformation.SetSourceSRef( mapControl.Transformation, mapLayer );
                Transformation trans = mapControl.Display.GetTransformation();
                double x0 = 0, x1 = 0;
                double y0 = 0, y1 = 0;
                // Maps the origin and the point (minLength, 0) through MpToLp, then measures the
                // distance between the two results. Under a uniform 1000× scale, for example, 0.8
                // becomes 800; under a rotation the length stays the same.
                trans.MpToLp(0, 0, ref x1, ref y0);
                trans.MpToLp( minLength, 0, ref x0, ref y1);
                minLength = GisMath.DistanceOf2Pnt(x0, y1, x1, y0);
                OperTransformation.ResumeSourceSRef(transParam);

                TopoOperation topo = new TopoOperation();
                topo.Tolerance = 0.0001;
                topo.MinLength = minLength;

                List<TopoErrorInfo> errInfos;
                
                // A null range checks the whole class. The returned list may be null, in which
                // case nothing is shown.
                bResult = topo.TopoCheck(sfcls, null, -1, tco, out errInfos);

                ShowCheckInfoForm(errInfos, mapControl, mapLayer, sfcls);
            }

            return bResult;
        }

        /// <summary>
        /// Displays the results in the shared window. A null list shows nothing. When no window is
        /// open, an empty list shows the no-error message; otherwise a new window is opened, owned
        /// by the main window.
        /// </summary>
        private static void ShowCheckInfoForm(List<TopoErrorInfo> errorInfos, MapControl mapControl, MapLayer mapLayer, SFeatureCls sfcls)
        {
            if (errorInfos == null)
            {
                return;
            }
            if (m_CheckInfoForm == null || m_CheckInfoForm.IsDisposed)
            {
                if (errorInfos.Count == 0)
                {
                    XMessageBox.Information(Plugin.Properties.Resources.String_NoError);
                    return;
                }
                m_CheckInfoForm = new TopoCheckInfoForm();
                m_CheckInfoForm.SetListViewItem(errorInfos, mapControl, mapLayer, sfcls);
                m_CheckInfoForm.Show(new WindowHandleWrapper(XHelp.GetMainWindowHandle()));
            }
            else
            {
                // An already open window has its list replaced, even with an empty list, and gets
                // no new message.
                m_CheckInfoForm.SetListViewItem(errorInfos, mapControl, mapLayer, sfcls);
            }
        }

        /// <summary>
        /// 线拓扑检查重复线
        /// </summary>
        /// <param name="sfcls">线要素类</param>
        /// <param name="pSFtLayer">矢量图层</param>
        /// <param name="errorInfoList">错误信息列表</param>
        /// <returns>成功返回true，否则返回false</returns>
        private static bool CheckRepLinError(SFeatureCls sfcls, MapLayer pSFtLayer, out List<TopoErrorInfo> errorInfoList)
        {
            // Builds repeated-line errors from the platform's overlap check. It returns false with
            // a null list when the inputs are null or the check reports nothing.
            errorInfoList = null;
            if (sfcls == null || pSFtLayer == null)
            {
                return false;
            }

            ObjectIDs overIdList = new ObjectIDs();
            // Runs the overlap check with a tolerance of 0.001 and fills overIdList with grouped
            // feature ids.
            int count = SpatialAnalysisEx.OverlapCheck(sfcls, overIdList, 0.001, true);
            if (count <= 0)
            {
                return false;
            }
            // In each group, the first id is the reference arc, each following id is one duplicate
            // of it, and -1 starts a new group. For example, [5, 7, 9, -1, 12, 14] yields the
            // pairs (7,5), (9,5) and (14,12) as Arc1 and Arc2.
            int len = overIdList.Count;
            if (len <= 0)
            {
                return true;
            }

            int num = 0;
            List<TopoErrorInfo> errInfo = new List<TopoErrorInfo>();
            bool isfirst = true;
            long fID1 = 0;
            GisSketchList gisSketchList = new GisSketchList();
            List<Dots> dotsList = null;
            for (int i = 0; i < len; i++)
            {
                if (isfirst)
                {
                    fID1 = overIdList.GetItem(i).Int64Val;
                    isfirst = false;
                    // Loads the reference arc once per group so each error can be placed at its
                    // first dot. An exception during loading skips only this id.
                    try
                    {
                        gisSketchList.Clear();
                        List<SketchNode> sketchNodes = new List<SketchNode>();
                        int num2 = gisSketchList.LoadFrom(pSFtLayer, fID1, ref sketchNodes);
                        if (num2 > 0 && sketchNodes.Count > 0)
                        {
                            NodeType nodeType;
                            sketchNodes[0].GetDots(out dotsList, out nodeType);
                        }
                    }
                    catch
                    {
                        continue;//如果发生异常跳过点
                    }
                    continue;
                }
                long num3 = overIdList.GetItem(i).Int64Val;
                // A -1 id adds no error and marks the next id as a new reference arc.
                if (num3 == -1)
                {//说明后面的元素都是两个两个相连的，因此标志下一个独立的重复弧段
                    isfirst = true;
                    continue;
                }
                TopoErrorInfo item2 = new TopoErrorInfo();
                item2.ErrPos = new Dot();
                item2.ErrType = TopErrType.Typ_LtRepArc;
                item2.Arc2 = fID1;
                item2.Arc1 = overIdList.GetItem(i).Int64Val;
                if (dotsList != null && dotsList.Count > 0)
                {
                    Dot item3 = dotsList[0].GetItem(0);
                    item2.ErrPos.X = item3.X;
                    item2.ErrPos.Y = item3.Y;
                }
                errInfo.Add(item2);
                num++;
            }
            gisSketchList.Clear();
            // When no errors were built, errorInfoList stays null but the method returns true, so
            // the caller shows nothing.
            if (errInfo.Count > 0)
            {
                errorInfoList = errInfo;
            }
            return true;
        }

        /// <summary>
        /// Replaces the class's fields with three fields: mpArea and mpPerimeter as floats 15 wide
        /// with 6 decimals, and mpLayer as a string 10 wide. All three are editable.
        /// </summary>
        private static void SetFields(SFeatureCls sfcls)
        {
            Field fArea = new Field();
            Field fPerimeter = new Field();
            Field fLayer = new Field();

            fArea.FieldName = "mpArea";
            fArea.FieldType = FieldType.Float;
            fArea.MskLength = 15;
            fArea.Editable = 1;
            fArea.PointLength = 6;
            fArea.PtcPosition = -1;

            fPerimeter.FieldName = "mpPerimeter";
            fPerimeter.FieldType = FieldType.Float;
            fPerimeter.Editable = 1;
            fPerimeter.MskLength = 15;
            fPerimeter.PointLength = 6;
            fPerimeter.PtcPosition = -1;

            fLayer.FieldName = "mpLayer";
            fLayer.FieldType = FieldType.String;
            fLayer.Editable = 1;
            fLayer.MskLength = 10;
            fLayer.PtcPosition = -1;

            Fields fields = new Fields();
            fields.AppendField(fArea);
            fields.AppendField(fPerimeter);
            fields.AppendField(fLayer);

            sfcls.Fields = fields;
        }

        #endregion 拓扑检查
    }
}
