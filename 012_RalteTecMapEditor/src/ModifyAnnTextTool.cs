/*
 * A map tool for editing annotation text: it feeds mouse input to an internal point-select tool
 * limited to text data. When a selection succeeds, it flashes the selected objects and opens or
 * refreshes one non-modal ModifyAnnText dialog bound to that selection set. Activation needs an
 * editable text layer in the active map; it drops non-text items from any existing selection and
 * starts the select tool, and otherwise it warns and removes itself from the map control. Changes
 * to the selection set, and layer removal or layer property changes in the workspace tree, re-run
 * the dialog refresh while the dialog exists. Unactive and Cancel close the dialog, clear and
 * detach the selection set, and stop flashing.
 */
namespace RalteTec.MapEditor
{
    using RalteTec.GeoDataBase;
    using RalteTec.GeoMap;
    using RalteTec.GeoObjects;
    using RalteTec.GISControl;
    using RalteTec.GISControl.IATool;
    using RalteTec.MapEditor.Plugin;
    using RalteTec.MapEditor.Plugin.Properties;
    using RalteTec.PluginEngine;
    using RalteTec.PlugUtility;
    using RalteTec.WorkSpace.Plugin;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows.Forms;

    public class ModifyAnnTextTool : GISBasTool
    {
        #region Class Member

        /// <summary>
        /// Selection set the dialog is bound to; the tool listens to its SelectSetChanged, and
        /// selectTool_Selected, Unactive and Cancel remove that handler before replacing or
        /// dropping it.
        /// </summary>
        private SelectSet selectSet = null;

        private MapControl mapControl = null;

        private SelectTool selectTool = null;

        /// <summary>
        /// Single dialog instance reused across selections; ShowModifyAnnTextDlg rebuilds it when
        /// it is null or has been disposed by closing.
        /// </summary>
        private ModifyAnnText matForm = null;

        private PntOperTipMessage operLineTipMessage;

        #endregion

        #region Class Constructor

        public ModifyAnnTextTool(IApplication app, MapControl control)
        {
            mapControl = control;
            if (control != null)
            {
                SelectOption selOpt = new SelectOption();
                selOpt.DataType = SelectDataType.SelTypeText;
                selOpt.LayerCtrl = SelectLayerControl.SelALLORFIRST;
                selOpt.SelMode = SelectMode.SEL_NORMAL;
                selOpt.UnMode = UnionMode.UNION_KEEP;
                // Point selection over the options above, so each click yields a set of text
                // objects in map coordinates via the control's transformation.
                selectTool = new SelectTool(mapControl, SelectType.SelPnt, selOpt, SpaQueryMode.SpaQI, mapControl.Transformation);
                selectTool.Selected += selectTool_Selected;
            }
            if (app != null)
            {
                IDockWindow dockWork = null;
                // The tree handlers are attached to WorkSpace.WorkSpacePanel.Tree, and only when
                // the workspace dock window is registered under its type name.
                app.PluginContainer.DockWindows.TryGetValue(typeof(DwWorkSpace).ToString(), out dockWork);
                if (dockWork as DwWorkSpace != null)
                {
                    WorkSpace.WorkSpacePanel.Tree.Layer_PropertyChanged += Tree_Layer_PropertyChanged;
                    WorkSpace.WorkSpacePanel.Tree.Map_RemoveLayer += Tree_RemoveLayer;
                    WorkSpace.WorkSpacePanel.Tree.Group_RemoveLayer += Tree_RemoveLayer;
                }
            }
            this.Active += ModifyAnnTextTool_Active;
            this.Unactive += ModifyAnnTextTool_Unactive;
            this.Cancel += ModifyAnnTextTool_Cancel;
            this.PostRefresh += ModifyAnnTextTool_PostRefresh;
            operLineTipMessage = new PntOperTipMessage(13, control);
            operLineTipMessage.Process();
        }
        #endregion

        #region Class Property

        public override int SubType
        {
            get
            {
                return 1;
            }
        }

        #endregion

        #region Class Method

        #region 左右键响应事件

        /// <summary>
        /// Only a left click starts a selection, but move and up are forwarded for every button;
        /// all three always return 0.
        /// </summary>
        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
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

        #endregion       

        #region 选择工具响应事件
        /// <summary>
        /// A failed selection changes nothing. On success, the handler moves from the old set to
        /// the new one, so the old set can no longer refresh the dialog. If e.SelSet is null, the
        /// dialog is refreshed with null and no handler is attached.
        /// </summary>
        private void selectTool_Selected(object sender, SelectEventArgs e)
        {
            if (e.IsSuccess)
            {
                if (selectSet != null)
                {
                    selectSet.SelectSetChanged -= ModifyAnnTextTool_SelectSetChanged;
                }
                selectSet = e.SelSet;
                FlashSelectSet.StartFlash(mapControl, selectSet);
                ShowModifyAnnTextDlg();
                if (selectSet != null)
                {
                    selectSet.SelectSetChanged += ModifyAnnTextTool_SelectSetChanged;
                }            
            }

        }
        #endregion

        #region 空间选择集状态改变
        /// <summary>
        /// The argument is ignored and the field is used; nothing happens once the user has closed
        /// the dialog.
        /// </summary>
        private void ModifyAnnTextTool_SelectSetChanged(SelectSet selSet)
        {
            if (matForm != null && !matForm.IsDisposed)
            {
                FlashSelectSet.StartFlash(mapControl, selectSet);
                ShowModifyAnnTextDlg();
            }        
        }
        #endregion

        #region 激活
        private void ModifyAnnTextTool_Active(object sender, ToolEventArgs e)
        {
            bool hasEditableLayer = false;
            if (mapControl != null)
            {
                Map acMap = mapControl.ActiveMap;
                if (acMap != null)
                {
                    // Starts from the map's current selection, so objects selected before
                    // activation carry over to the dialog.
                    selectSet = acMap.GetSelectSet();
                    List<MapLayer> pLayers = acMap.GetEditLayer(EditLayerType.ELTText, SelectLayerControl.SelALLORFIRST);
                    if (pLayers != null && pLayers.Count > 0)
                    {
                        hasEditableLayer = true;
                        mapControl.Cursor = MyCursors.Arrow;
                        // Items from non-text layers are removed before flashing, so the dialog
                        // opens on annotation objects alone.
                        if (selectSet != null && selectSet.Get() != null && selectSet.Get().Count > 0)
                        {
                            List<SelectSetItem> selectItem = acMap.GetSelectSet().Get();
                            foreach (var Item in selectItem)
                            {
                                if (Item.Layer.GeometryType != GeomType.GeomText)
                                {
                                    selectSet.Remove(Item.Layer, Item.IDList);
                                }
                            }
                            // Flashing is stopped and restarted so it reflects the pruned set.
                            FlashSelectSet.EndFlash(mapControl);
                            FlashSelectSet.StartFlash(mapControl, selectSet);                            
                            ShowModifyAnnTextDlg();
                        }                                    
                        selectTool.Start();
                    }
                }
            }

            // Reached when there is no active map or no editable text layer; the tool then clears
            // itself from the control.
            if (!hasEditableLayer)
            {
                XMessageBox.Information(Resources.String_NoEditableAnnLayer);
                mapControl.SetBasTool(null);
            }
            // This handler is added even when the tool was just cleared, and Unactive or Cancel
            // remove it before setting selectSet to null.
            if (selectSet != null)
            {
                // Removing before adding keeps a single subscription when Active runs again on the
                // same set.
                selectSet.SelectSetChanged -= ModifyAnnTextTool_SelectSetChanged;
                selectSet.SelectSetChanged += ModifyAnnTextTool_SelectSetChanged;
            }
        }
        #endregion

        #region 取消激活
        private void ModifyAnnTextTool_Unactive(object sender, ToolEventArgs e)
        {
            if (matForm != null && matForm.Visible)
            {
                matForm.Close();
            }
            if (selectSet != null)
            {
                // Clearing the held set empties the selection, which is usually the map's own set
                // from Active. Unlike Cancel, this pauses the select tool and also resets the
                // cursor.
                selectSet.Clear();
                selectSet.SelectSetChanged -= ModifyAnnTextTool_SelectSetChanged;
                selectSet = null;
            }
            FlashSelectSet.EndFlash(mapControl);
            selectTool.Pause();
            mapControl.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion

        #region 取消
        private void ModifyAnnTextTool_Cancel(object sender, ToolEventArgs e)
        {
            if (matForm != null && matForm.Visible)
            {
                matForm.Close();
            }
            if (selectSet != null)
            {
                selectSet.Clear();
                selectSet.SelectSetChanged -= ModifyAnnTextTool_SelectSetChanged;
                selectSet = null;
            }
            FlashSelectSet.EndFlash(mapControl);
            selectTool.Cancel();
        }
        #endregion

        #region 刷新
        private void ModifyAnnTextTool_PostRefresh(object sender, ToolEventArgs e)
        {
            selectTool.PostRefresh();
        }
        #endregion

        #region 地图中移除图层
        /// <summary>
        /// Refreshing after a removal lets a visible dialog with an empty selection close once no
        /// editable text layer remains.
        /// </summary>
        private void Tree_RemoveLayer(object sender, GroupLayerEventArgs e)
        {
            if (matForm != null && !matForm.IsDisposed)
            {
                ShowModifyAnnTextDlg();
            }
        }
        #endregion

        #region 图层属性改变
        private void Tree_Layer_PropertyChanged(object sender, LayerEventArgs e)
        {
            if (matForm != null && !matForm.IsDisposed)
            {
                ShowModifyAnnTextDlg();
            }
        }
        #endregion

        #region 属性窗口

        /// <summary>
        /// Creates the dialog if needed and rebinds it to selectSet. A visible dialog is brought
        /// forward when the selection is non-empty. With an empty selection, it is closed only if
        /// the active map has no editable text layer. A hidden dialog is shown only for a non-empty
        /// selection. For example, a visible dialog with an empty selection stays open while one
        /// editable text layer remains, and closes after that layer is removed.
        /// </summary>
        private void ShowModifyAnnTextDlg()
        {

            if (matForm == null || matForm.IsDisposed)
            {
                matForm = new ModifyAnnText(mapControl, selectSet);
            }
            if (matForm != null)
            {
                matForm.SelectSet = selectSet;
                if (matForm.Visible)
                {
                    if (selectSet != null && selectSet.Get() != null && selectSet.Get().Count > 0)
                    {
                        matForm.Activate();
                    }
                    else
                    {
                        Map actMap = mapControl.ActiveMap;
                        List<MapLayer> layers = actMap.GetEditLayer(EditLayerType.ELTText, SelectLayerControl.SelALLORFIRST);
                        if (layers == null || layers.Count <= 0)
                        {
                            matForm.Close();
                        }
                    }
                }
                else
                {
                    if (selectSet != null && selectSet.Get() != null && selectSet.Get().Count > 0)
                    {
                        // The process main window is used as owner, both through SetParentHandle
                        // and through the Win32Window wrapper passed to Show.
                        IntPtr handle = Process.GetCurrentProcess().MainWindowHandle;
                        matForm.SetParentHandle(handle);
                        matForm.Show(new Win32Window(handle));
                    }
                }
            }
        }
        #endregion       
        #endregion
    }

}
