/*
 * Lets the user click features of one data type (point, annotation, line, region or composite) on
 * editable layers and opens a dialog to change their field values. The constructor stores the
 * application, map control and data type. It hooks the workspace tree's layer events and this
 * tool's own lifecycle events, and shows a tip for the chosen type. Each left press rebuilds an
 * inner SelectTool, and mouse moves and releases go to that tool. Its Selected event stores the
 * new selection set, flashes it and reopens the dialog. The selectSet field is shared by every
 * handler: Active loads it from the active map, change and tree events refresh the dialog from it,
 * and Unactive or Cancel unhook, clear and null it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using RalteTec.WorkSpace.Plugin;
using RalteTec.MapEditor.Plugin;
using RalteTec.GeoDataBase;
using RalteTec.GISControl.IATool;
using RalteTec.WorkSpace;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 修改属性项值的工具类
    /// </summary>
    public class ModifyFieldValueTool : GISBasTool
    {
        //程序应用接口，用于访问APP
        private IApplication app = null;
        //当前控件
        private MapControl mapControl = null;
        //基础选择工具
        private SelectTool selectTool = null;
        //选择集
        private SelectSet selectSet = null;
        //选择类型
        private SelectDataType selectDataType = SelectDataType.Point;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="app"></param>
        /// <param name="control"></param>
        /// <param name="dataType"></param>
        public ModifyFieldValueTool(IApplication app, MapControl control, SelectDataType dataType)
        {
            this.app = app;
            this.selectDataType = dataType;
            this.mapControl = control;

            //订阅树形中相关事件
            IDockWindow wsDw;
            // The dock window is looked up by the full type name of DwWorkSpace; if the key is
            // missing, wsDw stays null, the type test fails and no tree events are hooked.
            this.app.PluginContainer.DockWindows.TryGetValue(typeof(DwWorkSpace).ToString(), out wsDw);
            if( wsDw is DwWorkSpace)
            {
                // The handlers are attached to the static WorkSpacePanel.Tree, not to wsDw, which
                // is used only to check that the workspace window exists.
                WorkSpacePanel.Tree.Layer_PropertyChanged += new MapLayer.PropertyChangeHandle(Tree_Layer_PropertyChanged);
                // Layer removal from a map and from a group layer both go to the same
                // Tree_RemoveLayer handler, which only refreshes the dialog.
                WorkSpacePanel.Tree.Map_RemoveLayer += new Map.RemoveLayerHandle(Tree_RemoveLayer);
                WorkSpacePanel.Tree.Group_RemoveLayer += new GroupLayer.RemoveLayerHandle(Tree_RemoveLayer);
            }

            //定制Tool的消息激活事件
            this.Active += new ToolEventHandler(ModifyFieldValueTool_Active);
            // These lifecycle handlers run for the life of this object; they are never detached
            // here.
            this.Unactive += new ToolEventHandler(ModifyFieldValueTool_Unactive);
            this.Cancel += new ToolEventHandler(ModifyFieldValueTool_Cancel);
            this.PostRefresh += new ToolEventHandler(ModifyFieldValueTool_PostRefresh);

            // Each data type gets its own tip category; Annotation reuses the point tip class with
            // the ModifyAttSelect category, and a type not listed shows no tip at all.
            if (dataType == SelectDataType.Point)
            {
                PntOperTipMessage tipPnt = new PntOperTipMessage((int)PntTipCategore.ModifyFieldValue, control);
                tipPnt.Process();
            }
            else if (dataType == SelectDataType.Annotation)
            {
                PntOperTipMessage tipAnno = new PntOperTipMessage((int)PntTipCategore.ModifyAttSelect, control);
                tipAnno.Process();
            }
            else if (dataType == SelectDataType.Line)
            {
                LineOperTipMessage tipLine = new LineOperTipMessage((int)LineTipCategore.ModifyFieldValue, control);
                tipLine.Process();
            }
            else if (dataType == SelectDataType.Region)
            {
                RegOperTipMessage tipReg = new RegOperTipMessage((int)RegTipCategore.ModifyFieldValue, control);
                tipReg.Process();
            }
            else if (dataType == SelectDataType.Composite)
            {
                ComOperTipMessage tipCom = new ComOperTipMessage((int)ComTipCategore.ModifyFieldValue, control);
                tipCom.Process();
            }
        }
        #endregion

        /// <summary>
        /// The selection data type is exposed as an integer, so two instances built for different
        /// types report different subtypes.
        /// </summary>
        public override int SubType
        {
            get { return (int)selectDataType; }
        }

        #region 鼠标事件

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a selection; any other button is ignored and still
            // returns 0.
            if (MouseButtons.Left == e.Button)
            {
                // The equality tests mean exactly Shift or exactly Ctrl; holding Shift and Ctrl
                // together gives a combined value that matches neither, so isAdd is false and the
                // press replaces the set.
                bool isAdd = (Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == Keys.Control);
                // In replace mode the old set stops flashing before the new selection; in add mode
                // it keeps flashing while items are added.
                if (!isAdd && null != mapControl)
                {
                    //没有按下Shift或Ctrl中的任何键，结束选择集闪烁
                    FlashSelectSet.EndFlash(mapControl);
                }
                //根据按下的组合键状态，重新定义选择工具
                ReDefineSelectTool(isAdd);
                // The tool has just been rebuilt, so this forwards the same press that created it,
                // letting it start the selection at this point.
                if (null != selectTool)
                {
                    selectTool.OnMouseDown(sender, e);
                }
            }
            return 0;
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            // Before the first left press no inner tool exists, so moves are simply dropped.
            if (null != selectTool)
            {
                selectTool.OnMouseMove(sender, e);
            }
            return 0;
        }

        /// <summary>
        /// 鼠标弹起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            // Releases are forwarded the same way; the inner tool raises Selected, which runs
            // selectTool_Selected.
            if (null != selectTool)
            {
                selectTool.OnMouseUp(sender, e);
            }
            return 0;
        }

        #endregion

        #region 选择工具事件处理函数

        /// <summary>
        /// 选择工具中完成了处理的事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectTool_Selected(object sender, SelectEventArgs e)
        {
            // A failed selection leaves the stored set, its flashing and its subscription as they
            // were.
            if (e.IsSuccess)
            {
                //如果已选择集存在，则去掉原有的通知事件
                if (null != selectSet)
                {
                    // The old set is unhooked before the field is overwritten so it can no longer
                    // refresh the dialog; removing with a new delegate works because delegates
                    // compare by target and method.
                    selectSet.SelectSetChanged -= new SelectSet.SelectSetChangedHandler(ModifyFieldValueTool_SelectSetChanged);
                }

                //保存选择集
                selectSet = e.SelSet;
                // The new set is flashed and shown first and hooked for changes only after the
                // dialog has been filled.
                FlashSelectSet.StartFlash(mapControl, selectSet);
                //显示属性编辑修改对话框
                ShowModifyFieldValueDlg();

                //注册选择集变化事件
                if (null != selectSet)
                {
                    // This is the only subscription to the new set made by a selection; the next
                    // selection or Unactive/Cancel removes it.
                    selectSet.SelectSetChanged += new SelectSet.SelectSetChangedHandler(ModifyFieldValueTool_SelectSetChanged);
                }
            }
        }

        #endregion

        #region 自定义的函数

        /// <summary>
        /// 选择集的事件实现函数，选择集发生变化的时候也要对话框中的数据进行实时更新
        /// </summary>
        /// <param name="selSet"></param>
        private void ModifyFieldValueTool_SelectSetChanged(SelectSet selSet)
        {
            //判断编辑器是否正在显示
            if (ModifyFieldValueEx.IsShowing)
            {
                // The flash restarts with the stored field, not the selSet argument, and only
                // while the dialog is open, so a change never opens the dialog by itself.
                FlashSelectSet.StartFlash(this.mapControl, this.selectSet);
                this.ShowModifyFieldValueDlg();
            }
        }

        #region ToolEvent函数实现

        /// <summary>
        /// 激活工具时的处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifyFieldValueTool_Active(object sender, ToolEventArgs e)
        {
            // Removing before adding keeps at most one subscription when the tool is activated
            // again; the handler also unsubscribes itself after the first view change.
            if (null != this.app)
            {
                // 订阅活动内容视图变化事件
                this.app.PluginContainer.ContentsViewChangedEvent -= new ContentsViewChangedHandler(this.PluginContainer_ContentsViewChangedEvent);
                this.app.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(this.PluginContainer_ContentsViewChangedEvent);
            }

            // The flag stays false when there is no control, no active map or no editable layer of
            // the needed type; the tool is then dropped further down.
            bool bEditLayerExists = false;
            if (null != this.mapControl)
            {
                Map map = this.mapControl.ActiveMap;
                if (null != map)
                {
                    // 保险起见，先对选择集进行获取并保存
                    SelectSet selSet = map.GetSelectSet();
                    // The map's current set is stored even when no edit layer exists, so the
                    // subscription at the end of this method still happens in that case.
                    this.selectSet = selSet;

                    //判断当前是否有编辑图层
                    List<MapLayer> layers = map.GetEditLayer(CommMethods.GetEditLayerType(this.selectDataType), SelectLayerControl.Edit);
                    // A null or empty list counts as no edit layer.
                    if (null != layers && layers.Count > 0)
                    {
                        //有编辑图层，则继续
                        bEditLayerExists = true;
                        //修改鼠标形状为箭头
                        this.mapControl.Cursor = MyCursors.Arrow;
                        //判断用户上次操作时是否存在选择集,如存在则重新闪烁并显示修改属性对话框
                        if (null != selSet && selSet.Get() != null && selSet.Get().Count > 0)
                        {
                            //当选择类型为复合时，不需要进行过滤即，认为选择类型是点线面
                            if (this.selectDataType != SelectDataType.Composite)
                            {
                                //过滤类型不同的内容，防止修改值的时候出现类型错误的情况
                                List<SelectSetItem> itemList = selSet.Get();
                                // A whole entry is removed when its layer's geometry does not
                                // match; for example, with the Line type, an entry from a point
                                // layer is dropped with all its IDs, while entries from line
                                // layers remain.
                                foreach (SelectSetItem selItem in itemList)
                                {
                                    // Composite never reaches this switch, and only the four plain
                                    // types remove anything.
                                    switch (this.selectDataType)
                                    {
                                        case SelectDataType.Point:
                                            if (selItem.Layer.GeometryType != GeomType.Point)
                                            {
                                                selectSet.Remove(selItem.Layer, selItem.IDList);
                                            }
                                            break;
                                        case SelectDataType.Line:
                                            if (selItem.Layer.GeometryType != GeomType.Line)
                                            {
                                                selectSet.Remove(selItem.Layer, selItem.IDList);
                                            }
                                            break;
                                        case SelectDataType.Region:
                                            if (selItem.Layer.GeometryType != GeomType.Region)
                                            {
                                                selectSet.Remove(selItem.Layer, selItem.IDList);
                                            }
                                            break;
                                        case SelectDataType.Annotation:
                                            if (selItem.Layer.GeometryType != GeomType.Anno)
                                            {
                                                selectSet.Remove(selItem.Layer, selItem.IDList);
                                            }
                                            break;
                                    }
                                }
                                //先清除选择集闪烁
                                FlashSelectSet.EndFlash(this.mapControl);
                                //重新开始闪烁
                                FlashSelectSet.StartFlash(this.mapControl, this.selectSet);
                            }

                            //显示属性修改对话框
                            this.ShowModifyFieldValueDlg();
                        }
                    }
                }
            }

            // Without an edit layer the user is told, and SetBasTool(null) takes this tool off the
            // map control.
            if (!bEditLayerExists)
            {
                XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_NoEditableLayerC);
                this.mapControl.SetBasTool(null);
            }

            //注册选择集变化事件
            if (null != this.selectSet)
            {
                // The set loaded from the map is hooked here, so its later changes refresh the
                // dialog while it is showing.
                this.selectSet.SelectSetChanged += new SelectSet.SelectSetChangedHandler(ModifyFieldValueTool_SelectSetChanged);
            }
        }

        /// <summary>
        /// 工具失去激活时的处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifyFieldValueTool_Unactive(object sender, ToolEventArgs e)
        {
            // 关闭修改属性对话框
            ModifyFieldValueEx.CloseForm();

            // The set is unhooked, emptied and dropped, so the next activation reloads it from the
            // active map.
            if (null != this.selectSet)
            {
                this.selectSet.SelectSetChanged -= new SelectSet.SelectSetChangedHandler(ModifyFieldValueTool_SelectSetChanged);
                // Clear empties the set object itself, which is the one taken from the map or from
                // the last selection event.
                this.selectSet.Clear();
                this.selectSet = null;
            }

            // 结束选择集的闪烁
            FlashSelectSet.EndFlash(this.mapControl);

            // 暂停基础选择工具,用来还原基类的设置
            if (null != this.selectTool)
            {
                // The inner tool is only paused here; the next left press disposes it when a new
                // one is built.
                this.selectTool.Pause();
            }

            //还原鼠标状态
            this.mapControl.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 取消操作时结束当前工具的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifyFieldValueTool_Cancel(object sender, ToolEventArgs e)
        {
            // 关闭修改属性对话框
            ModifyFieldValueEx.CloseForm();

            // Cancel does the same cleanup as Unactive, but it cancels the inner tool instead of
            // pausing it and leaves the cursor unchanged.
            if (null != this.selectSet)
            {
                this.selectSet.SelectSetChanged -= new SelectSet.SelectSetChangedHandler(ModifyFieldValueTool_SelectSetChanged);
                this.selectSet.Clear();
                this.selectSet = null;
            }

            // 结束选择集的闪烁
            FlashSelectSet.EndFlash(this.mapControl);

            // 取消基础选择工具
            if (null != this.selectTool)
            {
                // The inner tool is cancelled but kept; ReDefineSelectTool disposes it on the next
                // press.
                this.selectTool.Cancel();
            }
        }

        /// <summary>
        /// 执行刷新事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifyFieldValueTool_PostRefresh(object sender, ToolEventArgs e)
        {
            //界面刷新时通知基础选择工具
            if (this.selectTool != null)
            {
                // Refreshes are forwarded so the inner tool can redraw its own drawing after the
                // map repaints.
                this.selectTool.PostRefresh();
            }
        }

        #endregion

        /// <summary>
        /// 移除图层时发生的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_RemoveLayer(object sender, GroupLayerEventArgs e)
        {
            // The dialog is rebuilt from the stored set so it reflects the removed layer; it is
            // never opened by a removal if it was closed.
            if (ModifyFieldValueEx.IsShowing)
            {
                this.ShowModifyFieldValueDlg();
            }
        }

         /// <summary>
         /// 改变图层属性时发生的事件
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
        private void Tree_Layer_PropertyChanged(object sender, LayerEventArgs e)
         {
             // A layer property change reshows an open dialog in the same way and leaves a closed
             // one closed.
             if (ModifyFieldValueEx.IsShowing)
             {
                 this.ShowModifyFieldValueDlg();
             }
         }

        /// <summary>
        ///  活动内容视图发生变化时的事件处理
        /// </summary>
        /// <param name="contentsView"></param>
        /// <param name="oldContentsView"></param>
        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            //关闭修改属性对话框
            ModifyFieldValueEx.CloseForm();
            //去掉订阅的事件
            this.app.PluginContainer.ContentsViewChangedEvent -= new ContentsViewChangedHandler(this.PluginContainer_ContentsViewChangedEvent);
        }

        /// <summary>
        /// 定义或重新定义选择工具
        /// </summary>
        /// <param name="bAdd">如果为true,则表示在原来的选择集里添加新选中的系统对象；
        /// 如果为false,则表示将新选中的系统对象替换掉原来的选择集</param>
        private void ReDefineSelectTool(bool bAdd)
        {
            // The previous tool is unhooked, cancelled and disposed first, so only the newest tool
            // can raise selectTool_Selected.
            if (null != selectTool)
            {
                selectTool.Selected -= new SelectTool.SelectHandler(selectTool_Selected);
                selectTool.Cancel();
                selectTool.Dispose();
            }
            //定义选择类型
            SelectOption option = new SelectOption();
            // The option restricts picking to edit-controlled layers of this tool's data type.
            option.DataType = this.selectDataType;
            option.LayerCtrl = SelectLayerControl.Edit;
            // OnlyOne mode is set with Add when Shift or Ctrl was held and Replace otherwise,
            // matching the flag passed from OnMouseDown.
            option.SelMode = SelectMode.OnlyOne;
            option.UnMode = bAdd ? UnionMode.Add : UnionMode.Replace;
           
            // A new point-type tool is built on each left press, querying by intersection with the
            // control's current transformation.
            selectTool = new SelectTool(mapControl, SelectType.Point, option, SpaQueryMode.Intersect, this.mapControl.Transformation);
           
            //订阅选择工具的选择完成事件
            selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);

            //开始选择工具
            selectTool.Start();
        }

        /// <summary>
        /// 显示属性编辑修改对话框
        /// </summary>
        private void ShowModifyFieldValueDlg()
        {
            //显示修改属性对话框
            ModifyFieldValueEx.ShowForm(this.mapControl, selectSet);
        }

        #endregion
    }
}
