using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 线删除节点
    /// </summary>
    public class LineDeletePoint : GISBasTool
    {
        /// <summary>
        /// The map control supplies the display, the transformation, the edit history, the hot keys
        /// and the cursor for every handler below.
        /// </summary>
        private MapControl m_control;
        /// <summary>
        /// Picks the line to edit. Mouse events reach it only while no line is loaded, that is,
        /// while m_SketchNodeIndex is empty.
        /// </summary>
        private SelectTool m_SelectTool;
        /// <summary>
        /// Flat vertex index from the last left click. It is -1 when the click hit no deletable
        /// vertex, and it is reset to -1 after every save or exit.
        /// </summary>
        private int m_GetPntSucFlg = -1;
        /// <summary>
        /// Layer and object id of the line being edited. SelectTool_Selected sets them, and resets
        /// them to null and -1 when the loaded geometry is not a line.
        /// </summary>
        private MapLayer m_MapLayer = null;
        /// <summary>
        /// Receives the matched vertex from ConfirmPntOnLine. It can be set even when that method
        /// returns -1.
        /// </summary>
        private Dot m_InDot = new Dot();
        private Int64 m_Oid = -1;
        private RalteTec.MapEditor.Plugin.LineOperTipMessage operLineTipMessage = null;

        /// <summary>
        /// Created on first use by GetGisSketchList. Use that method instead of this field, so the
        /// edit history is attached.
        /// </summary>
        private GisSketchList m_GisSketchList = null;
        /// <summary>
        /// Sketch-list indices of the nodes loaded for the selected line. A non-empty list means a
        /// line is being edited, and most handlers test this before doing anything.
        /// </summary>
        private List<int> m_SketchNodeIndex = new List<int>();

        public LineDeletePoint(RalteTec.GISControl.MapControl control, Transformation trans)
        {
            m_control = control;

            // The selection takes a single object, from displayed layers only, and it replaces the
            // current selection.
            SelectOption pSelectOption = new SelectOption();
            pSelectOption.DataType = SelectDataType.ObjSelect;
            pSelectOption.LayerCtrl = SelectLayerControl.DspLayerOnly;
            pSelectOption.SelMode = SelectMode.CurOnly;
            pSelectOption.UnMode = UnionMode.SingleSelect;
            m_SelectTool = new SelectTool(control, SelectType.IASelect, pSelectOption, RalteTec.GeoDataBase.SpaQueryMode.SpaQuery_Normal, null);
            m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);

            Active += new ToolEventHandler(tool_Active);
            Unactive += new ToolEventHandler(tool_Unactive);
            Cancel += new ToolEventHandler(tool_Cancel);
            PreRefresh += new ToolEventHandler(tool_PreRefresh);
            PostRefresh += new ToolEventHandler(tool_PostRefresh);
            operLineTipMessage = new RalteTec.MapEditor.Plugin.LineOperTipMessage(11, control);
            operLineTipMessage.Process();
        }
        //菜单保存
        private void ToolStripMenuItem_Save(object sender, EventArgs e)
        {
            // Runs only when a line is loaded. Otherwise it just resets the click state, redraws
            // and restores the cursor.
            if (m_SketchNodeIndex.Count > 0)
            {
                TransParam pTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

                // The sketch was XOR-drawn, so drawing the same dots again removes it from the
                // screen before the sketch is written back.
                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin();
                DrawLineAndDot(exord, GetDots());
                exord.EndNoBlt();

                // Start and End bracket the write-back and the node removal as one history entry
                // named after this tool.
                m_control.EditHistory.Start(this.ToString());
                m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);

                // Writes the edited sketch back to the layer. It must run before the loop below
                // removes the nodes from the sketch list.
                GetGisSketchList().UpdateTo();

                foreach (int nodeIndex in m_SketchNodeIndex)
                {
                    GetGisSketchList().DeleteNode(nodeIndex);                    
                }

                m_control.EditHistory.End();

				// DataChanged fires only after a real save, never when nothing was loaded.
				if (dataChangedHandler != null)
				{
					dataChangedHandler(this, EventArgs.Empty);
				}

                m_SketchNodeIndex.Clear();

                OperTransformation.ResumeSourceSRef(pTransParam);
            }

            m_GetPntSucFlg = -1;

            // When TryRefresh reports no refresh, the element is redrawn in normal mode directly,
            // so the highlight is replaced by the plain line.
            if (m_control.TryRefresh() <= 0)
            {
                TransParam pTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.Normal, true);
                OperTransformation.ResumeSourceSRef(pTransParam);
            }
            m_SelectTool.PostRefresh();

            if (operLineTipMessage != null)
            {
                operLineTipMessage.Process(MouseButtons.Right);
            }

            m_control.Cursor = MyCursors.TopoEdit;
        }

        //菜单退出
        private void ToolStripMenuItem_Exit(object sender, EventArgs e)
        {
            // Same teardown as the save, but with no UpdateTo and no history entry, so vertex
            // deletions made on the sketch are thrown away.
            if (m_SketchNodeIndex.Count > 0)
            {
                TransParam pTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin();
                DrawLineAndDot(exord, GetDots());
                exord.EndNoBlt();

                foreach (int nodeIndex in m_SketchNodeIndex)
                {
                    GetGisSketchList().DeleteNode(nodeIndex);                   
                }                

                m_SketchNodeIndex.Clear();
                OperTransformation.ResumeSourceSRef(pTransParam);
            }
            m_GetPntSucFlg = -1;

            if (m_control.TryRefresh() <= 0)
            {
                TransParam pTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.Normal, true);
                OperTransformation.ResumeSourceSRef(pTransParam);
                // Unlike the save, PostRefresh is called on the select tool here only when
                // TryRefresh did not refresh.
                m_SelectTool.PostRefresh();
            }

            if (operLineTipMessage != null)
            {
                operLineTipMessage.Process(MouseButtons.Right);
            }

            m_control.Cursor = MyCursors.TopoEdit;
        }

        #region 工具条操作
        //激活线编辑工具
        private void tool_Active(object sender, GISEventArgs e)
        {
            // Stops any running flash before the select tool starts, then flashes the current
            // selection set again.
            m_control.EndFlash();
            m_control.Cursor = MyCursors.TopoEdit;

            m_SelectTool.Start();
            m_control.FlashSelectSet();
        }

        //关闭线编辑工具
        private void tool_Unactive(object sender, GISEventArgs e)
        {
            // Deactivating the tool commits pending deletions instead of discarding them. Only the
            // cancel hot key in OnKeyDown discards.
            ToolStripMenuItem_Save(null, EventArgs.Empty);
            m_SelectTool.Pause();
        }

        //取消线编辑工具
        private void tool_Cancel(object sender, GISEventArgs e)
        {
            // Cancelling also commits first, then stops the select tool and restores the default
            // cursor.
            ToolStripMenuItem_Save(null, EventArgs.Empty);
            m_SelectTool.Cancel();
            m_control.Cursor = Cursors.Default;
        }        

        /// <summary>
        /// Runs before a refresh while a line is loaded. The XOR overlay is drawn once here and
        /// once in tool_PostRefresh, so it is taken off the old image and put back on the new one.
        /// </summary>
        void tool_PreRefresh(object sender, GISEventArgs e)
        {
            if (m_SketchNodeIndex.Count != 0)
            {
                TransParam pTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.ExFlag, true);

                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin();
                DrawLineAndDot(exord, GetDots());
                exord.EndNoBlt();
                OperTransformation.ResumeSourceSRef(pTransParam);
            }
        }

        void tool_PostRefresh(object sender, GISEventArgs e)
        {
            if (m_SketchNodeIndex.Count != 0)
            {
                TransParam pTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
                EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.ExFlag, true);

                EditXORDraw exord = new EditXORDraw(m_control.Display);
                exord.Begin();
                DrawLineAndDot(exord, GetDots());
                exord.EndNoBlt();
                OperTransformation.ResumeSourceSRef(pTransParam);
            }

            m_SelectTool.PostRefresh();
        }
		#endregion

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            m_control.Cursor = MyCursors.TopoEdit;

            // Only the left button edits. Other buttons fall through and return 0.
            if (e.Button == MouseButtons.Left)
            {
                // Sets the layer's source spatial reference for the conversions below. Every path
                // in this branch reaches ResumeSourceSRef.
                TransParam pTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

                double inX = 0.0;
                double inY = 0.0;

                // Window pixels go to logical coordinates and then to display coordinates, the
                // same space in which ConfirmPntOnLine projects the vertices. A failed conversion
                // falls back to (0, 0).
                Dot tempDot = CoordinateTran.Wp2Lp(m_control.Transformation, null, (double)e.Location.X, (double)e.Location.Y);
                if (tempDot == null)
                {
                    tempDot = new Dot(0.0, 0.0);
                }
                Dot pDot = CoordinateTran.Lp2Dp(m_control.Transformation, (MapLayer)null, tempDot);
                if (pDot == null)
                {
                    pDot = new Dot(0.0, 0.0);
                }

                inX = pDot.X;
                inY = pDot.Y;

                // With no line loaded, the click goes to the select tool. A successful selection
                // then loads the line through SelectTool_Selected.
                if (m_SketchNodeIndex.Count == 0)//还没选择线。
                {
                    m_SelectTool.OnMouseDown(sender, e);                    
                }
                else
                {
                    //确定鼠标点击处的节点是否在编辑草图上(在此只检查编辑草图上的所有点)
                    m_GetPntSucFlg = ConfirmPntOnLine(GetDots(), inX, inY, CommMethods.GetSnapRadius(m_control), m_control.Transformation, out m_InDot);

                    // The sketch is erased with XOR, the vertex is removed, and the shorter sketch
                    // is drawn, all inside one Begin/EndNoBlt pair.
                    if (m_GetPntSucFlg != -1)
                    {
                        EditXORDraw exord = new EditXORDraw(m_control.Display);
                        exord.Begin();
                        DrawLineAndDot(exord, GetDots());

                        GisSketchList skList = GetGisSketchList();

                        // 这里假定只选择了一条线
                        skList[0].DeleteDot(m_GetPntSucFlg, m_GetPntSucFlg);

                        DrawLineAndDot(exord, GetDots());
                        exord.EndNoBlt();

                        if (operLineTipMessage != null)
                        {
                            operLineTipMessage.Process();
                        }
                    }
                }

                OperTransformation.ResumeSourceSRef(pTransParam);
            }

            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Mouse-up and mouse-move are forwarded only while choosing a line, so the select tool
            // can finish its rubber-band or click.
            if (m_SketchNodeIndex.Count == 0)
            {
                m_SelectTool.OnMouseUp(sender, e);
            }
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (m_SketchNodeIndex.Count == 0)
            {
                m_SelectTool.OnMouseMove(sender, e);
            }
            else
            {
                TransParam pTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

                Dot tempDot = CoordinateTran.Wp2Lp(m_control.Transformation, null, (double)e.Location.X, (double)e.Location.Y);
                if (tempDot == null)
                {
                    tempDot = new Dot(0.0, 0.0);
                }
                Dot pDot = CoordinateTran.Lp2Dp(m_control.Transformation, (MapLayer)null, tempDot);
                if (pDot == null)
                {
                    pDot = new Dot(0.0, 0.0);
                }

                // A local result is used, so hovering never changes the vertex index stored by the
                // last click. m_InDot is still overwritten.
                int getPntSucFlg = ConfirmPntOnLine(GetDots(), pDot.X, pDot.Y, CommMethods.GetSnapRadius(m_control), m_control.Transformation, out m_InDot);

                if (getPntSucFlg != -1)
                {
                    // The MoveDot cursor marks a vertex the next left click would delete. Vertices
                    // of two-point parts never get it.
                    m_control.Cursor = MyCursors.MoveDot;
                }
                else
                {
                    m_control.Cursor = MyCursors.TopoEdit;
                }

                OperTransformation.ResumeSourceSRef(pTransParam);
            }
            return 0;
        }

        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            // The cancel key of the input-edit hot-key group discards the pending deletions, but
            // only while a line is loaded.
            if (m_SketchNodeIndex.Count > 0)
            {
                HotKeyHelp helpkey = new HotKeyHelp(m_control.HotKeyManage);
                if (helpkey.IsHotKey(helpkey.InputEditGroup.Cancel, e))
                {
                    ToolStripMenuItem_Exit(null, EventArgs.Empty);
                }
            }
            return 0;
        }
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int OnContextMenu(int X, int Y)
        {
            // Right-click commits the edit and returns 1. With nothing loaded it returns 0 and
            // does nothing.
            if (m_SketchNodeIndex.Count > 0)
            {
                ToolStripMenuItem_Save(null, EventArgs.Empty);
                return 1;
            }
            return 0;
        }

        public override int SubType
        {
            get
            {
                return 0;
            }
        }

        #region 事件处理
        private void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            // Only a successful selection with nothing already loaded is accepted. A second
            // selection during an edit is ignored.
            if (e.IsSuccess && m_SketchNodeIndex.Count == 0 && e.SelSet != null)
            {
                List<SelectSetItem> pSelSetItems = e.SelSet.Get();
                if (pSelSetItems.Count > 0)
                {
                    // Only the first set item and its first object id are used. Other selected
                    // objects are ignored.
                    SelectSetItem pSetItem = pSelSetItems[0];

                    if (pSetItem.IDList.Count > 0)
                    {
                        // Analysis geometry is rejected before any state changes, so the tool
                        // stays in selection mode.
                        if (CommMethods.IsAnalysisGeom(pSetItem.Layer, pSetItem.IDList[0]))
                        {
                            XMessageBox.Information(Resources.String_NonsupportAnalysisSymbolItem);
                            return;
                        }

                        m_MapLayer = pSetItem.Layer;
                        m_Oid = pSetItem.IDList[0];

                        GisSketchList pGisSketchList = GetGisSketchList();

                        List<SketchNode> pSketchNodes = new List<SketchNode>();
                        if (m_SketchNodeIndex.Count > 0)
                        {
                            foreach (int index in m_SketchNodeIndex)
                            {
                                pGisSketchList.DeleteNode(index);
                            }
                        }

                        // LoadFrom fills pSketchNodes with the nodes it adds. Their positions in
                        // the sketch list are recorded, and the other methods use the first of
                        // them.
                        pGisSketchList.LoadFrom(pSetItem.Layer, m_Oid, ref pSketchNodes);
                        foreach(SketchNode pSketchNode in pSketchNodes)
                        {
                            m_SketchNodeIndex.Add(pGisSketchList.GetNodeIndex(pSketchNode));
                        }

                        // If nothing loaded, the handler returns here with m_MapLayer and m_Oid
                        // already set but no sketch nodes, so the tool remains in selection mode.
                        if (m_SketchNodeIndex.Count == 0)
                        {
                            return;
                        }
                        // 判断是否是线状体，防止线和面共存的情况
                        List<Dots> pDotList = null;
                        NodeType type;
                        pSketchNodes[0].GetDots(out pDotList, out type);

                        // Only guide-type nodes, meaning lines, are edited. Any other type undoes
                        // the load, resets the layer and id, and shows the same message as for
                        // analysis geometry.
                        if (type != NodeType.NT_Guide)
                        {
                            pGisSketchList.Clear();
                            m_SketchNodeIndex.Clear();
                            m_MapLayer = null;
                            m_Oid = -1;
                            XMessageBox.Information(Resources.String_NonsupportAnalysisSymbolItem);
                            return;
                        }

                        // 显示用到的坐标转换
                        TransParam pTransParam = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);

                        // 先对选中的闪烁
                        EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.ExFlag, true);

                        // 画该线段
                        EditXORDraw exord = new EditXORDraw(m_control.Display);
                        exord.Begin();
                        DrawLineAndDot(exord, pDotList);
                        exord.EndNoBlt();

                        // 恢复显示坐标转换
                        OperTransformation.ResumeSourceSRef(pTransParam);

                        if (operLineTipMessage != null)
                        {
                            operLineTipMessage.Process();
                        }
                        // Clears the selection set once the line is loaded as a sketch.
                        e.SelSet.Clear();
                    }
                }
            }
        }

		private DataChangedHandler dataChangedHandler;
		public event DataChangedHandler DataChanged
		{
			add
			{
				DataChangedHandler dataChanged = dataChangedHandler;

				DataChangedHandler comparand;

				// Lock-free update: delegates are immutable, so a combined copy is swapped in only
				// if dataChangedHandler has not changed since it was read. Otherwise the loop retries with the
				// newer value.
				do
				{
					comparand = dataChanged;

					DataChangedHandler value2 = (DataChangedHandler)Delegate.Combine(comparand, value);

					dataChanged = System.Threading.Interlocked.CompareExchange(ref dataChangedHandler, value2, comparand);
				}
				while (dataChanged != comparand);
			}

			// Mirrors the add accessor, using Delegate.Remove in the same compare-and-swap retry
			// loop.
			remove
			{
				DataChangedHandler dataChanged = dataChangedHandler;

				DataChangedHandler comparand;

				do
				{
					comparand = dataChanged;

					DataChangedHandler value2 = (DataChangedHandler)Delegate.Remove(comparand, value);

					dataChanged = System.Threading.Interlocked.CompareExchange(ref dataChangedHandler, value2, comparand);
				}
				while (dataChanged != comparand);
			}
		}
		#endregion

		#region 共有方法
        /// <summary>
        /// Returns a flat index that counts the vertices of all parts in order. Example: parts of 3
        /// and 4 vertices, hit at j = 1 of part 1, gives 3 + 1 = 4.
        /// </summary>
        private int ConfirmPntOnLine(List<Dots> pDot3DBuffs, double InX, double InY, int Radius, Transformation pTrans, 
            out Dot dot)
        {
            //确定InX,InY附近是否有符合条件的点
            //如果有,节点与InX,InY的屏幕坐标距离小于Radius,则认为符合条件,
            //返回该节点在所有节点中的序号，
            //否则返回-1
            dot = null;
            for (int i = 0; i < pDot3DBuffs.Count; ++i)
            {
                Dots pDot3DBuff = pDot3DBuffs[i];
                for (int j = 0; j < pDot3DBuff.Count; ++j)
                {
                    double ny;
                    double nx;
                    
                    // Each vertex is projected from layer coordinates to display coordinates, so
                    // the distance is measured in the same units as the mouse point.
                    Dot tempDot = CoordinateTran.Lp2Dp(pTrans, (MapLayer)null, new Dot(pDot3DBuff.GetItem(j).X, pDot3DBuff.GetItem(j).Y));
                    if (tempDot == null)
                    {
                        tempDot = new Dot(0.0, 0.0);
                    }
                    nx = tempDot.X;
                    ny = tempDot.Y;
                    // The test is strictly less than Radius, and the first vertex within range, in
                    // part order, wins, even if a later one is closer.
                    if (GisMath.DistanceOf2Pnt(nx, ny, InX, InY) < Radius)
                    {
                        // dot is set before the two-point check, so the caller's m_InDot can hold
                        // a vertex even when -1 is returned.
                        dot = pDot3DBuff.GetItem(j);
                        int count = 0;

                        for (int count1 = 0; count1 < i; ++count1)
                        {
                            count += pDot3DBuffs[count1].Count;
                        }

                        // In a two-point part, j is always 0 or 1, so any hit there returns -1 at
                        // once. That keeps at least two vertices, and no later part is searched.
                        if (pDot3DBuff.Count == 2)
                        {
                            if (j == 0 || j == (pDot3DBuff.Count - 1))
                            {
                                return -1;    // 线至少要有两个节点。
                            }
                        }
                        return count + j;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 画线
        /// </summary>
        /// <param name="exord">画笔</param>
        /// <param name="pDotBuffers">3D</param>
        private void DrawLineAndDot(EditXORDraw exord, List<Dots> pDotBuffers)
        {
            // Each part is drawn as a polyline with a filled circle of size 5 at every vertex.
            // Because the drawing is XOR, the same call with the same dots erases it again.
            foreach (Dots pDot3DBuff in pDotBuffers)
            {
                exord.SetUnitMode(UnitMode.Dot);
                exord.SetPen(0, 3);

                exord.DrawPolyPolyLine(pDot3DBuff, false);

                exord.SetBrush(7, 0, 0, 0, 0);

                for (int i = 0; i < pDot3DBuff.Count; ++i)
                {
                    exord.DrawCircleFill(pDot3DBuff.GetItem(i), 5, false);
                }
            }
        }

        private GisSketchList GetGisSketchList()
        {
            // The history is attached only once, on creation, so sketch edits are recorded in the
            // control's edit history.
            if (m_GisSketchList == null)
            {
                m_GisSketchList = new GisSketchList();
                m_GisSketchList.AttachHistory(m_control.EditHistory);
            }

            return m_GisSketchList;
        }

        private List<Dots> GetDots()
        {
            GisSketchList gisSketchList = GetGisSketchList();

            List<Dots> dotsList = new List<Dots>();
            NodeType type = NodeType.NT_Gon;

            // Requires at least one loaded node. With m_SketchNodeIndex empty, the list indexer
            // throws ArgumentOutOfRangeException.
            SketchNode skNode = gisSketchList[m_SketchNodeIndex[0]];
            if (skNode != null)
            {
                // The node returned by the indexer is disposed after its dots are read, and a null
                // node yields an empty list. The initial NodeType only fills the out argument.
                skNode.GetDots(out dotsList, out type);
                skNode.Dispose();
            }

            return dotsList;

        }
        #endregion
    }
}
