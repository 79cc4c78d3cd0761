using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.G3DEditTools.Plugin;
using RalteTec.Scene3D;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.Geologic.Map;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;

/// <summary>
/// 修改图元属性插件
/// </summary>
public class CEdit_Rcds_Cmd : ICommand, IPlugin
{
    #region ICommand 成员

    public Bitmap Bitmap
    {
        get
        {
            #region 设置图标
            //图标的大小为16，24，32
            return RalteTec.G3DEditTools.Plugin.Properties.Resources.Png_AttributeModifyAttr_16;
            #endregion
        }
    }

    public string Caption
    {
        get
        {
            #region 菜单的Caption
            return "修改图元属性";
            #endregion
        }
    }

    public string Category
    {
        get
        {
            #region 菜单的类别Category
            return "编辑工具";
            #endregion
        }
    }

    public bool Checked
    {
        get
        {
            #region 菜单是否为激活状态
            return false;
            #endregion
        }
    }

    public bool Enabled
    {
        get
        {
            #region 菜单是否可用Enabled
            return true;
            #endregion
        }
    }

    public string Message
    {
        get
        {
            #region 菜单的Message
            return "";
            #endregion
        }
    }

    public string Name
    {
        get
        {
            #region 菜单的Name
            return "修改图元属性";
            #endregion
        }
    }

    public string Tooltip
    {
        get
        {
            #region 菜单的Tooltip
            return "修改图元属性";
            #endregion
        }
    }

    public void OnClick()
    {
        if (App != null)
        {
            CombEntysObj = new CEditObjRecordCls(App);
        }

    }

    IApplication App = null;
    public void OnCreate(RalteTec.PluginEngine.IApplication hook)
    {
        if (hook != null)
        {
            App = hook;
            //监听插件及状态的动态改变
            App.StateManager.StateChangedEvent += new StateChangedHandler(StateManager_StateChangedEvent);
        }
    }

    void StateManager_StateChangedEvent(object sender, StateEventArgs e)
    {
        App.PluginContainer.PluginEnable(this, true);
    }

    CEditObjRecordCls CombEntysObj;
    #endregion
}
/// <summary>
/// 修改图元属性实例处理类
/// </summary>
public class CEditObjRecordCls : BasTool
{
    /// <summary>
    /// 创建实例
    /// </summary>
    /// <param name="hook">engine application</param>
    public CEditObjRecordCls(RalteTec.PluginEngine.IApplication hook)
    {
        #region 以下示例如何定义一个菜单工具
        App = hook;
        Ctrl = (SceneControl)GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL);
        if (Ctrl != null)
        {
            PickTool = new PickTool(Ctrl);
            PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);

            MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
            Ctrl.MouseDoubleClick += MouseDoubleEvent;

            Ctrl.SetActiveTool(this);
            this.Start();
        }
#if !SMT_SDE
        if (Ctrl != null)
        {
            LayerVisiableEvent = new RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle(TreeControl_Visiable);
            RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent += LayerVisiableEvent;
        }
#endif
        #endregion
        App.PluginContainer.Statics.TryGetValue((typeof(RalteTec.Edit3DTools.OperateStatic)).ToString(), out OperStatic);
        if (OperStatic != null)
        {
            App.PluginContainer.SetStaticCaption(OperStatic, "修改图元属性");
        }
        ModifyMode = null;
    }
    private RalteTec.PluginEngine.IStatic OperStatic = null;
    /// <summary>
    /// 鼠标双击事件委托
    /// </summary>
    MouseEventHandler MouseDoubleEvent = null;
    /// <summary>
    /// 记录列表
    /// </summary>
    List<Record> rcds = new List<Record>();
    /// <summary>
    /// oids
    /// </summary>
    List<uint> oids = new List<uint>();
    /// <summary>
    /// 图层名
    /// </summary>
    List<string> clsNames = new List<string>();
    /// <summary>
    /// 图元标识列表
    /// </summary>
    List<ModelInfo> modes = new List<ModelInfo>();
    /// <summary>
    /// 几何信息列表
    /// </summary>
    List<GeometryType> GeoTypes = new List<GeometryType>();

    public void PickTool_Picked(object sender, Pick3DEventArgs e)
    {
        if (e.IsSuccess)
        {
            ModifyObjAttStru(e.Sel3DSet);
        }
    }

    #region 以下示例如何得到鼠标事件
    void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        dbClick = true;
        this.OnMouseDbClick(sender, e);
        dbClick = false;
    }

    /// <summary>
    /// 处理控制树可见响应
    /// </summary>
    public void TreeControl_Visiable(List<GMLayer> layers)
    {
        if (ModifyMode == null)
            return;
        List<ModelInfo> cntModels = new List<ModelInfo>();
        List<RalteTec.GeoObjects.GeomType> geomtypes = new List<RalteTec.GeoObjects.GeomType>();
        geomtypes.Add(RalteTec.GeoObjects.GeomType.GEM_POINT);
        geomtypes.Add(RalteTec.GeoObjects.GeomType.GEM_LINE);
        geomtypes.Add(RalteTec.GeoObjects.GeomType.GEM_REGION);
        geomtypes.Add(RalteTec.GeoObjects.GeomType.GEM_TEXT);
        geomtypes.Add(RalteTec.GeoObjects.GeomType.GEM_TIN);
        geomtypes.Add(RalteTec.GeoObjects.GeomType.GEM_SOLID);
        cntModels.Add(ModifyMode);
        ToolAPI.TreeControlVisiable(layers, Ctrl, cntModels, geomtypes, RalteTec.Scene3D.CustomDisplayType.CDT_EDIT_OBJ, 0, false, null);
        cntModels = null;
        geomtypes = null;
    }

    public override void Start()
    {
        PickTool.Start();
        base.Start();
    }

    public override void Stop()
    {
        if (ModifyDlg != null)
        {
            ModifyDlg.Dispose();
            ModifyDlg = null;
        }
        if (OperStatic != null)
        {
            App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
        }
        if (MouseDoubleEvent != null)
        {
            this.Ctrl.MouseDoubleClick -= MouseDoubleEvent;
            this.MouseDoubleEvent = null;
        }
        if (LayerVisiableEvent != null)
        {
            RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableEvent -= LayerVisiableEvent;
            LayerVisiableEvent = null;
        }
        this.Ctrl.StopCustomDisplay();
        PickTool.StopPickUp();
        PickTool.Stop();
        base.Stop();
        PickTool.Dispose();
        PickTool = null;
        ModifyMode = null;
    }

    public override int OnMouseUp(object sender, MouseEventArgs e)
    {

        if (PickTool == null)
            return 0;
        if (PickUp)
        {
            return PickTool.OnMouseUp(sender, e);
        }
        if (Control.ModifierKeys == Keys.Control && (e.Button==MouseButtons.Left))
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
        if (e.KeyCode == Keys.Escape)
        {
            Ctrl.SetActiveTool(null);
            return 0;
        }
        if (e.KeyCode == Keys.X)
        {
            PickUp = !PickUp;
            if (PickUp == true)
            {
                PickTool.StartPickUp(false);
            }
            else
            {
                PickTool.StopPickUp();
            }
        }
        return base.OnKeyUp(sender, e);
    }
    public override int OnMouseMove(object sender, MouseEventArgs e)
    {
        Ctrl.Cursor = Cursors.Default;
        return base.OnMouseMove(sender, e);
    }

    #endregion

    #region underlying method
    // 得到扩展鼠标双击事件
    public override int OnMouseDbClick(object sender, MouseEventArgs e)
    {
        this.PickTool.OnMouseUp(sender, e);
        return base.OnMouseDbClick(sender, e);
    }
    bool PickUp = false;

    /// <summary>
    /// 图元列表是否已经存在该图元
    /// </summary>
    /// <param name="mds"></param>
    /// <param name="mode"></param>
    /// <returns></returns>
    int IsSel(List<ModelInfo> mds, ModelInfo mode)
    {
        if (mds == null || mode == null)
        {
            return -1;
        }
        for (int i = 0; i < mds.Count; i++)
        {
            if ((mds[i].LayerIndex == mode.LayerIndex && mds[i].SddEntity == mode.SddEntity) &&
                (mds[i].ModelID == mode.ModelID))
            {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// 从结果集中获取对象数据
    /// </summary>
    /// <param name="obj">结果集</param>
    ///<param name="rds">获取的属性表记录 </param>
    /// <param name="mds">获取的图元 </param> 
    private void GetData(Result3DSet obj, ref List<Record> rds, ref List<ModelInfo> mds, ref List<GeometryType> types, ref List<string> sfclss)
    {
        if (obj == null)
        {
            return;
        }
        if (dbClick==true)
        {
            
            if(Control.ModifierKeys != Keys.Control)
            {
                mds.Clear();
                rds.Clear();
                oids.Clear();
                types.Clear();
                clsNames.Clear();
            }
        }
        int isSelCount = -1;
        for (int i = 0; i < obj.Num; i++)
        {
            ModelInfo md = obj[i].Info;
            isSelCount = IsSel(mds, md);
            if (isSelCount >= 0)
            {
                if (Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == Keys.Control)
                {
                   
                    //已经存在所选图元,要去掉该图元
                    mds.RemoveAt(isSelCount);
                    rcds.RemoveAt(isSelCount);
                    sfclss.RemoveAt(isSelCount);
                    types.RemoveAt(isSelCount);
                }
                continue;
            }
            Record rcd = null;
            SFeatureCls pCls = null;
            ModifyMode = md;
            pCls = Ctrl.GetScene (ModifyMode.SddEntity).GetLayerEx(ModifyMode.LayerIndex).GetData() as SFeatureCls;
            if (pCls == null)
            {
                continue;
            }
            GeometryType geoType = pCls.GetGeometryType(md.ModelID);
            rcd = pCls.GetAtt(ModifyMode.ModelID);
            rds.Add (rcd);
            mds.Add (md);
            types.Add(geoType);
            sfclss.Add(pCls.ClsName);
            rcd = null;
        }
    }
    /// <summary>
    /// 全选模式
    /// </summary>
    private void DoSelectAllModes(List<ModelInfo> mds)
    {
        if (!(mds.Count > 0))
            return;
    }
    bool dbClick = false;
    /// <summary>
    /// 修改图元属性
    /// </summary>
    /// <param name="obj">结果集</param>
    private void ModifyObjAttStru(Result3DSet obj)
    {
        if (obj == null)
            return;
        if ( obj.Num < 1)
            return;
        GetData(obj, ref rcds, ref modes, ref GeoTypes, ref clsNames);
        if (ModifyDlg == null)
        {
            ModifyDlg = new EditRecordsParam(Ctrl, modes, rcds, GeoTypes, clsNames);
            System.Windows.Forms.Form f = Ctrl.ParentForm;
            if (f != null)
            {
                ModifyDlg.StartPosition=FormStartPosition.Manual;
                Point p = Ctrl.PointToScreen(new Point(0, 0));
                ModifyDlg.Location = new Point(p.X, p.Y);
            }
            ModifyDlg.FormClosed += new FormClosedEventHandler(dlg_FormClosed);
            ModifyDlg.RecordChanged += new EditRecordsParam.RecordChangedHand(ModifyDlg_RecordChanged);
            ModifyDlg.Show (new RalteTec.PlugUtility.Win32Window(RalteTec.PlugUtility.XHelp.GetMainWindowHandle()));
            for (int i = 0; i < ModifyDlg.Controls.Count; i++)
            {
                if ((ModifyDlg.Controls[i].Text == "确定(&O)") || ModifyDlg.Controls[i].Text == "取消(&C)")
                {
                    ModifyDlg.Controls[i].Visible = false;
                }
            }
        }
        else
        {
            ModifyDlg.SetInfo(modes, rcds, GeoTypes, clsNames);
            ModifyDlg.Visible = true;
        }
        PickUp = false;
        PickTool.StopPickUp();
    }

    void ModifyDlg_RecordChanged(List<ModelInfo> mds)
    {
        if (modes == null)
            return;
        if (modes.Count < 1)
            return;
        ModifyMode = mds[0];
        Record rcd = null;
        RalteTec.Edit3D.History.HistorySingle.Initialize(Ctrl);
        RalteTec.Edit3D.History.HistorySingle.Start(this.ToString());
        SFeatureCls pCls = Ctrl.GetScene(ModifyMode.SddEntity).GetLayerEx(ModifyMode.LayerIndex).GetData() as SFeatureCls;
        foreach (ModelInfo mds1 in mds)
        {
            ModifyMode = mds1;
            rcd = pCls.GetAtt(ModifyMode.ModelID);
            if (rcd == null)
            {
                continue;
            }
            RalteTec.Edit3D.History.HistorySingle.AppendOperData(pCls, ModifyMode.ModelID, OperationType.JH_MODIFY);
            GetRecord(ref rcd);
            pCls.UpdateAtt(ModifyMode.ModelID, rcd);
            Ctrl.UpdateScene(Ctrl.GetScene(ModifyMode.SddEntity), ModifyMode.LayerIndex, ModifyMode.ModelID, ModelOperType.MOT_MODIFYATT);
            #region 更新节点展开属性
#if !SMT_SDE
            Scene scene = Ctrl.GetScene(ModifyMode.SddEntity);
            if (scene != null)
            {
                G3DLayer gmLayer = scene.GetLayerEx(ModifyMode.LayerIndex);
                if (gmLayer != null)
                {
                    gmLayer.SetPropertyEx(GMSimpleLayer.ModifyExpendNode, ModifyMode.ModelID.ToString());
                }
            }
#endif
            #endregion
        }
        RalteTec.Edit3D.History.HistorySingle.End();
        SetFocus(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());
        Ctrl.StopCustomDisplay();
        ModifyMode = null;
    }

    private void GetRecord(ref Record outRcd)
    {
        if (outRcd == null)
            return;
        if (ModifyDlg.RecordEdit == null || outRcd.Fields == null)
            return;
        if (ModifyDlg.RecordEdit.Fields == null)
            return;
        int count = ModifyDlg.RecordEdit.Fields.Count;
        if (outRcd.Fields.Count != count)
            return;
        for (int i = 0; i < count; i++)
        {
            if (ModifyDlg.RecordEdit.GetValue(i) == null)
            {
                continue;
            }
            outRcd.SetValue(i, ModifyDlg.RecordEdit.GetValue(i));
        }

    }
    private void ModifyDlg_RecordChanged()
    {
        if (ModifyDlg.Changed && ModifyMode != null)
        {
            SFeatureCls pCls = Ctrl.GetScene(ModifyMode.SddEntity).GetLayerEx(ModifyMode.LayerIndex).GetData() as SFeatureCls;
            if (pCls != null)
            {
                RalteTec.Edit3D.History.HistorySingle.Initialize(Ctrl);
                RalteTec.Edit3D.History.HistorySingle.Start(this.ToString());
                RalteTec.Edit3D.History.HistorySingle.AppendOperData(pCls, ModifyMode.ModelID, OperationType.JH_MODIFY);
                RalteTec.Edit3D.History.HistorySingle.End();
                pCls.UpdateAtt(ModifyMode.ModelID, ModifyDlg.RecordEdit);
                Ctrl.UpdateScene(Ctrl.GetScene(ModifyMode.SddEntity), ModifyMode.LayerIndex, ModifyMode.ModelID, ModelOperType.MOT_MODIFYATT);
            }
        }
        SetFocus(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());
        Ctrl.StopCustomDisplay();
        ModifyMode = null;
    }

    private void dlg_FormClosed(object sender, FormClosedEventArgs e)
    {
        rcds.Clear();
        modes.Clear();
        clsNames.Clear();
        GeoTypes.Clear();
        SetFocus(RalteTec.PlugUtility.XHelp.GetMainWindowHandle());
        Ctrl.StopCustomDisplay();
        ModifyMode = null;
        ModifyDlg = null;
    }
    #endregion
    #region underlying variables
    IApplication App = null;
    SceneControl Ctrl = null;
    /// <summary>
    /// 拾取工具
    /// </summary>
    PickTool PickTool = null;
    /// <summary>
    /// 模型标识
    /// </summary>
    ModelInfo ModifyMode = null;
    /// <summary>
    /// 修改图元属性界面
    /// </summary>
    EditRecordsParam ModifyDlg = null;
    RalteTec.G3DMappingBase.XtraEditTreeControl.ICommandVisiableHandle LayerVisiableEvent = null;
    #endregion
    /// <summary>
    /// 设置焦点
    /// </summary>
    /// <param name="hWnd"></param>
    /// <returns></returns>
    [System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public static extern IntPtr SetFocus(IntPtr hWnd);
}
