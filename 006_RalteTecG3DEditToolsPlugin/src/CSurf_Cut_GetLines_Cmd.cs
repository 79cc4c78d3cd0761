/*
 * Provides a "surface-surface intersection line" command and the interactive tool it launches. The
 * command is enabled whenever an active line layer exists. A click creates CSurfCutGetLinesCls,
 * which becomes the scene's active tool. Each successful pick adds one surface model to SelList
 * and highlights it, and picking a selected surface again removes it. When two surfaces are
 * selected, the first two are intersected and every resulting line is appended to the active line
 * layer inside one history block. The layer is then reloaded and the selection cleared. Stop
 * unhooks the handlers and releases the pick tool.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using static RalteTec.G3DMappingBase.XtraEditTreeControl;
using RalteTec.Edit3D.History;
using RalteTec.Scene3D;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.GeoMap;
using RalteTec.Edit3DTools;
using RalteTec.G3DEditTools.Plugin;
using Geometry = RalteTec.GeoObjects.Geometry;
using Geometry3D = RalteTec.GeoObjects.Geometry3D;
using Info = RalteTec.GeoObjects.Info;
using GeoObjects = RalteTec.GeoObjects;
using G3DMappingBase = RalteTec.G3DMappingBase;
using TraitModel = RalteTec.Geologic.Model.TraitModel;

/// <summary>
/// 面面求交线插件
/// </summary>
public class CSurf_Cut_GetLines_Cmd : ICommand
{
    IApplication App;
    /// <summary>
    /// Replaced by a fresh tool instance on every click.
    /// </summary>
    CSurfCutGetLinesCls CActionObj;

    public System.Drawing.Bitmap Bitmap
    {
        get
        {
            return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_SurSurInter;
        }
    }
    public string Caption
    {
        get
        {
            return "面面求交线";
        }
    }
    public string Category
    {
        get
        {
            return "编辑工具";
        }
    }
    public bool Checked
    {
        get
        {
            return false;
        }
    }
    public bool Enabled
    {
        get
        {
            return true;
        }
    }
    public string Message
    {
        get
        {
            return "";
        }
    }
    public string Name
    {
        get
        {
            return "面面求交线";
        }
    }
    public string Tooltip
    {
        get
        {
            return "面面求交线";
        }
    }
    public void OnClick()
    {
        if (null != App)
        {
            CActionObj = new CSurfCutGetLinesCls(App);
        }
    }
    public void OnCreate(IApplication hook)
    {
        if (null != hook)
        {
            App = hook;
            App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }
    }

    /// <summary>
    /// Enablement depends only on whether an active line layer exists, not on any selection.
    /// </summary>
    void StateManager_StateChangedEvent(object sender, StateEventArgs e)
    {
        SceneControl mScene = RalteTec.G3DMappingBase.GMRunTime.GetMapControl(App, RalteTec.G3DMappingBase.CtrlType.GMW_SCENECTRL) as SceneControl;
        GMSimpleLayer activeLayer = ActiveLayerMng.CreateSingleton(mScene).GetActiveLayer(App, GeomType.GeoLin, true);
        if (null == activeLayer)
        {
            this.App.PluginContainer.PluginEnable(this, false);
            return;
        }
        this.App.PluginContainer.PluginEnable(this, true);
    }
}

/// <summary>
/// 面面求交线功能
/// </summary>
public class CSurfCutGetLinesCls : BasTool
{
    private IApplication App;
    private SceneControl Ctrl;
    private PickTool PickTool;
    private bool PickUp;
    private List<ModelInfo> SelList;
    private ICommandVisiableHandle LayerVisiableEvent;
    private ICommandScaleHandle LayerScaleEvent;
    IStatic OperStatic = null;
    MouseEventHandler MouseDoubleEvent = null;

    public CSurfCutGetLinesCls(IApplication hook)
    {
        App = hook;
        // All event wiring and activation happen only when the scene control is found.
        Ctrl = (SceneControl)RalteTec.G3DMappingBase.GMRunTime.GetMapControl(App, RalteTec.G3DMappingBase.CtrlType.GMW_SCENECTRL);
        if (null != Ctrl)
        {
            PickTool = new PickTool(Ctrl);
            PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);
            MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
            Ctrl.MouseDoubleClick += MouseDoubleEvent;
            // The tool is made active and the pick tool started before the tree visibility and
            // scale handlers are attached.
            Ctrl.SetActiveTool(this);
            Start();

            //选择可见性事件
            LayerVisiableEvent = new ICommandVisiableHandle(TreeControl_Visiable);
            ICommandVisiableEvent += LayerVisiableEvent;
            //缩放事件
            LayerScaleEvent = new ICommandScaleHandle(TreeControl_Scale);
            ICommandChangeScaleEvent += LayerScaleEvent;
        }

        //设置静态文本
        App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(),out OperStatic);
        if (null != OperStatic)
        {
            App.PluginContainer.SetStaticCaption(OperStatic, "面面求交线");
        }
        //用户选择记录
        SelList = new List<ModelInfo>();
        // With PickUp false, mouse-up goes to the base tool until X is pressed.
        PickUp = false;
    }

    public void PickTool_Picked(object sender, Pick3DEventArgs e)
    {
        // Failed picks leave the selection unchanged.
        if (!e.IsSuccess) return;
        //选择记录
        Func_Actions(e.Sel3DSet);

    }

    void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        OnMouseDbClick(sender, e);
    }

    //可见性更改
    public void TreeControl_Visiable(List<GMLayer> layers)
    {
        // Only surface layers are passed on. ToolAPI receives the layers, the current selection
        // and the Highlight display type.
        List<GeomType> geomTypeList = new List<GeomType>();
        geomTypeList.Add(GeomType.GeoSurface);
        ToolAPI.TreeControlVisiable(layers, Ctrl, SelList, geomTypeList, CustomDisplayType.Highlight, 0, false, null);
        geomTypeList = null;
    }
    //缩放
    public void TreeControl_Scale(List<GMLayer> layers, Geometry.Dot3D scale)
    {
        // A scale change is handled exactly like a visibility change.
        TreeControl_Visiable(layers);
    }

    public override void Start()
    {
        PickTool.Start();
        base.Start();
    }
    /// <summary>
    /// Teardown order: detach the handlers, reset the status text, clear highlights, and stop
    /// pick-up before stopping and disposing PickTool. Afterwards PickTool and SelList are null.
    /// </summary>
    public override void Stop()
    {
        if (null != MouseDoubleEvent)
        {
            Ctrl.MouseDoubleClick -= MouseDoubleEvent;
            MouseDoubleEvent = null;
        }

        if (null != OperStatic)
        {
            App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
            OperStatic = null;
        }
        if (null != LayerVisiableEvent)
        {
            ICommandVisiableEvent -= LayerVisiableEvent;
            LayerVisiableEvent = null;
        }
        if (null != LayerScaleEvent)
        {
            ICommandChangeScaleEvent -= LayerScaleEvent;
            LayerScaleEvent = null;
        }
        Ctrl.StopCustomDisplay();
        PickTool.StopPickUp();
        PickTool.Stop();
        base.Stop();
        PickTool.Dispose();
        PickTool = null;
        SelList.Clear();
        SelList = null;
    }

    public override int OnMouseUp(object sender, MouseEventArgs e)
    {
        // After Stop has nulled PickTool, mouse-up returns 0 without doing anything else.
        if (null == PickTool) return 0;
        if (PickUp)
        {
            return PickTool.OnMouseUp(sender, e);
        }
        return base.OnMouseUp(sender, e);
    }

    public override int OnMouseDown(object sender, MouseEventArgs e)
    {
        return 0;
    }
    public override int OnKeyDown(object sender, KeyEventArgs e)
    {
        return 1;
    }

    public override int OnKeyUp(object sender, KeyEventArgs e)
    {
        // X toggles PickUp. While it is on, mouse-up goes to the pick tool, and re-picking a
        // selected surface no longer deselects it.
        if (e.KeyCode == Keys.X)
        {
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
        else if (e.KeyCode == Keys.Escape)
        {
            // Escape clears the scene's active tool and returns without calling the base handler.
            Ctrl.SetActiveTool(null);
            return 0;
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
        // A double click is forwarded to the pick tool as a mouse-up.
        PickTool.OnMouseUp(sender, e);
        return base.OnMouseDbClick(sender, e);
    }

    //选择的记录
    public void Func_Actions(Result3DSet set)
    {
        int i = 0;
        ModelInfo mdl = null;
        List<ModelInfo> list = new List<ModelInfo>();
        RalteTec.GeoDataBase.SFeatureCls sfCls = null;
        // The loop stops at the first valid surface model, so the list holds at most one entry. A
        // pick returning a line then a surface yields just the surface.
        for (i = 0; i < set.Num; i++)
        {
            mdl = set[i].Info;
            if (!ToolAPI.IsValidModel(mdl)) continue;
            // This chain assumes the scene and layer both resolve for any model that ToolAPI
            // accepts.
            sfCls = Ctrl.GetScene(mdl.SddEntity).GetLayerEx((int)mdl.LayerIndex).GetData() as RalteTec.GeoDataBase.SFeatureCls;
            if (null != sfCls && sfCls.GeomType == GeomType.GeoSurface)
            {
                list.Add(mdl);
                break;
            }
        }

        if (list.Count < 1)
        {
            list = null;
            return;
        }

        int ret = -1;
        foreach (ModelInfo item in list)
        {
            // A non-negative index means the surface is already selected, so it is unhighlighted
            // and removed instead of being added.
            ret = ToolAPI.IsSelInSetList(SelList, item);
            if (ret > -1)
            {
                if (PickUp) continue;

                Ctrl.StopCustomDisplay(Ctrl.GetScene(item.SddEntity), item.LayerIndex, new uint[1] { item.ModelID });
                SelList.RemoveAt(ret);
            }
            else
            {
                SelList.Add(item);
                Ctrl.StartCustomDisplay(Ctrl.GetScene(item.SddEntity), item.LayerIndex, new uint[1] { item.ModelID }, CustomDisplayType.Highlight);
            }
        }
        list = null;

        // With fewer than two surfaces, the tool waits for more picks.
        if (SelList.Count < 2)
        {
            return;
        }
        //求面面交线
        CutSurfsGetLines();
        // Selection and highlights are cleared after every intersection attempt, whether or not
        // any lines were produced.
        SelList.Clear();
        Ctrl.StopCustomDisplay();
        
    }

    public void CutSurfsGetLines()
    {
        ActiveLayerMng actLayerMng = ActiveLayerMng.CreateSingleton(Ctrl);
        // Without an active line layer the user is told to set one, and nothing is written.
        GMSimpleLayer lineLayer = actLayerMng.GetActiveLayer(App, GeomType.GeoLin, true);
        if (null == lineLayer)
        {
            System.Windows.Forms.MessageBox.Show("请设置当前编辑线图层！", "提示");
            return;
        }

        if (SelList.Count < 2)
        {
            return;
        }
        List<Geometry3D.GeoAnySurface> suflist = new List<Geometry3D.GeoAnySurface>() ;
        // This also prunes SelList to the entries that produced surfaces.
        this.GetGeoAnySurface(ref suflist);
        if (suflist.Count < 2)
        {
            suflist = null;
            return ;
        }
        int ret = 0;
        
        Geometry.GeoLines geolines = new Geometry.GeoLines();
        // Only the first two surfaces are intersected. A result below 1 means no lines, so
        // geolines is disposed and nothing is written.
        ret = TraitModel.CGMdlingInsertPnts_.G3DInterSurfacesLine(suflist[0],suflist[1],geolines);
        suflist = null;

        if (ret < 1)
        {
            geolines.Dispose();
            geolines = null;
            return;
        }

        ModelingParamMngCls modelingParamManager = ModelingParamMngCls.CreateSingleton();//建模参数管理对象
        Info.LinInfo linInfo = new Info.LinInfo();
        // The outline colour's first component comes from the modelling parameter singleton.
        linInfo.OutClr = new int[3] { modelingParamManager.LinClr, 1, 1 };

        //开始历史记录
        HistorySingle.Initialize(Ctrl);
        //历史记录开始
        HistorySingle.Start(this.ToString());
        // Every append is recorded between HistorySingle.Start and End, grouping all lines from
        // one intersection.
        Geometry.IGeoLine pGeoLine = null;
        long ID = 0;
        for (int i = 0; i < geolines.Count; i++)
        {
            pGeoLine = geolines[i];
            // Each line is appended without an attribute record and shares the same linInfo. The
            // returned ID is logged as an Append.
            ID = actLayerMng.GeoLinCls.Append(pGeoLine, null as GeoObjects.Att.Record, linInfo);
            //历史记录
            HistorySingle.AppendOperData(actLayerMng.GeoLinCls, ID, RalteTec.GeoMap.OperationType.Append);
        }

        //重新加载
        G3DMappingBase.GMRunTime.UpdateModel(App, actLayerMng.GeoLinCls.URL);

        //历史记录结束
        HistorySingle.End();

        // The native line set and line info are disposed only after all appends have used them.
        geolines.Dispose();
        geolines = null;
        linInfo.Dispose();
        linInfo = null;
    }

    //得到选择GeoAnySurface列表
    public int GetGeoAnySurface(ref List<Geometry3D.GeoAnySurface> suflist)
    {
        ModelInfo mdl = null;
        RalteTec.GeoDataBase.SFeatureCls sfCls = null;
        List<ModelInfo> templist = new List<ModelInfo>();
        // Each selected model's geometry is fetched by ModelID, and anything that is not a
        // GeoAnySurface is skipped.
        for (int i = 0; i < SelList.Count; i++)
        {
            mdl = SelList[i];
            sfCls = Ctrl.GetScene(mdl.SddEntity).GetLayerEx((int)mdl.LayerIndex).GetData() as RalteTec.GeoDataBase.SFeatureCls;
            if (null == sfCls)
            {
                continue;
            }
            Geometry.IGeometry geo = sfCls.GetGeometry(mdl.ModelID);
            if (null != geo && geo is Geometry3D.GeoAnySurface)
            {
                suflist.Add(geo as Geometry3D.GeoAnySurface);
                templist.Add(mdl);
            }
        }
        // SelList is rebuilt from templist so its order matches suflist. The method always returns
        // 1.
        SelList.Clear();
        SelList.AddRange(templist);
        templist = null;
        return 1;
    }
}
