/*
 * An editing tool that copies the geometry of clicked line and polygon features into the first
 * editable-and-selectable vector layer, as new line features. It wraps a SelectTool set up for
 * click selection and forwards left-button mouse events to it. When selection finishes,
 * SelectTool_Selected loads each picked feature into a sketch list and saves it to the destination
 * layer, with all saves inside one edit-history transaction. The tool's activate, deactivate,
 * cancel and refresh events start, pause, cancel or refresh the inner selector. m_Start is set
 * after a successful pick and cleared by a right-click.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.Info;
using RalteTec.GeoMap.EditUtility;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 拾取线
    /// </summary>
    public class PickUpLine : GISBasTool
    {
        private MapControl m_control;//地图显示控件
        /// <summary>
        /// Does the hit-testing for this tool; this class only forwards input to it and reacts to
        /// its Selected event.
        /// </summary>
        private SelectTool m_SelectTool;
        /// <summary>
        /// Set true by SelectTool_Selected once a non-empty selection arrives, and cleared by
        /// OnContextMenu.
        /// </summary>
        private bool m_Start;//是否开始迭代面

        /// <summary>
        /// 构造函数    
        /// </summary>
        public PickUpLine(MapControl control, Transformation trans)
        {
            m_control = control;
            // The selector is restricted to line data on editable layers, picked by click with an
            // intersection query.
            SelectOption option = new SelectOption();
            option.DataType = SelectDataType.Line; //只能选中line
            option.LayerCtrl = SelectLayerControl.Editable;
            option.SelMode = SelectMode.Collectible;
            option.UnMode = UnionMode.None;
            m_SelectTool = new SelectTool(control, SelectType.Click, option, SpaQueryMode.SpaIntersect, null);
            m_SelectTool.Selected += new RalteTec.GISControl.IATool.SelectTool.SelectHandler(SelectTool_Selected);
            this.Active += new ToolEventHandler(tool_Active);
            this.Unactive += new ToolEventHandler(tool_Unactive);
            this.Cancel += new ToolEventHandler(tool_Cancel);
            this.PostRefresh += new ToolEventHandler(tool_PostRefresh);
            // The status-bar hint is shown once, at construction, not on each activation.
            RalteTec.MapEditor.Plugin.LineOperTipMessage tipMsgProcessor = new RalteTec.MapEditor.Plugin.LineOperTipMessage(2,control);//提示栏提示消息
            tipMsgProcessor.Process();
        }

        private void tool_Active(object sender, GISEventArgs e)
        {
            // Any earlier flash is stopped before the selector starts, then the current selection
            // set is flashed.
            m_control.EndFlash();
            m_control.Cursor = Cursors.Cross;
            m_SelectTool.Start();
            m_control.FlashSelectSet();
        }

        private void tool_Unactive(object sender, GISEventArgs e)
        {
            // Deactivation only pauses the selector; the selector is cancelled and the default
            // cursor restored only in tool_Cancel.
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

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            m_control.Cursor = Cursors.Cross;
            if (e.Button == MouseButtons.Left) //只处理左键
            {
                // The selector is refreshed before each left-button press is passed on to it.
                m_SelectTool.PostRefresh();
                m_SelectTool.OnMouseDown(sender, e);
            }
            // The mouse and key handlers return 0; only OnContextMenu returns 1, and only when it
            // consumed the right-click.
            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) //只处理左键
            {
                m_SelectTool.OnMouseUp(sender, e);
            }
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) //只处理左键
            {
                m_SelectTool.OnMouseMove(sender, e);
            }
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

        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        public override int OnContextMenu(int X, int Y)
        {
            // A right-click after a pick ends the flash, resets m_Start and returns 1; otherwise
            // it returns 0.
            if (m_Start)  //右键单击结束面要素绘制
            {
                m_control.EndFlash();
                m_Start = false;
                return 1;
            }
            return 0;
        }

        public override int SubType
        {
            get { return 0; }
        }

        void SelectTool_Selected(object sender, SelectEventArgs e)
        {
            // Nothing is done for a failed or empty selection.
            if (e.IsSuccess && e.SelSet != null && e.SelSet.GetCount() > 0)
            {
                m_Start = true;

                Map map = m_control.ActiveMap;

                //在编辑可选择层中，查找第一个有效的编辑线图层
                MapLayer desLayer = null;
                // Only the first layer in this list is checked. If it is not a line layer, the
                // method returns, even when a later layer is a line layer.
                List<MapLayer> layerList = map.GetEditLayer(EditLayerType.Vector, SelectLayerControl.EditableSelectable);
                if (layerList != null && layerList.Count > 0)           //是否存在编辑图层数组
                {
                    VectorLayer vecLayer = layerList[0] as VectorLayer;
                    if (vecLayer != null && vecLayer.ClsType == XClsType.GLayerLine)        //编辑图层类型
                    {
                        desLayer = layerList[0];
                    }
                }

                if (desLayer == null)
                    return;

                // Collects the IDs of the created elements so they can be redrawn when the control
                // does not refresh.
                List<long> addElemIdList = new List<long>();
                GisSketchList gisSketchList = new GisSketchList();
                gisSketchList.AttachHistory(m_control.EditHistory);
                List<SelectSetItem> selSetItemList = e.SelSet.Get();

                // Start and End bracket every save in the loop as one history entry.
                m_control.EditHistory.Start(this.ToString());
                m_control.EditHistory.AppendDevEnv(map.Handle);
                foreach (SelectSetItem item in selSetItemList)
                {
                    // Features already in the destination layer are skipped, so picking copied
                    // lines again does not duplicate them.
                    if (item.Layer.Handle == desLayer.Handle)      //忽略编辑图层
                        continue;
                    SFeatureCls xSFC = item.Layer.GetData() as SFeatureCls;
                    if (xSFC != null)
                    {
                        if (xSFC.GeomType == GeomType.GeomLine)                     //线要素
                        {
                            // All IDs of one item go into the same sketch list; the per-call
                            // nodeList is not used afterwards.
                            foreach (long id in item.IDList)
                            {
                                List<SketchNode> nodeList = new List<SketchNode>();
                                gisSketchList.LoadFrom(item.Layer, id, ref nodeList);
                            }
                            // The line info comes from the item's first ID. For example, with IDs
                            // [7, 12] both geometries are saved with the info of feature 7.
                            LinInfo info = xSFC.GetInfo(item.IDList[0]) as LinInfo;
                            long[] ptrElemIDArray = null;
                            gisSketchList.SaveTo(desLayer, info, null, out ptrElemIDArray); //保存到编辑图层
                            if (ptrElemIDArray != null)
                                addElemIdList.AddRange(ptrElemIDArray);
                        }
                        else if (xSFC.GeomType == GeomType.GeomPolygon)             //面要素
                        {
                            foreach (long id in item.IDList)
                            {
                                List<SketchNode> nodeList = new List<SketchNode>();
                                gisSketchList.LoadFrom(item.Layer, id, ref nodeList);
                            }
                            long[] ptrElemIDArray = null;
                            //使用模板的参数来初始化对象
                            LinInfo info = new LinInfo();
                            Record attRecord = new Record();

                            GeomInfo pGeomInfo = info;
                            m_control.GisEnvironment.GetDefObjInfo(ref pGeomInfo, ref attRecord);

                            gisSketchList.SaveTo(desLayer, info, null, out ptrElemIDArray); //保存到编辑图层
                            if (ptrElemIDArray != null)
                                addElemIdList.AddRange(ptrElemIDArray);

                        }
                    }
                    // Cleared after each item so that sketches from one layer are not saved again
                    // with the next.
                    gisSketchList.Clear();
                }
                m_control.EditHistory.End();

                //更新显示
                if (m_control.TryRefresh() <= 0)
                {
                    // When TryRefresh returns 0 or less, the new elements are XOR-drawn in white
                    // under the destination layer's spatial reference.
                    TransParam tempTrans = OperTransformation.SetSourceSRef(m_control.Transformation, desLayer);
                    foreach (long id in addElemIdList)
                    {
                        EditXORDraw.DrawElem(m_control.Display, desLayer, id, EditDrawMode.White, true);
                    }
                    // Restores the transformation that SetSourceSRef changed; it must follow the
                    // drawing loop.
                    OperTransformation.ResumeSourceSRef(tempTrans);
                    m_SelectTool.PostRefresh();
                } 
            }
        }
    }
}
