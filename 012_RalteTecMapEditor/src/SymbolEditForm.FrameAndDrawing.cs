/*
 * Keeps the symbol editor's square editing frame, the symbol's origin point and its on-screen
 * drawing in step with the line, region, annotation, point and grid-line classes the form edits.
 * ResetFrame derives frmRect and scale from the union of the class ranges. The origin helpers
 * convert map coordinates to symbol units by dividing by scale and multiplying by 10000, so one
 * frame side spans 10000 units. XclsToSymbol rebuilds the VectorSymbol from the class records,
 * first in the order recorded in oidsOper and then with any extra records, and the closing handler
 * uses it before writing to the symbol library. The pre-draw handler paints the symbol items,
 * dashed guide lines, the frame and the origin cross. The load and close handlers read and write
 * the environment and hotkey XML files beside the assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;

using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 符号编辑窗口
    /// </summary>
    public partial class SymbolEditForm : XtraForm
    {
        #region 私有函数

        #region 图表编辑范围
        /// <summary>
        /// 重置图块编辑范围
        /// </summary>
        private void ResetFrame(bool bRefresh)
        {
            // Each range stays null when its class is not open, so only open classes add to the
            // union below.
            Rect clRect = null, rgRect = null, annRect = null;

            if (linCls != null)
            {
                // CalRange is called before Range is read so the rectangle covers the class's
                // current features.
                linCls.CalRange();
                clRect = linCls.Range;
            }

            if (regCls != null)
            {
                regCls.CalRange();
                rgRect = regCls.Range;
            }
            if (annCls != null)
            {
                annCls.CalRange();
                annRect = annCls.Range;
            }


            // The union starts from the line range and grows by min/max with each non-null range;
            // e.g. lines (0,0)-(40,10) and regions (5,-5)-(20,20) give (0,-5)-(40,20).
            Rect rect = clRect;
            if (rgRect != null)
            {
                if (rect != null)
                {
                    rect.XMin = Math.Min(rect.XMin, rgRect.XMin);
                    rect.YMin = Math.Min(rect.YMin, rgRect.YMin);
                    rect.XMax = Math.Max(rect.XMax, rgRect.XMax);
                    rect.YMax = Math.Max(rect.YMax, rgRect.YMax);
                }
                else
                {
                    rect = rgRect;
                }
            }

            if (annRect != null)
            {
                if (rect != null)
                {
                    rect.XMin = Math.Min(rect.XMin, annRect.XMin);
                    rect.YMin = Math.Min(rect.YMin, annRect.YMin);
                    rect.XMax = Math.Max(rect.XMax, annRect.XMax);
                    rect.YMax = Math.Max(rect.YMax, annRect.YMax);
                }
                else
                {
                    rect = annRect;
                }
            }

            // 重置范围比例尺
            if(rect == null)
            {
                // 设置默认值
                rect = new Rect(0, 0, scale,scale);
            }

            //compute square bounds
            if (rect != null)
            {
                // The side is the larger extent; for (0,-5)-(40,20) width 40 beats height 25, so s
                // = 40.
                double s = Math.Max(rect.XMax - rect.XMin, rect.YMax - rect.YMin);

                // The square keeps the union's center, here (20,7.5), so content stays centered in
                // the frame.
                Dot center = new Dot((rect.XMax + rect.XMin) / 2, (rect.YMax + rect.YMin) / 2);

                // For the example this gives X 0..40 and Y -12.5..27.5: the shorter axis is padded
                // equally on both sides.
                rect.XMin = center.X - s / 2; rect.XMax = rect.XMin + s;
                rect.YMin = center.Y - s / 2; rect.YMax = rect.YMin + s;

                // scalefactor text in ui

                this.bUpdating = true;
                // scale is set to the square's side, so afterwards the frame side always equals
                // scale, which the symbol-unit conversions below rely on; bUpdating is raised
                // around the edit-box write.
                scale = s;
                this.barEditItem_Scale.EditValue = scale.ToString();
                this.bUpdating = false;
            }


            // frmRect is drawn by the pre-draw handler and read by ResetSDot and XclsToSymbol, so
            // ResetFrame must run before them for their results to match the current data.
            frmRect = rect;

            // Refresh is optional so a caller can chain several updates and redraw once.
            if (bRefresh)
                mapCtrl.TryRefresh();
        }

        /// <summary>
        /// 重置符号DigiPointX,Y
        /// </summary>
        private void ResetSDot(bool bRefresh)
        {
            if (frmRect != null)
            {
                // Center of the frame in map coordinates.
                double cenX = (frmRect.XMax + frmRect.XMin) / 2;
                double cenY = (frmRect.YMax + frmRect.YMin) / 2;
                // The offset from the frame's lower-left corner is scaled to symbol units; since
                // the frame side equals scale after ResetFrame, the center comes out at 5000,5000.
                // The short cast drops any fraction.
                double x = (cenX - frmRect.XMin) / scale * 10000;
                double y = (cenY - frmRect.YMin) / scale * 10000;

                RalteTec.GeoMap.SDot s = new SDot();
                s.X = (short)x;
                s.Y = (short)y;

                // The origin is set, UpdateSDot run and the map refreshed only when a symbol is
                // loaded; with no symbol this method does nothing.
                if (symbol != null)
                {
                    symbol.SetOrgXY(s);
                    UpdateSDot();

                    if (bRefresh)
                        mapCtrl.TryRefresh();
                }
            }
        }

        /// <summary>
        /// 设置符号DigiPointX,Y
        /// </summary>
        private void SetSDot(double x, double y)
        {
            if (symbol != null)
            {
                // Unlike ResetSDot no frame corner is subtracted, so x and y are taken as
                // distances from map (0,0); e.g. x = 20 with scale 40 gives 5000.
                double cenX = x / scale * 10000;
                double cenY = y / scale * 10000;
                RalteTec.GeoMap.SDot s = new SDot();
                s.X = (short)cenX;
                s.Y = (short)cenY;

                if (symbol != null)
                {
                    symbol.SetOrgXY(s);
                }
            }
        }

        /// <summary>
        /// 从点层中获取点数据
        /// </summary>
        /// <returns>获取到的点数据</returns>
        private Dot3D GetDotFrCls()
        {
            // Returns null unless the point class holds exactly one record whose geometry is a
            // GeoPoints with exactly one dot.
            Dot3D dot = null;

            // 设置查询参数
            QueryDef pQueryDef = new QueryDef();
            pQueryDef.CursorType = SetCursorType.forwardCursor;
            // 查询
            RecordSet recordset = pntCls.Select(pQueryDef);
            // With zero or several point records the method returns null, and callers then leave
            // the origin unchanged or draw the cross at (0,0).
            if (recordset != null && pntCls.Count == 1)
            {
                recordset.MoveFirst();
                // Every path through the loop body ends in break, so only the first record is
                // examined and MoveNext is never needed.
                while (!recordset.IsEOF)
                {
                    // 获取OID
                    long oid = recordset.CurrentID;
                    GeoPoints geoPnts = pntCls.GetGeometry(oid) as GeoPoints;
                    if (geoPnts == null)
                        break;

                    Dots3D dots = geoPnts.GetDots();
                    if (dots == null || dots.Count != 1)
                        break;

                    dot = dots.GetItem(0);
                    break;
                }

            }

            // 分离记录集
            if (recordset != null)
                recordset.Detach();

            return dot;
        }
        #endregion

        #region 矢量图层数据

        /// <summary>
        /// 将xcls数据转换到符号中去
        /// </summary>
        private bool XclsToSymbol(double oldScale, bool flag)
        {
            // Returns true only when XclsToSymbolEx succeeds; any false result, including a null
            // symbol or oidsOper, removes pre-data from the edit history at the end.
            bool res = false;
            if (symbol != null && oidsOper != null)
            {
                // xclsLst and oids are parallel lists: entry i pairs a class with one of its oids,
                // and this pair order becomes the item order of the rebuilt symbol.
                List<IVectorCls> xclsLst = new List<IVectorCls>();
                List<Int64> oids = new List<Int64>();

                // Each existing item is looked up by index in oidsOper; an item whose geometry no
                // longer exists in its class is dropped, and types other than line, region and
                // text are skipped.
                int count = symbol.Count;
                for (int i = 0; i < count; i++)
                {
                    Int64 oid = oidsOper.GetOid(i);
                    GeomType gType = oidsOper.GetGeomType(i);

                    switch (gType)
                    {
                        case GeomType.enumGEOMLINE:
                            if (linCls.GetGeometry(oid) != null)
                            {
                                xclsLst.Add(linCls);
                                oids.Add(oid);
                            }
                            break;
                        case GeomType.enumGEOMREGION:
                            if (regCls.GetGeometry(oid) != null)
                            {
                                xclsLst.Add(regCls);
                                oids.Add(oid);
                            }
                            break;
                        case GeomType.enumGEOMTEXT:
                            if (annCls.GetGeometry(oid) != null)
                            {
                                xclsLst.Add(annCls);
                                oids.Add(oid);
                            }
                            break;
                    }
                }

                // Records not yet paired, such as features added in the editor, are appended after
                // the existing items: regions first, then lines, then annotations.
                AddXclsInfo(regCls, xclsLst, oids);
                AddXclsInfo(linCls, xclsLst, oids);
                AddXclsInfo(annCls, xclsLst, oids);

                // The origin is read before the symbol is replaced so it can be carried over to
                // the rebuilt copy.
                SDot orgDigPnt = symbol.GetOrgXY();

                // Items are converted into an emptied clone, so the current symbol is replaced
                // only when conversion succeeds.
                VectorSymbol transedVecSymbol = symbol.Clone();
                transedVecSymbol.RemoveAll();

                // With flag set, the conversion frame is (0,0)-(oldScale,oldScale) rather than the
                // current frmRect.
                if (flag)
                {
                    res = VectorSymbol.XclsToSymbolEx(xclsLst,
                                                oids.ToArray(),
                                                new Rect(0, 0, oldScale, oldScale),
                                                transedVecSymbol);
                }
                else
                {
                    res = VectorSymbol.XclsToSymbolEx(xclsLst,
                                                oids.ToArray(),
                                                frmRect,
                                                transedVecSymbol);
                }

                if (res)
                {
                    symbol = transedVecSymbol;

                    // 转回符号中的点 外部是有一个偏移的
                    if (!flag)
                    {
                        // orgFrame is the frame corner divided by scale; subtracting it times
                        // 10000 shifts the origin by the frame's offset. E.g. frmRect.XMin = -10
                        // with scale 40 gives -0.25, so X grows by 2500.
                        Rect orgFrame = new Rect(frmRect.XMin / scale,
                                                frmRect.YMin / scale ,
                                                frmRect.XMax / scale,
                                                frmRect.YMax / scale);

                        double x = orgDigPnt.X;
                        double y = orgDigPnt.Y;

                        orgDigPnt.X = (short)(x - orgFrame.XMin * 10000);
                        orgDigPnt.Y = (short)(y - orgFrame.YMin * 10000);
                    }

                    symbol.SetOrgXY(orgDigPnt);
                }
                else if (xclsLst.Count <= 0 || oids.Count <= 0)
                {
                    // When conversion failed because there were no pairs at all, the symbol is
                    // emptied but keeps its origin; a failure with pairs leaves the symbol
                    // untouched.
                    symbol.RemoveAll();
                    symbol.SetOrgXY(orgDigPnt);
                }
            }

            if (!res)
                mapCtrl.EditHistory.RemovePreData();

            return res;
        }

        /// <summary>
        /// Appends to the parallel lists every record of srcCls that is not already paired with the
        /// same class; it does nothing if any argument is null.
        /// </summary>
        private void AddXclsInfo(RalteTec.GeoDataBase.IVectorCls srcCls, List<RalteTec.GeoDataBase.IVectorCls> xclsLst, List<long> oids)
        {
            if (srcCls != null && xclsLst != null && oids != null)
            {
                List<long> srcCoids = new List<long>();

                // 设置查询参数
                QueryDef pQueryDef = new QueryDef();
                pQueryDef.CursorType = SetCursorType.forwardCursor;
                // 查询
                RecordSet recordset = srcCls.Select(pQueryDef);
                if (recordset != null)
                {
                    // Classes are matched by their IBasCls Handle rather than by object reference.
                    IntPtr ptr = (srcCls as IBasCls).Handle;
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        long srcCoid = recordset.CurrentID;

                        bool isExist = false;
                        // A linear search over the existing pairs runs for each record, so cost
                        // grows with records times pairs.
                        for (int i = 0; i < xclsLst.Count; i++)
                        {
                            if (xclsLst[i] != null)
                            {
                                if ((xclsLst[i] as IBasCls).Handle == ptr &&
                                    oids[i] == srcCoid)
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                        }

                        if (!isExist)
                        {
                            // New oids are buffered and appended only after the recordset is
                            // detached, so the search above sees only pairs that existed before
                            // this call.
                            srcCoids.Add(srcCoid);
                        }

                        recordset.MoveNext();
                    }

                    // 分离记录集
                    recordset.Detach();

                    foreach (long srcCoid in srcCoids)
                    {
                        xclsLst.Add(srcCls);
                        oids.Add(srcCoid);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 更新绘制序号
        /// </summary>
        private void UpDateSymnolItemNo()
        {
            // Writes each top-level node's index into column 0, so after a reorder the numbers run
            // 0, 1, 2 in display order.
            for (int i = 0; i < treeList1.Nodes.Count; ++i)
            {
                treeList1.Nodes[i][0] = i;
            }
        }

        /// <summary>
        /// 把编辑框的点转化
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private RalteTec.GeoMap.SDot TransStrToData(string val)
        {
            // (0,0) is returned when the text is not two non-empty comma-separated parts or when
            // conversion throws.
            RalteTec.GeoMap.SDot sdot = new SDot();
            sdot.X = 0;
            sdot.Y = 0;
            // val must not be null; Split is called on it directly.
            string[] pnt = val.Split(',');

            if (pnt != null && pnt.Length == 2 &&
                !string.IsNullOrEmpty(pnt[0]) &&
                !string.IsNullOrEmpty(pnt[1]))
            {
                try
                {
                    sdot.X = (short)(Convert.ToDouble(pnt[0]) / scale * 10000);
                    sdot.Y = (short)(Convert.ToDouble(pnt[1]) / scale * 10000);
                }
                catch
                {
                }
            }

            return sdot;
        }

        /// <summary>
        /// 打开矢量类
        /// </summary>
        /// <param name="fileNames"></param>
        /// <returns></returns>
        private List<IVectorCls> OpenXCls(string[] fileNames)
        {
            // Null or empty input returns an empty list; a file that fails to open or has neither
            // folder marker is left out.
            List<RalteTec.GeoDataBase.IVectorCls> xclsList = new List<RalteTec.GeoDataBase.IVectorCls>();

            if (fileNames != null && fileNames.Length > 0)
            {
                SFeatureCls sfeatureCls; AnnotationCls acls;
                foreach (string fileName in fileNames)
                {
                    // IndexOf > 0 needs the marker after at least one character, so a path
                    // starting with "/sfcls/" does not match; the sfcls test runs first, so a path
                    // with both markers opens as an SFeatureCls.
                    if (fileName.IndexOf("/sfcls/", StringComparison.CurrentCultureIgnoreCase) > 0)
                    {
                        sfeatureCls = new SFeatureCls();
                        if (sfeatureCls.Open(fileName))
                        {
                            xclsList.Add(sfeatureCls);
                        }
                    }
                    else if (fileName.IndexOf("/acls/", StringComparison.CurrentCultureIgnoreCase) > 0)
                    {
                        acls = new AnnotationCls();
                        if (acls.Open(fileName))
                        {
                            xclsList.Add(acls);
                        }
                    }
                }
            }

            return xclsList;
        }

        /// <summary>
        /// 前后移动之后执行的动作
        /// </summary>
        private void AfterRedoUndo()
        {
            // bOpendCalled keeps RefreshData to one call when both the grid flag and the symbol
            // flag are set.
            bool bOpendCalled = false;
            // The three ReUndo flags are read here and all cleared at the end, whichever branches
            // ran.
            if (this.pntLayerReUndo)
            {
                this.pntCls.CalRange();
                this.gridLinCls.CalRange();

                Rect gridLinRange = this.gridLinCls.Range;
                // 图幅比例尺没变
                if (this.scale == (gridLinRange.XMax - gridLinRange.XMin))
                {
                    Dot3D pDot3 = this.GetDotFrCls();
                    if (pDot3 != null)
                        this.SetSDot(pDot3.X, pDot3.Y);
                }
            }
            if (this.gridLinLayerReUndo)
            {
                this.gridLinCls.CalRange();

                // Here the frame is taken straight from the grid-line range, without the squaring
                // done in ResetFrame.
                this.frmRect = this.gridLinCls.Range;
                double width = this.frmRect.XMax - this.frmRect.XMin;
                double oriScale = this.scale;
                try
                {
                    // The edit box text is used as the previous scale; if it does not parse, the
                    // stored scale is kept.
                    oriScale = Convert.ToDouble(this.barEditItem_Scale.EditValue);
                }
                catch
                {
                }
                // When the grid width differs, scale becomes that width first, so SetSDot converts
                // the point with the new scale before RefreshData runs.
                if (width != oriScale)
                {
                    this.bUpdating = true;
                    this.scale = width;
                    this.barEditItem_Scale.EditValue = this.scale;
                    this.bUpdating = false;

                    Dot3D pDot3 = this.GetDotFrCls();
                    if (pDot3 != null)
                        this.SetSDot(pDot3.X, pDot3.Y);

                    bOpendCalled = true;
                    this.RefreshData(this.scale);
                }
            }
            if (this.symbolLayersReUndo)
            {
                if (!bOpendCalled)
                    this.RefreshData(this.scale);
            }

            this.pntLayerReUndo = false;
            this.gridLinLayerReUndo = false;
            this.symbolLayersReUndo = false;
        }
        #endregion

        #region 窗体事件

        private void SymbolEditForm_Load(object sender, EventArgs e)
        {
            RalteTec.GeoMap.EditUtility.GisEnvironment gisEnv = this.mapCtrl.GisEnvironment;
            string fileName;
            if (gisEnv != null)
            {
                // The parameter file is looked up in the assembly's folder; if it is absent,
                // nothing is loaded into the environment.
                fileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SymEditParamConfig.xml");
                if (File.Exists(fileName))
                {
                    gisEnv.LoadFromFile(fileName);
                }

                ViewDefParam viewDefParam = new ViewDefParam();
                // GetViewParam fills viewDefParam through the ref argument.
                gisEnv.GetViewParam(ref viewDefParam);
            }

            HotKeyMng hotKeyMng = this.mapCtrl.HotKeyManage;
            if (hotKeyMng != null)
            {
                fileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "HotKeyConfig.xml");
                // Any exception from loading hotkeys is swallowed, so a bad hotkey file does not
                // stop the form from loading.
                try
                {
                    if (File.Exists(fileName))
                    {
                        hotKeyMng.Load(fileName);
                    }
                }
                catch
                {
                }
            }
            
            // Restore runs whether or not either file exists or the environment is null.
            this.mapCtrl.Restore();
        }

        private void SymbolEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CloseEditor commits an open grid cell edit before dirty is checked.
            gridControl.CloseEditor();

            if (dirty)
            {
                // Yes saves, No reverts to orgSymbol, Cancel keeps the form open.
                DialogResult askResult = XMessageBox.QuestionEx(RalteTec.MapEditor.Plugin.Properties.Resources.String_SymbolChangeSave
                                        , RalteTec.MapEditor.Plugin.Properties.Resources.String_Prompt, true);
                if (DialogResult.Yes == askResult)
                {
                    // An empty symbol cannot be saved; the close is cancelled so editing can
                    // continue.
                    if(symbol.Count == 0)
                    {
                        XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_NotAllowSaveEmptySymbol);
                        e.Cancel = true;
                        return;
                    }

                    // The symbol is rebuilt from the current frame before saving; when that fails,
                    // neither save branch runs.
                    if (XclsToSymbol(scale, false))
                    {
                        if (isNewSymbol)
                        {
                            //打开符号组件窗口，选择编号
                            SaveSymbolForm saveForm = new SaveSymbolForm(GetSymbolLib(), symbol.GeomType);

                            if (saveForm.ShowDialog() == DialogResult.OK && symbol != null)
                            {
                                // The saved copy gets the chosen name, and its origin is copied
                                // explicitly from the current symbol.
                                VectorSymbol newSymbol = symbol.Clone();
                                newSymbol.Name = saveForm.SymName;

                                newSymbol.SetOrgXY(symbol.GetOrgXY());

                                RalteTec.GeoMap.SymbolLibrary lib = GetSymbolLib();

                                if (lib != null)
                                {
                                    // An Insert result above zero is taken as success, after which
                                    // the library is saved.
                                    if (lib.Insert(saveForm.SymNo, newSymbol) > 0)
                                    {
                                        lib.Save();

                                        // symbol is replaced by the library's stored copy, found
                                        // by the current type and sub number with the chosen
                                        // number; ClassName from the dialog is then written with
                                        // Update and a second Save.
                                        symbol = lib.GetSymbol(symbol.GeomType,
                                            saveForm.SymNo, symbol.SymbolSubNo) as RalteTec.GeoMap.VectorSymbol;
                                        // 入库后恢复原来的分类名称
                                        symbol.ClassName = saveForm.ClassName;
                                        lib.Update(symbol);
                                        lib.Save();

                                        // After a successful save the update event is posted and
                                        // dirty is cleared; returning here lets the close go
                                        // ahead.
                                        PostUpdateEvent();
                                        dirty = false;
                                        isNewSymbol = false;
                                        return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            RalteTec.GeoMap.SymbolLibrary lib = GetSymbolLib();

                            // An existing symbol is updated in place, saved, then reloaded from
                            // the library by its own type, number and sub number.
                            if (lib != null && lib.Update(symbol))
                            {
                                lib.Save();
                                symbol = lib.GetSymbol(symbol.GeomType,
                                    symbol.SymbolNo, symbol.SymbolSubNo) as RalteTec.GeoMap.VectorSymbol;

                                PostUpdateEvent();
                                dirty = false;

                                return;
                            }
                        }
                    }
                }
                else if (DialogResult.No == askResult)
                {
                    // The as cast gives null if orgSymbol is not a VectorSymbol.
                    symbol = orgSymbol as RalteTec.GeoMap.VectorSymbol;
                }
                else if (DialogResult.Cancel == askResult)
                {
                    // Cancel keeps the form open with all edits intact.
                    e.Cancel = true;
                }
            }
        }
        private void SymbolEditForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 关闭参数窗口
            SymModifyGraphParamEx.CloseForm();
            // 清空当前图层 避免从内存释放出现bug
            RalteTec.GeoMap.Map map = this.mapCtrl.ActiveMap;
            if (map != null)
            {
                // Layers are removed from the map before the classes below are closed.
                map.RemoveAll();
            }
            // 关闭缓存中打开的图层文件
            if (this.annCls != null)
            {
                // Each open class is closed only after its layers are off the map.
                this.annCls.Close();
            }
            if (this.linCls != null)
            {
                this.linCls.Close();
            }
            if (this.regCls != null)
            {
                this.regCls.Close();
            }

            // 保存GisEnvironment
            if (this.mapCtrl != null)
            {
                RalteTec.GeoMap.EditUtility.GisEnvironment gisEnv = this.mapCtrl.GisEnvironment;
                if (gisEnv != null)
                {
                    string fileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "SymEditParamConfig.xml");
                    // Settings are written to the same file that Load reads, so changes carry over
                    // to the next time the form opens.
                    gisEnv.SaveToFile(fileName);
                }

                // 保存热键设置
                HotKeyMng hotKeyMng = this.mapCtrl.HotKeyManage;
                if (hotKeyMng != null)
                {
                    // Hotkeys go to the file Load reads; unlike loading, this call is not wrapped
                    // in try/catch.
                    hotKeyMng.Save(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "HotKeyConfig.xml"));
                }
            }
        }

        private void SymbolEditForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 27 is the Escape character; Close raises FormClosing, so unsaved changes still
            // prompt.
            if (e.KeyChar == (char)27)
            {
                this.Close();
            }
        }
        #endregion

        #region 控件事件函数
        private void mapCtrl_PreDrawtheme(object sender, EventArgs e)
        {
            RalteTec.GeoMap.DataViewArgs drawArg = e as RalteTec.GeoMap.DataViewArgs;
            if (drawArg != null)
            {
                // Continue is set to false before this handler draws the symbol items, guide lines
                // and frame itself.
                drawArg.Continue = false;

                RalteTec.GeoMap.Display pDisplay = this.mapCtrl.Display;

                // 绘制符号
                if (symbol != null)
                {
                    // Items are drawn in symbol order, with oidsOper giving each index's oid and
                    // geometry type.
                    int count = symbol.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        Int64 oid = oidsOper.GetOid(i);
                        GeomType gType = oidsOper.GetGeomType(i);

                        this.DrawSymbolItem(gType, oid, pDisplay);
                    }
                }

                // 绘制辅助线
                if (isShowGrid)
                {
                    // All guide lines are read into map-coordinate vertex lists first, and the
                    // recordset is detached before any drawing.
                    List<Dots> dotsList = new List<Dots>();

                    if (gridLinCls != null && gridLinCls.Count > 0)
                    {
                        // 设置查询参数
                        QueryDef pQueryDef = new QueryDef();
                        pQueryDef.CursorType = SetCursorType.forwardCursor;
                        // 查询
                        RecordSet recordset = gridLinCls.Select(pQueryDef);
                        if (recordset != null && recordset.IsEmpty == false)
                        {
                            recordset.MoveFirst();
                            while (!(recordset.IsEOF == true))
                            {
                                // 获取OID
                                long oid = recordset.CurrentID;

                                // 判定要素为线类
                                GeoVarLine geoLine = gridLinCls.GetGeometry(oid) as GeoVarLine;
                                if (geoLine != null)
                                {
                                    Dots dots = new Dots();
                                    for (int i = 0, count = geoLine.DotNum; i < count; ++i)
                                    {
                                        // Get2D keeps only X and Y of each vertex.
                                        dots.Append(geoLine.Get2D(i));
                                    }
                                    dotsList.Add(dots);
                                }

                                // 移动到下一条记录
                                recordset.MoveNext();
                            }

                            // 分离记录集
                            recordset.Detach();
                        }
                    }

                    RalteTec.GeoMap.ScreenDisplay pSD = pDisplay as RalteTec.GeoMap.ScreenDisplay;
                    // Guide lines are drawn with GDI+ straight into the screen display's memory
                    // DC; they are skipped when there is none.
                    if (pSD.MemHDC != IntPtr.Zero)
                    {
                        System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Gray);
                        // Dashes are 3 on and 4 off, in multiples of the pen width.
                        pen.DashPattern = new float[] { 3.0f, 4.0f };

                        System.Drawing.Graphics g = System.Drawing.Graphics.FromHdc(pSD.MemHDC);

                        foreach (Dots dots in dotsList)
                        {
                            // Only the first two vertices of each line are used, converted from
                            // map to window coordinates.
                            Dot s = CoordinateTran.Mp2Wp(mapCtrl.Transformation, (MapLayer)null, dots.GetItem(0));
                            Dot end = CoordinateTran.Mp2Wp(mapCtrl.Transformation, (MapLayer)null, dots.GetItem(1));

                            // A line counts as horizontal when both ends share the same truncated
                            // Y; it is drawn only if that Y lies in the view, with both X ends
                            // clamped to 0..ViewWidth. Lines neither horizontal nor vertical are
                            // not drawn.
                            if ((int)s.Y == (int)end.Y)
                            {
                                if (s.Y >= 0 && s.Y < mapCtrl.ViewHeight)
                                {
                                    if (s.X < 0)
                                        s.X = 0;

                                    if (s.X > mapCtrl.ViewWidth)
                                        s.X = mapCtrl.ViewWidth;

                                    if (end.X < 0)
                                        end.X = 0;

                                    if (end.X > mapCtrl.ViewWidth)
                                        end.X = mapCtrl.ViewWidth;

                                    g.DrawLine(pen, (float)s.X, (float)s.Y, (float)end.X, (float)end.Y);
                                }
                            }
                            else if ((int)s.X == (int)end.X)
                            {
                                // Vertical counterpart: drawn only if X lies in the view, with
                                // both Y ends clamped to 0..ViewHeight.
                                if (s.X >= 0 && s.X < mapCtrl.ViewWidth)
                                {
                                    if (s.Y < 0)
                                        s.Y = 0;

                                    if (s.Y > mapCtrl.ViewHeight)
                                        s.Y = mapCtrl.ViewHeight;

                                    if (end.Y < 0)
                                        end.Y = 0;

                                    if (end.Y > mapCtrl.ViewHeight)
                                        end.Y = mapCtrl.ViewHeight;

                                    g.DrawLine(pen, (float)s.X, (float)s.Y, (float)end.X, (float)end.Y);
                                }
                            }
                        }

                        // Pen and Graphics are disposed once all lines are drawn.
                        pen.Dispose();
                        g.Dispose();
                    }
                }

                // 绘制图幅
                {
                    EditXORDraw editXorDraw = new EditXORDraw(pDisplay);
                    // Screen unit mode is set before the frame and cross are drawn.
                    editXorDraw.SetUnitMode(RalteTec.GeoMap.UnitMode.unitModeScreen);

                    // 图框
                    {
                        editXorDraw.SetPen(1, 7);
                        // frmRect is drawn as last set by ResetFrame or AfterRedoUndo.
                        editXorDraw.DrawRect(frmRect, false);

                        // 画点
                        {
                            double x = 0, y = 0;
                            // The cross is centered on the single point, or at map (0,0) when
                            // there is not exactly one point.
                            if (pntCls.Count == 1)
                            {
                                Dot3D dot = GetDotFrCls();
                                if (dot != null)
                                {
                                    x = dot.X;
                                    y = dot.Y;
                                }
                            }

                            double deltaX;
                            // Each arm is 5 window pixels converted to a map distance, computed
                            // separately per axis by the second argument.
                            deltaX = this.GetWP2MPDistance(5, false);
                            double deltaY;
                            deltaY = this.GetWP2MPDistance(5, true);

                            // Horizontal then vertical arm, each 2 * delta long through the point.
                            editXorDraw.DrawLine(new Dot(x - deltaX, y), new Dot(x + deltaX, y), false);
                            editXorDraw.DrawLine(new Dot(x, y - deltaY), new Dot(x, y + deltaY), false);
                        }
                    }
                }

            }
        }

        private void DrawSymbolItem(GeomType gType, Int64 oid, RalteTec.GeoMap.Display display)
        {
            GeomInfo geomInfo = null;
            IGeometry geometry = null;
            Record record = null;

            // Nothing is drawn unless GetSingleItemInfo returns both a record and a geometry.
            GetSingleItemInfo(gType, oid, out record, out geomInfo, out geometry);

            if (record != null && geometry != null)
            {
                // 如果颜色模式为使用线性渐变 则调用画轮廓线线颜色模式为0且颜色为根据序列深灰的方法
                bool isGrayNo = false;

                SymbolItemColorUseMode enumColorMode = SymbolItemColorUseMode.colorModeIntrisic;
                // A missing ColorMode field leaves the mode intrinsic; a present value is parsed
                // from its text as an integer.
                object obj = record.get_FldVal("ColorMode");
                if (obj != null)
                {
                    enumColorMode = (SymbolItemColorUseMode)Convert.ToInt32(obj.ToString());
                }

                Record extendRecord = record.Clone();
                // Any mode other than intrinsic sets isGrayNo, so the item is drawn in the gray
                // value GetgrayNo returns for that mode instead of its own color.
                if (enumColorMode != SymbolItemColorUseMode.colorModeIntrisic)
                {
                    extendRecord.set_FldVal("ColorMode", (int)SymbolItemColorUseMode.colorModeIntrisic);

                    isGrayNo = true;
                }

                switch (gType)
                {
                    case GeomType.enumGEOMREGION:
                        RegInfo regInfo = geomInfo as RegInfo;
                        if (isGrayNo)
                        {
                            // The override goes into the display's user-draw info only around this
                            // one DrawElem call and is reset right after, so it does not reach
                            // later items.
                            regInfo.FillClr = GetgrayNo(enumColorMode);
                            display.GetUserDrawGeoInfo().SetRegInfo(regInfo);
                            EditXORDraw.DrawElem(display, regLayer, oid, EditDrawMode.EditNormalMode, false);
                            display.GetUserDrawGeoInfo().ResetGeoInfo();
                        }
                        else
                            EditXORDraw.DrawElem(display, regLayer, oid, EditDrawMode.EditNormalMode, false);
                        break;
                    case GeomType.enumGEOMLINE:
                        LinInfo linInfo = geomInfo as LinInfo;
                        if (isGrayNo)
                        {
                            // Only the first outline color is replaced for lines.
                            linInfo.OutClr[0] = GetgrayNo(enumColorMode);
                            display.GetUserDrawGeoInfo().SetLinInfo(linInfo);
                            EditXORDraw.DrawElem(display, linLayer, oid, EditDrawMode.EditNormalMode, false);
                            display.GetUserDrawGeoInfo().ResetGeoInfo();
                        }
                        else
                            EditXORDraw.DrawElem(display, linLayer, oid, EditDrawMode.EditNormalMode, false);
                        break;
                    case GeomType.enumGEOMTEXT:
                        if (isGrayNo)
                        {
                            // For text only the user-draw Color is overridden before DrawAnn.
                            display.GetUserDrawGeoInfo().Color = GetgrayNo(enumColorMode);
                            this.DrawAnn(display, annLayer, oid);
                            display.GetUserDrawGeoInfo().ResetGeoInfo();
                        }
                        else
                            this.DrawAnn(display, annLayer, oid);
                        break;
                }

            }
        }

        /// <summary>
        /// Directory image annotations are redrawn as a temporary TTF symbol built from their
        /// attributes; every other annotation type goes through DrawElem.
        /// </summary>
        private void DrawAnn(RalteTec.GeoMap.Display display, RalteTec.GeoMap.MapLayer annLayer, long oid)
        {
            RalteTec.GeoDataBase.AnnotationCls pAnnCls = annLayer.GetData() as RalteTec.GeoDataBase.AnnotationCls;
            if (null == pAnnCls)
            {
                return;
            }
            RalteTec.GeoObjects.Geometry.GeoAnno pGeoAnno = pAnnCls.GetGeometry(oid) as RalteTec.GeoObjects.Geometry.GeoAnno;
            if (null == pGeoAnno)
            {
                return;
            }
            if (pGeoAnno.AnnType == RalteTec.GeoObjects.AnnType.enumDIRIMAGEANNO)
            {
                RalteTec.GeoObjects.Att.Record pRecord = pAnnCls.GetAtt(oid);
                if (null == pRecord)
                {
                    return;
                }

                RalteTec.GeoObjects.Geometry.IGeometry pMagimage = pAnnCls.GetGeometry(oid);
                if (null == pMagimage)
                {
                    return;
                }
                // Each of the six attribute fields must be present; if any is missing, the
                // annotation is not drawn.
                Object pObj = pRecord.get_FldVal("PenWidthMode");
                if (null == pObj)
                {
                    return;
                }
                short nPenWidthMode = Convert.ToInt16(pObj);

                pObj = pRecord.get_FldVal("ColorMode");
                if (null == pObj)
                {
                    return;
                }
                short nColorMode = Convert.ToInt16(pObj);

                pObj = pRecord.get_FldVal("PenWidth");
                if (null == pObj)
                {
                    return;
                }
                double dPenWidth = Convert.ToDouble(pObj);

                pObj = pRecord.get_FldVal("Color");
                if (null == pObj)
                {
                    return;
                }
                int nColor = Convert.ToInt32(pObj);

                pObj = pRecord.get_FldVal("FontName");
                if (null == pObj)
                {
                    return;
                }
                string sFontName = Convert.ToString(pObj);

                pObj = pRecord.get_FldVal("CodeChar");
                if (null == pObj)
                {
                    return;
                }
                int nCodeChar = Convert.ToInt32(pObj);

                // The symbol is placed at the geometry's lower-left corner, or at (0,0) when
                // CalRect returns null.
                RalteTec.GeoObjects.Geometry.Rect rect = pMagimage.CalRect();

                double X = 0.0;
                double Y = 0.0;
                if (null != rect)
                {
                    X = rect.XMin;
                    Y = rect.YMin;
                }

                SDot pDot = new SDot();
                pDot.X = 0;
                pDot.Y = 0;

                // A one-item point symbol is built, with its TTF item at (0,0) sized 10000 by
                // 10000, the whole symbol-unit square.
                VectorSymbol newVensymbol = new VectorSymbol(SymbolGeomType.enumGBLSYMPT);

                TTFSymbolItem newTTFSymbolItem = new TTFSymbolItem();

                newTTFSymbolItem.PenWidthUseMode = (SymbolItemPenWidthUseMode)nPenWidthMode;
                newTTFSymbolItem.ColorUseMode = (SymbolItemColorUseMode)nColorMode;
                newTTFSymbolItem.IntrinsicPenWid = dPenWidth;
                newTTFSymbolItem.IntrinsicClr = nColor;
                newTTFSymbolItem.Set(pDot, sFontName, nCodeChar, 10000, 10000);

                newVensymbol.Append(newTTFSymbolItem);
                // Non-intrinsic color modes draw in gray from GetgrayNo; intrinsic mode uses the
                // Color field.
                int colorVal = (newTTFSymbolItem.ColorUseMode != SymbolItemColorUseMode.colorModeIntrisic) ?
                        GetgrayNo(newTTFSymbolItem.ColorUseMode) : nColor;

                // The display's system library is switched to the layer's own library for this
                // call and restored afterwards.
                Guid guidOld = display.SystemLib;
                RalteTec.GeoMap.SystemLibrary sysLib = (annLayer as RalteTec.GeoMap.VectorLayer).SysLibrary;
                if (null != sysLib)
                {
                    display.SystemLib = sysLib.Guid;
                }
                // The image annotation's height and width size the symbol; the remaining numeric
                // arguments are passed as zero.
                display.DispSymbol(newVensymbol,
                    X,
                    Y,
                    (pGeoAnno as RalteTec.GeoObjects.Geometry.ImageAnno).Height,
                    (pGeoAnno as RalteTec.GeoObjects.Geometry.ImageAnno).Width,
                    0.0,
                    colorVal,
                    0.0,
                    (short)0);

                display.SystemLib = guidOld;

                // The temporary item and symbol are disposed after drawing and after the library
                // is restored.
                newTTFSymbolItem.Dispose();
                newVensymbol.Dispose();
            }
            else
            {
                // All non-image annotations are drawn normally through the layer.
                EditXORDraw.DrawElem(display, annLayer, oid, RalteTec.GeoMap.EditUtility.EditDrawMode.EditNormalMode, false);
            }
        }
        #endregion
    }
}
