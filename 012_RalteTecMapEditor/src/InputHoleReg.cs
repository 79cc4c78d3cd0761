/*
 * Implements a map-editor sketch tool for drawing a region with holes. The first ring drawn
 * becomes the outer boundary, and each later ring, begun after a partial finish, becomes a hole.
 * Each ring is a Lin_Node that pairs a sketch node with the interaction tool feeding it mouse
 * input. The nodes sit on a stack whose bottom is the outer ring and whose top is the ring in
 * progress. Mouse and hotkey handlers pass input to the current tool, and IsValidity and
 * IsValidCir reject points or rings that self-intersect, leave the outer ring or enter an earlier
 * hole. Finishing merges every ring into one node and saves it to the active region layer as one
 * edit-history step; cancelling discards them all.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Info;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
	/// <summary>
	/// 交互输入洞的类
	/// </summary>
	public class InputHoleReg : SketchTool
	{
		/// <summary>
		/// 绘制的结点栈
		/// </summary>
		private Stack<Lin_Node> skNodeStack = new Stack<Lin_Node>();
		/// <summary>
		/// 绘制的操作类型
		/// </summary>
		private RalteTec.GISControl.IATool.IABasTool iaTool = null;
		/// <summary>
		/// 是否是第一次
		/// </summary>
		private bool isFirstPntFlg = true;
		/// <summary>
		/// 宽度
		/// </summary>
		private double angle = 0;
		/// <summary>
		/// 宽度是否有效
		/// </summary>
		private bool isAngle = false;
		/// <summary>
		/// 地图控件
		/// </summary>
		private MapControl mapControl = null;
		/// <summary>
		/// 空间参考信息
		/// </summary>
		private RalteTec.GeoMap.Transformation transformation = null;

		/// <summary>
		/// 绘制完成标识
		/// </summary>
		private bool isFinished = true;
		/// <summary>
		/// 部分绘制完成标识
		/// </summary>
		private bool isPartFinished = true;
		/// <summary>
		/// Set to true for the whole of OnKeyDown so that the synthetic clicks sent by precise
		/// coordinate input do not update the tip message inside OnMouseDown; the key branch
		/// updates the tip itself afterwards.
		/// </summary>
		private bool outUse = false;
		/// <summary>
		/// 第一个点在地图上位置
		/// </summary>
		private RalteTec.GeoObjects.Geometry.Dot dotFirst=new RalteTec.GeoObjects.Geometry.Dot();
		/// <summary>
		/// 鼠标弹起的当前点
		/// </summary>
		private System.Drawing.Point pointUp = new Point();
		/// <summary>
		/// 鼠标移动的当前点
		/// </summary>
		private System.Drawing.Point pointMove = new Point();
		/// <summary>
		/// 菜单是否打开
		/// </summary>
		private bool isMenuOpened = false;
		/// <summary>
		/// 提示信息
		/// </summary>
		private RalteTec.MapEditor.Plugin.RegTipMessage tipMessage;
		/// <summary>
		/// 是否画过点，文字的变化
		/// </summary>
		private bool hasClicked = false;
		/// <summary>
		/// 是否部分完成
		/// </summary>
		private bool hasParted = false;
		/// <summary>
		/// 右键是否按下
		/// </summary>
		private bool isRightButtonDown = false;
		/// <summary>
		/// 绘制的参数信息的信息的信息
		/// </summary>
		private GeoObjects.Info.RegInfo regInfo = new RegInfo();
		/// <summary>
		/// 绘制类型
		/// </summary>
		private LinType linType;
		/// <summary>
		/// Popup menu components, all created in CreateMenu and shown by OnContextMenu; every
		/// item's click is routed to OnContextMenu_Click, which tells them apart by reference.
		/// </summary>
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private DevExpress.XtraBars.BarButtonItem finishBItem;
		private DevExpress.XtraBars.BarButtonItem partFinishBItem;
		private DevExpress.XtraBars.BarButtonItem cancelBItem;
		private DevExpress.XtraBars.BarCheckItem radomBItem;
		private DevExpress.XtraBars.BarCheckItem bezierBItem;
		private DevExpress.XtraBars.BarCheckItem rectBItem;
		private DevExpress.XtraBars.BarCheckItem ellipBItem;
		private DevExpress.XtraBars.BarCheckItem centerCircleBItem;
		private DevExpress.XtraBars.BarCheckItem circumcircleBItem;
		private DevExpress.XtraBars.BarCheckItem incircleBItem;
		private DevExpress.XtraBars.BarCheckItem parallelogramBItem;
		private DevExpress.XtraBars.BarButtonItem graParSettingBItem;
		private DevExpress.XtraBars.BarButtonItem quitBItem;
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="control"></param>
		public InputHoleReg(MapControl control, RalteTec.GeoMap.Transformation transformation) : base(control)
		{
			// The control is stored before anything else because CreateMenu binds the bar manager
			// to it and the tip message is created for it.
			this.mapControl = control;
			mapControl.Focus();
			this.transformation = transformation;
			// A null transformation argument is allowed; the map control's own transformation is
			// then used for every screen/map conversion in this tool.
			if (this.transformation == null && mapControl != null)
			{
				this.transformation = mapControl.Transformation;
			}
			// The menu has to exist before any right click, since OnContextMenu shows popupMenu1
			// without a null check.
			CreateMenu();
			//默认绘制类型
			linType = LinType.Random;			
			//基础事件
			this.Active += new ToolEventHandler(InputHoleReg_Active);
			// Activation creates the first interaction tool and deactivation pauses it, so drawing
			// resumes where it stopped when the tool is reactivated.
			this.Unactive += new ToolEventHandler(InputHoleReg_Unactive);
			this.Cancel += new ToolEventHandler(InputHoleReg_Cancel);
			this.PreRefresh += new ToolEventHandler(InputHoleReg_PreRefresh);
			this.PostRefresh += new ToolEventHandler(InputHoleReg_PostRefresh);
			//提示信息
			tipMessage = new RegTipMessage(14, control);
			// Starts the tip in its not-yet-drawing state; later handlers pass true after a
			// partial finish and false after finish or cancel.
			tipMessage.Process(false);

		}

		/// <summary>
		/// 重载属性需要加以实现，文字点、线，区类t
		/// </summary>
		public override int SubType
		{
			get
			{
				// Always reports sub-type 0 for this tool.
				return 0;
			}
		}

		/// <summary>
		/// 右键弹出菜单
		/// </summary>
		public override int OnContextMenu(int X, int Y)
		{
			// X and Y arrive in map-control client coordinates and are converted to screen
			// coordinates, which the popup needs; returning 1 reports the context menu as handled.
			this.popupMenu1.ShowPopup(this.barManager1, mapControl.PointToScreen(new Point(X, Y)));
			return 1;
		}
		/// <summary>
		/// 处理按键按下的消息
		/// </summary>
		/// <param name="e">按下的键</param>
		public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Every hotkey branch below runs first, and then the key is still forwarded to the
			// current interaction tool, so the tool also sees keys this method has already acted
			// on.
			int ret = 0;
			outUse = true;
			// Hotkey bindings are read from the map control's hotkey manager on every key press,
			// so changes to the bindings take effect without recreating the tool.
			HotKeyHelp hotkeyhelp = new HotKeyHelp(mapControl.HotKeyManage);

			// Precise input: a dialog opens with the map coordinates under the last mouse
			// position, and the confirmed coordinates are fed in as if the user had clicked there.
			if (hotkeyhelp.IsHotKey(hotkeyhelp.InputEditGroup.AccurateInput, e))//定位
			{
				//ctrl+enter
				RalteTec.GeoMap.MapLayer mapLayer = GetAcitveLayer(EditLayerType.RegionLayer);
				double xmp = 0,
					   ymp = 0;
				//转换  ture
				CoordinateTran.WpToMp(transformation, mapLayer, pointMove.X, pointMove.Y, ref xmp, ref ymp);
				InputLocationForm frm = new InputLocationForm(xmp, ymp);
				if (frm.ShowDialog() == DialogResult.OK)
				{
					//转换 false
					RalteTec.GeoObjects.Geometry.Dot dotInput = CoordinateTran.Mp2Wp(transformation, mapLayer, new RalteTec.GeoObjects.Geometry.Dot(frm.X, frm.Y));
					// A move, down and up are replayed at the screen position of the typed point,
					// so the new vertex goes through the same validity checks and tool logic as a
					// real click.
					OnMouseMove(sender, new MouseEventArgs(MouseButtons.None, 1, (int)dotInput.X, (int)dotInput.Y, 120));
					OnMouseDown(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)dotInput.X, (int)dotInput.Y, 120));
					OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, (int)dotInput.X, (int)dotInput.Y, 120));

					//刷新点到结点中
					List<RalteTec.GeoObjects.Geometry.Dots3D> dotLstList = null;
					// Initial value only; GetDots overwrites both outputs.
					NodeType ntType = NodeType.NDT_From;
					if (this.iaTool != null)
					{
						//获得绘制的结点

						GetIANode(iaTool).GetDots(out dotLstList, out ntType);
						//删除绘制时最后一个点
						int vertIndex = 0;
						// The replayed click added a vertex at integer pixel coordinates. That
						// vertex is deleted here and the exact typed map coordinates are appended
						// in its place, so precision is not lost to pixel rounding.
						if (dotLstList != null && dotLstList.Count > 0)
						{
							// Index of the last vertex in the last part, e.g. a part with 5
							// vertices gives index 4.
							vertIndex = dotLstList[dotLstList.Count - 1].Count - 1;
							GetIANode(iaTool).DeleteDot(vertIndex, vertIndex);
						}
						//插入输入点
						RalteTec.GeoObjects.Geometry.Dot inputDot = new RalteTec.GeoObjects.Geometry.Dot(frm.X, frm.Y);
						// The typed point is stored with Z set to 0, the same way SaveNode and
						// CreateGeoPolygon treat Z.
						GetIANode(iaTool).AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(inputDot.X, inputDot.Y, 0));

						// outUse kept OnMouseDown from updating the tip during the replayed click,
						// so it is updated here instead.
						if (tipMessage != null)
						{
							tipMessage.Process(MouseButtons.Left);
							hasClicked = true;
						}
					}

				}
			}
			else if (hotkeyhelp.IsHotKey(hotkeyhelp.InputEditGroup.Cancel, e) && this.iaTool != null)//取消
			{
				// Cancel discards every ring, including rings already part-finished, and
				// immediately starts a fresh tool so the user can go on drawing.
				OnCancelClick();
				if (hasClicked)
				{
					if (tipMessage != null)
					{
						tipMessage.Process(false);
						hasClicked = false;
					}
				}
			}
			else if (hotkeyhelp.IsHotKey(hotkeyhelp.InputEditGroup.Exit, e) && this.iaTool != null)//退出
			{
				// Exit discards all rings and then unsets this tool on the map control; the key is
				// still forwarded to the discarded tool reference afterwards only if it is
				// non-null.
				OnCancelClick();
				this.mapControl.SetBasTool(null);
				this.mapControl.Cursor = Cursors.Default;
			}
			else if (hotkeyhelp.IsHotKey(hotkeyhelp.InputEditGroup.AlterParam, e))//图形参数
			{
				// Opens the default graphic-parameter dialog for regions without touching the
				// rings being drawn.
				EditDefGraphParam.ShowGraphParam(mapControl, RalteTec.GeoObjects.GeomType.Region, true);
			}
			else if (hotkeyhelp.IsHotKey(hotkeyhelp.InputEditGroup.Seal, e) && this.iaTool != null)//连接
			{
				// Seal closes the current ring without ending the tool through a right click
				// (bEndTool false), so the next left click starts a new hole.
				OnPartFinish(false);
				if (hasClicked)
				{
					if (tipMessage != null)
					{
						tipMessage.Process(true);
						hasClicked = false;
					}
				}

			}
			else if (hotkeyhelp.IsHotKey(hotkeyhelp.InputEditGroup.Finish, e) && this.iaTool != null)//完成
			{
				// Finish closes the current ring if needed, then saves all rings as one region and
				// starts over.
				OnFinishClick();
				if (hasClicked)
				{
					if (tipMessage != null)
					{
						tipMessage.Process(false);
						hasClicked = false;
					}
				}
			}
			else if (hotkeyhelp.IsHotKey(hotkeyhelp.InputEditGroup.FinishAndQuit, e) && this.iaTool != null)//退出
			{
				// Same as Finish, then leaves the tool.
				OnFinishClick();
				this.mapControl.SetBasTool(null);
				this.mapControl.Cursor = Cursors.Default;
			}

			// Forwarding runs after the hotkey branch, which may have replaced or cleared iaTool,
			// so the key reaches whichever tool is current at this point.
			if (this.iaTool != null)
				ret = this.iaTool.OnKeyDown(sender, new KeyEventArgs(e.KeyData));

			// Reset on every return path of the shown code, so only clicks replayed from inside
			// this method skip the tip update.
			outUse = false;
			return ret;
		}
		/// <summary>
		/// 处理按键弹起的消息
		/// </summary>
		/// <param name="e">弹起的键</param>
		public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Key releases are passed straight to the current interaction tool; 0 is returned when
			// there is none.
			if (iaTool != null)
			{
				return iaTool.OnKeyUp(sender, e);
			}
			return 0;
		}
		/// <summary>
		/// 双击确定点，使用绘制的工具的双击操作
		/// </summary>
		/// <param name="e">相关参数</param>
		public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Double clicks are consumed and do nothing; rings are closed only through the finish
			// and partial-finish commands.
			return 0;
		}
		/// <summary>
		/// 单击确定点，使用绘制的工具的单击操作
		/// </summary>
		/// <param name="e">相关参数</param>
		public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;
			// Recorded on every press; the right button gets no other handling here, since the
			// context menu is shown by OnContextMenu.
			isRightButtonDown = e.Button == MouseButtons.Right ? true : false;
			// Only the left button adds vertices.
			if (e.Button == MouseButtons.Left)
			{
				RalteTec.GeoMap.MapLayer mapLayer = GetAcitveLayer(EditLayerType.RegionLayer);
				mapControl.Cursor = Cursors.Cross;
				// isFirstPntFlg is true at the start of every ring, so each new ring gets a new
				// sketch node and interaction tool pushed on the stack before its first vertex is
				// checked.
				if (isFirstPntFlg)
				{
					CreateIATool();
				}
				//是否合法
				bool isValid = IsValidity(mapLayer, 0, false, false, e.X, e.Y);
				//要求新增的点将使图元自相交且不是线面混合类的交互时，此操作非法，回滚操作
				if (linType == LinType.Random || linType == LinType.Bezier || linType == LinType.Rectangle || linType == LinType.Paralle || linType == LinType.CircumCircle)
					if (!isValid)
					{
						// The point was rejected by IsValidity. If it was meant to be the first
						// vertex, the node and tool created above for it are popped and discarded,
						// so a rejected start leaves no empty ring on the stack.
						if (isFirstPntFlg)
						{
							if (this.skNodeStack.Count > 0)
							{
								Lin_Node lnNode = skNodeStack.Pop();
								if (lnNode.skNode != null)
								{
									lnNode.skNode.ClearDots();

									lnNode.skNode.SetProperty("IsFill", true);

									this.SketchList.DeleteNode(lnNode.skNode);
								}
							}
							iaTool = null;
						}
						return ret;
					}
				// From the first accepted vertex on, both the region and the current ring count as
				// in progress; CreateIATool and the menu handlers read these flags.
				isFinished = false;
				isPartFinished = false;
				if (isFirstPntFlg)
				{
					// The first vertex is kept in map coordinates so it can be compared later even
					// after the view has changed.
					dotFirst = CoordinateTran.Wp2Mp(transformation, mapLayer, e.Location);
					isFirstPntFlg = false;
				}
				else
				{
					//增加第一个点和第二个点重合的检查

					RalteTec.GeoObjects.Geometry.Dot dtwp = CoordinateTran.Mp2Wp(transformation, mapLayer, dotFirst);
					// The stored first vertex is converted back to screen pixels and truncated; a
					// click on the same pixel, e.g. first vertex at (120.7, 45.2) and a click at
					// (120, 45), is rejected with a coincidence message.
					double x = dtwp.X;
					double y = dtwp.Y;
					if ((int)x == e.X && (int)y == e.Y)
					{
						XMessageBox.Information(Resources.String_Coincidence);
						return ret;
					}
				}

				// While the popup menu is open, clicks are not passed to the tool, so choosing a
				// menu item does not add a vertex.
				if (!isMenuOpened)
				{
					if (iaTool != null)
						ret = iaTool.OnMouseDown(sender, e);
				}
				// outUse is true only for clicks replayed by the precise-input hotkey, and that
				// path updates the tip itself.
				if (!outUse)
				{
					if (tipMessage != null)
					{
						tipMessage.Process(e.Button);
						hasClicked = true;
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// 处理鼠标移动的消息
		/// </summary>
		/// <param name="e">相关参数</param>
		public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;
			// The last mouse position is kept even while the menu is open, because precise input
			// starts its dialog from it.
			pointMove = e.Location;
			if (!isMenuOpened)
			{
				if (iaTool != null)
					ret = iaTool.OnMouseMove(sender, e);
			}
			return ret;
		}
		/// <summary>
		/// 处理鼠标弹起的消息
		/// </summary>
		/// <param name="e">相关参数</param>
		public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int ret = 0;
			// pointUp is where OnPartFinish replays a right click to end a free or smooth ring.
			pointUp = e.Location;
			if (!isMenuOpened)
			{
				if (iaTool != null)
					ret = iaTool.OnMouseUp(sender, e);
			}
			return ret;
		}

		/// <summary>
		/// 处理鼠标滚轮的消息
		/// </summary>
		public override int OnMouseWheel(object sender, MouseEventArgs e)
		{
			// Wheel, pan, rotate and zoom are not handled by this tool; 0 or false is returned so
			// the map control deals with them.
			return 0;
		}
		/// <summary>
		/// 平移事件处理，实现该事件则只会响应该事件
		/// </summary>
		/// <param name="x">X向偏移量</param>
		/// <param name="y">Y向偏移量</param>
		/// <returns>成功或失败</returns>
		public override bool Move(int x, int y)
		{
			return false;
		}
		/// <summary>
		/// 旋转事件处理，实现该事件则只会响应该事件
		/// </summary>
		/// <param name="x">中心点X</param>
		/// <param name="y">中心点Y</param>
		/// <param name="angle">旋转角度(弧度)</param>
		/// <returns>成功或失败</returns>
		public override bool Rotate(int x, int y, double angle)
		{
			return false;
		}
		/// <summary>
		/// 设置缩放的比例
		/// </summary>
		/// <param name="scale">缩放比例</param>
		public override bool Zoom(double scale)
		{
			return false;
		}

		/// <summary>
		/// 设置宽度以及宽度使否有效
		/// </summary>
		/// <param name="isAngle">宽度是否有效</param>
		/// <param name="angle">宽度值</param>
		public void SetAngle(bool isAngle, double angle)
		{
			// Stored values are applied to the merged ring node in SaveNode, and also pushed right
			// away to the ring in progress so it displays with the new setting.
			this.isAngle = isAngle;
			this.angle = angle;
			// With no ring on the stack, only the stored values change.
			if (skNodeStack != null && skNodeStack.Count > 0)
			{
				Lin_Node lnNode = skNodeStack.Peek();
				if (lnNode.skNode != null)
				{
					lnNode.skNode.SetDaoAngleState(isAngle);
					lnNode.skNode.SetDaoAngleRadius(angle);
				}
			}
		}
		/// <summary>
		/// 设置地物参数信息
		/// </summary>
		/// <param name="gInfo"></param>
		public void SetGeoInfo(GeoObjects.Info.GeomInfo gInfo)
		{
			// A null argument leaves the default object info unchanged.
			if (gInfo == null)
				return;
			// The current default info is read only to obtain its attribute record; gInfo is then
			// stored as the new default geometry info together with that unchanged record.
			RegInfo geoInfo = new RegInfo();
			RalteTec.GeoObjects.Att.Record rd = new RalteTec.GeoObjects.Att.Record();
			RalteTec.GeoObjects.Info.GeomInfo tampg = geoInfo;
			mapControl.GisEnvironment.GetDefObjInfo(ref tampg, ref rd);
			mapControl.GisEnvironment.SetDefObjInfo(gInfo, rd);
		}
		/// <summary>
		/// 创建交互类
		/// </summary>
		private void CreateIATool()
		{
			// When the previous region was finished or cancelled, every node left from it is
			// cancelled, cleared and removed from the sketch list before a fresh outer ring is
			// started.
			if (isFinished)
			{
				//清除所有的结点
				foreach (Lin_Node lnNode in skNodeStack)
				{
					if (lnNode.iaTool != null)
					{
						lnNode.iaTool.Cancel();
					}
					if (lnNode.skNode != null)
					{
						lnNode.skNode.ClearDots();

						lnNode.skNode.SetProperty("IsFill", true);

						this.SketchList.DeleteNode(lnNode.skNode);
					}
				}
				skNodeStack.Clear();
				iaTool = null;
			}
			// A ring that was begun but not closed is popped and emptied before its replacement is
			// created, so at most one unclosed ring is ever on the stack.
			if (!isFinished && !isPartFinished)
			{
				if (skNodeStack.Count > 0)
				{
					Lin_Node lnNode = skNodeStack.Pop();

					lnNode.skNode.ClearDots();

					lnNode.skNode.SetProperty("IsFill", true);
				}
			}
			//创建
			RalteTec.GeoMap.SketchNode skNode = null;
			// Default node type; each case below sets the node type that matches its interaction
			// tool.
			RalteTec.GeoMap.NodeType ntType = NodeType.NDT_From;
			//临时环境
			RalteTec.GeoMap.EditUtility.EditDefParam edp = new EditDefParam();

			// The edit parameters supply the reduce rate used for smooth curves and applied to
			// every new sketch node.
			mapControl.GisEnvironment.GetEditParam(ref edp);
			// Chooses the interaction tool from the current shape type. Free, smooth,
			// parallelogram, ray and upright-rectangle rings use a plain From node, while
			// rectangle, circle, arc, ellipse and the three-point shapes use their own node types.
			switch (linType)
			{
				case LinType.Rectangle://矩形区
					ntType = NodeType.NDT_Polygon;
					skNode = SketchList == null ? null : SketchList.CreateNode(ntType);
					// Each tool is created with this tool's sketch list and transformation, so its
					// vertices land in the node just created for it.
					iaTool = new IARect(mapControl, skNode, true, false, this.transformation, SketchList, true);
					break;
				case LinType.CircleCenter://圆心圆
					ntType = NodeType.NDT_Circle;
					skNode = SketchList == null ? null : SketchList.CreateNode(ntType);
					iaTool = new IACircle(mapControl, skNode, true, false, this.transformation, SketchList, true);
					break;
				case LinType.Bezier://平滑曲线
					ntType = NodeType.NDT_From;
					skNode = SketchList == null ? null : SketchList.CreateNode(ntType);
					iaTool = new IASmoothLine(mapControl, skNode, true, edp.ReduceRate, transformation, SketchList, true);
					break;
				case LinType.Random:
					ntType = NodeType.NDT_From;
					skNode = SketchList == null ? null : SketchList.CreateNode(ntType);
					iaTool = new IALine(mapControl, skNode, true, this.transformation, SketchList, true);
					break;
				case LinType.ArcCenter://圆弧区
					ntType = NodeType.NDT_Arc;
					skNode = SketchList == null ? null : SketchList.CreateNode(ntType);
					iaTool = new IAArc(mapControl, skNode, true, this.transformation, SketchList, true);
					break;
				case LinType.Ellipse://椭圆区
					ntType = NodeType.NDT_Ellipse;
					skNode = SketchList == null ? null : SketchList.CreateNode(ntType);
					iaTool = new IAEllipse(mapControl, skNode, true, false, this.transformation, SketchList, true);
					break;
				case LinType.Paralle://平行四边形
					ntType = NodeType.NDT_From;
					skNode = SketchList == null ? null : SketchList.CreateNode(ntType);
					iaTool = new IAParallelogram(mapControl, skNode, true, false, this.transformation, SketchList, true);
					break;
				case LinType.ArcThreePnt://三点弧区
					ntType = NodeType.NDT_ThreeDotRound;
					skNode = SketchList == null ? null : SketchList.CreateNode(ntType);
					iaTool = new IAThreeDotArc(mapControl, skNode, true, this.transformation, SketchList, true);
					break;
				case LinType.InscribedCircle:
					ntType = NodeType.NDT_ThreeDotCircleIn;
					skNode = SketchList == null ? null : SketchList.CreateNode(ntType);
					iaTool = new IAThreeDotCircleIn(mapControl, skNode, true, false, this.transformation, SketchList, true);
					break;
				case LinType.CircumCircle:
					ntType = NodeType.NDT_ThreeDotCircleOut;
					skNode = SketchList == null ? null : SketchList.CreateNode(ntType);
					iaTool = new IAThreeDotCircleOut(mapControl, skNode, true, false, this.transformation, SketchList, true);
					break;
				case LinType.VerLine://射线
					ntType = NodeType.NDT_From;
					skNode = SketchList == null ? null : SketchList.CreateNode(ntType);
					iaTool = new IAVerticalLine(mapControl, skNode, true, transformation, SketchList, true);
					break;
				case LinType.VertRectangle://直立相交矩形
					ntType = NodeType.NDT_From;
					skNode = SketchList == null ? null : SketchList.CreateNode(ntType);
					iaTool = new IAVerticIntsectRect(mapControl, skNode, true, transformation, SketchList, true);
					break;
				// For any other shape type no node is created, and the push below is skipped.
				default:
					break;
			}
			// The node is pushed only if the sketch list produced one, so the stack and the sketch
			// list stay in step.
			if (skNode != null)
			{
				skNode.SetReduceRate(edp.ReduceRate);
				Lin_Node lnNode = new Lin_Node();
				lnNode.skNode = skNode;
				lnNode.linType = linType;
				lnNode.iaTool = iaTool;

				// Lin_Node is a struct, so the stack holds a copy; later changes must go through
				// the node and tool references it holds, not through a popped copy.
				skNodeStack.Push(lnNode);
			}
			if (iaTool != null)
			{
				// Flashing of the selection is stopped while the tool starts and then restarted.
				mapControl.EndFlash();

				iaTool.Start();

				mapControl.FlashSelectSet();
			}
		}
		/// <summary>
		/// 界面上按下确定按钮时的操作
		/// </summary>
		private void OnFinishClick()
		{
			// A ring still open is closed first, and the tool is ended with a replayed right
			// click. If the closing check fails, isPartFinished stays false and the save is
			// abandoned so the user can correct the ring.
			if (!isPartFinished)
			{
				OnPartFinish(true);
				// OnPartFinish can also discard an invalid fixed-shape ring and set
				// isPartFinished; in that case the save goes ahead with the rings that remain.
				if (!isPartFinished) return;

			}
			// SaveNode sets isFinished, so the CreateIATool call below clears the stack and starts
			// a fresh outer ring.
			SaveNode();
			mapControl.Cursor = Cursors.Cross;
			// The cursor is reset to the cross here because SaveNode may have opened property
			// editing.
			CreateIATool();
			hasParted = false;
		}
		/// <summary>
		/// 界面上按下取消按钮时的操作
		/// </summary>
		private void OnCancelClick()
		{
			//清除所有的结点
			foreach (Lin_Node lnNode in skNodeStack)
			{
				// Each ring's tool is cancelled before its node is cleared and removed from the
				// sketch list, so no tool keeps writing into a deleted node.
				if (lnNode.iaTool != null)
				{
					lnNode.iaTool.Cancel();
				}
				if (lnNode.skNode != null)
				{
					lnNode.skNode.ClearDots();

					lnNode.skNode.SetProperty("IsFill", true);

					this.SketchList.DeleteNode(lnNode.skNode);
				}
			}
			// Emptying the stack and clearing iaTool together keeps GetIANode and the refresh
			// handler from finding stale nodes.
			skNodeStack.Clear();
			iaTool = null;

			// State is reset to region finished, so the CreateIATool call below starts a new outer
			// ring.
			isFirstPntFlg = true;
			isPartFinished = false;
			isFinished = true;
			mapControl.Cursor = Cursors.Cross;
			hasParted = false;
			// A new tool is ready at once, so the user can begin a new region without reselecting
			// the tool.
			CreateIATool();
		}
		/// <summary>
		/// 界面上按下部分完成按钮时的操作
		/// </summary>
		/// <param name="bEndTool">结束交互工具</param>
		private void OnPartFinish(bool bEndTool)
		{
			// Nothing is checked when no vertex has been placed since the last start; the flags
			// are just set to part-finished below.
			if (!isFirstPntFlg)
			{
				//获得点集
				if (skNodeStack.Count > 0)
				{
					Lin_Node lnNode=skNodeStack.Peek();
					// Dots come from the tool's dispersed geometry, so curved shapes are checked
					// as their vertex approximation.
					RalteTec.GeoObjects.Geometry.Dots dotLst = GetNodeDots(lnNode);
					// A ring with no dots is cancelled and popped at the bottom of this method.
					if (dotLst.Count > 0)
					{
						RalteTec.GeoMap.MapLayer mapLayer = GetAcitveLayer(RalteTec.GeoMap.EditLayerType.RegionLayer);
						// Free and smooth rings are closed here by clicking back on their first
						// vertex; the other shapes close themselves.
						if (linType == LinType.Bezier || linType == LinType.Random)//平滑曲线或者随意点需要最后一次替换点
						{
							// A free or smooth ring with fewer than 3 dots cannot enclose an area,
							// so it is emptied and popped, and the method still marks the ring as
							// closed.
							if (dotLst.Count < 3)
							{
								lnNode.skNode.ClearDots();

								lnNode.skNode.SetProperty("IsFill", true);

								if (skNodeStack.Count > 0)
								{
									skNodeStack.Pop();
								}
							}
							else
							{
								// With no current tool the ring is accepted without the closing
								// click or the ring checks.
								if (iaTool != null)
								{
									List<Dots> dotList;
									NodeType nType;
									if (linType == LinType.Random || linType == LinType.Bezier)
									{
										//回到第一个点
										lnNode.skNode.GetDots(out dotList, out nType);
										// The closing click goes to the first vertex of the node's
										// first part, converted from map to screen coordinates.
										if (dotList != null && dotList.Count > 0)
										{
											RalteTec.GeoObjects.Geometry.Dot dt = dotList[0].GetItem(0);
											RalteTec.GeoObjects.Geometry.Dot dtWp = CoordinateTran.Mp2Wp(transformation, mapLayer, dt);
											// A move, down and up are replayed so the tool takes
											// the closing vertex exactly as if the user had
											// clicked it.
											iaTool.OnMouseMove(mapControl, new MouseEventArgs(MouseButtons.None, 0, (int)dtWp.X, (int)dtWp.Y, 120));
											iaTool.OnMouseDown(mapControl, new MouseEventArgs(MouseButtons.Left, 1, (int)dtWp.X, (int)dtWp.Y, 120));
											iaTool.OnMouseUp(mapControl, new MouseEventArgs(MouseButtons.Left, 1, (int)dtWp.X, (int)dtWp.Y, 120));
										}
									}

									// The tool is paused before the ring checks so no further
									// input changes the ring while it is tested.
									lnNode.iaTool.Pause();
									// IsValidCir fails if the new ring crosses earlier holes or is
									// not fully inside the outer ring.
									if (!IsValidCir())
									{
										lnNode.iaTool.Start();
										XMessageBox.Warning(Resources.String_OperationIllegal);
										if (this.iaTool != null)
											this.iaTool.OnKeyDown(null, new KeyEventArgs(Keys.F9));
										return;
									}
								}
							}

						}
						else
						{
							// Fixed shapes are already closed, so they go straight to the ring
							// checks.
							lnNode.iaTool.Pause();
							// An invalid fixed-shape ring is cancelled and dropped entirely rather
							// than kept for editing, and drawing returns to the start-of-ring
							// state.
							if (!IsValidCir())
							{
								XMessageBox.Warning(Resources.String_OperationIllegal);
								lnNode.iaTool.Cancel();

								lnNode.skNode.ClearDots();

								lnNode.skNode.SetProperty("IsFill", true);

								if (skNodeStack.Count > 0)
								{
									skNodeStack.Pop();
								}
								// These flags leave the tool ready to start a new ring on the next
								// click while the rings already accepted stay on the stack.
								isFirstPntFlg = true;
								isPartFinished = true;
								iaTool = null;
								return;
							}
						}		
					}
					else
					{
						// An empty ring is cancelled and popped with the same state reset as an
						// invalid fixed shape.
						lnNode.iaTool.Cancel();

						lnNode.skNode.ClearDots();

						lnNode.skNode.SetProperty("IsFill", true);

						if (skNodeStack.Count > 0)
						{
							skNodeStack.Pop();
						}
						isFirstPntFlg = true;
						isPartFinished = true;
						iaTool = null;
						return;
					}

				}
				isFirstPntFlg = true;
			}
			// From here the ring counts as closed: the next left click creates a new node and
			// tool, which become the next hole.
			isFirstPntFlg = true;
			isPartFinished = true;
			// Only when called from finish (bEndTool true) does a replayed right click at the last
			// mouse-up point end a free or smooth tool; the seal hotkey and the partial-finish
			// menu item leave it running.
			if (iaTool != null)
			{
				if (bEndTool)
				{
					if (linType == LinType.Bezier || linType == LinType.Random)
					{
						// Free and smooth tools take a right click as their end-of-input signal.
						iaTool.OnMouseDown(mapControl, new MouseEventArgs(MouseButtons.Right, 1, pointUp.X, pointUp.Y, 120));
						iaTool.OnMouseUp(mapControl, new MouseEventArgs(MouseButtons.Right, 1, pointUp.X, pointUp.Y, 120));
					}
				}
			}
			// hasParted tells the shape-switch menu items which tip to show.
			hasParted = true;
		}
		/// <summary>
		/// 保存绘制的结点到图元中
		/// </summary>
		private void SaveNode()
		{
			// Any missing dependency aborts the save with all rings left unchanged on the stack.
			if (SketchList == null || mapControl == null || mapControl.EditHistory == null || mapControl.ActiveMap == null)
				return;
			//活动图层
			RalteTec.GeoMap.MapLayer mapLayer = GetAcitveLayer(EditLayerType.RegionLayer);
			// Without an active editable region layer there is nowhere to save, so the rings are
			// kept.
			if (mapLayer == null)
				return;
			//存储已经绘制的结点
			List<List<Dot3D>> dotsLst = new List<List<Dot3D>>();
			// Stack enumeration runs top first, so dotsLst is filled from the most recent hole
			// back to the outer ring.
			foreach (Lin_Node lnNode in skNodeStack)
			{
				List<Dot3D> tempDotLst = new List<Dot3D>();
				RalteTec.GeoObjects.Geometry.Dots tempDots = GetNodeDots(lnNode);
				if (tempDots != null && tempDots.Count > 0)
				{
					int count = tempDots.Count;
					for (int i = 0; i < count; i++)
					{
						RalteTec.GeoObjects.Geometry.Dot dt = tempDots.GetItem(i);
						tempDotLst.Add(new Dot3D(dt.X, dt.Y, 0));
					}
				}
				dotsLst.Add(tempDotLst);
			}

			// Once the coordinates are copied, every temporary ring node and its tool is released,
			// leaving one merged node to be saved.
			foreach (Lin_Node lnNode in skNodeStack)
			{
				if (lnNode.iaTool != null)
				{
					lnNode.iaTool.Cancel();
				}
				if (lnNode.skNode != null)
				{
					lnNode.skNode.ClearDots();

					lnNode.skNode.SetProperty("IsFill", true);

					this.SketchList.DeleteNode(lnNode.skNode);
				}
			}
			//清除所有的结点
			skNodeStack.Clear();
			// The interaction tool belongs to a ring that no longer exists, so it is dropped;
			// CreateIATool makes the next one.
			this.iaTool = null;

			// Counts appended parts, so a segment break is added between rings but not after the
			// last one.
			int index = 0;
			//重新创建并赋值
			RalteTec.GeoMap.SketchNode skNew = SketchList.CreateNode(NodeType.NDT_Ring);
			// Reversing puts the outer ring first, followed by holes in the order they were drawn.
			// For outer A and holes B then C, the stack yields C, B, A; after the reverse the
			// merged node holds A | B | C.
			dotsLst.Reverse();
			foreach (List<Dot3D> lst in dotsLst)
			{
				// With three rings, breaks are added after the first and second, giving three
				// parts.
				index++;
				skNew.AppendDots(lst);
				// A ring that ended up with no vertices still adds an empty list as its own part.
				if (dotsLst.Count != index)
				{
					skNew.AppendSegment();
				}
			}
			// The settings from SetAngle are applied to the merged ring node, since the per-ring
			// nodes no longer exist.
			skNew.SetDaoAngleState(this.isAngle);
			skNew.SetDaoAngleRadius(this.angle);
			// Everything from here to End is recorded as one undoable edit, started under this
			// tool's string form.
			mapControl.EditHistory.Start(this.ToString());
			mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);

			GeoObjects.Info.RegInfo geoInfo = new RegInfo();
			RalteTec.GeoObjects.Att.Record rd = new RalteTec.GeoObjects.Att.Record();
			RalteTec.GeoObjects.Info.GeomInfo tampg = geoInfo;
			// The new region gets the environment's default geometry info and attribute record;
			// SetGeoInfo changes the info used here.
			mapControl.GisEnvironment.GetDefObjInfo(ref tampg, ref rd);
			// The merged node's vertices are rewritten with Mp2Lp for the target layer just before
			// saving.
			ConvertCoord(transformation, mapLayer, skNew);
			long[] lstRefeere;
			
			// Saves the sketch list content to the layer; lstRefeere receives the ids of the new
			// elements, used for drawing and property editing.
			SketchList.SaveTo(mapLayer, geoInfo, rd, out lstRefeere);
			// The temporary merged node is emptied and removed so it is not drawn or saved again.
			skNew.ClearDots();
			skNew.SetProperty("IsFill", true);

			SketchList.DeleteNode(skNew);
			skNew = null;
			// When TryRefresh reports no refresh (0 or less), the new elements are drawn directly,
			// with the transformation's source reference set to the layer and then restored.
			if (mapControl.TryRefresh() <= 0)
			{
				if (lstRefeere!=null)
				{
					TransParam te = OperTransformation.SetSourceSRef(transformation, mapLayer);
					foreach (long id in lstRefeere)
					{
						EditXORDraw.DrawElem(mapControl.Display, mapLayer, id, default(EditDrawMode), true);
					}
					OperTransformation.ResumeSourceSRef(te);
				}
			}
			// State is left as a finished region, so the next CreateIATool call clears the stack
			// and starts a new outer ring.
			mapControl.EditHistory.End();
			isFirstPntFlg = true;
			isPartFinished = false;
			isFinished = true;
			//选中并修改
			CommMethods.EditProperty(mapControl, mapLayer, lstRefeere);
		}
		/// <summary>
		/// 获得活动图层
		/// </summary>
		/// <param name="dataType">抄类型</param>
		/// <returns>得到的地图图层</returns>
		private RalteTec.GeoMap.MapLayer GetAcitveLayer(RalteTec.GeoMap.EditLayerType dataType)
		{
			// Returns null when there is no control, no active map or no editable layer of the
			// requested type.
			RalteTec.GeoMap.MapLayer mapLayer = null;
			RalteTec.GeoMap.Map map = null;
			if (mapControl != null)
			{
				map = mapControl.ActiveMap;
				if (map != null)
				{
					// Only the active layer is considered, and the first one returned is used.
					List<RalteTec.GeoMap.MapLayer> lst = map.GetEditLayer(dataType, RalteTec.GeoMap.SelectLayerControl.OnlyActiveLayer);
					if (lst != null && lst.Count > 0)
					{
						mapLayer = lst[0];
					}
				}
			}
			return mapLayer;
		}
		/// <summary>
		/// 设置转换的坐标
		/// </summary>
		/// <param name="dataType"></param>
		private void PreTransInfo(RalteTec.GeoMap.EditLayerType dataType)
		{
			// Called on activation so that screen/map conversions use the active region layer's
			// spatial reference; without an active layer the transformation is left unchanged.
			RalteTec.GeoMap.MapLayer mapLayer = GetAcitveLayer(dataType);
			if (mapLayer != null)
			{
				transformation.SetSourceSRef(mapLayer.GetSrefInfo());
			}
		}
		/// <summary>
		/// 获得一个结点的类型的结点
		/// </summary>
		/// <param name="tool">交互工具</param>
		/// <returns>对应的结点</returns>
		private RalteTec.GeoMap.SketchNode GetIANode(RalteTec.GISControl.IATool.IABasTool tool)
		{
			// Finds the sketch node owned by a given interaction tool by reference search over the
			// stack; returns null for a null tool or when no node holds that tool.
			RalteTec.GeoMap.SketchNode skNode = null;
			if (tool != null)
			{
				if (skNodeStack.Count > 0)
				{
					// Enumeration is top first, so the ring in progress is found at once in the
					// usual case.
					foreach (Lin_Node lnNode in skNodeStack)
					{
						if (lnNode.iaTool == tool)
						{
							skNode = lnNode.skNode;
							break;
						}
					}
				}
			}
			return skNode;
		}
		/// <summary>
		/// 转换点和线平化
		/// </summary>
		/// <param name="tran">空间参考信息</param>
		/// <param name="layer">地图图层</param>
		/// <param name="skNode">绘制的结点</param>
		private void ConvertCoord(RalteTec.GeoMap.Transformation tran, RalteTec.GeoMap.MapLayer layer, RalteTec.GeoMap.SketchNode skNode)
		{
			// Any null argument leaves the node unchanged.
			if (tran == null || layer == null || skNode == null)
				return;
			List<RalteTec.GeoObjects.Geometry.Dots> dotsLst = null;
			RalteTec.GeoMap.NodeType ndType = default(RalteTec.GeoMap.NodeType);
			// All parts are read before the node is cleared, because the node is rebuilt part by
			// part from the copies.
			if (skNode.GetDots(out dotsLst, out ndType))
			{
				if (dotsLst != null)
				{
					// The node is emptied and then refilled with the converted coordinates,
					// keeping one part per original part.
					skNode.ClearDots();

					skNode.SetProperty("IsFill", true);
					foreach (RalteTec.GeoObjects.Geometry.Dots dts in dotsLst)
					{
						RalteTec.GeoObjects.Geometry.Dots3D tempLst = new RalteTec.GeoObjects.Geometry.Dots3D();
						int count = dts.Count;
						for (int i = 0; i < count; i++)
						{
							RalteTec.GeoObjects.Geometry.Dot tempDot = dts.GetItem(i);
							// Vertices whose conversion returns null are skipped, so a part can
							// end up shorter than its source.
							tempDot = CoordinateTran.Mp2Lp(tran, layer, tempDot);
							if (tempDot != null)
							{
								tempLst.Append(tempDot.X, tempDot.Y, 0);
							}
						}
						skNode.AppendDots(tempLst);
						// A segment break follows every part, including the last one.
						skNode.AppendSegment();
					}
				}
			}
		}
		/// <summary>
		/// 在内存中面的点集（转换为设备坐标）
		/// </summary>
		/// <param name="linNode"></param>
		/// <returns></returns>
		private RalteTec.GeoObjects.Geometry.Dots GetNodeDots(Lin_Node linNode)
		{
			// Defaults to an empty list, so callers get Count 0 rather than null when the tool is
			// missing or has no geometry.
			RalteTec.GeoObjects.Geometry.Dots dtLst = new RalteTec.GeoObjects.Geometry.Dots();
			if (linNode.iaTool != null)
			{
				// Works from the tool's dispersed geometry, so circles, ellipses and arcs give the
				// vertex lists used for the polygon tests.
				RalteTec.GeoObjects.Geometry.IGeometry geom = linNode.iaTool.GetDispersed();
				if (geom != null)
				{
					// Line geometry (free, smooth and other line-based tools) gives its 2D
					// vertices directly.
					if (geom is RalteTec.GeoObjects.Geometry.IGeoLine)
					{
						RalteTec.GeoObjects.Geometry.IGeoLine geoLine = geom as RalteTec.GeoObjects.Geometry.IGeoLine;
						dtLst = geoLine.Get2Dots();
					}
					else if (geom is RalteTec.GeoObjects.Geometry.GeoPolygon)
					{
						RalteTec.GeoObjects.Geometry.GeoPolygon geoPol = geom as RalteTec.GeoObjects.Geometry.GeoPolygon;
						// For polygon geometry, each ring keeps the first line that returns dots,
						// and each later ring replaces the result, so with several rings the last
						// ring's dots are returned.
						int count = geoPol.CircleNum;
						for (int i = 0; i < count; i++)
						{
							RalteTec.GeoObjects.Geometry.GeoLines lnsCir = geoPol.Get(i);
							//将其中的线
							if (lnsCir != null)
							{
								int countCir = lnsCir.Count;
								for (int j = 0; j < countCir; j++)
								{

									RalteTec.GeoObjects.Geometry.IGeoLine cirLine = lnsCir[j];
									if (cirLine != null)
									{
										dtLst = cirLine.Get2Dots();
										if (dtLst != null)
											break;
									}
								}
							}
						}
					}
				}
			}

			// Callers treat Count 0 as an empty ring.
			return dtLst;
		}
		/// <summary>
		/// 交互操作激活
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">相关参数</param>
		private void InputHoleReg_Active(object sender, ToolEventArgs e)
		{
			// The spatial reference is refreshed on every activation, since the active layer may
			// have changed in between.
			mapControl.Cursor = Cursors.Cross;
			PreTransInfo(RalteTec.GeoMap.EditLayerType.RegionLayer);
			// A tool is created only when none exists, so reactivation keeps the rings drawn so
			// far and just resumes.
			if (iaTool == null || skNodeStack.Count <= 0)
			{
				CreateIATool();
			}
		}
		/// <summary>
		/// 操作不激活
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">相关参数</param>
		private void InputHoleReg_Unactive(object sender, ToolEventArgs e)
		{
			// Pausing rather than cancelling keeps the unfinished rings for when the tool is
			// activated again.
			mapControl.Cursor = Cursors.Default;
			if (iaTool != null)
			{
				iaTool.Pause();
			}
		}
		/// <summary>
		/// 取消操作
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">相关参数</param>
		private void InputHoleReg_Cancel(object sender, ToolEventArgs e)
		{
			// External cancel discards every ring the same way the cancel command does, but does
			// not reset the drawing flags or create a new tool.
			foreach (Lin_Node lnNode in skNodeStack)
			{
				if (lnNode.iaTool != null)
				{
					lnNode.iaTool.Cancel();
				}
				if (lnNode.skNode != null)
				{
					lnNode.skNode.ClearDots();

					lnNode.skNode.SetProperty("IsFill", true);

					this.SketchList.DeleteNode(lnNode.skNode);
				}
			}
			skNodeStack.Clear();
			iaTool = null;
		}
		/// <summary>
		/// 刷新预处理(在Refresh之前闪烁的预处理)
		/// </summary>
		/// <param name="sender">事件的出发源头</param>
		/// <param name="e">事件相关的参数</param>
		private void InputHoleReg_PreRefresh(object sender, ToolEventArgs e)
		{

		}
		/// <summary>
		/// 刷新后处理
		/// </summary>
		/// <param name="sender">事件的出发源头</param>
		/// <param name="e">事件相关的参数</param>
		private void InputHoleReg_PostRefresh(object sender, ToolEventArgs e)
		{
			// Lets the interaction tool redraw its feedback after the map repaints.
			if (iaTool != null)
			{
				iaTool.PostRefresh();
			}
			else
			{
				// Without a current tool, the top ring's tool redraws instead, so a closed ring
				// stays visible after a refresh.
				if (skNodeStack.Count > 0)
				{
					Lin_Node lnNode = skNodeStack.Peek();
					if (lnNode.iaTool != null)
					{
						lnNode.iaTool.PostRefresh();
					}
				}
			}
		}
		/// <summary>
		/// 创建右键菜单
		/// </summary>
		private void CreateMenu()
		{
			// Builds the popup menu in code. The bar manager is attached to the map control, and
			// every item is registered with it before the popup links to them.
			this.barManager1 = new DevExpress.XtraBars.BarManager();
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
			this.finishBItem = new DevExpress.XtraBars.BarButtonItem();
			this.partFinishBItem = new DevExpress.XtraBars.BarButtonItem();
			this.cancelBItem = new DevExpress.XtraBars.BarButtonItem();
			this.radomBItem = new DevExpress.XtraBars.BarCheckItem();
			this.bezierBItem = new DevExpress.XtraBars.BarCheckItem();
			this.rectBItem = new DevExpress.XtraBars.BarCheckItem();
			this.ellipBItem = new DevExpress.XtraBars.BarCheckItem();
			this.centerCircleBItem = new DevExpress.XtraBars.BarCheckItem();
			this.circumcircleBItem = new DevExpress.XtraBars.BarCheckItem();
			this.incircleBItem = new DevExpress.XtraBars.BarCheckItem();
			this.parallelogramBItem = new DevExpress.XtraBars.BarCheckItem();
			this.graParSettingBItem = new DevExpress.XtraBars.BarButtonItem();
			this.quitBItem = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			// 
			// barManager1
			// 
			this.barManager1.Form = this.mapControl;
			// Items must be in the manager's collection to be linked into popupMenu1.
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.finishBItem,
            this.partFinishBItem,
            this.cancelBItem,
            this.radomBItem,
            this.bezierBItem,
            this.rectBItem,
            this.ellipBItem,
            this.centerCircleBItem,
            this.circumcircleBItem,
            this.incircleBItem,
            this.parallelogramBItem,
            this.graParSettingBItem,
            this.quitBItem});
			// 
			// popupMenu1
			// 
			this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.finishBItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.partFinishBItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.cancelBItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.radomBItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bezierBItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.rectBItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ellipBItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.centerCircleBItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.circumcircleBItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.incircleBItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.parallelogramBItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.graParSettingBItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.quitBItem, true)});
			// The popup's events keep isMenuOpened in step so mouse input is ignored while the
			// menu is up.
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = "popupMenu1";
			this.popupMenu1.CloseUp += new System.EventHandler(this.popupMenu_CloseUp);
			this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu_BeforePopup);
			this.popupMenu1.Popup += new System.EventHandler(this.popupMenu_Popup);
			// 
			// finishBItem
			// 
			this.finishBItem.Caption = Resources.String_Finish + "(&F)";
			// Ids run 0 to 12 in the order the items were added to the manager.
			this.finishBItem.Id = 0;
			this.finishBItem.Name = "finishBItem";
			this.finishBItem.ItemClick += new ItemClickEventHandler(this.OnContextMenu_Click);
			// 
			// partFinishBItem
			// 
			this.partFinishBItem.Caption = Resources.String_PartialFinish + "(&P)";
			this.partFinishBItem.Id = 1;
			this.partFinishBItem.Name = "partFinishBItem";
			this.partFinishBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);
			// 
			// cancelBItem
			// 
			this.cancelBItem.Caption = Resources.String_Cancel + "(&X)";
			this.cancelBItem.Id = 2;
			this.cancelBItem.Name = "cancelBItem";
			this.cancelBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);
			// 
			// radomBItem
			// 
			this.radomBItem.Checked = true;
			this.radomBItem.Caption = Resources.String_InputRandomRegion;
			this.radomBItem.Id = 3;
			this.radomBItem.Name = "radomBItem";
			this.radomBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);
			// 
			// bezierBItem
			// 
			this.bezierBItem.Caption = Resources.String_InputSmoothRegion;
			this.bezierBItem.Id = 4;
			this.bezierBItem.Name = "bezierBItem";
			this.bezierBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);
			// 
			// rectBItem
			// 
			this.rectBItem.Caption = Resources.String_RectangleRegion;
			this.rectBItem.Id = 5;
			this.rectBItem.Name = "rectBItem";
			this.rectBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);
			// 
			// ellipBItem
			// 
			this.ellipBItem.Caption = Resources.String_InputEllipseRegion;
			this.ellipBItem.Id = 6;
			this.ellipBItem.Name = "ellipBItem";
			this.ellipBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

			// 
			// centerCircleBItem
			// 
			this.centerCircleBItem.Caption = Resources.String_InputCenterCircleRegion;
			this.centerCircleBItem.Id = 7;
			this.centerCircleBItem.Name = "centerCircleBItem";
			this.centerCircleBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);
			// 
			// circumcircleBItem
			// 
			this.circumcircleBItem.Caption = Resources.String_InputCircleOutRegion;
			this.circumcircleBItem.Id = 8;
			this.circumcircleBItem.Name = "circumcircleBItem";
			this.circumcircleBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

			// 
			// incircleBItem
			// 
			this.incircleBItem.Caption = Resources.String_InputCircleInRegion;
			this.incircleBItem.Id = 9;
			this.incircleBItem.Name = "incircleBItem";
			this.incircleBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);

			// 
			// parallelogramBItem
			// 
			this.parallelogramBItem.Caption = Resources.String_ParallelogramRegion;
			this.parallelogramBItem.Id = 10;
			this.parallelogramBItem.Name = "parallelogramBItem";
			this.parallelogramBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);
			// 
			// graParSettingBItem
			// 
			this.graParSettingBItem.Caption = Resources.String_RegionInfoSetting;
			this.graParSettingBItem.Id = 11;
			this.graParSettingBItem.Name = "graParSettingBItem";
			this.graParSettingBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);
			// 
			// quitBItem
			// 
			this.quitBItem.Caption = Resources.String_Exit;
			this.quitBItem.Id = 12;
			this.quitBItem.Name = "quitBItem";
			this.quitBItem.ItemClick += new ItemClickEventHandler(OnContextMenu_Click);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
		}
		/// <summary>
		/// 菜单before事件
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">参数</param>
		private void popupMenu_Popup(object sender, System.EventArgs e)
		{
			// Set both here and in BeforePopup so the flag is already true before the menu
			// appears.
			isMenuOpened = true;
		}
		/// <summary>
		/// 菜单关闭前事件
		/// </summary>
		/// <param name="sender">事件源</param>
		/// <param name="e">参数</param>
		private void popupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Set as soon as the menu is about to open, so a click that opens it cannot reach the
			// tool.
			isMenuOpened = true;
		}
		/// <summary>
		/// 菜单关闭事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void popupMenu_CloseUp(object sender, System.EventArgs e)
		{
			// Cleared when the menu closes, after which mouse input reaches the tool again.
			isMenuOpened = false;
		}
		/// <summary>
		/// 单体击事件处理
		/// </summary>
		/// <remarks>
		/// 根据点击菜单编号，进行相应操作，分配到具体菜单项的实现函数中 
		/// </remarks>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnContextMenu_Click(object sender, System.EventArgs e)
		{
			// The handler is attached only to ItemClick of the menu items, so the argument is an
			// ItemClickEventArgs.
			ItemClickEventArgs pp = e as ItemClickEventArgs;
			// Dispatch is by item reference, not by Id or caption.
			if (pp.Item == this.finishBItem)
			{
				OnFinishClick();
				if (tipMessage != null)
				{
					tipMessage.Process(false);
					hasClicked = false;
				}
			}
			else if (pp.Item == this.partFinishBItem)
			{
				// Unlike the seal hotkey, this leaves hasClicked true after the partial finish.
				OnPartFinish(false);
				if (tipMessage != null)
				{
					tipMessage.Process(true);
					hasClicked = true;
				}
			}
			else if (pp.Item == this.cancelBItem)
			{
				OnCancelClick();
				if (tipMessage != null)
				{
					tipMessage.Process(false);
					hasClicked = false;
				}
			}
			else if (pp.Item == this.radomBItem)
			{
				// Switching shape while a ring is open cancels and drops that unfinished ring;
				// rings already closed stay on the stack and the region goes on with the new
				// shape.
				if (!isPartFinished)
				{
					if (this.iaTool != null)
					{
						if (skNodeStack.Count > 0)
						{
							Lin_Node lnNode =skNodeStack.Pop();
							lnNode.iaTool.Cancel();

							lnNode.skNode.ClearDots();

							lnNode.skNode.SetProperty("IsFill", true);
						}
						iaTool = null;
					}
				}
				// The new shape type takes effect on the next left click, which creates a matching
				// tool through CreateIATool.
				linType = LinType.Random;
				isFirstPntFlg = true;
				// The shape items act as radio choices: each branch checks its own item and
				// unchecks the other seven.
				radomBItem.Checked = true;
				bezierBItem.Checked = false;
				rectBItem.Checked = false;
				ellipBItem.Checked = false;
				centerCircleBItem.Checked = false;
				circumcircleBItem.Checked = false;
				incircleBItem.Checked = false;
				parallelogramBItem.Checked = false;
				// Marked closed so that CreateIATool does not pop a second ring when the next left
				// click starts the new shape.
				isPartFinished = true;
				// After a partial finish the tip keeps its between-rings text; otherwise it
				// returns to the start text.
				if (tipMessage != null)
				{
					tipMessage.Process(hasParted);
					hasClicked = hasParted;
				}
			}
			else if (pp.Item == this.bezierBItem)
			{
				if (!isPartFinished)
				{
					if (this.iaTool != null)
					{
						if (skNodeStack.Count > 0)
						{
							Lin_Node lnNode = skNodeStack.Pop();
							lnNode.iaTool.Cancel();

							lnNode.skNode.ClearDots();

							lnNode.skNode.SetProperty("IsFill", true);
						}
						iaTool = null;
					}
				}

				linType = LinType.Bezier;
				isFirstPntFlg = true;
				radomBItem.Checked = false;
				bezierBItem.Checked = true;
				rectBItem.Checked = false;
				ellipBItem.Checked = false;
				centerCircleBItem.Checked = false;
				circumcircleBItem.Checked = false;
				incircleBItem.Checked = false;
				parallelogramBItem.Checked = false;
				isPartFinished = true;
				if (tipMessage != null)
				{
					tipMessage.Process(hasParted);
					hasClicked = hasParted;
				}
			}
			else if (pp.Item == this.rectBItem)
			{
				if (!isPartFinished)
				{
					if (this.iaTool != null)
					{
						if (skNodeStack.Count > 0)
						{
							Lin_Node lnNode = skNodeStack.Pop();
							lnNode.iaTool.Cancel();

							lnNode.skNode.ClearDots();

							lnNode.skNode.SetProperty("IsFill", true);
						}
						iaTool = null;
					}
				}
				linType = LinType.Rectangle;
				isFirstPntFlg = true;
				radomBItem.Checked = false;
				bezierBItem.Checked = false;
				rectBItem.Checked = true;
				ellipBItem.Checked = false;
				centerCircleBItem.Checked = false;
				circumcircleBItem.Checked = false;
				incircleBItem.Checked = false;
				parallelogramBItem.Checked = false;
				isPartFinished = true;
				if (tipMessage != null)
				{
					tipMessage.Process(hasParted);
					hasClicked = hasParted;
				}
			}
			else if (pp.Item == this.ellipBItem)
			{
				if (!isPartFinished)
				{
					if (this.iaTool != null)
					{
						if (skNodeStack.Count > 0)
						{
							Lin_Node lnNode = skNodeStack.Pop();
							lnNode.iaTool.Cancel();

							lnNode.skNode.ClearDots();

							lnNode.skNode.SetProperty("IsFill", true);
						}
						iaTool = null;
					}
				}
				linType = LinType.Ellipse;
				isFirstPntFlg = true;
				radomBItem.Checked = false;
				bezierBItem.Checked = false;
				rectBItem.Checked = false;
				ellipBItem.Checked = true;
				centerCircleBItem.Checked = false;
				circumcircleBItem.Checked = false;
				incircleBItem.Checked = false;
				parallelogramBItem.Checked = false;
				isPartFinished = true;
				if (tipMessage != null)
				{
					tipMessage.Process(hasParted);
					hasClicked = hasParted;
				}
			}
			else if (pp.Item == this.centerCircleBItem)
			{
				if (!isPartFinished)
				{
					if (this.iaTool != null)
					{
						if (skNodeStack.Count > 0)
						{
							Lin_Node lnNode = skNodeStack.Pop();
							lnNode.iaTool.Cancel();

							lnNode.skNode.ClearDots();

							lnNode.skNode.SetProperty("IsFill", true);
						}
						iaTool = null;
					}
				}
				linType = LinType.CircleCenter;
				isFirstPntFlg = true;
				radomBItem.Checked = false;
				bezierBItem.Checked = false;
				rectBItem.Checked = false;
				ellipBItem.Checked = false;
				centerCircleBItem.Checked = true;
				circumcircleBItem.Checked = false;
				incircleBItem.Checked = false;
				parallelogramBItem.Checked = false;
				isPartFinished = true;
				if (tipMessage != null)
				{
					tipMessage.Process(hasParted);
					hasClicked = hasParted;
				}
			}
			else if (pp.Item == this.circumcircleBItem)
			{
				if (!isPartFinished)
				{
					if (this.iaTool != null)
					{
						if (skNodeStack.Count > 0)
						{
							Lin_Node lnNode = skNodeStack.Pop();
							lnNode.iaTool.Cancel();

							lnNode.skNode.ClearDots();

							lnNode.skNode.SetProperty("IsFill", true);
						}
						iaTool = null;
					}
				}
				linType = LinType.CircumCircle;
				isFirstPntFlg = true;
				radomBItem.Checked = false;
				bezierBItem.Checked = false;
				rectBItem.Checked = false;
				ellipBItem.Checked = false;
				centerCircleBItem.Checked = false;
				circumcircleBItem.Checked = true;
				incircleBItem.Checked = false;
				parallelogramBItem.Checked = false;
				isPartFinished = true;
				if (tipMessage != null)
				{
					tipMessage.Process(hasParted);
					hasClicked = hasParted;
				}
			}
			else if (pp.Item == this.incircleBItem)
			{
				if (!isPartFinished)
				{
					if (this.iaTool != null)
					{
						if (skNodeStack.Count > 0)
						{
							Lin_Node lnNode = skNodeStack.Pop();
							lnNode.iaTool.Cancel();

							lnNode.skNode.ClearDots();

							lnNode.skNode.SetProperty("IsFill", true);
						}
						iaTool = null;
					}
				}
				linType = LinType.InscribedCircle;
				isFirstPntFlg = true;
				radomBItem.Checked = false;
				bezierBItem.Checked = false;
				rectBItem.Checked = false;
				ellipBItem.Checked = false;
				centerCircleBItem.Checked = false;
				circumcircleBItem.Checked = false;
				incircleBItem.Checked = true;
				parallelogramBItem.Checked = false;
				isPartFinished = true;
				if (tipMessage != null)
				{
					tipMessage.Process(hasParted);
					hasClicked = hasParted;
				}
			}
			else if (pp.Item == this.parallelogramBItem)
			{
				if (!isPartFinished)
				{
					if (this.iaTool != null)
					{
						if (skNodeStack.Count > 0)
						{
							Lin_Node lnNode = skNodeStack.Pop();
							lnNode.iaTool.Cancel();

							lnNode.skNode.ClearDots();

							lnNode.skNode.SetProperty("IsFill", true);
						}
						iaTool = null;
					}
				}
				linType = LinType.Paralle;
				isFirstPntFlg = true;
				radomBItem.Checked = false;
				bezierBItem.Checked = false;
				rectBItem.Checked = false;
				ellipBItem.Checked = false;
				centerCircleBItem.Checked = false;
				circumcircleBItem.Checked = false;
				incircleBItem.Checked = false;
				parallelogramBItem.Checked = true;
				isPartFinished = true;
				if (tipMessage != null)
				{
					tipMessage.Process(hasParted);
					hasClicked = hasParted;
				}
			}
			else if (pp.Item == this.graParSettingBItem)
			{
				// Same as the parameter hotkey: opens the default region graphic parameters.
				EditDefGraphParam.ShowGraphParam(mapControl, GeomType.Region, true);
			}
			else if (pp.Item == this.quitBItem)
			{
				// Quit discards all rings, unsets this tool on the control and resets the tip
				// flags.
				OnCancelClick();
				mapControl.SetBasTool(null);
				mapControl.Cursor = Cursors.Default;
				hasParted = false;
				hasClicked = false;
			}
		}
		/// <summary>
		/// 判断是否合法的绘制
		/// </summary>
		/// <param name="ly">地图图层</param>
		/// <param name="flag">检查的类型：0 鼠标；1 按键</param>
		/// <param name="bIsLast">是否是最后一个点</param>
		/// <param name="bIsKey">是否是按键</param>
		/// <param name="X">X坐标</param>
		/// <param name="Y">Y坐标</param>
		/// <returns></returns>
		private bool IsValidity(RalteTec.GeoMap.MapLayer ly, int flag, bool bIsLast, bool bIsKey, double X, double Y)
		{
			// Result starts as valid and is set to false by the first failed check; each check
			// below may return at once.
			bool ret = true;
			// mpdt1 and mpdt2 are the previous and candidate vertices in map-side units; wpdt1 and
			// wpdt2 are the same two points in screen pixels.
			RalteTec.GeoObjects.Geometry.Dot mpdt1 = new RalteTec.GeoObjects.Geometry.Dot();
			RalteTec.GeoObjects.Geometry.Dot mpdt2 = new RalteTec.GeoObjects.Geometry.Dot();
			RalteTec.GeoObjects.Geometry.Dot wpdt1 = new RalteTec.GeoObjects.Geometry.Dot();
			RalteTec.GeoObjects.Geometry.Dot wpdt2 = new RalteTec.GeoObjects.Geometry.Dot();
			//获得当前点
			if (flag == 0)
			{
				// For mouse input (flag 0), X and Y are screen pixels and are converted through
				// the transformation into the candidate point.
				double tempx = mpdt2.X;
				double tempy = mpdt2.Y;
				transformation.WpToLp(X, Y, ref tempx, ref tempy);
				mpdt2.X = tempx;
				mpdt2.Y = tempy;
			}
			else
			{
				// For any other flag, X and Y are used as given.
				mpdt2.X = X;
				mpdt2.Y = Y;
			}
			//获得已经绘制的结点
			if (skNodeStack.Count > 0 && !isFirstPntFlg)
			{
				// Only the ring in progress is tested for repeated vertices and self-crossing, and
				// only once it has at least one vertex.
				Lin_Node lnNode=skNodeStack.Peek();
				RalteTec.GeoMap.SketchNode skNode = lnNode.skNode;
				if (skNode != null)
				{
					List<RalteTec.GeoObjects.Geometry.Dots> dotsLst;
					RalteTec.GeoMap.NodeType ndType;
					// Only the first part of the node is examined.
					skNode.GetDots(out dotsLst, out ndType);
					if (dotsLst != null)
					{
						if (dotsLst.Count > 0)
						{
							RalteTec.GeoObjects.Geometry.Dots dotMp = dotsLst[0];
							//点的个数
							int count = dotMp.Count;
							//不考虑面
							if (count >= 2)
							{
								// Repeated-vertex checks are made only for free and smooth rings;
								// other shapes place their vertices themselves.
								switch (linType)
								{
									case LinType.Random:
										{
											// By default the candidate is compared with the last
											// stored vertex.
											mpdt1.X = dotMp.GetItem(count - 1).X;
											mpdt1.Y = dotMp.GetItem(count - 1).Y;
											// For key input the last stored vertex is itself the
											// candidate, so it is compared with the vertex before
											// it.
											if (bIsKey)
											{
												mpdt1.X = dotMp.GetItem(count - 2).X;
												mpdt1.Y = dotMp.GetItem(count - 2).Y;

												mpdt2.X = dotMp.GetItem(count - 1).X;
												mpdt2.Y = dotMp.GetItem(count - 1).Y;
											}
											// The comparison is made in screen pixels, so two map
											// points that land on the same pixel count as
											// duplicates.
											wpdt1 = CoordinateTran.Mp2Wp(transformation, ly, mpdt1);
											if (flag == 0)
											{
												wpdt2.X = X;
												wpdt2.Y = Y;

											}
											else
											{
												wpdt2 = CoordinateTran.Mp2Wp(transformation, ly, mpdt2);
											}
											// A duplicate is reported to the user and rejected
											// before any crossing test.
											if (wpdt1.X == wpdt2.X && wpdt1.Y == wpdt2.Y)
											{
												ret = false;
												XMessageBox.Information(Resources.String_DotExistedRetreatIt);
												return ret;
											}
										}
										break;
									// Same repeated-vertex test as for free rings.
									case LinType.Bezier://平滑曲线
										{
											mpdt1.X = dotMp.GetItem(count - 1).X;
											mpdt1.Y = dotMp.GetItem(count - 1).Y;
											if (bIsKey)
											{
												mpdt1.X = dotMp.GetItem(count - 2).X;
												mpdt1.Y = dotMp.GetItem(count - 2).Y;

												mpdt2.X = dotMp.GetItem(count - 1).X;
												mpdt2.Y = dotMp.GetItem(count - 1).Y;
											}
											wpdt1 = CoordinateTran.Mp2Wp(transformation, ly, mpdt1);
											if (flag == 0)
											{
												wpdt2.X = X;
												wpdt2.Y = Y;

											}
											else
											{
												wpdt2 = CoordinateTran.Mp2Wp(transformation, ly, mpdt2);
											}
											if (wpdt1.X == wpdt2.X && wpdt1.Y == wpdt2.Y)
											{
												ret = false;
												XMessageBox.Information(Resources.String_DotExistedRetreatIt);
												return ret;
											}
										}
										break;
									default:
										break;
								}
							}
							if (count >= 3)
							{
								//内存的剪切（粗糙的）目前只处理的有弧段的图形

								if (linType == LinType.Bezier || linType == LinType.Random)
								{
									// The self-crossing test is done on a copy of the ring plus
									// one trailing slot for the candidate vertex.
									RalteTec.GeoObjects.Geometry.Dots dotLst = new RalteTec.GeoObjects.Geometry.Dots();
									dotLst.Append(dotMp);
									// Placeholder for the candidate, filled in below; the copy
									// therefore holds count + 1 dots.
									dotLst.Append(new RalteTec.GeoObjects.Geometry.Dot());//最后多加一个点
									// ArcSelfCross gets one CrossStruct per dot of the copy, each
									// created here.
									RalteTec.GeoMap.EditUtility.CrossStruct[] cruLst = new RalteTec.GeoMap.EditUtility.CrossStruct[dotLst.Count];
									int i = 0;
									for (i = 0; i < dotLst.Count; i++)
									{
										cruLst[i] = new RalteTec.GeoMap.EditUtility.CrossStruct();
									}
									//不是按键时处理多加一个点
									if (!bIsKey)
									{
										// For mouse input the placeholder becomes the candidate
										// point; for key input the ring already contains it.
										dotLst.SetItem(dotLst.Count - 1, new RalteTec.GeoObjects.Geometry.Dot(mpdt2.X, mpdt2.Y));
									}

									double tempx, tempy;
									if (!bIsLast)
									{
										//传弧段判断
										//修改最后多加点2个距离太近
										tempx = (200 * dotLst.GetItem(dotLst.Count - 1).X - dotLst.GetItem(dotLst.Count - 2).X) / (200 - 1);
										// For a vertex in the middle of the ring, the tested end
										// point is pushed slightly past the candidate along the
										// last segment: with previous x 0 and candidate x 199,
										// (200 * 199 - 0) / 199 gives 200, i.e. 1/199 of the
										// segment beyond the candidate.
										tempy = (200 * dotLst.GetItem(dotLst.Count - 1).Y - dotLst.GetItem(dotLst.Count - 2).Y) / (200 - 1);
										dotLst.SetItem(dotLst.Count - 1, new RalteTec.GeoObjects.Geometry.Dot(tempx, tempy));
									}
									//传弧段判断
									else
									{
										//存在首尾相交情况
										dotLst.SetItem(dotLst.Count - 1, new RalteTec.GeoObjects.Geometry.Dot(dotLst.GetItem(0).X, dotLst.GetItem(0).Y));
									}
									// For the closing vertex (bIsLast) the test instead uses the
									// first vertex, so a crossing of the closing edge is also
									// caught. Any crossing count above 0 rejects the point.
									int selfCross = RalteTec.GeoMap.EditUtility.GisMath.ArcSelfCross(dotLst, ref cruLst);

									if (selfCross > 0)
									{
										ret = false;
										return ret;
									}
								}
							}
						}
					}
				}
			}
			// With at least two rings, the candidate must lie inside the outer ring; ToArray lists
			// the stack top first, so the last element is the first ring drawn.
			if (skNodeStack.Count > 1)
			{
				Lin_Node[] lnNodeArray = skNodeStack.ToArray();
				// Index Count - 1 is the bottom of the stack, the outer boundary.
				Lin_Node lnOutCir = lnNodeArray[skNodeStack.Count - 1];
				RalteTec.GeoMap.SketchNode skOut = lnOutCir.skNode;
				if (skOut != null)
				{
					RalteTec.GeoObjects.Geometry.Dots dotLst = GetNodeDots(lnOutCir);
					if (dotLst != null && dotLst.Count > 0)
					{

						RalteTec.GeoObjects.Geometry.GeoPoint gp = new RalteTec.GeoObjects.Geometry.GeoPoint(new RalteTec.GeoObjects.Geometry.Dot3D(mpdt2.X, mpdt2.Y, 0));
						// The outer ring's dots are closed into a polygon for the point-in-polygon
						// test.
						RalteTec.GeoObjects.Geometry.GeoPolygon outCir = CreateGeoPolygon(new List<RalteTec.GeoObjects.Geometry.Dots>() { dotLst });
						//判断是否是合法的点相对大外面围成的圆而言
						bool isInCir = IsValidPntOutCir(gp, outCir);
						// A point outside the outer ring is rejected without a message.
						if (!isInCir)
						{
							ret = false;
							return ret;
						}
					}
				}
			}
			// With three or more rings, the candidate must not fall inside any earlier hole.
			if (skNodeStack.Count > 2)
			{
				Lin_Node[] lnNodeArray = skNodeStack.ToArray();
				int count = skNodeStack.Count;
				// Indices 1 to Count - 2 skip the ring in progress (index 0) and the outer ring
				// (last index); e.g. with four rings, indices 1 and 2 are tested.
				for (int i = 1; i < count - 1; i++)
				{
					Lin_Node lnInCir = lnNodeArray[i];
					RalteTec.GeoMap.SketchNode skIn = lnInCir.skNode;
					if (skIn != null)
					{
						RalteTec.GeoObjects.Geometry.Dots dotLst = GetNodeDots(lnInCir);
						if (dotLst != null && dotLst.Count > 0)
						{

							RalteTec.GeoObjects.Geometry.GeoPoint gp = new RalteTec.GeoObjects.Geometry.GeoPoint(new RalteTec.GeoObjects.Geometry.Dot3D(mpdt2.X, mpdt2.Y, 0));

							RalteTec.GeoObjects.Geometry.GeoPolygon inCir = CreateGeoPolygon(new List<RalteTec.GeoObjects.Geometry.Dots>() { dotLst });
                            //判断当前点是否使合法点
							bool isValid = IsValidPntInCir(gp, inCir);

							// The first hole containing the point ends the loop and rejects it.
							if (!isValid)
							{
								ret = false;
								break;
							}
						}
					}

				}
			}
			// True only if the candidate passed every check that applied.
			return ret;
		}
		/// <summary>
		/// 判断是否端区相离
		/// </summary>
		/// <returns>成功与否</returns>
		private bool IsValidCir()
		{
			// Returns true when there are fewer than two rings or the top ring has no dots, since
			// there is nothing to compare.
			bool ret = true;
			if (skNodeStack != null)
			{
				// With a single ring (only the outer boundary) there are no holes to test.
				int count = skNodeStack.Count;
				if (count > 1)
				{
					// ToArray lists the stack top first, so index 0 is the ring just closed and
					// the last index is the outer boundary.
					Lin_Node[] lnNodeArray = skNodeStack.ToArray();
					// The ring just closed is built into a polygon and compared with every other
					// ring.
					RalteTec.GeoObjects.Geometry.Dots dotFrist = GetNodeDots(lnNodeArray[0]);
					if (dotFrist != null && dotFrist.Count > 0)
					{
						// Despite its variable name, this polygon is the newest ring, not the
						// outer boundary.
						RalteTec.GeoObjects.Geometry.GeoPolygon outCir = CreateGeoPolygon(new List<RalteTec.GeoObjects.Geometry.Dots>() { dotFrist });
						//跳过第一个和最后一个洞和大外面
						if (count > 2)
						{
							// Earlier holes sit between the newest ring and the outer boundary;
							// the newest ring must be disjoint from each of them.
							for (int i = 1; i < count - 1; i++)
							{
								RalteTec.GeoObjects.Geometry.Dots dots = GetNodeDots(lnNodeArray[i]);


								if (dots != null && dots.Count > 0)
								{
									// Each earlier hole is closed into a polygon before the
									// disjoint test.
									RalteTec.GeoObjects.Geometry.GeoPolygon inPol = CreateGeoPolygon(new List<RalteTec.GeoObjects.Geometry.Dots>() { dots });
									//判断是否相交，如果相交返回false
									if (!(outCir.Disjoint(inPol)))
									{
										// Any touch or overlap with an earlier hole fails the
										// check and ends the loop.
										ret = false;
										break;
									}
								}

							}
						}
						// The bottom ring is the outer boundary drawn first.
						RalteTec.GeoObjects.Geometry.Dots dotsEnd = GetNodeDots(lnNodeArray[count - 1]);
						if (dotsEnd != null && dotsEnd.Count > 0)
						{
                            // The newest ring must lie strictly inside the outer ring: it fails if
                            // the outer ring does not contain it or if their boundaries intersect,
                            // so a hole touching the outer edge is rejected.
                            RalteTec.GeoObjects.Geometry.GeoPolygon inCir = CreateGeoPolygon(new List<RalteTec.GeoObjects.Geometry.Dots>() { dotsEnd });
							//连在一起
							if ((!inCir.Contains(outCir))||(inCir.Intersects(outCir)))
							{
								// The hole-versus-outer result overrides an earlier pass but can
								// never turn an earlier failure back into success.
								ret = false;

							}
						}
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// 判断点是否在洞内
		/// </summary>
		/// <param name="geoPoint">点</param>
		/// <param name="inCir">洞围成的区</param>
		/// <returns>成功</returns>
		private bool IsValidPntInCir(RalteTec.GeoObjects.Geometry.GeoPoint geoPoint, RalteTec.GeoObjects.Geometry.GeoPolygon inCir)
		{
			// A point is valid for a hole when the hole does not contain it.
			return !(inCir.Contains(geoPoint));
		}
		/// <summary>
		/// 判定点是否在外面
		/// </summary>
		/// <param name="geoPoint">点</param>
		/// <param name="outCir">大区</param>
		/// <returns>判定结果，成功</returns>
		private bool IsValidPntOutCir(RalteTec.GeoObjects.Geometry.GeoPoint geoPoint, RalteTec.GeoObjects.Geometry.GeoPolygon outCir)
		{
			// A point is valid for the outer ring only when the ring contains it.
			return outCir.Contains(geoPoint);
		}
		/// <summary>
		/// 洞之间是否相离
		/// </summary>
		/// <param name="InCir1">第一个洞</param>
		/// <param name="InCir2">第二个洞</param>
		/// <returns>成功</returns>
		private bool IsValidInInRel(RalteTec.GeoObjects.Geometry.GeoPolygon InCir1, RalteTec.GeoObjects.Geometry.GeoPolygon InCir2)
		{
			// Two holes are compatible only when they share no points.
			return InCir1.Disjoint(InCir2);
		}
		/// <summary>
		/// 洞是否在外面内
		/// </summary>
		/// <param name="OutCir">外面</param>
		/// <param name="InCir">洞</param>
		/// <returns>成功</returns>
		private bool IsValidInOutRel(RalteTec.GeoObjects.Geometry.GeoPolygon OutCir, RalteTec.GeoObjects.Geometry.GeoPolygon InCir)
		{

			// A hole is valid when the outer polygon contains it.
			return OutCir.Contains(InCir);
		}
		/// <summary>
		/// 创建一个面
		/// </summary>
		/// <param name="dtLst"></param>
		/// <returns></returns>
		private RalteTec.GeoObjects.Geometry.GeoPolygon CreateGeoPolygon(List<RalteTec.GeoObjects.Geometry.Dots> dtLst)
		{
			// Builds a polygon with one ring per input list, converting each vertex to 3D with Z
			// 0.
			RalteTec.GeoObjects.Geometry.GeoPolygon ret = new RalteTec.GeoObjects.Geometry.GeoPolygon();
			List<RalteTec.GeoObjects.Geometry.Dots3D> d3Lst = new List<RalteTec.GeoObjects.Geometry.Dots3D>();
			for (int k = 0; k < dtLst.Count; k++)
			{
				RalteTec.GeoObjects.Geometry.Dots3D d3 = new RalteTec.GeoObjects.Geometry.Dots3D();
				for (int m = 0; m < dtLst[k].Count; m++)
				{
					RalteTec.GeoObjects.Geometry.Dot d = dtLst[k].GetItem(m);
					RalteTec.GeoObjects.Geometry.Dot3D d3a = new RalteTec.GeoObjects.Geometry.Dot3D(d.X, d.Y, 0);
					d3.Append(d3a);
				}
				// An empty list gives an empty ring and is not closed.
				if (d3.Count > 0)
				{
					RalteTec.GeoObjects.Geometry.Dot3D first = d3.GetItem(0);
					RalteTec.GeoObjects.Geometry.Dot3D last = d3.GetItem(d3.Count - 1);
					// Each ring is closed by appending a copy of its first vertex when the ends
					// differ: (0,0), (1,0), (1,1) becomes (0,0), (1,0), (1,1), (0,0).
					if ((first.X != last.X) || (first.Y != last.Y))
					{
						d3.Append(d3.GetItem(0).Clone());
					}
				}
				d3Lst.Add(d3);
			}
			// All rings are assigned at once, first list first.
			ret.Dots = d3Lst.ToArray();
			return ret;
		}
		/// <summary>
		/// 2点构成线段值点计算
		/// </summary>
		/// <param name="dot1">开始点</param>
		/// <param name="dot2">结束点</param>
		/// <param name="dot3">另外一个直线下的垂直点</param>
		/// <returns></returns>
		private int GetVerDotAsideLine(RalteTec.GeoObjects.Geometry.Dot dot1, RalteTec.GeoObjects.Geometry.Dot dot2, ref RalteTec.GeoObjects.Geometry.Dot dot3)
		{
			// Returns 0 and leaves dot3 untouched when the two dots coincide; every other case
			// writes dot3 and returns 1.
			int ret = 0;
			// Coincident dots define no line, so nothing is computed.
			if (dot1.X == dot2.X && dot1.Y == dot2.Y)
			{
				return ret;
			}
			double k = 0;
			if (dot1.X == dot2.X)
			{
				dot3.X = dot2.Y - dot1.Y;
				dot3.Y = dot2.Y;
				ret = 1;
			}
			else
			{
				k = (dot2.Y - dot1.Y) / (dot2.X - dot1.X);
				if (k == 0)
				{
					dot3.X = dot2.X;
					dot3.Y = dot2.X - dot1.X;
					ret = 1;
				}
				else
				{
					double k1 = -1 / k;
					dot3.X = dot1.X;
					dot3.Y = k1 * (dot1.X - dot2.X) + dot2.Y;
					ret = 1;
				}
			}
			return ret;
		}
		//结点集[2012.7.12]
		private struct Lin_Node
		{
			/// <summary>
			/// One ring being drawn: the sketch node that holds its vertices, the shape type it was
			/// started with, and the interaction tool that feeds it input.
			/// </summary>
			public RalteTec.GeoMap.SketchNode skNode;
			public LinType linType;
			public RalteTec.GISControl.IATool.IABasTool iaTool;
		}
	}
}
