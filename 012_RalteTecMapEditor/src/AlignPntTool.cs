/*
 * An interactive map tool that picks point or point-annotation features with a rectangle and
 * aligns them along one coordinate chosen in a dialog. The constructor sets up a SelectTool and
 * wires the base tool's lifecycle events. Mouse events go to that SelectTool, and its Selected
 * callback filters the result and calls AlignSelItems. Activation first adopts and aligns the
 * map's existing selection, so points picked earlier can be aligned at once. The selectSet field
 * is shared by the callback, activation and AlignSelItems, and each alignment runs between
 * EditHistory Start and End.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects.Geometry;
using RalteTec.PlugUtility;

using RalteTec.MapEditor.Plugin;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 点位对齐功能类
    /// </summary>
    class AlignPntTool : GISBasTool
    {
        //初次查询到有符号图层的选择集
        private SelectSet selectSet;
        //地图控件
        private MapControl mapControl;
        //地图选择工具
        private SelectTool selectTool;
        //操作细节提示工具
        private PntOperTipMessage operPntTipMessage = null;
        /// <summary>
        /// 点位对齐工具的构造函数
        /// </summary>
        public AlignPntTool(MapControl control)
        {
            mapControl = control;
            // selectTool is created only for a non-null control, and the mouse and lifecycle
            // handlers below call it without a check, so they rely on a non-null control.
            if (control != null)
            {
                // Single rectangle selection over point and text data with intersect queries;
                // every result is delivered to selectTool_Selected.
                SelectOption selOption = new SelectOption();
                selOption.DataType = SelectDataType.PntText;
                selOption.LayerCtrl = SelectLayerControl.ArbitraryAnnLayer;
                selOption.SelMode = SelectMode.SelOne;
                selOption.UnMode = UnionMode.Layer;
                selectTool = new SelectTool(mapControl, SelectType.Rectangle, selOption, SpaQueryMode.InterSect, mapControl.Transformation);
                selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);
            }
            Active += new ToolEventHandler(AlignPntTool_Active);
            Unactive += new ToolEventHandler(AlignPntTool_Unactive);
            Cancel += new ToolEventHandler(AlignPntTool_Cancel);
            PostRefresh += new ToolEventHandler(AlignPntTool_PostRefresh);

            // The tip helper is processed once here, then again before and after each alignment
            // dialog in AlignSelItems.
            operPntTipMessage = new PntOperTipMessage(5, control);
            operPntTipMessage.Process();
        }

        public override int SubType
        {
            get
            {
                return 1;
            }
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Only left presses start a selection, while move and up events are forwarded for
            // every button.
            if (MouseButtons.Left == e.Button)
            {
                selectTool.OnMouseDown(sender, e);
            }
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            selectTool.OnMouseMove(sender, e);

            return 0;
        }

        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            selectTool.OnMouseUp(sender, e);

            return 0;
        }

        //选择工具查询回调函数
        private void selectTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.IsSuccess)
            {
                selectSet = e.SelSet;
                if (selectSet != null && selectSet.Get() != null)
                {
                    List<SelectSetItem> lstSet = selectSet.Get();
                    
                    //去除其他类型图层的选中要素
                    foreach (SelectSetItem item in lstSet)
                    {
                        // Items on layers whose geometry is neither Point nor PointExp are
                        // dropped, so only point layers reach the dialog.
                        if (item.Layer.GeometryType != GeomType.Point && item.Layer.GeometryType != GeomType.PointExp)
                        {
                            selectSet.Remove(item.Layer, item.IDList);
                        }
                    }
                    // Each successful selection is highlighted and then immediately offered for
                    // alignment.
                    FlashSelectSet.StartFlash(mapControl, selectSet);
                    AlignSelItems();
                }
            }
        }

        //工具激活事件
        private void AlignPntTool_Active(object sender, ToolEventArgs e)
        {           
            // Stays false unless the active map has an editable point or point-annotation layer;
            // in that case the tool shows a message and removes itself with SetBasTool(null).
            bool activeLayer = false;
            if (mapControl != null)
            {
                Map map = mapControl.ActiveMap;
                if (map != null)
                {
                    List<MapLayer> lstEditLayer = map.GetEditLayer(EditLayerType.Point | EditLayerType.PntAnnotation, SelectLayerControl.ArbitraryAnnLayer);
                    if (lstEditLayer != null && lstEditLayer.Count > 0)
                    {
                        activeLayer = true;
                        ((Control)mapControl).Cursor = MyCursors.Arrow;//选择对应鼠标光标
                   
                        //判断原选择集内容是否符合要求
                        SelectSet pSelectSet = map.GetSelectSet();
                        // The existing selection is adopted and filtered the same way as in the
                        // callback; without one, selectSet keeps whatever value it already held,
                        // which may be null.
                        if (pSelectSet != null && pSelectSet.Get() != null)
                        {
                            selectSet = pSelectSet;
                            List<SelectSetItem> lstSet = pSelectSet.Get();

                            //去除其他类型图层的选中要素
                            foreach (SelectSetItem item in lstSet)
                            {
                                if (item.Layer.GeometryType != GeomType.Point && item.Layer.GeometryType != GeomType.PointExp)
                                {
                                    selectSet.Remove(item.Layer, item.IDList);
                                }
                            }
                        }

                        // EndFlash before StartFlash clears any earlier highlight first.
                        FlashSelectSet.EndFlash(mapControl);//清除选择高亮
                        FlashSelectSet.StartFlash(mapControl, selectSet);//开始选择高亮
                        AlignSelItems();//点位对齐功能函数

                        // Rectangle picking starts only after AlignSelItems returns, because its
                        // dialog is modal.
                        selectTool.Start();//启动选择工具
                    }
                }
            }
            if (!activeLayer)
            {
                XMessageBox.Information(Resources.String_NoEditableLayerC);//没有可编辑图层，不能进行本操作。
                mapControl.SetBasTool(null);
            }
        }

        //工具非激活事件
        private void AlignPntTool_Unactive(object sender, ToolEventArgs e)
        {
            // Deactivation pauses rather than cancels the select tool and restores the default
            // cursor.
            selectTool.Pause();

            ((Control)mapControl).Cursor = Cursors.Default;
        }

        //取消调用
        private void AlignPntTool_Cancel(object sender, ToolEventArgs e)
        {
            selectTool.Cancel();
        }

        private void AlignPntTool_PostRefresh(object sender, ToolEventArgs e)
        {
            selectTool.PostRefresh();
        }

        //点位对齐功能函数
        private void AlignSelItems()
        {
            if (selectSet != null && selectSet.Get() != null)
            {
                List<SelectSetItem> lstSet = selectSet.Get();//获取选择集
                if (lstSet.Count > 0)
                {
                    // Only the first item's ID count is checked: three points in the first layer
                    // open the dialog, while a single point does nothing.
                    if (lstSet[0].IDList.Count > 1)
                    {
                        // The using block disposes the dialog whether or not the user confirms.
                        using (AlignPoints pntAlignDlg = new AlignPoints(mapControl, selectSet))
                        {
                            if (operPntTipMessage != null)
                            {
                                operPntTipMessage.Process();
                            }

                            if (DialogResult.OK == pntAlignDlg.ShowDialog())
                            {
                                //获取对齐文本信息
                                double alignCoordinate = pntAlignDlg.AlignCoordinate;
                                EditAlignMode aliginModel = pntAlignDlg.AlignOrientation;

                                // The edit works on selectSet and is recorded in a history entry
                                // labelled with ToString() and tied to the active map's handle.
                                DataEditOper pntEdit = new DataEditOper(selectSet, mapControl.EditHistory);
                                mapControl.EditHistory.Start(ToString());
                                mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap.Handle);
                                // For left or right alignment the value is an X coordinate with Y
                                // set to 0, for example AlignLeft with 120.5 gives Dot(120.5, 0);
                                // every other mode uses it as Y.
                                if (aliginModel == EditAlignMode.AlignLeft || aliginModel == EditAlignMode.AlignRight)
                                {
                                    pntEdit.Align(new Dot(alignCoordinate, 0), aliginModel, null);
                                }
                                else
                                {
                                    pntEdit.Align(new Dot(0, alignCoordinate), aliginModel, null);
                                }
                                // The refresh happens before End, inside the history entry.
                                mapControl.TryRefresh();
                                mapControl.EditHistory.End();
                            }

                            // The tip is processed with the right button after the dialog closes,
                            // on both OK and cancel.
                            if (operPntTipMessage != null)
                            {
                                operPntTipMessage.Process(MouseButtons.Right);
                            }
                        }
                    }
                }
            }
        }
    }
}
