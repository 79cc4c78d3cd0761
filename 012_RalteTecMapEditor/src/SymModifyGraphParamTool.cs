/*
 * Lets the user pick features of one geometry kind on the active editable layers and opens a
 * shared parameter dialog for the picked set. On activation it checks that editable layers exist,
 * and otherwise shows a message and removes itself from the map control. If the map already has a
 * selection, that selection is filtered to the tool's data type, flashed and passed to the dialog.
 * Left clicks rebuild an inner SelectTool whose Selected callback stores the new set, flashes it
 * and reopens the dialog. The dialog's static DataChanged event is relayed through this tool's own
 * DataChanged event, and the handler is detached again on unactivate, cancel and dispose.
 */
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.GISControl.IATool;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PlugUtility;
using System;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    internal class SymModifyGraphParamTool : GISBasTool
    {
        private RalteTec.GISControl.MapControl mapControl = null;   //控件
        /// <summary>
        /// Null until the first left click creates it, so mouse move and up events before that are
        /// ignored.
        /// </summary>
        private RalteTec.GISControl.IATool.SelectTool selectTool = null;
        /// <summary>
        /// For symbol data this can be the map's own selection set object, so the Clear calls below
        /// act on that shared object.
        /// </summary>
        private RalteTec.GeoMap.SelectSet selectSet = null;      //选择集
        /// <summary>
        /// Drives the edit-layer lookup, the filtering on activation, the select options and
        /// SubType.
        /// </summary>
        private RalteTec.GeoMap.SelectDataType selectDataType;   //符号化数据类型

        public SymModifyGraphParamTool(RalteTec.GISControl.MapControl control, RalteTec.GeoMap.SelectDataType dataType)
        {
            selectDataType = dataType;
            mapControl = control;
            this.Active += new ToolEventHandler(ModifyGraphParamTool_Active);
            this.Unactive += new ToolEventHandler(ModifyGraphParamTool_Unactive);
            this.Cancel += new ToolEventHandler(ModifyGraphParamTool_Cancel);
            this.PostRefresh += new ToolEventHandler(ModifyGraphParamTool_PostRefresh);
        }

        ~SymModifyGraphParamTool()
        {
            SymModifyGraphParamEx.DataChanged -= new DataChangedHandler(SymModifyGraphParamEx_DataChanged);
        }

        protected override void Dispose(bool value)
        {
            // Removing a delegate that was never added is a no-op, so this is harmless when the
            // dialog was never shown.
            SymModifyGraphParamEx.DataChanged -= new DataChangedHandler(SymModifyGraphParamEx_DataChanged);
            // Detaching Selected before disposing keeps the old tool from calling back into this
            // one.
            if (value && selectTool != null)
            {
                selectTool.Selected -= new SelectTool.SelectHandler(selectTool_Selected);
                selectTool.Dispose();
                selectTool = null;
            }
            base.Dispose(value);
        }

        /// SymbolType状态
        public override int SubType
        {
            get { return (int)selectDataType; }
        }

        public override int OnMouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)//左键
            {
                // Uses exact equality, so Shift alone or Control alone gives true, but
                // Shift+Control together gives false and resets the selection.
                bool bAdd = (Control.ModifierKeys == Keys.Shift) || (Control.ModifierKeys == Keys.Control); //是否同时按下shift键或者ctrl键
                // In reset mode the current flashing is stopped before the new pick replaces the
                // selection.
                if (!bAdd)
                {
                    if (mapControl != null)
                    {
                        FlashSelectSet.EndFlash(mapControl);
                    }
                }
                // A new select tool is built on every left press so its union mode matches the
                // modifier keys held at that moment.
                ReDefineSelectTool(bAdd);
                selectTool.OnMouseDown(sender, e);
            }
            else if (MouseButtons.Right == e.Button) //右键
            {
                // Right click drops the stored set and stops flashing but leaves the dialog open.
                if (selectSet != null)
                {
                    selectSet.Clear();
                }
                FlashSelectSet.EndFlash(mapControl);
            }
            return 0;
        }

        public override int OnMouseMove(object sender, MouseEventArgs e){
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
            // A failed pick keeps the previous set and dialog unchanged.
            if (e.IsSuccess)
            {
                selectSet = e.SelSet; //选择集
                FlashSelectSet.StartFlash(mapControl, selectSet);
                ShowModifyGraphParamDlg();
            }
        }

        private void ModifyGraphParamTool_Active(object sender, ToolEventArgs e)
        {
            //活动图层判定
            bool bReturn = false;
            if (mapControl != null)
            {
                RalteTec.GeoMap.Map Map = mapControl.ActiveMap;
                if (Map != null)
                {   
                    //获取当前要素类对应的图层
                    System.Collections.Generic.List<MapLayer> EditLayer = Map.GetEditLayer(CommMethods.GetEditLayerType(selectDataType), SelectLayerControl.SelectActiveLayerType);
                    // At least one editable layer of the type mapped from selectDataType must
                    // exist, or activation fails below.
                    if ((EditLayer != null) && (EditLayer.Count > 0))
                    {
                        bReturn = true;
                        mapControl.Cursor = MyCursors.Arrow;

                        SelectSet select = Map.GetSelectSet();
                        // An existing map selection is used only when Get returns a list; an empty
                        // result leads to no dialog, since ShowModifyGraphParamDlg requires items.
                        if (select != null && select.Get() != null)
                        {
                            if (selectDataType == SelectDataType.SelectTypeSymbol) //注记可直接用选择集
                            {
                                selectSet = select;
                            }
                            else //进行过滤
                            {
                                // A new set is built so the map's own selection is not changed by
                                // filtering.
                                selectSet = new SelectSet();
                                System.Collections.Generic.List<RalteTec.GeoMap.SelectSetItem> SelectSetItemList = select.Get();
                                // Each item's whole ID list is copied when its layer geometry
                                // matches; for a line tool, items on point and region layers are
                                // dropped. A data type with no matching case leaves the set empty,
                                // and no dialog opens.
                                foreach (RalteTec.GeoMap.SelectSetItem sItem in SelectSetItemList)
                                {
                                    switch (selectDataType)
                                    {
                                        case SelectDataType.SelectTypePoint://选择类型为点				
                                            if (sItem.Layer.GeometryType == RalteTec.GeoObjects.GeomType.GeomPoint)
                                                selectSet.Append(sItem.Layer, sItem.IDList);
                                            break;
                                        case SelectDataType.SelectTypeLine://选择类型为线				
                                            if (sItem.Layer.GeometryType == RalteTec.GeoObjects.GeomType.GeomLine)
                                                selectSet.Append(sItem.Layer, sItem.IDList);
                                            break;
                                        case SelectDataType.SelectTypeRegion://选择类型为面				
                                            if (sItem.Layer.GeometryType == RalteTec.GeoObjects.GeomType.GeomRegion)
                                                selectSet.Append(sItem.Layer, sItem.IDList);
                                            break;
                                        case SelectDataType.SelectTypeText://选择类型为注记对应面					
                                            if (sItem.Layer.GeometryType == RalteTec.GeoObjects.GeomType.GeomText)
                                                selectSet.Append(sItem.Layer, sItem.IDList);
                                            break;
                                    }
                                }
                                 // Flashing is restarted on the filtered set only; the symbol
                                 // branch keeps whatever flash is already running.
                                 FlashSelectSet.EndFlash(mapControl);
                                 FlashSelectSet.StartFlash(mapControl, selectSet);
                            }
                            
                            ShowModifyGraphParamDlg();
                        }
                    }
                }
            }
            // Reached with bReturn false when there is no control, no active map or no editable
            // layer; the tool then unsets itself.
            if (!bReturn)
            {
                XMessageBox.Information(Resources.String_NoEditableLayerC);
                mapControl.SetBasTool(null);
            }
        }

        private void ModifyGraphParamTool_Unactive(object sender, ToolEventArgs e)
        {
            // Deactivation closes the dialog and drops the selection but only pauses the select
            // tool, so it is not disposed here.
            SymModifyGraphParamEx.DataChanged -= new DataChangedHandler(SymModifyGraphParamEx_DataChanged);
            SymModifyGraphParamEx.CloseForm();
            if (selectSet != null)
            {
                selectSet.Clear();
                selectSet = null;
            }
            FlashSelectSet.EndFlash(mapControl);
            if (selectTool != null)
            {
                selectTool.Pause();
            }
            // Returns the cursor to the default that activation replaced with an arrow.
            mapControl.Cursor = Cursors.Default;
        }

        private void ModifyGraphParamTool_Cancel(object sender, ToolEventArgs e)
        {
            // Same cleanup as deactivation, except that the select tool is cancelled instead of
            // paused and the cursor is left as is.
            SymModifyGraphParamEx.DataChanged -= new DataChangedHandler(SymModifyGraphParamEx_DataChanged);
            SymModifyGraphParamEx.CloseForm();
            if (selectSet != null)
            {
                selectSet.Clear();
                selectSet = null;
            }
            FlashSelectSet.EndFlash(mapControl);
            if (selectTool != null)
            {
                selectTool.Cancel();
            }
        }

        private void ModifyGraphParamTool_PostRefresh(object sender, ToolEventArgs e)
        {
            if (selectTool != null)
            {
                selectTool.PostRefresh();
            }
        }

        /// <summary>
        /// Forwards the dialog's change notice with this tool as sender.
        /// </summary>
        private void SymModifyGraphParamEx_DataChanged(object sender, EventArgs e)
        {
            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }
        }

        #region IOperation接口实现

        /// <summary>
        /// Tears down any previous tool fully before building the next one, so only one Selected
        /// subscription exists at a time.
        /// </summary>
        public void ReDefineSelectTool(bool bAdd)
        {
            if (selectTool != null)
            {
                selectTool.Selected -= new SelectTool.SelectHandler(selectTool_Selected);
                selectTool.Cancel();
                selectTool.Dispose();
                selectTool = null;
            }
            SelectOption option = new SelectOption();
            option.DataType = selectDataType;
            option.LayerCtrl = SelectLayerControl.SelectActiveLayerType;
            // Pick mode with SelectByFeature and Intersect, restricted by the same active-layer
            // control used in the activation check.
            option.SelMode = SelectMode.Pick;
            // JoinMode adds picked features to the existing selection; ReSetMode replaces it.
            option.UnMode = bAdd ? UnionMode.JoinMode : UnionMode.ReSetMode;
            selectTool = new RalteTec.GISControl.IATool.SelectTool(mapControl, SelectType.SelectByFeature, option, SpaQueryMode.Intersect, mapControl.Transformation);
            selectTool.Selected += new SelectTool.SelectHandler(selectTool_Selected);
            // The tool must be started before the forwarded mouse events take effect.
            selectTool.Start();
        }

        #endregion//IOperation接口实现

        #region 私有函数

        public void ShowModifyGraphParamDlg()
        {
            if (selectSet != null)
            {
                System.Collections.Generic.List<RalteTec.GeoMap.SelectSetItem> SelSetList = selectSet.Get();
                // The dialog is opened only when the set holds at least one item.
                if (SelSetList != null && SelSetList.Count > 0)
                {
                    // Removing before adding keeps a single subscription to the static event
                    // however often the dialog is reshown.
                    SymModifyGraphParamEx.DataChanged -= new DataChangedHandler(SymModifyGraphParamEx_DataChanged);
                    SymModifyGraphParamEx.DataChanged += new DataChangedHandler(SymModifyGraphParamEx_DataChanged);
                    SymModifyGraphParamEx.ShowForm(mapControl, selectSet);
                }
            }
        }

        #endregion//私有函数

        public event DataChangedHandler DataChanged;
    }
}
