/*
 * An interactive map tool that splits a chosen line feature at points the user clicks. While no
 * line is loaded, mouse input goes to a point SelectTool. Its Selected handler loads the first hit
 * feature into a GisSketchList, records the node positions in m_CurSketchNodeIndex, draws the line
 * as an overlay and replays the click as the first cut point. Later left clicks snap, then either
 * reuse an interior vertex or project onto the nearest segment and insert a new vertex there;
 * every cut point is collected in m_Dots. Saving, which happens on right-click, deactivation or
 * cancel, cuts the vertex sequence at those points inside one edit-history entry and writes the
 * extra pieces as new features with the original's info and attributes; the cancel hotkey discards
 * the cuts instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoObjects;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoDataBase;
using RalteTec.GISControl;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl.IATool;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
	/// <summary>
	///用点截断线
	/// </summary>
	public class CutLineUseDot:GISBasTool
	{
		private MapControl m_control = null;
		/// <summary>
		/// Handles picking while m_CurSketchNodeIndex is empty; its Selected event is what loads a
		/// line into the tool.
		/// </summary>
		private SelectTool m_SelectTool = null;
        /// <summary>
        /// Snaps the pointer on move and click; the snapped point decides where a cut point lands.
        /// </summary>
        private SnapTool m_SnapTool = null;
  
		/// <summary>
		/// Flattened vertex position, counted across all parts of the loaded line, that
		/// ConfirmPntOnLine reports for the nearest segment; OnMouseDown inserts the new vertex
		/// there.
		/// </summary>
		private int m_AddDotIndex = 0;
		/// <summary>
		/// Layer and feature id (m_Oid) of the line being cut; both are set on selection and reset
		/// to null and -1 when the pick is rejected.
		/// </summary>
		private MapLayer m_MapLayer = null;
        private GisSketchList m_GisSketchList = null;
		/// <summary>
		/// Last mouse-up location, replayed as a left click right after a line is selected.
		/// </summary>
		private Point m_LastPoint;
		private RalteTec.MapEditor.Plugin.LineOperTipMessage operLineTipMessage = null;

        /// <summary>
        /// 数据被修改的时候发生
        /// </summary>
        public event DataChangedHandler DataChanged;
        /// <summary>
        /// 当前选择结果集在GISSketchList中的索引
        /// </summary>
        private List<int> m_CurSketchNodeIndex = new List<int>();
        /// <summary>
        /// 当前选择对象的oid
        /// </summary>
        private long m_Oid = -1;
        /// <summary>
        /// 用于缓存临时添加的点
        /// </summary>
        private Dots m_Dots = new Dots();

		/// <summary>
		/// Sets up a point-pick select tool (graphic data, intersect mode, results added to the
		/// selection) and a snap tool on the control, wires the tool lifecycle events and shows the
		/// cut-line tip.
		/// </summary>
		public CutLineUseDot(MapControl control, Transformation trans)
		{
			this.m_control = control;
            m_SnapTool = new SnapTool(m_control,null);
            SelectOption selOption = new SelectOption();
            selOption.DataType = SelectDataType.eSelDataGraphic;
            selOption.LayerCtrl = SelectLayerControl.eSelStructure;
            selOption.SelMode = SelectMode.eSelIntersect;
            selOption.UnMode = UnionMode.munSelAdd;
            m_SelectTool = new SelectTool(control, SelectType.ePoint, selOption, SpaQueryMode.eAnyInteract, null);
            m_SelectTool.Selected += SelectTool_Selected;
			this.Active += new RalteTec.GeoMap.ToolEventHandler(tool_Active);
			this.Unactive += new RalteTec.GeoMap.ToolEventHandler(tool_Unactive);
			this.Cancel += new RalteTec.GeoMap.ToolEventHandler(tool_Cancel);
			this.PreRefresh += new RalteTec.GeoMap.ToolEventHandler(tool_PreRefresh);
			this.PostRefresh += new RalteTec.GeoMap.ToolEventHandler(tool_PostRefresh);
			operLineTipMessage = new RalteTec.MapEditor.Plugin.LineOperTipMessage((int)RalteTec.MapEditor.Plugin.LineOperTipMessage.LineOperType.CutLineAdv, control);
			operLineTipMessage.Process();
		}

		/// <summary>
		/// Commits the pending cuts. Because it also runs on right-click, deactivation and cancel,
		/// it must cope with nothing loaded; with no valid layer it falls back to
		/// ToolStripMenuItem_Exit.
		/// </summary>
		private void ToolStripMenuItem_Save(Object sender, EventArgs e)
		{
			if ( m_MapLayer == null || !m_MapLayer.IsValid )
			{
				this.ToolStripMenuItem_Exit(null, EventArgs.Empty);
				return;
			}
			TransParam trans = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
			List<Dots> dotBuffer;
			// The sketch and cut points are drawn once more through EditXORDraw before the nodes
			// change, so this XOR pass takes the earlier overlay off the screen.
			if ( m_CurSketchNodeIndex.Count > 0)
			{
				dotBuffer = this.GetDots();
				EditXORDraw exord = new EditXORDraw(this.m_control.Display);
				exord.Begin(System.IntPtr.Zero);
				DrawLineAndDot(exord, dotBuffer);
				exord.EndNoBlt();
			}
			long[] newOids = null;
            if (m_Dots.Count > 0)
            {
                List<Dots> dotBuff = GetDots();
                m_control.EditHistory.Start(this.ToString());
                m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);
                // splitIndex collects, in ascending order, the flattened index of every vertex
                // that equals a cut point. indexPlus is the number of vertices in all earlier
                // parts. Example: with parts of 4 and 3 vertices, a cut on vertex 1 of the second
                // part gives 4 + 1 = 5.
                List<int> splitIndex = new List<int>();
                int indexPlus = 0;
                for (int i = 0; i < dotBuff.Count; i++)
                {
                    Dots dots = dotBuff[i];
                    if (i > 0)
                        indexPlus += dotBuff[i - 1].Count;
                    for (int j = 0; j < dots.Count; j++)
                    {
                        Dot dot = dots.GetItem(j);
                        if (IsStartDot(dot))
                        {//是否是起始点
                            splitIndex.Add(j + indexPlus);
                        }
                    }
                }



                // After this line indexPlus is the total vertex count, for example 4 + 3 = 7, so
                // indexPlus - 1 is the last flattened index.
                indexPlus += dotBuff[dotBuff.Count - 1].Count;
                // There is one more piece than there are cuts, and adjacent pieces share the cut
                // vertex. Six vertices 0..5 cut at 2 and 4 give the ranges 0..2, 2..4 and 4..5.
                List<Dots3D>[] dotsArray = new List<Dots3D>[splitIndex.Count + 1];
                for (int i = 0; i < dotsArray.Length; i++)
                {
                    if (i == 0)
                    {
                        dotsArray[i] = GetListDots(dotBuff, 0, splitIndex[0] );
                    }
                    else if (i == dotsArray.Length - 1)
                    {
                        dotsArray[i] = GetListDots(dotBuff, splitIndex[splitIndex.Count - 1], indexPlus - 1);
                    }
                    else
                    {
                        dotsArray[i] = GetListDots(dotBuff, splitIndex[i - 1], splitIndex[i]);
                    }
                }

                // The node at position 0 keeps the first piece: DeleteDot drops its vertices after
                // splitIndex[0], and UpdateTo runs on the list before the list is cleared for the
                // new pieces.
                SketchNode oNode = GetGisSketchList()[0];//共享结点
                oNode.DeleteDot(splitIndex[0] + 1, indexPlus - 1);
                oNode.Dispose();

                GetGisSketchList().UpdateTo();
                GetGisSketchList().Clear();
                // Pieces from index 1 on become new line nodes; piece 0 is skipped because it
                // stays in the original node.
                int n = 0;
                foreach (List<Dots3D> line in dotsArray)
                {
                    if (n > 0)
                    {
                        if (line != null)
                        {
                            SketchNode nd = GetGisSketchList().CreateNode(NodeType.eLine);
                            nd.SetNodeInfo(line);
                        }
                    }
                    n++;
                }

                // The new pieces are saved with the original feature's LinInfo and attribute
                // record, both null if the layer data is not an SFeatureCls. SaveTo returns the
                // new ids, which are erased below if the refresh fails.
                SFeatureCls fc = m_MapLayer.GetData() as SFeatureCls;
                LinInfo info = fc != null ? fc.GetInfo(m_Oid) as LinInfo : null;
                Record rcd = fc != null ? fc.GetAtt(m_Oid) : null;
                GetGisSketchList().SaveTo(m_MapLayer, info, rcd, out newOids);

                GetGisSketchList().Clear();
                // Closes the history entry opened with Start above, after all node changes of this
                // cut.
                m_control.EditHistory.End();
                m_CurSketchNodeIndex.Clear();
                if (DataChanged != null)
                {
                    this.DataChanged(this, EventArgs.Empty);
                }
            }
            else
            {
                // With no cut points, the loaded nodes are only removed from the sketch list and
                // nothing is written to the layer.
                foreach (int index in m_CurSketchNodeIndex)
                {
                    GetGisSketchList().DeleteNode(index);
                }
                m_CurSketchNodeIndex.Clear();
            }
            m_Dots.Clear();
			if ( m_control.TryRefresh() <= 0)
			{
				//刷新未成功
				EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.eErase, true);
				if ( newOids != null)
				{
					foreach ( long oid in newOids)
					{
						EditXORDraw.DrawElem(m_control.Display, m_MapLayer, oid, EditDrawMode.eErase, true);
					}
				}
			}
			// The snap and select overlays are redrawn, the source spatial reference set at the
			// start is restored, and the tip is advanced as it is for a right click.
			this.m_SnapTool.PostRefresh();
			this.m_SelectTool.PostRefresh();
			OperTransformation.ResumeSourceSRef(trans);
			operLineTipMessage.Process(System.Windows.Forms.MouseButtons.Right);
		}

        /// <summary>
        /// Copies the vertices whose flattened index lies in startIndex..endIndex, both bounds
        /// inclusive, into 3D dots with Z set to 0. Each source part with at least one vertex in
        /// range gets one Dots3D; parts with none are left out, so a range that crosses a part
        /// boundary yields two parts.
        /// </summary>
        List<Dots3D> GetListDots(List<Dots> listDots, int startIndex, int endIndex)
        {
            List<Dots3D> studyDots = new List<Dots3D>();
            int indexPlus = 0;
            for (int i = 0; i < listDots.Count; i++)
            {
                if (i > 0)
                    indexPlus += listDots[i - 1].Count;
                Dots dots = listDots[i];
                Dots3D studyDot = new Dots3D();
                for (int j = 0; j < dots.Count; j++)
                {
                    int realIndex = indexPlus + j;
                    if (realIndex >= startIndex && realIndex <= endIndex)
                    {
                        studyDot.Append(new Dot3D(dots.GetItem(j).X, dots.GetItem(j).Y, 0));
                        // A part's Dots3D is appended to as vertices match, so this check keeps it
                        // from being added once per matching vertex.
                        if (!studyDots.Contains(studyDot))
                        {
                            studyDots.Add(studyDot);
                        }
                    }
                }
            }
            return studyDots;
        }

		/// <summary>
		/// Discards the cut. It takes the overlay off with a repeated XOR drawing, removes the
		/// loaded nodes and cut points without touching the layer, and asks for a refresh; only
		/// when that refresh fails are the feature erased and the snap and select overlays redrawn
		/// directly.
		/// </summary>
		private void ToolStripMenuItem_Exit(Object sender, EventArgs e)
		{
			TransParam trans = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
			if ( m_CurSketchNodeIndex.Count > 0)
			{
				EditXORDraw exord = new EditXORDraw(m_control.Display);
				exord.Begin(System.IntPtr.Zero);
				DrawLineAndDot(exord, this.GetDots());
				exord.EndNoBlt();
				foreach ( int index in m_CurSketchNodeIndex)
				{
					GetGisSketchList().DeleteNode(index);
				}
				m_CurSketchNodeIndex.Clear();
			}

            m_Dots.Clear();
			if ( m_control.TryRefresh() <= 0)
			{
				EditXORDraw.DrawElem(m_control.Display, m_MapLayer, this.m_Oid, EditDrawMode.eErase, true);
				m_SnapTool.PostRefresh();
				m_SelectTool.PostRefresh();
			}

			OperTransformation.ResumeSourceSRef(trans);
			operLineTipMessage.Process(System.Windows.Forms.MouseButtons.Right);
		}

		/// <summary>
		/// On activation the control's flashing stops, the cross cursor is set, and picking starts
		/// before the selection set flashes again.
		/// </summary>
		private void  tool_Active(System.Object sender, RalteTec.GeoMap.GISEventArgs e)
		{
			m_control.EndFlash();
			m_control.Cursor = System.Windows.Forms.Cursors.Cross;
            this.m_SelectTool.Start();
            m_control.FlashSelectSet();
		}

		/// <summary>
		/// Deactivating commits any pending cuts before picking is paused.
		/// </summary>
		private void tool_Unactive(System.Object sender, RalteTec.GeoMap.GISEventArgs e)
		{
			ToolStripMenuItem_Save(null, EventArgs.Empty);
            m_SelectTool.Pause();
		}

		/// <summary>
		/// Cancel also commits pending cuts rather than discarding them, then cancels picking and
		/// restores the default cursor.
		/// </summary>
		private void tool_Cancel(System.Object sender, RalteTec.GeoMap.GISEventArgs e)
		{
			ToolStripMenuItem_Save(null, EventArgs.Empty);
			m_SelectTool.Cancel();
			m_control.Cursor = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// While a line is loaded, the feature is drawn in range-unselect mode and the sketch with
		/// its cut points is overlaid, so the editing state shows on the redrawn map.
		/// </summary>
		private void tool_PreRefresh(System.Object sender, RalteTec.GeoMap.GISEventArgs e)
		{
			if ( m_CurSketchNodeIndex.Count == 0)
			{
				return;
			}
			TransParam trans = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
			//先删除未修改之前的元素
			EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.eRangeUnSelect, true);
			EditXORDraw exord = new EditXORDraw(m_control.Display);
			exord.Begin(System.IntPtr.Zero);
			//绘制结点的点串图元
			DrawLineAndDot(exord, this.GetDots());
			//结束绘制
			exord.EndNoBlt();
			OperTransformation.ResumeSourceSRef(trans);
		}

		/// <summary>
		/// Repeats the overlay drawing of tool_PreRefresh when a line is loaded, then lets the snap
		/// and select tools redraw theirs in every case.
		/// </summary>
		private void tool_PostRefresh(System.Object sender, RalteTec.GeoMap.GISEventArgs e)
		{
			if ( m_CurSketchNodeIndex.Count > 0)
			{
				TransParam trans = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
				//先删除未修改之前的元素
				EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.eRangeUnSelect, true);
				EditXORDraw exord = new EditXORDraw(m_control.Display);
				exord.Begin(System.IntPtr.Zero);
				//绘制结点的点串图元
				DrawLineAndDot(exord, this.GetDots());
				//结束绘制
				exord.EndNoBlt();
				OperTransformation.ResumeSourceSRef(trans);
			}
			m_SnapTool.PostRefresh();
			m_SelectTool.PostRefresh();
		}

		/// <summary>
		/// Acts on the left button only. With no line loaded the click goes to the select tool;
		/// otherwise the click places at most one cut point, in logical coordinates.
		/// </summary>
		public override int OnMouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_control.Cursor = System.Windows.Forms.Cursors.Cross;
			if (e.Button == MouseButtons.Left)
			{
				if ( m_CurSketchNodeIndex.Count == 0)
				{
					this.m_SelectTool.PostRefresh();
					m_SelectTool.OnMouseDown(sender, e);
				}
				else
				{
					Dot outPnt = new Dot();
					//设置坐标投影转换参数
					TransParam trans = OperTransformation.SetSourceSRef(this.m_control.Transformation, this.m_MapLayer);
					double outLX = 0.0, outLY = 0.0, outSX = 0.0, outSY = 0.0;
					// These window-to-logical-to-device conversions only give starting values; the
					// device coordinates used for hit testing are overwritten below from the
					// snapped point.
					Dot tmpoutLPnt = CoordinateTran.Wp2Lp(m_control.Transformation, (MapLayer)null,e.Location.X, e.Location.Y);
                    if (tmpoutLPnt == null)
                        tmpoutLPnt = new Dot(0, 0);
					outLX = tmpoutLPnt.X;
					outLY = tmpoutLPnt.Y;
                    Dot tmpoutSPnt = CoordinateTran.Lp2Dp(m_control.Transformation, (MapLayer)null, tmpoutLPnt);
                    if (tmpoutSPnt == null)
                        tmpoutSPnt = new Dot(0, 0);
					outSX = tmpoutSPnt.X;
					outSY = tmpoutSPnt.Y;
					//捕捉
                    List<SelectSetItem> ses = null;
					// Out is the snapped point, which MpToDp treats as map coordinates; ses lists
					// what the snap hit and is passed to SnapMe.
					Dot Out = m_SnapTool.OnMouseDown(sender, e,out ses);
					bool isonline = false;
					m_control.Transformation.MpToDp(Out.X, Out.Y, ref outSX, ref outSY);
					//根据坐标判断属于点击直接生成还是拾取线上交点
					List<Dots> dotBuff = this.GetDots();
					int j = -1;
					// The snapped point is matched exactly against the vertices. A result of -2 is
					// the first or last vertex of a part and is rejected; -1 means no vertex
					// matched, so the nearest segment is searched; any other value is the vertex
					// index, with j as its part.
					int index = this.PntIsLinePnt(dotBuff, Out.X, Out.Y, this.m_control.Transformation,out j);
					if (index == -2)
					{
                        OperTransformation.ResumeSourceSRef(trans);
						XMessageBox.Information(Resources.String_CutPntNotEndPnt);
						return 0;
					}
					if (index == -1)
					{
						//拾取线上交点
                        Dot preDot = new Dot(0, 0), nextDot = new Dot(0, 0);
                        // Searches segments in device coordinates within the snap radius; tag 0
                        // means the click was not near the line and is ignored. outPnt receives
                        // the perpendicular foot in device coordinates and m_AddDotIndex the
                        // insert position.
                        int tag = ConfirmPntOnLine(dotBuff, outSX, outSY, CommMethods.GetSnapRadius(m_control), m_control.Transformation, ref outPnt, ref preDot, ref nextDot, ref m_AddDotIndex);
						if (tag == 0)
						{
							OperTransformation.ResumeSourceSRef(trans);
							return 0;
						}
						//判定是否捕捉
                        if (SnapMe(ses))
						{
                          //是捕捉，屏幕坐标转换地理坐标
                            Dot mpPnt = CoordinateTran.Mp2Lp(this.m_control.Transformation, (MapLayer)null,Out);
                            if (mpPnt == null)
                                mpPnt = new Dot(0, 0);
                            outLX = mpPnt.X;
							outLY = mpPnt.Y;
							outPnt.X = outLX;
							outPnt.Y = outLY;
						}
						else
						{
							//非捕捉
                            Dot pLPot = CoordinateTran.Dp2Lp(m_control.Transformation, (MapLayer)null,outPnt.Clone());
                            if (pLPot == null)
                                pLPot = new Dot(0, 0);
							outPnt.X = pLPot.X;
							outPnt.Y = pLPot.Y;
						}
                        isonline = true;
					}
					else
					{
						//获取线上交点
						Dot pdot = dotBuff[j].GetItem(index);
						outPnt.X = pdot.X;
						outPnt.Y = pdot.Y;
					}
					//判断是否为起始
					if (IsStartDot(outPnt))
					{
						// A point equal to a stored cut point is ignored, so the same cut is never
						// recorded twice.
						OperTransformation.ResumeSourceSRef(trans);
						return 0;
					}
					//绘制打断点
					EditXORDraw exord = new EditXORDraw(m_control.Display);
					// Marks the cut point with a filled circle of radius 5 in geographic units,
					// using the same brush and radius that DrawLineAndDot uses for cut points.
					exord.Begin(System.IntPtr.Zero);
					exord.SetUnitMode(UnitMode.eGeo);
					exord.SetPen(1, 2);
					exord.SetBrush(7, 0, 0, 0, 0);
					exord.DrawCircleFill(outPnt, 5.0, false);
					exord.EndNoBlt();
					// Only a projected point needs a new vertex. It goes into the first loaded
					// node at m_AddDotIndex, so that Save later finds it as a vertex equal to a
					// cut point.
					if (isonline)
					{
						SketchNode node = this.GetGisSketchList()[m_CurSketchNodeIndex[0]];
						if (node != null)
						{
							node.InsertDot(m_AddDotIndex, new Dot3D(outPnt.X, outPnt.Y, 0));
						}
					}
					// Every accepted point is kept in m_Dots, and Save splits the line at the
					// vertices equal to these points.
					m_Dots.Append(outPnt);
					OperTransformation.ResumeSourceSRef(trans);
					if (operLineTipMessage != null)
					{
						operLineTipMessage.Process();
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Records the release position before forwarding to the select tool, so that
		/// SelectTool_Selected can replay it as a click.
		/// </summary>
		public override int OnMouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.m_LastPoint = e.Location;
			if ( m_CurSketchNodeIndex.Count == 0)
			{
				m_SelectTool.OnMouseUp(sender, e);
			}
			return 0;
		}

		public override int OnMouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_SnapTool.OnMouseMove(sender, e);
			return 0;
		}

		public override int OnMouseDbClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			return 0;
		}

		public override int OnMouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			return 0;
		}

		/// <summary>
		/// The Cancel hotkey of the input edit group discards pending cuts, but only while a line
		/// is loaded.
		/// </summary>
		public override int OnKeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( m_CurSketchNodeIndex.Count > 0)
			{
				//取消
				HotKeyHelp hotKey = new HotKeyHelp(m_control.HotKeyManage);
				if (hotKey.IsHotKey(hotKey.InputEditGroup.Cancel, e))
				{
					ToolStripMenuItem_Exit(null, EventArgs.Empty);
				}
			}
			return 0;
		}

		public override int OnKeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			return 0;
		}

		/// <summary>
		/// A right-click commits the cuts and returns 1 when a line is loaded; otherwise it returns
		/// 0.
		/// </summary>
		public override int OnContextMenu(int X, int Y)
		{
			if ( m_CurSketchNodeIndex.Count > 0)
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

		/// <summary>
		/// Loads the picked feature for cutting. It is ignored when the pick failed or a line is
		/// already loaded, and only the first id of the first selection item is used.
		/// </summary>
		private void SelectTool_Selected(System.Object sender, SelectEventArgs e)
		{
			if ( !e.IsSuccess || m_CurSketchNodeIndex.Count > 0)
				return;
			if ( e.SelSet != null && e.SelSet.GetCount() > 0)
			{
                //获取拾取对象结果集
				List<SelectSetItem> selList = e.SelSet.Get();
				SelectSetItem setItem = selList[0];
				// Features for which CommMethods.IsAnalysisGeom is true are refused with a message
				// before any state changes.
				if ( setItem.IDList.Count  > 0)
				{
                    //排除复杂对象：文本，图框
                    if (CommMethods.IsAnalysisGeom(setItem.Layer,setItem.IDList[0]))
					{
						XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
						return;
					}
					m_MapLayer = setItem.Layer;
					m_Oid = setItem.IDList[0];
					GisSketchList sketchList = this.GetGisSketchList();
					foreach ( int index in m_CurSketchNodeIndex)
					{
						sketchList.DeleteNode(index);
					}
					//将拾取图元装入结点中
					List<SketchNode> nodes = new List<SketchNode>();
					// LoadFrom creates sketch nodes for the feature and their list positions are
					// recorded; an empty result leaves the tool in pick mode with the layer and
					// oid already set.
					sketchList.LoadFrom(setItem.Layer, m_Oid, ref nodes);
					foreach ( SketchNode sn in nodes)
					{
						m_CurSketchNodeIndex.Add(sketchList.GetNodeIndex(sn));
					}
					if ( m_CurSketchNodeIndex.Count == 0)
					{
						return;
					}
					//检查空间对象是否为线对象
					List<Dots> dot3DBuffes = null;

                    RalteTec.GeoMap.NodeType nodeType;
					// Only the first node's type and dots are checked. Anything other than a line,
					// or a line with no dots, resets the list, indices, layer and oid and shows a
					// message.
					nodes[0].GetDots(out dot3DBuffes, out nodeType);
                    if (nodeType != NodeType.eLine)
                    {
                        m_CurSketchNodeIndex.Clear();
                        sketchList.Clear();
                        m_MapLayer = null;
                        m_Oid = -1;
                        XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_NonsupportAnalysisSymbolItem);
                        return;
                    }

					if (dot3DBuffes == null || dot3DBuffes.Count <= 0)
					{
						XMessageBox.Information(Resources.String_SelectCorrLin);
						m_CurSketchNodeIndex.Clear();
						sketchList.Clear();
						m_MapLayer = null;
						m_Oid = -1;
						return;
					}
					//设置坐标投影转换参数
					TransParam trans = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
					//屏幕闪绘要素
					EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_Oid, EditDrawMode.eRangeUnSelect, true);
					// The feature is drawn in range-unselect mode and the sketch is overlaid. The
					// pick click is then replayed as a left click at m_LastPoint, which now takes
					// the cut branch because m_CurSketchNodeIndex is filled.
					EditXORDraw exord = new EditXORDraw(m_control.Display);
					exord.Begin(System.IntPtr.Zero);
					DrawLineAndDot(exord, dot3DBuffes);
					exord.EndNoBlt();
					OperTransformation.ResumeSourceSRef(trans);
					//模拟左键捕捉
					OnMouseDown(this, new MouseEventArgs(MouseButtons.Left, 1, m_LastPoint.X, m_LastPoint.Y, 1));
					m_SnapTool.PostRefresh();
					e.SelSet.Clear();
				}
			}
		}

        /// <summary>
        /// Finds the closest segment to the device point (InX, InY) over all parts. Each segment's
        /// ends are converted from logical to device, and a segment counts only if
        /// GisMath.VerticalPtInLine accepts it and its distance is below Radius. Returns 1 if any
        /// segment qualified; otherwise it returns 0 and leaves the ref values untouched.
        /// </summary>
        private int ConfirmPntOnLine(List<Dots> pDot3DBuffes, double InX, double InY, int Radius, Transformation pTrans, ref Dot OutPnt, ref Dot prePnt, ref Dot nextPnt, ref int DotIndex)
        {
            double mindist = -1;
            Dot plDot = new Dot(0, 0), nextlDot = new Dot(0, 0);
            double dist;
            Dot firstDot = new Dot(), secDot = new Dot(), InPnt = new Dot(), outpnt = new Dot();
            short flag = 0;
            int tmpdotIndex = 0;
            for (int i = 0; i < pDot3DBuffes.Count; i++)
            {
                Dots buf = pDot3DBuffes[i];
                if (i > 0)
                    tmpdotIndex += pDot3DBuffes[i - 1].Count;
                for (int j = 1; j < buf.Count; j++)
                {
                    double x = 0, y = 0;
                    Dot tmpfirstplDot = CoordinateTran.Lp2Dp(pTrans, (MapLayer)null, new Dot(buf.GetItem(j - 1).X, buf.GetItem(j - 1).Y));
                    if (tmpfirstplDot == null)
                        tmpfirstplDot = new Dot(0, 0);
                    x = tmpfirstplDot.X;
                    y = tmpfirstplDot.Y;
                    plDot.X = x;
                    plDot.Y = y;
                    Dot tmpSecPlDot = CoordinateTran.Lp2Dp(pTrans, (MapLayer)null, new Dot(buf.GetItem(j).X, buf.GetItem(j).Y));
                    if (tmpSecPlDot == null)
                        tmpSecPlDot = new Dot(0, 0);
                    x = tmpSecPlDot.X;
                    y = tmpSecPlDot.Y;
                    nextlDot.X = x;
                    nextlDot.Y = y;
                    if (GisMath.VerticalPtInLine(plDot.X, plDot.Y, nextlDot.X, nextlDot.Y, InX, InY))
                    {
                        dist = GisMath.DisOfPt2Line(plDot.X, plDot.Y, nextlDot.X, nextlDot.Y, InX, InY);
                        if (dist < Radius)
                        {
                            // A mindist of -1 marks that no candidate exists yet; on a tie the
                            // earlier segment is kept.
                            if (mindist == -1 || mindist > dist)
                            {
                                // DotIndex is the flattened index of the segment's end vertex.
                                // Example: if the first part has 4 vertices and segment 1-2 of the
                                // second part is hit, DotIndex = 4 + 2 = 6, the index the inserted
                                // vertex will take.
                                DotIndex = tmpdotIndex + j;
                                mindist = dist;
                                firstDot.X = plDot.X;
                                firstDot.Y = plDot.Y;
                                secDot.X = nextlDot.X;
                                secDot.Y = nextlDot.Y;
                                InPnt.X = InX;
                                InPnt.Y = InY;
                                // OutPnt gets the foot from GetAVectDot in device coordinates,
                                // while prePnt and nextPnt keep the segment's logical end
                                // vertices.
                                GisMath.GetAVectDot(firstDot, secDot, InPnt, out outpnt);
                                prePnt = buf.GetItem(j - 1);
                                nextPnt = buf.GetItem(j);
                                OutPnt.X = outpnt.X;
                                OutPnt.Y = outpnt.Y;
                            }
                            flag = 1;
                        }
                    }
                }
            }
            return flag;
        }

		/// <summary>
		/// Returns the first vertex whose device position, truncated to integers, is closer than
		/// Radius to (InX, InY), or -1 if there is none.
		/// </summary>
		private int PntIsLinePnt(Dots pDot3DBuff, int InX, int InY, short Radius, Transformation pTrans)
		{			
			for (int i = 0; i < pDot3DBuff.Count; i++)
			{
				int x = 0, y = 0;
                Dot tmpPlDot = CoordinateTran.Lp2Dp(pTrans, (MapLayer)null, new Dot(pDot3DBuff.GetItem(i).X, pDot3DBuff.GetItem(i).Y));
                if (tmpPlDot == null)
                    tmpPlDot = new Dot(0, 0);
				x = (int)tmpPlDot.X;
				y = (int)tmpPlDot.Y;
				if ( GisMath.DistanceOf2Pnt(x, y, InX, InY) < Radius)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Compares each vertex, converted from logical to map, with the snapped map point by exact
		/// equality, so only a snap that lands exactly on a vertex matches. lineIndex ends as the
		/// part index of the match; on -1 it holds the last part's index.
		/// </summary>
		private int PntIsLinePnt(List<Dots> pDot3DBuffes, double mapX, double mapY, Transformation pTrans,out int lineIndex)
		{
			lineIndex = -1;
			foreach (Dots buf in pDot3DBuffes)
			{
				lineIndex++;
				for (int i = 0; i < buf.Count; i++)
				{
					double scrX = 0, scrY = 0;
                    Dot tmpMapPnt = CoordinateTran.Lp2Mp(pTrans, (MapLayer)null, new Dot(buf.GetItem(i).X, buf.GetItem(i).Y));
                    if (tmpMapPnt == null)
                        tmpMapPnt = new Dot(0, 0);
                    scrX = tmpMapPnt.X;
                    scrY = tmpMapPnt.Y;
					if (scrX == mapX && scrY == mapY)
					{
                        // The first and last vertices of a part return -2, which OnMouseDown
                        // rejects with the not-an-end-point message.
                        if (i == 0 || i == buf.Count - 1)
							return -2;
                        else
                            return i;
					}
				}
			}
            return -1;
		}

		/// <summary>
		///绘制当前结点的点和线 
		/// </summary>
		/// <param name="exord"></param>
		/// <param name="pDotBuffer"></param>
		private void DrawLineAndDot(EditXORDraw exord, List<Dots> pDotBuffer)
		{
			//绘制打断线
			exord.SetUnitMode(UnitMode.eGeo);
			// Draws every part of pDotBuffer as a polyline and every point in m_Dots as a filled
			// circle of radius 5 in geographic units. Callers bracket this call with Begin and
			// EndNoBlt, both to show the overlay and to take it off.
			exord.SetPen(0, 5);
			foreach (Dots pDot3DBuff in pDotBuffer)
			{
				exord.DrawPolyPolyLine(pDot3DBuff, false);
			}
			exord.SetBrush(7, 0, 0, 0, 0);
			//绘制打断点
			for (int i = 0; i < m_Dots.Count; i++)
			{
				exord.DrawCircleFill(m_Dots.GetItem(i), 5.0, false);
			}
		}

        /// <summary>
        ///获取当前编辑的结点集
        /// </summary>
        /// <returns></returns>
		private GisSketchList GetGisSketchList()
		{
			// The list is created on first use and attached to the control's EditHistory, so node
			// edits made between Start and End in Save are recorded there.
			if (m_GisSketchList == null)
			{
				m_GisSketchList = new GisSketchList();
                m_GisSketchList.AttachHistory(m_control.EditHistory);
			}
			return m_GisSketchList;
		}

        /// <summary>
        /// 获取当前编辑后的结果集
        /// </summary>
        private List<Dots> GetDots()
        {
            // Reads the dots of the first loaded node; m_CurSketchNodeIndex must not be empty, or
            // the list indexer throws. The node object is disposed after reading, and null is
            // returned when the node is missing or has no dots.
            GisSketchList nodes = GetGisSketchList();
            List<Dots> tmpdots = new List<Dots>();
            NodeType tmpType = NodeType.eArc;
            SketchNode node = nodes[m_CurSketchNodeIndex[0]];
            if (node != null)
            {
                node.GetDots(out tmpdots, out tmpType);
                node.Dispose();
                if (tmpdots != null && tmpdots.Count > 0)
                    return tmpdots;
            }
            return null;
        }

        /// <summary>
        /// 判断当前点是否是起始点
        /// </summary>
        /// <param name="dot"></param>
        /// <returns></returns>
		private bool IsStartDot(Dot dot)
		{
			// True when dot exactly equals any stored cut point in m_Dots. Save uses it to find
			// the split vertices, and OnMouseDown uses it to reject repeated cut points.
			for (int i = 0; i < m_Dots.Count; i++)
			{
				Dot tmpdot = m_Dots.GetItem(i);
				if (dot.X == tmpdot.X && dot.Y == tmpdot.Y)
				{
					return true;
				}
			}
			return false;
		}

        /// <summary>
        ///判断是否捕捉线对象 
        /// </summary>
        /// <param name="ses"></param>
        /// <returns></returns>
        private bool SnapMe(List<SelectSetItem> ses)
        {
            // True only if the snap hit an item on the same layer, compared by handle, whose ids
            // contain m_Oid, that is, the line being cut. It returns false while nothing is
            // loaded.
            if (this.m_MapLayer == null || ses==null || m_Oid==-1)
                return false;
            //判断捕捉到地图文档下的图层
            foreach (SelectSetItem item in ses)
            {
                if (item!=null && item.Layer!=null && item.Layer.Handle == m_MapLayer.Handle)
                {
                    if(item.IDList!=null && item.IDList.Contains(m_Oid))
                        return true;
                }
            }
            return false;
        }
	}
}
