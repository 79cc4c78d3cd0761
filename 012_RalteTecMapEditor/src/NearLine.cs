/*
 * Implements a two-click map tool that works on two line objects: the first left click picks a
 * line and loads its sketch, and a second click on a different line in the same layer loads that
 * target and runs EditOperate.NearTo between them. Clicks are routed into an internal SelectTool
 * limited to lines on visible layers, and its Selected event drives every state change.
 * m_MapLayer, m_FirstOid and the cached sketch list hold the first pick between clicks. They are
 * reset after each second-click attempt or by the context menu. Successful results are written
 * back inside one edit-history record, and a tip message is advanced at each step.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.WorkSpace.Plugin;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;	
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoMap.EditUtility;
using RalteTec.MapEditor.Plugin;
namespace RalteTec.MapEditor
{
	public class NearLine : GISBasTool
	{
		private MapControl m_control = null;
		private SelectTool m_SelectTool = null;
		private MapLayer m_MapLayer = null;
		/// <summary>
		/// -1 means no first line is held; SelectTool_Selected and OnContextMenu both test this
		/// value.
		/// </summary>
		private long m_FirstOid = -1;
		private long m_SecondOid = -1;
		private LineOperTipMessage operLineTipMessage = null;

		/// <summary>
		/// 选中数据对象的图元的索引，一个图元拆分开了来捕捉
		/// </summary>
		private GisSketchList m_GisSketchList = null;

		/// <summary>
		/// Sketch-list indices of the nodes loaded for the first line. An empty list after loading
		/// aborts the pick, and GetDots reads entry 0.
		/// </summary>
		private List<int> m_CurSketchNodeIndex = new List<int>();

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="control"></param>
		/// <param name="trans"></param>
		public NearLine(MapControl control, Transformation trans, bool addPonitOnMatherLine)
		{
			m_control = control;
			// Fixed at construction; it selects the tip message type, the SubType value and
			// whether the first line is also written back.
			m_AddPonitOnMatherLine = addPonitOnMatherLine;
			SelectOption selOption = new SelectOption();
			selOption.DataType = SelectDataType.OnlyLine;
			selOption.LayerCtrl = SelectLayerControl.VisibleLayers;
			selOption.SelMode = SelectMode.Normal;
			selOption.UnMode = UnionMode.FirstOrDefault;

			// Click selection with a touch query; SelectTool_Selected is the only place where
			// picks are processed.
			m_SelectTool = new SelectTool(control, SelectType.Click, selOption, SpaQueryMode.SQM_TOUCH, null);
			m_SelectTool.Selected += new SelectTool.SelectHandler(SelectTool_Selected);
			Active += new ToolEventHandler(tool_Active);
			Unactive += new ToolEventHandler(tool_Unactive);
			Cancel += new ToolEventHandler(tool_Cancel);
			PostRefresh += new ToolEventHandler(tool_PostRefresh);

			//提示信息
			if (!addPonitOnMatherLine)
			{
				//捕捉或剪切组合线
				operLineTipMessage = new LineOperTipMessage((int)LineOperTipMessage.LineOperType.NearLineDef, control);
				operLineTipMessage.Process();
			}
			else
			{
				//生成联动线、自动补点或自动捕捉
				operLineTipMessage = new LineOperTipMessage((int)LineOperTipMessage.LineOperType.NearLineAPnt, control);
				operLineTipMessage.Process();

			}
		}
		/// <summary>
		/// 激活工具 绘图控件重绘时，各工具的外观会更新
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tool_Active(object sender, GISEventArgs e)
		{
			// Clears any running flash, restarts the select tool and then flashes the current
			// selection again.
			m_control.EndFlash();
			m_control.Cursor = Cursors.Cross;
			m_SelectTool.Start();
			m_control.FlashSelectSet();
		}

		private void tool_Unactive(object sender, GISEventArgs e)
		{
			m_SelectTool.Pause();
		}

		private void tool_Cancel(object sender, GISEventArgs e)
		{
			m_SelectTool.Cancel();
			m_control.Cursor = Cursors.Default;
		}
		private void tool_PostRefresh(object sender, GISEventArgs e)
		{
			m_SelectTool.PostRefresh();
		}

		/// <summary>
		/// 根据鼠标按键鉴别
		/// [Left - 左键操作；Right - ]
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_control.Cursor = Cursors.Cross;
			if (e.Button == MouseButtons.Left)
			{
				m_SelectTool.PostRefresh();
				// Down and up are sent with the same event, so one left press completes a click
				// selection inside the SelectTool.
				m_SelectTool.OnMouseDown(sender, e);
				m_SelectTool.OnMouseUp(sender, e);
			}
			else if (e.Button == MouseButtons.Right && hasSelected)
			{
				// A right click only advances the tip while a first line is held. It clears
				// hasSelected but leaves m_FirstOid and the loaded sketch in place.
				if (operLineTipMessage != null)
				{
					operLineTipMessage.Process(e.Button);
					hasSelected = false;
				}
			}
			return 0;

		}

		/// <summary>
		/// Handles both clicks. Only the first item of the selection set, and the first ID in it,
		/// is used.
		/// </summary>
		private void SelectTool_Selected(object sender, SelectEventArgs e)
		{
			if (e.IsSuccess && e.SelSet != null)
			{
				List<SelectSetItem> selectSetItemList = e.SelSet.Get();
				if (selectSetItemList.Count > 0)
				{
					//目前不支持多选
					SelectSetItem selItem = selectSetItemList[0];
					if (selItem.IDList.Count > 0)
					{
						// A new first pick starts when nothing is held or the click lands on
						// another layer. Clicking the held line again matches neither branch, so
						// nothing happens.
						if (m_MapLayer == null || m_FirstOid == -1 || m_MapLayer.Handle != selItem.Layer.Handle)
						{
							m_MapLayer = selItem.Layer;
							m_FirstOid = selItem.IDList[0];
							GisSketchList gsl = GetGisSketchList();
							gsl.Clear();
							m_CurSketchNodeIndex.Clear();
							List<SketchNode> secs = new List<SketchNode>();
							// LoadFrom fills secs with the object's nodes; each node's index in
							// the cached list is recorded for later lookup.
							gsl.LoadFrom(selItem.Layer, m_FirstOid, ref secs);
							foreach(SketchNode node in secs)
							{
								m_CurSketchNodeIndex.Add(gsl.GetNodeIndex(node));
							}
							if (m_CurSketchNodeIndex.Count == 0)
							{
								return;
							}
							//选中这条线 
							List<Dots> pts = null;
							NodeType type;
							secs[0].GetDots(out pts, out type);
							// Replaces the map selection with only the first line so that it
							// flashes as the held object.
							SelectSet selSet = m_control.ActiveMap.GetSelectSet();
							selSet.Clear();
							List<long> idList = new List<long>();
							idList.Add(m_FirstOid);
							selSet.Append(selItem.Layer, idList);
							m_control.FlashSelectSet();
							//显示提示信息  继续捕捉目标
							if (operLineTipMessage != null)
							{
								operLineTipMessage.Process();
								hasSelected = true;
							}
						}
						else if (m_MapLayer.Handle == selItem.Layer.Handle && m_FirstOid != selItem.IDList[0])
						{
							//捕捉其他线、将最近点捕捉到其上或在此上自动添加新点
							m_SecondOid = selItem.IDList[0];
							//目标线图元
							GisSketchList gslO = new GisSketchList();
							// The target list is built fresh on every second click and attached to
							// the same edit history as the cached list.
							gslO.AttachHistory(m_control.EditHistory);
							List<SketchNode> secsO = new List<SketchNode>();
							long objID = selItem.IDList[0];
							gslO.LoadFrom(selItem.Layer, selItem.IDList[0], ref secsO);
							// The target must load as exactly one node with one Dots set.
							// Otherwise the method returns without resetting, so the first line
							// stays held.
							if (secsO.Count != 1)
							{
								return;
							}
							List<Dots> ptsO = null;
							NodeType typeO;
							secsO[0].GetDots(out ptsO, out typeO);
							if (ptsO.Count != 1)
							{
								return;
							}
							//第一次捕捉的图元
							CrossStruct param = new CrossStruct();
							SketchNode secF = GetGisSketchList()[0];
							SketchNode secO = gslO[0];
							// NearTo is tried with argument 1 first, then with 0 only when the
							// result is zero or negative. A positive result counts as success.
							int rtn = EditOperate.NearTo(secF, secO, this.m_AddPonitOnMatherLine, 1, param);
							if (rtn <= 0)
							{
								rtn = EditOperate.NearTo(secF, secO, this.m_AddPonitOnMatherLine, 0, param);
							}
							secF.Dispose();
							secO.Dispose();
							if (rtn > 0)
							{
								// Start and End wrap both UpdateTo calls in one history record
								// named by this tool's ToString.
								m_control.EditHistory.Start(this.ToString());
								m_control.EditHistory.AppendDevEnv(m_control.ActiveMap.Handle);

								// The first line is written back only in add-point mode; the
								// target is written back in both modes.
								if (this.m_AddPonitOnMatherLine)
								{
									GetGisSketchList().UpdateTo();
								}
								gslO.UpdateTo();

								m_control.EditHistory.End();

								// When TryRefresh reports zero or less, the first line is drawn
								// directly in XOR mode under the layer's spatial reference, which
								// is then restored.
								if (m_control.TryRefresh() <= 0)
								{
									TransParam oldTrans = OperTransformation.SetSourceSRef(m_control.Transformation, m_MapLayer);
									EditXORDraw.DrawElem(m_control.Display, m_MapLayer, m_FirstOid, EditDrawMode.All, true);
									OperTransformation.ResumeSourceSRef(oldTrans);
									m_SelectTool.PostRefresh();
								}
							}
							// This reset runs whether NearTo succeeded or not, so each attempt
							// needs a fresh first pick.
							m_control.ActiveMap.GetSelectSet().Clear();
							m_control.EndFlash();
							m_MapLayer = null;
							m_FirstOid = -1;
							m_SecondOid = -1;
							m_CurSketchNodeIndex.Clear();
							GisSketchList gsl = GetGisSketchList();
							gsl.Clear();
							//新的捕捉提示
							if (operLineTipMessage != null)
							{
								// Passing a right button moves the tip message on to the next
								// capture, as a real right click would.
								operLineTipMessage.Process(System.Windows.Forms.MouseButtons.Right);
								hasSelected = false;
							}
						}
					}
				}
			}
		}

		public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			return 0;
		}

		public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			return 0;
		}

		public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			return 0;
		}

		public override int OnMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			return 0;
		}

		public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			return 0;
		}

		public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			HotKeyHelp hotKeyHelp = new HotKeyHelp(this.m_control.HotKeyManage);
			// The Cancel hotkey acts like the right-click branch of OnMouseDown.
			if (hotKeyHelp.IsHotKey(hotKeyHelp.InputEditGroup.Cancel, e))
			{
				if (operLineTipMessage != null &&hasSelected)
				{
					operLineTipMessage.Process(MouseButtons.Right);
					hasSelected = false;
				}
			}
			return 0;
		}


		/// <summary>
		/// Returns 1 when it dropped a held first pick, 0 otherwise. Unlike the reset after a
		/// second click, it leaves the map selection, hasSelected and the tip message unchanged.
		/// </summary>
		public override int OnContextMenu(int X, int Y)
		{
			if (m_FirstOid != -1)
			{
				m_control.EndFlash();
				m_CurSketchNodeIndex.Clear();
				m_FirstOid = -1;
				m_SecondOid = -1;
				m_MapLayer = null;
				GisSketchList gsl = GetGisSketchList();
				gsl.Clear();
				return 1;
			}
			else
				return 0;
		}

		/// <summary>
		/// 临时使用Subtype 来区分点
		/// </summary>
		public override int SubType
		{
			get
			{
				// 0 in snap mode, 1 in add-point mode.
				if (!m_AddPonitOnMatherLine)
				{
					return 0;
				}
				else return 1;
			}
		}

		/// <summary>
		/// Lazily creates a single sketch list for the first line and attaches it to the edit
		/// history once. Later picks reuse it and only clear it.
		/// </summary>
		private GisSketchList GetGisSketchList()
		{
			if (m_GisSketchList == null)
			{
				m_GisSketchList = new GisSketchList();
				m_GisSketchList.AttachHistory(m_control.EditHistory);
			}
			return m_GisSketchList;
		}

		/// <summary>
		/// Returns the first Dots of the node at the first recorded index, or null when there is no
		/// node or no dots. m_CurSketchNodeIndex must be non-empty, or the list indexer throws.
		/// </summary>
		private Dots GetDots()
		{
			GisSketchList gsl = GetGisSketchList();

			List<Dots> pts = null;
			NodeType type = NodeType.NullType;
			SketchNode sec = gsl[m_CurSketchNodeIndex[0]];
			if (sec != null)
			{
				sec.GetDots(out pts, out type);
				sec.Dispose();
				if (pts != null && pts.Count > 0)
				{
					return pts[0];
				}
			}
			return null;
		}
		/// <summary>
		/// 是否选中了捕捉线
		/// </summary>
		private bool hasSelected = false;

		/// <summary>
		/// 是否在匹配线上加点
		/// false-捕捉匹配线到当前线上的最近点
		/// true-在匹配线上打点
		/// </summary>
		private bool m_AddPonitOnMatherLine = false;

	}
}
