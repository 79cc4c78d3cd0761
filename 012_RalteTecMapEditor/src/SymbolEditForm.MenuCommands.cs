/*
 * Menu click handlers for the symbol editor form. Most handlers build a map tool on mapCtrl,
 * attach one of the form's callbacks (tool_DataChanged, tool_UpdateDataEvent, tool_FinishedInput,
 * tool_AddDataEvent, tool_FinishedDelete or tool_StateChanged) and install the tool with
 * SetBasTool, so the tool handles the next mouse input and the callback refreshes the form when it
 * edits data. Other handlers act at once: region erases, frame positioning, TrueType glyph import,
 * symbol pick-up, saving and import. These share the form's state: symbol, scale, frmRect, the
 * linCls/regCls/annCls edit classes and their tmp copies, the tree list, and the dirty and
 * isNewSymbol flags. Geometry moves from symbol into the classes through VectorSymbol.SymbolToXcls
 * and back through XclsToSymbol. Many handlers first call gridControl.CloseEditor, so a pending
 * property-grid edit is committed before they read the data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;


using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info ;
using RalteTec.GeoObjects.Geometry ;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.PluginEngine;
using RalteTec.WorkSpaceEngine;
using RalteTec.GISControl;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.Desktop.UI.Controls;
namespace RalteTec.MapEditor
{
    public partial class SymbolEditForm : DevExpress.XtraEditors.XtraForm
    {
        #region 事件

        #region 区域菜单
        /// <summary>
        /// 边界点操作
        /// </summary>
        private void barButtonItem_RegionBoundaryAddPoint_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // If a RegEdgeOperation is already active, it is switched to point-adding mode in
            // place, so the existing tool and the handlers already attached to it are kept rather
            // than replaced.
            GISBasTool tool = mapCtrl.ActiveTool;
            if (tool is RegEdgeOperation)
            {
                RegEdgeOperation regEdgeOperTool = (tool as RegEdgeOperation);
                regEdgeOperTool.ChangOpType(RegEdgeOperType.AddPnt);
            }
            else
            {
                // With no such tool active, a new one is built already in AddPnt mode, and
                // DataChanged is attached before SetBasTool, so the form is refreshed by every
                // edit this tool makes.
                RegEdgeOperation regEdgeOperTool = new RegEdgeOperation(mapCtrl, null, RegEdgeOperType.AddPnt);
                regEdgeOperTool.DataChanged += tool_DataChanged;
                mapCtrl.SetBasTool(regEdgeOperTool);
            }
        }

        /// <summary>
        /// 区域边界简化
        /// </summary>
        private void barButtonItem_RegionBoundarySimplify_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Unlike add-point, simplify always builds a new tool even when a RegEdgeOperation is
            // active; SetBasTool replaces whatever tool was active.
            RegEdgeOperation regEdgeOperTool = new RegEdgeOperation(mapCtrl, null, RegEdgeOperType.Sparse);
            regEdgeOperTool.DataChanged += tool_DataChanged;
            mapCtrl.SetBasTool(regEdgeOperTool);
        }

        /// <summary>
        /// 区域边界平滑
        /// </summary>
        private void barButtonItem_RegionBoundarySmooth_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RegEdgeOperation regEdgeOperTool = new RegEdgeOperation(mapCtrl, null, RegEdgeOperType.Smooth);
            regEdgeOperTool.DataChanged += tool_DataChanged;
            mapCtrl.SetBasTool(regEdgeOperTool);
        }

        /// <summary>
        /// 区重建拓扑
        /// </summary>
        private void barButtonItem_TopologyRebuild_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The topology rebuild runs as an installed tool and reports its changes through
            // DataChanged, like the edge operations above.
            TopoReBuild topoReBuild = new TopoReBuild(mapCtrl);
            topoReBuild.DataChanged += tool_DataChanged;
            mapCtrl.SetBasTool(topoReBuild);
        }

        /// <summary>
        /// 区边界打成线
        /// </summary>
        private void barButtonItem_RegionBoundarytoLine_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The line class and layer must be set before the tool is installed, so lines produced
            // from region boundaries go into the symbol's own line class and layer.
            RegToLin regtolin = new RegToLin(mapCtrl);
            regtolin.SetLinCls(linCls);
            regtolin.SetLinLayer(linLayer);
            regtolin.DataChanged += tool_DataChanged;
            mapCtrl.SetBasTool(regtolin);
        }

        /// <summary>
        /// 区删除
        /// </summary>
        private void barButtonItem_RegionWipe_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The erase runs immediately through RegOperate rather than through SetBasTool, and
            // the result is reported through UpdateDataEvent. The handler is attached before the
            // call, so it is in place while the operation runs.
            AtomRegOperate atomreg = new AtomRegOperate(mapCtrl, null, RegOperType.Subtract);
            atomreg.UpdateDataEvent += tool_UpdateDataEvent;
            atomreg.RegOperate();
        }

        /// <summary>
        /// 区外删除
        /// </summary>
        private void barButtonItem_RegionWipeOutside_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same immediate flow as the region erase, with the EraseOutter operation type.
            AtomRegOperate atomreg = new AtomRegOperate(mapCtrl, null, RegOperType.EraseOutter);
            atomreg.UpdateDataEvent += tool_UpdateDataEvent;
            atomreg.RegOperate();
        }

        /// <summary>
        /// 拉伸区
        /// </summary>
        private void barButtonItem_TransformRegion_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // SelectData_Reg limits the stretch tool to region items; the rotate handler below
            // uses the same restriction.
            ZoomTool zoomTool = new ZoomTool(mapCtrl, null, SelectDataType.SelectData_Reg);
            zoomTool.DataChanged += tool_DataChanged;
            mapCtrl.SetBasTool(zoomTool);
        }

        /// <summary>
        /// 旋转区
        /// </summary>
        private void barButtonItem_RotationRegion_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RotateTool rotateTool = new RotateTool(mapCtrl, null, SelectDataType.SelectData_Reg);
            rotateTool.DataChanged += tool_DataChanged;
            mapCtrl.SetBasTool(rotateTool);
        }
        #endregion

        #region 注记菜单

        // 选择注记
        private void barButtonItem_SelectAnnotation_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Casting to object makes this a plain reference check that skips any == operator
            // overloaded on the map control type.
            if ((object)mapCtrl != null)
            {
                SelectData selectDataTool = new SelectData(mapCtrl, null, SelectDataType.SelectData_Ann);
                selectDataTool.StateChanged += tool_StateChanged;
                mapCtrl.SetBasTool(selectDataTool);
            }
        }
        // 输入注记
        private void barButtonItem_InputAnnotation_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ((object)mapCtrl != null)
            {
                // The annotation input tool reports through FinishedInput instead of DataChanged,
                // so tool_FinishedInput handles the refresh after a new annotation is entered.
                SymInputAnn inputAnn = new SymInputAnn(mapCtrl, null, CrtPntType.AnnDefault);
                inputAnn.FinishedInput += tool_FinishedInput;
                mapCtrl.SetBasTool(inputAnn);
            }
        }

        // 改变注记参数
        private void barButtonItem_ModifyAnnotationParameters_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ((object)mapCtrl != null)
            {
                // The same parameter-editing tool type is restricted to annotations through
                // SelectData_Ann.
                SymModifyGraphParamTool modifyGraphTool = new SymModifyGraphParamTool(mapCtrl, SelectDataType.SelectData_Ann);
                modifyGraphTool.DataChanged += tool_DataChanged;
                mapCtrl.SetBasTool(modifyGraphTool);
            }
        }

        // 连接字符串
        private void barButtonItem_LinkString_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ((object)mapCtrl != null)
            {
                // Joining annotation strings reports through DataChanged, like the split tool that
                // follows.
                ConnectAnnTextTool connectAnnText = new ConnectAnnTextTool(mapCtrl);
                connectAnnText.DataChanged += tool_DataChanged;
                mapCtrl.SetBasTool(connectAnnText);
            }
        }
        // 分离字符串
        private void barButtonItem_CutString_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ((object)mapCtrl != null)
            {
                CutoffAnnTextTool cutoffAnnText = new CutoffAnnTextTool(mapCtrl);
                cutoffAnnText.DataChanged += tool_DataChanged;
                mapCtrl.SetBasTool(cutoffAnnText);
            }
        }
        #endregion

        #region 编辑菜单
        // 移动
        private void barButtonItem_MoveElement_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ((object)mapCtrl != null)
            {
                // The edit-menu tools work on SelectData_SElem selections, which are the symbol
                // elements rather than one geometry kind.
                MoveItemTool moveItem = new MoveItemTool(mapCtrl, SelectDataType.SelectData_SElem);
                moveItem.DataChanged += tool_DataChanged;
                mapCtrl.SetBasTool(moveItem);
            }
        }
        // 复制
        private void barButtonItem_CopyElement_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ((object)mapCtrl != null)
            {
                // Copying adds new items, so it reports through AddDataEvent rather than
                // DataChanged.
                SymCopyTool copyTool = new SymCopyTool(mapCtrl, null, SelectDataType.SelectData_SElem);
                copyTool.AddDataEvent += tool_AddDataEvent;
                mapCtrl.SetBasTool(copyTool);
            }
        }
        // 删除
        private void barButtonItem_DeleteElement_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if ((object)mapCtrl != null)
            {
                // Deletion reports through FinishedDelete; the general Delete command further down
                // installs the same tool with the same handler.
                SymDeleteTool deleteTool = new SymDeleteTool(mapCtrl, null, SelectDataType.SelectData_SElem);
                deleteTool.FinishedDelete += tool_FinishedDelete;
                mapCtrl.SetBasTool(deleteTool);
            }
        }
        // 阵列复制
        private void barButtonItem_CopyArray_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The array-copy tool is built without a selection-type argument, unlike the mirror
            // tools after it.
            CopyArrayTool copyArrayTool = new CopyArrayTool(mapCtrl, null);
            copyArrayTool.DataChanged += tool_DataChanged;
            mapCtrl.SetBasTool(copyArrayTool);
        }
        // 轴对称镜像
        private void barButtonItem_SymmetryAxisMirror_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SymmetryMirrorTool symmetryAxiMirrorTool = new SymmetryMirrorTool(mapCtrl, null, SelectDataType.SelectData_SElem);
            symmetryAxiMirrorTool.DataChanged += tool_DataChanged;
            mapCtrl.SetBasTool(symmetryAxiMirrorTool);
        }
        // 原点对称镜像
        private void barButtonItem_OriginMirror_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OriginMirrorTool originMirrorTool = new OriginMirrorTool(mapCtrl, null, SelectDataType.SelectData_SElem);
            originMirrorTool.DataChanged += tool_DataChanged;
            mapCtrl.SetBasTool(originMirrorTool);
        }
        // 设置图框
        private void barButtonItem_MoveFrame_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The frame tool is given this form through SetSource and attaches no data-change
            // handler.
            SetFrameTool setFrameTool = new SetFrameTool(mapCtrl);
            setFrameTool.SetSource(this);
            
            mapCtrl.SetBasTool(setFrameTool);
        }
        // 定位图框
        private void barButtonItem_PositionFrame_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The old scale is kept because the edit classes were drawn at that scale, while scale
            // is about to be recomputed from the reset frame. For example, a frame from XMin -20
            // to XMax 30 gives a new scale of 50, the classes are read back at the old scale, and
            // the frame then becomes the square (0, 0, 50, 50) anchored at the origin.
            double oldScale = scale;

            //重置图框
            ResetFrame(false);

            //根据图元重新生成原型点
            scale = System.Math.Abs(frmRect.XMax - frmRect.XMin);
            // The current classes are converted back into symbol before the tmp classes are
            // rebuilt, so the rebuild below starts from the latest edits.
            XclsToSymbol(oldScale, false);

            //定位
            frmRect = new Rect(0, 0, scale, scale);

            //设置图元线显示
            tmpLinCls.Clear();
            // All three tmp classes are emptied so SymbolToXcls refills them without items left
            // over from the previous frame.
            tmpRegCls.Clear();
            tmpAnnCls.Clear();

            long[] linIds;
            long[] regIds;
            long[] annIds;
            // Regenerates the drawing classes for the new frame at the display scale and returns
            // the new object ids for each geometry kind.
            VectorSymbol.SymbolToXcls(symbol, frmRect, tmpLinCls, tmpRegCls, tmpAnnCls, out linIds, out regIds, out annIds, mapCtrl.DispScale); // 用于绘制得符号化
            // The ids are regrouped in annotation, line, region order to match the OIDsListOper
            // constructor.
            UpdateClsByEditHistory(new OIDsListOper(annIds, linIds, regIds));
            // The node count and the focused index are taken before InitSymbolItemTree rebuilds
            // the tree. The index comes from the focused node's first column.
            int count = treeList1.Nodes.Count;
            int index = 0;
            if (treeList1.FocusedNode != null)
            {
                index = Convert.ToInt32(treeList1.FocusedNode[0]);
            }
            InitSymbolItemTree();
            int count2 = treeList1.Nodes.Count;
            // bUpdating is true only while focus is set here and is cleared at once, so anything
            // that reads it during these focus changes sees it raised.
            bUpdating = true;
            // Focus is restored only when the old index still exists. If the tree grew, the last
            // node is focused; if it kept its size, the same index is focused. For example, 3
            // nodes with index 1 focused becomes the last node when the rebuild gives 4 nodes, and
            // node 1 when it gives 3. If the tree shrank, focus is whatever InitSymbolItemTree
            // left.
            if (count2 > index)
            {
                if (count < count2)
                {
                    treeList1.FocusedNode = treeList1.Nodes.LastNode;
                }
                else if (count == count2)
                {
                    treeList1.FocusedNode = treeList1.Nodes[index];
                }
            }
            bUpdating = false;

            // With no focused node, null is passed so the item info panel is given no item.
            if (treeList1.FocusedNode != null)
            {
                DisplaySingleItemInfo(treeList1.FocusedNode.Tag as SymbolItem);
            }
            else
            {
                DisplaySingleItemInfo(null);
            }

            mapCtrl.TryRefresh();
            // Marks unsaved changes; only a successful save or save-as resets the flag.
            this.dirty = true;
        }

        // 规定控制点
        private void barButtonItem_PositonControlPoint_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The control-point tool is given this form itself and is installed without a
            // data-change handler.
            SetSymDotTool setSDotTool = new SetSymDotTool(mapCtrl, this);
            mapCtrl.SetBasTool(setSDotTool);
        }
        // 重置控制点
        private void barButtonItem_ResetControlPoint_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The control point is reset through ResetSDot(true), and the form is marked as
            // changed.
            ResetSDot(true);
            dirty = true;
        }

        //参数设置
        private void barButtonItem_ParameterSetting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both setting dialogs are modal and are given mapCtrl.
            SymGisEnvironmentParam symGIsEnvParam = new SymGisEnvironmentParam(mapCtrl, true);
            symGIsEnvParam.ShowDialog();
        }

        // 符号显示设置
        private void barButtonItem_ViewOption_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ViewOptionForm dlg = new ViewOptionForm(mapCtrl);
            dlg.ShowDialog();
        }

        // 符号显示
        private void barCheckItem_SymbolDisplay_CheckedChanged(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            (this.annLayer as VectorLayer).SymbolShow = this.barCheckItem_SymbolDisplay.Checked;
            (this.linLayer as VectorLayer).SymbolShow = this.barCheckItem_SymbolDisplay.Checked;
            (this.regLayer as VectorLayer).SymbolShow = this.barCheckItem_SymbolDisplay.Checked;
            // All three layers get the same checked state, and a single refresh then redraws them
            // together.
            this.mapCtrl.TryRefresh();
        }

        // 坐标系统显示
        private void barCheckItem_ShowGrid_CheckedChanged(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The grid flag is stored on the form and a refresh is requested so the map is redrawn
            // with the new setting.
            this.isShowGrid = this.barCheckItem_ShowGrid.Checked;
            this.mapCtrl.TryRefresh();
        }
        #endregion
      
        #region 符号菜单
        /// <summary>
        /// Imports one TrueType character picked in a dialog. In vector mode the glyph outline is
        /// traced into region features of the symbol; otherwise a TTFSymbolItem that references the
        /// font and code point is appended to the symbol.
        /// </summary>
        private void importFromTTF_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ImportTTFForm form = new ImportTTFForm();
            if (form.ShowDialog() == DialogResult.OK)
            {
                int unicode = form.SelectValue;
                string fontname = form.FontName;
                bool convertToVector = form.ConvertToVector;

                if (convertToVector)
                {
                    //获取转换的大小
                    double scale = this.mapCtrl.Transformation.DispScale;

                    // A zero display scale is replaced by 1, because glyph points are later
                    // divided by this value.
                    if (0 == scale)
                    {
                        scale = 1;
                    }

                    // The glyph size is half the frame width in display units. For example, a
                    // frame 10 units wide at DispScale 4 gives ptSize 20, and a glyph point (8, 6)
                    // in that outline later maps to (8/4 + xMin, 6/4 + yMin), that is (2 + xMin,
                    // 1.5 + yMin).
                    double ptSize = this.frmRect.XMax - this.frmRect.XMin;
                    ptSize = ptSize * scale / 2;
                    // A zero size from an empty frame is raised to 1, because the font and glyph
                    // are built with a whole-number size. Sizes that would truncate to 0 are
                    // raised to 1 as well.
                    if (0 == (int)ptSize)
                    {
                        ptSize = 1;
                    }
                    double xMin = this.frmRect.XMin;
                    double yMin = this.frmRect.YMin;
                    System.Drawing.Font fontSys = new System.Drawing.Font(fontname, (int)ptSize);
                    System.Drawing.Font fontSysEnglish = new System.Drawing.Font(fontname, (int)ptSize);
                    fontSys.Dispose();
                    fontSysEnglish.Dispose();

                    //创建字体对象
                    TrueTypeFont ft = new TrueTypeFont();
                    //设置字体
                    ft.SetFontName(fontname);
                    //设置英文字体
                    ft.SetEnFontName(fontname);

                    // ConvertFromUtf32 turns code points above U+FFFF into a surrogate-pair
                    // string. It throws ArgumentOutOfRangeException for values in the surrogate
                    // range or above U+10FFFF. Each returned Dots becomes a separate point
                    // sequence below.
                    Dots[] dotss = (ft as Font).GetGlyph(char.ConvertFromUtf32(unicode), (int)ptSize); // RalteTec 中没有提供传入unicode的接口
                    // A null result skips the whole region path, so nothing is added and no
                    // refresh happens.
                    if (dotss != null)
                    {
                        // Each contour is copied into a Dots3D with z set to 0, converted point by
                        // point as described above.
                        List<Dots3D> lst = new List<Dots3D>();

                        foreach (Dots dots in dotss)
                        {
                            Dots3D ndots = new Dots3D();

                            int count = dots.Count;
                            for (int i = 0; i < count; i++)
                            {
                                Dot d = dots.GetItem(i);
                                // Each glyph point is divided by the display scale, which reverses
                                // the earlier multiplication back to map units, and then offset by
                                // the frame's lower-left corner.
                                double x = d.X;
                                double y = d.Y;

                                x = x / scale + xMin;
                                y = y / scale + yMin;

                                ndots.Append(x, y, 0);
                            }
                            lst.Add(ndots);
                        }

                        // The sketch list is attached to the map control's EditHistory, the same
                        // history the Undo and Redo handlers use. Start and End bracket the node
                        // creation and the save.
                        EditHistory editHistory = this.mapCtrl.EditHistory;
                        GisSketchList lists = new GisSketchList();
                        lists.AttachHistory(editHistory);
                        editHistory.Start(this.ToString());
                        // A single line-and-area node holds all contours. AppendSegment after each
                        // contour keeps them as separate parts of one region, so a glyph with
                        // holes, such as an O, keeps both outlines.
                        SketchNode node = lists.CreateNode(NodeType.SKETCH_LINE_AND_AREA);

                        foreach (Dots3D d in lst)
                        {
                            node.AppendDots(d);
                            node.AppendSegment();
                        }

                        // The region info and attribute record are filled with the environment's
                        // default object settings before the save.
                        RegInfo att = new RegInfo();
                        Record attrec = new Record();

                        GeomInfo geominfo = att;
                        this.mapCtrl.GisEnvironment.GetDefObjInfo(ref geominfo, ref attrec);
                        long[] dwOutID = null;
                        // The node is written into the symbol's region layer using those defaults.
                        lists.SaveTo(this.regLayer as FeatureLayer, att, attrec, out dwOutID);
                        editHistory.End();
                        // The sketch list is cleared only after the history bracket is closed.
                        lists.Clear();

                        // The return skips the TTF-item path. The refresh here is the only one in
                        // the vector branch.
                        tool_UpdateDataEvent();
                        this.mapCtrl.TryRefresh();
                        return;
                    }

                }
                else
                {
                    //create font dot
                    RalteTec.GeoMap.SDot fd = new RalteTec.GeoMap.SDot();
                    // The TTF item is anchored at the origin dot.
                    fd.X = 0;
                    fd.Y = 0;

                    //create ttf point symbol
                    SymbolItem psym = new TTFSymbolItem();
                    // Colour and pen width come from the item itself rather than from the symbol,
                    // using the intrinsic values set next.
                    psym.ColorUseMode = SymbolItemColorUseMode.SIUM_Self;
                    psym.PenWidthUseMode = SymbolItemPenWidthUseMode.SIPWRM_Self;
                    psym.IntrinsicClr = 1;
                    psym.IntrinsicPenWid = 0.05; // mm

                    (psym as TTFSymbolItem).Set(fd, fontname, unicode, 10000, 10000);

                    // Only a non-negative Append result leads to rebuilding the drawing classes.
                    // Here scale is the form's field, because the local scale belongs to the
                    // vector branch only.
                    if (symbol.Append(psym) >= 0)
                    {
                        tmpLinCls.Clear();
                        tmpRegCls.Clear();
                        tmpAnnCls.Clear();

                        long[] linIds;
                        long[] regIds;
                        long[] annIds;
                        VectorSymbol.SymbolToXcls(symbol, new Rect(0, 0, scale, scale), tmpLinCls, tmpRegCls, tmpAnnCls, out linIds, out regIds, out annIds, mapCtrl.DispScale);

                        // Unlike frame positioning, the update goes through UpdateCls and not
                        // UpdateClsByEditHistory.
                        UpdateCls(new OIDsListOper(annIds, linIds, regIds));
                        tool_UpdateDataEvent();
                        mapCtrl.TryRefresh();
                    }
                }  
            }
        }

        /// 拾取符号
        private void barButtonItem_PickUpSymbol_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Commits any open grid edit before the dialog reads the symbol.
            this.gridControl.CloseEditor();
            if (symbol != null)
            {
                SymbolLibrary symLib = GetSymbolLib();
                SymbolSelectForm dlg = new SymbolSelectForm();
                // The selection dialog is limited to the current symbol's geometry type.
                dlg.Init(symLib, symbol.GeomType, false);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (symLib != null)
                    {
                        SymbolNumber symNumber = dlg.SelectSymbolNumber;
                        // The picked symbol is drawn straight into linCls, regCls and annCls in
                        // the square frame at the current scale. The edited symbol object itself
                        // is not replaced; the picked geometry reaches it only when a save
                        // converts the classes back.
                        VectorSymbol s = symLib.GetSymbol(symNumber.geomType, symNumber.No, symNumber.SubNo) as VectorSymbol;
                        if (s != null)
                        {
                            dirty = true;

                            long[] linIds, regIds, annIds;
                            VectorSymbol.SymbolToXcls(s, new Rect(0, 0, scale, scale), linCls, regCls, annCls, out linIds, out regIds, out annIds, mapCtrl.DispScale);

                            RefreshData(scale);
                            mapCtrl.Restore();
                        }
                    }
                }

            }
        }
        #endregion

        #region 文件菜单
        /// 保存符号
        private void barButtonItem_SaveSymbol_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An empty symbol is refused with a message before anything is written.
            this.gridControl.CloseEditor();
            // 检查是否是空符号
            if (symbol.Count == 0)
            {
                XMessageBox.Information(Resources.String_NotAllowSaveEmptySymbol);
                return;
            }

            // The edit classes are first written back into symbol at the current scale. A false
            // result ends the save with nothing stored.
            if (XclsToSymbol(scale, false))
            {
                // A new symbol needs a number and name from the dialog; an existing one is updated
                // in place in the library.
                if (isNewSymbol)
                {
                    SaveSymbolForm dlg = new SaveSymbolForm(GetSymbolLib(), symbol.GeomType);
                    if ((dlg.ShowDialog() == DialogResult.OK) && (symbol != null))
                    {
                        // The clone gets the dialog's name and the original's origin through
                        // SetOrgXY, and symbol stays unchanged until the insert succeeds. An
                        // Insert result above 0 counts as success.
                        VectorSymbol newSym = symbol.Clone();
                        newSym.Name = dlg.SymName;
                        newSym.SetOrgXY(symbol.GetOrgXY());

                        SymbolLibrary symLib = GetSymbolLib();
                        if ((symLib != null) && (symLib.Insert(dlg.SymNo, newSym) > 0))
                        {
                            symLib.Save();
                            // The arguments are evaluated before the assignment, so the old
                            // symbol's type and sub-number are combined with the new number.
                            // symbol then refers to the stored copy, and its class name is set and
                            // saved in a second Update and Save.
                            symbol = symLib.GetSymbol(symbol.GeomType, dlg.SymNo, symbol.SymbolSubNo) as VectorSymbol;
                            symbol.ClassName = dlg.ClassName;
                            symLib.Update(symbol);
                            symLib.Save();

                            // After a successful save the form is clean and no longer new, so the
                            // next save takes the update branch.
                            PostUpdateEvent();

                            dirty = false;
                            isNewSymbol = false;
                        }
                    }
                }
                else
                {
                    // An existing symbol is updated, saved and reloaded, so symbol points at the
                    // library's stored instance.
                    SymbolLibrary symLib = GetSymbolLib();
                    if ((symLib != null) && symLib.Update(symbol))
                    {
                        symLib.Save();
                        symbol = symLib.GetSymbol(symbol.GeomType, symbol.SymbolNo, symbol.SymbolSubNo) as VectorSymbol;

                        PostUpdateEvent();
                        dirty = false;
                    }
                }
            }
        }

        /// 另存符号
        private void barButtonItem_SaveAs_ItemClick_1(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.gridControl.CloseEditor();
            // 检查是否是空符号
            if (symbol.Count == 0)
            {
                XMessageBox.Information(Resources.String_NotAllowSaveEmptySymbol);
                return;
            }

            if (XclsToSymbol(scale, false))
            {
                // Save-as always asks for a number, even for a stored symbol, and inserts a clone.
                // It otherwise follows the new-symbol save path.
                SaveSymbolForm dlg = new SaveSymbolForm(GetSymbolLib(), symbol.GeomType);
                if ((dlg.ShowDialog() == DialogResult.OK) && (symbol != null))
                {
                    VectorSymbol newSym = symbol.Clone();
                    newSym.Name = dlg.SymName;
                    newSym.SetOrgXY(symbol.GetOrgXY());

                    SymbolLibrary symLib = GetSymbolLib();
                    if ((symLib != null) && (symLib.Insert(dlg.SymNo, newSym) > 0))
                    {
                        symLib.Save();
                        symbol = symLib.GetSymbol(symbol.GeomType, dlg.SymNo, symbol.SymbolSubNo) as VectorSymbol;
                        symbol.ClassName = dlg.ClassName;
                        symLib.Update(symbol);
                        symLib.Save();

                        PostUpdateEvent();

                        dirty = false;
                        isNewSymbol = false;
                        // Only save-as retitles the form, built from the geometry-type text, the
                        // edit label and the new name.
                        this.Text = GetSymGeomTypeCh(symbol.GeomType) + Resources.String_Edit + "-" + symbol.Name;
                    }
                }
            }
        }

        /// 从简单要素类、注记类文件中导入符号
        private void barButtonItem_ImportSimpleFeatureClass_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.gridControl.CloseEditor();
            // Several simple feature class and annotation class files can be chosen at once.
            GDBOpenFileDialog dlg = new GDBOpenFileDialog();
            dlg.Multiselect = true;
            dlg.Filter = Resources.String_SFCls+"、"+Resources.String_ACls+"|sfcls;acls";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                List<IVectorCls> lstcls = OpenXCls(dlg.FileNames);

                List<SFeatureCls> linregcls = new List<SFeatureCls>();
                List<AnnotationCls> anncls = new List<AnnotationCls>();

                foreach (IVectorCls ivcls in lstcls)
                {
                    // Classes with more than 200 items are left out, and so are classes that are
                    // neither kind. For example, files with 150 and 250 items keep only the first.
                    // If none remain, the message below is shown.
                    if (ivcls.Count <= 200)
                    {
                        if (ivcls as SFeatureCls != null)
                        {
                            linregcls.Add(ivcls as SFeatureCls);
                        }
                        else if (ivcls as AnnotationCls != null)
                        {
                            anncls.Add(ivcls as AnnotationCls);
                        }
                    }
                }
                if (linregcls.Count +anncls.Count > 0)
                {

                    if (symbol != null)
                    {
                        // Emptying a clone gives a blank symbol that keeps the current symbol's
                        // settings, which XclsToSymbol then fills from the kept classes.
                        VectorSymbol newSym = symbol.Clone();
                        newSym.RemoveAll();

                        bool bSuccess = VectorSymbol.XclsToSymbol(linregcls, anncls, null, newSym);

                        if (bSuccess && newSym != null)
                        {
                            dirty = true;

                            long[] linIds, regIds, annIds;
                            // The imported geometry replaces the content of the edit classes. The
                            // form's symbol is untouched until a save converts the classes back.
                            VectorSymbol.SymbolToXcls(newSym, new Rect(0, 0, scale, scale), linCls, regCls, annCls, out linIds, out regIds, out annIds, mapCtrl.DispScale);

                            RefreshData(scale);
                            mapCtrl.Restore();
                        }
                    }
                }
                else
                {
                    XMessageBox.Information(Resources.NumberGreaterThan200ReSelect); 
                }
                // Every opened class is closed afterwards, including those skipped for size or
                // type.
                foreach (IVectorCls ivcls in lstcls)
                {
                    if (ivcls.HasOpen())
                    {
                        ivcls.Close();
                    }
                }
            }
        }
        #endregion

        #region 一般编辑
        /// 撤销
        private void barButtonItem_Undo_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.gridControl.CloseEditor();
            if ((mapCtrl != null) && (mapCtrl.EditHistory != null))
            {
                // Undo and Redo work on the map control's edit history, the same history that
                // records the TTF region import.
                mapCtrl.EditHistory.Undo();
                mapCtrl.TryRefresh();
            }
        }

        /// 重做
        private void barButtonItem_Redo_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.gridControl.CloseEditor();
            if ((mapCtrl != null) && (mapCtrl.EditHistory != null))
            {
                mapCtrl.EditHistory.Redo();
                mapCtrl.TryRefresh();
            }
        }

        //格式化
        private void barButtonItem_Format_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.gridControl.CloseEditor();
            if (mapCtrl != null)
            {
                // The format brush reports changes through DataChanged like the other edit tools.
                FormatBrushTool formatBrushTool = new FormatBrushTool(mapCtrl, null);
                formatBrushTool.DataChanged += tool_DataChanged;
                mapCtrl.SetBasTool(formatBrushTool);
            }
        }

        /// 重新定义范围
        private void barButtonItem_ResettingSpace_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.gridControl.CloseEditor();
            if (mapCtrl != null)
            {
                // The extents of all three edit classes and the grid class are recalculated first,
                // so Restore works from the updated ranges.
                linCls.CalRange();
                regCls.CalRange();
                annCls.CalRange();

                gridLinCls.CalRange();
                mapCtrl.Restore();
            }
        }
        /// 移动地图
        private void barButtonItem_Move_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.gridControl.CloseEditor();
            if (mapCtrl != null)
            {
                // Move is called on the map control directly and installs no tool through
                // SetBasTool.
                mapCtrl.Move();
            }
        }

        /// 删除所选元素
        private void barButtonItem_Delete_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.gridControl.CloseEditor();
            if ((mapCtrl != null))
            {
                // Same tool and handler as the edit-menu delete command.
                SymDeleteTool deleteTool = new SymDeleteTool(mapCtrl, null, SelectDataType.SelectData_SElem);
                deleteTool.FinishedDelete += tool_FinishedDelete;
                mapCtrl.SetBasTool(deleteTool);
            }
        }

        /// 清除当前操作状态
        private void barButtonItem_Clear_ItemClick(System.Object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.gridControl.CloseEditor();
            if (mapCtrl != null)
            {
                // Resets every piece of interaction state in turn: flashing, the active tool,
                // sketches, the selection, the copy and cut data, the cursor, and the tree check
                // marks.
                mapCtrl.EndFlash();

                this.mapCtrl.SetBasTool((GISBasTool)null);

                this.mapCtrl.SketchList.Clear();

                Map map = this.mapCtrl.ActiveMap;
                if (map != null)
                {
                    // The selection is cleared only when a map is active.
                    SelectSet selSet = map.GetSelectSet();

                    selSet.Clear();
                }
                //清除复制、剪切的数据
                AppDomain.CurrentDomain.SetData("AtomCopyDataEditOper", null);
                // Both the copy slot and the cut slot are AppDomain-wide data, so clearing them
                // also affects any other form in the same domain that reads these keys.
                AppDomain.CurrentDomain.SetData("AtomCutDataEditOper", null);
                mapCtrl.Cursor = Cursors.Default;
                mapCtrl.TryRefresh();
                // isFlash is false while the loop clears check marks and is set back to true
                // afterwards.
                isFlash = false;
                FRFlash flash = mapCtrl.Display;
                // Only the top-level nodes in treeList1.Nodes are visited, so child nodes keep
                // their check state.
                foreach (TreeListNode node in treeList1.Nodes)
                {
                    if (node.Checked)
                    {
                        node.Checked = false;
                    }
                }
                isFlash = true;
            }
        }
        #endregion
        #endregion
    }
}
