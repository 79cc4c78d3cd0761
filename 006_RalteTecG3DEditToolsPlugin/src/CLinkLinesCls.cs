/*
 * Runs an edit tool in the 3D scene that merges user-picked line features into one line. Picks
 * arrive from a PickTool through its Picked event into Func_LinkLines, which toggles each picked
 * line in or out of SelList and highlights it. Once two or more lines are selected, LinkLines
 * merges their geometries, writes the result into the first selected feature and deletes the
 * others, all recorded between one history Start and End. Pressing X toggles pick-up mode, which
 * routes mouse-up to the PickTool and keeps already-selected lines selected; Escape deactivates
 * the tool. Stop releases the event subscriptions, selection and picker that the constructor set
 * up.
 */
using System;
using System.Data;
using System.Collections.Generic;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.Edit3DTools;
using RalteTec.Scene3D;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model.TraitModel;
using TraitModel = RalteTec.Geologic.Model.TraitModel;

namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 连接线工具类
    /// </summary>
    public class CLinkLinesCls : BasTool
    {
        #region 属性
        IApplication App;                                      //RalteTec SDK 插件的接口对象
        SceneControl Ctrl = null;
        PickTool PickTool = null;                         //拾取控件
        IStatic OperStatic = null;                             //状态栏的状态管理对象
        /// <summary>
        /// True while pick-up mode is on (toggled with X); mouse-up then goes to the PickTool, and
        /// re-picking a selected line does not deselect it.
        /// </summary>
        bool PickUp;
        /// <summary>
        /// Selected line models in pick order; the order matters because the first entry receives
        /// the merged geometry. Stop sets it to null.
        /// </summary>
        List<ModelInfo> SelList = null;//选择集链表
        // 事件处理控制变量
        XtraEditTreeControl.ICommandVisiableHandle  LayerVisiableEvent = null;
        /// <summary>
        /// The handler delegates are kept so Stop can unsubscribe exactly these instances, then
        /// null them.
        /// </summary>
        XtraEditTreeControl.ICommandScaleHandle LayerScaleEvent = null;
        private System.Windows.Forms.MouseEventHandler MouseDoubleEvent = null;
        #endregion
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="hook">RalteTec SDK 插件的接口对象</param>
        public CLinkLinesCls(RalteTec.PluginEngine.IApplication hook)
        {
            App = hook;
            // If no scene control is returned, no picker or event hooks are created, but SelList
            // and the caption are still set up.
            Ctrl = (SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);
            if (Ctrl != null)
            {
                PickTool = new PickTool(Ctrl);
                PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);
                MouseDoubleEvent = new System.Windows.Forms.MouseEventHandler(Ctrl_MouseDoubleClick);
                Ctrl.MouseDoubleClick += MouseDoubleEvent;
                // The tool becomes active, starts picking and hooks up the tree events only when
                // a 3D scene control exists.
                Ctrl.SetActiveTool(this);
                // Start starts the PickTool before the base tool.
                Start();
                LayerVisiableEvent = new XtraEditTreeControl.ICommandVisiableHandle(TreeControl_Visiable);
                XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;
                LayerScaleEvent = new XtraEditTreeControl.ICommandScaleHandle(TreeControl_Scale);
                XtraEditTreeControl.ICommandChangeScaleEvent += LayerScaleEvent;
            }
            SelList = new List<ModelInfo>();

            PickUp = false;
            // TryGetValue leaves OperStatic null when no status object is registered, and every
            // caption update is then skipped.
            App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out OperStatic);
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "连接线");
            }
        }
        #endregion
        #region  所有的事件处理函数
        /// <summary>
        /// Only successful picks are processed, and the whole pick set is passed on.
        /// </summary>
        public void PickTool_Picked(object sender, Pick3DEventArgs e)
        {
            if (e.IsSuccess)
            {              
                Func_LinkLines(e.Sel3DSet);
            }
        }
        private void Ctrl_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The double click is routed through OnMouseDbClick, which passes it to the PickTool
            // as a mouse-up.
            OnMouseDbClick(sender, e);
        }
        //当可见性改变时发生               
        public void TreeControl_Visiable(List<GMLayer> layers)
        {
            // Passes the current selection to ToolAPI, restricted to line geometry and the Select
            // display type.
            List<GeomType> geometyTypes = new List<GeomType>();
            geometyTypes.Add(GeomType.Line);
            ToolAPI.TreeControlVisiable(layers, Ctrl, SelList, geometyTypes, CustomDisplayType.Select, 0, false, null);
            geometyTypes = null;
        }
        //当比例改变时发生
        public void TreeControl_Scale(List<GMLayer> layers, Dot3D scale)
        {
            // A scale change is handled exactly like a visibility change; the scale value itself
            // is not used.
            TreeControl_Visiable(layers);
        }
        #endregion
        #region 实现
        /// <summary>
        /// 开始工具
        /// </summary>
        public override void Start()
        {
            PickTool.Start();
            base.Start();
        }
        /// <summary>
        /// 停止工具
        /// </summary>
        public override void Stop()
        {
            if (OperStatic != null)
            {
                App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            }
            if (MouseDoubleEvent != null)
            {
                Ctrl.MouseDoubleClick -= MouseDoubleEvent;
                MouseDoubleEvent = null;
            }
            if (LayerVisiableEvent != null)
            {
                XtraEditTreeControl.ICommandVisiableEvent -= LayerVisiableEvent;
                LayerVisiableEvent = null;
            }
            if (LayerScaleEvent != null)
            {
                XtraEditTreeControl.ICommandChangeScaleEvent -= LayerScaleEvent;
                LayerScaleEvent = null;
            }
            // Picking and the base tool stop before the selection is cleared and all highlighting
            // ends; the picker is then disposed. Afterwards SelList and PickTool are null, and
            // OnMouseUp checks for the null PickTool and returns 0.
            PickTool.StopPickUp();
            PickTool.Stop();
            base.Stop();
            SelList.Clear();
            SelList = null;
            Ctrl.StopCustomDisplay();
            PickTool.Dispose();
            PickTool = null;

        }
        /// <summary>
        /// 鼠标松开事件处理函数
        /// </summary>
        public override int OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (PickTool == null)
                return 0;

            // Otherwise the event goes to the base tool.
            if (PickUp)    //如果为拾取状态，则转向给拾取控件处理
            {
                return PickTool.OnMouseUp(sender, e);
            }
            else
            {
                return base.OnMouseUp(sender, e);
            }
        }
        /// <summary>
        /// 鼠标按下事件处理函数
        /// </summary>
        public override int OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Mouse down is consumed here with 0 and never reaches the base tool.
            return 0;
        }
        /// <summary>
        /// 键盘按下事件处理函数
        /// </summary>
        public override int OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key down returns 1 without calling the base tool; keys are acted on in OnKeyUp.
            return 1;
        }
        /// <summary>
        /// 键盘松开事件处理函数
        /// </summary>
        public override int OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //X键处理
            if (e.KeyCode == System.Windows.Forms.Keys.X)
            {
                // Each X release flips the mode and starts or stops pick-up on the PickTool to
                // match.
                PickUp = !PickUp;
                if (PickUp)
                {
                    PickTool.StartPickUp(false);
                }
                else
                {
                    PickTool.StopPickUp();
                }
            }
            //ESC键盘处理
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
            	// Escape clears the active tool and returns 0 without calling the base handler.
            	Ctrl.SetActiveTool(null);
                return 0;
            }
            return base.OnKeyUp(sender, e);
     	}
        /// <summary>
        /// 鼠标移动事件处理函数
        /// </summary>
        public override int OnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The cursor is reset to the default arrow on every move.
            Ctrl.Cursor = System.Windows.Forms.Cursors.Default;
            return base.OnMouseMove(sender, e);
        }
        /// <summary>
        /// 鼠标双击事件处理函数
        /// </summary>
        public override int OnMouseDbClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Handed to the picker as a mouse-up whatever the PickUp state.
            PickTool.OnMouseUp(sender, e);
            return base.OnMouseDbClick(sender, e);  
        }
        /// <summary>
        /// 处理拾取的线并连接
        /// </summary>
        public void Func_LinkLines(Result3DSet set)
        {
            // Keeps only picked models that pass IsValidModel and sit in an SFeatureCls layer of
            // Line geometry.
            int i = 0;
            ModelInfo info = null;
            SFeatureCls feaCalss = null;
            List<ModelInfo> infolist = new List<ModelInfo>();
            for (i = 0; i < set.Num; i++)
            {
                //获得当前模型
                info = set[i].Info;
                if (!ToolAPI.IsValidModel(info))
                {
                    continue;
                }
                feaCalss = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex).GetData() as SFeatureCls;
                if (feaCalss == null || feaCalss.GeomType != GeomType.Line)
                {
                    continue;
                }
                infolist.Add(info);
            }
            // With no usable line in the pick, the selection is left unchanged.
            if (infolist.Count < 1)
            {
                infolist = null;
                return;
            }
            int ret = -1;   
            //如果选择的是集合，就添加到属性链表中
            foreach (ModelInfo item in infolist)
            {
                // A non-negative ret is used as the item's index in SelList. A selected item is
                // unhighlighted and removed, unless pick-up mode is on, in which case it stays
                // selected. A new item is appended and highlighted.
                ret = ToolAPI.IsSelInSetList(SelList, item);
                if (ret > -1)
                {
                    if (PickUp)
                        continue;
                    Ctrl.StopCustomDisplay(Ctrl.GetScene(item.SddEntity), item.LayerIndex, new uint[] { item.ModelID });
                    SelList.RemoveAt(ret);
                }
                else
                {
                    SelList.Add(item);
                    Ctrl.StartCustomDisplay(Ctrl.GetScene(item.SddEntity), item.LayerIndex, new uint[] { item.ModelID }, CustomDisplayType.Select);
                }
            }
            // Merging starts as soon as two lines are selected. For example, picking A leaves one
            // entry and returns; picking B makes two and runs LinkLines. The selection and all
            // highlighting are then cleared, whether or not the merge wrote anything.
            if (SelList.Count < 2)
                return;
            LinkLines();
            SelList.Clear();
            Ctrl.StopCustomDisplay();
        }
        /// <summary>
        /// 连接线
        /// </summary>
        public void LinkLines()
        {
            // GetGeoVarLines also prunes SelList to the entries it could read, so Lineslist[i] and
            // SelList[i] refer to the same feature.
            if (SelList.Count < 2)
                return;
            List<GeoVarLine> Lineslist = new List<GeoVarLine>();
            GetGeoVarLines(ref Lineslist);
            if (Lineslist.Count < 2)
            {
                Lineslist = null;
                return;
            }

            int ret = 0;
            // Two lines go to GeoMode.LinkLine, more go to UnionLin. Both paths then write
            // Lineslist[0] back as the merged line, and a result below 1 leaves every feature
            // untouched.
            if (Lineslist.Count == 2)
            {
                ret = TraitModel.GeoMode.LinkLine(Lineslist[0], Lineslist[1]);
            }
            else
            {
                ret = UnionLin(Lineslist);
            }
            if (ret < 1)
            {
                Lineslist = null;
                return;
            }
            G3DLayer layer = null;
            ModelInfo info = null;
            SFeatureCls feaCalss = null;
            //初始化单次渐变历史环境
            RalteTec.Edit3D.History.HistorySingle.Initialize(Ctrl);
            RalteTec.Edit3D.History.HistorySingle.Start(this.ToString());
            {
                // The first selected feature keeps its ID and receives the merged geometry.
                info = SelList[0];
                layer = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex);
                feaCalss = layer.GetData() as SFeatureCls;
                RalteTec.Edit3D.History.HistorySingle.AppendOperData(feaCalss, (long)info.ModelID, RalteTec.GeoMap.OperationType.Update);
                feaCalss.Update((long)info.ModelID, Lineslist[0], null, null);
                Ctrl.UpdateScene(Ctrl.GetScene(info.SddEntity), (int)info.LayerIndex, info.ModelID, ModelOperType.Update);

                // Every other selected feature is deleted and its scene layer refreshed.
                for (int i = 1; i < SelList.Count; i++)
                {
                    info = SelList[i];
                    layer = Ctrl.GetScene(info.SddEntity).GetLayerEx((int)info.LayerIndex);
                    feaCalss = layer.GetData() as SFeatureCls;
                    RalteTec.Edit3D.History.HistorySingle.AppendOperData(feaCalss, (long)info.ModelID, RalteTec.GeoMap.OperationType.Delete);
                    feaCalss.Delete((long)info.ModelID);
                    Ctrl.UpdateScene(Ctrl.GetScene(info.SddEntity), (int)info.LayerIndex, info.ModelID, ModelOperType.Delete);
                }
                RalteTec.Edit3D.History.HistorySingle.End();
                Lineslist = null;
            }
        }
        /// <summary>
        /// 获取选择的线对象集合
        /// </summary>
        /// <param name="Lineslist"></param>
        /// <returns></returns>
        private int GetGeoVarLines(ref List<GeoVarLine> Lineslist)
        {

            // A model is dropped if its layer data is not an SFeatureCls or its geometry is not a
            // GeoVarLine. The method always returns 1; callers check Lineslist.Count instead.
            ModelInfo modelInfo = null;
            SFeatureCls feaCalss = null;
            List<ModelInfo> NewList = new List<ModelInfo>();
            for (int i = 0; i < SelList.Count; i++)
            {
                modelInfo = SelList[i];
                feaCalss = Ctrl.GetScene(modelInfo.SddEntity).GetLayerEx((int)modelInfo.LayerIndex).GetData() as SFeatureCls;
                if (feaCalss == null)
                {
                    continue;
                }
                IGeometry geo = feaCalss.GetGeometry((long)modelInfo.ModelID);
                if (geo != null && geo is GeoVarLine)
                {
                    Lineslist.Add(geo as GeoVarLine);
                    NewList.Add(modelInfo);

                }
            }
            // SelList is rebuilt from the kept models so its indexes line up with Lineslist.
            SelList.Clear();
            SelList.AddRange(NewList);
            NewList = null;
            return 1;
        }
        /// <summary>
        /// 将两条以上的线连接成一条线
        /// </summary>
        /// <param name="LineList"></param>
        /// <returns></returns>
        private int UnionLin(List<GeoVarLine> LineList)
        {
            // Each line's points are collected. AutoLinkLines returns the joined points in NewDots
            // and the indexes of the lines it used, in join order, in ordList.
            int ret = 0;
            List<Dots3D> LinLists = new List<Dots3D>();
            Dots3D NewDots = new Dots3D();
            List<int> ordList = new List<int>();
            foreach (GeoVarLine lin in LineList)
            {
                LinLists.Add(lin.Get3Dots());
            }
            ret = RalteTec.Geologic.Model.TraitModel.GeoMode.AutoLinkLines(LinLists, ref NewDots, ref ordList);
            if (ret > 0)
            {
                if (ordList.Count < LineList.Count)
                {
                    List<GeoVarLine> NewLines = new List<GeoVarLine>();
                    List<ModelInfo> NewSels = new List<ModelInfo>();
                    for (int i = 0; i < ordList.Count; i++)
                    {
                        NewLines.Add(LineList[ordList[i]]);
                        NewSels.Add(SelList[ordList[i]]);
                    }
                    LineList.Clear();
                    LineList.AddRange(NewLines);
                    SelList.Clear();
                    SelList.AddRange(NewSels);
                    NewLines = null;
                    NewSels = null;
                }
                // The first remaining line's points are replaced by the joined points, which
                // LinkLines then writes to SelList[0].
                LineList[0].Empty();
                LineList[0].Insert(0, NewDots);
            }
            LinLists = null;
            NewDots = null;
            ordList = null;
            // Fewer than two remaining features means nothing to merge, so 0 is returned and
            // LinkLines writes nothing.
            if (SelList.Count < 2)
            {
                ret = 0;
            }
            return ret;
        } 
        #endregion
    }
}
