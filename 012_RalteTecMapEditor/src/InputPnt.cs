/*
 * Lets the user place point features on the active vector edit layer of a map control, in the mode
 * chosen at construction: a click-and-drag point, a point whose parameters are confirmed in a
 * dialog, a run of points sharing one angle, or points generated along a selected line through a
 * dialog. The mouse and key handlers snap the cursor and draw an XOR rubber band from the press
 * point. They derive the point's angle from the drag and collect map-coordinate dots in a shared
 * list. OnFinish converts the collected dots into sketch nodes in layer coordinates and saves them
 * with the default point parameters inside one edit-history step. It then opens the attribute
 * dialog and resets the shared state. The refresh handlers redraw the transient XOR graphics, and
 * the InputEnded and InputFinished events report each completed input and the end of the tool.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Att;
using RalteTec.GISControl;

using RalteTec.GISControl.IATool;


using RalteTec.GeoDataBase;


namespace RalteTec.MapEditor
{
	/// <summary>
	/// 点输入
	/// </summary>
	public class InputPnt : SketchTool
	{
		#region 变量
        /// <summary>
        /// 容差(单位：像素)
        /// </summary>
        private const int TOLE = 15;
        
        /// <summary>
        /// SketchTool子类要操作的地图控件
        /// </summary>
        private MapControl mapControl;

        /// <summary>
        /// 坐标变换参数
        /// </summary>
        private Transformation transformation;

        /// <summary>
        /// 运行完毕是否进入属性赋值;
        /// </summary>
        private bool isEditProperty;

        /// <summary>
        /// 是否在输入阶段
        /// </summary>
        private bool isRunning = true;

        /// <summary>
        /// 选择类型
        /// </summary>
        private SelectDataType dataType = SelectDataType.dtGeoText | SelectDataType.dtTag;

        /// <summary>
        /// 鼠标左键按下的位置
        /// </summary>
        private Dot dotDown = new Dot();

        /// <summary>
        /// 鼠标移动时的当前点
        /// </summary>
        private Dot dotMove = new Dot();

        /// <summary>
        /// 点的集合
        /// </summary>
        private Dots dots = new Dots();

        /// <summary>
        /// 左键是否按下
        /// </summary>
        private bool isLeftButtonDown;

        /// <summary>
        /// 角度值, 当小于0时角度值无效
        /// </summary>
        private double angle = -1;

        /// <summary>
        /// 批量点还是单点处理
        /// </summary>
        private bool isMultPnt;

        /// <summary>
        /// 捕获鼠标状态
        /// </summary>
        private bool isCapture;

        /// <summary>
        /// 子类型
        /// </summary>
        private CrtPntType subType = CrtPntType.PntDefault;

        /// <summary>
        /// 选择工具
        /// </summary>
        private SelectTool selectTool;

        /// <summary>
        /// 捕捉工具
        /// </summary>
        private RalteTec.GISControl.SnapTool snapTool;

        /// <summary>
        /// 点工具帮助提示信息
        /// </summary>
        private Plugin.PntTipMessage tipMessage;

        /// <summary>
        /// 闪烁状态
        /// </summary>
        private bool flashOrNot;

        /// <summary>
        /// 为了解决当按下键盘关中的部分功能键时，弹出的帮助注释提示窗口在下一次鼠标操作时消失的问题
        /// </summary>
        private bool outUse;
		#endregion

        /// <summary>
        /// 输入结束事件
        /// </summary>
		public event InputEndedEventHandler InputEnded;

        /// <summary>
        /// 输入完成事件
        /// </summary>
		public event InputFinishedEventHandler InputFinished;

		#region  构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control">地图控件</param>
        /// <param name="transformation">坐标变换参数</param>
        /// <param name="subType">点工具类型</param>
		public InputPnt(RalteTec.GISControl.MapControl control, RalteTec.GeoMap.Transformation transformation, CrtPntType subType) : base(control)
		{
			mapControl = control;
			this.transformation = transformation;
			this.subType = subType;
			// The snap tool is created in every mode; the mouse handlers ask it for the snapped
			// point, and key and refresh events are forwarded to it.
			snapTool = new SnapTool(mapControl);

			// A null transformation falls back to the control's own, so every later MpToLp,
			// SetSourceSRef and coordinate conversion has a target.
			if(this.transformation == null && mapControl != null)
			{
				this.transformation = mapControl.Transformation;
			}

			// Only the line mode gets a select tool. In every other mode selectTool stays null, so
			// each use below is guarded by the same subType check. selectTool_Selected, the only
			// place that sets isMultPnt, is never hooked in those modes.
			if(this.subType == CrtPntType.PntByLine)
			{
				// Selection options: pick lines of the GeoText and Tag data types from selectable
				// layers, with multiple hits combined into one selection set.
				SelectOption selOption = new SelectOption();
				selOption.DataType = dataType;
				selOption.SelMode = GeoMap.SelectMode.SELECTLINE_MODE;
				selOption.LayerCtrl = GeoMap.SelectLayerControl.SELECT_SELECTABLELAYER;
				selOption.UnMode = GeoMap.UnionMode.UM_MULTIPLE;
            
                // Clicks become point selections using a geometric spatial query, evaluated
                // through the same transformation the rest of the tool uses.
                selectTool = new SelectTool(control, SelectType.SELECT_POINT, selOption, SpaQueryMode.SPAQUERY_GEO, this.transformation);
				selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);
			}

            // Lifecycle events go to the private handlers below. Activation sets the cursor and
            // the source reference, deactivation pauses, cancel drops unfinished input, and both
            // refresh events redraw the transient XOR graphics.
            this.Active += new ToolEventHandler(InputPnt_Active);
			this.Unactive += new ToolEventHandler(InputPnt_Unactive);
			this.Cancel += new ToolEventHandler(InputPnt_Cancel);
			this.PreRefresh += new ToolEventHandler(InputPnt_PreRefresh);
			this.PostRefresh += new ToolEventHandler(InputPnt_PostRefresh);
			// The tip helper is keyed by the numeric subtype and processed once here. Later calls
			// without a button argument set flashOrNot, and calls with the right button clear it.
			tipMessage = new Plugin.PntTipMessage((int)subType, control);
			tipMessage.Process();
		}
		#endregion

		#region 设置对象参数
		/// <summary>
		/// 点工具参数的设置
		/// </summary>
		/// <param name="gInfo">图形属性</param>
		public void SetGeoInfo(RalteTec.GeoObjects.Info.GeomInfo gInfo)
		{
			// A null gInfo leaves the defaults untouched. Otherwise the current default record is
			// read and written back unchanged beside gInfo, so only the drawing parameters of
			// later points change.
			if(gInfo != null)
			{
				RalteTec.GeoObjects.Info.PntInfo ptInfo = new RalteTec.GeoObjects.Info.PntInfo();
				RalteTec.GeoObjects.Att.Record record = new RalteTec.GeoObjects.Att.Record();
				// geoInfo aliases ptInfo as the base type because GetDefObjInfo takes that type by
				// reference; the same pattern recurs throughout the class.
				RalteTec.GeoObjects.Info.GeomInfo geoInfo = ptInfo;
				mapControl.GisEnvironment.GetDefObjInfo(ref geoInfo, ref record);
				mapControl.GisEnvironment.SetDefObjInfo(gInfo, record);
			}
		}

		/// <summary>
		/// 设置是否绘制属性有效
		/// </summary>
		/// <param name="editProperty">是否进入属性赋值</param>
		[System.Obsolete("this member has been discarded.")]
		public void SetEditProperty(bool editProperty)
		{
            this.isEditProperty = editProperty;
		}
		#endregion

		#region 私有函数
		/// <summary>
		/// 输入结束工作
		/// </summary>
		private void OnFinish()
		{
			// mapLayer and entLabel stay null and 0 unless a save happens, and InputEnded reports
			// them. Cancel and Exit, for example, clear isRunning before calling here, so they
			// report null and 0.
			MapLayer mapLayer =  null;
			long entLabel = 0;
            // Saving happens only while input is running. With no active map or no vector edit
            // layer, the collected dots are discarded by the reset below without being stored.
            if (isRunning)
            {
                Map activeMap = mapControl.ActiveMap;
                if (activeMap != null)
                {
                    // The layer is looked up again rather than cached, so it reflects the active
                    // map at the moment of saving.
                    mapLayer = GetAcitveLayer(EditLayerType.VECTOR_LAYER);

                    if (mapLayer != null)
                    {
                        // Everything up to End is recorded as one edit-history step named after
                        // the tool, with the active map's device environment attached.
                        mapControl.EditHistory.Start(this.ToString());
                        mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                        double x = 0.0;
                        double y = 0.0;
                        // The layer's spatial reference becomes the transformation's source for
                        // the conversions below and is restored once the nodes are built.
                        // SetSourceSRef and ResumeSourceSRef are paired this way throughout the
                        // class.
                        TransParam trans = OperTransformation.SetSourceSRef(transformation, mapLayer);

                        List<SketchNode> nodes = new List<SketchNode>();
                        // In batch mode every dot gets its own point node and becomes a separate
                        // entity; otherwise all dots share one node. Outside the line mode
                        // isMultPnt is never set and stays false, so mouse multi-point input
                        // builds a single node holding all its dots.
                        if (isMultPnt)
                        {
                            for (int i = 0; i < dots.Count; i++)
                            {
                                Dot dt = dots.GetItem(i);
                                x = dt.X;
                                y = dt.Y;
                                // Dots are kept in map coordinates and converted to layer
                                // coordinates with MpToLp here; line-mode dots are stored without
                                // this conversion.
                                if (this.subType != CrtPntType.PntByLine)
                                {
                                    transformation.MpToLp(dt.X, dt.Y, ref x, ref y);
                                }
                                // Each node is created in SketchList and holds 3D dots at height
                                // 0.
                                SketchNode node = SketchList.CreateNode(NodeType.NODE_POINT_TYPE);
                                node.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(x, y, 0));
                                nodes.Add(node);
                            }
                        }
                        else
                        {
                            SketchNode node = SketchList.CreateNode(NodeType.NODE_POINT_TYPE);
                            for (int i = 0; i < dots.Count; i++)
                            {
                                Dot dt = dots.GetItem(i);
                                x = dt.X;
                                y = dt.Y;
                                if (this.subType != CrtPntType.PntByLine)
                                {
                                    transformation.MpToLp(dt.X, dt.Y, ref x, ref y);
                                }
                                node.AppendDot(new RalteTec.GeoObjects.Geometry.Dot3D(x, y, 0));
                            }
                            nodes.Add(node);
                        }
                        OperTransformation.ResumeSourceSRef(trans);


                        //保存到工作空间
                        RalteTec.GeoObjects.Info.PntInfo pntInfo = new RalteTec.GeoObjects.Info.PntInfo();
                        RalteTec.GeoObjects.Att.Record rd = new RalteTec.GeoObjects.Att.Record();
                        RalteTec.GeoObjects.Info.GeomInfo geoInfo = pntInfo;
                        // The current default point parameters and attribute record apply to every
                        // saved entity. A measured or dialog-chosen angle overrides the default
                        // angle, while the -1 sentinel leaves it unchanged.
                        mapControl.GisEnvironment.GetDefObjInfo(ref geoInfo, ref rd);
                        if (angle != -1)
                        {
                            pntInfo.Angle = (float)angle;
                        }
                        long[] outEntLab = null;
                        // outEntLab receives the labels of the new entities; the first one is what
                        // InputEnded reports.
                        SketchList.SaveTo(mapLayer, pntInfo, rd, out outEntLab);
                        if (outEntLab != null && outEntLab.Length > 0)
                        {
                            entLabel = outEntLab[0];
                        }
                        // The temporary sketch nodes are removed once saved, so they do not remain
                        // in the sketch list for the next input.
                        foreach (SketchNode node in nodes)
                        {
                            SketchList.DeleteNode(node);
                        }
                        // Clearing isRunning before the refresh means any PostRefresh it triggers
                        // does not redraw the rubber band or temporary markers.
                        isRunning = false;

                        // When TryRefresh returns zero or less, the new entities are drawn
                        // straight onto the display inside the layer's source reference. The line
                        // mode's selection graphics are also redrawn.
                        if (mapControl.TryRefresh() <= 0 && outEntLab != null)
                        {
                            trans = OperTransformation.SetSourceSRef(transformation, mapLayer);
                            foreach (long label in outEntLab)
                            {
                                // Each new label is drawn in fill-colour mode, so the points
                                // appear even without a map refresh.
                                GeoMap.EditUtility.EditXORDraw.DrawElem(mapControl.Display, mapLayer, label, GeoMap.EditUtility.EditDrawMode.DrawModeFillColor, true);
                            }
                            OperTransformation.ResumeSourceSRef(trans);
                            if (subType == CrtPntType.PntByLine)
                            {
                                selectTool.PostRefresh();
                            }
                        }

                        // The edit step is closed before the attribute dialog opens. That dialog
                        // follows every completed save and receives all new labels.
                        mapControl.EditHistory.End();
                        //每次输入完成都执行属性录入对话框
                        CommMethods.EditProperty(mapControl, mapLayer, outEntLab);
                    }
                }
            }
			// This reset runs on every path, saved or not. It clears the dots, returns the angle
			// to the -1 sentinel so the next drag measures a new one, releases capture and raises
			// InputEnded.
			isRunning = false;
			dots.Clear();
			angle = -1;
			if(isCapture)
			{
				// Capture is released here too, because a right press or a hotkey can reach
				// OnFinish before the left release that would normally drop it.
				InterAPI.ReleaseCapture();
				isCapture = false;
			}
			if(InputEnded != null)
			{
				InputEnded(this, new InputEndedEventArgs(mapLayer, entLabel));
			}
		}

		/// <summary>
		/// 向量的角
		/// </summary>
		/// <param name="dt">左键单击坐标点</param>
		/// <param name="dt1">左键弹起坐标点</param>
		/// <returns>向量的角</returns>
		private int CalcAngle(RalteTec.GeoObjects.Geometry.Dot dt, RalteTec.GeoObjects.Geometry.Dot dt1)
		{
			// Returns whole degrees in [0, 360) for the drag from dt to dt1 in device coordinates,
			// or 0 when the drag is TOLE (15) pixels or shorter. For example, (0,0) to (20,0)
			// gives 0, to (0,20) gives 90, and to (0,-20) gives 270.
			int angle = 0;
			double len = Math.Sqrt((double)(dt1.X - dt.X) * (dt1.X - dt.X) + (dt1.Y - dt.Y) *(dt1.Y - dt.Y));
            if (len > TOLE)
            {
                // The offsets pass through single precision before the division. Acos of the x
                // share gives 0 to 180 degrees, and a negative y offset mirrors it to 360 minus
                // that.
                double dbX = System.Convert.ToSingle(dt1.X - dt.X);
                double dbY = System.Convert.ToSingle(dt1.Y - dt.Y);

                //反余弦值
                double tmpAng = Math.Acos(dbX / len);
                //弧度->角度
                tmpAng = 180 * tmpAng / Math.PI;
                //按顺时针方向排时要进行修正
                if (dbY < 0)
                {
                    tmpAng = 360 - tmpAng;
                }
                // The cast truncates, so 89.7 degrees becomes 89.
                angle = (int)tmpAng;
            }
            
			return angle;
		}

		/// <summary>
		/// 得到当前活动图层
		/// </summary>
		/// <param name="dataType">实体类型</param>
		/// <returns>地图图层</returns>
		private MapLayer GetAcitveLayer(EditLayerType dataType)
		{
			// Returns the first vector edit layer of the active map, or null when there is no
			// control, no active map or no such layer. Every handler draws and saves against this
			// same layer.
			MapLayer layer = null;
			Map activeMap = null;
			if(mapControl != null)
			{
				activeMap = mapControl.ActiveMap;
				if(activeMap != null)
				{
					List<MapLayer> layers = activeMap.GetEditLayer(dataType, SelectLayerControl.SELECT_ALL);
					if(layers != null && layers.Count > 0)
					{
						layer = layers[0];
					}
				}
			}
			return layer;
		}

        /// <summary>
        /// 预转换信息
        /// </summary>
        /// <param name="dataType">实体类型</param>
		private void PreTransInfo(EditLayerType dataType)
		{
			// Points the transformation's source spatial reference at the active edit layer
			// without restoring it afterwards. When there is no layer, the previous reference
			// stays.
			MapLayer layer = GetAcitveLayer( dataType );
			if(layer != null)
			{
				transformation.SetSourceSRef(layer.GetSrefInfo());
			}
		}

		/// <summary>
		/// 绘制点
		/// </summary>
        /// <param name="ly">地图图层</param>
        /// <param name="display">显示</param>
        /// <param name="dots">拿来绘制的点</param>
        /// <param name="ptInfo">点信息</param>
		private void DrawPnts(RalteTec.GeoMap.MapLayer ly , RalteTec.GeoMap.Display display, RalteTec.GeoObjects.Geometry.Dots dots, RalteTec.GeoObjects.Info.PntInfo ptInfo)
		{
			if(ly != null)
			{
				// Draws every collected dot in XOR mode and milli-screen units, so drawing the
				// same set a second time removes it. Cancel and Exit rely on this to clear the
				// temporary multi-point markers.
				TransParam stransParam = OperTransformation.SetSourceSRef(transformation, ly);

				// The display's symbol library is swapped to the layer's own library while
				// drawing, so symbols resolve as in the layer, and is restored afterwards. The
				// cast requires a vector layer.
				Guid sysLibGuid = mapControl.Display.SystemLib;
				GeoMap.EditUtility.EditXORDraw draw = new GeoMap.EditUtility.EditXORDraw(display);
				draw.SetUnitMode(UnitMode.MILLI_SCREEN);
				draw.Begin(IntPtr.Zero);
				CommMethods.SetXorColor(mapControl);
				mapControl.Display.SystemLib = (ly as VectorLayer).SysLibrary.Guid;

				for (int i = 0; i < dots.Count; i++ )
				{
					// Each marker uses the first outline colour of ptInfo, which every caller
					// replaces with a fixed index beforehand.
					draw.DrawPoint(dots.GetItem(i), ptInfo, ptInfo.OutClr[0], false);
				}
				draw.EndNoBlt();
				mapControl.Display.SystemLib = sysLibGuid;
				OperTransformation.ResumeSourceSRef(stransParam);
			}
		}

        /// <summary>
        /// 绘制点
        /// </summary>
        /// <param name="ly">地图图层</param>
        /// <param name="dt">拿来绘制的点信息</param>
		private void DrawPnt(MapLayer ly, RalteTec.GeoObjects.Geometry.Dot dt)
		{
			// Draws one temporary marker for dt using the current default point parameters and the
			// current angle. It is used for each dot added in multi-point mode.
			if(ly != null)
			{
				TransParam stransParam = OperTransformation.SetSourceSRef(transformation, ly);

				Guid sysLibGuid = mapControl.Display.SystemLib;
				GeoMap.EditUtility.EditXORDraw draw = new GeoMap.EditUtility.EditXORDraw(mapControl.Display);
				draw.SetUnitMode(UnitMode.MILLI_SCREEN);
				draw.Begin(IntPtr.Zero);
				CommMethods.SetXorColor(mapControl);
				mapControl.Display.SystemLib = (ly as VectorLayer).SysLibrary.Guid;

				RalteTec.GeoObjects.Info.PntInfo ptInfo = new RalteTec.GeoObjects.Info.PntInfo();
				RalteTec.GeoObjects.Att.Record rd = new RalteTec.GeoObjects.Att.Record();
				RalteTec.GeoObjects.Info.GeomInfo geoInfo = ptInfo;
                mapControl.GisEnvironment.GetDefObjInfo(ref geoInfo, ref rd);
                // Symbol height and width are scaled by the layer's symbol scale; with a scale of
                // 2, a height of 5 becomes 10.
                if (ly is VectorLayer)
                {
                    //批量点处理时，使临时点的符号与实际绘制的符号大小一致
                    ptInfo.Height = (float)(((ly as VectorLayer).SymbolScale) * ptInfo.Height);
                    ptInfo.Width = (float)(((ly as VectorLayer).SymbolScale) * ptInfo.Width);
                    
                }
                ptInfo.Angle = (float)angle;
				// A new colour array is built with only the first entry replaced, which requires
				// the default info to carry at least three outline colours.
				ptInfo.OutClr = new int[]{7,ptInfo.OutClr[1],ptInfo.OutClr[2]};
				draw.DrawPoint(dt, ptInfo, ptInfo.OutClr[0], false);
				draw.EndNoBlt();
				mapControl.Display.SystemLib = sysLibGuid;
				OperTransformation.ResumeSourceSRef(stransParam);
			}
			
		}

		/// <summary>
		/// 设置点工具的默认参数
		/// </summary>
		/// <param name="mapControl">地图控件</param>
		/// <param name="angle">角度值</param>
		/// <returns>设置后的点参数; 取消时为null</returns>
		private RalteTec.GeoObjects.Info.GeomInfo ShowGraphParam(RalteTec.GISControl.MapControl mapControl, double angle)
		{
			// Returns null when the control or its active map is missing, or when the dialog ends
			// with anything but OK. If the defaults cannot be read or there is no vector edit
			// layer, the unedited PntInfo is returned without a dialog.
			RalteTec.GeoObjects.Info.GeomInfo geomInfo = null;
            if (mapControl != null && mapControl.ActiveMap != null)
            {
                GeoMap.EditLayerType dataType = GeoMap.EditLayerType.VECTOR_LAYER;
                RalteTec.GeoMap.EditUtility.GisEnvironment environment = mapControl.GisEnvironment;
                geomInfo = new RalteTec.GeoObjects.Info.PntInfo();
                RalteTec.GeoObjects.Att.Record record = new RalteTec.GeoObjects.Att.Record();
                if (environment.GetDefObjInfo(ref geomInfo, ref record) == true)
                {
                    ((geomInfo as RalteTec.GeoObjects.Info.PntInfo)).Angle = (float)this.angle;
                    List<MapLayer> layers = mapControl.ActiveMap.GetEditLayer(dataType, SelectLayerControl.SELECT_ALL);
                    if (layers != null && layers.Count > 0)
                    {
                        RalteTec.Desktop.UI.Controls.EditGraphParam pntParam = new RalteTec.Desktop.UI.Controls.EditGraphParam(layers[0] as VectorLayer, geomInfo, false);
                        // On OK the edited parameters become the new defaults, which OnFinish then
                        // reads for the saved point.
                        if (pntParam.ShowDialog() == DialogResult.OK)
                        {
                            //只更新默认参数
                            environment.SetDefObjInfo(geomInfo, record);
                        }
                        else
                        {
                            geomInfo = null;
                        }
                    }
                }
            }
			return geomInfo;
		}
		#endregion

		#region 工具事件处理
        /// <summary>
        /// 激活工具!
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
		private void InputPnt_Active(object sender, ToolEventArgs e)
		{
			// Activation ends any flashing, sets a cross cursor and aligns the source reference
			// with the active edit layer. It then starts selection in line mode and flashes the
			// current selection set again.
			mapControl.EndFlash();			
			mapControl.Cursor = Cursors.Cross;
			PreTransInfo(EditLayerType.VECTOR_LAYER);
			if(subType == CrtPntType.PntByLine)
			{
				selectTool.Start();
			}
			mapControl.FlashSelectSet();
		}

        /// <summary>
        /// 暂时不激活工具
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
		private void InputPnt_Unactive(object sender, ToolEventArgs e)
		{
			// Deactivation only restores the cursor and pauses the line-mode select tool;
			// collected dots and the angle are kept.
			mapControl.Cursor = System.Windows.Forms.Cursors.Default;
			if(subType == CrtPntType.PntByLine)
			{
				selectTool.Pause();
			}
		}

        /// <summary>
        /// 取消工具
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
		private void InputPnt_Cancel(object sender, ToolEventArgs e)
		{
			// Cancelling drops the collected dots without saving, resets the angle sentinel and
			// releases capture. Unlike OnFinish, it raises no InputEnded event.
			mapControl.Cursor = System.Windows.Forms.Cursors.Default;
			this.isRunning = false;
			this.dots.Clear();
			this.angle = -1;
			if(isCapture)
			{
				InterAPI.ReleaseCapture();
				isCapture = false;
			}
			if(subType == CrtPntType.PntByLine)
			{
				selectTool.Cancel();
			}
		}

        /// <summary>
        /// 准备刷新窗体
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
		private void InputPnt_PreRefresh(object sender, ToolEventArgs e)
		{
			// Both refresh phases run the same redraw routine.
			InputPnt_PostRefresh(sender, e);
		}

        /// <summary>
        /// 刷完窗体后再做事
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
		private void InputPnt_PostRefresh(object sender, ToolEventArgs e)
		{
			// After the snap tool redraws its own marks, the rubber band is redrawn while the left
			// button is held. In multi-point mode, all collected dots are also redrawn as
			// temporary markers.
			snapTool.PostRefresh();
			if(isRunning)
			{
				// The layer is fetched first because both redraws below convert through its
				// spatial reference.
				MapLayer map_layer = GetAcitveLayer(EditLayerType.VECTOR_LAYER);
				if(isLeftButtonDown)
				{
					TransParam trans = OperTransformation.SetSourceSRef(transformation, map_layer);
					GeoMap.EditUtility.EditXORDraw draw = new GeoMap.EditUtility.EditXORDraw(mapControl.Display);
					draw.Begin(IntPtr.Zero);
					CommMethods.SetXorColor(mapControl);
					draw.DrawLine(dotDown, dotMove, false);
					draw.DrawLine(dotDown, dotDown, false);
					draw.EndNoBlt();
					OperTransformation.ResumeSourceSRef(trans);
				}
				if(subType == CrtPntType.PntMulti )
				{
					RalteTec.GeoObjects.Info.PntInfo ptInfo = new RalteTec.GeoObjects.Info.PntInfo();
					RalteTec.GeoObjects.Att.Record rd = new RalteTec.GeoObjects.Att.Record();
					RalteTec.GeoObjects.Info.GeomInfo geoInfo = ptInfo;
                    mapControl.GisEnvironment.GetDefObjInfo(ref geoInfo, ref rd);
					// The markers use the measured angle and the same colour substitution as
					// DrawPnt, but without DrawPnt's symbol-scale adjustment.
					ptInfo.Angle = (float)angle;
					ptInfo.OutClr = new int[]{7,ptInfo.OutClr[1],ptInfo.OutClr[2]};
					DrawPnts(map_layer, mapControl.Display, dots, ptInfo);
				}
			}
			if(subType == CrtPntType.PntByLine)
			{
				selectTool.PostRefresh();
			}
		}

        /// <summary>
        /// 选择工具已选择
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
		private void selectTool_Selected(object sender, SelectEventArgs e)
		{
			// Runs when the line-mode select tool reports a selection. It needs an active vector
			// edit layer whose data is a simple feature class and a non-empty selection set;
			// otherwise it does nothing.
			MapLayer layer = GetAcitveLayer(EditLayerType.VECTOR_LAYER);
			if(layer != null)
			{
				SFeatureCls fcls = layer.GetData() as SFeatureCls;
				if (fcls != null && mapControl != null && CommMethods.GetSelectCount(e.SelSet) > 0)
				{
                    // A click selection must first narrow to a single entity through SingleSelect.
                    // When it does not, the method returns without a dialog and leaves the
                    // selection set untouched.
                    if (e.IsPoint)
                    {
                        MapLayer seLayer;
                        long seEntLab = -1;
                        if (CommMethods.SingleSelect(e.SelSet, mapControl, true, out seLayer, out seEntLab))
                        {
                            mapControl.EndFlash();
                            mapControl.FlashSelectSet();
                            // The dialog works on the selection and the layer's spatial reference.
                            // On OK, its dots and batch flag replace the tool's own and are saved
                            // at once through OnFinish.
                            InputPntOnLinForm dlg = new InputPntOnLinForm(e.SelSet, mapControl, layer.GetSrefInfo());
                            if (tipMessage != null)
                            {
                                tipMessage.Process();
                                flashOrNot = true;
                            }
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                this.dots = dlg.Dts;
                                this.isMultPnt = dlg.MultiPnts;
                                this.OnFinish();
                                mapControl.Select();
                            }
                            if (tipMessage != null)
                            {
                                tipMessage.Process(MouseButtons.Right);
                                flashOrNot = false;
                            }
                            // The selection set is cleared whether or not the dialog was
                            // confirmed.
                            e.SelSet.Clear();
                            return;
                        }
                    }
                    else
                    {
                        mapControl.EndFlash();
                        mapControl.FlashSelectSet();
                        // A non-click selection goes to the dialog without narrowing. Batch mode
                        // is reset to single first, so only a confirmed dialog can turn it on.
                        isMultPnt = false;
                        InputPntOnLinForm dlg = new InputPntOnLinForm(e.SelSet, mapControl, layer.GetSrefInfo());
                        if (tipMessage != null)
                        {
                            tipMessage.Process();
                            flashOrNot = true;
                        }
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            this.dots = dlg.Dts;
                            this.isMultPnt = dlg.MultiPnts;
                            this.OnFinish();
                            mapControl.Select();
                        }
                        if (tipMessage != null)
                        {
                            tipMessage.Process(MouseButtons.Right);
                            flashOrNot = false;
                        }
                        e.SelSet.Clear();
                    }
				}
			}
		}

        /// <summary>
        /// 鼠标左键按下时
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        /// <returns>0</returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            //点线式自动生成点.
            if (subType == CrtPntType.PntByLine)
            {
                // In line mode the press is forwarded to the select tool and still runs the
                // left-button logic below, so isRunning and capture are set in that mode as well.
                selectTool.OnMouseDown(sender, e);
            }

            // isLeftButtonDown tells OnMouseMove, PostRefresh and the key handlers that a drag is
            // in progress and a rubber band is on screen.
            isLeftButtonDown = (e.Button == MouseButtons.Left);

            if (e.Button == MouseButtons.Left)
            {
                MapLayer map_layer = GetAcitveLayer(EditLayerType.VECTOR_LAYER);
                TransParam trans = OperTransformation.SetSourceSRef(transformation, map_layer);

                mapControl.Cursor = Cursors.Cross;
                // The press point is the snapped location, and dotMove starts at the same place,
                // so an immediate release counts as no drag.
                dotDown = snapTool.OnMouseDown(sender, e);
                dotMove = new Dot(dotDown.X, dotDown.Y);
                isRunning = true;

                // Once the first drag in multi-point mode has fixed the angle, each further press
                // adds a dot immediately and draws its marker. There is no drag, capture or rubber
                // band in that case.
                if (subType == CrtPntType.PntMulti && angle >= 0)
                {
                    isLeftButtonDown = false;
                    dots.Append(new Dot(dotDown.X, dotDown.Y));
                    DrawPnt(map_layer, dotDown);
                }
                else
                {
                    // Capture is taken on the map view so that a release outside the view still
                    // reaches OnMouseUp.
                    InterAPI.SetCapture(new System.Runtime.InteropServices.HandleRef(this, mapControl.ViewHandle));
                    isCapture = true;
                }
                OperTransformation.ResumeSourceSRef(trans);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right press while running saves whatever was collected; this is how
                // multi-point input is finished.
                if (isRunning)
                {
                    OnFinish();
                }
            }

            return 0;
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        /// <returns>0</returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // The cursor is tracked through the snap tool even with no button pressed. dotMove
            // therefore holds the last snapped cursor point for the location dialog and the finish
            // hotkeys.
            snapTool.OnMouseMove(sender, e);
            if (subType == CrtPntType.PntByLine)
            {
                selectTool.OnMouseMove(sender, e);
            }
            else
            {
                MapLayer map_layer = GetAcitveLayer(EditLayerType.VECTOR_LAYER);
                TransParam trans = OperTransformation.SetSourceSRef(transformation, map_layer);

                // Because drawing is XOR, the line to the previous cursor point is drawn again to
                // erase it before the line to the new point is drawn.
                Dot temp = new Dot(dotMove.X, dotMove.Y);
                dotMove = snapTool.OnMouseDown(sender, e);
                if (isRunning && isLeftButtonDown)
                {
                    GeoMap.EditUtility.EditXORDraw draw = new GeoMap.EditUtility.EditXORDraw(mapControl.Display);
                    draw.Begin(IntPtr.Zero);
                    CommMethods.SetXorColor(mapControl);
                    draw.DrawLine(dotDown, temp, false);
                    draw.DrawLine(dotDown, dotMove, false);
                    draw.EndNoBlt();
                }
                OperTransformation.ResumeSourceSRef(trans);
            }
            
            return 0;
        }

        /// <summary>
        /// 鼠标左键弹起时
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        /// <returns>0</returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // The snap tool is reset on every release, for every button and mode.
            snapTool.TurnRefresh();
            snapTool.ResetState();
            if (subType == CrtPntType.PntByLine)
            {
                // In line mode the release only drops the capture taken on the press and hands the
                // event to the select tool.
                if (isCapture)
                {
                    InterAPI.ReleaseCapture();
                    isCapture = false;
                }
                selectTool.OnMouseUp(sender, e);
            }
            else
            {
                // For the other modes the drag ends here, so later moves stop drawing the rubber
                // band.
                isLeftButtonDown = false;
                if (isCapture)
                {
                    InterAPI.ReleaseCapture();
                    isCapture = false;
                }
                
                // outUse is true only while OnKeyDown runs, so releases synthesized by hotkeys
                // leave the tip message alone. A real left release in multi-point mode with a
                // fixed angle processes it here.
                if ((!outUse) && (e.Button == MouseButtons.Left && angle >= 0 && subType == CrtPntType.PntMulti && tipMessage != null))
                {
                    tipMessage.Process();
                    flashOrNot = true;
                }

                if (e.Button == MouseButtons.Left && isRunning)
                {
                    // Only a release that ends a drag is handled: in every mode except
                    // multi-point, or in multi-point mode before an angle exists.
                    if (angle < 0 || subType != CrtPntType.PntMulti)
                    {
                        MapLayer map_layer = GetAcitveLayer(EditLayerType.VECTOR_LAYER);
                        TransParam trans = OperTransformation.SetSourceSRef(transformation, map_layer);

                        GeoMap.EditUtility.EditXORDraw draw = new GeoMap.EditUtility.EditXORDraw(mapControl.Display);
                        draw.Begin(IntPtr.Zero);
                        CommMethods.SetXorColor(mapControl);
                        // The angle is measured only when none is set, from the drag converted to
                        // device coordinates. In multi-point mode this first drag fixes it for all
                        // later dots.
                        if (angle < 0)
                        {
                            angle = CalcAngle(CoordinateTran.Mp2Dp(transformation, map_layer, dotDown), CoordinateTran.Mp2Dp(transformation, map_layer, dotMove));
                        }
                        // A release exactly at the press point replaces the measured angle with
                        // the default geometry's angle, so a plain click uses the default
                        // orientation. A drag that moved 15 px or less still yields 0.
                        if ((dotDown.X == dotMove.X) && (dotDown.Y == dotMove.Y))
                        {
                            RalteTec.GeoObjects.Info.PntInfo pntInfo = new RalteTec.GeoObjects.Info.PntInfo();
                            RalteTec.GeoObjects.Info.GeomInfo geomInfo = pntInfo;
                            mapControl.GisEnvironment.GetDefGeomInfo(geomInfo, null);
                            angle = pntInfo.Angle;
                        }
                        // Drawing the last rubber band again erases it before the point is
                        // handled.
                        draw.DrawLine(dotDown, dotMove, false);
                        draw.DrawLine(dotDown, dotDown, false);
                        draw.EndNoBlt();
                        // Default mode saves the press point at once. Parameter mode shows the
                        // parameter dialog first, and multi-point mode only collects the dot and
                        // draws its marker until a right press finishes.
                        switch (subType)
                        {
                            case CrtPntType.PntDefault:
                                // Each branch restores the source reference before OnFinish, which
                                // sets its own.
                                OperTransformation.ResumeSourceSRef(trans);
                                dots.Append(new Dot(dotDown.X, dotDown.Y));
                                OnFinish();
                                break;
                            case CrtPntType.PntParam:
                                RalteTec.GeoObjects.Info.GeomInfo geoInfo = ShowGraphParam(mapControl, this.angle);
                                if (geoInfo != null)
                                {
                                    // The dialog's angle replaces the measured one, so the user
                                    // can adjust it before the save.
                                    angle = ((geoInfo as RalteTec.GeoObjects.Info.PntInfo)).Angle;
                                    OperTransformation.ResumeSourceSRef(trans);
                                    dots.Append(new Dot(dotDown.X, dotDown.Y));
                                    OnFinish();
                                }
                                else
                                {
                                    OperTransformation.ResumeSourceSRef(trans);
                                    // On cancel nothing is appended and the angle returns to -1.
                                    // isRunning stays true, so the next drag measures again.
                                    angle = -1;
                                }
                                break;
                            case CrtPntType.PntMulti:
                                OperTransformation.ResumeSourceSRef(trans);
                                dots.Append(new Dot(dotDown.X, dotDown.Y));
                                DrawPnt(map_layer, dotDown);
                                break;
                            case CrtPntType.PntByLine:
                                OperTransformation.ResumeSourceSRef(trans);
                                dots.Append(new Dot(dotDown.X, dotDown.Y));
                                break;
                        }
                        // After a handled drag the tip message is processed and flagged, except
                        // while a hotkey is running.
                        if ((!outUse) && tipMessage != null)
                        {
                            tipMessage.Process();
                            flashOrNot = true;
                        }
                    }
                }
            }
            // A right release in multi-point mode, after a left action flagged the tip message,
            // processes it with the right button and clears the flag.
            if ((!outUse) && (e.Button == MouseButtons.Right && this.flashOrNot && subType == CrtPntType.PntMulti && tipMessage != null))
            {
                tipMessage.Process(MouseButtons.Right);
                flashOrNot = false;
            }
            return 0;
        }
        
        /// <summary>
        /// 移动方法
        /// </summary>
        /// <param name="x">水平位移</param>
        /// <param name="y">垂直位移</param>
        /// <returns>是否可以移动</returns>
        public override bool Move(int x, int y)
		{
			// Moving, rotating and zooming the sketch are not supported; these three overrides
			// always return false.
			return false;
		}

        /// <summary>
        /// 旋转方法
        /// </summary>
        /// <param name="x">旋转中心x坐标</param>
        /// <param name="y">旋转中心y坐标</param>
        /// <param name="angle">旋转度数</param>
        /// <returns>是否可旋转</returns>
        public override bool Rotate(int x, int y, double angle)
		{
			return false;
		}

        /// <summary>
        /// 整体缩放
        /// </summary>
        /// <param name="scale">缩放尺寸</param>
        /// <returns>是否可缩放</returns>
        public override bool Zoom(double scale)
		{
			return false;
		}

        /// <summary>
        /// 鼠标右击事件时
        /// </summary>
        /// <param name="X">鼠标X坐标</param>
        /// <param name="Y">鼠标Y坐标</param>
        /// <returns>已处理返回1, 否则返回0</returns>
        public override int OnContextMenu(int X, int Y)
		{
			// The context menu is handled only when something listens to InputFinished. In that
			// case it reports a finish without quitting (false) and returns 1; otherwise 0 leaves
			// the menu to the caller.
			if(InputFinished != null)
			{
				InputFinished(this, new InputFinishedEventArgs(false));
				return 1;
			}
			return 0;
		}

        /// <summary>
        /// 键盘键按下时
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        /// <returns>0</returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            int ret = 0;
            // outUse stays true until this method ends, so the mouse events it synthesizes skip
            // the tip handling in OnMouseUp. At most one hotkey branch runs per key press.
            outUse = true;
            HotKeyHelp help = new HotKeyHelp(mapControl.HotKeyManage);
            // A new helper is built on each key press from the control's hotkey settings, so
            // changes to them take effect immediately.
            if (help.IsHotKey(help.InputEditGroup.AccurateInput, e))
            {
                MapLayer map_layer = GetAcitveLayer(EditLayerType.VECTOR_LAYER);

                // The location dialog opens at the last snapped cursor point. The confirmed
                // coordinates are appended as a map-coordinate dot in every mode.
                InputLocationForm locForm = new InputLocationForm(dotMove.X, dotMove.Y);
                if (locForm.ShowDialog() == DialogResult.OK)
                {
                    this.isRunning = true;
                    dots.Append(new Dot(locForm.X, locForm.Y));
                    // Default mode saves at once and multi-point mode draws a marker. Parameter
                    // mode shows the defaults dialog and then saves whatever its result, and line
                    // mode only keeps the dot.
                    switch (subType)
                    {
                        case CrtPntType.PntDefault:
                            OnFinish();
                            break;
                        case CrtPntType.PntParam:
                            EditDefGraphParam.ShowGraphParam(mapControl, GeoObjects.GeomType.GEOM_POINT_TYPE, true);
                            OnFinish();
                            break;
                        case CrtPntType.PntMulti:
                            DrawPnt(map_layer, new Dot(locForm.X, locForm.Y));
                            break;
                        case CrtPntType.PntByLine:
                            break;
                    }
                    if (tipMessage != null)
                    {
                        tipMessage.Process();
                        flashOrNot = true;
                    }
                }

            }
            else if (help.IsHotKey(help.InputEditGroup.AlterParam, e))
            {
                EditDefGraphParam.ShowGraphParam(mapControl, GeoObjects.GeomType.GEOM_POINT_TYPE, true);
            }
            else if (help.IsHotKey(help.InputEditGroup.Finish, e))
            {
                // Finish completes a drag in progress with a synthetic left release. Multi-point
                // mode then gets a synthetic right press and release, and the press runs OnFinish.
                if (isRunning)
                {
                    if (isLeftButtonDown)
                    {
                        System.Drawing.Point point = new System.Drawing.Point();
                        MapLayer map_layer = GetAcitveLayer(EditLayerType.VECTOR_LAYER);
                        // Mp2Wp converts the cursor point to window coordinates; a null result
                        // sends the release at (0,0). Outside line mode OnMouseUp ignores the
                        // position and works from dotMove.
                        RalteTec.GeoObjects.Geometry.Dot dot = CoordinateTran.Mp2Wp(transformation, map_layer, dotMove);
                        if (dot != null)
                        {
                            point.X = (int)dot.X;
                            point.Y = (int)dot.Y;
                        }
                        this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 120));
                    }
                    if (subType == CrtPntType.PntMulti)
                    {
                        this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 120));
                        this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 120));
                    }
                    if (tipMessage != null)
                    {
                        tipMessage.Process(MouseButtons.Right);
                        flashOrNot = false;
                    }
                }
            }
            else if (help.IsHotKey(help.InputEditGroup.FinishAndQuit, e))
            {
                if (isRunning)
                {
                    if (isLeftButtonDown)
                    {
                        System.Drawing.Point point = new System.Drawing.Point();
                        MapLayer map_layer = GetAcitveLayer(EditLayerType.VECTOR_LAYER);
                        RalteTec.GeoObjects.Geometry.Dot dot = CoordinateTran.Mp2Wp(transformation, map_layer, dotMove);
                        if (dot != null)
                        {
                            point.X = (int)dot.X;
                            point.Y = (int)dot.Y;
                        }
                        this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 120));
                    }
                    if (subType == CrtPntType.PntMulti)
                    {
                        this.OnMouseDown(sender, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 120));
                        this.OnMouseUp(sender, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 120));
                    }

                }
                // Quitting clears the control's current tool and restores the default cursor.
                mapControl.SetBasTool(null);

                mapControl.Cursor = System.Windows.Forms.Cursors.Default;

                // Listeners are told input ended with the tool left (true), unlike the
                // context-menu path, which passes false.
                if (InputFinished != null)
                {
                    InputFinished(this, new InputFinishedEventArgs(true));
                }
            }
            else if (help.IsHotKey(help.InputEditGroup.Cancel, e))
            {
                // Cancel erases the rubber band and, in multi-point mode, draws all markers once
                // more to clear them. It clears isRunning before OnFinish, so nothing is saved and
                // InputEnded reports a null layer and label 0.
                MapLayer map_layer = GetAcitveLayer(EditLayerType.VECTOR_LAYER);
                if (isRunning)
                {
                    if (isLeftButtonDown)
                    {
                        TransParam trans = OperTransformation.SetSourceSRef(transformation, map_layer);
                        GeoMap.EditUtility.EditXORDraw draw = new GeoMap.EditUtility.EditXORDraw(mapControl.Display);
                        draw.Begin(IntPtr.Zero);
                        CommMethods.SetXorColor(mapControl);
                        draw.DrawLine(dotDown, dotMove, false);
                        draw.DrawLine(dotDown, dotDown, false);
                        draw.EndNoBlt();
                        OperTransformation.ResumeSourceSRef(trans);
                    }
                    if (subType == CrtPntType.PntMulti)
                    {
                        RalteTec.GeoObjects.Info.PntInfo ptInfo = new RalteTec.GeoObjects.Info.PntInfo();
                        RalteTec.GeoObjects.Att.Record rd = new RalteTec.GeoObjects.Att.Record();
                        RalteTec.GeoObjects.Info.GeomInfo geoInfo = ptInfo;
                        mapControl.GisEnvironment.GetDefObjInfo(ref geoInfo, ref rd);
                        ptInfo.Angle = (float)angle;
                        ptInfo.OutClr = new int[] { 7, ptInfo.OutClr[1], ptInfo.OutClr[2] };
                        DrawPnts(map_layer, mapControl.Display, dots, ptInfo);
                        if (tipMessage != null)
                        {
                            tipMessage.Process(MouseButtons.Right);
                            flashOrNot = false;
                        }

                    }
                }
                isRunning = false;
                OnFinish();
            }
            else if (help.IsHotKey(help.InputEditGroup.Exit, e))
            {
                // Exit performs the same clean-up as Cancel and then leaves the tool the way
                // FinishAndQuit does.
                MapLayer map_layer = GetAcitveLayer(EditLayerType.VECTOR_LAYER);
                if (isRunning)
                {
                    if (isLeftButtonDown)
                    {
                        TransParam trans = OperTransformation.SetSourceSRef(transformation, map_layer);
                        GeoMap.EditUtility.EditXORDraw draw = new GeoMap.EditUtility.EditXORDraw(mapControl.Display);
                        draw.Begin(IntPtr.Zero);
                        CommMethods.SetXorColor(mapControl);
                        draw.DrawLine(dotDown, dotMove, false);
                        draw.DrawLine(dotDown, dotDown, false);
                        draw.EndNoBlt();
                        OperTransformation.ResumeSourceSRef(trans);
                    }
                    if (subType == CrtPntType.PntMulti)
                    {
                        RalteTec.GeoObjects.Info.PntInfo ptInfo = new RalteTec.GeoObjects.Info.PntInfo();
                        RalteTec.GeoObjects.Att.Record rd = new RalteTec.GeoObjects.Att.Record();
                        RalteTec.GeoObjects.Info.GeomInfo geoInfo = ptInfo;
                        mapControl.GisEnvironment.GetDefObjInfo(ref geoInfo, ref rd);
                        ptInfo.Angle = (float)angle;
                        ptInfo.OutClr = new int[] { 7, ptInfo.OutClr[1], ptInfo.OutClr[2] };
                        DrawPnts(map_layer, mapControl.Display, dots, ptInfo);
                    }
                }
                isRunning = false;
                OnFinish();
                mapControl.SetBasTool(null);
                mapControl.Cursor = System.Windows.Forms.Cursors.Default;

                if (InputFinished != null)
                {
                    InputFinished(this, new InputFinishedEventArgs(true));
                }
            }
            // Every key press, handled or not, is passed on to the line-mode select tool and to
            // the snap tool after the hotkey branches.
            if (subType == CrtPntType.PntByLine)
            {
                selectTool.OnKeyDown(sender, e);
            }
            snapTool.OnKeyDown(sender, e);

            outUse = false;

            return ret;
        }

        /// <summary>
        /// 键盘键弹起
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        /// <returns>0</returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
		{
			// Key releases matter only to the line-mode select tool.
			if(subType == CrtPntType.PntByLine)
			{
				selectTool.OnKeyUp(sender, e);
			}
			return 0;
		}

        /// <summary>
        /// 鼠标左键双击事件
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        /// <returns>0</returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
		{
			return 0;
		}

        /// <summary>
        /// 滚动鼠标滚轮
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        /// <returns>0</returns>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
		{
			return 0;
		}

		/// <summary>
		/// 子类型
		/// </summary>
		public override int SubType
		{
			// Exposes the subtype as an integer; it is set only in the constructor, so it never
			// changes for the tool's lifetime.
			get { return (int)subType; }
		}
		#endregion
	}
}
