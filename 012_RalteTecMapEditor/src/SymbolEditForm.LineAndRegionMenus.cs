/*
 * Turns the symbol editor's line and region commands into map tools. Each handler builds a tool,
 * attaches one of the form's handlers to it, and installs it on mapCtrl with SetBasTool, so the
 * real work happens later as the user acts on the map. Input tools report through FinishedInput
 * and editing tools through DataChanged. The two selection tools report through StateChanged into
 * tool_StateChanged, which copies the map's selection set into the check marks of treeList1. Every
 * Tool_ handler forwards to its matching menu handler, and commands that need parameters show a
 * dialog first and install nothing unless it returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using RalteTec.PluginEngine;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoMap.EditUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    public partial class SymbolEditForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs when a selection tool attached by the select-line or select-region command changes
        /// state. It stops the current flash, rebuilds the tree's check marks from the map's
        /// selection set, passes the set to SelectSetChanged and then flashes the new selection.
        /// Nodes are matched to selected objects by position: oidsOper.GetIndex turns a geometry
        /// type and an object id into a node index.
        /// </summary>
        private void tool_StateChanged( object sender, object e )
        {
            // isFlash is cleared before anything else and set again only after FlashSelectSet at
            // the end, so it stays false for the whole update.
            isFlash = false;
            // The flash of the previous selection is ended and the map redrawn before the tree is
            // rebuilt from the new selection.
            mapCtrl.EndFlash();
            mapCtrl.TryRefresh();
            // GetSelectSet can give null here; in that case the tree's check marks keep their old
            // state, but SelectSetChanged and the flash further down still run and receive the
            // null set.
            SelectSet set = map.GetSelectSet(); 
            if (set != null )
            {
                List<SelectSetItem> items = set.Get();
                // Every node is unchecked first, so objects that left the selection lose their
                // mark; only ids still found in the set are checked again below.
                foreach (TreeListNode node in treeList1.Nodes)
                {
                    node.Checked = false;
                }
                // A selection set is a list of items, each pairing one layer with the ids selected
                // on it, so the loops walk layer by layer and then id by id.
                foreach (SelectSetItem item in items)
                {
                    MapLayer pLayer = item.Layer;
                    List<long> oids = item.IDList;
                    foreach (long id in oids)
                    {
                        // The lookup is keyed by the layer's geometry type together with the id,
                        // not by the id alone.
                        int index = oidsOper.GetIndex(pLayer.GeometryType, id );
                        // Indices outside the node list are skipped rather than used. With 5
                        // nodes, indices 0 to 4 are checked, while 5 or a negative result such as
                        // -1 leave the tree unchanged for that id.
                        if( index >= 0 && index < treeList1.Nodes.Count )
                        {
                            treeList1.Nodes[index].Checked = true;
                        }
                    }
                }   
            }

            // This call sits outside the null check, so it runs for every state change, including
            // one where the map has no selection set.
            SelectSetChanged(set);
            // The flash is restarted on the new selection only after the tree and SelectSetChanged
            // have been updated.
            mapCtrl.FlashSelectSet();
            isFlash = true;
        }
                
        #region 线参数化

        /// <summary>
        /// 输入折线
        /// </summary>
        private void barButtonItem_BrokenLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // When there is no map control, no tool is created and the click has no effect.
            if (mapCtrl != null)
            {
                // Most line input commands share SymInputLin and differ only in the LinType they
                // pass. Each passes null as the second constructor argument and routes finished
                // input to tool_FinishedInput.
                SymInputLin tool = new SymInputLin(mapCtrl, null, LinType.Random);
                tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
                // Installing the tool is all the handler does; the geometry is entered afterwards
                // on the map and arrives through FinishedInput.
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 输入平滑曲线
        /// </summary>
        private void barButtonItem_SmoothCurve_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mapCtrl != null)
            {
                // LinType.Bezier selects the smooth-curve mode of the same input tool.
                SymInputLin tool = new SymInputLin(mapCtrl, null, LinType.Bezier);
                tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 输入正交线
        /// </summary>
        private void barButtonItem_OrthogonalLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // LinType.VerLine selects the orthogonal line mode; the wiring is the same as for the
            // polyline command.
            SymInputLin tool = new SymInputLin(mapCtrl, null, LinType.VerLine);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 输入三点圆弧
        /// </summary>
        private void barButtonItem_ThreePointArc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // LinType.ArcThreePnt gives the three-point arc mode.
            SymInputLin tool = new SymInputLin(mapCtrl, null, LinType.ArcThreePnt);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 输入圆心半径圆弧
        /// </summary>
        private void barButtonItem_CenterRadiusArc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mapCtrl != null)
            {
                SymInputLin tool = new SymInputLin(mapCtrl, null, LinType.ArcCenter);
                // Among the line input commands, only the centre-radius arc and the centre-radius
                // circle call SetAnalysis(true), and they do it before the tool is installed.
                tool.SetAnalysis(true);
                tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 输入矩形线
        /// </summary>
        private void barButtonItem_RectangleLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The rectangle, parallelogram, inscribed circle, circumscribed circle and ellipse
            // commands below follow the same pattern with their own LinType values.
            SymInputLin tool = new SymInputLin(mapCtrl, null, LinType.Rectangle);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 输入平行四边形线
        /// </summary>
        private void barButtonItem_ParallelogramLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SymInputLin tool = new SymInputLin(mapCtrl, null, LinType.Paralle);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 输入圆心半径圆
        /// </summary>
        private void barButtonItem_CenterRadiusCircleLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mapCtrl != null)
            {
                SymInputLin tool = new SymInputLin(mapCtrl, null, LinType.CircleCenter);
                // As with the centre-radius arc, SetAnalysis(true) is set on the tool before
                // SetBasTool.
                tool.SetAnalysis(true);
                tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 输入内接圆
        /// </summary>
        private void barButtonItem_InscribedCircleLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SymInputLin tool = new SymInputLin(mapCtrl, null, LinType.InscribedCircle);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 输入外接圆
        /// </summary>
        private void barButtonItem_CircumCircleLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SymInputLin tool = new SymInputLin(mapCtrl, null, LinType.CircumCircle);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 输入椭圆
        /// </summary>
        private void barButtonItem_EllipseLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SymInputLin tool = new SymInputLin(mapCtrl, null, LinType.Ellipse);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 输入双线
        /// </summary>
        private void barButtonItem_DoubleLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The current edit defaults are read by reference into param, so the dialog opens with
            // the stored parallel distance.
            EditDefParam param = new EditDefParam();
            mapCtrl.GisEnvironment.GetEditParam(ref param);

            SetDBlineDlg dlg = new SetDBlineDlg(param.Paralldis);
            // Cancelling the dialog leaves both the stored edit parameters and the active tool
            // unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The confirmed distance is written back into the environment's edit parameters,
                // so the next double-line command opens with it.
                param.Paralldis= dlg.Distance;
                mapCtrl.GisEnvironment.SetEditParam(param);

                // The active tool is cleared before the new one is installed. The same
                // clear-then-install order is used by every command here that follows a dialog,
                // except the smoothing command.
                mapCtrl.SetBasTool((GISBasTool)null);

                SymInputLin tool = new SymInputLin(mapCtrl, null, LinType.Double);
                // The distance and the middle-line flag come straight from the dialog; only the
                // distance is also kept in the environment.
                tool.SetDBLineParams(dlg.Distance, dlg.EnableMiddleLine);
                // This is the only line input tool whose completion goes to tool_FinishedInput1
                // instead of tool_FinishedInput.
                tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput1);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 输入正交矩形
        /// </summary>
        private void barButtonItem_OrthogonalRectangleLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SymInputLin tool = new SymInputLin(mapCtrl, null, LinType.VertRectangle);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 输入平行线
        /// </summary>
        private void barButtonItem_ParallelLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Parallel-line input uses its own tool class, SymInputParallelLin, rather than a
            // LinType value on SymInputLin.
            SymInputParallelLin tool = new SymInputParallelLin(mapCtrl, null);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 输入折线工具
        /// </summary>
        private void barButtonItem_Tool_BrokenLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The toolbar entry only forwards to the menu handler, so both give exactly the same
            // tool. Any change to a menu handler therefore also applies to its Tool_ counterpart,
            // here and in every forwarding handler below.
            barButtonItem_BrokenLine_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入平滑曲线工具
        /// </summary>
        private void barButtonItem_Tool_SmoothCurve_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_SmoothCurve_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入正交线工具
        /// </summary>
        private void barButtonItem_Tool_OrthogonalLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_OrthogonalLine_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入三点圆弧
        /// </summary>
        private void barButtonItem_Tool_ThreePointArc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_ThreePointArc_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入圆心半径圆弧工具
        /// </summary>
        private void barButtonItem_Tool_CenterRadiusArc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_CenterRadiusArc_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入矩形线工具
        /// </summary>
        private void barButtonItem_Tool_RectangleLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_RectangleLine_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入平行四边形线工具
        /// </summary>
        private void barButtonItem_Tool_ParallelogramLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_ParallelogramLine_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入圆心半径圆工具
        /// </summary>
        private void barButtonItem_Tool_CenterRadiusCircleLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)  
        {
            barButtonItem_CenterRadiusCircleLine_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入内接圆工具
        /// </summary>
        private void barButtonItem_Tool_InscribedCircleLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_InscribedCircleLine_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入外接圆工具
        /// </summary>
        private void barButtonItem_Tool_CircumCircleLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_CircumCircleLine_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入椭圆工具
        /// </summary>
        private void barButtonItem_Tool_EllipseLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_EllipseLine_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入双线工具
        /// </summary>
        private void barButtonItem_Tool_DoubleLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Forwarding also brings the double-line dialog and the edit parameter update along
            // with it.
            barButtonItem_DoubleLine_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入正交矩形工具
        /// </summary>
        private void barButtonItem_Tool_OrthogonalRectangleLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_OrthogonalRectangleLine_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入平行线工具
        /// </summary>
        private void barButtonItem_Tool_ParallelLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_ParallelLine_ItemClick(sender, e);
        }
        /// <summary>
        /// 选择线
        /// </summary>
        private void barButtonItem_SelectLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mapCtrl != null)
            {
                // SelectDataType.SelectLines limits picking to line objects. StateChanged is wired
                // to tool_StateChanged, the same handler the region selection command uses, so the
                // tree is kept in step in the same way for both.
                SelectData tool = new SelectData(mapCtrl, null,SelectDataType.SelectLines);
                tool.StateChanged += new ToolStateChangedHandler(tool_StateChanged);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 折线打断
        /// </summary>
        private void barButtonItem_Break_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mapCtrl != null)
            {
                // From here on, the editing tools report through DataChanged to tool_DataChanged
                // instead of through FinishedInput.
                CutLineUseDot tool = new CutLineUseDot(mapCtrl, null);
                tool.DataChanged += new DataChangedHandler(tool_DataChanged);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 不打断打断
        /// </summary>
        private void barButtonItem_NoBreak_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mapCtrl != null)
            {
                // This differs from the previous command only in the tool class, CutLineNoDot
                // instead of CutLineUseDot; both are wired the same way.
                CutLineNoDot tool = new CutLineNoDot(mapCtrl, null);
                tool.DataChanged += new DataChangedHandler(tool_DataChanged);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 弧段按比例打断打断
        /// </summary>
        private void barButtonItem_Scale_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mapCtrl != null)
            {
                // The dialog collects the cut settings. The tool is built only after OK, with the
                // result of GetCutLineInfo taken at that moment.
                CutLineForm dlg = new CutLineForm(null);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    CutLineByForm tool = new CutLineByForm(mapCtrl, null, dlg.GetCutLineInfo());
                    tool.DataChanged += new DataChangedHandler(tool_DataChanged);
                    // The old tool is cleared first and then the new one is installed, the same
                    // order as in the double-line command.
                    mapCtrl.SetBasTool(null);
                    mapCtrl.SetBasTool(tool);
                }
            }
        }
        /// <summary>
        /// 激活控制线
        /// </summary>
        private void barButtonItem_CutGeneratrix_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mapCtrl != null)
            {
                // The boolean argument is true here and false in the next handler; apart from
                // that, the activate and cancel commands are identical.
                CutCrossLine tool = new CutCrossLine(mapCtrl, null, true); 
                tool.DataChanged += new DataChangedHandler(tool_DataChanged);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 取消控制线
        /// </summary>
        private void barButtonItem_UncutGeneratrix_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mapCtrl != null)
            {
                CutCrossLine tool = new CutCrossLine(mapCtrl, null, false); 
                tool.DataChanged += new DataChangedHandler(tool_DataChanged);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 全图自动裁剪
        /// </summary>
        private void barButtonItem_EntireMapAutoCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {      
            if (mapCtrl != null)
            {
                // This command runs at once on the whole map, with no interactive tool and no
                // DataChanged event. That is why the handler itself sets dirty and calls
                // RefreshData with the current scale right after AutoClipArc returns.
                LineTopoCheckError.AutoClipArc(mapCtrl);
                dirty = true;
                RefreshData(scale);              
            }

        }
        /// <summary>
        /// 修改线参数
        /// </summary>
        private void barButtonItem_ModifyLineParameters_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if( mapCtrl != null )
            {
                // The selection type argument limits the parameter-editing tool to line objects;
                // it is wired to tool_DataChanged like the other editing tools.
                SymModifyGraphParamTool tool = new SymModifyGraphParamTool(mapCtrl, SelectDataType.SelectLines);
                tool.DataChanged += new DataChangedHandler(tool_DataChanged);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 线倒角
        /// </summary>
        private void barButtonItem_BluntingLineChamfer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
            // Two handlers share the same summary. This one installs BluntAngleLine with no
            // parameters, while the next asks for a value first and installs BluntAngleTool.
            BluntAngleLine tool = new BluntAngleLine(mapCtrl, null);
            tool.DataChanged += new DataChangedHandler(tool_DataChanged);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 线倒角
        /// </summary>
        private void barButtonItem_BluntingCorner_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The dialog is built with resource strings for its title and label and with three
            // decimal arguments. On OK, its Eps value becomes the parameter of the new tool.
            AbstractForm dlg = new AbstractForm(Resources.String_ChamferRadiusSet,
                                            Resources.String_ChamferRadius,
                                            0.00001M, 0.1M, 0.1M);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // dlg.Eps is read only after OK, so cancelling keeps whatever tool was active
                // before.
                BluntAngleTool tool = new BluntAngleTool(mapCtrl, null, dlg.Eps);
                tool.DataChanged += new DataChangedHandler(tool_DataChanged);
                mapCtrl.SetBasTool(null);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 线连接
        /// </summary>
        private void barButtonItem_LinkLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
      
            // The connect, lengthen and shorten, densify, and add, delete and move point commands
            // each install a tool with no extra parameters; all of their edits arrive through
            // tool_DataChanged.
            ConnectLine tool = new ConnectLine(mapCtrl, null);
            tool.DataChanged += new DataChangedHandler(tool_DataChanged);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 延长缩短线
        /// </summary>
        private void barButtonItem_LengthenShortenLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LengthenShortenLine tool = new LengthenShortenLine(mapCtrl, null);
            tool.DataChanged += new DataChangedHandler(tool_DataChanged);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 线节点密化
        /// </summary>
        private void barButtonItem_LineNodeAdjustment_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
      
            LineNodeConcent tool = new LineNodeConcent(mapCtrl, null);
            tool.DataChanged += new DataChangedHandler(tool_DataChanged);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 线上加点
        /// </summary>
        private void barButtonItem_AddPointToLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LineAddPoint tool = new LineAddPoint(mapCtrl, null);
            tool.DataChanged += new DataChangedHandler(tool_DataChanged);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 线上删点
        /// </summary>
        private void barButtonItem_DeletePointOnLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LineDeletePoint tool = new LineDeletePoint(mapCtrl, null);
            tool.DataChanged += new DataChangedHandler(tool_DataChanged);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 线上移点
        /// </summary>
        private void barButtonItem_MovePointOnLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
         
            LineMovePoint tool = new LineMovePoint(mapCtrl, null);
            tool.DataChanged += new DataChangedHandler(tool_DataChanged);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 线稀化
        /// </summary>
        private void barButtonItem_RarefyLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Here the dialog is built with its parameterless constructor, unlike the chamfer
            // command, which passes its own strings and values. Its Eps value goes to
            // AbstractLineTool.
            AbstractForm dlg = new AbstractForm();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                AbstractLineTool tool = new AbstractLineTool(mapCtrl, null, dlg.Eps);
                tool.DataChanged += new DataChangedHandler(tool_DataChanged);
                mapCtrl.SetBasTool(null);
                mapCtrl.SetBasTool(tool);
            }               
        }
        /// <summary>
        /// 平滑线
        /// </summary>
        private void barButtonItem_SmoothLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The smoothing dialog receives the map control. On OK, its Radius and SmoothMode are
            // passed to the tool, which is installed without clearing the active tool first.
            SmoothForm dlg = new SmoothForm(mapCtrl);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
                SmoothLineTool tool = new SmoothLineTool(mapCtrl, null, dlg.Radius, dlg.SmoothMode);
                tool.DataChanged += new DataChangedHandler( tool_DataChanged );
                mapCtrl.SetBasTool(tool);
            }         
        }
        /// <summary>
        /// 平移线
        /// </summary>
        private void barButtonItem_TransformLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // ZoomTool and RotateTool are both limited to line selection through
            // SelectDataType.SelectLines and report through tool_DataChanged.
            ZoomTool tool = new ZoomTool(mapCtrl, null, SelectDataType.SelectLines);
            tool.DataChanged += new DataChangedHandler(tool_DataChanged);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 旋转线
        /// </summary>
        private void barButtonItem_RotationLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RotateTool tool = new RotateTool(mapCtrl, null, SelectDataType.SelectLines);
            tool.DataChanged += new DataChangedHandler(tool_DataChanged);
            mapCtrl.SetBasTool(tool);
        }
        #endregion

        #region 面参数化

        /// <summary>
        /// 输入折线区
        /// </summary>
        private void barButtonItem_BrokenLineRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The region commands mirror the line commands: SymInputReg replaces SymInputLin, with
            // the same LinType values and the same tool_FinishedInput handler.
            if (mapCtrl != null)
            {
                SymInputReg tool = new SymInputReg(mapCtrl, null, LinType.Random);
                tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 输入平滑曲线区
        /// </summary>
        private void barButtonItem_SmoothCurveRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mapCtrl != null)
            {
                SymInputReg tool = new SymInputReg(mapCtrl, null, LinType.Bezier);
                tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 输入正交线区
        /// </summary>
        private void barButtonItem_OrthogonalLineRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SymInputReg tool = new SymInputReg(mapCtrl, null, LinType.VerLine);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 输入三点圆弧区
        /// </summary>
        private void barButtonItem_ThreePointArcRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SymInputReg tool = new SymInputReg(mapCtrl, null, LinType.ArcThreePnt);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 输入圆心半径圆弧区
        /// </summary>
        private void barButtonItem_CenterRadiusArcRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Unlike the line version of the centre-radius arc, this region input does not call
            // SetAnalysis.
            SymInputReg tool = new SymInputReg(mapCtrl, null, LinType.ArcCenter);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 输入矩形区
        /// </summary>
        private void barButtonItem_RectangleRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SymInputReg tool = new SymInputReg(mapCtrl, null, LinType.Rectangle);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 输入平行四边形区
        /// </summary>
        private void barButtonItem_ParallelogramRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SymInputReg tool = new SymInputReg(mapCtrl, null, LinType.Paralle);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 输入圆心半径圆区
        /// </summary>
        private void barButtonItem_CenterRadiusCircleRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mapCtrl != null)
            {
                SymInputReg tool = new SymInputReg(mapCtrl, null, LinType.CircleCenter);
                // Among the region input commands, SetAnalysis(true) is set for the centre-radius
                // circle, inscribed circle and circumscribed circle, each guarded by a null check
                // on mapCtrl.
                tool.SetAnalysis(true); 
                tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 输入内接圆区
        /// </summary>
        private void barButtonItem_InscribedCircleRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mapCtrl != null)
            {
                SymInputReg tool = new SymInputReg(mapCtrl, null, LinType.InscribedCircle);
                tool.SetAnalysis(true);
                tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 输入外接圆区
        /// </summary>
        private void barButtonItem_CircumCircleRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mapCtrl != null)
            {
                SymInputReg tool = new SymInputReg(mapCtrl, null, LinType.CircumCircle);
                tool.SetAnalysis(true);
                tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 输入椭圆区
        /// </summary>
        private void barButtonItem_EllipseRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The ellipse region uses LinType.Ellipse without SetAnalysis.
            SymInputReg tool = new SymInputReg(mapCtrl, null, LinType.Ellipse);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 由线拓扑建面
        /// </summary>
        private void barButtonItem_InputLineTopoToRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Building a region from existing lines takes no LinType; the tool class alone sets
            // the behaviour, and completion goes to tool_FinishedInput.
            SymInputRegByLin tool = new SymInputRegByLin(mapCtrl, null);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 人工拓扑建面
        /// </summary>
        private void barButtonItem_ManualTopologyRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Manual topology region building is wired exactly like the line-topology command,
            // only with SymInputRegByTopo.
            SymInputRegByTopo tool = new SymInputRegByTopo(mapCtrl, null);
            tool.FinishedInput += new FinishedInputHandler(tool_FinishedInput);
            mapCtrl.SetBasTool(tool);
        }

        /// <summary>
        /// 输入折线区
        /// </summary>
        private void barButtonItem_Tool_BrokenLineRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The region toolbar entries forward to their menu handlers in the same way as the
            // line entries do.
            barButtonItem_BrokenLineRegion_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入平滑曲线区
        /// </summary>
        private void barButtonItem_Tool_SmoothCurveRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_SmoothCurveRegion_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入正交线区
        /// </summary>
        private void barButtonItem_Tool_OrthogonalLineRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_OrthogonalLineRegion_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入三点圆弧区
        /// </summary>
        private void barButtonItem_Tool_ThreePointArcRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_ThreePointArcRegion_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入圆心半径圆弧区
        /// </summary>
        private void barButtonItem_Tool_CenterRadiusArcRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_CenterRadiusArcRegion_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入矩形区
        /// </summary>
        private void barButtonItem_Tool_RectangleRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_RectangleRegion_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入平行四边形区
        /// </summary>
        private void barButtonItem_Tool_ParallelogramRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_ParallelogramRegion_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入圆心半径圆区
        /// </summary>
        private void barButtonItem_Tool_CenterRadiusCircleRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_CenterRadiusCircleRegion_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入内接圆区
        /// </summary>
        private void barButtonItem_Tool_InscribedCircleRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_InscribedCircleRegion_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入外接圆区
        /// </summary>
        private void barButtonItem_Tool_CircumCircleRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_CircumCircleRegion_ItemClick(sender, e);
        }
        /// <summary>
        /// 输入椭圆区
        /// </summary>
        private void barButtonItem_Tool_EllipseRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_EllipseRegion_ItemClick(sender, e);
        }
        /// <summary>
        /// 由线拓扑建面
        /// </summary>
        private void barButtonItem_Tool_InputLineTopoToRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItem_InputLineTopoToRegion_ItemClick(sender, e);
        }
        /// <summary>
        /// 人工拓扑建面
        /// </summary>
        private void barButtonItem_Tool_ManualTopologyRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The forwarded call reaches SymInputRegByTopo through the menu handler.
            barButtonItem_ManualTopologyRegion_ItemClick(sender, e);
        }

        /// <summary>
        /// 选择区
        /// </summary>
        private void barButtonItem_SelectRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (mapCtrl != null)
            {
                // SelectDataType.SelectRegs limits picking to regions. It uses the same
                // tool_StateChanged handler as line selection, so the tree check marks are rebuilt
                // the same way for both kinds of selection.
                SelectData tool = new SelectData(mapCtrl, null, SelectDataType.SelectRegs);
                tool.StateChanged += new ToolStateChangedHandler(tool_StateChanged);
                mapCtrl.SetBasTool(tool);
            }
        }
        /// <summary>
        /// 线切割面
        /// </summary>
        private void barButtonItem_DivideRegionbyLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Splitting by an existing line and splitting by a drawn line use separate tool
            // classes but the same DataChanged wiring.
            SplitRegByLine tool = new SplitRegByLine(mapCtrl, null);
            tool.DataChanged += new DataChangedHandler(tool_DataChanged);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 画线切割面
        /// </summary>
        private void barButtonItem_DivideRegionbyDrawingLine_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SplitRegByDrawLine tool = new SplitRegByDrawLine(mapCtrl, null);
            tool.DataChanged += new DataChangedHandler(tool_DataChanged);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 合并面
        /// </summary>
        private void barButtonItem_UnionRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Region union and manual sub-region picking install parameterless tools that report
            // through tool_DataChanged.
            UniteRegTool tool = new UniteRegTool(mapCtrl, null);
            tool.DataChanged += new DataChangedHandler(tool_DataChanged);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 人工选取子区
        /// </summary>
        private void barButtonItem_ManualPickSubRegion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ManualSearchSubReg tool = new ManualSearchSubReg(mapCtrl, null);
            tool.DataChanged += new DataChangedHandler(tool_DataChanged);
            mapCtrl.SetBasTool(tool);
        }
        /// <summary>
        /// 移动点
        /// </summary>
        private void barButtonItem_RegionBoundaryMovePoint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // If the active tool is already a RegEdgeOperation, only its operation type is
            // switched, and the existing instance keeps its DataChanged subscription. A new tool
            // is created and wired only when some other tool, or none, is active.
            GISBasTool tool = mapCtrl.ActiveTool;
            if( tool is RegEdgeOperation )
            {
                (tool as RegEdgeOperation).ChangOpType(RegEdgeOperType.MovePnt );
            }
            else
            {
                // A freshly created edge tool starts in MovePnt mode and is connected to
                // tool_DataChanged before it is installed.
                RegEdgeOperation tool2 = new RegEdgeOperation(mapCtrl, null, RegEdgeOperType.MovePnt);
                tool2.DataChanged += new DataChangedHandler(tool_DataChanged);
                mapCtrl.SetBasTool(tool2);
            }
        }
        /// <summary>
        /// 删除点
        /// </summary>
        private void barButtonItem_RegionBoundaryDeletePoint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same reuse rule as the move-point command; the two handlers differ only in the
            // RegEdgeOperType they pass.
            GISBasTool tool = mapCtrl.ActiveTool;
            if (tool is RegEdgeOperation)
            {
                (tool as RegEdgeOperation).ChangOpType(RegEdgeOperType.DelPnt);
            }
            else
            {
                // A new edge tool starts in DelPnt mode. Running the move-point command later
                // switches this same instance back instead of replacing it.
                RegEdgeOperation tool2 = new RegEdgeOperation(mapCtrl, null, RegEdgeOperType.DelPnt);
                tool2.DataChanged += new DataChangedHandler(tool_DataChanged);
                mapCtrl.SetBasTool(tool2);
            }
        }
        #endregion
    }
}
