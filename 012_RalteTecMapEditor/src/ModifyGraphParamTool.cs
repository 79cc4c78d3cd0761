/*
 * Implements a map tool that lets the user pick features of one kind (point, line, region,
 * annotation or compound) on editable layers and shows a parameter-editing dialog for the picked
 * set. Each left press rebuilds an inner rectangle SelectTool whose Selected event hands the new
 * selection set to this tool, which starts it flashing and opens ModifyGraphParamEx on it.
 * Activation reuses the map's current selection, filtered to the tool's kind, and hooks workspace
 * tree and contents-view events so layer changes refresh or close the dialog. Unactivation and
 * cancel close the dialog, clear the set and stop flashing. The selectSet field is shared by these
 * handlers and drives both the flashing and the dialog.
 */
using System.Collections.Generic;
using RalteTec.GISControl;
using RalteTec.PluginEngine;
using RalteTec.GeoMap;
using RalteTec.GISControl.IATool;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using System.Windows.Forms;
using RalteTec.WorkSpace.Plugin;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin;

namespace RalteTec.MapEditor
{
    public class ModifyGraphParamTool : GISBasTool
    {
        private IApplication app = null;
        private MapControl mapControl = null;
        /// <summary>
        /// Rebuilt on every left press by ReDefineSelectTool and null until the first one, so mouse
        /// moves and releases before that are ignored.
        /// </summary>
        private SelectTool selectTool = null;
        /// <summary>
        /// The set flashed on the map and shown in the dialog; its SelectSetChanged event is hooked
        /// while this tool holds it.
        /// </summary>
        private SelectSet selectSet = null;
        /// <summary>
        /// Fixed per instance; it picks the tip message, the layer filter on activation, the select
        /// option and SubType.
        /// </summary>
        private SelectDataType selectDataType;

        public ModifyGraphParamTool(IApplication app, MapControl control, SelectDataType dataType)
        {
            this.app = app;
            selectDataType = dataType;
            mapControl = control;

            IDockWindow dw = null;
            // The dock window is only checked for presence; the events are hooked on the static
            // WorkSpace.WorkSpacePanel.Tree. HookTreeEvents on activation removes one copy before
            // adding, so the count stays at one.
            this.app.PluginContainer.DockWindows.TryGetValue(typeof(DwWorkSpace).ToString(), out dw);
            if (dw is DwWorkSpace)
            {
                WorkSpace.WorkSpacePanel.Tree.Layer_PropertyChanged += new MapLayer.PropertyChangeHandle(Tree_Layer_PropertyChanged);
                WorkSpace.WorkSpacePanel.Tree.Map_RemoveLayer += new Map.RemoveLayerHandle(Tree_RemoveLayer);
                WorkSpace.WorkSpacePanel.Tree.Group_RemoveLayer += new GroupLayer.RemoveLayerHandle(Tree_RemoveLayer);
            }

            this.Active += new ToolEventHandler(ModifyGraphParamTool_Active);
            this.Unactive += new ToolEventHandler(ModifyGraphParamTool_Unactive);
            this.Cancel += new ToolEventHandler(ModifyGraphParamTool_Cancel);
            this.PostRefresh += new ToolEventHandler(ModifyGraphParamTool_PostRefresh);

            // Each data type shows its own operation tip on the map control; any other type shows
            // none.
            if (dataType == SelectDataType.SelPoint)
            {
                PntOperTipMessage insttip = new PntOperTipMessage((int)PntOperTipMessage.PntOperType.ModifyPntParam, control);
                insttip.Process();
            }
            if (dataType == SelectDataType.SelAnno)
            {
                PntOperTipMessage insttip = new PntOperTipMessage((int)PntOperTipMessage.PntOperType.ModifyAnnParam, control);
                insttip.Process();
            }

            if (dataType == SelectDataType.SelLine)
            {
                LineOperTipMessage inltip = new LineOperTipMessage((int)LineOperTipMessage.LineOperType.ModifyLineParam, control);
                inltip.Process();
            }

            if (dataType == SelectDataType.SelRegion)
            {
                RegOperTipMessage regtip = new RegOperTipMessage((int)RegOperTipMessage.RegOperType.EditRegParam, control);
                regtip.Process();
            }

            if (dataType == SelectDataType.SelCompound)
            {
                ComOperTipMessage comm = new ComOperTipMessage((int)ComOperTipMessage.ComOperType.ParamModify, control);
                comm.Process();
            }
        }

        public override int SubType
        {
            get
            {
                // The data type value doubles as the tool's subtype number.
                return (int)selectDataType;
            }
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            // Only left presses start a selection; other buttons are ignored here.
            if (MouseButtons.Left == e.Button)
            {
                // ModifierKeys is compared for equality, so Shift or Ctrl alone adds to the set
                // while Shift+Ctrl together, like no modifier, starts a new one.
                bool bAdd = (Control.ModifierKeys == Keys.Shift) || (Control.ModifierKeys == Keys.Control);         // 是否添加到选中集

                if (!bAdd && mapControl != null)           // 结束选中集的闪烁
                {
                    FlashSelectSet.EndFlash(mapControl);
                }

                // A fresh SelectTool is built per press so its union mode matches the modifiers
                // held at that moment.
                ReDefineSelectTool(bAdd);                   // 根据需要动态更改选中集类型

                selectTool.OnMouseDown(sender, e);
            }

            return 0;
        }
        public override int OnMouseMove(object sender, MouseEventArgs e)
        {
            if (selectTool != null)
            {
                selectTool.OnMouseMove(sender, e);
            }

            return 0;
        }
        public override int OnMouseUp(object sender, MouseEventArgs e)
        {
            if (selectTool != null)
            {
                selectTool.OnMouseUp(sender, e);
            }

            return 0;
        }

        private void selectTool_Selected(object sender, SelectEventArgs e)
        {
            // A failed pick leaves the current set, dialog and flashing as they were.
            if (e.IsSuccess)
            {
                if (selectSet != null)
                {
                    // The old set is unhooked before the field is replaced, so its later changes
                    // no longer refresh the dialog.
                    selectSet.SelectSetChanged -= new SelectSet.SelectSetChangedHandler(ModifyGraphParamTool_SelectSetChanged);
                }
                selectSet = e.SelSet;

                FlashSelectSet.StartFlash(mapControl, selectSet);       // 开始选中集闪烁

                ShowModifyGraphParamDlg();

                if (selectSet != null)
                {
                    selectSet.SelectSetChanged += new SelectSet.SelectSetChangedHandler(ModifyGraphParamTool_SelectSetChanged);
                }
            }
        }
        private void ModifyGraphParamTool_SelectSetChanged(SelectSet selSet)
        {
            // Reacts only while the dialog is open, and reads the selectSet field rather than the
            // argument.
            if (ModifyGraphParamEx.IsShowing)
            {
                FlashSelectSet.StartFlash(mapControl, selectSet);
                ShowModifyGraphParamDlg();
            }
        }

        #region 工具激活、非激活、清空、刷新
        private void ModifyGraphParamTool_Active(object sender, ToolEventArgs e)
        {
            if (app != null)
            {
                // Subscribed on every activation; any earlier subscription is removed first, so
                // repeated activations keep one handler.
                app.PluginContainer.ContentsViewChangedEvent -= new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
                app.PluginContainer.ContentsViewChangedEvent += new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
                HookTreeEvents(true);
            }

            bool bEditable = false;
            if (mapControl != null)
            {
                RalteTec.GeoMap.Map activeMap = mapControl.ActiveMap;
                if (activeMap != null)
                {
                    // The map's existing selection becomes the tool's set, so features picked
                    // before activation carry over.
                    SelectSet selSet = activeMap.GetSelectSet();        // 创建选中集
                    selectSet = selSet;

                    // Only editable layers of the geometry kind matching the data type count; with
                    // none, the tool reports it and detaches itself below.
                    List<MapLayer> editableLayers = activeMap.GetEditLayer(CommMethods.GetEditLayerType(selectDataType), SelectLayerControl.Editable);
                    if (editableLayers != null && editableLayers.Count > 0)
                    {
                        bEditable = true;

                        mapControl.Cursor = MyCursors.Arrow;

                        if (selSet != null && selSet.Get() != null && selSet.Get().Count > 0)
                        {
                            // Compound data keeps every selected item; for other kinds, items on
                            // layers of another geometry type are removed, e.g. a line layer's IDs
                            // when the tool edits regions.
                            if (selectDataType != SelectDataType.SelCompound)
                            {
                                List<SelectSetItem> selItems = selSet.Get();
                                foreach (SelectSetItem selItem in selItems)
                                {
                                    switch (selectDataType)
                                    {
                                        case SelectDataType.SelPoint:
                                            if (selItem.Layer.GeometryType != GeomType.Point)
                                            {
                                                selectSet.Remove(selItem.Layer, selItem.IDList);
                                            }
                                            break;
                                        case SelectDataType.SelLine:
                                            if (selItem.Layer.GeometryType != GeomType.Line)
                                            {
                                                selectSet.Remove(selItem.Layer, selItem.IDList);
                                            }
                                            break;
                                        case SelectDataType.SelRegion:
                                            if (selItem.Layer.GeometryType != GeomType.Region)
                                            {
                                                selectSet.Remove(selItem.Layer, selItem.IDList);
                                            }
                                            break;
                                        case SelectDataType.SelAnno:
                                            if (selItem.Layer.GeometryType != GeomType.Anno)
                                            {
                                                selectSet.Remove(selItem.Layer, selItem.IDList);
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // Flashing restarts so the map shows the filtered set instead of
                                // the original one.
                                FlashSelectSet.EndFlash(mapControl);
                                FlashSelectSet.StartFlash(mapControl, selectSet);
                            }

                            // The dialog opens at once when a selection already exists; with none,
                            // it waits for the user's pick.
                            ShowModifyGraphParamDlg();
                        }
                    }
                }
            }

            if (!bEditable)
            {
                XMessageBox.Information(RalteTec.MapEditor.Plugin.Properties.Resources.String_NoEditableLayerC);
                // Clearing the map control's basic tool takes this tool off the map.
                mapControl.SetBasTool(null);
            }
            if (selectSet != null)
            {
                // Hooked after the checks, also when no editable layer was found.
                selectSet.SelectSetChanged += new SelectSet.SelectSetChangedHandler(ModifyGraphParamTool_SelectSetChanged);
            }
        }

        private void ModifyGraphParamTool_Unactive(object sender, ToolEventArgs e)
        {
            // Full teardown of dialog, set, flashing, select tool, tree hooks and cursor; the
            // Cancel handler below does the first three but cancels rather than pauses the select
            // tool and keeps tree hooks and cursor.
            ModifyGraphParamEx.CloseForm();        // 属性编辑对话框Excel

            if (selectSet != null)
            {
                // Unhooked before Clear, so any change event raised by clearing does not reach
                // this tool.
                selectSet.SelectSetChanged -= new SelectSet.SelectSetChangedHandler(ModifyGraphParamTool_SelectSetChanged);
                selectSet.Clear();
                selectSet = null;
            }
            FlashSelectSet.EndFlash(mapControl);

            if (selectTool != null)
            {
                // 选择工具
                selectTool.Pause();                 // 选择工具暂停
            }

            HookTreeEvents(false);
            mapControl.Cursor = Cursors.Default;
        }

        private void ModifyGraphParamTool_Cancel(object sender, ToolEventArgs e)
        {
            ModifyGraphParamEx.CloseForm();        // 属性编辑对话框Excel

            if (selectSet != null)
            {
                selectSet.SelectSetChanged -= new SelectSet.SelectSetChangedHandler(ModifyGraphParamTool_SelectSetChanged);
                selectSet.Clear();
                selectSet = null;
            }
            FlashSelectSet.EndFlash(mapControl);

            if (selectTool != null)
            {
                // 选择工具
                selectTool.Cancel();
            }
        }

        private void ModifyGraphParamTool_PostRefresh(object sender, ToolEventArgs e)
        {
            if (selectTool != null)
            {
                selectTool.PostRefresh();         // 对屏幕的刷新操作结束后，将会被调用,执行以屏幕按当前的显示模式显示要素类选择情况
            }
        }

        private void Tree_RemoveLayer(object sender, GroupLayerEventArgs e)
        {
            // Serves both map and group layer removal; the open dialog is re-shown so it follows
            // the current layers.
            if (ModifyGraphParamEx.IsShowing)
            {
                ShowModifyGraphParamDlg();
            }
        }
        private void Tree_Layer_PropertyChanged(object sender, LayerEventArgs e)
        {
            if (ModifyGraphParamEx.IsShowing)
            {
                ShowModifyGraphParamDlg();
            }
        }

        private void PluginContainer_ContentsViewChangedEvent(IContentsView contentsView, IContentsView oldContentsView)
        {
            ModifyGraphParamEx.CloseForm();        // 属性编辑对话框Excel
            // One-shot: a contents-view switch closes the dialog and unsubscribes, and the next
            // activation subscribes again.
            app.PluginContainer.ContentsViewChangedEvent -= new ContentsViewChangedHandler(PluginContainer_ContentsViewChangedEvent);
        }
        #endregion

        private void ReDefineSelectTool(bool bAdd)
        {
            if (selectTool != null)
            {
                // The previous tool is detached and cancelled so only the newest tool reports
                // selections.
                selectTool.Selected -= new SelectTool.SelectHandler(selectTool_Selected);
                selectTool.Cancel();
            }

            SelectOption selOption = new SelectOption();
            selOption.DataType = this.selectDataType;
            selOption.LayerCtrl = SelectLayerControl.Editable;
            selOption.SelMode = SelectMode.Pick;
            // Or adds the picked features to the existing set; New replaces it.
            selOption.UnMode = bAdd ? UnionMode.Or : UnionMode.New;
            // Rectangle picking that counts intersecting features, using the control's current
            // Transformation.
            selectTool = new SelectTool(mapControl, SelectType.Rect, selOption, SpaQueryMode.SpaIsIntersect, mapControl.Transformation);
            selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);
            selectTool.Start();
        }

        private void ShowModifyGraphParamDlg()
        {
            // Called for every refresh with the current set, which may be null before any
            // selection.
            ModifyGraphParamEx.ShowForm(mapControl, selectSet);
        }

        private void HookTreeEvents(bool hook)
        {
            IDockWindow dw = null;
            // Looked up by the type's full name; without that window nothing is hooked or
            // unhooked. Removal always comes first, so repeated calls with true keep one
            // subscription per event and false leaves none.
            this.app.PluginContainer.DockWindows.TryGetValue(typeof(DwWorkSpace).ToString(), out dw);
            if (dw is DwWorkSpace)
            {
                WorkSpace.WorkSpacePanel.Tree.Layer_PropertyChanged -= new MapLayer.PropertyChangeHandle(Tree_Layer_PropertyChanged);
                WorkSpace.WorkSpacePanel.Tree.Map_RemoveLayer -= new Map.RemoveLayerHandle(Tree_RemoveLayer);
                WorkSpace.WorkSpacePanel.Tree.Group_RemoveLayer -= new GroupLayer.RemoveLayerHandle(Tree_RemoveLayer);
                if (hook)
                {
                    WorkSpace.WorkSpacePanel.Tree.Layer_PropertyChanged += new MapLayer.PropertyChangeHandle(Tree_Layer_PropertyChanged);
                    WorkSpace.WorkSpacePanel.Tree.Map_RemoveLayer += new Map.RemoveLayerHandle(Tree_RemoveLayer);
                    WorkSpace.WorkSpacePanel.Tree.Group_RemoveLayer += new GroupLayer.RemoveLayerHandle(Tree_RemoveLayer);
                }
            }
        }
    }
}
