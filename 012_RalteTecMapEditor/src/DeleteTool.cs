/*
 * Deletes map features chosen by type: points, lines, areas, annotations, or any. When the tool is
 * activated, it first trims the active map's existing selection to the kinds this tool handles and
 * deletes what remains. After that, each selection finished with the mouse goes straight to the
 * same delete routine. Mouse events go to a primary SelectTool and, in point mode, also to a
 * second SelectTool that picks annotations. Each deletion is one edit-history transaction: the
 * selection's XOR drawing is erased, the objects are deleted, then the selection is cleared and
 * the map refreshed.
 */
namespace RalteTec.MapEditor
{
    using RalteTec.GeoDataBase;
    using RalteTec.GeoMap;
    using RalteTec.GeoMap.EditUtility;
    using RalteTec.GeoObjects;
    using RalteTec.GISControl;
    using RalteTec.GISControl.IATool;
    using RalteTec.MapEditor.Plugin;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using SpatialRef = RalteTec.GeoObjects.SpatialRef;

    /// <summary>
    /// 删除工具
    /// </summary>
    public class DeleteTool : GISBasTool
    {
        /// <summary>
        /// Shared by both selectors, the edit history, cursor changes and refreshes; every handler
        /// assumes it is non-null.
        /// </summary>
        private RalteTec.GISControl.MapControl mapControl;
        /// <summary>
        /// 当前选择工具
        /// </summary>
        private SelectTool selectTool;

        /// <summary>
        /// 点标注选择工具
        /// </summary>
        private SelectTool selectTool1;

        /// <summary>
        /// 选择类型
        /// </summary>
        private SelectDataType dataType = SelectDataType.sdtAny;

        /// <summary>
        /// 构建DeleteTool工具
        /// <param name="control">MapControl对象</param>
        /// <param name="dataType">编辑数据类型</param>
        /// </summary>
        public DeleteTool(MapControl control, Transformation trans, SelectDataType dataType)
        {
            this.mapControl = control;
            this.dataType = dataType;
            //创建选择工具
            SelectOption option = new SelectOption();
            // The primary selector only picks the object kind this tool was built for, so its
            // selections need no extra filtering before deletion.
            option.DataType = this.dataType;
            //注意：每次对选择器的属性进行修改之后都要重新给工具赋值
            option.SelMode = SelectMode.smHit;      //单点选择
            option.LayerCtrl = SelectLayerControl.slcVisible;   //活动图层选择 
            option.UnMode = UnionMode.umDifference; //差运算

            // The primary selector uses the transformation passed in, while the annotation
            // selector in SupportPntAnn uses the control's own Transformation.
            this.selectTool = new SelectTool(this.mapControl, SelectType.utRect, option, SpaQueryMode.sqmIntersect, trans);
            // Every finished selection is deleted at once, with no confirmation step.
            this.selectTool.Selected += new RalteTec.GISControl.IATool.SelectTool.SelectHandler(this.selectTool_Selected);

            //注册工具事件
            this.Active += new ToolEventHandler(DeleteTool_Active);
            // These handlers start, pause and cancel the inner selectors together with this tool.
            this.Unactive += new ToolEventHandler(DeleteTool_Unactive);
            this.Cancel += new ToolEventHandler(DeleteTool_Cancel);
            this.PreRefresh += new ToolEventHandler(DeleteTool_PreRefresh);
            this.PostRefresh += new ToolEventHandler(DeleteTool_PostRefresh);
            //操作提示
            if (this.dataType == SelectDataType.sdtLine)
            {
                // Each typed mode shows its own operation hint; sdtNone matches no branch and
                // shows no hint.
                LineOperTipMessage operTip = new LineOperTipMessage(3, control);
                operTip.Process();
            }
            else if (this.dataType == SelectDataType.sdtAnnotation || this.dataType == SelectDataType.sdtPoint)
            {
                PntOperTipMessage operTip = new PntOperTipMessage(2, control);
                operTip.Process();
            }
            else if (this.dataType == SelectDataType.sdtArea)
            {
                RegOperTipMessage operTip = new RegOperTipMessage(2, control);
                operTip.Process();
            }
            else if (this.dataType == SelectDataType.sdtAny)
            {
                ComOperTipMessage operTip = new ComOperTipMessage(3, control);
                operTip.Process();
            }

            //若为点数据类型，则支持点标注删除
            this.SupportPntAnn();
        }

        #region ICommand::属性

        /// <summary>
        /// 工具类型
        /// </summary>
        public override int SubType
        {
            // Lets the host tell apart the point, line, area, annotation and any variants of the
            // same tool class.
            get { return (int)this.dataType; }
        }
        #endregion

        #region ICommand::方法

        /// <summary>
        /// 鼠标按下消息处理程序
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">鼠标事件参数</param>
        /// <returns>处理结果代码</returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Both selectors are redrawn before and after each click (see OnMouseUp), so their
            // feedback matches the current map image.
            this.selectTool.PostRefresh();
            if (this.selectTool1 != null)
                this.selectTool1.PostRefresh();

            // The primary selector handles the event first; selectTool1 is only created in point
            // mode, so in every other mode only one selector runs.
            this.selectTool.OnMouseDown(sender, e);
            if (this.selectTool1 != null)
                this.selectTool1.OnMouseDown(sender, e);

            // Resets the cursor after each press, in case an inner selector changed it.
            this.mapControl.Cursor = MyCursors.Arrow;
            return 0;
        }
        /// <summary>
        /// 鼠标移动消息处理程序
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">鼠标事件参数</param>
        /// <returns>处理结果代码</returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            this.selectTool.OnMouseMove(sender, e);
            if (this.selectTool1 != null)
                this.selectTool1.OnMouseMove(sender, e);

            return 0;
        }

        /// <summary>
        /// 鼠标键释放消息处理程序
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">鼠标事件参数</param>
        /// <returns>处理结果代码</returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Both selectors see the release, so in point mode one gesture can produce two
            // Selected events: one for points and one for annotations. Each event deletes
            // separately.
            this.selectTool.OnMouseUp(sender, e);
            if (this.selectTool1 != null)
                this.selectTool1.OnMouseUp(sender, e);
            this.selectTool.PostRefresh();
            if (this.selectTool1 != null)
                this.selectTool1.PostRefresh();
            return 0;
        }

        /// <summary>
        /// 菜单弹出事件
        /// </summary>
        /// <param name="X">鼠标屏幕位置X坐标</param>
        /// <param name="Y">鼠标屏幕位置Y坐标</param>
        /// <returns>处理结果代码</returns>
        public override int OnContextMenu(int X, int Y)
        {
            // Right-click, keyboard, double-click and wheel input are ignored; this tool reacts
            // only to press, move and release.
            return 0;
        }

        /// <summary>
        /// 键盘下按键消息处理程序
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">键盘事件参数</param>
        /// <returns>处理结果代码</returns>
        public override int OnKeyDown(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 键盘抬起按键消息处理程序
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">键盘事件参数</param>
        /// <returns>处理结果代码</returns>
        public override int OnKeyUp(object sender, KeyEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 鼠标双击事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">鼠标事件参数</param>
        /// <returns>处理结果代码</returns>
        public override int OnMouseDbClick(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 鼠标滚动事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">鼠标事件参数</param>
        /// <returns>处理结果代码</returns>
        public override int OnMouseWheel(object sender, MouseEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// 是否进行点标注删除
        /// </summary>
        private void SupportPntAnn()
        {
            // Only point mode gets the extra annotation selector. In annotation mode the primary
            // selector already picks annotations.
            if (this.dataType == SelectDataType.sdtPoint)
            {
                //拾取器参数设置
                SelectOption option = new SelectOption();
                option.DataType = SelectDataType.sdtAnnotation;
                //注意：每次对选择器的属性进行修改之后都要重新给工具赋值
                option.SelMode = SelectMode.smHit;      //单点选择
                option.LayerCtrl = SelectLayerControl.slcVisible;   //活动图层选择 
                option.UnMode = UnionMode.umDifference; //差运算

                // Built the same way as the primary selector, except that its DataType is fixed to
                // annotations.
                this.selectTool1 = new SelectTool(this.mapControl, SelectType.utRect, option, SpaQueryMode.sqmIntersect, this.mapControl.Transformation);
                this.selectTool1.Selected += new SelectTool.SelectHandler(selectTool1_Selected);      //响应选择消息
            }
        }
        /// <summary>
        /// 删除数据操作
        /// </summary>
        /// <param name="e">选择事件参数</param>
        private void DeteDate(SelectEventArgs e)
        {
            // Both early returns skip the edit history entirely, so activating the tool with
            // nothing selected records no empty transaction.
            if (this.mapControl.ActiveMap == null)
                return;
            SelectSet sel = e.SelSet;
            if (CommMethods.GetSelectCount(sel) < 1)
                return;
            //1、获取选择集中的第一个图层及空间对象
            if (e.IsPoint == true)
            {
                RalteTec.GeoMap.MapLayer layer;
                long index = -1;
                CommMethods.SingleSelect(sel, this.mapControl, true, out layer, out index);
            }

            // Start and End (below) bracket the erase and the delete, so they are recorded as one
            // undoable step labelled with this tool's ToString.
            this.mapControl.EditHistory.Start(this.ToString());
            this.mapControl.EditHistory.AppendDevEnv(this.mapControl.ActiveMap.Handle);

            SpatialRef.SRefData displayBox = null;
            Map curMap = this.mapControl.ActiveMap;
            if (curMap != null)
            {
                // Uses the projection transform when the map has one, otherwise the map's own
                // spatial reference, so the erase is drawn in the coordinates actually on screen.
                displayBox = curMap.IsProjTrans == true ? curMap.GetProjTrans() : curMap.SRSInfo;
            }
            // Temporarily points the control's transformation at the display reference; backParam
            // holds what must be put back.
            TransParam backParam = OperTransformation.SetSourceSRef(this.mapControl.Transformation, displayBox);

            // Runs before Delete, while the selected objects can still be drawn, to wipe their
            // highlight from the display.
            EditXORDraw.DrawSelectSet(this.mapControl.Display, sel, EditDrawMode.edmErase, true);

            // Restored right after drawing, so the delete and later rendering use the control's
            // normal transformation.
            OperTransformation.ResumeSourceSRef(backParam);

            //删除编辑数据
            DataEditOper editOper = new DataEditOper(sel, this.mapControl.EditHistory);
            // Passing EditHistory lets the deletion be recorded in the transaction opened above.
            editOper.Delete();

            this.mapControl.EditHistory.End();
            // Emptied so the deleted IDs are not flashed or acted on again.
            sel.Clear();
            this.mapControl.TryRefresh();
        }

        /// <summary>
        /// 对选择集进行过滤，只返回指定类型的对象
        /// </summary>
        private void FilterSelectSet()
        {
            // Narrows the active map's selection in place to the object kinds this tool deletes.
            if (this.mapControl == null)
                return;
            Map map = this.mapControl.ActiveMap;
            if (map == null)
                return;

            //1、获取选择集
            SelectSet selset = map.GetSelectSet();
            //全部，都可
            if (dataType == SelectDataType.sdtAny || dataType == SelectDataType.sdtNone)
                return;
            //2、按类型过滤
            List<SelectSetItem> list = selset.Get();
            // Nothing is selected, so there is nothing to filter and the set is left as is.
            if (list == null || list.Count <= 0)
                return;

            // Items to drop are collected first and removed afterwards, because removing from list
            // inside its own foreach would break the enumeration.
            List<SelectSetItem> tempDelItems = new List<SelectSetItem>();
            foreach (SelectSetItem item in list)
            {
                MapLayer layer = item.Layer;
                GeomType geoType = GeomType.GeomUnknown;
                // Items from non-vector layers stay GeomUnknown and are therefore dropped in every
                // typed mode.
                if (layer is VectorLayer)
                    geoType = (layer as VectorLayer).GeometryType;

                switch (this.dataType)
                {
                    case SelectDataType.sdtPoint:
                        // Point mode keeps both points and annotations, matching its extra
                        // annotation selector. For example, a selection with items from a point
                        // layer, an annotation layer and a line layer keeps the first two and
                        // drops the line item.
                        if (geoType == GeomType.GeomPoint || geoType == GeomType.GeomAnno)
                            continue;
                        tempDelItems.Add(item);
                        break;
                    case SelectDataType.sdtLine:
                        if (geoType != GeomType.GeomLine)
                            tempDelItems.Add(item);
                        break;
                    case SelectDataType.sdtArea:
                        if (geoType != GeomType.GeomRegion)
                            tempDelItems.Add(item);
                        break;
                    case SelectDataType.sdtAnnotation:
                        if (geoType != GeomType.GeomAnno)
                            tempDelItems.Add(item);
                        break;
                }
            }

            foreach (SelectSetItem delitem in tempDelItems)
            {
                list.Remove(delitem);
            }

            // The set is rebuilt by clearing it and re-appending each kept item's layer and ID
            // list.
            selset.Clear();
            foreach (SelectSetItem item in list)
            {
                selset.Append(item.Layer, item.IDList);
            }
        }
        #endregion

        #region ICommand::工具事件
        /// <summary>
        /// 工具激活
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">工具事件参数</param>
        private void DeleteTool_Active(object sender, ToolEventArgs e)
        {
            // Activation deletes first and starts selecting afterwards.
            this.mapControl.Cursor = MyCursors.Arrow;
            Map map = this.mapControl.ActiveMap;
            if (map != null)
            {
                //过滤选择集：根据工具类型->点线面
                this.FilterSelectSet();

                //查看是否有选择集，有切删除操作；如没有，重新选择
                SelectEventArgs args = new SelectEventArgs(true, false, map.GetSelectSet());
                // Choosing the tool while matching objects are already selected deletes them
                // immediately; with no such selection, DeteDate returns and the user selects anew.
                this.DeteDate(args);
            }

            //中断闪烁
            this.mapControl.EndFlash();

            // Selectors are started only after the existing selection has been dealt with.
            this.selectTool.Start();
            if (this.selectTool1 != null)
                this.selectTool1.Start();

            //显示闪烁
            this.mapControl.FlashSelectSet();
        }

        /// <summary>
        /// 工具去活：切换时好恢复操作
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">工具事件参数</param>
        private void DeleteTool_Unactive(object sender, RalteTec.GeoMap.ToolEventArgs e)
        {
            // Pausing instead of cancelling keeps the selectors ready to resume when the tool is
            // activated again.
            this.selectTool.Pause();
            if (this.selectTool1 != null)
                this.selectTool1.Pause();
            // Restores the normal cursor for whichever tool takes over.
            this.mapControl.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 工具失效：脱离图形显示区
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">工具事件参数</param>
        private void DeleteTool_Cancel(object sender, ToolEventArgs e)
        {
            // Abandons any selection in progress in both selectors.
            this.selectTool.Cancel();
            if (this.selectTool1 != null)
                this.selectTool1.Cancel();
        }

        /// <summary>
        /// 工具重刷预处理（外部触发）
        /// </summary>
        /// <param name="sender">发送者对象</param>
        /// <param name="e">事件参数</param>
        private void DeleteTool_PreRefresh(object sender, ToolEventArgs e)
        {
        }

        /// <summary>
        /// 工具重刷后处理（外部触发）
        /// </summary>
        /// <param name="sender">发送者对象</param>
        /// <param name="e">事件参数</param>
        private void DeleteTool_PostRefresh(object sender, ToolEventArgs e)
        {
            // Redraws the selectors' feedback after an external map refresh has overwritten it.
            this.selectTool.PostRefresh();
            if (this.selectTool1 != null)
                this.selectTool1.PostRefresh();
        }

        /// <summary>
        /// 处理点直角选择的响应
        /// </summary>
        /// <param name="sender">发送者对象</param>
        /// <param name="e">事件参数</param>
        private void selectTool_Selected(object sender, SelectEventArgs e)
        {
            // Selections from the primary selector always lead to deletion, whatever the data
            // type.
            this.DeteDate(e);
        }

        /// <summary>
        /// 处理点标注选择后得响应
        /// </summary>
        /// <param name="sender">发送者对象</param>
        /// <param name="e">事件参数</param>
        private void selectTool1_Selected(object sender, SelectEventArgs e)
        {
            // selectTool1 is only created in point mode, so this check matches how it was set up.
            if (this.dataType == SelectDataType.sdtPoint)
            {
                this.DeteDate(e);
            }
        }
        #endregion
    }
}
