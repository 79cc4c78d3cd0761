/*
 * Edits one boundary arc of the region features in the active region-edit layer, then pushes the
 * regions it touches to a linked 3D section view. A context-menu item sets operType and the
 * cursor, and nothing else. A left drag or click with no arc selected builds a TopoSFCls over the
 * region class in OnMouseUp and selects the first arc found. The mouse and key handlers then edit
 * in-memory vertex copies (oldArcDts, newArcDts, movingDts) and preview them with XOR drawing.
 * SaveData writes the result through UpdateArcInfo, collects the affected region IDs for
 * Pick3DSection, closes the topology and clears all selection state, so each saved or cancelled
 * edit needs a fresh selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using RalteTec;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.GeoMap;
using RalteTec.MapEditor;
using RalteTec.GeoMap.EditUtility;
using System.Data;
using RalteTec.GISControl;
using RalteTec.G3DMapping.Com;
using RalteTec.Geologic.Map;
using RalteTec.PluginEngine;

namespace RalteTec.G3DSectionEdit.Plugin
{
    /// <summary>
    /// 链状编辑
    /// 
    /// 2009-10-07 实现 - 共享边节点功能。
    /// 
    /// </summary>

    public class SectionLinkEdit : G3DMappingStripMenu.CustomToolStripMenuEdit
    {
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern IntPtr SetFocus(IntPtr hWnd);
        /// <summary>
        /// Topology built over regCls by CreateTopoSfcls once a selection hits data; it is null
        /// whenever no arc is selected, and SaveData and CloseAll close it and set it back to null.
        /// </summary>
        private TopoSFCls topo;
        /// <summary>
        /// Line layer attached to the topology's arc class; its handle is registered with the edit
        /// history as a development environment and unregistered whenever the layer is detached.
        /// </summary>
        private VectorLayer vLayer;
        /// <summary>
        /// Active region-edit map layer; it supplies regCls and is the layer argument for every
        /// coordinate conversion between window, map and layer space.
        /// </summary>
        private MapLayer layer;
        /// <summary>
        /// Arc vertices as read from the topology at selection; UpdateArcInfo compares the edited
        /// end points against these to decide which nodes moved.
        /// </summary>
        private Dots oldArcDts = null;
        /// <summary>
        /// Working copy of the arc with every accepted edit applied; this is what SaveData normally
        /// writes.
        /// </summary>
        private Dots newArcDts = null;
        /// <summary>
        /// Preview copy changed during a drag or the precise-input dialog, so the XOR drawing can
        /// erase its old segments before newArcDts is updated.
        /// </summary>
        private Dots movingDts = null;
        /// <summary>
        /// Static, so the smoothing dialog and its last radius and type survive across tool
        /// instances.
        /// </summary>
        private static SmoothParams smParams = null; 
        private SnapTool snapTool;
        private SFeatureCls regCls = null;
        private MapControl mapCtrl = null;
        private Transformation trans = null;
        /// <summary>
        /// While this is NoOper, every mouse and key handler returns at once without touching
        /// state.
        /// </summary>
        private LinkEditOperType operType; //当前操作类型
        
        private ContextMenuStrip menuStripCustom;
        /// <summary>
        /// -1 means no arc is selected; HasSelected and most handler branches test this sentinel.
        /// </summary>
        private long selArcID = -1;
        /// <summary>
        /// Index of the vertex being dragged or edited in newArcDts and movingDts, -1 when none;
        /// OnMouseUp only writes a vertex when this is 0 or more.
        /// </summary>
        private int crtIndex = -1;
        /// <summary>
        /// bChanged decides whether SaveData writes anything; bRunning marks that a selection press
        /// started, and bCapture is set on press and cleared on release.
        /// </summary>
        private bool bChanged = false, bRunning = false, bCapture = false;
        /// <summary>
        /// True between the selection press and release, so PostRefresh knows to redraw the
        /// rubber-band rectangle after a repaint.
        /// </summary>
        private bool bSelecting = false;
        /// <summary>
        /// Set while the MoveDots dialog is open; PostRefresh skips all overlay drawing during that
        /// time.
        /// </summary>
        private bool bAccurateInputing = false;
        /// <summary>
        /// In MovePnt this holds the press position in screen pixels; in MoveSmooth it holds the
        /// snapped press position in layer coordinates, the origin of the drag vector.
        /// </summary>
        private Dot oldDot = null;

        /// <summary>
        /// Segment smoothing state: bSegmenting waits for two clicks on the arc, and indexA and
        /// indexB are the end-vertex indices of the clicked segments.
        /// </summary>
        private bool bSegmenting = false;
        private int indexA = -1, indexB = -1;
        /// <summary>
        /// Foot points of the two segment-smoothing clicks projected onto the arc, in layer
        /// coordinates.
        /// </summary>
        private Dot dtDownA = null, dtDownB = null;
        /// <summary>
        /// Opposite corners of the selection rectangle in layer coordinates; both start at the
        /// press point.
        /// </summary>
        private Dot dtDown = null, dtMove = null;

        /// <summary>
        /// Rectangle of the last selection that reached the topology query.
        /// </summary>
        private Rect selRect = null;
        /// <summary>
        /// Last mouse position in window pixels; precise input uses it to choose the nearest
        /// vertex.
        /// </summary>
        private Point ptMove = new Point();

        /// <summary>
        /// Snapshot of newArcDts when a MoveSmooth drag starts; every drag step offsets from these
        /// original positions, so moves within one drag do not pile up.
        /// </summary>
        private Dots oldDots = null;
        /// <summary>
        /// Result of the latest MoveSmooth drag step; a right click adopts it as newArcDts when the
        /// vertex counts match.
        /// </summary>
        private Dots moveSmoothDots = null;
        /// <summary>
        /// Set by a press while an arc is selected; OnContextMenu consumes it to suppress the
        /// context menu once.
        /// </summary>
        private bool mark = false;

        /// <summary>
        /// How many range-bound vertices have been picked in MoveSmooth while the range checkbox is
        /// on; counts 0, 1, 2.
        /// </summary>
        private int CatchIndex = 0;
        /// <summary>
        /// Inclusive vertex range [begin, end] for range-restricted MoveSmooth; both start at -1
        /// and begin is always stored as the smaller index.
        /// </summary>
        private int[] moveSmoothDotBE = null;
        /// <summary>
        /// Fraction of the drag distance used as the influence radius of MoveSmooth; with 0.8, a
        /// drag of 10 units moves vertices within 8 units of the grabbed vertex.
        /// </summary>
        private double attenuation = 0.8;
        /// <summary>
        /// 0 or 1 picks the first argument passed to ComFunClass.CalcInter when weighting a
        /// MoveSmooth neighbour.
        /// </summary>
        private int LineType = 0; //默认为线性距离衰减


        /// <summary>
        /// Link to the 3D section view; it receives region updates, undo and redo, view jumps, and
        /// has its layer removed on OnEnd.
        /// </summary>
        Pick3DSection twoAndThreeSectionObj = null;
        /// <summary>
        /// Region ID lists handed to UpDate3DSection; updateIDs is cleared and refilled on each
        /// write with the regions whose boundary changed.
        /// </summary>
        private List<long> addIDs = new List<long>();
        private List<long> delIDs = new List<long>();
        private List<long> updateIDs = new List<long>();
        /// <summary>
        /// MoveSmooth parameter dialog, created when that mode is entered; checkBox1 turns on
        /// range-restricted moving, and the drawing code checks for null before reading it.
        /// </summary>
        private DragParam dlgParam = null;
        /// <summary>
        /// Cached IDs of all arcs in the region class extent; CreateTopoSfcls resets it to null so
        /// a new topology is queried again.
        /// </summary>
        private List<long> allArcIDs = null;
        /// <summary>
        /// IDs of the regions overlapping the display, refilled on each GetArc_RegID call.
        /// </summary>
        private List<long> allRegIDs = null;
        /// <summary>
        /// build menu.
        /// </summary>
        private void CreateMenu()
        {
            // The first group is map view commands; the edit entries that follow only choose
            // operType and the cursor, and the real editing happens in the mouse and key handlers.
            this.menuStripCustom = new System.Windows.Forms.ContextMenuStrip();
            this.menuStripCustom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.menuStripCustom.Items.Add("放大窗口(I)", null, new System.EventHandler(this.zoomIn));
            this.menuStripCustom.Items.Add("缩小窗口(O)", null, new System.EventHandler(this.zoomOut));
            this.menuStripCustom.Items.Add("移动窗口(O)", null, new System.EventHandler(this.zoomMove));
            System.Windows.Forms.ToolStripSeparator toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStripCustom.Items.Add(toolStripSeparator1);
            this.menuStripCustom.Items.Add("复位窗口(F)", null, new System.EventHandler(this.zoomReset));
            System.Windows.Forms.ToolStripSeparator toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStripCustom.Items.Add(toolStripSeparator2);
            this.menuStripCustom.Items.Add("更新窗口(U)", null, new System.EventHandler(this.zoomUpdate));
            System.Windows.Forms.ToolStripSeparator toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStripCustom.Items.Add(toolStripSeparator3);
            this.menuStripCustom.Items.Add("上级窗口(B)", null, new System.EventHandler(this.zoomLast));
            this.menuStripCustom.Items.Add("下级窗口(N)", null, new System.EventHandler(this.zoomNext));
            System.Windows.Forms.ToolStripSeparator toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStripCustom.Items.Add(toolStripSeparator4);
            // Add point, delete point, move point, smooth move, smooth and reduce each select one
            // LinkEditOperType for the next arc selection.
            this.menuStripCustom.Items.Add("边界加点", null, new System.EventHandler(this.OnRegAddPnt));
            this.menuStripCustom.Items.Add("边界删点", null, new System.EventHandler(this.OnRegDelPnt));
            System.Windows.Forms.ToolStripSeparator toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStripCustom.Items.Add(toolStripSeparator12);
            this.menuStripCustom.Items.Add("边界移点", null, new System.EventHandler(this.OnRegMovePnt));
            this.menuStripCustom.Items.Add("边界平滑移点", null, new System.EventHandler(this.OnRegMovePnt2));
            System.Windows.Forms.ToolStripSeparator toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStripCustom.Items.Add(toolStripSeparator14);
            this.menuStripCustom.Items.Add("边界光滑", null, new System.EventHandler(this.OnRegSmooth));
            this.menuStripCustom.Items.Add("边界抽稀", null, new System.EventHandler(this.OnRegReduce));
            System.Windows.Forms.ToolStripSeparator toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStripCustom.Items.Add(toolStripSeparator16);
            // Undo and redo act on the map edit history and on the 3D section together.
            this.menuStripCustom.Items.Add("撤销", null, new System.EventHandler(this.OnUnDo));
            this.menuStripCustom.Items.Add("重做", null, new System.EventHandler(this.OnReDo));
            System.Windows.Forms.ToolStripSeparator toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStripCustom.Items.Add(toolStripSeparator20);
            // Ending the edit puts the tool back to NoOper and hides the link-edit toolbar.
            this.menuStripCustom.Items.Add("结束编辑", null, new System.EventHandler(this.OnEnd));
            System.Windows.Forms.ToolStripSeparator toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStripCustom.Items.Add(toolStripSeparator5);
            this.menuStripCustom.Items.Add("跳转视图", null, new System.EventHandler(this.OnJump));
        }

        /// <summary>
        /// Leaves the edit mode: it resets the cursor, removes the context menu and base tool, sets
        /// NoOper so later input is ignored, and removes the 3D section layer, then clears
        /// LinkEditSingle, raises a state change and hides the LinkEdit toolbar.
        /// </summary>
        public void OnEnd(object sender, EventArgs e)
        {


            if (mapCtrl != null)
            {
                mapCtrl.Cursor = Cursors.Default;
                SetMenuStrip(null);
                mapCtrl.SetBasTool(null);
                operType = LinkEditOperType.NoOper;

                twoAndThreeSectionObj.ReMoveLayer();
            }

            LinkEditSingle.Clear();
            this.App.StateManager.OnStateChanged(null, null);

            IToolBar bar = null;

            if (App != null)
            {
                // The toolbar is looked up by the full type name of LinkEdit, the key the plugin
                // container uses here.
                App.PluginContainer.ToolBars.TryGetValue(typeof(LinkEdit).ToString(), out bar);

                if (bar != null)
                {
                    App.PluginContainer.PluginVisible(bar, false);
                }
            }
        }
        /// <summary>
        /// 响应菜单中点击的跳转视图角度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnJump(object sender, EventArgs e)
        {
            // Centres the 3D section view on the middle of the active region class extent; nothing
            // happens without a 3D link or map control.
            if (twoAndThreeSectionObj != null && mapCtrl != null)
            {
                // With no active region layer, the freshly created class is used instead, and its
                // ClsID test below ends the jump.
                MapLayer tempLayer = GetAcitveLayer(EditLayerType.rlRegEdit);
                SFeatureCls sfcls = new SFeatureCls();
                if (tempLayer != null && tempLayer.GetData() != null)
                    sfcls = tempLayer.GetData() as SFeatureCls;

                Rect rect = sfcls.Range;

                if (sfcls.ClsID <= 0)
                {
                    return;
                }

                // Centre example: XMin 0, XMax 100, YMin 20, YMax 60 gives the dot (50, 40).
                twoAndThreeSectionObj.SetView(new Dot((rect.XMin + rect.XMax) / 2, (rect.YMin + rect.YMax) / 2));
            }
        }

        /// <summary>
        /// Undoes the last 2D edit-history step and repaints, then undoes the matching 3D section
        /// step so both views stay in step.
        /// </summary>
        public void OnUnDo(object sender, EventArgs e)
        {
            
            if (mapCtrl != null)
            {
                mapCtrl.EditHistory.Undo();
                mapCtrl.TryRefresh();

                twoAndThreeSectionObj.UnDo();
            }
            
        }

        /// <summary>
        /// Redoes the next 2D edit-history step and repaints, then redoes the 3D section step in
        /// the same order as OnUnDo.
        /// </summary>
        public void OnReDo(object sender, EventArgs e)
        {
            
            if (mapCtrl!=null)
            {
                mapCtrl.EditHistory.Redo();
                mapCtrl.TryRefresh();

                twoAndThreeSectionObj.ReDo();
               
            }
            
        }

        /// <summary>
        /// Add-point mode: after selection, a click on a segment inserts a vertex there.
        /// </summary>
        private void OnRegAddPnt(object sender, EventArgs e)
        {
            mapCtrl.Cursor = MyCursors.TopoEdit;
            operType = LinkEditOperType.AddPnt;

        }

        /// <summary>
        /// Delete-point mode: after selection, a click on an interior vertex removes it.
        /// </summary>
        private void OnRegDelPnt(object sender, EventArgs e)
        {
            mapCtrl.Cursor = MyCursors.TopoEdit;
            operType = LinkEditOperType.DelPnt;
        }

        /// <summary>
        /// Move-point mode: after selection, a left drag from a vertex moves only that vertex.
        /// </summary>
        private void OnRegMovePnt(object sender, EventArgs e)
        {
            mapCtrl.Cursor = MyCursors.MoveDot;
            operType = LinkEditOperType.MovePnt;
        }

        /// <summary>
        /// Smooth-move mode: a drag moves the grabbed vertex and pulls nearby vertices with weights
        /// that fall off with distance.
        /// </summary>
        private void OnRegMovePnt2(object sender, EventArgs e)
        {
            mapCtrl.Cursor = MyCursors.MoveDot;
            operType = LinkEditOperType.MoveSmooth;

            // Range picking starts over, and a new DragParam dialog replaces the old one; Cancel
            // keeps the previous attenuation and LineType.
            CatchIndex = 0;
            dlgParam = new DragParam();
            if (dlgParam.ShowDialog() == DialogResult.OK)
            {
                attenuation = dlgParam.dA;
                LineType = dlgParam.LineType;
            }
            mapCtrl.TryRefresh();
        }
        /// <summary>
        /// Smooth mode: after selection a dialog chooses whole-arc smoothing or smoothing between
        /// two clicked points.
        /// </summary>
        private void OnRegSmooth(object sender, EventArgs e)
        {
            mapCtrl.Cursor = MyCursors.TopoEdit;
            operType = LinkEditOperType.Smooth;

        }

        /// <summary>
        /// Reduce mode: after selection a dialog asks for the reduction radius and the thinned arc
        /// is saved.
        /// </summary>
        private void OnRegReduce(object sender, EventArgs e)
        {
            mapCtrl.Cursor = MyCursors.TopoEdit;
            operType = LinkEditOperType.Sparse;

        }


        #region Private 功能函数

        /// <summary>
        /// Update.
        /// </summary>
        /// <param name="dts"></param>
        /// <returns></returns>
        private bool Updata(Dots dts)
        {
            // Writes dts as the selected arc's geometry but keeps the selection; unlike SaveData
            // it does not test bChanged or reset state, and it returns false when no arc is
            // selected.
            bool rs = false;

            if (HasSelected())
            {
                 
                 // Source spatial reference is switched for the draw call and restored afterwards;
                 // every XOR block in this class uses the same pair.
                 TransParam transtemp =  OperTransformation.SetSourceSRef(trans, layer);
                 EditXORDraw xor0 = new EditXORDraw(mapCtrl.Display);
                 xor0.Begin();
                 // oldArcDts is reloaded from the topology so UpdateArcInfo compares against the
                 // currently stored end points.
                 oldArcDts = GetArcData(topo, regCls, selArcID);
                 xor0.EndNoBlt();
                OperTransformation.ResumeSourceSRef(transtemp);
               
                GeoVarLine line = new GeoVarLine(dts);

                long reg0, reg1;
                reg0 = -1;
                reg1 = -1;
                // The caller's -1 stays for any side that GetArc_RegID does not find.
                GetArc_RegID(selArcID, ref reg0, ref reg1);
                updateIDs.Clear();
                // Region IDs are recorded only when both sides of the arc belong to regions here;
                // SaveData adds each side on its own.
                if (reg0 >= 1 && reg1 >= 1)
                {
                    updateIDs.Add((int)reg0); ;
                    updateIDs.Add((int)reg1);
                }

                rs = UpdateArcInfo(line);
                if (rs)
                {
                    // Detaching and reconnecting the arc layer makes it read the updated arc class
                    // before the 3D section is rebuilt.
                    vLayer.DetachData();
                    vLayer.ConnectData();
                    if (twoAndThreeSectionObj != null)
                    {
                        twoAndThreeSectionObj.UpDate3DSection(layer, addIDs, delIDs, updateIDs);
                    }
                    
                }

                mapCtrl.TryRefresh();
                if (vLayer != null)
                {
                    // After the repaint the arc layer's history environment is dropped and the
                    // layer reconnected.
                    vLayer.DetachData();
                    mapCtrl.EditHistory.DeleteDevEnv(vLayer.Handle);
                    vLayer.ConnectData();
                    
                }
                
            }

            return rs;
        }


        /// <summary>
        /// Close.
        /// </summary>
        private void CloseAll()
        {
            // Discards the selection without saving: it closes the topology, clears all edit state
            // and detaches the arc layer, then repaints to wipe the XOR overlay.
            if (topo != null)
            {
                topo.Close();
                topo = null;
            }
            selArcID = -1;
            oldArcDts = null;
            newArcDts = null;
            movingDts = null;
            bChanged = false;
            bRunning = false;
            bSegmenting = false;
            indexA = -1;
            indexB = -1;
            dtDownA = null;
            dtDownB = null;
            dtDown = null;
            dtMove = null;

            if (bCapture)
            {
                bCapture = false;
            }

            if (vLayer != null)
            {
                vLayer.DetachData();
                mapCtrl.EditHistory.DeleteDevEnv(vLayer.Handle);
            }

            regCls = null;

            //暂时使用刷新（CRT）覆盖
            mapCtrl.TryRefresh();
        }


        /// <summary>
        /// Finds up to two regions whose boundary arc list contains arcID, searching only regions
        /// that overlap the current display rectangle; a bordering region entirely off screen is
        /// not found. A side that is not found keeps whatever value the caller passed in.
        /// </summary>
        private void GetArc_RegID(long arcID, ref long reg0, ref long reg1)
        {
            if (regCls == null)
            {

                return;
            }

            Rect selrect = mapCtrl.DispRect;

            QueryDef qDef = new QueryDef();
            qDef.SetRect(selrect, SpaQueryMode.sqmOverlap);
            qDef.CursorType = SetCursorType.ctStatic;

            RecordSet rs = regCls.Select(qDef);

            List<long> tempRegIds = new List<long>();
            if (rs != null)
            {
                rs.MoveFirst(); ;
                while (!rs.IsEOF)
                {
                    tempRegIds.Add(rs.CurrentID);
                    rs.MoveNext();
                }
                rs.Detach();

            }

            // allRegIDs is rebuilt from this query on every call, even when no topology exists.
            allRegIDs = new List<long>();
            for (int i = 0; i < tempRegIds.Count; i++)
            {
                allRegIDs.Add((int)tempRegIds[i]);
            }

            if (topo == null)
            {
                reg0 = -1;
                reg1 = -1;
                return;
            }

            // The first matching region goes to reg0 and the second to reg1; the loop stops once
            // both slots are filled.
            int count = 0;
            for (int i = 0; i < tempRegIds.Count; i++)
            {
                if (count == 2)
                {
                    break;
                }
                ObjectIDs regArcIds = null;
                regArcIds = topo.GetRegArcIDs(tempRegIds[i]);

                for (int j = 0; j < regArcIds.Count; j++)
                {
                    // Arc IDs come back wrapped, so the comparison uses their Int64Val.
                    if (regArcIds.GetItem(j).Int64Val == arcID)
                    {
                        count++;
                        if (count == 1)
                        {
                            reg0 = tempRegIds[i];
                        }
                        if (count == 2)
                        {
                            reg1 = tempRegIds[i];
                        }
                        break;
                    }
                }

            }

        }

        /// <summary>
        /// Returns the arcs whose start or end node equals nodeID, each listed once. The arc ID
        /// list is queried over the whole region class extent on first use and then cached in
        /// allArcIDs; it returns null when no topology and no cache exist.
        /// </summary>
        private List<long> GetNode_ArcID(long nodeID)
        {
            List<long> nodeIds = new List<long>();
            if (topo != null && allArcIDs == null)
            {
                allArcIDs = topo.QueryArc(regCls.Range);
            }
            if (allArcIDs == null)
            {
                return null;
            }

            for (int i = 0; i < allArcIDs.Count; i++)
            {
                // Node references are compared by absolute value, so a signed node ID matches its
                // node.
                long snode = Math.Abs(topo.GetArcSNode(allArcIDs[i]));
                long enode = Math.Abs(topo.GetArcENode(allArcIDs[i]));
                if (snode == nodeID || nodeID == enode)
                {
                    if (!IsINit(nodeIds, allArcIDs[i]))
                    {
                        nodeIds.Add(allArcIDs[i]);
                    }
                }

            }
            return nodeIds;
        }
        /// <summary>
        /// Linear membership test for int lists; cost grows with the list length.
        /// </summary>
        private bool IsINit(List<int> pool, int k)
        {
            foreach (int i in pool)
            {
                if (i == k)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Linear membership test for long lists; DealNodeUpdate uses it to keep updateIDs free of
        /// duplicates.
        /// </summary>
        private bool IsINit(List<long> pool, long k)
        {
            foreach (long i in pool)
            {
                if (i == k)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// When an arc end node moves, every arc that meets that node changes shape. This adds the
        /// regions on both sides of all arcs at node0 and node1 to updateIDs without duplicates.
        /// Example: node0 shared by arcs 3, 5 and 8 adds the regions of all three arcs.
        /// </summary>
        private void DealNodeUpdate(long node0, long node1)
        {


            List<long> arcids0 = GetNode_ArcID(node0);//与该点相连的弧段ID
            List<long> arcids1 = GetNode_ArcID(node1);//与该点相连的弧段ID           
            if (arcids0 != null)
            {
                // A side only counts as a region when its ID is 1 or more.
                long reg0 = 0, reg1 = 0;
                for (int i = 0; i < arcids0.Count; i++)
                {
                    GetArc_RegID(arcids0[i], ref reg0, ref reg1);

                    if (reg0 >= 1)
                    {
                        if (!IsINit(updateIDs, (int)reg0))
                        {
                            updateIDs.Add((int)reg0);
                        }

                    }
                    if (reg1 >= 1)
                    {
                        if (!IsINit(updateIDs, (int)reg1))
                        {
                            updateIDs.Add((int)reg1);
                        }

                    }                   
                }
            }

            if (arcids1 != null)
            {
                long reg0 = 0, reg1 = 0;
                for (int i = 0; i < arcids1.Count; i++)
                {
                    GetArc_RegID(arcids1[i], ref reg0, ref reg1);

                    if (reg0 >= 1)
                    {
                        if (!IsINit(updateIDs, (int)reg0))
                        {
                            updateIDs.Add((int)reg0);
                        }

                    }
                    if (reg1 >= 1)
                    {
                        if (!IsINit(updateIDs, (int)reg1))
                        {
                            updateIDs.Add((int)reg1);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// 完成一个完整弧段的修改，保存数据(为预期方案)
        /// </summary>
        /// <param name="dts"></param>
        /// <returns></returns>
        private bool SaveData(Dots dts)
        {
            // Commits dts for the selected arc only when bChanged is true, then always closes the
            // topology and clears every selection and edit field. Callers that clear bChanged
            // first therefore use it as cancel and deselect. It returns the UpdateArcInfo result,
            // or false when nothing was written.
            bool rs = false;

            if (HasSelected())
            {
                 
                 TransParam transtemp =  OperTransformation.SetSourceSRef(trans, layer);
                 EditXORDraw xor0 = new EditXORDraw(mapCtrl.Display);
                 xor0.Begin();
                
                // Drawing the current preview once more in XOR mode erases it from the screen
                // before the map repaints.
                DrawArc(xor0, newArcDts);
                xor0.EndNoBlt();
                OperTransformation.ResumeSourceSRef(transtemp);
                
                // The segment-smoothing start cross is XOR-drawn again for the same reason, which
                // erases it.
                if (bSegmenting)
                    DrawCross(dtDownA);

                GeoVarLine line = new GeoVarLine(dts);

                if (bChanged && line != null && layer != null)
                {
                    if (layer.ConnectData())
                    {
                        //跟拓扑关系的弧段有关的面数据更新（补充：弧段数据的更新已经在UpdateArcInfo函数里实现）
                        long reg0, reg1;
                        reg0 = -1;
                        reg1 = -1;
                        GetArc_RegID(selArcID, ref reg0, ref reg1);
                        // updateIDs is rebuilt for this write: the regions on each side of the
                        // arc, skipping sides below 1.
                        updateIDs.Clear();
                        if (reg0 >= 1)
                        {
                           
                            updateIDs.Add((int)reg0);
                        }
                        if (reg1 >= 1)
                        {
                            updateIDs.Add((int)reg1);
                        }

                        // UpdateArcInfo may add more regions to updateIDs when an end node moved.
                        rs = UpdateArcInfo(line);
                        if (rs)
                        {
                            vLayer.DetachData();
                            vLayer.ConnectData();
                            // The 3D section is refreshed only after the topology accepted the new
                            // arc.
                            twoAndThreeSectionObj.UpDate3DSection(layer, addIDs, delIDs, updateIDs);
                            
                        }
                        selArcID = -1;
                        mapCtrl.TryRefresh();
                    }

                }
            }

            // The reset below runs whether or not anything was written, so the next edit needs a
            // new selection.
            if (topo != null)
            {
                topo.Close();
                topo = null;
            }
            selArcID = -1;
            crtIndex = -1;

            oldArcDts = null;
            newArcDts = null;
            movingDts = null;

            bChanged = false;
            bRunning = false;
            bSegmenting = false;
            indexA = -1;
            indexB = -1;
            dtDownA = null;
            dtDownB = null;
            dtDown = null;
            dtMove = null;

            if (bCapture)
            {
                bCapture = false;
            }

            if (vLayer != null)
            {
                vLayer.DetachData();
                mapCtrl.EditHistory.DeleteDevEnv(vLayer.Handle);
            }

            regCls = null;

            return rs;
        }



        /// <summary>
        /// Writes lin as the selected arc's position and moves end nodes when the arc's ends
        /// changed. It combines the results with &amp;= and returns false if any topology call
        /// fails.
        /// </summary>
        private bool UpdateArcInfo(GeoVarLine lin)
        {
            bool rs = false;

            // dtA and dtB are the edited end points; dtC and dtD are the end points read at
            // selection.
            Dots dts2 = lin.Get2Dots();
            Dot dtA = dts2.GetItem(0), dtB = dts2.GetItem(dts2.Count - 1);
            Dot dtC = oldArcDts.GetItem(0), dtD = oldArcDts.GetItem(oldArcDts.Count - 1);

            // A closed arc being smoothed keeps its smoothed end points and never moves nodes.
            bool bSmoothSeal = IsSmoothSealEdge();
            if (!bSmoothSeal)
            {
                // In every other case the arc is written with its old end points, and an end that
                // moved is applied through UpdateNodePos on the node rather than on the arc.
                lin.Update(0, dtC);
                lin.Update(dts2.Count - 1, dtD);
            }

            // The arc update and any node updates are bracketed by one Start and End of the edit
            // history.
            mapCtrl.EditHistory.Start(this.ToString());

            rs = topo.UpdateArcPos(selArcID, (IGeoLine)lin);

            if (!IsEqual(dtA.X, dtC.X) || !IsEqual(dtA.Y, dtC.Y) ||
                !IsEqual(dtB.X, dtD.X) || !IsEqual(dtB.Y, dtD.Y))
            {
                if (!bSmoothSeal)
                {
                    long snd = Math.Abs(topo.GetArcSNode(selArcID));
                    long end = Math.Abs(topo.GetArcENode(selArcID));
                    DealNodeUpdate(snd, end);
                    // For a closed arc the start and end node are the same, so both calls set that
                    // node to dtA.
                    if (snd == end)
                    {
                        rs &= topo.UpdateNodePos(snd, dtA);
                        rs &= topo.UpdateNodePos(end, dtA);
                    }
                    else
                    {
                        // Only the end that actually moved is written; an unchanged end leaves its
                        // node alone.
                        if (!IsEqual(dtA.X, dtC.X) || !IsEqual(dtA.Y, dtC.Y))
                            rs &= topo.UpdateNodePos(snd, dtA);
                        if (!IsEqual(dtB.X, dtD.X) || !IsEqual(dtB.Y, dtD.Y))
                            rs &= topo.UpdateNodePos(end, dtB);
                    }
                }
            }

            mapCtrl.EditHistory.End();

            return rs;
        }

        /// <summary>
        /// Smooths newArcDts in place with the given type and radius.
        /// </summary>
        private bool SmoothArc(int smoothType, double radius)
        {
            bool rs = false;

            bool bSmoothSeal = false;
            Dot SndPt = null, EndPt = null, KinkPt1 = null, KinkPt2 = null, crtDt;
            // A closed arc needs more than three vertices and an exact match of its first and last
            // vertex.
            if (newArcDts.Count > 3)
            {
                SndPt = newArcDts.GetItem(0);
                crtDt = newArcDts.GetItem(newArcDts.Count - 1);
                KinkPt1 = newArcDts.GetItem(1);
                KinkPt2 = newArcDts.GetItem(2);
                bSmoothSeal = (SndPt.X == crtDt.X) && (SndPt.Y == crtDt.Y);
                // For smoothType -2 on a closed arc, the second and third vertices are appended so
                // the smoothing runs across the seam. Example: a ring P0..P5 with P5 equal to P0
                // becomes P0..P5, P1, P2.
                if(bSmoothSeal && smoothType == -2){
                    newArcDts.Append(KinkPt1);
                    newArcDts.Append(KinkPt2);
                }
            }
            GeoVarLine line = new GeoVarLine(newArcDts);
            GeoVarLine lout = line.Smooth(smoothType, radius) as GeoVarLine;
            if (lout != null)
            {
                newArcDts = lout.Get2Dots();
                // The smoothed wrap-around line is cut from the first to the last occurrence of
                // the original second vertex P1, giving a ring that starts and ends at P1. If P1
                // no longer appears, snd stays -1 and the result is kept uncut.
                if (bSmoothSeal && newArcDts != null && smoothType == -2)
                {
                    int snd = -1;
                    int end = -1;
                    int count = newArcDts.Count;
                    for(int i = 0; i < count; i++){
                       crtDt = newArcDts.GetItem(i);
                       if (crtDt.X == KinkPt1.X && crtDt.Y == KinkPt1.Y)
                       {
                           snd = i;
                           break;
                       }
                    }
                    // Searching backwards finds the last occurrence, the end of the closed ring.
                    for(int i = count - 1; i > 0; i --){
                       crtDt = newArcDts.GetItem(i);
                       if (crtDt.X == KinkPt1.X && crtDt.Y == KinkPt1.Y)
                       {
                           end = i;
                           break;
                       }
                    }
                    if(snd > 0){
                        Dots dts = new Dots();
                        for (int i = snd; i < end + 1; i++)
                        {
                            dts.Append(newArcDts.GetItem(i));
                        }
                        newArcDts.Dispose();
                        newArcDts = dts;
                    }
                }
            }

            return rs;
        }

        /// <summary>
        /// True only in Smooth mode for a stored arc of more than three vertices whose first and
        /// last vertices match exactly.
        /// </summary>
        private bool IsSmoothSealEdge()
        {
            bool rs = false;
            Dot dtS,dtE;
            if (operType == LinkEditOperType.Smooth)
            {
                if (oldArcDts != null && oldArcDts.Count > 3)
                {                   
                    dtS = oldArcDts.GetItem(0);
                    dtE = oldArcDts.GetItem(oldArcDts.Count - 1);
                    rs = (dtS.X == dtE.X) && (dtS.Y == dtE.Y);
                }
            }
            return rs;
        }
        /// <summary>
        /// 完成一个弧段中部分线段的修改
        /// </summary>
        private void SegmentSmoothArc()
        {
            // Splits newArcDts into a head (dts0), a middle (dts2) and a tail (dts1) at the two
            // clicked segments. Only the middle, framed by the two foot points, is smoothed; the
            // three parts are then joined and saved.
            Dots dts0 = new Dots(), dts1 = new Dots(), dts2 = new Dots();
            int iCount, i;

            // The order is swapped when B lies before A, so the middle always runs along the arc
            // direction and starts with the earlier foot point.
            if (indexA > indexB)
            {
                dts2.Append(dtDownB);
                  
                iCount = newArcDts.Count;
                for (i = 0; i < indexB && i < iCount; i++)
                {
                    dts0.Append(newArcDts.GetItem(i));
                }
                for (i = indexB; i < indexA; i++)
                {
                    dts2.Append(newArcDts.GetItem(i));
                }
                for (i = indexA; i < iCount; i++)
                {
                    dts1.Append(newArcDts.GetItem(i));
                }
                dts2.Append(dtDownA);
            }
            else
            {
                // Example with 8 vertices, indexA 2 and indexB 5: dts0 is v0 v1, dts2 is footA v2
                // v3 v4 footB, and dts1 is v5 v6 v7.
                dts2.Append(dtDownA);
                
                iCount = newArcDts.Count;
                for (i = 0; i < indexA && i < iCount; i++)
                {
                    dts0.Append(newArcDts.GetItem(i));
                }
                for (i = indexA; i < indexB && indexB < iCount; i++)
                {
                    dts2.Append(newArcDts.GetItem(i));
                }
                for (i = indexB; i < iCount; i++)
                {
                    dts1.Append(newArcDts.GetItem(i));
                }
                dts2.Append(dtDownB);
            }

            
            GeoVarLine lin2 = new GeoVarLine(dts2);
            // Uses the type and radius chosen in the smoothing dialog at selection time.
            GeoVarLine lout = lin2.Smooth(smParams.SmoothType, smParams.Radius) as GeoVarLine;
            if (lout != null)
            {
                dts2 = lout.Get2Dots();
                // The head keeps its vertices, the smoothed middle replaces vertices indexA to
                // indexB-1, and the tail keeps the rest.
                Dots dts4 = new Dots();
                iCount = dts0.Count;
                for (i = 0; i < iCount; i++)
                {
                    dts4.Append(dts0.GetItem(i));
                }
                iCount = dts2.Count;
                for (i = 0; i < iCount; i++)
                {
                    dts4.Append(dts2.GetItem(i));
                }
                iCount = dts1.Count;
                for (i = 0; i < iCount; i++)
                {
                    dts4.Append(dts1.GetItem(i));
                }
                // bChanged is set so SaveData writes the joined line; SaveData also ends segment
                // mode and clears the selection.
                bChanged = true;
                SaveData(dts4);
            }
        }

        /// <summary>
        /// Thins newArcDts with the given reduction radius; newArcDts is replaced only when Reduce
        /// returns a GeoVarLine.
        /// </summary>
        private bool SparseArc(double radius)
        {
            bool rs = false;

            GeoVarLine lin2 = new GeoVarLine(newArcDts);
            GeoVarLine lout = lin2.Reduce(radius) as GeoVarLine;
            if (lout != null)
            {
                newArcDts = lout.Get2Dots();
            }

            return rs;
        }

        /// <summary>
        /// Loads the selected arc from the topology into oldArcDts, makes the working and preview
        /// clones from it, and XOR-draws the arc.
        /// </summary>
        private void DrawArc(TopoSFCls topo)
        {

            TransParam transtemp =  OperTransformation.SetSourceSRef(trans, layer);
            EditXORDraw xor0 = new EditXORDraw(mapCtrl.Display);
            xor0.Begin();
             oldArcDts = GetArcData(topo, regCls, selArcID);
             newArcDts = oldArcDts.Clone();
             movingDts = oldArcDts.Clone();
            if (newArcDts != null)
            {
                DrawArc(xor0, newArcDts);
            }
            xor0.EndNoBlt();
            OperTransformation.ResumeSourceSRef(transtemp);
            
           
        }

        /// <summary>
        /// XOR-draws the polyline and a filled circle at each distinct vertex position. A position
        /// that repeats, such as the closing vertex of a ring, gets one circle, because a second
        /// XOR circle would erase the first.
        /// </summary>
        private void DrawArc(EditXORDraw exr, Dots dts)
        {
            exr.SetUnitMode(UnitMode.rmScreen);
            exr.SetPen(1, 5);
            int i;
            // Segments use a 1-pixel pen in screen units.
            for (i = 0; i < dts.Count - 1; i++)
                exr.DrawLine(dts.GetItem(i), dts.GetItem(i + 1), false);

            exr.SetBrush(5, 0, 0, 0, 0);
            List<Dot> FirstDots = new List<Dot>();
            for (int j = 0; j < dts.Count; j++)
            {
                Dot dt = dts.GetItem(j);
                bool isFirstDot = false;
                foreach (Dot dt0 in FirstDots)
                {
                    if(dt.X == dt0.X && dt.Y == dt0.Y){
                        isFirstDot = true;
                        break;
                    }
                }
                // In range-restricted MoveSmooth with both bounds picked, vertices outside [begin,
                // end] get no circle.
                if ((dlgParam != null) && (dlgParam.checkBox1.Checked) && (CatchIndex >= 2) && (dts.Count > moveSmoothDotBE[1]))
                {
                    if (j < moveSmoothDotBE[0] || j > moveSmoothDotBE[1])
                    {
                        continue;
                    }
                }
                // With only the first bound picked, that bound vertex is drawn with brush 6
                // instead of brush 5.
                if ((dlgParam != null) && (j == moveSmoothDotBE[0]))
                {
                    if (dlgParam.checkBox1.Checked && CatchIndex == 1)
                    {
                        exr.SetBrush(6, 0, 0, 0, 0);
                    }
                }
                else
                {
                    exr.SetBrush(5, 0, 0, 0, 0);
                }
                if (!isFirstDot)
                {
                    exr.DrawCircleFill(dt, 5, false);
                    FirstDots.Add(dt);
                }
            }
        }

        /// <summary>
        /// Returns the vertices of arc id from the topology, or null when sfcls is null or the
        /// topology has no geometry for it; the id is narrowed to int for the lookup.
        /// </summary>
        private Dots GetArcData(TopoSFCls topo, SFeatureCls sfcls, long id)
        {
            Dots rs = null;
            if (sfcls != null)
            {
                IGeoLine g2d = topo.GetArcPos((int)id);
                if (g2d != null)
                {
                    rs = g2d.Get2Dots();
                }
            }
            return rs;
        }

        /// <summary>
        /// Draws only the segments touching vertex index. Calling it before and after a vertex
        /// changes erases the old segments by XOR and draws the new ones.
        /// </summary>
        private void DrawLineAndDot(EditXORDraw exr, Dots dts, int index, bool bDrawDts)
        {
            exr.SetUnitMode(UnitMode.rmScreen);
            exr.SetPen(1, 5);
            if (index == 0)
            {
                // On a closed arc, vertex 0 also joins vertex Count-2, because the last vertex
                // repeats vertex 0.
                exr.DrawLine(dts.GetItem(0), dts.GetItem(1), false);
                if (IsSealArc())
                    exr.DrawLine(dts.GetItem(0), dts.GetItem(dts.Count - 2), false);
            }
            else if (index == dts.Count - 1)
            {
                // On a closed arc the last vertex also redraws the segment from vertex 0 to 1, the
                // other side of the seam.
                exr.DrawLine(dts.GetItem(index - 1), dts.GetItem(index), false);
                if (IsSealArc())
                    exr.DrawLine(dts.GetItem(0), dts.GetItem(1), false);
            }
            else
            {
                exr.DrawLine(dts.GetItem(index - 1), dts.GetItem(index), false);
                exr.DrawLine(dts.GetItem(index), dts.GetItem(index + 1), false);
            }
            // With both MoveSmooth bounds picked, the bound vertices are drawn again with brush 6.
            if ((dlgParam != null) && (dlgParam.checkBox1.Checked) && (CatchIndex >= 2) && (dts.Count > moveSmoothDotBE[1]))
            {
                exr.SetBrush(6, 0, 0, 0, 0);
                exr.DrawCircleFill(dts.GetItem(moveSmoothDotBE[0]), 5, false);
                exr.DrawCircleFill(dts.GetItem(moveSmoothDotBE[1]), 5, false);
            }
            exr.SetBrush(5, 0, 0, 0, 0);
            // When bDrawDts is true, only the circle at index is drawn.
            if (bDrawDts)
            {
                for (int i = 0; i < dts.Count; i++)
                {
                    if (i == index)
                    {
                        exr.DrawCircleFill(dts.GetItem(i), 5, false);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Variant for deletion: when deleted is true it draws the bridging segment from index-1 to
        /// index+1 and no circle, so index must be an interior vertex.
        /// </summary>
        private void DrawLineAndDot(EditXORDraw exr, Dots dts, int index, bool deleted, bool bDrawDts)
        {
            exr.SetUnitMode(UnitMode.rmScreen);
            exr.SetPen(1, 5);
            if (deleted)
            {
                exr.DrawLine(dts.GetItem(index - 1), dts.GetItem(index + 1), false);
            }
            else
            {
                exr.DrawLine(dts.GetItem(index - 1), dts.GetItem(index), false);
                exr.DrawLine(dts.GetItem(index), dts.GetItem(index + 1), false);
            }

            exr.SetBrush(5, 0, 0, 0, 0);
            if (bDrawDts)
            {
                for (int i = 0; i < dts.Count; i++)
                {
                    if (i == index && !deleted)
                    {
                        exr.DrawCircleFill(dts.GetItem(i), 5, false);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// True when selArcID holds an arc ID and not the -1 sentinel.
        /// </summary>
        private bool HasSelected()
        {
            return (selArcID != -1);
        }

        private bool IsEqual(double la, double lb)
        {
            bool rs = la == lb;

            if (trans != null)
            {
                Dot d1 = CoordinateTran.Lp2Dp(trans, (MapLayer)null, new Dot(la, lb));
                Dot d2 = CoordinateTran.Lp2Dp(trans, (MapLayer)null, new Dot(lb, la));
                return ((int)d1.X == (int)d2.X);
            }
            else
                return rs;
        }

        private int CompareLXY(double la, double lb)
        {
            int rs = 0;
            if (trans != null)
            {
                Dot d1 = CoordinateTran.Lp2Dp(trans, (MapLayer)null, new Dot(la, lb));
                return (int)d1.X - (int)d1.Y;
            }
            else
                return rs;
        }

        private bool IsInRect(Rect rt1, Rect rt2)
        {
            bool rs = false;
            if (rt1 != null && rt2 != null)
            {
                if (CompareLXY(rt2.XMax, rt1.XMax) >= 0 && CompareLXY(rt2.YMax, rt1.YMax) >= 0 && CompareLXY(rt2.XMin, rt1.XMin) <= 0 && CompareLXY(rt2.YMin, rt1.YMin) <= 0)
                    rs = true;
            }
            return rs;
        }

        /// <summary>
        /// A selected arc is closed when its start and end node IDs match by absolute value;
        /// without topology or selection it is false.
        /// </summary>
        private bool IsSealArc()
        {
            bool rs = false;
            if (HasSelected() && selArcID != -1)
            {
                if (topo != null)
                {
                    long snd = Math.Abs(topo.GetArcSNode(selArcID));
                    long end = Math.Abs(topo.GetArcENode(selArcID));
                    if (snd == end)
                        rs = true;
                }
            }
            return rs;
        }

        /// <summary>
        /// Queries the regions overlapping rect and returns true unless some boundary line of a
        /// polygon or multipolygon among them is non-lineal. With no overlapping regions it also
        /// returns true; OnMouseUp then relies on the arc query to find nothing.
        /// </summary>
        private bool HasHitData(Rect rect)
        {
            bool rs = false;
            if (regCls != null && rect != null)
            {
                QueryDef qDef = new QueryDef();
                qDef.SetRect(rect, SpaQueryMode.sqmOverlap);
                qDef.CursorType = SetCursorType.ctStatic;

                RecordSet rs0 = regCls.Select(qDef);
                if (rs0 != null)
                {
                    rs0.MoveFirst();
                    // Any non-lineal boundary line sets this flag and makes the result false.
                    bool isRealyLeaLine = false;
                    while (!rs0.IsEOF)
                    {
                        if (rs0.Geometry.Type == GeometryType.eGTPolygon)
                        {
                            GeoPolygon ggp = rs0.Geometry as GeoPolygon;
                            for (int j = 0; j < ggp.CircleNum; j++)
                            {
                                GeoLines ls = ggp.Get(j);
                                for (int i = 0; i < ls.Count; i++)
                                {
                                    IGeoLine line = ls[i];
                                    if (line.Type != GeometryType.eGTLineal)
                                    {
                                        isRealyLeaLine = true;
                                    }
                                }
                            }
                        }
                        else if (rs0.Geometry.Type == GeometryType.eGTMultiPolygon)
                        {
                            GeoPolygons gggs = rs0.Geometry as GeoPolygons;
                            for (int k = 0; k < gggs.Count; k++)
                            {//polygons 添加操作

                                GeoPolygon ggp = gggs[k];
                                for (int j = 0; j < ggp.CircleNum; j++)
                                {
                                    GeoLines ls = ggp.Get(j);
                                    for (int i = 0; i < ls.Count; i++)
                                    {
                                        IGeoLine line = ls[i];
                                        if (line.Type != GeometryType.eGTLineal)
                                        {
                                            isRealyLeaLine = true;
                                        }
                                    }
                                }

                            }
                        }
                        
                                             
                        rs0.MoveNext();
                    }

                    // The record set is detached only after all records have been checked.
                    if (isRealyLeaLine == false)
                        rs = true;
                    rs0.Detach();
                }
            }

            return rs;
        }

        /// <summary>
        /// Returns the lowest index whose vertex lies strictly within Radius pixels of pt in window
        /// coordinates, or -1.
        /// </summary>
        private int IsPtOnDot(Dots dts, Point pt, short Radius)
        {
            int rs = -1;
            Dot dtCrt;
            for (int i = 0; i < dts.Count; i++)
            {
                // Vertices are converted from layer to window coordinates so the hit test works in
                // pixels.
                dtCrt = CoordinateTran.Lp2Wp(trans, layer, dts.GetItem(i));
                if (GisMath.DistanceOf2Pnt(dtCrt.X, dtCrt.Y, pt.X, pt.Y) < Radius)
                {
                    rs = i;
                    break;
                }
            }
            return rs;
        }

        /// <summary>
        /// Returns the end-vertex index i of the first segment within Radius pixels of pt, as
        /// VerticalPtInLine and DisOfPt2Line report, or -1. It also returns the projected point
        /// vDot in layer coordinates and the segment's vertex indices.
        /// </summary>
        private int IsPtOnLine(Dots dts, Point pt, short Radius, out Dot vDot, out int iHead, out int iEnd)
        {
            int rs = -1;
            vDot = new Dot();
            iHead = -1;
            iEnd = -1;
            Dot dt0, dt1, dt;

            for (int i = 1; i < dts.Count; i++)
            {
                dt0 = dts.GetItem(i - 1);
                dt1 = dts.GetItem(i);

                // Segment ends are truncated to whole pixels before the test.
                dt = CoordinateTran.Lp2Wp(trans, layer, dt0);
                Point vPoint0 = new Point();
                vPoint0.X = (int)dt.X;
                vPoint0.Y = (int)dt.Y;

                dt = CoordinateTran.Lp2Wp(trans, layer, dt1);
                Point vPoint1 = new Point();
                vPoint1.X = (int)dt.X;
                vPoint1.Y = (int)dt.Y;

                if (GisMath.VerticalPtInLine(vPoint0.X, vPoint0.Y, vPoint1.X, vPoint1.Y, pt.X, pt.Y))
                {
                    double radius = GisMath.DisOfPt2Line(vPoint0.X, vPoint0.Y, vPoint1.X, vPoint1.Y, pt.X, pt.Y);
                    if (radius < Radius)
                    {
                        rs = i;
                        // Example: a hit on the segment between vertices 2 and 3 gives iHead 2,
                        // iEnd 3 and a return value of 3.
                        Dot wPt = CoordinateTran.Wp2Lp(trans, layer, pt);
                        GisMath.GetAVectDot(dt0, dt1, wPt, out vDot);
                        iHead = i - 1;
                        iEnd = i;
                        break;
                    }
                }
            }

            return rs;
        }

        /// <summary>
        /// Copies dts into a new Dots one vertex at a time; a null input gives null.
        /// </summary>
        private Dots CloneDts(Dots dts)
        {
            Dots rs = null;
            if (dts != null)
            {
                rs = new Dots();
                for (int i = 0; i < dts.Count; i++)
                {
                    rs.Append(dts.GetItem(i));
                }
            }
            return rs;
        }

        /// <summary>
        /// Converts the rectangle's min and max corners from map to layer coordinates; a null input
        /// is returned as it is.
        /// </summary>
        private Rect RectMp2Lp(Rect rect)
        {
            Rect rs = rect;
            Dot dtA, dtB;
            if (rect != null)
            {
                rs = new Rect();
                dtA = CoordinateTran.Mp2Lp(trans, layer, new Dot(rect.XMin, rect.YMin));
                dtB = CoordinateTran.Mp2Lp(trans, layer, new Dot(rect.XMax, rect.YMax));
                rs.XMin = dtA.X;
                rs.YMin = dtA.Y;
                rs.XMax = dtB.X;
                rs.YMax = dtB.Y;
            }
            return rs;
        }

        /// <summary>
        /// Builds a fresh topology over regCls for the new selection.
        /// </summary>
        private void CreateTopoSfcls(Rect rect)
        {
            if (topo != null)
                topo.Close();
            // The old arc layer is unregistered from the history before the field is replaced, or
            // its handle would stay registered.
            if (vLayer != null)
            {
                vLayer.DetachData();
                mapCtrl.EditHistory.DeleteDevEnv(vLayer.Handle);
            }
            topo = new TopoSFCls(regCls);
            // The cached arc list belonged to the old topology, so it is cleared and queried again
            // on demand.
            allArcIDs = null;
            topo.ReSetConstructTopo();
            // Topology edits report back through topo_CallBackEvent, which records them in the map
            // edit history.
            topo.CallBackEvent += new CallBackHandle(topo_CallBackEvent);
            // The arc class is attached to a new line layer whose handle is registered with the
            // history, so arc changes can be undone.
            vLayer = new VectorLayer(VectorLayerType.vltLine);
            vLayer.AttachData(topo.GetArcSfcls());
            mapCtrl.EditHistory.AppendDevEnv(vLayer.Handle);
        }

        /// <summary>
        /// Topology callback. A negative nop removes the previous history data and returns 1.
        /// </summary>
        private int topo_CallBackEvent(SFeatureCls sfcls, long oid, short nop)
        {
            short rs = 0;
            if (nop < 0)
            {
                mapCtrl.EditHistory.RemovePreData();
                rs = 1;
            }
            else
            {
                // Otherwise the change to object oid is recorded as one atomic history entry on
                // whichever layer owns sfcls, with nop cast to OperationType.
                if (sfcls != null)
                {
                    MapLayer mplayer = GetLayerBySfcls(sfcls);
                    IGeometry geom = sfcls.GetGeometry(oid);
                    if (geom != null && mplayer != null)
                    {
                        VectorAtomOperData opData = new VectorAtomOperData();
                        // Records are skipped when the geometry is missing or sfcls belongs to
                        // neither the region layer nor the arc layer.
                        opData.OperType = (OperationType)nop;
                        opData.OperDataType = GetOperDataType(geom.Type);
                        opData.SetOperData(mplayer, oid, true);
                        mapCtrl.EditHistory.Append(opData);
                    }
                }
            }
            return rs;
        }

        /// <summary>
        /// Matches sfcls by handle against the region layer first and then the arc layer; null when
        /// neither matches.
        /// </summary>
        private MapLayer GetLayerBySfcls(SFeatureCls sfcls)
        {
            if (sfcls != null)
            {
                IBasCls tBasCls;
                if (layer != null)
                {
                    tBasCls = layer.GetData();
                    if (tBasCls != null)
                        if (tBasCls.Handle == sfcls.Handle)
                            return layer;
                }
                if (vLayer != null)
                {
                    tBasCls = vLayer.GetData();
                    if (tBasCls != null)
                        if (tBasCls.Handle == sfcls.Handle)
                            return vLayer;
                }
            }
            return null;
        }

        /// <summary>
        /// Maps a geometry type to a history data type.
        /// </summary>
        private OperationDataType GetOperDataType(GeometryType geomType)
        {
            // Geometry types not listed below fall back to eREGION.
            OperationDataType opDataType = OperationDataType.eREGION;
            switch (geomType)
            {
                case GeometryType.eGTLineal:
                    opDataType = OperationDataType.eARCDATA;
                    break;
                case GeometryType.eGTPoint:
                    opDataType = OperationDataType.eDOT;
                    break;
                case GeometryType.eGTGeoMultiPoint:
                    opDataType = OperationDataType.eDOTS;
                    break;
                case GeometryType.eGTPolygon:
                    opDataType = OperationDataType.eREGION;
                    break;
                case GeometryType.eGTMultiPolygon:
                    opDataType = OperationDataType.ePOLYGON;
                    break;
            }
            return opDataType;
        }

        /// <summary>
        /// Returns the first edit layer of the given type in the active map, or null when there is
        /// no map control, no active map or no such layer.
        /// </summary>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
        {
            MapLayer ly = null;
            Map map = null;
            if (mapCtrl != null)
            {
                map = mapCtrl.ActiveMap;
                if (map != null)
                {
                    List<MapLayer> mlys = map.GetEditLayer(dataType, SelectLayerControl.skNoFilterLayer);
                    if (mlys != null && mlys.Count > 0)
                        ly = mlys[0];
                }
            }

            return ly;
        }

        /// <summary>
        /// Returns the index of the vertex nearest dt by squared distance, the first index on ties,
        /// or -1 when the input is null or holds no usable vertex.
        /// </summary>
        private int CalcMinDistance(Dots dts, Dot dt)
        {
            int rs = -1;
            if (dts != null && dt != null)
            {
                double dDis = 0;
                double dis;
                for (int i = 0, n = dts.Count; i < n; i++)
                {
                    Dot cDt = dts.GetItem(i);
                    if (cDt != null)
                    {
                        // Squared distance keeps the order without a square root. Example: dt
                        // (0,0) with vertices (3,4) and (1,1) gives 25 and 2, so index 1 wins.
                        dis = (dt.X - cDt.X) * (dt.X - cDt.X) + (dt.Y - cDt.Y) * (dt.Y - cDt.Y);
                        // rs still -1 means this is the first non-null vertex, which seeds the
                        // minimum.
                        if (dis < dDis || rs == -1)
                        {
                            dDis = dis;
                            rs = i;
                        }
                    }
                }
            }
            return rs;
        }

        /// <summary>
        /// XOR-draws a 10-pixel cross centred on dt; a second call at the same dot erases it, which
        /// SaveData and PostRefresh rely on.
        /// </summary>
        private void DrawCross(Dot dt)
        {
            if (dt != null)
            {
                Dot dtPt = CoordinateTran.Lp2Wp(trans, layer, dt);
                System.Drawing.Point ptCross = new Point((int)dtPt.X, (int)dtPt.Y);
                TransParam transtemp =  OperTransformation.SetSourceSRef(trans, layer);
                EditXORDraw xor0 = new EditXORDraw(mapCtrl.Display);
                xor0.Begin();

                xor0.SetUnitMode(UnitMode.rmScreen);
                xor0.SetPen(1, 5);
                Dot dtA, dtB, dtC, dtD;
                // Arm ends are built 5 pixels either side in screen space and converted back to
                // layer coordinates, so the cross keeps its size at any zoom.
                dtA = CoordinateTran.Wp2Lp(trans, layer, new Point(ptCross.X - 5, ptCross.Y));
                dtB = CoordinateTran.Wp2Lp(trans, layer, new Point(ptCross.X + 5, ptCross.Y));
                dtC = CoordinateTran.Wp2Lp(trans, layer, new Point(ptCross.X, ptCross.Y - 5));
                dtD = CoordinateTran.Wp2Lp(trans, layer, new Point(ptCross.X, ptCross.Y + 5));
                xor0.DrawLine(dtA, dtB, false);
                xor0.DrawLine(dtC, dtD, false);

                xor0.EndNoBlt();
                OperTransformation.ResumeSourceSRef(transtemp);
                
            }
        }


        /// <summary>
        /// Gets the capture radius in pixels from the snap settings; it is 5 when there is no map
        /// control or the setting is 0 or less.
        /// </summary>
        private short GetSnapRadius()
        {
            int rs = 5;
            if (mapCtrl != null)
            {
                SnapDefParam snapParam = new SnapDefParam() ;
                mapCtrl.GisEnvironment.GetSnapParam(ref snapParam);
                rs = snapParam.CaptureRadius;

                if (rs <= 0)
                    rs = 5;
            }

            return (short)rs;
        }

        /// <summary>
        /// Finds the vertices that a MoveSmooth drag moves and the weight of each. Candidates are
        /// interior vertices, never the first or last (the arc's end nodes), whose distance from
        /// the grabbed vertex's original position is at most maxDis. It returns 0 on bad input,
        /// including lines of two or fewer vertices, and 1 otherwise.
        /// </summary>
        private int SearchIndexList(Dots line, int index, double maxDis, double currDis, ref List<int> resList, ref List<double> movedis)
        {
            if (resList == null || movedis == null || line == null || line.Count <= 2 || index < 0 || index >= line.Count)
            {
                return 0;
            }

            Dot center = line.GetItem(index);
            double distance = 0;
            double coff = 0;
            for (int i = 1; i < line.Count - 1; ++i)
            {
                // In range mode the bound vertices themselves and everything outside them are
                // skipped, so only indices strictly between begin and end move.
                if (dlgParam.checkBox1.Checked && (i <= moveSmoothDotBE[0] || i >= moveSmoothDotBE[1]))
                {
                    continue;
                }
                distance = Math.Sqrt(Math.Pow(line.GetItem(i).X - center.X, 2) + Math.Pow(line.GetItem(i).Y - center.Y, 2));
                if (distance > maxDis)
                {
                    continue;
                }
                resList.Add(i);
                // With no drag distance the weight is maxDis, which is then 0 because maxDis is
                // attenuation times the same distance.
                if (Math.Abs(currDis) <= 1e-6)
                {
                    coff = maxDis;
                }
                else
                {
                    // LineType 0 passes 1 and LineType 1 passes 0 as CalcInter's first argument;
                    // the weight is later multiplied by the unit drag direction.
                    if (LineType == 0)
                    {
                        coff = ComFunClass.CalcInter(1, distance, maxDis, currDis);
                    }
                    if (LineType == 1)
                    {
                        coff = ComFunClass.CalcInter(0, distance, maxDis, currDis);
                    } 
                    
                }
                movedis.Add(coff);
            }
            return 1;
        }
        #endregion

        #region RegEdgeMoveDots 区划面边界移动节点

        /// <summary>
        /// On activation any earlier topology and selection are dropped, and the active region
        /// layer and its class are read again.
        /// </summary>
        private void RegEdgeMoveDots_Active(object sender, ToolEventArgs e)
        {
            if (topo != null)
            {
                topo.Close();
                topo = null;
            }
            selArcID = -1;
            oldArcDts = null;
            newArcDts = null;
            bChanged = false;
            bRunning = false;
            bSegmenting = false;
            indexA = -1;
            indexB = -1;
            dtDownA = null;
            dtDownB = null;
            dtDown = null;
            dtMove = null;
            mapCtrl.Cursor = MyCursors.TopoEdit;

            if (vLayer != null)
            {
                vLayer.DetachData();
                mapCtrl.EditHistory.DeleteDevEnv(vLayer.Handle);
            }

            regCls = null;

            // regCls stays null when no active region-edit layer exists, and HasHitData then never
            // selects.
            layer = GetAcitveLayer(EditLayerType.rlRegEdit);
            if (layer != null && layer.GetData() != null)
                regCls = layer.GetData() as SFeatureCls;

        }

        /// <summary>
        /// On deactivation pending edits are discarded: bChanged is cleared before SaveData, so
        /// SaveData only tears down.
        /// </summary>
        private void RegEdgeMoveDots_Unactive(object sender, ToolEventArgs e)
        {
            bChanged = false;
            // 完成编辑，保存数据
            SaveData(newArcDts);

            selArcID = -1;
            oldArcDts = null;
            newArcDts = null;
            bChanged = false;
            bRunning = false;
            dtDown = null;
            dtMove = null;
            bSegmenting = false;
            indexA = -1;
            indexB = -1;
            dtDownA = null;
            dtDownB = null;
            // SaveData has already closed and nulled the topology, so this close runs only when
            // SaveData did not reach it.
            if (topo != null)
                topo.Close();
            mapCtrl.Cursor = Cursors.Default;
            if (vLayer != null)
            {
                vLayer.DetachData();
                mapCtrl.EditHistory.DeleteDevEnv(vLayer.Handle);
            }
            regCls = null;

        }

        /// <summary>
        /// Cancel behaves the same as deactivation: edits are discarded and the selection is
        /// cleared.
        /// </summary>
        private void RegEdgeSparse_Cancel(object sender, ToolEventArgs e)
        {
            RegEdgeMoveDots_Unactive(sender, e);
        }

        /// <summary>
        /// Draws the same overlay as PostRefresh.
        /// </summary>
        private void RegEdgeOperation_PreRefresh(object sender, ToolEventArgs e)
        {
            RegEdgeMoveDots_PostRefresh(sender, e);
        }
        /// <summary>
        /// 绘制移动中的点和线
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private void RegEdgeMoveDots_PostRefresh(object sender, ToolEventArgs e)
        {
            // Redraws the XOR overlay after the map repaints, unless the precise-input dialog is
            // open.
            snapTool.PostRefresh(); 
            if (!bAccurateInputing)
            {
                if (HasSelected())
                {
                    if (selArcID == -1)
                        return;

                    TransParam transtemp =  OperTransformation.SetSourceSRef(trans, layer);
                    EditXORDraw xor0 = new EditXORDraw(mapCtrl.Display);
                    xor0.Begin();

                    // Priority: the drag preview while a vertex is in use, else the working copy,
                    // else the stored arc.
                    if (crtIndex != -1)
                        DrawArc(xor0, movingDts);
                    else
                        if (newArcDts != null)
                            DrawArc(xor0, newArcDts);
                        else
                            if (oldArcDts != null)
                                DrawArc(xor0, oldArcDts);

                    xor0.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(transtemp);
                    // The pending first point of segment smoothing is shown again as a cross.
                    if (bSegmenting)
                        DrawCross(dtDownA);
                }
                else
                {
                    // With no selection, the rubber-band rectangle is redrawn while a selection
                    // drag is in progress.
                    if (bSelecting)
                    {
                        TransParam transtemp =  OperTransformation.SetSourceSRef(trans, layer);
                        EditXORDraw xor0 = new EditXORDraw(mapCtrl.Display);
                        xor0.Begin(IntPtr.Zero);

                        xor0.DrawRect(new Rect((dtDown.X < dtMove.X ? dtDown.X : dtMove.X), (dtDown.Y < dtMove.Y ? dtDown.Y : dtMove.Y), (dtDown.X > dtMove.X ? dtDown.X : dtMove.X), (dtDown.Y > dtMove.Y ? dtDown.Y : dtMove.Y)), false);
                       
                        
                       xor0.EndNoBlt();
                       OperTransformation.ResumeSourceSRef(transtemp);
                    }
                }
            }
        }

        /// <summary>
        /// DotChangedEvent
        /// </summary>
        /// <param name="index"></param>
        /// <param name="bChanged"></param>
        /// <param name="bNext"></param>
        /// <param name="newDot"></param>
        private void mds_DotChangedEvent(int index, bool bChanged, bool bNext, Dot newDot)
        {
            // Callback from the MoveDots dialog. It XOR-toggles the highlight at index and, when
            // the dot changed, erases the old segments, sets the vertex, redraws and copies the
            // preview into newArcDts. It then toggles the highlight on the next or previous
            // vertex, clamped to the ends.
            TransParam transtemp =  OperTransformation.SetSourceSRef(trans, layer);
           EditXORDraw xor0 = new EditXORDraw(mapCtrl.Display);
            xor0.Begin();
            xor0.SetUnitMode(UnitMode.rmScreen);
            xor0.SetPen(1, 5);
            xor0.SetBrush(5, 0, 0, 0, 0);
            // XOR on the current highlight turns it off before the vertex moves.
            xor0.DrawCircleFill(movingDts.GetItem(index), 5, false);
            if (bChanged)
            {
                crtIndex = index;
                this.bChanged = true;
                // 推掉旧线
                DrawLineAndDot(xor0, movingDts, crtIndex, false);
                movingDts.SetItem(crtIndex, newDot);
                // On a sealed arc, index 0 or the last index sets both end points to the new
                // position.
                if (IsSealArc() && (crtIndex == 0 || crtIndex == movingDts.Count - 1))
                {
                    movingDts.SetItem(0, newDot);
                    movingDts.SetItem(movingDts.Count - 1, newDot);
                }
                // 转为新线
                DrawLineAndDot(xor0, movingDts, crtIndex, false);
                newArcDts = movingDts.Clone();
            }
            if (bNext)
            {
                if (index < movingDts.Count - 1)
                    xor0.DrawCircleFill(movingDts.GetItem(index + 1), 5, false);
                else
                    if (index == movingDts.Count - 1)
                        xor0.DrawCircleFill(movingDts.GetItem(index), 5, false);
            }
            else
            {
                if (index > 0)
                    xor0.DrawCircleFill(movingDts.GetItem(index - 1), 5, false);
                else
                    if (index == 0)
                        xor0.DrawCircleFill(movingDts.GetItem(index), 5, false);
            }
            // Unlike the other XOR blocks this one ends with EndAndBlt.
            xor0.EndAndBlt();
            OperTransformation.ResumeSourceSRef(transtemp);
        }


        /// <summary>
        /// Mouse press: with no arc selected it starts a selection rectangle; with an arc selected
        /// it performs the press step of the current operation. A right press with a selection
        /// commits through SaveData.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (operType == LinkEditOperType.NoOper)
            {
                
                return 0; 
            }

            snapTool.PostRefresh(); 

            // The arc itself is chosen in OnMouseUp; the press only records both rectangle corners
            // at the press point in layer coordinates.
            if (!HasSelected())
            {
                //没有选中弧段，那么，选中操作地物图层内包含点击位置的弧段
                MapLayer acitveLayer = GetAcitveLayer(EditLayerType.rlRegEdit);
                if (e.Button == MouseButtons.Left)
                {
                    mapCtrl.Cursor = MyCursors.TopoEdit;

                    Dot dt = CoordinateTran.Wp2Lp(trans, acitveLayer, e.Location);
                    double dx = dt.X;
                    double dy = dt.Y;

                    dtDown = new Dot();
                    dtMove = new Dot();

                    dtDown.X = dx;
                    dtDown.Y = dy;
                    dtMove.X = dx;
                    dtMove.Y = dy;
                    bRunning = true;
                    bCapture = true;
                    bSelecting = true;
                }
            }
            else
            {
                Dot dt;
                // Add point: a press on an existing vertex does nothing and sets crtIndex to -1; a
                // press near a segment inserts the snapped point into it.
                if (operType == LinkEditOperType.AddPnt)
                {
                    /************************************************************
                     *   如果选中，操作 加点 
                     *   1.都在点上
                     *   2.点在直线上
                     * **********************************************************/

                    crtIndex = IsPtOnDot(newArcDts, e.Location, GetSnapRadius());
                    // crtIndex -1 here means the press missed every vertex, so a segment hit is
                    // tried.
                    if (crtIndex == -1)//点不在点上
                    {
                        int iHead = -1, iEnd = -1;
                        Dot vDot = new Dot();
                        int segEndIndex = IsPtOnLine(newArcDts, e.Location, GetSnapRadius(), out vDot, out iHead, out iEnd);
                        if (segEndIndex != -1)
                        {
                            mapCtrl.Cursor = MyCursors.MoveDot;

                            Dot dtS = null;
                            Dot dtE = null;
                            if (iHead != -1 && iEnd != -1)
                            {
                                dtS = newArcDts.GetItem(iHead);
                                dtE = newArcDts.GetItem(iEnd);
                            }

                            // The inserted position is the snapped press point converted from map
                            // to layer coordinates, not the projected foot point.
                            dt = snapTool.OnMouseDown(sender, e);
                            dt = CoordinateTran.Mp2Lp(trans, layer, dt);

                            Dots op_movingDts = new Dots();

                            // The new vertex is inserted before index segEndIndex, which is the end
                            // vertex of the hit segment. Example: segEndIndex 3 puts the new point at
                            // index 3 and shifts the old vertex 3 to 4.
                            for (int i = 0; i < newArcDts.Count; i++)
                            {
                                // The new vertex goes in before the segment's end vertex. Example:
                                // segEndIndex 3 puts the new point at index 3 and shifts the old
                                // vertex 3 to 4.
                                if (i == segEndIndex)
                                    op_movingDts.Append(dt);
                                op_movingDts.Append(newArcDts.GetItem(i));
                            }

                            TransParam transtemp =  OperTransformation.SetSourceSRef(trans, layer);
                            EditXORDraw xor0 = new EditXORDraw(mapCtrl.Display);
                            xor0.Begin();
                            xor0.SetUnitMode(UnitMode.rmScreen);
                            xor0.SetPen(1, 5);
                            xor0.SetBrush(5, 0, 0, 0, 0);
                            // XOR erases the old segment and draws the two new segments and the
                            // new vertex.
                            if (dtS != null && dtE != null)
                            {
                                xor0.DrawLine(dtS, dtE, false);
                                xor0.DrawLine(dtS, dt, false);
                                xor0.DrawLine(dt, dtE, false);
                            }
                            xor0.DrawCircleFill(dt, 5, false);
                            xor0.EndNoBlt();
                            OperTransformation.ResumeSourceSRef(transtemp);


                            this.newArcDts = CloneDts(op_movingDts);
                            // The vertex under the cursor, normally the new one, becomes crtIndex,
                            // so OnMouseUp places it at the snapped release point and sets
                            // bChanged. movingDts is then copied from newArcDts again.
                            crtIndex = IsPtOnDot(newArcDts, e.Location, GetSnapRadius());
                        }

                        //还原
                        this.movingDts = CloneDts(newArcDts);
                    }
                    else
                        crtIndex = -1;//没有操作
                }
                else if (operType == LinkEditOperType.DelPnt)
                {
                    /************************************************************
                     *   如果选中，操作 删点
                     *   1.只能在有的点上删除
                     *      1).删除后的点少于3个，则不能删除：保证结点数在2个或2个以上
                     * **********************************************************/

                    int delIndex = IsPtOnDot(newArcDts, e.Location, GetSnapRadius());
                    // Delete point: only interior vertices can be removed, so both end nodes stay.
                    if (delIndex > 0 && delIndex < newArcDts.Count - 1)
                    {
                        bool canDel = false;
                        // An open arc must keep at least 2 vertices and a closed arc at least 4.
                        // Example: an open arc of 3 vertices can lose its middle one, and a closed
                        // ring of 5 (4 distinct) can drop to 4.
                        if ((IsSealArc() && newArcDts.Count > 4) || (!IsSealArc() && newArcDts.Count > 2))
                            canDel = true;
                        if (canDel)
                        {
                            // The clone keeps the old neighbours so the preview can be erased
                            // after Remove changes indices.
                            Dots ctrlP = newArcDts.Clone();
                            // 请不要随意调整此程序段之间的代码顺序

                            if(newArcDts.Remove(delIndex)){

                               TransParam transtemp =  OperTransformation.SetSourceSRef(trans, layer);
                               EditXORDraw xor0 = new EditXORDraw(mapCtrl.Display);
                               xor0.Begin();
                               // XOR erases both old segments and the circle at delIndex; the next
                               // line draws the bridging segment.
                               DrawLineAndDot(xor0, ctrlP, delIndex, true);
                               xor0.DrawLine(ctrlP.GetItem(delIndex - 1), ctrlP.GetItem(delIndex + 1), false);
                               xor0.EndNoBlt();
                               OperTransformation.ResumeSourceSRef(transtemp);
                               
                               bChanged = true;
                            }
                        }
                    }
                }
                else if (operType == LinkEditOperType.MovePnt) //移动点
                {
                    /************************************************************
                     *   如果选中，操作 移点
                     *   1.只能在有的点上移动
                     * **********************************************************/

                    //开始移动
                    crtIndex = IsPtOnDot(newArcDts, e.Location, GetSnapRadius());
                    // Move point: a press on a vertex sets crtIndex for the drag in OnMouseMove; a
                    // miss leaves it -1. The preview is reset from the working copy.
                    movingDts = newArcDts.Clone(); 
                    oldDot = new Dot(e.X, e.Y);
                }
                else if (operType == LinkEditOperType.Smooth)
                {
                    /************************************************************
                     *   如果选中，操作 光滑
                     * **********************************************************/

                    if (bSegmenting)
                    {
                        MapLayer acitveLayer = GetAcitveLayer(EditLayerType.rlRegEdit);

                        int iHead = -1, iEnd = -1;
                        Dot vDot = new Dot();
                        // Segment smoothing works only after the smoothing dialog chose segment
                        // mode in OnMouseUp.
                        int segEndIndex = IsPtOnLine(newArcDts, e.Location, GetSnapRadius(), out vDot, out iHead, out iEnd);
                        if (segEndIndex != -1)//在直线上
                        {
                            // The first click stores the foot point and segment end index and
                            // marks it with a cross.
                            if (dtDownA == null)
                            {
                                dtDownA = vDot;
                                indexA = iEnd;

                                DrawCross(dtDownA);
                            }
                            else
                            {
                                // The second click is accepted only if its segment end index
                                // differs from indexA by more than 1. Example: with indexA 3, a
                                // click on the segment ending at 4 is ignored and one ending at 5
                                // triggers smoothing and save.
                                if (Math.Abs(iEnd - indexA) > 1)
                                {
                                    dtDownB = vDot;
                                    indexB = iEnd;

                                    SegmentSmoothArc();


                                }
                            }
                        }
                    }
                }
                else if (operType == LinkEditOperType.MoveSmooth)
                {
                    // Smooth move: a press on a vertex snapshots the arc into oldDots and the
                    // snapped press point into oldDot, the origin of the drag.
                    crtIndex = IsPtOnDot(newArcDts, e.Location, GetSnapRadius());
                    movingDts = newArcDts.Clone();
                    if (movingDts.Count > crtIndex && crtIndex >= 0)
                    {
                        Dot dtAperture = snapTool.OnMouseDown(sender, e);
                        oldDot = CoordinateTran.Mp2Lp(trans, layer, dtAperture);
                        oldDots = newArcDts.Clone();
                        // With the range checkbox on, the first two vertex presses pick the range
                        // bounds instead of starting a drag.
                        if ((dlgParam.checkBox1.Checked) && CatchIndex < 2)
                        {
                            CatchIndex++;
                            if (CatchIndex == 1)
                            {
                                moveSmoothDotBE[0] = crtIndex;
                                mapCtrl.Refresh();
                            }
                            // The second bound is stored so that begin never exceeds end, whatever
                            // order the user clicked.
                            if (CatchIndex == 2)
                            {
                                if (moveSmoothDotBE[0] < crtIndex)
                                {
                                    moveSmoothDotBE[1] = crtIndex;
                                }
                                else
                                {
                                    int temp = moveSmoothDotBE[0];
                                    moveSmoothDotBE[0] = crtIndex;
                                    moveSmoothDotBE[1] = temp;
                                }
                                mapCtrl.TryRefresh();
                            }
                            // crtIndex -1 makes the following drag and release ignore this press.
                            crtIndex = -1;
                        }
                    }

                }
            }

            // Any press with an arc selected, right presses included, suppresses the next context
            // menu.
            if (HasSelected())
                mark = true;
            // Right press commits. In smooth-move mode the last drag result replaces newArcDts
            // when the vertex counts match and at least 2 exist; SaveData then writes only if
            // bChanged.
            if (e.Button == MouseButtons.Right)
            {
                if ((operType == LinkEditOperType.MoveSmooth) && (newArcDts != null) && (moveSmoothDots != null))
                {
                    if ((newArcDts.Count == moveSmoothDots.Count) && (moveSmoothDots.Count >= 2))
                    {
                        newArcDts.Dispose();
                        newArcDts = moveSmoothDots.Clone();
                    }
                }
                SaveData(newArcDts);
            }

            return 0;
        }


        /// <summary>
        /// Mouse move: it tracks the selection rectangle, updates the hover cursor, and drags
        /// vertices in move-point and smooth-move modes.
        /// </summary>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (operType == LinkEditOperType.NoOper)
            {
                
                return 0; 
            }


            // The last position is kept even when nothing else happens, for precise input in
            // OnKeyDown.
            ptMove = e.Location;

            if (!HasSelected())
            {
                //没有选中弧段，那么，选中操作地物图层内包含点击位置的弧段
                if (bRunning)
                {
                    MapLayer acitveLayer = GetAcitveLayer(EditLayerType.rlRegEdit);

                    TransParam transtemp =  OperTransformation.SetSourceSRef(trans, acitveLayer);
                    // dp keeps the previous corner so the old rectangle can be XOR-erased before
                    // the new one is drawn.
                    Dot dp = new Dot(dtMove.X, dtMove.Y);
                    Dot dt = CoordinateTran.Wp2Lp(trans, acitveLayer, e.Location);
                    double dx = dt.X;
                    double dy = dt.Y;
                    dtMove.X = dt.X;
                    dtMove.Y = dt.Y;

                    //球坐标下无法画矩形
                    if (e.Button == MouseButtons.Left)
                    {
                        EditXORDraw xor0 = new EditXORDraw(mapCtrl.Display);
                        xor0.Begin(IntPtr.Zero);                        
                        xor0.DrawRect(new Rect((dtDown.X < dp.X ? dtDown.X : dp.X), (dtDown.Y < dp.Y ? dtDown.Y : dp.Y), (dtDown.X > dp.X ? dtDown.X : dp.X), (dtDown.Y > dp.Y ? dtDown.Y : dp.Y)), false);
                        xor0.DrawRect(new Rect((dtDown.X < dtMove.X ? dtDown.X : dtMove.X), (dtDown.Y < dtMove.Y ? dtDown.Y : dtMove.Y), (dtDown.X > dtMove.X ? dtDown.X : dtMove.X), (dtDown.Y > dtMove.Y ? dtDown.Y : dtMove.Y)), false);
                        xor0.EndNoBlt();
                    }


                   OperTransformation.ResumeSourceSRef(transtemp);
                }
            }
            else
            {
                // Hover with no button and no active vertex: the cursor shows whether it is over a
                // vertex.
                if (crtIndex < 0 && e.Button == MouseButtons.None)
                {
                    Dot aperture = snapTool.OnMouseDown(sender, e);
                    aperture = CoordinateTran.Mp2Lp(trans, layer, aperture);
                    if (operType == LinkEditOperType.MovePnt || operType == LinkEditOperType.DelPnt ||
                        operType == LinkEditOperType.Smooth || operType == LinkEditOperType.MoveSmooth)
                    {
                        if(IsPtOnDot(newArcDts, e.Location, GetSnapRadius()) >= 0)
                            mapCtrl.Cursor = MyCursors.MoveDot;
                        else
                            mapCtrl.Cursor = MyCursors.TopoEdit;
                    }
                }

                double x, y;
                // Move-point drag: XOR erases the old segments around the vertex, moves it to the
                // snapped point in the preview and redraws.
                if (crtIndex >= 0 && e.Button == MouseButtons.Left && operType == LinkEditOperType.MovePnt)
                {
                    
                    mapCtrl.Cursor = MyCursors.MoveDot;

                    Dot dt = snapTool.OnMouseDown(sender, e);
                    dt = CoordinateTran.Mp2Lp(trans, layer, dt);
                    
                    TransParam transtemp =  OperTransformation.SetSourceSRef(trans, layer);

                    EditXORDraw xor0 = new EditXORDraw(mapCtrl.Display);
                    xor0.Begin();

                    DrawLineAndDot(xor0, movingDts, crtIndex, true);
                    movingDts.SetItem(crtIndex, dt);
                    
                    DrawLineAndDot(xor0, movingDts, crtIndex, true);
                    xor0.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(transtemp);

                    x = dt.X;
                    y = dt.Y;
                    // On a closed arc, dragging either end moves both copies in newArcDts so the
                    // ring stays closed.
                    if (IsSealArc() && (crtIndex == 0 || crtIndex == newArcDts.Count - 1))
                    {
                        newArcDts.SetItem(0, new Dot(x, y));
                        newArcDts.SetItem(newArcDts.Count - 1, new Dot(x, y));
                    }
                    else
                        newArcDts.SetItem(crtIndex, new Dot(x, y));

                    snapTool.OnMouseMove(sender, e);
                }

                // Smooth-move drag: the grabbed vertex moves by the drag vector, and its
                // neighbours move by the unit drag direction times their weight, measured from the
                // original positions in oldDots.
                if (crtIndex >= 0 && e.Button == MouseButtons.Left && operType == LinkEditOperType.MoveSmooth)
                {
                    mapCtrl.Cursor = MyCursors.MoveDot;

                    Dot dt = snapTool.OnMouseDown(sender, e);
                    dt = CoordinateTran.Mp2Lp(trans, layer, dt);

                    // Drag length from the press point. Example: from (0,0) to (6,8) gives 10;
                    // with attenuation 0.8 the influence radius is 8.
                    double coff = Math.Sqrt(Math.Pow(dt.X - oldDot.X, 2) + Math.Pow(dt.Y - oldDot.Y, 2));

                    double maxr = attenuation * coff;

                    List<int> list = new List<int>(); 
                    List<double> list_movedis = new List<double>(); 
                    // Nothing is drawn when the search rejects its input, for example an arc of
                    // two vertices.
                    if (SearchIndexList(oldDots, crtIndex, maxr, coff, ref list, ref list_movedis) <= 0)
                    {
                        return 0;
                    }

                    // Unit drag direction; in the example above it is (0.6, 0.8), so a vertex of
                    // weight w moves by (0.6w, 0.8w). A zero-length drag gives a zero direction.
                    Dot dot = new Dot(dt.X - oldDot.X, dt.Y - oldDot.Y);

                    if (Math.Abs(coff) < 1e-6)
                    {
                        dot.X = 0;
                        dot.Y = 0;
                    }
                    else
                    {
                        dot.X = dot.X / coff;
                        dot.Y = dot.Y / coff;
                    }

                    TransParam transtemp =  OperTransformation.SetSourceSRef(trans, layer);

                    EditXORDraw xor0 = new EditXORDraw(mapCtrl.Display);
                    xor0.Begin();
                    Dot movedDot = new Dot();
                    Dot srcDot = new Dot();
                    // Each moved vertex's old segments are XOR-erased, its new position taken from
                    // the original plus the weighted offset, and the segments redrawn.
                    for (int i = 0; i < list.Count; i++)
                    {
                        DrawLineAndDot(xor0, movingDts, list[i], true);
                        srcDot.X = oldDots.GetItem(list[i]).X;
                        srcDot.Y = oldDots.GetItem(list[i]).Y;
                        movedDot.X = srcDot.X + dot.X * (double)list_movedis[i];
                        movedDot.Y = srcDot.Y + dot.Y * (double)list_movedis[i];

                        movingDts.SetItem(list[i], movedDot);

                        DrawLineAndDot(xor0, movingDts, list[i], true);
                      
                    }
                    
                    
                   
                    xor0.EndNoBlt();
                    OperTransformation.ResumeSourceSRef(transtemp);

                    x = dt.X;
                    y = dt.Y;

                    // Kept for the right-click commit in OnMouseDown.
                    moveSmoothDots = movingDts.Clone();
                  
                    snapTool.OnMouseMove(sender, e);
                }
             
            }

            return 0;
        }


        /// <summary>
        /// Mouse release: it finishes a selection rectangle or a vertex drag.
        /// </summary>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {

            if (operType == LinkEditOperType.NoOper)
            {
                return 0; 
            }

            snapTool.PostRefresh(); 

            if (bCapture)
            {
                bCapture = false;
            }

            // Finishing a selection: the active layer and class are read again, and the arc is
            // chosen from the rectangle.
            if (!HasSelected())
            {
                //鼠标按键没有弹起来就没有选中图形
                if (bRunning)
                {
                    //开始把该过程封装到选中的弧段
                    layer = GetAcitveLayer(EditLayerType.rlRegEdit);
                    if (layer != null && layer.GetData() != null)
                        regCls = layer.GetData() as SFeatureCls;
                    Dot dp = new Dot(dtMove.X, dtMove.Y);
                    Dot dd = CoordinateTran.Wp2Lp(trans, layer, e.Location);
                    double dx = dd.X;
                    double dy = dd.Y;
                    dtMove.X = dd.X;
                    dtMove.Y = dd.Y;
                    if (e.Button == MouseButtons.Left)
                    {
                        bSelecting = false;
                        TransParam transtemp =  OperTransformation.SetSourceSRef(trans, layer);
                        EditXORDraw xor0 = new EditXORDraw(mapCtrl.Display);
                        xor0.Begin(IntPtr.Zero);

                        // Erases the last XOR rectangle, drawn with the previous corner dp.
                        xor0.DrawRect(new Rect((dtDown.X < dp.X ? dtDown.X : dp.X), (dtDown.Y < dp.Y ? dtDown.Y : dp.Y), (dtDown.X > dp.X ? dtDown.X : dp.X), (dtDown.Y > dp.Y ? dtDown.Y : dp.Y)), false);
                       
                       xor0.EndNoBlt();
                       OperTransformation.ResumeSourceSRef(transtemp);

                        Rect rt = new Rect((dtDown.X < dtMove.X ? dtDown.X : dtMove.X), (dtDown.Y < dtMove.Y ? dtDown.Y : dtMove.Y), (dtDown.X > dtMove.X ? dtDown.X : dtMove.X), (dtDown.Y > dtMove.Y ? dtDown.Y : dtMove.Y));
                        // A release at the press point becomes a box 3 pixels on each side of the
                        // release point, so a plain click can hit an arc.
                        if (IsEqual(dtMove.X, dtDown.X) && IsEqual(dtMove.Y, dtDown.Y))
                        {
                            double dx1 = 0, dy1 = 0;
                            dd = CoordinateTran.Wp2Lp(trans, layer, new Point(e.X - 3, e.Y - 3));
                            dx = dd.X;
                            dy = dd.Y;
                            dd = CoordinateTran.Wp2Lp(trans, layer, new Point(e.X + 3, e.Y + 3));
                            dx1 = dd.X;
                            dy1 = dd.Y;
                            rt = new Rect((dx < dx1 ? dx : dx1), (dy < dy1 ? dy : dy1), (dx > dx1 ? dx : dx1), (dy > dy1 ? dy : dy1));
                        }
                        if (regCls != null)
                        {
                            // The topology is built only when HasHitData accepts the rectangle;
                            // the first arc it returns becomes the selection.
                            if (HasHitData(rt))
                            {
                                CreateTopoSfcls(RectMp2Lp(mapCtrl.DispRect));
                                List<long> ids = topo.QueryArc(rt);
                                selRect = rt;
                                if (ids != null && ids.Count > 0)
                                {
                                    EditDefParam rgDef = new EditDefParam();
                                    mapCtrl.GisEnvironment.GetEditParam(ref rgDef);
                                    
                                    selArcID = ids[0];
                                    DrawArc(topo);
                                    bChanged = false;
                                    // Smoothing: the dialog starts from the environment's smooth
                                    // radius and the arc length. Segment mode waits for two
                                    // clicks; whole-arc mode smooths and saves at once; Cancel
                                    // deselects without writing.
                                    if (operType == LinkEditOperType.Smooth)
                                    {
                                        if (smParams == null)
                                            smParams = new SmoothParams();
                                        smParams.Radius = rgDef.SmoothRadius;
                                        smParams.SetDistance(GisMath.CaculateTMDis(newArcDts));
                                        if (smParams.ShowDialog() == DialogResult.OK)
                                        {
                                            if (smParams.Segment)
                                            {
                                                bSegmenting = true;
                                                indexA = -1;
                                                indexB = -1;
                                                dtDownA = null;
                                                dtDownB = null;
                                            }
                                            else
                                            {
                                                bChanged = true;
                                                SmoothArc(smParams.SmoothType, smParams.Radius);
                                                SaveData(newArcDts);
                                            }
                                        }
                                        else
                                            SaveData(newArcDts);
                                    }
                                    else
                                        if (operType == LinkEditOperType.Sparse)
                                        {
                                            // Reducing: the dialog starts from the environment's
                                            // reduce rate; OK reduces and marks the arc changed,
                                            // and SaveData runs after OK or Cancel.
                                            InputRadius ir = new InputRadius();
                                            ir.Radius = rgDef.ReduceRate;
                                            ir.SetDistance(GisMath.CaculateTMDis(newArcDts));
                                            if (ir.ShowDialog() == DialogResult.OK)
                                            {
                                                bChanged = true;
                                                SparseArc(ir.Radius);
                                            }
                                            ir.Dispose();
                                            SaveData(newArcDts);
                                        }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Finishing a vertex drag or insert: the vertex takes the snapped release point
                // and bChanged is set. The arc stays selected until a right click, a hotkey or
                // deactivation.
                if (crtIndex >= 0)
                {
                    mapCtrl.Cursor = MyCursors.TopoEdit;
                    //排除空区互斥情况
                    Dot dt = snapTool.OnMouseDown(sender, e);
                    dt = CoordinateTran.Mp2Lp(trans, layer, dt);

                    double dx = dt.X;
                    double dy = dt.Y;

                    // On a closed arc either end moves both copies, keeping the ring closed.
                    if (IsSealArc() && (crtIndex == 0 || crtIndex == newArcDts.Count - 1))
                    {

                        newArcDts.SetItem(0, new Dot(dx, dy));
                        newArcDts.SetItem(newArcDts.Count - 1, new Dot(dx, dy));
                    }
                    else
                        newArcDts.SetItem(crtIndex, new Dot(dx, dy));

                    bChanged = true;
                    crtIndex = -1;

                }
            }

            return 0;
        }

        /// <summary>
        /// Returns 1 to swallow one context-menu request after a press on a selected arc; otherwise
        /// the base tool's menu is used.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            if (this.mark)
            {
                this.mark = false;
                return 1;
            }
            return base.OnContextMenu(X, Y);
        }

        /// <summary>
        /// Key handling when an arc is selected: the precise-input hotkey in move-point mode opens
        /// the MoveDots dialog, and the cancel hotkey discards the edit and deselects. Every key
        /// also reaches the snap tool.
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            if (operType == LinkEditOperType.NoOper)
            {
                
                return 0; 
            }

            int rs = 0;
            if (HasSelected())
            {
                HotKeyHelp hkh = new HotKeyHelp(mapCtrl.HotKeyManage);
                // Precise input picks the vertex nearest the last mouse position and lets the
                // dialog move it through mds_DotChangedEvent.
                if (hkh.IsHotKey(hkh.InputEditGroup.AccurateInput, e))
                {
                    if (operType == LinkEditOperType.MovePnt)
                    {
                        //精确移点
                        if (movingDts != null && movingDts.Count > 0)
                        {
                            bAccurateInputing = true;

                            Dot dt = CoordinateTran.Wp2Lp(trans, layer, this.ptMove);
                            crtIndex = CalcMinDistance(movingDts, dt);
                            TransParam transtemp;
                            EditXORDraw xor0;

                            transtemp =  OperTransformation.SetSourceSRef(trans, layer);
                            xor0 = new EditXORDraw(mapCtrl.Display);
                            xor0.Begin();
                            xor0.SetUnitMode(UnitMode.rmScreen);
                            xor0.SetPen(1, 5);
                            xor0.SetBrush(5, 0, 0, 0, 0);
                            // XOR removes the circles of every vertex but the last and the chosen
                            // one, leaving the chosen vertex highlighted.
                            int iMaxIndex = movingDts.Count;
                            for (int i = 0; i < iMaxIndex - 1; i++)
                            {
                                if (crtIndex != i)
                                    xor0.DrawCircleFill(movingDts.GetItem(i), 5, false);
                            }
                            xor0.EndNoBlt();
                            OperTransformation.ResumeSourceSRef(transtemp);
                            
                            MoveDots mds = new MoveDots(movingDts, true, crtIndex);
                            mds.DotChangedEvent += new MoveDots.DotChangedHandle(mds_DotChangedEvent);
                            // Cancel clears bChanged, so the SaveData call below only deselects.
                            if (mds.ShowDialog() == DialogResult.Cancel)
                                bChanged = false;

                            transtemp =  OperTransformation.SetSourceSRef(trans, layer);
                            xor0 = new EditXORDraw(mapCtrl.Display);
                            xor0.Begin();
                            xor0.SetUnitMode(UnitMode.rmScreen);
                            xor0.SetPen(1, 5);
                            xor0.SetBrush(5, 0, 0, 0, 0);
                            // The dialog's final highlight is toggled off and the vertex circles
                            // are drawn again before saving.
                            xor0.DrawCircleFill(movingDts.GetItem(mds.Index), 5, false);
                            for (int i = 0; i < iMaxIndex - 1; i++)
                            {
                                xor0.DrawCircleFill(movingDts.GetItem(i), 5, false);

                            }
                            xor0.EndNoBlt();
                            OperTransformation.ResumeSourceSRef(transtemp);

                            mds.DotChangedEvent -= new MoveDots.DotChangedHandle(mds_DotChangedEvent);
                            mds.Dispose();
                            bAccurateInputing = false;
                            SaveData(newArcDts);
                        }
                    }
                }
                else if (hkh.IsHotKey(hkh.UniversalEditGroup.Cancel, e))
                {
                    // Cancel hotkey: bChanged is cleared so SaveData discards the edit and clears
                    // the selection.
                    bChanged = false;
                    SaveData(newArcDts);
                }
            }
            
            snapTool.OnKeyDown(sender, e); 
            return rs;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {

            if (operType == LinkEditOperType.NoOper)
            {
                return 0; 
            }
            snapTool.OnKeyUp(sender, e); 

            return 0;
        }

        /// <summary>
        /// A double click discards the current selection and edits without saving.
        /// </summary>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            CloseAll();
            return 0;
        }

        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// The current operation type as an int.
        /// </summary>
        public override int SubType
        {
            get { return (int)this.operType; }
        }

        /// <summary>
        /// Sets the operation from outside the menu; only MoveSmooth also opens its parameter
        /// dialog and sets the cursor.
        /// </summary>
        public void ChangOpType( LinkEditOperType operType )
        {
            this.operType = operType;

            if( operType == LinkEditOperType.MoveSmooth )
            {
                this.OnRegMovePnt2( null, null );
            }
        }
        #endregion

        /// <summary>
        /// Order matters: the map control must exist before the snap tool, menu and transformation
        /// are taken from it.
        /// </summary>
        public SectionLinkEdit(IApplication app)
            : base(app)
        {
            this.App = app;

            twoAndThreeSectionObj = null;
            // The 3D section link is created for link editing and is used by save, undo, redo,
            // jump and end.
            twoAndThreeSectionObj = new Pick3DSection(App, PickOper.LinkEdit);
            mapCtrl = (MapControl)GMRunTime.GetMapControl(App, CtrlType.GMW_BASECTRL);
            this.snapTool = new SnapTool(this.mapCtrl, null);
            this.CreateMenu();
            SetMenuStrip(this.menuStripCustom);

            trans = mapCtrl.Transformation;


            // The active map's handle joins the edit history so edits to region data can be
            // recorded.
            if (mapCtrl != null && mapCtrl.ActiveMap != null)
                mapCtrl.EditHistory.AppendDevEnv(mapCtrl.ActiveMap.Handle);
           
            // Activation re-reads the region layer; deactivation and cancel discard pending edits;
            // both refresh events redraw the overlay.
            this.Active += new RalteTec.GeoMap.ToolEventHandler(this.RegEdgeMoveDots_Active);
            this.Unactive += new RalteTec.GeoMap.ToolEventHandler(this.RegEdgeMoveDots_Unactive);
            this.Cancel += new RalteTec.GeoMap.ToolEventHandler(this.RegEdgeSparse_Cancel);
            this.PreRefresh += new RalteTec.GeoMap.ToolEventHandler(this.RegEdgeOperation_PreRefresh);
            this.PostRefresh += new RalteTec.GeoMap.ToolEventHandler(this.RegEdgeMoveDots_PostRefresh);
            // The tool starts idle; a menu item or ChangOpType must choose an operation before
            // input does anything.
            operType = LinkEditOperType.NoOper;

            // Both range bounds start at -1 until range-restricted smooth move picks them.
            this.moveSmoothDotBE = new int[2];
            this.moveSmoothDotBE[0] = -1;
            this.moveSmoothDotBE[1] = -1;
        }
    }
}
