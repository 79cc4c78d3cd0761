/*
 * Deletes a single vertex from a picked surface, in two variants. CSurfaceRemovePnt_Cmd and
 * CSurfaceRemovePnt_Cmd2 are commands that enable themselves on every state change and, when
 * clicked, build a CSurfaceRemovePntCls with fillHole set to false or true respectively. That tool
 * attaches a PickTool and a double-click handler to the scene control, becomes the active tool,
 * and runs Func_Actions on each successful pick. Func_Actions takes the first valid picked model
 * whose geometry type is a surface or any-surface, finds the vertex nearest the pick's world
 * position, and removes it through GeoMode.RemovePntFromSurface with the fillHole flag. It then
 * records a history entry, writes the surface back and refreshes the scene.
 */
using System;
using System.Windows.Forms;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.G3DMappingBase;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using RalteTec.Scene3D;
using RalteTec.Edit3D.History;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;





namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    ///面上删除点（含空洞）
    /// </summary>
    public class CSurfaceRemovePnt_Cmd : ICommand
    {
        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return Properties.Resources.Png_SurfaceDelPntHole; } //图片
        }

        public string Caption
        {
            get { return "面上删点含空洞"; } //控件标题
        }

        public string Category
        {
            get { return "编辑工具"; } //所在目录
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; } //控件的正常状态
        }

        public string Message
        {
            get { return ""; } //鼠标经过时状态条的描述
        }

        public string Name
        {
            get { return "面上删点含空洞"; } //控件名称
        }

        public void OnClick()
        {
            if (App == null)
                return;

            // This passes fillHole as false; the tool's constructor then shows this command's
            // caption on the status bar.
            CActionObj = new CSurfaceRemovePntCls(App, false);
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook == null)
                return;
            this.App = hook;

            this.App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        public string Tooltip
        {
            get { return "面上删点含空洞"; } //鼠标经过控件给出的提示
        }

        #endregion

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
              // The command is enabled on every state change, without checking the active layer.
              App.PluginContainer.PluginEnable(this, true);
        }
        private RalteTec.PluginEngine.IApplication App;
        CSurfaceRemovePntCls CActionObj;
    }//end of CSurfaceRemovePnt_Cmd
    /// <summary>
    ///面上删除点
    /// </summary>
    public class CSurfaceRemovePnt_Cmd2 : ICommand
    {
        #region ICommand 成员

        public System.Drawing.Bitmap Bitmap
        {
            get { return Properties.Resources.Png_SurfaceDelPntFill; } //图片
        }

        public string Caption
        {
            get { return "面上删点"; } //控件标题
        }

        public string Category
        {
            get { return "编辑工具"; } //所在目录
        }

        public bool Checked
        {
            get { return false; }
        }

        public bool Enabled
        {
            get { return true; } //控件的正常状态
        }

        public string Message
        {
            get { return ""; } //鼠标经过时状态条的描述
        }

        public string Name
        {
            get { return "面上删点"; } //控件名称
        }

        public void OnClick()
        {
            if (App == null)
                return;

            // This is the same tool as the other command, but with fillHole set to true.
            CActionObj = new CSurfaceRemovePntCls(App, true);
        }

        public void OnCreate(RalteTec.PluginEngine.IApplication hook)
        {
            if (hook == null)
                return;
            this.App = hook;

            this.App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }

        public string Tooltip
        {
            get { return "面上删点"; } //鼠标经过控件给出的提示
        }

        #endregion

        void StateManager_StateChangedEvent(object sender, StateEventArgs e)
        {
            App.PluginContainer.PluginEnable(this, true);
        }
        private RalteTec.PluginEngine.IApplication App;
        CSurfaceRemovePntCls CActionObj;
    }//end of CSurfaceRemovePnt_Cmd2

    public class CSurfaceRemovePntCls : BasTool
    {
        private RalteTec.PluginEngine.IApplication App;//应用接口
        private RalteTec.Scene3D.SceneControl Ctrl;//球面控件
        private PickTool PickTool; //拾取工具

        private PluginEngine.IStatic OperStatic = null; //3维操作状态条
        /// <summary>
        /// The flag is set once in the constructor and passed unchanged to RemovePntFromSurface on
        /// every pick; it also decides which status caption is shown.
        /// </summary>
        private bool fillHole = false;

        private MouseEventHandler MouseDoubleEvent = null;

        /// <summary>
        /// 构造函数
        /// 获取GeoScene控件、注册PickTool拾取事件
        /// </summary>
        /// <param name="hook"></param>
        public CSurfaceRemovePntCls(RalteTec.PluginEngine.IApplication hook, bool fillHole=false)
        {

            App = hook;

            Ctrl = (SceneControl)RalteTec.G3DMappingBase.GMRunTime.GetMapControl(App, G3DMappingBase.CtrlType.GMW_SCENECTRL);
            // Without a scene control, no PickTool is made and the tool is neither activated nor
            // started, since Start calls PickTool.Start.
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);
                MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                this.Ctrl.SetActiveTool(this);
                this.Start();
            }

            //设置窗体状态条
            App.PluginContainer.Statics.TryGetValue(typeof(RalteTec.Edit3DTools.OperateStatic).ToString(), out OperStatic);

            this.fillHole = fillHole;         
            if (OperStatic != null)
            {
                if (this.fillHole)
                {
                    App.PluginContainer.SetStaticCaption(OperStatic, "面上删点");
                }
                else
                {
                    App.PluginContainer.SetStaticCaption(OperStatic, "面上删点含空洞");
                }
            }
        }

        /// <summary>
        /// 拾取事件 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PickTool_Picked(object sender, RalteTec.Scene3D.Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {
                Func_Actions(e.Sel3DSet);
            }
        }

        private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OnMouseDbClick(sender, e);
        }

        /////////////////////////////////////////////////////////////////////
        //启动
        public override void Start()
        {
            PickTool.Start();
            base.Start();
        }

        //停止
        public override void Stop()
        {          
            if (OperStatic != null)
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");

            if (MouseDoubleEvent != null)
            {
                this.Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }
            // Custom display is stopped first, and the PickTool is then stopped but neither
            // disposed nor cleared, so the null check in OnMouseUp still passes after Stop.
            this.Ctrl.StopCustomDisplay();

            this.PickTool.Stop();

            base.Stop();
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (PickTool == null)
                return 0;

            return base.OnMouseUp(sender, e);
        }

        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            return 0;
        }

        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key-down is not passed to the base tool; Escape is handled on key-up instead.
            return 1;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Ctrl.SetActiveTool(null);
                return 0; ;
            }
            return base.OnKeyUp(sender, e);
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            Ctrl.Cursor = Cursors.Default;
           
            return base.OnMouseMove(sender, e);
        }

       
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            // A double-click feeds PickTool.OnMouseUp directly, since this tool has no box-pick
            // toggle.
            this.PickTool.OnMouseUp(sender, e);

            return base.OnMouseDbClick(sender, e);
        }
        #region 用户交互

        /// <summary>
        /// 拾取对象后执行的操作
        /// </summary>
        /// <param name="set"></param>
        public void Func_Actions(Result3DSet set)
        {
            int i = 0;
            int index = -1;

            ModelInfo Info = null;
            SFeatureCls pFeaCls = null;
            GeometryType nGType = GeometryType.eGT_ErrorType;
            GeoAnySurface pSurface = null;
          
            #region 获取选择的所有曲面模型

            // The loop stops at the first qualifying model, so at most one surface is edited per
            // pick; index records that model's position in the set.
            for (i = 0; i < set.Num ; i++)
            {
                Info = set[i].Info;
                if (!ToolAPI.IsValidModel(Info))
                    continue;

                pFeaCls = Ctrl.GetScene(Info.SddEntity).GetLayerEx(Info.LayerIndex).GetData() as SFeatureCls;
                // A layer whose data is not an SFeatureCls is skipped.
                if (pFeaCls == null)
                    continue;
                // Both plain-surface and any-surface geometry types qualify, and the geometry is
                // then read as a GeoAnySurface below.
                nGType = pFeaCls.GetGeometryType(Info.ModelID);
                if (nGType == GeometryType.eGT_GeoSurface || 
                    nGType == GeometryType.eGT_GeoAnySurface)
                {
                    index = i;
                    break; //只获取对第一个曲面或者任意曲面的操作
                }
            }

            #endregion

            #region 对模型点进行操作'
            if (index < 0) //没有对应的模型数据被选中
                return;
            // Because the loop breaks right after setting index, Info still holds set[index].Info
            // here, so this reopens the same model's feature class.
            SFeatureCls CurFeaCls = Ctrl.GetScene(Info.SddEntity).GetLayerEx(Info.LayerIndex).GetData() as SFeatureCls;
            pSurface = CurFeaCls.GetGeometry(Info.ModelID) as GeoAnySurface;
            Dots3D dots3d = pSurface.GetPoints();//注意：这里没有复制
            // The pick's world position is the target, and the surface vertex closest to it is the
            // one removed.
            Dot3D curDot = set[index].WorldPos;
            long pnt = GetNearDotIndex(dots3d, curDot);
            // pnt is negative only when the surface has no points, because GetNearDotIndex then
            // returns -1.
            if (pnt < 0)  //如果找的点不存在
                return;
            // The surface is changed in place; a result of zero or less returns without a history
            // entry or a stored update.
            int nret = GeoMode.RemovePntFromSurface(pSurface, (int)pnt, fillHole);
            if (nret <= 0)
                return;

            // The history record holds just this one model and is closed before Update writes the
            // changed geometry back.
            HistorySingle.Initialize(Ctrl);
            HistorySingle.Start(this.ToString());
            HistorySingle.AppendOperData(CurFeaCls, Info.ModelID, OperationType.edit);
            HistorySingle.End();

            CurFeaCls.Update(Info.ModelID, pSurface, null, null);

            Ctrl.UpdateScene(Ctrl.GetScene(Info.SddEntity), Info.LayerIndex, Info.ModelID, ModelOperType.UpdateGeometry);
            Ctrl.StopCustomDisplay();
            #endregion

        }

        /// <summary>
        /// Euclidean distance in 3D; if either point is null, the distance is taken as 0.0.
        /// </summary>
        private double calcDis(Dot3D dot1, Dot3D dot2)
        {
            if (dot1 == null || dot2 == null)
                return 0.0;
            return Math.Sqrt(Math.Pow((dot1.X - dot2.X), 2) + Math.Pow((dot1.Y - dot2.Y), 2) + Math.Pow((dot1.Z - dot2.Z), 2));
        }
        /// <summary>
        /// A linear scan over all points, where the strict less-than keeps the first of several
        /// equal distances. For example, target (0,0,0) with points (3,4,0) and (1,0,0) gives
        /// distances 5 and 1, so index 1 is returned; an empty pool returns -1.
        /// </summary>
        private int GetNearDotIndex(Dots3D pool, Dot3D dot)
        {
            double minDis = Double.MaxValue;
            double curDis = 0.0;
            int rtn = -1;
            for (int i=0;i<pool.Count;i++)
            {
                curDis = calcDis(dot, pool.GetItem(i));
                if (curDis<minDis)
                {
                    minDis = curDis;
                    rtn = i;
                }
            }
            return rtn;
        }
        #endregion 用户交互

       
    }//end of SurfaceRemovePntCls
 }//end of namespace RalteTec.G3DEditTools.Plugin
