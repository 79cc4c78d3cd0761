/*
 * Smooths 3D line features picked in a scene control, in one of two modes chosen by the
 * constructor's oper argument. In free mode (smoothType 0), a pick smooths each picked line in
 * full. Pressing X switches between single picking and frame picking of several lines. In segment
 * mode (smoothType 1), a pick first chooses and highlights a host line. Snap clicks then toggle up
 * to two of its vertices, and Ctrl plus right mouse-up smooths only the run between them. Pick and
 * snap handlers fill shared fields (mdinfo, editScene, editLayer, editSfcls, varLine), which
 * SmoothLineFun reads to write the result back. The constructor subscribes every event handler and
 * Stop removes them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Color = System.Drawing.Color;
using System.Windows.Forms;

using RalteTec.PluginEngine;
using RalteTec.Scene3D;

using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;

using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;

using RalteTec.GeoDataBase;
using RalteTec.GeoMap;

using RalteTec.MapEditor;
using RalteTec.Edit3D.History;
using RalteTec.G3DMapping.Com;
namespace RalteTec.Edit3DTools
{
	//光滑线工具
	public class EditToolSmoothLine : BasTool
	{
		//鼠标光滑处理对象
		private SceneControl control = null;
		//是否有捕捉点
		private bool hasDot = false;
		//是否有捕获捕捉点
		private bool hasCatch = false;

		/// <summary>
		/// Host application. A null value makes the constructor return before any control, event or
		/// tool is set up.
		/// </summary>
		private IApplication App;
		//当前状态XYZ静态信息
		private IStatic xyzStatic = null;
		//操作信息
		private IStatic operateStatic = null;
		/// <summary>
		/// 3D场景信息
		/// </summary>
		private RalteTec.GeoObjects.Geometry.Dot3D scale = new RalteTec.GeoObjects.Geometry.Dot3D();
		//可编辑对象
		private SFeatureCls editSfcls = null;
		//可编辑图层
		private G3DLayer editLayer = null;
		//可编辑场景
		private Scene editScene = null;
		/// <summary>
		/// 捕捉对象
		/// </summary>
		private SnapTool3D SnpatorObj = null;
		/// <summary>
		/// 移动捕捉点
		/// </summary>
		private RalteTec.GeoObjects.Geometry.Dot3D moveingCatchDot = null;
		//是否绘线
		private bool hasLine = false;
		//宿主模型对象---当前对象的ModelInfo
		private ModelInfo mdinfo = null;
		//缓存的宿主模型对象---上一次操作的模型对象
		private ModelInfo lastmdinfo = null;
		//点击捕获捕获到的模型对象--在ClickSnap时记录系统模型对象
		private ModelInfo pickMdinfo = null;

		//线对象
		private GeoVarLine varLine = null;
		/// <summary>
		/// 光滑类型：0--自由光滑 1--分段光滑
		/// </summary>
		private int smoothType = 0;
		/// <summary>
		/// Geometry type of the open feature class. Every path that smooths requires it to be Line.
		/// </summary>
		private RalteTec.GeoObjects.GeomType editType = RalteTec.GeoObjects.GeomType.UnKnown;
		/// <summary>
		/// ARGB value of opaque green, used as the colour of the "非法对象" warning labels.
		/// </summary>
		private uint colValue = 0;
		//标注
		private Label3DManager label3DMgr = null;
		//鼠标点集合
		private List<Dot3D> lineDots = null;
		//开始点索引
		private int pntIndex0 = -1;
		//结束点索引
		private int pntIndex1 = -1;
		/// <summary>
		/// Interpolation method shared by all instances because it is static: 1 selects the cubic
		/// spline with the length check in SmoothLineFun, and 0 selects InterpParaCurve.
		/// </summary>
		private static int smoothParamType = 1;
		/// <summary>
		/// Static radius value. The constructor overwrites it with 1.0 and copies it into
		/// smParams.Radius.
		/// </summary>
		private static double smoothParamEsp = 0.1;
		/// <summary>
		/// Static interpolation distance passed to both interpolation functions. In spline mode it
		/// is also the average segment length a line must exceed before it is smoothed.
		/// </summary>
		private static double smoothDis = 200;
		/// <summary>
		/// Parameter dialog shared by all instances. It is kept between key presses and disposed by
		/// Stop.
		/// </summary>
		private static SmoothParm smDlg = null;
		private static RalteTec.MapEditor.SmoothParams smParams = null;
		//捕捉类型
		private int catchType = 0;
		//捕捉半径
		private double catchR = 16;
		//鼠标拾取对象
		private PickTool pickTool = null;
		//定量绘制线对象
		private G3DDrawLineCls drawObj = null;
		//线宽 5--12
		private int pntSize = 12;
		//色带号 1--24
		private int pntColor= 4;
		//是否可以绘制
		private bool canDraw = false;
		//双击事件对象
		private MouseEventHandler dbMouseHand = null;
		//鼠标左键是否按下
		private bool leftDown = false;
		/// <summary>
		/// Helper whose MoveCatched result decides whether a left double-click is forwarded to the
		/// pick tool.
		/// </summary>
		private G3DEditMoveTool gTool = null;
		//树事件
		RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandUnvisiableHandle	TreeHand = null;
		/// <summary>
		/// The handler delegates are kept in fields so that Stop can unsubscribe the same instances
		/// from the static events.
		/// </summary>
		RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle	TreeHandVisible = null;
		RalteTec.G3DMappingBase.XtraEditTreeControl.IDeleteLayerHandle		TreeDelHand = null;
		RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandScaleHandle		TreeScaleHand = null;
        //图层卸载和加载时间对象
		RalteTec.G3DMappingBase.EventContents.GMPOpenedHandle GMPOpen = null;
		/// <summary>
		/// Opening or closing a map resets the vertex selection and the preview through ReSetState.
		/// </summary>
		RalteTec.G3DMappingBase.EventContents.GMPClosedHandle GMPClose = null;
		//捕捉事件对象
		SnapTool3D.SnapDotEventHandler catchHand = null;
		//消息事件对象
		MessageClass.FireMSGEvent msgHand = null;
		//显示属性
		bool bVisible = true;
		//是否框选选择
		bool framePickup = false;
		/// <summary>
		/// EditToolSmoothLine备注。
		/// </summary>
		public EditToolSmoothLine(IApplication app, int oper)
		{
			// With no application the tool stays unwired, and none of the later setup runs.
			App = app;
			if (App == null)
				return;
			//获取静态资源
			App.PluginContainer.Statics.TryGetValue(typeof(XYZStatic).ToString(), out xyzStatic);
			App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out operateStatic);
			//控件对象
			control = (SceneControl)RalteTec.G3DMappingBase.GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);
            // Without a scene control none of the handlers or helper tools are created.
            if (control == null)
                return;
			App.ApplicationClosingEvent += new ApplicationClosingHandler(App_ApplicationClosingEvent);
			//编辑对象
			gTool = new G3DEditMoveTool(control);
			//激活双击事件
			dbMouseHand = new MouseEventHandler(control_MouseDoubleClick);
			// The double-click handler is stored so that Stop can detach exactly this delegate
			// from the control.
			control.MouseDoubleClick += dbMouseHand;
			//设置鼠标图标
			control.Cursor = Cursors.Default;
			// Frame picking starts off, so a pick takes one line until X is pressed in free mode.
			framePickup = false;
			//初始化拾取工具
			pickTool = new PickTool(control);
			pickTool.Picked += new PickTool.PickHandler(pickTool_Picked);
			// At this point catchR still holds its initial 16. The stored PickEsp that LoadParam
			// reads later is applied only to the snap tool.
			pickTool.SetPickTolerance((uint)catchR);
			//初始化捕捉工具
			SnpatorObj = new SnapTool3D(control);
			SnpatorObj.SetScale(1, 1, 1);
			catchHand = new SnapTool3D.SnapDotEventHandler(SnpatorObj_SnapClickEvent);
			// Snap clicks drive vertex selection in segment mode and direct smoothing in free
			// mode, through SnpatorObj_SnapClickEvent.
			SnpatorObj.SnapClickEvent += catchHand;
			moveingCatchDot = new Dot3D();
			//没有捕获点
			hasDot = false;
			//初始化编辑
			control.SetActiveTool(this);
			//初始化缩放参数
			scale = new Dot3D(1.0, 1.0, 1.0);
			//初始化变形点集合
			lineDots = new List<Dot3D>();
			// Both indices at -1 mean no vertex of the host line is selected yet.
			pntIndex0 = -1;
			pntIndex1 = -1;
			//初始化光滑操作
			smoothType = oper;
			//光滑参数
			smParams = new SmoothParams();
			// The static radius is reset on every construction before it is copied into the shared
			// smParams.
			smoothParamEsp = 1.0;
			smParams.Radius = smoothParamEsp;
			smParams.SmoothType = 3;
			//初始化标注对象
			label3DMgr = new Label3DManager();
			label3DMgr.SetActiveView(control);
			Color color = Color.FromArgb(255, 0, 255, 0);
			colValue = (uint)color.ToArgb();
			// Start is called before the history and parameter setup below. It starts the pick
			// tool and then the base tool.
			Start();
			InitOper();
			//初始化历史恢复管理
			HistorySingle.Initialize(control);
			HistorySingle.AfterRedoUndoEvent += new RalteTec.GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
			//加载绘制参数
			InputLineParam.LoadParam();
			//获取线宽和色带号
			pntSize = (int)InputLineParam.dPntSize;
			// The width and colour loaded here are used by every preview DrawLine and CreateCube
			// call.
			pntColor = InputLineParam.pntColor;
			//绘制控件对象
			if (canDraw)
			{
				// The preview object is only created here when canDraw is set. Otherwise the pick
				// and snap handlers create it when first needed.
				drawObj = new G3DDrawLineCls(control);
				drawObj.SetPixSize(pntSize);
			}
			//添加树控件 显示/隐藏 事件
			TreeHand = new RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandUnvisiableHandle(XtraEditTreeControl_ICommandUnvisiableEvent);
			TreeHandVisible = new RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle(XtraEditTreeControl_ICommandVisiableEvent);
			TreeDelHand = new RalteTec.G3DMappingBase.XtraEditTreeControl.IDeleteLayerHandle(XtraEditTreeControl_IDeleteLayerEvent);
			// These subscriptions are to static events, so they stay active until Stop removes
			// them.
			RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandUnvisiableEvent	+= TreeHand;
			RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent		+= TreeHandVisible;
			RalteTec.G3DMappingBase.XtraEditTreeControl.IDeleteLayerEvent			+= TreeDelHand;
			GMPOpen = new RalteTec.G3DMappingBase.EventContents.GMPOpenedHandle(EventContents_GMPOpenedEvent);
			RalteTec.G3DMappingBase.EventContents.GMPOpenedEvent	+= GMPOpen;
			GMPClose = new RalteTec.G3DMappingBase.EventContents.GMPClosedHandle(EventContents_GMPClosedEvent);
			RalteTec.G3DMappingBase.EventContents.GMPClosedEvent	+= GMPClose;
			msgHand = new MessageClass.FireMSGEvent(MessageClass_MSGEventHand);
			MessageClass.MSGEventHand	+= msgHand;
			TreeScaleHand = new RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandScaleHandle(XtraEditTreeControl_ICommandChangeScaleEvent);
			RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandChangeScaleEvent	+= TreeScaleHand;
			//初始化捕捉设置参数
			catchType = 0;
			//鼠标捕捉点设置
			LoadParam();
			//捕捉类型
			SnpatorObj.SetSnapType((uint)catchType);
			//半径
			SnpatorObj.SetTolerance(catchR);
            // A value of 1 lets the parameter dialog open. Segment mode replaces it with the
            // result of JudgeCatchType, which is 0 when the snap settings are unusable.
            int judgeFlag = 1;
			//光滑线
			if (smoothType == 1)
			{
				// JudgeCatchType runs after LoadParam, so it checks the snap type loaded from
				// InputLineParam. On failure it has already called Stop inside this constructor.
				judgeFlag = JudgeCatchType();
			}
			//光滑线参数设置
			if (smDlg == null && judgeFlag != 0)
			{
				// The dialog opens only when no shared instance exists. After the first tool,
				// later constructions skip it until Stop disposes it.
				smDlg = new SmoothParm(smoothParamType, smoothDis);
                smDlg.StartPosition = FormStartPosition.CenterScreen;
                // Cancel keeps the previous static method and distance. Any other result copies
                // the dialog values.
                if (smDlg.ShowDialog() != DialogResult.Cancel)
				{
					//光滑函数
					smoothParamType = smDlg.sFun;
					smoothDis = smDlg.sDis;
				}
			}
		}

        /// <summary>
        /// Segment smoothing needs vertex snapping. It returns 0 and stops the tool when catchType
        /// is 0 or equals exactly the margin-only or element-only value. Any other value returns 1.
        /// </summary>
        private int JudgeCatchType()
        {
            //未设置捕捉点的类型
            if (catchType == 0)
            {
                // Each rejecting branch shows the same prompt before stopping the tool.
                MessageBox.Show("请设置捕捉点的类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.None);
                Stop();
                return 0;
            }
            //只捕捉边界
            else if (catchType == (int)RalteTec.Scene3D.SnapType._ST_Margin)
            {
                MessageBox.Show("请设置捕捉点的类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.None);
                Stop();
                return 0;
            }
            //只捕捉面
            else if (catchType == (int)RalteTec.Scene3D.SnapType._ST_Element)
            {
                MessageBox.Show("请设置捕捉点的类型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.None);
                Stop();
                return 0;
            }
            else
            {
                return 1;
            }
        }

		/// <summary>
		/// Applies a scale change from the layer tree when one of the changed layers is the layer
		/// being edited. The preview and highlight are redrawn only while a preview object exists.
		/// </summary>
		private void XtraEditTreeControl_ICommandChangeScaleEvent(List<GMLayer> layers, RalteTec.GeoObjects.Geometry.Dot3D scale0)
		{
			//系统没有打开的地图，不做任何处理
			if (layers == null)
				return;
			// Without an open feature class there is no edited layer to match, so the event is
			// ignored.
			if (editSfcls == null)
				return;
			// URLs are compared after lowercasing and rewriting "/fds/" to "/ds/", so both
			// spellings of a project path match.
			string url = editSfcls.URL.ToLower();
			for (int i = 0; i < layers.Count; i++)
			{
				if (layers[i] == null)
					continue;
				if (layers[i].m_layerURL == null)
					continue;

				//ds工程名称可能会在fds工程名称
				if (url.Contains("/fds/"))
				{
					url = url.Replace("/fds/", "/ds/");
				}
				string url0 = layers[i].m_layerURL.ToLower();
				if (url0.Contains("/fds/"))
				{
					url0 = url0.Replace("/fds/", "/ds/");
				}
				if (string.Compare(url, url0, true) == 0)
				{
					// Only the first matching layer is applied, because the method returns right
					// after redrawing.
					scale = scale0.Clone();
					//修改缩放参数
					if (drawObj != null)
					{
						drawObj.Update(scale);
						if (editLayer != null && mdinfo != null)
						{
							// The custom display is restarted so the selected-model highlight uses
							// the new scale.
							control.StopCustomDisplay();
							int idx1 = editLayer.GetLayerRenderIndex();
							control.StartCustomDisplay(editScene, (uint)idx1, new uint[] { mdinfo.ModelID }, CustomDisplayType.CDT_Selected);
						}
					}
					return;
				}
			}
		}

		private void ComParamForm_MSGHand()
		{
			// Rebuilds the snap configuration from the shared parameter form each time it posts an
			// InputParam message.
			ComParamForm frm = ComParamForm.GetSingle();
			//没有消息
			if (frm == null)
				return;

			// The snap type is the sum of the SnapType values of each enabled option. For example,
			// endpoint plus midpoint gives their two values added together.
			catchType = 0;
			if (frm.CatchHead)
				catchType += (int)(SnapType._ST_Endpoint);
			if (frm.CatchNode)
				catchType += (int)(SnapType._ST_Intersection);
			if (frm.CatchMiddle)
				catchType += (int)(SnapType._ST_Midpoint);
			if (frm.CatchBoundary)
				catchType += (int)(SnapType._ST_Margin);
			if (frm.CatchSurface)
				catchType += (int)(SnapType._ST_Element);
			catchR = frm.CatchR;
			//设置捕捉对象类型
			SnpatorObj.SetSnapType((uint)catchType);
			//半径
			SnpatorObj.SetTolerance(catchR);
			//当捕捉类型改变的时候
			if (smoothType == 1)
				JudgeCatchType();
		}

		/// <summary>
		/// 加载参数
		/// </summary>
		private void LoadParam()
		{
			// Reloads the stored style and pick settings. catchType and catchR are overwritten, so
			// values set earlier in the constructor do not survive this call.
			InputLineParam.LoadParam();
			pntSize = (int)InputLineParam.dPntSize;
			pntColor = InputLineParam.pntColor;
			//编辑对象--鼠标拾取点设置
			catchType = InputLineParam.PickType;
			catchR = InputLineParam.PickEsp;
		}

		private void MessageClass_MSGEventHand(int type)
		{
			// InputParam messages come from the snap form, and InputStyle messages change the
			// preview width and colour.
			if (type == (int)MessageClass.MSGType.InputParam)
			{
				ComParamForm_MSGHand();
			}
			if (type == (int)MessageClass.MSGType.InputStyle)
			{
				LoadParam();
				if (drawObj != null)
				{
					// The new width and colour are pushed into an existing preview at once. A
					// preview created later picks them up from the fields.
					drawObj.Update(pntSize, pntColor);
					drawObj.SetPixSize(pntSize);
				}
			}
		}

		private void EventContents_GMPClosedEvent(object obj)
		{
			// Closing a map clears the vertex selection, the preview and the cached model
			// identities.
			ReSetState();
		}

		private void EventContents_GMPOpenedEvent(object obj)
		{
			ReSetState();
		}

		//删除图层按钮事件
		private void XtraEditTreeControl_IDeleteLayerEvent(string url)
		{
			// Deleting the layer that is being edited resets the tool. Deleting any other layer is
			// ignored.
			if (url == null)
				return;
			if (editSfcls == null)
				return;
			//将编辑对象清除
			string url0 = editSfcls.URL.ToLower();
			// The same "/fds/" to "/ds/" rewrite as in the tree handlers is applied before
			// comparing.
			if (url0.Contains("/fds/"))
			{
				url0 = url0.Replace("/fds/", "/ds/");
			}
			string url1 = url.ToLower();
			if (url1.Contains("/fds/"))
			{
				// The rewrite here uses the lowercased url1. The comparison below ignores case.
				url1 = url1.Replace("/fds/", "/ds/");
			}
			if (string.Compare(url0, url1, true) == 0)
			{
				//清除上次的操作
				ReSetState();
			}
		}

		//显示图层按钮事件
		private void XtraEditTreeControl_ICommandVisiableEvent(List<GMLayer> layers)
		{
			//系统没有打开的地图，不做任何处理
			if (layers == null)
				return;
			if (editSfcls == null)
				return;
			// Showing the edited layer again redraws the preview and the selected vertices through
			// SetVisible.
			string url = editSfcls.URL.ToLower();
			for (int i = 0; i < layers.Count; i++)
			{
				if (layers[i] == null)
					continue;
				if (layers[i].m_layerURL == null)
					continue;

				//ds工程名称可能会在fds工程名称
				if (url.Contains("/fds/"))
				{
					url = url.Replace("/fds/", "/ds/");
				}
				string url0 = layers[i].m_layerURL.ToLower();
				if (url0.Contains("/fds/"))
				{
					url0 = url0.Replace("/fds/", "/ds/");
				}
				//编辑对象
				if (string.Compare(url, url0, true) == 0)
				{
					SetVisible(true);
					return;
				}
			}
		}

		//隐藏图层按钮事件
		private void XtraEditTreeControl_ICommandUnvisiableEvent(List<GMLayer> layers)
		{
			//系统没有打开的地图，不做任何处理
			if (layers == null)
				return;
			if (editSfcls == null)
				return;
			// Hiding the edited layer clears the preview through SetVisible(false). The selection
			// state is kept.
			string url = editSfcls.URL.ToLower();
			for (int i = 0; i < layers.Count; i++)
			{
				if (layers[i] == null)
					continue;
				if (layers[i].m_layerURL == null)
					continue;

				//ds工程名称可能会在fds工程名称
				if (url.Contains("/fds/"))
				{
					url = url.Replace("/fds/", "/ds/");
				}
				string url0 = layers[i].m_layerURL.ToLower();
				if (url0.Contains("/fds/"))
				{
					url0 = url0.Replace("/fds/", "/ds/");
				}
				//编辑对象
				if (string.Compare(url, url0, true) == 0)
				{
					SetVisible(false);
					return;
				}
			}
		}

		/// <summary>
		/// 初始化操作
		/// </summary>
		private void InitOper()
		{
			string ss;
			// Sets the status-bar caption for the mode. It also turns the global snap flag off for
			// free mode and on for segment mode.
			if (operateStatic != null)
			{
				ss = "未知操作";
				//光滑线
				if (smoothType == 0)
				{
					ss = "光滑线, E/e键调用设置框";
					RalteTec.Scene3D.Snap3DConfig.IsSnap = false;
					ss = "光滑线";
				}
				//分段光滑线
				if (smoothType == 1)
				{
					ss = "分段光滑, Ctrl + 右键进行光滑, E/e键调用设置框";
					RalteTec.Scene3D.Snap3DConfig.IsSnap = true;
					ss = "分段光滑线";
				}
				// The caption written is the last value assigned to ss for the current mode.
				App.PluginContainer.SetStaticCaption(operateStatic, ss);
			}
		}

		private void HistorySingle_AfterRedoUndoEvent(object sender, RalteTec.GeoMap.HistoryEventArgs e)
		{
			//清理临时线
			if (drawObj != null)
			{
				// After undo or redo the preview would show stale geometry, so it is disposed. The
				// next pick or snap creates a new one.
				drawObj.Dispose();
				drawObj = null;
			}			
		}

		private void App_ApplicationClosingEvent(ApplicationClosingEventArgs args)
		{
			// Closing the application stops the tool, which detaches all handlers.
			Stop();
		}

		/// <summary>
		/// Handles a pick result. In segment mode it chooses the host line for vertex selection,
		/// and in free mode it smooths every line found.
		/// </summary>
		private void pickTool_Picked(object sender, Pick3DEventArgs e)
		{
			//所属场景对象
			ModelLayer mdLayer = null;
			Dot3D pickPnt = null;
			//拾取到线
			bool pickSucceed = false;
			// infos collects every picked line layer entry. In frame mode it can hold several
			// models.
			List<ModelInfo> infos = new List<ModelInfo>();
			//如果pick清除按键设置
			if (lineDots != null)
			{
				//已有分段光滑的选中点时不做拾取
				if (lineDots.Count >= 1)
				{
					// Once a segment vertex is selected, picks are ignored so the host line cannot
					// change mid-selection.
					return;
				}
			}
			if (!e.IsSuccess)
				return;
			if (e.Sel3DSet.Num < 1)
				return;
			for (int i = 0; i < e.Sel3DSet.Num; i++)
			{
				//拾取到的模型对象
				mdinfo = new ModelInfo();
				mdinfo.LayerIndex = e.Sel3DSet[i].Info.LayerIndex;
				mdinfo.ModelID = e.Sel3DSet[i].Info.ModelID;
				mdinfo.SddEntity = e.Sel3DSet[i].Info.SddEntity;
				//设置编辑图层
				editScene = control.GetScene(mdinfo.SddEntity);
				if (editScene == null)
				{
					continue;
				}
				editLayer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
				if (editLayer == null)
				{
					continue;
				}

				// Only line layers are accepted. Other hits are skipped so a later entry can still
				// match.
				if (editLayer.GeometryType != RalteTec.GeoObjects.GeomType.Line)
				{
					//非法对象
					continue;
				}
				GMLayer layer = RalteTec.G3DMappingBase.GMRunTime.GetGMLayerByURL(App, editLayer.URL);
				pickPnt = e.Sel3DSet[i].WorldPos;
				pickSucceed = true;
				//存储查询到的所有信息信息
				infos.Add(mdinfo);
				//非框选时，单条拾取
				if (!framePickup)
					break;
			}
			//模型对象为空的时候
			if (!pickSucceed || infos.Count <= 0)
				return;
			//分段光滑线操作
			if (smoothType == 1)
			{
				//初始化缓存的宿主模型对象
				if (lastmdinfo == null)
					lastmdinfo = new ModelInfo();
				// The host line is cached so the snap handler can reject vertices from a different
				// model while one vertex is selected.
				lastmdinfo.LayerIndex = mdinfo.LayerIndex;
				lastmdinfo.ModelID = mdinfo.ModelID;
				lastmdinfo.SddEntity = mdinfo.SddEntity;
				//初始化绘制对象
				if (drawObj == null)
					drawObj = new G3DDrawLineCls(control);

				editScene = control.GetScene(mdinfo.SddEntity);
				if (editScene == null)
				{
					return;
				}
				editLayer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
				if (editLayer == null)
				{
					return;
				}

				if (editLayer.GeometryType != RalteTec.GeoObjects.GeomType.Line)
				{
					return;
				}
				// Segment mode needs a ModelLayer to read the display scale for the preview.
				ModelLayer modelLayer = editLayer as ModelLayer;
				if (modelLayer == null)
				{
					return;
				}
				scale = modelLayer.GetScale();

				//创建编辑对象
				if (editSfcls != null)
				{
					editSfcls.Close();
					editSfcls.Dispose();
					editSfcls = null;
				}
				// Any previous feature class is closed first, so only one is open at a time.
				editSfcls = new SFeatureCls();
				if (!editSfcls.Open(editLayer.URL))
				{
					editSfcls.Dispose();
					editSfcls = null;
					return;
				}

				//对象类型
				editType = editSfcls.GeomType;
				if (editType != RalteTec.GeoObjects.GeomType.Line)
				{
					label3DMgr.RemoveLabelAll();
					label3DMgr.AddLabelText("非法对象", pickPnt, "宋体", 20.0f, colValue, true, 1.0e+20, 1.0e-20, ElevationType.G3D_ELEVATION_WORLD, "");
					return;
				}
				// A model that is not a GeoVarLine closes the feature class and ends the pick.
				varLine = editSfcls.GetGeometry(mdinfo.ModelID) as GeoVarLine;
				if (varLine == null)
				{
					editSfcls.Close();
					editSfcls.Dispose();
					editSfcls = null;
					return;
				}

				//画线
				if (drawObj != null)
				{
					drawObj.SetScale(scale);
				}
				// Draws the host line as the preview, with the current width and colour.
				drawObj.DrawLine(varLine.Get3Dots(), true, pntColor, pntSize);
				//绘制线出来标明那个是编辑对象了
				hasLine = true;
				control.StopCustomDisplay();
				int idx = editLayer.GetLayerRenderIndex();
				// Highlights only the chosen model in its layer, so the user sees which line will
				// be smoothed.
				control.StartCustomDisplay(editScene, (uint)idx, new uint[] { mdinfo.ModelID }, CustomDisplayType.CDT_Selected);
			}
			else
				SmoothLines(infos);
		}

		//光滑
		private void SnpatorObj_SnapClickEvent(RalteTec.Scene3D.SnapStru snapStru)
		{
			// Snap clicks are ignored while hasDot is set.
			if (hasDot)
				return;
			//捕捉不成功
			if (!snapStru.bSuccess)
				return;
			if (snapStru.modelInfo == null)
			{
				return;
			}
			//宿主模型对象赋值 New
			mdinfo = new ModelInfo();
			mdinfo.LayerIndex = snapStru.modelInfo.LayerIndex;
			mdinfo.ModelID = snapStru.modelInfo.ModelID;
			mdinfo.SddEntity = snapStru.modelInfo.SddEntity;

			//分段光滑线
			if (smoothType == 1)
			{
				//当前选中和上次选中的对象不同
				if (lastmdinfo != null && !(lastmdinfo.LayerIndex == mdinfo.LayerIndex && lastmdinfo.ModelID == mdinfo.ModelID && lastmdinfo.SddEntity == mdinfo.SddEntity))
				{
					//如果选择两个点不能再次选择了
					if (lineDots.Count == 1)
					{
						// A second vertex from a model other than the cached host line is
						// rejected, so both selected vertices lie on one line.
						return;
					}
				}
			}
			editScene = control.GetScene(mdinfo.SddEntity);
			if (editScene == null)
			{
				return;
			}
			editLayer = editScene.GetLayerEx((int)mdinfo.LayerIndex);
			if (editLayer == null)
			{
				return;
			}
            // A ModelLayer supplies the display scale. Other layer kinds keep the previous scale.
            GMLayer layer = RalteTec.G3DMappingBase.GMRunTime.GetGMLayerByURL(App, editLayer.URL);
			ModelLayer modelLayer = editLayer as ModelLayer;
			if (modelLayer != null)
			{
				scale = modelLayer.GetScale();
			}

			//创建编辑对象
			if (editSfcls != null)
			{
				// The old feature class is closed only if it reports itself open.
				if (editSfcls.HasOpen())
				{
					editSfcls.Close();
					editSfcls.Dispose();
					editSfcls = null;
				}
			}
			editSfcls = new SFeatureCls();
			if (!editSfcls.Open(editLayer.URL))
			{
				return;
			}

			//对象类型
			editType = editSfcls.GeomType;
			if (editType != RalteTec.GeoObjects.GeomType.Line)
			{
				label3DMgr.RemoveLabelAll();
				label3DMgr.AddLabelText("非法对象", snapStru.snapDot, "宋体", 20.0f, colValue, true, 1.0e+20, 1.0e-20, ElevationType.G3D_ELEVATION_WORLD, "");
				return;
			}
			//从编辑对象获取一个移动点的矫正信息------捕捉的缺点是模型到图上之后，捕捉到的点不一定在该对象上
			varLine = editSfcls.GetGeometry(mdinfo.ModelID) as GeoVarLine;
			if (varLine == null)
			{
				return;
			}
			// The snapped position is kept for the warning labels that SmoothLineFun places on
			// failure.
			moveingCatchDot = snapStru.snapDot.Clone();
			//在精度为1米的查找
			int idx0 = RalteTec.G3DMapping.Com.ComFunClass.FindDot(varLine.Get3Dots(), moveingCatchDot, 1);
			if (idx0 <= -1)
				return;

			//分段光滑线
			if (smoothType == 1)
			{
				//线上有2个点时不再添加，只能取消已选中的点
				if (lineDots.Count == 2)
				{
					// With two vertices selected, only a click on one of them is accepted, and
					// that click deselects it.
					if (idx0 != pntIndex0 && idx0 != pntIndex1)
					{
						return;
					}
				}
				//是否已经存在捕捉点
				int exitIdx = RalteTec.G3DMapping.Com.ComFunClass.FindDot(lineDots, varLine.Get3Dots().GetItem(idx0), 1);
				//存在
				if (exitIdx >= 0)
				{
					//删除该点
					lineDots.RemoveAt(exitIdx);
					//重置开始点索引
					if (idx0 == pntIndex0)
						pntIndex0 = -1;
					//重置结束点索引
					if (idx0 == pntIndex1)
						pntIndex1 = -1;
				}
				else
				{
					//添加
					lineDots.Add(varLine.Get3Dots().GetItem(idx0));
					//重新形成开始点和结束点的索引
					for (int i = 0; i < lineDots.Count; i++)
					{
						//当前选择捕捉到的点在编辑对象中的索引
						int idx = RalteTec.G3DMapping.Com.ComFunClass.FindDot(varLine.Get3Dots(), lineDots[i], 1);
						//开始点
						if (i == 0)
						{
							pntIndex0 = idx;
						}
						//结束点
						if (i == 1)
						{
							pntIndex1 = idx;
						}
					}
				}
				//清除捕捉点
				if (SnpatorObj != null && smoothType >= 0)
				{
					// The snap tool's state is reset after each accepted click.
					SnpatorObj.ResetState();
				}
				//画线
				if (drawObj == null)
					drawObj = new G3DDrawLineCls(control);
				//拷贝原来的线用于绘制
				Dots3D varLine1 = varLine.Get3Dots();
				//删掉拷贝的点
				for (int i = 0; i < lineDots.Count; i++)
				{
					//在编辑对象中的索引
					int idx = RalteTec.G3DMapping.Com.ComFunClass.FindDot(varLine1, lineDots[i], 1);
					if (idx >= 0)
					{
						varLine1.Remove(idx);
					}
				}
				if (drawObj != null)
				{
					drawObj.DrawLine(varLine1, true, pntColor, pntSize);
				}
				//这是进行绘制
				//如果是一个点
				if (lineDots.Count == 1)
				{
					// A single selection is drawn with the flag false and two selections with it
					// true. The flag is passed as DrawLine's second argument.
					CreateCube(lineDots, false);
				}
				//如果是两个点
				if (lineDots.Count == 2)
				{
					CreateCube(lineDots, true);
				}
			}
			else
			{
				// In free mode a snap click smooths the snapped line at once.
				SmoothLineFun();
			}
			//初始化缓存的宿主模型对象
			if (lastmdinfo == null)
				lastmdinfo = new ModelInfo();
			// The cache is updated after every accepted click, so the next click is compared with
			// this model.
			lastmdinfo.LayerIndex = mdinfo.LayerIndex;
			lastmdinfo.ModelID = mdinfo.ModelID;
			lastmdinfo.SddEntity = mdinfo.SddEntity;
		}

		/// <summary>
		/// 多条光滑线
		/// </summary>
		/// <param name="infos"></param>
		private void SmoothLines(List<ModelInfo> infos)
		{
			// Smooths every picked line one at a time. In free mode all of them share one undo
			// step.
			if (infos == null)
				return;
			if (infos.Count <= 0)
				return;
			//光滑线开启撤销恢复
			if (smoothType == 0)
			{
				// The history transaction opened here is closed after the loop, so one undo
				// reverts every line smoothed in this call.
				HistorySingle.Start("光滑线");
			}
			//等待对话框
			RalteTec.PlugUtility.XProgress.WaitDialog wd = null;
			// A wait dialog shows progress over the picked lines.
			wd = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
			RalteTec.PlugUtility.XProgress.SetProgress(wd, "光滑线", "进行中，请耐心等待...", new decimal(0), 100, false);
			//每次进行一个系统模型对象操作
			for (int i = 0; i < infos.Count; i++)
			{
				//临时宿主模型对象--当前操作的编辑系统模型信息
				mdinfo = new ModelInfo();
				// mdinfo, editScene, editLayer, editSfcls and varLine are set for each line,
				// because SmoothLineFun reads them from the fields.
				mdinfo.LayerIndex = infos[i].LayerIndex;
				mdinfo.ModelID = infos[i].ModelID;
				mdinfo.SddEntity = infos[i].SddEntity;

				editScene = control.GetScene(infos[i].SddEntity);
				if (editScene == null)
				{
					continue;
				}
				editLayer = editScene.GetLayerEx((int)infos[i].LayerIndex);
				if (editLayer == null)
				{
					continue;
				}

				if (editLayer.GeometryType != RalteTec.GeoObjects.GeomType.Line)
				{
					continue;
				}
				//创建编辑对象
				if (editSfcls != null)
				{
					// The previous line's feature class is closed before the next one is opened.
					editSfcls.Close();
					editSfcls.Dispose();
					editSfcls = null;
				}
				editSfcls = new SFeatureCls();
				if (!editSfcls.Open(editLayer.URL))
				{
					editSfcls.Dispose();
					editSfcls = null;
					continue;
				}

				//对象类型
				editType = editSfcls.GeomType;

				if (editType != RalteTec.GeoObjects.GeomType.Line)
				{
					continue;
				}
				if(varLine != null)
				{
					// The previous line's geometry is disposed before the next model's is loaded.
					varLine.Dispose();
					varLine = null;
				}
					varLine = editSfcls.GetGeometry(infos[i].ModelID) as GeoVarLine;
					if (varLine == null)
					{
						editSfcls.Close();
						editSfcls.Dispose();
						editSfcls = null;
						continue;
					}

					if (smoothType == 0)
					{
						// The operation is recorded before SmoothLineFun calls Update, so the
						// history holds the line as it was before smoothing.
						RalteTec.Edit3D.History.HistorySingle.AppendOperData(editSfcls, mdinfo.ModelID, RalteTec.GeoMap.OperationType.SmoothLine);
					}

                // The progress call passes the count of lines reached, so the bar advances per line.
                RalteTec.PlugUtility.XProgress.SetProgress(wd, "光滑线", "进行中，请耐心等待...", new decimal(i + 1), infos.Count, false);
				// SmoothLineFun may return early for a short or rejected line, and the loop then
				// moves on to the next line.
				SmoothLineFun();
			}
			if (smoothType == 0)
			{
				RalteTec.Edit3D.History.HistorySingle.End();
			}
			if (wd != null)
			{
				wd.close();
				wd = null;
			}
		}

		/// <summary>
		/// 对线编辑后，重新赋值varLine对象
		/// </summary>
		private void SmoothLineFun()
		{
			// Smooths varLine and writes it back to the open feature class. It needs the feature
			// class, scene, model identity and geometry from a pick or snap handler.
			if (editSfcls == null || editScene == null || mdinfo == null || varLine == null)
				return;
			// A line with two or fewer vertices is left unchanged.
			if (varLine.Get3Dots().Count <= 2)
				return;
			//自由光滑线 - Polyline
			if (smoothType == 0)
			{
				Dots3D dots = varLine.Get3Dots();
                Dots3D dots0 = new Dots3D();

                // The spline path runs only when the average segment length is greater than
                // smoothDis. Example: with smoothDis 200, a 900-unit line with 4 vertices averages
                // 300 and is smoothed, while a 600-unit line averages 200 and is skipped.
                if (smoothParamType == 1)
                {
                    double length1 = RalteTec.G3DMapping.Com.ComFunClass.GetLength(dots);
                    if (length1 / (dots.Count - 1) <= smoothDis)
                    {
                        return;
                    }
                    // A result of 0 or less means interpolation failed. The line is left unchanged
                    // and a warning label is shown at the last snapped point.
                    if (GeoMode.CubicSplineInter3d(ref dots0, dots, smoothDis, 10) <= 0)
                    {
                        if (label3DMgr != null && moveingCatchDot != null)
                        {
                            //插值函数执行失败时，触发标注，提示该对象不可编辑
                            label3DMgr.RemoveLabelAll();
                            label3DMgr.AddLabelText("非法对象", moveingCatchDot, "宋体", 20.0f, colValue, true, 1.0e+20, 1.0e-20, ElevationType.G3D_ELEVATION_WORLD, "");
                        }
                        return;
                    }
                }
                else if (smoothParamType == 0)
                {
                    if (GeoMode.InterpParaCurve(dots, smoothDis, ref dots0) <= 0)
                    {
                        if (label3DMgr != null && moveingCatchDot != null)
                        {
                            //插值函数执行失败时，触发标注，提示该对象不可编辑
                            label3DMgr.RemoveLabelAll();
                            label3DMgr.AddLabelText("非法对象", moveingCatchDot, "宋体", 20.0f, colValue, true, 1.0e+20, 1.0e-20, ElevationType.G3D_ELEVATION_WORLD, "");
                        }
                        return;
                    }
                }
				// In free mode the whole line is replaced by the interpolated points.
				varLine = new GeoVarLine(dots0);
			}
			//分段光滑线
			else
			{
				//开始点和结束点的索引有效
				if (pntIndex0 <= -1 || pntIndex1 <= -1 || pntIndex0 == pntIndex1)
				{
					return;
				}
				// Adjacent vertices leave no interior point to smooth, so the line is left
				// unchanged.
				if (pntIndex0 - pntIndex1 == 1 || pntIndex0 - pntIndex1 == -1)
				{
					return;
				}
				//获取光滑线
				Dots3D dots = new Dots3D();
				//拿出线框选中（亮色）部分的点
				Dots3D varLineTmp = varLine.Get3Dots();
				// The selected run includes both end vertices and always goes from the lower index
				// to the higher, whatever order the vertices were clicked in.
				if (pntIndex0 < pntIndex1)
				{
					for (int i = pntIndex0; i <= pntIndex1; i++)
					{
						dots.Append(varLineTmp.GetItem(i));
					}
				}
				else
				{
					for (int i = pntIndex1; i <= pntIndex0; i++)
					{
						dots.Append(varLineTmp.GetItem(i));
					}
				}
				//光滑线
				Dots3D dots0 = new Dots3D();
                // The same average-length check and failure label as in free mode are applied, but
                // only to the selected run.
                if (smoothParamType == 1)
                {
                    double length1 = RalteTec.G3DMapping.Com.ComFunClass.GetLength(dots);
                    if (length1 / (dots.Count - 1) <= smoothDis)
                    {
                        return;
                    }
                    if (GeoMode.CubicSplineInter3d(ref dots0, dots, smoothDis, 10) <= 0)
                    {
                        if (label3DMgr != null && moveingCatchDot != null)
                        {
                            //插值函数执行失败时，触发标注，提示该对象不可编辑
                            label3DMgr.RemoveLabelAll();
                            label3DMgr.AddLabelText("非法对象", moveingCatchDot, "宋体", 20.0f, colValue, true, 1.0e+20, 1.0e-20, ElevationType.G3D_ELEVATION_WORLD, "");
                        }
                        return;
                    }
                }
                else if (smoothParamType == 0)
                {
                   if (GeoMode.InterpParaCurve(dots, smoothDis, ref dots0) <= 0)
                    {
                        if (label3DMgr != null && moveingCatchDot != null)
                        {
                            //插值函数执行失败时，触发标注，提示该对象不可编辑
                            label3DMgr.RemoveLabelAll();
                            label3DMgr.AddLabelText("非法对象", moveingCatchDot, "宋体", 20.0f, colValue, true, 1.0e+20, 1.0e-20, ElevationType.G3D_ELEVATION_WORLD, "");
                        }
                        return;
                    }
                }
                //保存线 
                //将一些属性复制给新的线 
				Dots3D polyline = dots0.Clone();
                //把原来的线中的属性复制到 新的dots0中
				Dots3D newDots = new Dots3D();
				// The rebuilt line is the original vertices before the lower index, then the
				// smoothed run, then the original vertices after the higher index to the end.
				// Example: 10 vertices with indices 2 and 6 give original 0..1, then the smoothed
				// points, then original 7..9.
				for (int i = 0; i < Math.Min(pntIndex0, pntIndex1); ++i)
				{
					newDots.Append(varLineTmp.GetItem(i));
				}

				for (int i = 0; i < polyline.Count; ++i)
				{
					newDots.Append(polyline.GetItem(i));
				}

				// The loop starts after the higher index, because that vertex was also the last
				// input to the smoothing.
				for (int i = Math.Max(pntIndex0, pntIndex1) + 1; i < varLineTmp.Count; ++i)
				{
					newDots.Append(varLineTmp.GetItem(i));
				}
				varLine = new GeoVarLine(newDots);
			}

			//修改线
			if (smoothType == 1)
			{
				//历史恢复记录点
				HistorySingle.Start("光滑线");
				HistorySingle.AppendOperData(editSfcls, mdinfo.ModelID, RalteTec.GeoMap.OperationType.SmoothLine);
				HistorySingle.End();
			}			
			//光滑过后将线更新了
			editSfcls.Update(mdinfo.ModelID, varLine, editSfcls.GetAtt(mdinfo.ModelID), editSfcls.GetInfo(mdinfo.ModelID));			
            //刷新场景中的编辑对象
            int idx = editLayer.GetLayerRenderIndex();
            // The scene is refreshed for this one model, so the smoothed line shows at once.
            control.UpdateScene(control.GetScene(mdinfo.SddEntity), idx, mdinfo.ModelID, ModelOperType.SmoothLine);
		}

		//对线编辑后，设置矢量显示参数
		private void SetScale(string url, Dot3D scale0)
		{
			// Searches only scene 0 for a layer whose lowercased URL equals the given one. When
			// found, it sets that layer's scale and fully refreshes the layer. If none matches,
			// nothing changes.
			Scene scene0 = control.GetScene(0);
			int idx = -1;
			if (scene0 != null)
			{
				long num = scene0.LayerCount;
				G3DLayer pLayer = null;
				//编辑的图层
				string urlTmp = url.ToLower();
				bool isOption = false;
				//遍历系统中的场景对象
				for (int i = 0; i < num; i++)
				{
					//得到系统中的图层
					pLayer = scene0.GetLayer(i);
					if (pLayer == null)
					{
						continue;
					}
					//当前图层
					string urlSdd = pLayer.URL.ToLower();
					//根据URL找到当前编辑图层
					if (string.Compare(urlSdd, urlTmp) == 0)
					{
						//说明是可编辑对象
						isOption = true;
						//获取编辑矢量图层在系统中的索引
						idx = pLayer.GetLayerRenderIndex();
						// The first matching layer is used, and pLayer keeps pointing at it after
						// the loop.
						break;
					}
				}
				//如果不是编辑对象 直接返回
				if (!isOption)
					return;
				//修改缩放参数
				ModelLayer mLayer = pLayer as ModelLayer;
				if (mLayer != null)
				{
					mLayer.SetScale(scale0);
				}
				//修改后刷新场景
				control.UpdateScene(scene0, idx, LayerOperType.FullRefresh);
			}
		}

		//做分段光滑线 -- ctrl + 鼠标右键
		private void DoSegSmoothLine()
		{
			//清理临时线
			if (drawObj != null)
			{
				// The preview is disposed before smoothing, so the old preview is not left on
				// screen after the update.
				drawObj.Dispose();
				drawObj = null;
			}
			SmoothLineFun();
			//清除标记点
			hasDot = false;
			if (lineDots != null)
			{
				lineDots.Clear();
			}
			//清除索引
			pntIndex0 = -1;
			pntIndex1 = -1;
			//清除点捕捉点
			if (SnpatorObj != null)
			{
				SnpatorObj.ResetState();
			}
			//重置是否绘制到线对象
			hasLine = false;
			//恢复绘制线
			if (drawObj != null)
			{
				drawObj.DrawLine(null, true, pntColor, pntSize);
			}
			//关闭编辑对象
			if (editSfcls != null)
			{
				if (editSfcls.HasOpen())
				{
					// The feature class is closed and the highlight stopped, which ends the edit
					// on this line.
					editSfcls.Close();
					editSfcls.Dispose();
					editSfcls = null;
				}
			}
            control.StopCustomDisplay();
		}

		/// <summary>
		/// 创建一个正方体标识：pool
		/// </summary>
		/// <param name="pool"> 点的数量 1 or 2 </param>
		private void CreateCube(List<Dot3D> pool, bool clear)
		{
			// Draws the selected vertices as a separate dot set at twice the preview width.
			// Example: with pntSize 12 the markers are drawn at 24.
			if (drawObj != null)
			{
				Dots3D dot3Ds = new Dots3D();
				for (int i = 0; i < pool.Count; i++)
				{
					dot3Ds.Append(pool[i]);
				}
				//绿色 或者黄色
				if (pntColor == 7)
				{
					// The marker colour is 6 when the preview uses colour 7 and 7 otherwise, so
					// markers never share the line's colour.
					drawObj.DrawLine(dot3Ds, clear, 6, 2 * pntSize);
				}
				else
				{
					drawObj.DrawLine(dot3Ds, clear, 7, 2 * pntSize);
				}
			}
		}

		private void control_MouseDoubleClick(Object sender, MouseEventArgs e)
		{
			// Double-clicks from the control are routed into the tool's own double-click handling.
			OnMouseDbClick(sender, e);
		}

		//启动
		public override void Start()
		{
			// The pick tool is started first, so picks are handled as soon as the base tool
			// starts.
			pickTool.Start();
			base.Start();
		}

		//禁用
		public override void Stop()
		{
			// Stop ends the highlight, closes the shared dialog, detaches every handler, releases
			// the helper tools and resets the status captions.
			control.StopCustomDisplay();
			//关闭参数设置框
			if (smDlg != null)
			{
				// The dialog is static, so disposing it here also affects any other instance of
				// the tool.
				smDlg.Dispose();
				smDlg = null;
			}

			//清除事件
			if (dbMouseHand != null)
			{
				control.MouseDoubleClick -= dbMouseHand;
				dbMouseHand = null;
			}
			// Removal with a new delegate works because C# delegates compare equal when they have
			// the same target and method.
			HistorySingle.AfterRedoUndoEvent -= new RalteTec.GeoMap.EditHistory.EditHistoryHandle(HistorySingle_AfterRedoUndoEvent);
			App.ApplicationClosingEvent -= new ApplicationClosingHandler(App_ApplicationClosingEvent);
			pickTool.Picked -= new PickTool.PickHandler(pickTool_Picked);

			//清除树面板显示/隐藏事件
			if (TreeHand != null)
			{
				RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandUnvisiableEvent -= TreeHand;
				TreeHand = null;
			}
			//清除树面板显示/隐藏事件
			if (TreeHandVisible != null)
			{
				RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent -= TreeHandVisible;
				TreeHandVisible = null;
			}
			//清除树面板删除图层事件
			if (TreeDelHand != null)
			{
				RalteTec.G3DMappingBase.XtraEditTreeControl.IDeleteLayerEvent -= TreeDelHand;
				TreeDelHand = null;
			}
			if (GMPOpen != null)
			{
				RalteTec.G3DMappingBase.EventContents.GMPOpenedEvent	-= GMPOpen;
				GMPOpen = null;
			}
			if (GMPClose != null)
			{
				RalteTec.G3DMappingBase.EventContents.GMPClosedEvent	-= GMPClose;
				GMPClose = null;
			}
			if (msgHand != null)
			{
				MessageClass.MSGEventHand	-= msgHand;
				msgHand = null;
			}
			if (TreeScaleHand != null)
			{
				RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandChangeScaleEvent	-= TreeScaleHand;
				TreeScaleHand = null;
			}
			//设置鼠标图标
			control.Cursor = Cursors.Default;
			//释放空间
			if (SnpatorObj != null)
			{
				if (catchHand != null)
				{
					SnpatorObj.SnapClickEvent -= catchHand;
					catchHand = null;
				}
				// The snap tool is reset and disposed after its click handler is removed.
				SnpatorObj.ResetState();
				SnpatorObj.Dispose();
				SnpatorObj = null;
			}
			if (drawObj != null)
			{
				drawObj.Dispose();
				drawObj = null;
			}

			//清理编辑参数
			if (editSfcls != null)
			{
				if (editSfcls.HasOpen())
				{
					editSfcls.Close();
					editSfcls.Dispose();
					editSfcls = null;
				}
			}
			//重置当前操作状态的文字为无
			if (operateStatic != null)
			{
				string ss = "无操作";
				App.PluginContainer.SetStaticCaption(operateStatic, ss);
			}
			//文字显示当前坐标是无
			if (xyzStatic != null)
			{
				string dispStr = "坐标:";
				App.PluginContainer.SetStaticCaption(xyzStatic, dispStr);
			}
			//释放鼠标拾取对象
			pickTool.Stop();
            pickTool.StopPickUp();
			// The global snap flag set by InitOper is turned off again for other tools.
			RalteTec.Scene3D.Snap3DConfig.IsSnap = false;
			base.Stop();
		}

		//操作系统消息
		public override int OnMouseMove(Object sender, MouseEventArgs e)
		{
			//设置鼠标图标
			control.Cursor = Cursors.Default;
			//标注不显示
			if (label3DMgr != null)
			{
				// Warning labels are removed on every mouse move, so a "非法对象" label stays only
				// until the mouse next moves.
				label3DMgr.RemoveLabelAll();
			}
			//如果是左键按下不做捕捉处理
			if (leftDown)
			{
				// No snapping is done while a button is held down or in free mode.
				return base.OnMouseMove(sender, e);
			}

            //自由光滑
			if (smoothType == 0)
			{
				return base.OnMouseMove(sender, e);
			}
			//不存在插入点集合,说明不是左键双击时
			if (!hasDot && hasLine)
			{
				//捕捉对象
				if (SnpatorObj != null)
				{
					// A model id of 0 is passed when no host model is known.
					uint modelid = 0;
					if (mdinfo != null)
					{
						//只做分段光滑线
						if (smoothType == 1)
						{
							modelid = mdinfo.ModelID;
						}
					}
					// Snapping is restricted to the host line's model id. A result of 1 or more
					// marks a catch and switches to the snap cursor.
					if (SnpatorObj.OnMouseMove(sender, e, (int)modelid) >= 1)
					{
						hasCatch = true;
						//设置鼠标
						control.Cursor = G3DCursors.CatchedDot;
					}
					else
					{
						//没有捕捉点
						hasCatch = false;
					}
				}
				return base.OnMouseMove(sender, e);
			}
			return base.OnMouseMove(sender, e);
		}
		//图层显示/隐藏操作
		private void SetVisible(bool bVisible)
		{
			// Redraws or clears the preview to follow layer visibility from the tree.
			this.bVisible = bVisible;
			if (drawObj != null)
			{
				if (!bVisible)
				{
					// Hiding draws an empty line, which clears the preview but keeps the
					// selection.
					drawObj.DrawLine(null, true, pntColor, pntSize);
				}
				else
				{
					// With two vertices selected, only the markers are redrawn.
					if (lineDots.Count == 2)
					{
						CreateCube(lineDots, true);
						return;
					}
					if (varLine != null)
					{
						Dots3D dots = varLine.Get3Dots();
						//绘制开始点
						if (lineDots.Count == 1)
						{
							dots.Remove(pntIndex0);
						}
						//绘制开始点
						if (lineDots.Count == 2)
						{
							dots.Remove(pntIndex0);
							dots.Remove(pntIndex1);
						}
						if (drawObj != null)
						{
							drawObj.DrawLine(dots, true, pntColor, pntSize);
						}
					}
					// A single selected vertex is drawn as a marker over the redrawn preview.
					if (lineDots.Count == 1)
					{
						CreateCube(lineDots, false);
					}
				}
			}
		}

		private void ReSetState()
		{
			// Clears the vertex selection, the preview, the cached model identities and the
			// geometry, so the next pick starts fresh.
			control.StopCustomDisplay();
			if (control != null)
			{
				control.Cursor = Cursors.Default;
			}
			pntIndex0 = -1;
			pntIndex1 = -1;
			lineDots.Clear();
			if (drawObj != null)
			{
				drawObj.DrawLine(null, true, pntColor, pntSize);
			}
			hasLine = false;
			if (lastmdinfo != null)
			{
				// The cached identities are zeroed rather than nulled, so later field-by-field
				// comparisons in the snap handler still work.
				lastmdinfo.LayerIndex = 0;
				lastmdinfo.ModelID = 0;
				lastmdinfo.SddEntity = 0;
			}
			if (mdinfo != null)
			{
				mdinfo.LayerIndex = 0;
				mdinfo.ModelID = 0;
				mdinfo.SddEntity = 0;
			}
			if (varLine != null)
			{
				varLine.Dispose();
				varLine = null;
			}
		}

		public override int OnMouseDbClick(Object sender, MouseEventArgs e)
		{
			//左键双击事件
			if (e.Button == MouseButtons.Left)
			{
				// On a left double-click, if the move helper catches a point, the event is handed
				// to the pick tool as a mouse-up.
				if (gTool != null)
				{
					if (gTool.MoveCatched(sender, e, 0))
					{
						return (pickTool.OnMouseUp(sender, e));
					}
				}
			}
			
			//右键双击时
			if (e.Button == MouseButtons.Right && smoothType == 1)
			{
				// A right double-click in segment mode drops the current selection.
				ReSetState();
			}
			return (base.OnMouseDbClick(sender, e));
		}

		/// <summary>
		/// leftDown is set for any button and cleared on any mouse-up, and OnMouseMove skips
		/// snapping while it is set.
		/// </summary>
		public override int OnMouseDown(Object sender, MouseEventArgs e)
		{
			//鼠标左键按下状态
			leftDown = true;
			//左键按下时	只做分段光滑线
			if (e.Button == MouseButtons.Left && smoothType == 1)
			{
				if (!hasDot && hasCatch)
				{
					// In segment mode a left press over a caught snap point records that point.
					if (SnpatorObj != null)
						moveingCatchDot = SnpatorObj.OnMouseDown(sender, e);
				}
			}
			return (base.OnMouseDown(sender, e));
		}
		public override int OnMouseUp(Object sender, MouseEventArgs e)
		{
			leftDown = false;
			//Ctrl + 鼠标右键 做分段光滑线
			if (Control.ModifierKeys == Keys.Control && e.Button == MouseButtons.Right && smoothType == 1)
			{
				//做分段光滑线
				DoSegSmoothLine();
				//分段光滑线
				if (pickMdinfo != null)
				{
					// pickMdinfo is zeroed field by field when it has been set.
					pickMdinfo.LayerIndex = 0;
					pickMdinfo.ModelID = 0;
					pickMdinfo.SddEntity = 0;
				}
			}
			if (e.Button == MouseButtons.Left)
			{
				if (pickTool != null)
				{
					//多选工具
					if (framePickup)
					{
						// With frame picking on, the left mouse-up completes the frame selection
						// in the pick tool.
						pickTool.OnMouseUp(sender, e);
					}
				}
			}
			//右键按下
			if (e.Button == MouseButtons.Right)
			{
				//隐藏标签
				if (label3DMgr != null)
				{
					label3DMgr.RemoveLabelAll();
				}
			}
			return (base.OnMouseUp(sender, e));
		}

		public override int OnKeyDown(Object sender, KeyEventArgs e)
		{
			return (base.OnKeyDown(sender, e));
		}

		public override int OnKeyUp(Object sender, KeyEventArgs e)
		{
			// Escape deactivates the tool in the control.
			if (e.KeyCode == Keys.Escape)
			{
				control.SetActiveTool(null);
				return 0;
			}
			//框选对象进行光滑 X键切换
			if (e.KeyCode == Keys.X && smoothType == 0)
			{
				// X switches between frame picking and single picking, in free mode only.
				framePickup = !framePickup;
                if (framePickup)
                {
                    pickTool.StartPickUp(false);
                }
                else
                {
                    pickTool.StopPickUp();
                }
				return 1;
			}
			//重绘线 Tab键
			if (e.KeyCode == Keys.Tab)
			{
				// Tab clears the selection and preview without smoothing.
				ReSetState();
				return 1;
			}
			//光滑线参数设置
			if (e.KeyCode == Keys.R)
			{
				// R opens the parameter dialog, creating the shared one if needed. Cancel returns
				// 0 without changing the method or distance.
				if (smDlg == null)
				{
					smDlg = new SmoothParm(smoothParamType, smoothDis);
				}
				if (smDlg.ShowDialog() == DialogResult.Cancel)
				{
					return 0;
				}
				//光滑函数类型
				smoothParamType = smDlg.sFun;
				smoothDis = smDlg.sDis;
			}
			return (base.OnKeyUp(sender, e));
		}
	}
}
