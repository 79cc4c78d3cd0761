/*
 * A map tool that lets the user pick curves in the active map's edit layer, by clicking or by
 * dragging a box, and then runs a sub-region search on the picked curves. The constructor builds a
 * SelectTool for polylines and routes the tool's activate, deactivate, cancel and refresh events
 * to it. Mouse down, move and up events are also forwarded to it. When the SelectTool reports a
 * selection, the handler keeps only the ids from the first curve edit layer and flashes them. It
 * then passes the ids, with a tolerance, to TopoOperation.SearchSubReg and raises DataChanged.
 */
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoObjects.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalteTec.GeoDataBase;
using RalteTec.Analysis.SpatialAnalysis;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 手绘搜索子区
    /// </summary>
    public class ManualSearchSubReg : GISBasTool
    {

        #region 变量

        /// <summary>
        /// 选择工具
        /// </summary>
        private SelectTool selTool;
        /// <summary>
        /// 选择数据类型
        /// </summary>
        private SelectDataType dataType = SelectDataType.SDT_GeoPolygon;
        /// <summary>
        /// 关联的地图窗口对象
        /// </summary>
        private MapControl mapControl;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="control">地图窗口</param>
        /// <param name="trans">地图坐标转换对象</param>
        public ManualSearchSubReg(MapControl control, Transformation trans)
        {
            mapControl = control;
            // This overwrites the polygon value from the field initializer, so SubType and the
            // select option both use the polyline type.
            dataType = SelectDataType.SDT_GeoPolyline;

            SelectOption SelOption = new SelectOption();
            SelOption.DataType = dataType;
            SelOption.SelMode = SelectMode.SM_NearestPoint;
            SelOption.LayerCtrl = SelectLayerControl.SLC_OnlyEditLayer;
            SelOption.UnMode = UnionMode.UM_AnySel;

            // Intersect mode applies to box picks, so curves crossing the dragged box are selected
            // as well as those inside it.
            this.selTool = new SelectTool(control, SelectType.ST_Select, SelOption, SpaQueryMode.SQM_Intersect, trans);
            this.selTool.Selected += new SelectTool.SelectHandler(selTool_Selected);

            this.Active += new ToolEventHandler(SelectData_Active);
            this.Unactive += new ToolEventHandler(SelectData_Unactive);
            this.Cancel += new ToolEventHandler(SelectData_Cancel);
            this.PreRefresh += new ToolEventHandler(SelectData_PreRefresh);
            this.PostRefresh += new ToolEventHandler(SelectData_PostRefresh);

            RegOperTipMessage tip = new RegOperTipMessage(23, control);
            tip.Process();
        }

        #endregion

        #region 属性

        /// <summary>
        /// 子类型(对应SelectDataType类)
        /// </summary>
        public override int SubType
        {
            get
            {
                // The enum value is cast to int, so callers see the polyline type set in the
                // constructor.
                return (int)dataType;
            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// Raised after each SearchSubReg call with EventArgs.Empty. It is not raised when the
        /// selection held nothing from the target edit layer.
        /// </summary>
        public event DataChangedHandler DataChanged;
        #endregion

        #region 方法

        #region 工具事件处理

        /// <summary>
        /// Stops any earlier flash before restarting the select tool, then flashes the map's
        /// current selection again.
        /// </summary>
        private void SelectData_Active(object sender, ToolEventArgs e)
        {
            this.mapControl.EndFlash();
            this.selTool.Start();
            this.mapControl.FlashSelectSet();
        }

        private void SelectData_Unactive(object sender, ToolEventArgs e)
        {
            this.selTool.Pause();
        }

        private void SelectData_Cancel(object sender, ToolEventArgs e)
        {
            this.selTool.Cancel();
        }

        /// <summary>
        /// Nothing is done before a refresh; only the post-refresh step is passed on to the select
        /// tool.
        /// </summary>
        private void SelectData_PreRefresh(object sender, ToolEventArgs e)
        {

        }

        private void SelectData_PostRefresh(object sender, ToolEventArgs e)
        {
            this.selTool.PostRefresh();
        }
        #endregion

        #region 选择消息SelectTool
        private void selTool_Selected(object sender, SelectEventArgs e)
        {

            if (this.mapControl != null && this.mapControl.ActiveMap != null)
            {
                // Only the first curve edit layer is used. Picks on any other layer are ignored.
                List<MapLayer> layers = this.mapControl.ActiveMap.GetEditLayer(EditLayerType.ELY_Curve,
                    SelectLayerControl.SLC_OnlyEditLayer);

                if (layers != null && layers.Count > 0)
                {
                    MapLayer layer = layers[0];
                    SFeatureCls cls = layer.GetData() as SFeatureCls;

                    // If the layer's data is not an SFeatureCls, the selection produces no search
                    // and no event.
                    if (cls != null)
                    {
                       this.mapControl.EndFlash();

                       ObjectIDs objIDs = null;
                       // 判断是否点选图元
                       if (e.IsPoint)
                       {
                           long objID = -1;
                           MapLayer resLayer=null;

                           // A click is accepted only when SingleSelect resolves one object and
                           // its layer has the same Handle as the target layer. The layers are
                           // compared by their DocumentItem handles, not by reference.
                           if (CommMethods.SingleSelect(e.SelSet, mapControl, true,out resLayer,out objID) &&
                               resLayer != null && ((DocumentItem)resLayer).Handle == ((DocumentItem)layer).Handle)
                           {
                               this.mapControl.StartFlash(resLayer, objID, 500, 6, 5);

                               // 获取选择集信息
                               ObjectID selObjID = new ObjectID();
                               selObjID.Int64Val = objID;

                               objIDs = new ObjectIDs();
                               objIDs.Append(selObjID);
                           }
                       }
                       else
                       {
                           // For a box pick, only the first select-set item on the target layer is
                           // used; the break skips any later items. Every id in that item is
                           // appended and flashed. If its IDList is empty, objIDs is still
                           // non-null, so the search runs on an empty set.
                           List<SelectSetItem> items = e.SelSet.Get();
                           if (items != null)
                           {
                               foreach (SelectSetItem item in items)
                               {
                                   if (item.Layer != null &&
                                           ((DocumentItem)item.Layer).Handle == ((DocumentItem)layer).Handle)
                                   {
                                       objIDs = new ObjectIDs();
                                       foreach (long id in item.IDList)
                                       {
                                           ObjectID selObjID = new ObjectID();
                                           selObjID.Int64Val = id;
                                           objIDs.Append(selObjID);

                                           this.mapControl.StartFlash(item.Layer, id, 500, 6, 5);
                                       }
                                       break;
                                   }
                               }
                           }
                       }

                       // 匹配子区
                       if (objIDs != null)
                       {
                           // This default is used only when GetEditParam returns false. Otherwise
                           // the clean radius from the environment's edit parameters replaces it.
                           double tolerance = 0.0001;
                           EditDefParam editParam = new EditDefParam();
                           if (this.mapControl.GisEnvironment.GetEditParam(ref editParam))
                           {
                               tolerance = editParam.CleanRadius;
                           }

                           // The search runs on the whole feature class, limited to the chosen
                           // object ids.
                           TopoOperation top = new TopoOperation();
                           top.Tolerance = tolerance;
                           top.SearchSubReg(cls, objIDs);

                           if (DataChanged != null)
                           {
                               DataChanged(this, EventArgs.Empty);
                           }
                       }
                    }
                }
            }

        }
        #endregion

        #region 鼠标键盘消息处理

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // A left press clears the map's select set and stops flashing, so each new pick starts
            // from an empty selection. Other buttons are forwarded without clearing.
            if (this.mapControl != null && this.mapControl.ActiveMap != null && e.Button==MouseButtons.Left)
            {
                this.mapControl.ActiveMap.GetSelectSet().Clear();
                this.mapControl.EndFlash();
            }
            this.selTool.OnMouseDown(sender, e);
            // The return value is always 0, whatever the select tool does with the event.
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            this.selTool.OnMouseMove(sender, e);
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            this.selTool.OnMouseUp(sender, e);
            return 0;
        }

        /// <summary>
        /// No context menu is shown for this tool.
        /// </summary>
        public override int OnContextMenu(int X, int Y)
        {
            return 0;
        }

        /// <summary>
        /// Key presses, double clicks and wheel events are ignored. Each of these handlers returns
        /// 0 without touching the select tool.
        /// </summary>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {

            return 0;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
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


        #endregion

    }
}
