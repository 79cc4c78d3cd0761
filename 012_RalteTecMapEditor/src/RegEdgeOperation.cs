/*
 * Provides an interactive map tool that reshapes one arc of a topology built from the active arc
 * edit layer. It can add, delete or drag vertices, smooth the whole arc or only a stretch between
 * two picked points, and thin the arc. With no arc selected, a left-button drag (or a click,
 * widened to a small box) builds a TopoSFCls over the visible extent and selects the first arc
 * hit. The arc's dots are copied into oldArcDts, newArcDts and movingDts and drawn as an XOR
 * rubber line. Mouse and key handlers edit those copies, and the refresh events redraw the
 * overlay. SaveData ends every edit: it erases the overlay, writes the arc only when bChanged is
 * set, and clears the selection state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl;
using RalteTec.GeoDataBase;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.MapEditor.Plugin;
using System.Runtime.InteropServices;

namespace RalteTec.MapEditor
{
	/// <summary>
	/// Tool driven by GISBasTool callbacks; operType decides which edit mouse input performs, and
	/// SubType reports it.
	/// </summary>
	public class RegEdgeOperation : GISBasTool
	{
		/// <summary>
		/// Topology built by CreateTopoSfcls over regCls within the display extent; arc and node
		/// IDs, QueryArc and every position update go through it, and SaveData and activation close
		/// it and set it to null.
		/// </summary>
		TopoSFCls topo;
		/// <summary>
		/// In-memory layer wrapping the topology's arc feature class; its handle is registered with
		/// EditHistory while attached and removed each time it is detached.
		/// </summary>
		VectorLayer vLayer;
		/// <summary>
		/// Feature class of the active arc edit layer, read on activation and again at the end of
		/// each selection drag; while null, no topology is built and no arc can be selected.
		/// </summary>
		SFeatureCls regCls;

		MapControl mapControl;
		/// <summary>
		/// Falls back to the control's Transformation; every conversion between window pixels, map
		/// and layer coordinates in this class uses it.
		/// </summary>
		Transformation trans;
        RegEdgeOperType operType;

		/// <summary>
		/// Static, so one smoothing dialog and its last settings are shared by every instance;
		/// created on first smoothing and reused afterwards.
		/// </summary>
		static SmoothParams smParams;

		//data
		long selArcID = -1;
		/// <summary>
		/// Index of the vertex being dragged, or -1 when none; while it is not -1, PostRefresh
		/// draws movingDts instead of newArcDts.
		/// </summary>
		int crtIndex = -1;
		/// <summary>
		/// indexA and indexB hold the IsPtOnLine results (end index of the hit segment) of the two
		/// clicks that bound a segmented smooth; -1 until picked.
		/// </summary>
		int indexA = -1;
		int indexB = -1;
		/// <summary>
		/// Dots as read from the topology when the arc was selected; UpdateArcInfo takes the
		/// original endpoints from here.
		/// </summary>
		Dots oldArcDts;
		/// <summary>
		/// Working copy that edits build up and SaveData writes; several steps replace it with a
		/// new Dots object rather than changing it in place.
		/// </summary>
		Dots newArcDts;
		/// <summary>
		/// Scratch copy changed during a drag or the accurate-input dialog, so the XOR overlay can
		/// be erased and redrawn one vertex at a time.
		/// </summary>
		Dots movingDts;
		/// <summary>
		/// Set by any edit that should be stored; SaveData writes only when it is true, so clearing
		/// it first turns SaveData into a discard.
		/// </summary>
		bool bChanged;
		/// <summary>
		/// True from a left press made with no selection until the selection box is finished.
		/// </summary>
		bool bRunning;
        
        MapLayer layer;

		/// <summary>
		/// Last mouse position in window pixels; the accurate-input hotkey picks the vertex nearest
		/// to it.
		/// </summary>
		Point ptMove = new Point();
		/// <summary>
		/// Selection box corners in layer coordinates: dtDown is fixed at the press and dtMove
		/// follows the cursor.
		/// </summary>
		Dot dtDown;
		Dot dtMove;

		/// <summary>
		/// Set on any mouse press while an arc is selected and consumed by the next OnContextMenu.
		/// </summary>
		bool mark;

		RegOperTipMessage operRegTipMessage;

		/// <summary>
		/// True while the mouse is captured to the map view; OnMouseUp and SaveData release it.
		/// </summary>
		bool bCapture;
		SnapTool snapTool;
		/// <summary>
		/// Makes PostRefresh redraw the selection box; cleared when the left button is released.
		/// </summary>
		bool bSelecting;
		/// <summary>
		/// Suppresses overlay redraws in PostRefresh while the MoveDots dialog is open.
		/// </summary>
		bool bAccurateInputing;

		/// <summary>
		/// Segmented smoothing state: once the dialog chooses Segment, dtDownA and dtDownB receive
		/// the points derived from two clicks on the arc.
		/// </summary>
		bool bSegmenting = false;
		Dot dtDownA;
		Dot dtDownB;

		List<VectorAtomOperData> vaodLst = new List<VectorAtomOperData>();

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="control">MapControl控件</param>
		/// <param name="trans">投影转换，可以为null</param>
		public RegEdgeOperation(MapControl control , Transformation trans , RegEdgeOperType operType)
		{
			this.operType = operType;

			this.mapControl = control;
			this.trans = trans;

			// Snapping helper bound to the control; points placed by dragging or inserting come
			// from its OnMouseDown result.
			snapTool = new SnapTool(mapControl, null);

			if (this.trans == null && this.mapControl != null)
			{
				this.trans = mapControl.Transformation;
			}
			if (this.mapControl != null && this.mapControl.ActiveMap != null)
			{
				// Registers the active map's handle with the edit history so changes to its data
				// can be recorded.
				mapControl.EditHistory.AppendDevEnv(this.mapControl.ActiveMap.Handle);
			}

			int id = 0;
			switch (operType)
			{
				case RegEdgeOperType.AddPnt:
					{
						id = 6;
						break;
					}
				case RegEdgeOperType.DelPnt:
					{
						id = 7;
						break;
					}
				case RegEdgeOperType.MovePnt:
					{
						id = 5;
						break;
					}
				case RegEdgeOperType.Smooth:
					{
						id = 9;
						break;
					}
				case RegEdgeOperType.Sparse:
					{
						id = 8;
						break;
					}
				default:
					break;
			}

			// Each operation type maps to a fixed id given to the tip message helper; any other
			// value leaves id at 0.
			this.operRegTipMessage = new RegOperTipMessage(id, this.mapControl);

 

			// Activation resets state, deactivation and Cancel discard unsaved edits, and both
			// refresh events run the same overlay drawing.
			this.Active += new ToolEventHandler(RegEdgeMoveDots_Active);
			this.Unactive += new ToolEventHandler(RegEdgeMoveDots_Unactive);
			this.Cancel += new ToolEventHandler(RegEdgeSparse_Cancel);
			this.PreRefresh += new ToolEventHandler(RegEdgeOperation_PreRefresh);
			this.PostRefresh += new ToolEventHandler(RegEdgeMoveDots_PostRefresh);
		}

		DataChangedHandler dataChangedHandler;
		/// <summary>
		/// The loop retries until no other thread has changed dataChangedHandler between the read and the swap, so
		/// concurrent subscriptions are not lost.
		/// </summary>
		public event DataChangedHandler DataChanged
		{
			add
			{
				DataChangedHandler oldHandler;
				DataChangedHandler newHandler;
				do
				{
					oldHandler = this.dataChangedHandler;
					newHandler = (DataChangedHandler)Delegate.Combine(oldHandler, value);
				}
				while (oldHandler != System.Threading.Interlocked.CompareExchange(
					ref this.dataChangedHandler, newHandler, oldHandler));
			}
			remove
			{
				DataChangedHandler oldHandler;
				DataChangedHandler newHandler;
				do
				{
					oldHandler = this.dataChangedHandler;
					newHandler = (DataChangedHandler)Delegate.Remove(oldHandler, value);
				}
				while (oldHandler != System.Threading.Interlocked.CompareExchange(
					ref this.dataChangedHandler, newHandler, oldHandler));
			}
		}

		/// <summary>
		/// Only switches the mode; a selected arc, its edited dots and bChanged are kept, so a
		/// following save still writes them.
		/// </summary>
		public void ChangOpType(RegEdgeOperType operType)
		{
			this.operType = operType;
		}

		/// <summary>
		/// Ends the current selection. Drawing newArcDts (and the segment cross) in XOR mode a
		/// second time erases the overlay. The arc is written from dts only when bChanged is set
		/// and the layer connects. Afterwards the topology is closed, capture released, the
		/// temporary layer detached and every selection field reset, whether or not anything was
		/// stored. Returns the UpdateArcInfo result, or false when nothing was written.
		/// </summary>
		private bool SaveData(Dots dts)
		{
			bool bRet = false;

			// Erasing happens only with a selection; without one, only the reset below runs.
			if (HasSelected())
			{
				//创建选中弧段橡皮线
				TransParam tp = OperTransformation.SetSourceSRef(trans , layer);
				EditXORDraw exr = new EditXORDraw(mapControl.Display);
				exr.Begin();
				DrawArc(exr, newArcDts);
				exr.EndNoBlt();
				OperTransformation.ResumeSourceSRef(tp);

				if (bSegmenting)
				{
					// The cross was drawn in XOR mode, so drawing it again removes it.
					DrawCross(dtDownA);
				}

				//当点列发生变化时，才保存弧段信息
				GeoVarLine gvLine = new GeoVarLine(dts);
				if (bChanged)
				{                    
					if (this.layer != null && 
                       this.layer.ConnectData())
					{
						bRet = UpdateArcInfo(gvLine);
						selArcID = -1;
						mapControl.TryRefresh();
					}
				}
			}
			//清空相关变量
			if (topo != null)
			{
				topo.Close();
				topo = null;
			}
			// The reset runs on every call, so any path through here leaves the tool ready for a
			// new selection box.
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
				InterAPI.ReleaseCapture();
				bCapture = false;
			}

			// Pairs with the AppendDevEnv in CreateTopoSfcls, removing the temporary layer's
			// handle from the edit history.
			if (vLayer != null)
			{
				vLayer.DetachData();
				mapControl.EditHistory.DeleteDevEnv(vLayer.Handle);
			}

			regCls = null;

			return bRet;
		}

		/// <summary>
		/// Writes lin as the new shape of selArcID. The edited first and last dots are read first.
		/// Unless the arc is a closed arc being smoothed, the original endpoints from oldArcDts are
		/// then put back into lin before UpdateArcPos. A moved endpoint is applied by moving the
		/// node through UpdateNodePos. Any failing update makes the result false, and DataChanged
		/// is raised afterwards either way.
		/// </summary>
		private bool UpdateArcInfo(GeoVarLine lin)
		{
            bool bRet = false;
            
            #region 两个端点的那个点不要移动位置
            Dots dots = lin.Get2Dots();
            
			Dot dot1 = dots.GetItem(0);
			Dot dot2 = dots.GetItem(dots.Count - 1);
			Dot dots1 = oldArcDts.GetItem(0);
			Dot dots2 = oldArcDts.GetItem(oldArcDts.Count - 1);

			// A closed arc under smoothing keeps its smoothed ends, and no node is moved for it.
			bool issealarc = IsSmoothSealEdge();
			if (!issealarc)
			{
				lin.Update(0, dots1);
				lin.Update(dots.Count - 1, dots2);
			}
            #endregion

            #region 更新弧段信息
            // Arc and node updates run between this Start and the End below, under the name given
            // by ToString.
            mapControl.EditHistory.Start(this.ToString());
			bRet = topo.UpdateArcPos(selArcID , (IGeoLine)lin);
            // With a transformation set, IsEqual compares through device coordinates, so an
            // endpoint shift that comparison does not resolve counts as no move.
            if (!IsEqual(dot1.X, dots1.X) ||
                !IsEqual(dot1.Y, dots1.Y) ||
                !IsEqual(dot2.X, dots2.X) ||
                !IsEqual(dot2.Y, dots2.Y))
            {
                if (!issealarc)
                {
                    long sNodeID = Math.Abs(topo.GetArcSNode(selArcID));
                    long eNodeID = Math.Abs(topo.GetArcENode(selArcID));
                    // An arc that starts and ends on one node moves that node to the edited first
                    // dot only; a change of the last dot alone still moves it to dot1.
                    if (sNodeID == eNodeID)
                    {
                        bRet &= topo.UpdateNodePos(sNodeID, dot1);
                        bRet &= topo.UpdateNodePos(eNodeID, dot1);
                    }
                    else
                    {
                        if (!IsEqual(dot1.X, dots1.X) ||
                            !IsEqual(dot1.Y, dots1.Y))
                        {
                            bRet &= topo.UpdateNodePos(sNodeID, dot1);
                        }
                        if (!IsEqual(dot2.X, dots2.X) ||
                            !IsEqual(dot2.Y, dots2.Y))
                        {
                            bRet &= topo.UpdateNodePos(eNodeID, dot2);
                        }
                    }
                }
            }
			mapControl.EditHistory.End();
            #endregion
            
			//通知实时更新
			if (this.dataChangedHandler != null)
			{
				// Subscribers are notified even when an update above returned false.
				this.dataChangedHandler(this,EventArgs.Empty);
			}
			return bRet;
		}

		/// <summary>
		/// Replaces newArcDts with a smoothed copy. For a closed arc with smoothType -2, the second
		/// and third dots are appended first. The output is then cut from the first to the last
		/// occurrence of the original second dot. Example: ring P0 P1 P2 P3 P0 becomes P0 P1 P2 P3
		/// P0 P1 P2; if P1 is found at output indexes 1 and 5, indexes 1 to 5 are kept, so the ring
		/// starts and ends at P1. If P1 is not found after index 0, the output is kept as returned.
		/// </summary>
		private bool SmoothArc(int smoothType , double radius)
		{
			bool bRet = false;

		    bool bSealArc = false;
            Dot dt = null;
            // More than three dots are needed before closure is tested, by exact equality of the
            // end coordinates.
            if (newArcDts.Count > 3)
            {
                Dot dt1 = newArcDts.GetItem(0);
                Dot dt2 = newArcDts.GetItem(newArcDts.Count - 1);
                dt = newArcDts.GetItem(1);
                Dot dt3 = newArcDts.GetItem(2);
                bSealArc = (dt1.X == dt2.X && dt1.Y == dt2.Y);

                //如果是闭合曲线，在末尾补上第二、三个点位，防止平滑时起点发生改变
                if (bSealArc && smoothType == -2)
                {
                    newArcDts.Append(dt);
                    newArcDts.Append(dt3);
                }
            }

			GeoVarLine gvLine = new GeoVarLine(newArcDts);
			GeoVarLine gv = gvLine.Smooth(smoothType , radius) as GeoVarLine;
			if (gv != null)
			{
				newArcDts = gv.Get2Dots();
                
                if (bSealArc && newArcDts != null && smoothType == -2)
                {
                    int iIndexStart = -1;
                    int iIndexEnd = -1;

                    int iCount2 = newArcDts.Count;
                    for (int i = 0; i < iCount2; i++)
                    {
                        Dot dt11 = newArcDts.GetItem(i);
                        if (dt11.X == dt.X && dt11.Y == dt.Y)
                        {
                            iIndexStart = i;
                            break;
                        }
                    }

                    for (int j = iCount2 - 1; j > 0; j--)
                    {
                        Dot dt22 = newArcDts.GetItem(j);
                        if (dt22.X == dt.X && dt22.Y == dt.Y)
                        {
                            iIndexEnd = j;
                            break;
                        }
                    }
                    if (iIndexStart > 0)
                    {
                        Dots lastDts = new Dots();
                        for (int k = iIndexStart; k < iIndexEnd + 1; k++)
                        {
                            lastDts.Append(newArcDts.GetItem(k));
                        }
                        newArcDts.Dispose();
                        newArcDts = lastDts;
                    }
                }
			}

			return bRet;
		}

		/// <summary>
		/// True only in Smooth mode for an arc whose loaded dots (more than three) start and end at
		/// exactly the same coordinates; UpdateArcInfo uses it to decide whether endpoints are
		/// restored.
		/// </summary>
		private bool IsSmoothSealEdge()
		{
            bool bRet = false;
			if(operType == RegEdgeOperType.Smooth && oldArcDts != null && oldArcDts.Count > 3)
			{
                Dot dt1 = oldArcDts.GetItem(0);
                Dot dt3 = oldArcDts.GetItem(oldArcDts.Count - 1);
                bRet = dt1.X == dt3.X && dt1.Y == dt3.Y;
			}
			return bRet;
		}

		/// <summary>
		/// Smooths only the stretch between the two picked points, then saves. Whichever index is
		/// smaller starts the middle part. Example with dots d0..d5, indexA 2 and indexB 5: dtsA is
		/// d0 d1, dtsB is dtDownA d2 d3 d4 dtDownB, and dtsC is d5. Only dtsB is smoothed before
		/// the three parts are joined and stored through SaveData with bChanged forced on. If
		/// smoothing yields no GeoVarLine, nothing is saved and segmented mode stays on.
		/// </summary>
		private void SegmentSmoothArc()
		{
			Dots dtsA = new Dots();
			Dots dtsC = new Dots();
			Dots dtsB = new Dots();
			// When the second click lies before the first along the arc, the roles swap so the
			// middle part still runs in dot order, from dtDownB to dtDownA.
			if (indexA > indexB)
			{
				dtsB.Append(dtDownB);

				int iCount = newArcDts.Count;

				for (int i = 0; i < indexB && i < iCount; i++)
				{
					dtsA.Append(newArcDts.GetItem(i));
				}

				for (int j = indexB; j < indexA; j++)
				{
					dtsB.Append(newArcDts.GetItem(j));
				}

				for (int k = indexA; k < iCount; k++)
				{
					dtsC.Append(newArcDts.GetItem(k));
				}

				dtsB.Append(dtDownA);
			}
			else
			{
				dtsB.Append(dtDownA);

				int iCount = newArcDts.Count;

				for (int i = 0; i < indexA && i < iCount; i++)
				{
					dtsA.Append(newArcDts.GetItem(i));
				}

				for (int j = indexA; j < indexB && indexB < iCount; j++)
				{
					dtsB.Append(newArcDts.GetItem(j));
				}

				for (int k = indexB; k < iCount; k++)
				{
					dtsC.Append(newArcDts.GetItem(k));

				}

				dtsB.Append(dtDownB);
			}

			GeoVarLine gvLine = new GeoVarLine(dtsB);
			GeoVarLine gv = gvLine.Smooth(smParams.SmoothType, smParams.Radius) as GeoVarLine;
			if (gv != null)
			{
				dtsB = gv.Get2Dots();
				
				Dots lastDts = new Dots();

				int iCount1 = dtsA.Count;
				for (int i = 0; i < iCount1; i++)
				{
					lastDts.Append(dtsA.GetItem(i));
				}

				iCount1 = dtsB.Count;
				for (int i = 0; i < iCount1; i++)
				{
					lastDts.Append(dtsB.GetItem(i));
				}

				iCount1 = dtsC.Count;
				for (int i = 0; i < iCount1; i++)
				{
					lastDts.Append(dtsC.GetItem(i));
				}

				bChanged = true;
				this.SaveData(lastDts);
			}

		}

		/// <summary>
		/// Replaces newArcDts with the line's Reduce result for the given radius, leaving it
		/// unchanged if Reduce returns no GeoVarLine; the caller saves afterwards.
		/// </summary>
		private bool SparseArc(double radius)
		{
			bool bRet = false;

			GeoVarLine gvLine = new GeoVarLine(newArcDts);

			GeoVarLine gv = gvLine.Reduce(radius) as GeoVarLine;
			if (gv != null)
			{
				newArcDts = gv.Get2Dots();
			}
			return bRet;
		}

		/// <summary>
		/// Loads the selected arc's dots into the three working lists and draws newArcDts as the
		/// overlay, between SetSourceSRef and ResumeSourceSRef like every drawing block here.
		/// </summary>
		private void DrawArc(TopoSFCls topo)
		{ 
			//设置作用图层矢量数据最大范围
			TransParam tp = OperTransformation.SetSourceSRef(trans , this.layer);

			EditXORDraw exr = new EditXORDraw(mapControl.Display);
			exr.Begin();

			oldArcDts = GetArcData(topo, this.regCls, selArcID);
			newArcDts = oldArcDts.Clone();
			movingDts = oldArcDts.Clone();

			if (newArcDts != null)
			{
				DrawArc(exr, newArcDts);
			}
			exr.EndNoBlt();

			OperTransformation.ResumeSourceSRef(tp);
		}

        
		/// <summary>
		/// Draws every segment, then one filled circle per distinct coordinate. Skipping repeats
		/// matters for XOR drawing: on a closed arc P0 P1 P2 P0, the shared end would otherwise be
		/// drawn twice and cancel itself out. The distinct check scans all earlier circles, so its
		/// cost grows with the square of the dot count.
		/// </summary>
		private void DrawArc(EditXORDraw exr , Dots dts)
		{
			exr.SetUnitMode(UnitMode.MapUnit);	
			exr.SetPen(1 , 2);

            //绘制弧段
            for (int i = 0; i < dts.Count - 1; i++)
            {

                exr.DrawLine(dts.GetItem(i), dts.GetItem(i + 1), false);
            }

            //绘制点列
			exr.SetBrush(7 , 0 , 0 , 0 , 0);

            List<Dot> dtLst = new List<Dot>();
            for (int i = 0; i < dts.Count; i++)
            {
                 Dot dt = dts.GetItem(i);

                 bool bEqual = false;
                 foreach (Dot dt1 in dtLst)
                 {
                     if (dt.X == dt1.X && dt.Y == dt1.Y)
                     {
                         bEqual = true;
                         break;
                     }
                 }
                 if (!bEqual)
                 {
                     exr.DrawCircleFill(dt, 5, false);
                     dtLst.Add(dt);
                 }

            }
		}



        	/// <summary>
        	/// Returns null when no feature class is set or the topology returns no geometry for
        	/// the ID; the ID is narrowed to int for GetArcPos.
        	/// </summary>
        	private Dots GetArcData(TopoSFCls topo , SFeatureCls sfcls , long id)
		{
			Dots dts= null;
			if (sfcls != null)
			{
                IGeoLine line = topo.GetArcPos((int)id);
				if (line != null)
				{
					dts = line.Get2Dots();
				}
			}

			return dts;
		}

		
		/// <summary>
		/// 绘制线和点
		/// </summary>
		/// <param name="exr"></param>
		/// <param name="dts"></param>
		/// <param name="index"></param>
		/// <param name="bDrawDts">TRUE绘制线和点 FALSE绘制线</param>
		private void DrawLineAndDot(EditXORDraw exr , Dots dts , int index , bool bDrawDts)
		{
			// Draws only the segments touching dts[index], plus its circle when bDrawDts is set.
			// Callers draw once before and once after a vertex changes, so the XOR overlay swaps
			// the old local shape for the new one. On a closed arc, the first and last index also
			// draw a segment on the other side of the shared node. A middle index needs both
			// neighbours.
			exr.SetUnitMode(UnitMode.MapUnit);	
			exr.SetPen(1 , 2);

			if (index == 0)
			{
				exr.DrawLine(dts.GetItem(0) , dts.GetItem(1) , false);
				if (IsSealArc())
				{
					exr.DrawLine(dts.GetItem(0), dts.GetItem(dts.Count - 2), false);
				}
			}
			else if (index == dts.Count - 1)
			{
				exr.DrawLine(dts.GetItem(index - 1) , dts.GetItem(index) , false);
				if (IsSealArc())
				{
					exr.DrawLine(dts.GetItem(0) , dts.GetItem(1) , false);
				}
			}
			else
			{
				exr.DrawLine(dts.GetItem(index - 1) , dts.GetItem(index) , false);
				exr.DrawLine(dts.GetItem(index) , dts.GetItem(index + 1) , false);
			}

			exr.SetBrush(7 , 0 , 0 , 0 , 0);
			if (bDrawDts)
			{
				for (int i = 0; i < dts.Count; i++)
				{
					if (i == index)
					{
						exr.DrawCircleFill(dts.GetItem(i) , 5 , false);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Deletion variant: with deleted set, it draws the single segment joining the neighbours
		/// of dts[index] and no circle, so index must be interior.
		/// </summary>
		private void DrawLineAndDot(EditXORDraw exr, Dots dts, int index, bool deleted, bool bDrawDts)
		{
			exr.SetUnitMode(UnitMode.MapUnit);
			exr.SetPen(1, 2);

			if (deleted)
			{
				exr.DrawLine(dts.GetItem(index - 1), dts.GetItem(index + 1), false);
			}
			else
			{
				exr.DrawLine(dts.GetItem(index - 1), dts.GetItem(index), false);
				exr.DrawLine(dts.GetItem(index), dts.GetItem(index + 1), false);
			}

			exr.SetBrush(7, 0, 0, 0, 0);
			if (bDrawDts && !deleted)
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
		/// 是否有弧段被选中
		/// </summary>
		/// <returns></returns>
		private bool HasSelected()
		{
			return !(selArcID == -1);
		}

		/// <summary>
		/// Without a transformation this is exact equality. With one, la and lb are swapped between
		/// two dots that are converted to device coordinates, and their truncated X values are
		/// compared, so the result depends on the current screen mapping.
		/// </summary>
		private bool IsEqual(double la , double lb)
		{
			bool bRet = (la == lb);
			if (trans != null)
			{
				Dot dta = CoordinateTran.Lp2Dp(trans, (MapLayer)null, new Dot(la, lb));
				Dot dtb = CoordinateTran.Lp2Dp(trans, (MapLayer)null, new Dot(lb, la));
				bRet = ((int)dta.X == (int)dtb.X);

			}
			return bRet;
		}

		/// <summary>
		/// Converts the dot (la, lb) to device coordinates and returns its truncated X minus its
		/// truncated Y; 0 when no transformation is set.
		/// </summary>
		private int CompareLXY(double la, double lb)
		{
			int iRet = 0;
			if (trans != null)
			{
				Dot dtd = CoordinateTran.Lp2Dp(trans, (MapLayer)null, new Dot(la, lb));
				iRet = (int)dtd.X - (int)dtd.Y;
			}
			return iRet;
		}

		/// <summary>
		/// Combines four corner comparisons through CompareLXY; false if either rectangle is null.
		/// </summary>
		private bool IsInRect(Rect rt1 ,Rect rt2)
		{
			bool bRet = false;
			if (rt1 != null && rt2 != null)
			{
				bRet = CompareLXY(rt2.XMax, rt1.XMax) >= 0 &&
						 CompareLXY(rt2.YMax, rt1.YMax) >= 0 &&
						 CompareLXY(rt2.XMin, rt1.XMin) <= 0 &&
						 CompareLXY(rt2.YMin, rt1.YMin) <= 0;
			}
			return bRet;
		}

		/// <summary>
		/// Closed means the topology reports the same start and end node, compared by absolute
		/// value; false with no selection or no topology.
		/// </summary>
		private bool IsSealArc()
		{
			bool bRet = false;
			if (HasSelected() && selArcID != -1 && topo != null)
			{
				long snode = Math.Abs(topo.GetArcSNode(selArcID));
				long enode = Math.Abs(topo.GetArcENode(selArcID));

				bRet = (snode == enode);
			}
			return bRet;
		}

        /// <summary>
        /// 获取当前矩框中是否有面要素
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        private bool HasHitData(Rect rect)
        {
            // Selects regCls features contained in the rectangle through a forward-only, read-only
            // cursor. Returns false if any ring of a returned polygon or multipolygon holds a line
            // whose type is not GeoLineVar. Otherwise returns true, which includes a query that
            // returns no records. A null class, rectangle or cursor gives false.
            bool bRet = false;
            if (this.regCls != null && rect != null)
            {
                QueryDef qf = new QueryDef();
                qf.SetRect(rect, SpaQueryMode.SpaContain);
                qf.CursorType = SetCursorType.CrtDynamicReadOnly | SetCursorType.CrtForwardOnly;
                RecordSet rditr = this.regCls.Select(qf);
                if (rditr != null)
                {
                    rditr.MoveFirst();
                    bool bHasLine = false;
                    while (!rditr.IsEOF)
                    {
                        if (rditr.Geometry.Type == GeometryType.GeoPolygon)
                        {
                            GeoPolygon gp = rditr.Geometry as GeoPolygon;

                            for (int i = 0; i < gp.CircleNum; i++)
                            {
                                GeoLines gls = gp.Get(i);
                                for (int j = 0; j < gls.Count; j++)
                                {
                                    IGeoLine gl = gls[j];
                                    if (gl.Type != GeometryType.GeoLineVar)
                                    {
                                        bHasLine = true;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (rditr.Geometry.Type == GeometryType.GeoPolygons)
                        {
                            GeoPolygons gps = rditr.Geometry as GeoPolygons;
                            for (int i = 0; i < gps.Count; i++)
                            {
                                GeoPolygon gp = gps[i];
                                for (int j = 0; j < gp.CircleNum; j++)
                                {
                                    GeoLines gls = gp.Get(j);
                                    for (int k = 0; k < gls.Count; k++)
                                    {
                                        IGeoLine gl = gls[k];
                                        if (gl.Type != GeometryType.GeoLineVar)
                                        {
                                            bHasLine = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        rditr.MoveNext();
                    }

                    bRet = !bHasLine;
                    rditr.Detach();
                }
            }
            return bRet;
        }

        /// <summary>
        /// Returns the index of the first dot closer than Radius window pixels to pt, or -1; when
        /// several are in range the earliest wins.
        /// </summary>
        private int IsPtOnDot(Dots dts, Point pt, short Radius)
        {
            int iRet = -1;
            for (int i = 0; i < dts.Count; i++)
            {
                Dot dt = CoordinateTran.Lp2Wp(trans, layer, dts.GetItem(i));
                double distance = GisMath.DistanceOf2Pnt(dt.X, dt.Y, pt.X, pt.Y);
                if (distance < Radius)
                {
                    iRet = i;
                    break;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Works in window pixels truncated to int and returns the first segment that passes
        /// GisMath.VerticalPtInLine and lies closer than Radius. The return value is that segment's
        /// end index i, which AddPnt also uses as the insertion index. iHead and iEnd get i-1 and
        /// i, and vDot gets the point GetAVectDot derives from the segment and pt, in layer
        /// coordinates. With fewer than two dots it returns -1.
        /// </summary>
        private int IsPtOnLine(Dots dts, Point pt, short Radius, out Dot vDot, out int iHead, out int iEnd)
        {
            int iRet = -1;
            vDot = new Dot();
            iHead = -1;
            iEnd = -1;

            for (int i = 1; i < dts.Count; i++)
            {
                Dot dtHead = dts.GetItem(i - 1);
                Dot dtEnd = dts.GetItem(i);
                Dot dtHeadWp = CoordinateTran.Lp2Wp(trans, layer, dtHead);
                Point ptHead = new Point((int)dtHeadWp.X, (int)dtHeadWp.Y);
                Dot dtEndWp = CoordinateTran.Lp2Wp(trans, layer, dtEnd);
                Point ptEnd = new Point((int)dtEndWp.X, (int)dtEndWp.Y);
                bool bVertical = GisMath.VerticalPtInLine(ptHead.X, ptHead.Y,
                    ptEnd.X, ptEnd.Y, pt.X, pt.Y);
                if (bVertical)
                {
                    double dbDis = GisMath.DisOfPt2Line(ptHead.X, ptHead.Y,
                        ptEnd.X, ptEnd.Y, pt.X, pt.Y);
                    if (dbDis < Radius)
                    {
                        iRet = i;
                        GisMath.GetAVectDot(dtHead, dtEnd, CoordinateTran.Wp2Lp(trans, layer, pt), out vDot);
                        iHead = i - 1;
                        iEnd = i;
                        break;
                    }
                }
            }

            return iRet;
        }

        /// <summary>
        /// Builds a new Dots by appending each item in order; null input gives null.
        /// </summary>
        private Dots CloneDts(Dots dts)
        {
            Dots dts1 = null;
            if (dts != null)
            {
                dts1 = new Dots();
                for (int i = 0; i < dts.Count; i++)
                {
                    dts1.Append(dts.GetItem(i));
                }
            }
            return dts1;
        }

		/// <summary>
		/// Converts the min and max corners from map to layer coordinates; a null rectangle is
		/// returned unchanged.
		/// </summary>
		private Rect RectMp2Lp(Rect rect)
		{
			Rect rct = rect;
			if (rect != null)
			{
				Dot dt1 = CoordinateTran.Mp2Lp(trans, layer, new Dot(rect.XMin, rect.YMin));
				Dot dt2 = CoordinateTran.Mp2Lp(trans, layer, new Dot(rect.XMax, rect.YMax));
				rct = new Rect(dt1.X, dt1.Y, dt2.X, dt2.Y);
			}
			return rct;
		}

		/// <summary>
		/// Replaces any previous topology and temporary layer with a topology over regCls limited
		/// to rect. It then hooks the topology's callback and exposes its arc class through a
		/// memory VectorLayer registered with EditHistory. It must run before QueryArc, GetArcPos
		/// or any update on topo.
		/// </summary>
		private void CreateTopoSfcls(Rect rect)
		{
			if (topo != null)
			{
				topo.Close();
			}

			if (vLayer != null)
			{
				vLayer.DetachData();
				mapControl.EditHistory.DeleteDevEnv(vLayer.Handle);
			}

			topo = new TopoSFCls(regCls, rect);
			topo.ReSetConstructTopo();

			topo.CallBackEvent += new CallBackHandle(topo_CallBackEvent);

			vLayer = new VectorLayer(VectorLayerType.MemCls);
			vLayer.AttachData(topo.GetArcSfcls());
			mapControl.EditHistory.AppendDevEnv(vLayer.Handle);
		}

        /// <summary>
        /// Callback from the topology. A negative nop removes the previous history data and returns
        /// 1. Otherwise, when the changed feature has a geometry and its class belongs to the edit
        /// layer or the temporary layer, it is recorded as an atom operation typed by casting nop
        /// to OperationType; the return is then 0.
        /// </summary>
        private int topo_CallBackEvent(SFeatureCls sfcls, long oid, short nop)
		{
            short iRet = 0;
           
            if (nop < 0)
            {
                mapControl.EditHistory.RemovePreData();
                iRet = 1;
            }
            else
            {
                if (sfcls != null)
                {
                    MapLayer gLayer = GetLayerBySfcls(sfcls);

                     IGeometry geo = sfcls.GetGeometry(oid);
                        if (geo!= null && gLayer != null)
                        {
                            VectorAtomOperData vData = new VectorAtomOperData();
                            vData.OperType = (OperationType)nop;
                            vData.OperDataType = GetOperDataType(geo.Type);
                            vData.SetOperData(gLayer, oid, true);
                            mapControl.EditHistory.Append(vData);
                        }
                   
                }
            }
			return iRet;
		}

		/// <summary>
		/// Matches by native handle, first against the edited layer and then against the temporary
		/// arc layer; null when neither holds sfcls.
		/// </summary>
		private MapLayer GetLayerBySfcls(SFeatureCls sfcls)
		{
			if (sfcls != null)
			{
				if (layer != null)
				{
					IBasCls ibas = layer.GetData();
					if (ibas != null && (IntPtr)ibas.Handle == sfcls.Handle)
					{
						return layer;
					}
				}
				if (vLayer != null)
				{
					IBasCls ibas = vLayer.GetData();
					if (ibas != null && (IntPtr)ibas.Handle == sfcls.Handle)
					{
						return vLayer;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Maps geometry types to history data types; unlisted types fall back to Rectangle, the
		/// same value as GeoPolygon.
		/// </summary>
		private OperationDataType GetOperDataType(GeometryType geomType)
		{
            OperationDataType operDataType = OperationDataType.Rectangle;
			switch(geomType) 
			{
				case GeometryType.GeoPoint:
					operDataType = OperationDataType.Point;
					break;
				case GeometryType.GeoLinePlx:
					operDataType = OperationDataType.Line;
					break;
				case GeometryType.GeoLineVar:
					operDataType = OperationDataType.Arc;
					break;
				case GeometryType.GeoPolygon:
					operDataType = OperationDataType.Rectangle;
					break;
				case GeometryType.GeoPolygons:
					operDataType = OperationDataType.ComplexRectangle;
					break;
				default:
					break;
			}
			return operDataType;
		}

        /// <summary>
        /// Returns the first layer of the given edit type among the currently selected layers of
        /// the active map, or null.
        /// </summary>
        private MapLayer GetAcitveLayer(EditLayerType dataType)
		{
			MapLayer gLayer = null;
			if (mapControl != null)
			{
				Map gMap = mapControl.ActiveMap;
				if (gMap != null)
				{
                    List<MapLayer> gLayers = gMap.GetEditLayer(dataType, SelectLayerControl.OnlyCurSelectLayer);
					if (gLayers != null && gLayers.Count > 0)
					{
						gLayer = gLayers[0];
					}
				}
			}
			return gLayer;
		}

        /// <summary>
        /// Returns the index of the dot nearest dt by squared layer distance, or -1 for null input
        /// or no non-null dots; ties keep the earlier index. Example: dt (0,0) against (3,4) and
        /// (1,1) gives 25 and 2, so the result is 1.
        /// </summary>
        private int CalcMinDistance(Dots dts, Dot dt)
        {
            int iRet = -1;
            if (dts != null && dt != null)
            {
                double db = 0;
                int count = dts.Count;
                for (int i = 0; i < count; i++)
                {
                    Dot dtItem = dts.GetItem(i);
                    if (dtItem != null)
                    {
                        double dbTemp = (dt.X - dtItem.X) * (dt.X - dtItem.X) + (dt.Y - dtItem.Y) * (dt.Y - dtItem.Y);
                        if (dbTemp < db || iRet == -1)
                        {
                            db = dbTemp;
                            iRet = i;
                        }
                    }
                }
            }
            return iRet;
        }

		/// <summary>
		/// Draws a cross of two 10-pixel strokes centred on dt. The stroke ends are computed in
		/// window pixels and converted back to layer coordinates. Being drawn in XOR mode, a second
		/// call at the same point erases it.
		/// </summary>
		private void DrawCross(Dot dt)
		{
			if (dt != null)
			{
				Dot dtp = CoordinateTran.Lp2Wp(trans, layer, dt);
				Point pt = new Point((int)dtp.X, (int)dtp.Y);

				TransParam tp = OperTransformation.SetSourceSRef(trans, layer);

				EditXORDraw exr = new EditXORDraw(mapControl.Display);
				exr.Begin();

				exr.SetUnitMode(UnitMode.MapUnit);	
				exr.SetPen(1 , 6);

				Dot dtEnd = CoordinateTran.Wp2Lp(trans , layer , new Point(pt.X - 5 , pt.Y));
				Dot dtStart = CoordinateTran.Wp2Lp(trans , layer , new Point(pt.X + 5, pt.Y));

				Dot dtStart1 = CoordinateTran.Wp2Lp(trans, layer, new Point(pt.X, pt.Y - 5));
				Dot dtEnd1 = CoordinateTran.Wp2Lp(trans, layer, new Point(pt.X, pt.Y + 5));


				exr.DrawLine(dtEnd , dtStart , false);
				exr.DrawLine(dtStart1, dtEnd1 , false);

				exr.EndNoBlt();

				OperTransformation.ResumeSourceSRef(tp);
			}			
		}

		/// <summary>
		/// Capture radius in pixels from the GIS environment, or 5 when the radius is not positive
		/// or there is no control.
		/// </summary>
		private short GetSnapRadius()
		{
			int iSnapRadius = 5;
			if (mapControl != null)
			{
				SnapDefParam sap = new SnapDefParam();
				mapControl.GisEnvironment.GetSnapParam(ref sap);
				if (sap.CaptureRadius > 0)
				{
					iSnapRadius = sap.CaptureRadius;
				}
			}
			return (short)iSnapRadius;
		}

		#region RegEdgeMoveDots
		/// <summary>
		/// Clears any selection without saving, sets the topology-edit cursor, and reads the active
		/// arc edit layer and its feature class.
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

			mapControl.Cursor = MyCursors.TopoEdit;

			if (vLayer != null)
			{
				vLayer.DetachData();
				mapControl.EditHistory.DeleteDevEnv(vLayer.Handle);
			}

			regCls = null;
            layer = GetAcitveLayer(EditLayerType.Arc);
            if (layer != null && layer.GetData() != null)
            {
                regCls = layer.GetData() as SFeatureCls;
            }
		}

		/// <summary>
		/// bChanged is cleared before SaveData, so leaving the tool discards unsaved edits while
		/// still erasing the overlay and resetting state.
		/// </summary>
		private void RegEdgeMoveDots_Unactive(object sender, ToolEventArgs e)
		{
			bChanged = false;
			this.SaveData(newArcDts);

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
			
			if (topo != null)
			{
				topo.Close();
			}

			mapControl.Cursor = Cursors.Default;

			if (vLayer != null)
			{
				vLayer.DetachData();
				mapControl.EditHistory.DeleteDevEnv(vLayer.Handle);
			}

			regCls = null;
		}

		/// <summary>
		/// Cancel behaves exactly like deactivation.
		/// </summary>
		private void RegEdgeSparse_Cancel(object sender, ToolEventArgs e)
		{
			this.RegEdgeMoveDots_Unactive(sender, e);
		}

		/// <summary>
		/// Runs the same drawing as PostRefresh; because the overlay is XOR, drawing it before a
		/// refresh and again after leaves it shown once.
		/// </summary>
		private void RegEdgeOperation_PreRefresh(object sender, ToolEventArgs e)
		{
			this.RegEdgeMoveDots_PostRefresh(sender, e);
		}

		/// <summary>
		/// Redraws the overlay. With a selection, it draws movingDts while a vertex is being moved,
		/// otherwise newArcDts or oldArcDts, plus the segment cross. With no selection, it draws
		/// the selection box while it is being dragged. It is skipped while the accurate-input
		/// dialog is open.
		/// </summary>
		private void RegEdgeMoveDots_PostRefresh(object sender, ToolEventArgs e)
		{
			snapTool.PostRefresh();

			if (bAccurateInputing)
				return;

			if (HasSelected())
			{
				if (this.selArcID != -1)
				{
					//创建选中弧段橡皮线
					TransParam tp = OperTransformation.SetSourceSRef(trans , this.layer);
					EditXORDraw exr = new EditXORDraw(mapControl.Display);
					exr.Begin();
					//橡皮面中弧段
					if (this.crtIndex != -1)
					{
						DrawArc(exr , movingDts);
					}
					else
					{
						if (newArcDts != null)
						{
							DrawArc(exr , newArcDts);
						}
						else if (oldArcDts != null)
						{
							DrawArc(exr , oldArcDts);
						}
					}
					exr.EndNoBlt();
					OperTransformation.ResumeSourceSRef(tp);

					if(bSegmenting)
					{
						DrawCross(dtDownA);
					}

				}
			}
			else
			{
				if (bSelecting)
				{
					TransParam tp = OperTransformation.SetSourceSRef(trans , this.layer);

					EditXORDraw exr = new EditXORDraw(mapControl.Display);
					exr.Begin(IntPtr.Zero);

					// The corners are normalised so the minimum is the smaller value on each axis,
					// whichever way the box was dragged.
					exr.DrawRect(new Rect(dtDown.X < dtMove.X ? dtDown.X : dtMove.X , dtDown.Y < dtMove.Y ? dtDown.Y : dtMove.Y , dtDown.X > dtMove.X ? dtDown.X : dtMove.X , dtDown.Y > dtMove.Y ? dtDown.Y : dtMove.Y) , false);
					exr.EndNoBlt();

					OperTransformation.ResumeSourceSRef(tp);
				}
			}
		}
		#endregion

		/// <summary>
		/// Handles MoveDots changes while the accurate-input dialog is open. The circle at index is
		/// toggled first. If the dot changed, its local segments are erased, the new point stored
		/// and redrawn, and newArcDts is copied from movingDts. Finally the neighbour circle in the
		/// bNext direction is toggled, or the same dot when index is at that end.
		/// </summary>
		private void mds_DotChangedEvent(int index, bool bChanged, bool bNext, Dot newDot)
		{
            TransParam tp = OperTransformation.SetSourceSRef(trans , this.layer);
			
			EditXORDraw exr = new EditXORDraw(mapControl.Display);
			exr.Begin();
            
            exr.SetUnitMode(UnitMode.MapUnit);	
            exr.SetPen(1 , 2);
            exr.SetBrush(7, 0, 0, 0, 0);
            exr.DrawCircleFill(movingDts.GetItem(index), 5, false);

			if (bChanged)
			{
                crtIndex = index;
                this.bChanged = true;
                DrawLineAndDot(exr, movingDts, crtIndex, false);
                  // On a closed arc, when the first or last vertex changes, both ends are set to the new point.
                  movingDts.SetItem(crtIndex, newDot);
                  if (IsSealArc() && (crtIndex == 0 || crtIndex == movingDts.Count - 1))
                    {
                        movingDts.SetItem(0, newDot);
                        movingDts.SetItem(movingDts.Count - 1, newDot);
                    }
                    DrawLineAndDot(exr, movingDts, crtIndex, false);
                // newArcDts follows every change, so the save after the dialog stores the latest
                // position.
                newArcDts = movingDts.Clone();
			}

			if (bNext)
			{
				if (index < movingDts.Count - 1)
				{
					exr.DrawCircleFill(movingDts.GetItem(index + 1), 5, false);
				}
				else if (index == movingDts.Count - 1)
				{
					exr.DrawCircleFill(movingDts.GetItem(index), 5, false);
				}
			}
			else
			{
				if (index > 0)
				{
					exr.DrawCircleFill(movingDts.GetItem(index - 1), 5, false);
				}
				else if (index == 0)
				{
					exr.DrawCircleFill(movingDts.GetItem(index), 5, false);
				}
			}

            exr.EndAndBlt();

			OperTransformation.ResumeSourceSRef(tp);
		}

		#region Override
		/// <summary>
		/// Reports the current operation type as the tool's subtype.
		/// </summary>
		public override int SubType
		{
			get
			{
				return (int)this.operType;
			}
		}

		/// <summary>
		/// Hotkeys act only with a selected arc. In MovePnt, accurate input picks the vertex
		/// nearest the last mouse position, hides the other circles, runs the MoveDots dialog,
		/// redraws the circles and saves. The Cancel hotkey discards edits and ends the selection.
		/// Every key is then passed to snapTool.
		/// </summary>
		public override int OnKeyDown(object sender, KeyEventArgs e)
		{
			if (HasSelected())
			{
				HotKeyHelp hotHelp = new HotKeyHelp(mapControl.HotKeyManage);
				if (hotHelp.IsHotKey(hotHelp.InputEditGroup.AccurateInput, e))
				{
					if ((operType == RegEdgeOperType.MovePnt) && movingDts != null && movingDts.Count > 0)
                    {
                        bAccurateInputing = true;
                        Dot ptDotTemp = CoordinateTran.Wp2Lp(trans, layer, ptMove);
                        crtIndex = CalcMinDistance(movingDts, ptDotTemp);

                        //设置底图投影变换
                        TransParam tp = OperTransformation.SetSourceSRef(trans, layer);

                        EditXORDraw exr = new EditXORDraw(mapControl.Display);
                        exr.Begin();

                        exr.SetUnitMode(UnitMode.MapUnit);
                        exr.SetPen(1, 2);
                        exr.SetBrush(7, 0, 0, 0, 0);

                        // The loop stops before the last dot; on a closed arc that dot shares its
                        // position with the first.
                        for (int i = 0; i < movingDts.Count - 1; i++)
                        {
                            if (crtIndex != i)
                            {
                                exr.DrawCircleFill(movingDts.GetItem(i), 5, false);
                            }
                        }
                        exr.EndNoBlt();
                        //取消上一步底图投影变换
                        OperTransformation.ResumeSourceSRef(tp);



                        MoveDots mds = new MoveDots(movingDts, true, crtIndex);
                        mds.DotChangedEvent += new MoveDots.DotChangedHandle(mds_DotChangedEvent);
                        // Cancel clears bChanged, so the SaveData below drops every change made
                        // through the dialog, including changes already drawn.
                        if (mds.ShowDialog() == DialogResult.Cancel)
                        {
                            bChanged = false;
                        }

                        tp = OperTransformation.SetSourceSRef(trans, layer);

                        exr = new EditXORDraw(mapControl.Display);
                        exr.Begin();

                        exr.SetUnitMode(UnitMode.MapUnit);
                        exr.SetPen(1, 2);
                        exr.SetBrush(7, 0, 0, 0, 0);

                        exr.DrawCircleFill(movingDts.GetItem(mds.Index), 5, false);
                        mds.Dispose();

                        for (int i = 0; i < movingDts.Count - 1; i++)
                        {
                            exr.DrawCircleFill(movingDts.GetItem(i), 5, false);
                        }
                        exr.EndNoBlt();
                        OperTransformation.ResumeSourceSRef(tp);


                        bAccurateInputing = false;

                        // Saves at once, so the selection ends when the dialog closes.
                        SaveData(newArcDts);

                        if (operRegTipMessage != null)
                        {
                            operRegTipMessage.Process(MouseButtons.Right);
                        }
                    }
				}
				else if (hotHelp.IsHotKey(hotHelp.UniversalEditGroup.Cancel, e))
				{
					bChanged = false;
					SaveData(newArcDts);

					if (operRegTipMessage != null)
					{
						operRegTipMessage.Process(MouseButtons.Right);
					}
				}
			}			
			snapTool.OnKeyDown(sender, e);
			return 0;
		}

		/// <summary>
		/// Without a selection, a left press starts the selection box. With one, the press acts
		/// according to operType, and a right press then saves and ends the selection.
		/// </summary>
		public override int OnMouseDown(object sender, MouseEventArgs e)
		{
			this.snapTool.PostRefresh();

			if (!HasSelected())
			{
				#region 创建拓扑
				if (e.Button == MouseButtons.Left)
				{
					mapControl.Cursor = MyCursors.TopoEdit;
                    MapLayer gLayer = GetAcitveLayer(EditLayerType.Arc);
					// The box corner is stored in layer coordinates of the active arc layer.
					Dot dt = CoordinateTran.Wp2Lp(trans, gLayer, e.Location);
					double xmin = dt.X;
					double ymin = dt.Y;

					dtDown = new Dot();
					dtMove = new Dot();

					dtDown.X = xmin;
					dtDown.Y = ymin;
					dtMove.X = xmin;
					dtMove.Y = ymin;

					bRunning = true;

					// Capture keeps mouse messages coming to the view if the drag leaves it;
					// OnMouseUp or SaveData releases it.
					InterAPI.SetCapture(new HandleRef(this, mapControl.ViewHandle));
					bCapture = true;
					bSelecting = true;
				}
				#endregion
			}
			else
			{
				#region 改变弧段形状
                // AddPnt: a press on an existing vertex does nothing (crtIndex -1). A press near a
                // segment inserts the snapped point before the segment's end index and swaps the
                // old segment for the two new ones. Example: dots d0 d1 d2 with a hit on segment
                // d1-d2 returns 2, giving d0 d1 p d2.
                if (this.operType == RegEdgeOperType.AddPnt)
                {
                    crtIndex = IsPtOnDot(newArcDts, e.Location, GetSnapRadius());
                    if (crtIndex == -1)
                    {
                        Dot dt;
                        int iHead = -1;
                        int iEnd = -1;
                        int iLinIndex = IsPtOnLine(newArcDts, e.Location, GetSnapRadius(), out dt, out iHead, out iEnd);
                        if (iLinIndex != -1)
                        {
                            mapControl.Cursor = MyCursors.MoveDot;

                            Dot dtHead = null;
                            Dot dtEnd = null;
                            if (iHead != -1 && iEnd != -1)
                            {
                                dtHead = newArcDts.GetItem(iHead);
                                dtEnd = newArcDts.GetItem(iEnd);
                            }

                            Dot ptCrt = snapTool.OnMouseDown(sender, e);
                            ptCrt = CoordinateTran.Mp2Lp(trans, layer, ptCrt);

                            Dots tempDts = new Dots();
                            for (int i = 0; i < newArcDts.Count; i++)
                            {
                                if (i == iLinIndex)
                                {
                                    tempDts.Append(ptCrt);
                                }
                                tempDts.Append(newArcDts.GetItem(i));
                            }

                            //设置当前底图窗口投影变换状态为数据投影
                            TransParam tp = OperTransformation.SetSourceSRef(trans, layer);

                            EditXORDraw exr = new EditXORDraw(mapControl.Display);
                            exr.Begin();

                            exr.SetUnitMode(UnitMode.MapUnit);
                            exr.SetPen(1, 2);
                            exr.SetBrush(7, 0, 0, 0, 0);

                            if (dtHead != null && dtEnd != null)
                            {
                                exr.DrawLine(dtHead, dtEnd, false);
                                exr.DrawLine(dtHead, ptCrt, false);
                                exr.DrawLine(ptCrt, dtEnd, false);
                            }
                            exr.DrawCircleFill(ptCrt, 5, false);

                            exr.EndNoBlt();

                            //取消上一步底图投影转换状态
                            OperTransformation.ResumeSourceSRef(tp);
                            newArcDts = CloneDts(tempDts);
                            // Searching the new list under the cursor yields the inserted point,
                            // so the same drag can move it, unless an earlier dot is also in
                            // range.
                            crtIndex = IsPtOnDot(newArcDts, e.Location, GetSnapRadius());

                            if (operRegTipMessage != null)
                            {
                                operRegTipMessage.Process();
                            }
                        }

                        // movingDts restarts from the current list, so a following drag edits the
                        // updated shape.
                        movingDts = CloneDts(newArcDts);
                    }
                    else
                    {
                        crtIndex = -1;
                    }
                }
                else if (this.operType == RegEdgeOperType.DelPnt)
                {
                    // Only interior vertices can be deleted. The arc must keep at least four dots
                    // if closed and two if open; && binds tighter than ||, so the test reads
                    // (closed and more than 4) or (open and more than 2). Example: an open arc of
                    // 3 dots can lose its middle dot.
                    int iPtMove = IsPtOnDot(newArcDts, e.Location, GetSnapRadius());
                    if (iPtMove > 0 && iPtMove < newArcDts.Count - 1)
                    {
                        bool bdel = IsSealArc() && newArcDts.Count > 4 || !IsSealArc() && newArcDts.Count > 2;
                        if(bdel)
                        {
                            Dots dts = newArcDts.Clone();
                                if (newArcDts.Remove(iPtMove))
                            {
                                TransParam tp = OperTransformation.SetSourceSRef(trans, layer);

                            EditXORDraw exr1 = new EditXORDraw(mapControl.Display);
                            exr1.Begin();

                                DrawLineAndDot(exr1, dts, iPtMove, true);
                                exr1.DrawLine(dts.GetItem(iPtMove - 1), dts.GetItem(iPtMove + 1), false);

                            exr1.EndNoBlt();

                            //取消上一步底图投影转换状态
                            OperTransformation.ResumeSourceSRef(tp);

                            bChanged = true;
                            if (operRegTipMessage != null)
                            {
                                operRegTipMessage.Process();
                            }
                        }
                    }
                }
            }
                else if (this.operType == RegEdgeOperType.MovePnt)
				{
					// Records which vertex the press hit, or -1, and starts a fresh movingDts copy
					// for the drag.
					crtIndex = IsPtOnDot(newArcDts , e.Location , GetSnapRadius());
					movingDts = newArcDts.Clone();
				}
				else if (this.operType == RegEdgeOperType.Smooth)
				{
					// Segmented smoothing takes two clicks on the arc. The first sets point A and
					// draws a cross. The second must hit a segment whose index differs from A's by
					// more than one, then the stretch is smoothed and saved. Example: with indexA
					// 2, a hit returning 3 is ignored and 4 is accepted.
					if (this.bSegmenting)
					{
                        MapLayer gLayer = GetAcitveLayer(EditLayerType.Arc);
                        Dot dt;
                        int iHead = -1 ;
                        int iEnd = -1;
                        int iLinIndex = IsPtOnLine(newArcDts, e.Location, GetSnapRadius(), out dt, out iHead, out iEnd);
                        if (iLinIndex != -1)
                        {
                            if (dtDownA == null)
                            {
                                dtDownA = dt;
                                indexA = iLinIndex;
                                DrawCross(dtDownA);
                            }
                            else if (Math.Abs((iLinIndex - indexA)) > 1)
                            {
                                dtDownB = dt;
                                indexB = iLinIndex;
                                SegmentSmoothArc();
                            }
                            
                        }
					}
				}

				#endregion
			}

			if (HasSelected())
			{
				mark = true;
			}

			if (e.Button == MouseButtons.Right)
			{
				// A right press saves pending edits, when bChanged is set, and ends the selection
				// in every mode.
				SaveData(newArcDts);
				if (operRegTipMessage != null)
				{
					operRegTipMessage.Process(MouseButtons.Right);
				}
			}
			return 0;
		}

		/// <summary>
		/// Tracks the cursor. Without a selection, a left drag redraws the box. With a selection, a
		/// hover with no button sets the cursor over vertices. A left drag of crtIndex erases the
		/// vertex's local segments, moves it in movingDts to the snapped point and redraws.
		/// </summary>
		public override int OnMouseMove(object sender, MouseEventArgs e)
		{
			ptMove = e.Location;

			if (!HasSelected())
			{
				//创建拓扑区
				#region 创建拓扑
				if (bRunning)
				{
                    MapLayer gLayer = GetAcitveLayer(EditLayerType.Arc);
					TransParam tp = OperTransformation.SetSourceSRef(trans , gLayer);

					// The old corner is copied before dtMove changes, so drawing the previous box
					// again erases it before the new one is drawn.
					Dot dt = new Dot(dtMove.X , dtMove.Y);

					Dot dt1 = CoordinateTran.Wp2Lp(trans, gLayer, e.Location);
					dtMove.X = dt1.X;
					dtMove.Y = dt1.Y;

					if(e.Button == MouseButtons.Left)
					{
						EditXORDraw exr = new EditXORDraw(mapControl.Display);
						exr.Begin(IntPtr.Zero);

						exr.DrawRect(new Rect(dtDown.X < dt.X ? dtDown.X : dt.X , dtDown.Y < dt.Y ? dtDown.Y : dt.Y , dtDown.X > dt.X ? dtDown.X : dt.X , dtDown.Y > dt.Y ? dtDown.Y : dt.Y) , false);
						exr.DrawRect(new Rect(dtDown.X < dtMove.X ? dtDown.X : dtMove.X , dtDown.Y < dtMove.Y ? dtDown.Y : dtMove.Y , dtDown.X > dtMove.X ? dtDown.X : dtMove.X , dtDown.Y > dtMove.Y ? dtDown.Y : dtMove.Y) , false);
						exr.EndNoBlt();
					}
					OperTransformation.ResumeSourceSRef(tp);
				}
				#endregion
			}
			else
			{
				//设置橡皮线函数库状态投影转换
				#region 改变弧段形状投影转换
				
				if(crtIndex < 0)
					if(e.Button == MouseButtons.None)
				{
					Dot ptCrt = this.snapTool.OnMouseDown(sender, e);
					ptCrt = CoordinateTran.Mp2Lp(trans, layer, ptCrt);

					if (this.operType == RegEdgeOperType.MovePnt || operType == RegEdgeOperType.DelPnt || operType == RegEdgeOperType.Smooth)
					{
						if (IsPtOnDot(newArcDts, e.Location, GetSnapRadius()) >=0)
						{
							mapControl.Cursor = MyCursors.MoveDot;
						}
						else
						{
							mapControl.Cursor = MyCursors.TopoEdit;
						}
					}
				}

				if (crtIndex >= 0 && e.Button == MouseButtons.Left)
				{
					mapControl.Cursor = MyCursors.MoveDot;
					
					Dot ptCrt = this.snapTool.OnMouseDown(sender, e);
					ptCrt = CoordinateTran.Mp2Lp(trans, layer, ptCrt);
					
					TransParam tp = OperTransformation.SetSourceSRef(trans , layer);

					EditXORDraw exr = new EditXORDraw(mapControl.Display);
					exr.Begin();

					DrawLineAndDot(exr , movingDts , crtIndex , true);

					// Only movingDts changes here; the move reaches newArcDts on mouse up.
					movingDts.SetItem(crtIndex , ptCrt);

					DrawLineAndDot(exr , movingDts , crtIndex , true);

					exr.EndNoBlt();

					OperTransformation.ResumeSourceSRef(tp);

					this.snapTool.OnMouseMove(sender, e);
				}

				#endregion
			}

			return 0;
		}

		/// <summary>
		/// Always releases mouse capture. Ending a selection drag re-reads the edit layer and
		/// erases the box. If the box passes HasHitData, a topology over the visible extent is
		/// built and the first arc hit is selected; Smooth and Sparse then prompt at once. Ending a
		/// vertex drag commits the snapped point into newArcDts.
		/// </summary>
		public override int OnMouseUp(object sender, MouseEventArgs e)
		{
			this.snapTool.PostRefresh();
			
			if(bCapture)
			{
				InterAPI.ReleaseCapture();
				bCapture = false;
			}

			if (!HasSelected())
			{
				#region 创建拓扑
				if (bRunning)
				{
                    layer = GetAcitveLayer(EditLayerType.Arc);
                    if (layer != null && layer.GetData() != null)
                    {
                        regCls = layer.GetData() as SFeatureCls;
                    }

					Dot dtt = new Dot(dtMove.X , dtMove.Y);
                    
					Dot dt = CoordinateTran.Wp2Lp(trans, layer, e.Location);

					double xmin = dt.X;
					double ymin = dt.Y;
					dtMove.X = dt.X;
					dtMove.Y = dt.Y;

					if(e.Button == MouseButtons.Left)
					{
						bSelecting = false;

						TransParam tp = OperTransformation.SetSourceSRef(trans , layer);

						EditXORDraw exr = new EditXORDraw(mapControl.Display);
						exr.Begin(IntPtr.Zero);

						exr.DrawRect(new Rect(dtDown.X < dtt.X ? dtDown.X : dtt.X , dtDown.Y < dtt.Y ? dtDown.Y : dtt.Y , dtDown.X > dtt.X ? dtDown.X : dtt.X , dtDown.Y > dtt.Y ? dtDown.Y : dtt.Y) , false);
						exr.EndNoBlt();

						OperTransformation.ResumeSourceSRef(tp);


						Rect rt = new Rect(dtDown.X < dtMove.X ? dtDown.X : dtMove.X , dtDown.Y < dtMove.Y ? dtDown.Y : dtMove.Y , dtDown.X > dtMove.X ? dtDown.X : dtMove.X , dtDown.Y > dtMove.Y ? dtDown.Y : dtMove.Y);

						// A press and release at the same place becomes a box 3 pixels each way
						// around the cursor, so a plain click can pick an arc.
						if (this.IsEqual(dtMove.X, dtDown.X) && this.IsEqual(dtMove.Y, dtDown.Y))
						{
							double dl = 0.0;
							double dr = 0.0;
							dt = CoordinateTran.Wp2Lp(trans, layer, new Point(e.X - 3, e.Y - 3));
							xmin = dt.X;
							ymin = dt.Y;
							dt = CoordinateTran.Wp2Lp(trans, layer, new Point(e.X + 3, e.Y + 3));
							dl = dt.X;
							dr = dt.Y;
							rt = new Rect(xmin < dl ? xmin : dl , ymin < dr ? ymin : dr  , xmin > dl ? xmin : dl  , ymin > dr ? ymin : dr);
						}

						if (regCls != null)
						{
							if (HasHitData(rt))
							{
                                // The topology covers the whole displayed extent converted to
                                // layer coordinates; the box only chooses which arc is selected.
                                CreateTopoSfcls(RectMp2Lp(mapControl.DispRect));

                                List<long> arcLst = topo.QueryArc(rt);
							if (arcLst != null && arcLst.Count > 0)
							{
								EditDefParam edp = new EditDefParam();
								mapControl.GisEnvironment.GetEditParam(ref edp);
								// When several arcs are hit, the first one in the QueryArc list is
								// taken.
								selArcID = arcLst[0];
								DrawArc(topo);

								bChanged = false;
								if (operType == RegEdgeOperType.Smooth)
								{
									if ((smParams == null))
									{
										smParams = new SmoothParams();
									}

									smParams.Radius = edp.SmoothRadius;

									smParams.SetDistance(GisMath.CaculateTMDis(newArcDts));

									if (operRegTipMessage != null)
									{
										operRegTipMessage.Process();
									}

									// OK with Segment switches to two-click segmented smoothing
									// and keeps the selection. OK without Segment smooths and
									// saves the whole arc. Any other result ends the selection
									// without changes, since bChanged is still false.
									if (smParams.ShowDialog() == DialogResult.OK)
									{
										if(smParams.Segment)
										{
											this.bSegmenting = true;
											indexA = -1;
											indexB = -1;
											dtDownA = null;
											dtDownB = null;
										}
										else
										{
											bChanged = true;
											SmoothArc(smParams.SmoothType , smParams.Radius);
											SaveData(newArcDts);
										}
									}
									else
									{
										SaveData(newArcDts);
									}

									if (operRegTipMessage != null)
									{
										operRegTipMessage.Process(MouseButtons.Right);
									}

								}
								else if (operType == RegEdgeOperType.Sparse)
								{
									InputRadius ir = new InputRadius();
									ir.Radius = edp.ReduceRate;
									ir.SetDistance(GisMath.CaculateTMDis(newArcDts));

									if (operRegTipMessage != null)
									{
										operRegTipMessage.Process();
									}

									// Thinning is applied only on OK, but SaveData runs either
									// way, so the selection always ends here.
									if (ir.ShowDialog() == DialogResult.OK)
									{
										bChanged = true;
										SparseArc(ir.Radius);
									}
									
									SaveData(newArcDts);

									if (operRegTipMessage != null)
									{
										operRegTipMessage.Process(MouseButtons.Right);
									}
								}
								if ((operType == RegEdgeOperType.MovePnt || operType == RegEdgeOperType.DelPnt) && operRegTipMessage != null)
								{
									operRegTipMessage.Process();
								}
							}
							}
                        }
                    }
				}
				#endregion
			}
			else
			{
				#region 改变弧段形状
				if(crtIndex >= 0)
				{
					mapControl.Cursor = MyCursors.TopoEdit;

					Dot ptCrt = snapTool.OnMouseDown(sender, e);
					ptCrt = CoordinateTran.Mp2Lp(trans, layer, ptCrt);
					double x = ptCrt.X;
					double y = ptCrt.Y;
					// For a closed arc, dragging either end moves both copies of the shared node,
					// so the ring stays closed.
					if (IsSealArc() && (crtIndex == 0 || crtIndex == newArcDts.Count - 1))
					{
						newArcDts.SetItem(0, new Dot(x, y));
						newArcDts.SetItem(newArcDts.Count - 1, new Dot(x, y));
					}
					else
					{
						newArcDts.SetItem(crtIndex, new Dot(x, y));
					}
					
					
					bChanged = true;
					// Moves stay in newArcDts; they reach the topology only through a later
					// SaveData.
					crtIndex = -1;

					if(operType == RegEdgeOperType.MovePnt && operRegTipMessage != null)
					{
						operRegTipMessage.Process();
					}
				}
				#endregion

			}

			return 0;
		}

		/// <summary>
		/// Returns 1 once after a press made while an arc was selected, clearing the flag;
		/// otherwise returns 0.
		/// </summary>
		public override int OnContextMenu(int X , int Y)
		{
			if (mark)
			{
				mark = false;
				return 1;
			}
			return 0;
		}

		public override int OnKeyUp(object sender, KeyEventArgs e)
		{
			// Key releases go only to the snap tool.
			this.snapTool.OnKeyUp(sender, e);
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
		#endregion
	}
}
