/*
 * Interactive scene tool that smooths a picked surface model. The constructor finds the scene
 * control, wires a PickTool and a double-click handler, and makes itself the active tool. Pressing
 * X toggles pick-up mode, which decides whether mouse-up goes to the PickTool or to the base tool;
 * a double-click always goes to the PickTool. A successful pick calls Func_Actions, which runs
 * GeoMode.DSISmooth on the first surface in the result, records an update in HistorySingle, then
 * writes the geometry back and refreshes the scene. Stop unhooks everything and disposes the
 * PickTool.
 */
using System.Windows.Forms;
using RalteTec.GeoObjects;
using RalteTec.UI.Controls;
using RalteTec.PluginEngine;
using RalteTec.Edit3D.History;
using RalteTec.Scene3D;
using RalteTec.Geologic.Model.TraitModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Editors;
using DevExpress.XtraVerticalGrid;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Geometry3D;
using RalteTec.GeoObjects.Att;
using System.Data;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Map;
using static RalteTec.PlugUtility.XProgress;
using RalteTec.Edit3DTools;
using RalteTec.G3DEditTools.Plugin;
using RalteTec.PlugUtility;

public class CSmoothSurfaceCls:BasTool
{
    private RalteTec.PluginEngine.IApplication App;
    private SceneControl Ctrl;
    private PickTool PickTool;
    private IStatic OperStatic = null;
    private MouseEventHandler MouseDoubleEvent = null;
    /// <summary>
    /// True while X has switched the PickTool into pick-up mode; OnMouseUp routes on it.
    /// </summary>
    private bool PickUp;
    public CSmoothSurfaceCls(RalteTec.PluginEngine.IApplication hook)
    {
        //初始赋值部分：获取三维控件，如果为空，则返回按钮，如果不为空则激活按钮菜单
        App = hook;
        // When no scene control is found, nothing is hooked up and PickTool stays null. OnMouseUp
        // guards against that.
        Ctrl = GMRunTime.GetMapControl(App, CtrlType.GMW_SCENECTRL) as SceneControl;
        if (Ctrl != null)
        {           
            //设置对象拾取工具
            PickTool = new PickTool(Ctrl);
            PickTool.Picked += new PickTool.PickHandler(PickTool_Picked);
            MouseDoubleEvent = new MouseEventHandler(Ctrl_MouseDoubleClick);
            Ctrl.MouseDoubleClick += MouseDoubleEvent;//双击事件
            Ctrl.SetActiveTool(this);
            Start();
        }
        App.PluginContainer.Statics.TryGetValue(typeof(OperateStatic).ToString(), out OperStatic);
        if (OperStatic != null) App.PluginContainer.SetStaticCaption(OperStatic, "光滑面");
        // Pick-up starts off, so mouse-up goes to the base tool until X is pressed.
        PickUp = false;
    }

    //拾取图块成功响应事件
    public void PickTool_Picked(object sender, Pick3DEventArgs e)
    {
        if (e.IsSuccess) Func_Actions(e.Sel3DSet);//调用指定命令
    }

    //双击响应事件
    private void Ctrl_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        OnMouseDbClick(sender, e);
    }

    //重写start方法
    public override void Start()
    {
        PickTool.Start();
        base.Start();
    }
    //重写stop方法
    public override void Stop()
    {
        // Stop tears down in order: it resets the caption, removes the double-click handler, ends
        // pick-up, stops the pick tool, then the base tool, and finally disposes the pick tool.
        if (OperStatic != null) App.PluginContainer.SetStaticCaption(OperStatic, "无操作");
        if (MouseDoubleEvent != null)
        {
            Ctrl.MouseDoubleClick -= MouseDoubleEvent; MouseDoubleEvent = null;
        }
        Ctrl.StopCustomDisplay();
        PickTool.StopPickUp();
        PickTool.Stop();
        base.Stop();
        PickTool.Dispose();
        // After this, OnMouseUp returns 0 through its null check.
        PickTool = null;
    }

    //重写MouseUp方法
    public override int OnMouseUp(object sender, MouseEventArgs e)
    {
        if (PickTool == null) { return 0; }
        if (PickUp)
        {
            return PickTool.OnMouseUp(sender, e);
        }
        return base.OnMouseUp(sender, e);
    }

    //重写MouseDown方法，截断到基类的执行
    public override int OnMouseDown(object sender, MouseEventArgs e)
    {
        return 0;
    }

    //重写KeyDown方法，截断到基类的执行
    public override int OnKeyDown(object sender, KeyEventArgs e)
    {
        return 1;
    }

    public override int OnKeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.X)
        {
            // Each X release flips the mode. For example, false becomes true and calls
            // StartPickUp(false); the next X calls StopPickUp.
            PickUp = !PickUp;
            if (PickUp)
            {
                PickTool.StartPickUp(false);
            }
            else PickTool.StopPickUp();
        }
        else if (e.KeyCode == Keys.Escape)//取消工具菜单
        {
            // Escape clears the control's active tool and returns without passing the key to the
            // base tool.
            Ctrl.SetActiveTool(null);
            return 0;
        }
        return base.OnKeyUp(sender, e);
    }

    //重写onmousemove方法
    public override int OnMouseMove(object sender, MouseEventArgs e)
    {
        Ctrl.Cursor = Cursors.Default;
        return base.OnMouseMove(sender, e);
    }

    //重写双击
    public override int OnMouseDbClick(object sender, MouseEventArgs e)
    {
        // The double-click is passed on as a mouse-up, so the pick tool handles it even outside
        // pick-up mode.
        PickTool.OnMouseUp(sender, e);
        return base.OnMouseDbClick(sender, e);
    }

    //拾取对象执行逻辑
    public void Func_Actions(Result3DSet set)
    {
        // The loop skips invalid models, layers whose data is not an SFeatureCls, and non-surface
        // geometry, and it stops at the first surface. For example, a set with a line at 0 and a
        // surface at 2 gives iSel 2. After the break, info and cls still hold that entry, and the
        // code below uses them.
        int i = 0, iSel = -1;
        ModelInfo info = null;
        SFeatureCls cls = null;
        for (i = 0; i < set.Num; i++)
        {
            info = set[i].Info;
            if (!ToolAPI.IsValidModel(info))
            {
                continue;
            }
            cls = Ctrl.GetScene(info.SddEntity).GetLayerEx(info.LayerIndex).GetData() as RalteTec.GeoDataBase.SFeatureCls;
            if (cls == null)
            {
                continue;
            }
            GeometryType sType = cls.GetGeometryType(info.ModelID);
            if (sType == GeometryType.geoSurface)
            {
                iSel = i;
                break;
            }
        }
        // A pick with no surface in it ends here, with no change.
        if (iSel < 0)
        {
            return;
        }
        string surTextureName = "";
        Dots3D pDotAry = null;
        if (surTextureName.Length > 0)
        {
            SFeatureCls tempCls = new SFeatureCls();
            tempCls.Open(surTextureName);
            GeomType layerType = tempCls.GeomType;
            if (layerType == GeomType.Pnt)
            {
                ToolAPI.GetDotBySFcls(tempCls, ref pDotAry, null);
            }
            else if (layerType == GeomType.Lin)
            {
                ToolAPI.GetLinBySFcls(tempCls, ref pDotAry, (Rect)null);
            }
            else if (layerType == GeomType.Surface)
            {
                ToolAPI.GetSurDotBySFcls(tempCls, ref pDotAry, null);
            }

            tempCls.Close();
            tempCls.Dispose();
            tempCls = null;
        }
        //从场景取出模型  光滑面
        GeoAnySurface pGeoObject = cls.GetGeometry(info.ModelID) as GeoAnySurface;
        int RetStu = 0;
        GeoAnySurface tempGeoAnySurface = new GeoAnySurface();
        IGeometry3D TempObj = tempGeoAnySurface;
        WaitDialog w = null;
        // The wait dialog is shown only around the smoothing call and is closed before the result
        // is checked.
        w = XProgress.CreateWaitDialog();
        XProgress.SetProgress(w, "光滑面", "进行中，请耐心等待...", 1, 2, false);
        RetStu = GeoMode.DSISmooth(ref pGeoObject, 0.01, pDotAry);
        if (w != null)
        {
            w.close(); w = null;
        }
        if (pDotAry != null)
        {
            pDotAry.Clear(); pDotAry.Dispose(); pDotAry = null;
        }
        // A result below 1 counts as failure. The method then returns before any history entry is
        // made or anything in the feature class or scene changes.
        if (RetStu < 1)
        {
            MessageBox.Show("光滑面失败！", "提示");
            tempGeoAnySurface.Dispose();
            tempGeoAnySurface = null;
            return;
        }
        // The history entry is appended before cls.Update changes the feature.
        HistorySingle.Initialize(Ctrl);
        HistorySingle.Start(this.ToString());
        HistorySingle.AppendOperData(cls, info.ModelID, RalteTec.GeoMap.OperationType.odtUpdate);
        HistorySingle.End();

        cls.Update(info.ModelID, pGeoObject, null, null);
        // This refreshes only the one updated model in its scene layer.
        Ctrl.UpdateScene(Ctrl.GetScene(info.SddEntity), info.LayerIndex, info.ModelID, ModelOperType.motUpdate);
        Ctrl.StopCustomDisplay();

        tempGeoAnySurface.Dispose();
        tempGeoAnySurface = null;
    }
}
