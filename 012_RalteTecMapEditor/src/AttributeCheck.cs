/*
 * Lets the user pick a visible or editable vector layer of the active map, lists that layer's
 * fields, and for the focused field groups every record of the layer by its value, showing each
 * distinct value with its record count. The layer combo box drives the field grid, and focusing a
 * field fills the value grid. Focusing a value row flashes that value's features on the map. A
 * double-click or the right-click menu opens a modify dialog for that value's selection set. Both
 * grids are bound to DataTables whose third column (index 2) holds the object the handlers read
 * back by index: the Field for fields, the SelectSet for values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoMap;
using RalteTec.GISControl;
using RalteTec.UI.Controls;
using RalteTec.Desktop.UI.Controls;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.GeoDataBase.Config;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 检查某个字段的取值是否相等
    /// </summary>
    public partial class AttributeCheck : DevExpress.XtraEditors.XtraForm
    {
        #region 变量
        /// <summary>
        /// One row per field of the selected layer; column 2 carries the Field itself, read back by
        /// gridView_Fld_FocusedRowChanged.
        /// </summary>
        private DataTable dataTableFld = null;
        /// <summary>
        /// One row per distinct value; column 2 carries the SelectSet used for flashing and by
        /// ModifyAttribute.
        /// </summary>
        private DataTable dataTableVal = null;
        /// <summary>
        /// May be null; every handler that touches the map checks it first.
        /// </summary>
        private RalteTec.GISControl.MapControl mapControl = null;
        #endregion

        #region 构造
        public AttributeCheck(RalteTec.GISControl.MapControl mapControl)
        {
            InitializeComponent();

            // The image order must match the indices chosen in AppendCheckLayers: 0 point, 1 line,
            // 2 region, 3 dot.
            this.imageCollection1.Images.AddRange(new Image[] { RalteTec.Desktop.Resources.Png_SfClsPnt_16, 
                    RalteTec.Desktop.Resources.Png_SfClsLin_16, RalteTec.Desktop.Resources.Png_SfClsReg_16, RalteTec.Desktop.Resources.Png_ACls_16});
            this.barButtonItem_ModifyAtt.Glyph = RalteTec.Desktop.Resources.Png_AttributeModifyAttr_16;

            // Column order matters because rows are added as positional object arrays and handlers
            // read column 2 by index.
            this.dataTableFld = new System.Data.DataTable();
            this.dataTableFld.Columns.Add("FldName");           // 属性结构名
            this.dataTableFld.Columns.Add("FldType");           // 属性类型
            this.dataTableFld.Columns.Add("Fld", typeof(GeoObjects.Att.Field));
            this.gridControl_Fld.DataSource = this.dataTableFld;

            this.dataTableVal = new System.Data.DataTable();
            this.dataTableVal.Columns.Add("Value");
            this.dataTableVal.Columns.Add("ItemCount", typeof(int));
            this.dataTableVal.Columns.Add("IDList", typeof(SelectSet));
            this.gridControl_Val.DataSource = this.dataTableVal;

            this.mapControl = mapControl;

            // With no map or no active map the combo box stays empty, so both grids stay empty.
            if (this.mapControl != null && this.mapControl.ActiveMap != null)
            {
                RalteTec.GeoMap.Map map = this.mapControl.ActiveMap;
                for (int i = 0; i < map.LayerCount; i++)
                {
                    AppendCheckLayers(map.get_Layer(i));
                }

                // Selecting the first layer raises SelectedIndexChanged, which fills the field
                // grid at once.
                if (this.imageComboBoxEdit1.Properties.Items.Count > 0)
                {
                    this.imageComboBoxEdit1.SelectedIndex = 0;
                }
            }
        }
        #endregion

        #region 过程
        /// <summary>
        /// Rebuilds the field list for the layer now chosen; the value grid is left as it was until
        /// a field row gains focus.
        /// </summary>
        private void imageComboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.dataTableFld.Rows.Clear();
            GeoMap.VectorLayer selLayer = this.imageComboBoxEdit1.EditValue as RalteTec.GeoMap.VectorLayer;
            if (selLayer != null)
            {
                IVectorCls clsCls = selLayer.GetData() as IVectorCls;
                if (clsCls != null)
                {
                    Fields clsFlds = clsCls.Fields;
                    if (clsFlds != null && clsFlds.Count > 0)
                    {
                        // Display names follow the language option: isChinese is true only when
                        // the configured value converts to 2.
                        ConfigOption opts = EnvConfig.GetConfigInfo(SysConfigType.AttributeLingual_ChineseType);
                        bool isChinese = (opts != null && Convert.ToInt32(opts.Value) == 2);
                        for (int i = 0; i < clsFlds.Count; i++)
                        {
                            Field clsFld = clsFlds.GetItem(i);
                            this.dataTableFld.Rows.Add(new object[] {FieldValueEditor.GetFieldDisplayName(clsFld, isChinese), 
                                LanguageConvert.FieldTypeConvert(clsFld.FieldType), clsFld });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Groups all records of the layer by the focused field's value and rebuilds the value grid
        /// from scratch.
        /// </summary>
        private void gridView_Fld_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.dataTableVal.Rows.Clear();
            GeoMap.VectorLayer selLayer = this.imageComboBoxEdit1.EditValue as RalteTec.GeoMap.VectorLayer;
            // A negative row handle (no row, or the call made by Refresh with nothing focused)
            // leaves the value grid empty.
            if (selLayer != null && e.FocusedRowHandle >= 0)
            {
                DataRow drFld = this.gridView_Fld.GetDataRow(e.FocusedRowHandle);
                IVectorCls clsCls = selLayer.GetData() as IVectorCls;
                if (clsCls != null && drFld != null && drFld[2] is Field)
                {
                    this.notePanel_Tip.Text = Resources.String_LayerItemsCount + clsCls.Count.ToString();
                    // Only the cursor type is set on the query before it is passed to Select.
                    QueryDef query = new QueryDef();
                    query.CursorType = SetCursorType.STATICCURSOR;
                    RecordSet recset = clsCls.Select(query);
                    if (recset != null)
                    {
                        string fldName = (drFld[2] as Field).FieldName;
                        Dictionary<object, List<long>> dicVal = new Dictionary<object, List<long>>();
                        Record record = null;
                        recset.MoveFirst();
                        while (!recset.IsEOF)
                        {
                            // Records whose field is null, and positions with no attribute record,
                            // are all grouped under this one string key, so a stored string equal
                            // to it would fall into the same group.
                            object val = "<NULL>";
                            record = recset.Att;
                            if (record != null && !record.get_IsFldNULL(fldName))
                            {
                                val = record.get_FldVal(fldName);
                            }
                            // A null returned by get_FldVal is not counted in any group.
                            if (val != null)
                            {
                                // Keys compare with the boxed value's Equals, so values of
                                // different runtime types, such as an int 1 and a long 1, stay in
                                // separate groups.
                                if (!dicVal.ContainsKey(val))
                                {
                                    dicVal.Add(val, new List<long>());
                                }
                                List<long> idsList = dicVal[val];
                                idsList.Add(recset.CurrentID);
                            }
                            recset.MoveNext();
                        }

                        // 加载数据
                        foreach (object val in dicVal.Keys)
                        {
                            // Example: records 1, 2, 3 with values 5, 5 and null give two rows:
                            // (5, 2, set of ids 1 and 2) and ("<NULL>", 1, set of id 3).
                            List<long> ids = dicVal[val];
                            RalteTec.GeoMap.SelectSet selSet = new RalteTec.GeoMap.SelectSet();
                            selSet.Append(selLayer, ids);
                            this.dataTableVal.Rows.Add(new object[]{val, ids.Count,  selSet});
                        }
                        recset.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Shared by both grids: writes 1-based row numbers into the indicator, so handle 0 shows
        /// "1"; negative handles keep their default text.
        /// </summary>
        private void gridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// Only a double-click inside a data row opens the modify dialog, which then acts on the
        /// focused value row.
        /// </summary>
        private void gridControl_Val_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = this.gridView_Val.CalcHitInfo(e.Location);
            if (hitInfo != null && hitInfo.IsValid && hitInfo.InRow)
            {
                ModifyAttribute();
            }
        }

        /// <summary>
        /// Flashes the features of the newly focused value on the map; the flash runs until another
        /// value is focused or the form closes.
        /// </summary>
        private void gridView_Val_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (this.mapControl != null)
            {
                DataRow drVal = this.gridView_Val.GetDataRow(e.FocusedRowHandle);
                if (drVal != null && drVal[2] is RalteTec.GeoMap.SelectSet)
                {
                    RalteTec.GISControl.MapControl mapControl = this.mapControl;
                    FlashSelectSet.StartFlash(mapControl, drVal[2] as GeoMap.SelectSet);
                }
            }
        }

        /// <summary>
        /// Shows the context menu only when the right button is released over a data row; its item
        /// then acts on the focused row.
        /// </summary>
        private void gridView_Val_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = this.gridView_Val.CalcHitInfo(e.Location);
                if (hitInfo != null && hitInfo.IsValid && hitInfo.InRow)
                {
                    DataRow drVal = this.gridView_Val.GetDataRow(hitInfo.RowHandle);
                    if (drVal != null)
                    {
                        this.popupMenu1.ShowPopup(this.gridControl_Val.PointToScreen(e.Location));
                    }
                }
            }
        }

        private void barButtonItem_ModifyAtt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ModifyAttribute();
        }

        /// <summary>
        /// Passes -1 as the previous handle and the current focused handle, so the records are
        /// re-read and regrouped for the same field, picking up edits made since.
        /// </summary>
        private void simpleButton_Refresh_Click(object sender, EventArgs e)
        {
            this.gridView_Fld_FocusedRowChanged(this.gridView_Fld, new FocusedRowChangedEventArgs(-1, this.gridView_Fld.FocusedRowHandle));
        }

        /// <summary>
        /// Stops any flash started from the value grid so it does not outlive the form.
        /// </summary>
        private void AttributeCheck_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.mapControl != null)
            {
                this.mapControl.EndFlash();
            }
        }
        #endregion

        #region 函数
        /// <summary>
        /// Walks group layers recursively and adds only vector layers in the Editable or Visible
        /// state; the layer object is the item value that EditValue returns. A geometry type
        /// outside the switch keeps index -1.
        /// </summary>
        private void AppendCheckLayers(RalteTec.GeoMap.MapLayer layer)
        {
            if (layer is RalteTec.GeoMap.VectorLayer)
            {
                if (layer.State == GeoMap.LayerState.Editable || layer.State == GeoMap.LayerState.Visible)
                {
                    int iImg = -1;
                    switch ((layer as RalteTec.GeoMap.VectorLayer).GeometryType)
                    {
                        case GeomType.GeomPoint:
                            iImg = 0;
                            break;
                        case GeomType.GeomLine:
                            iImg = 1;
                            break;
                        case GeomType.GeomRegion:
                            iImg = 2;
                            break;
                        case GeomType.GeomDot:
                            iImg = 3;
                            break;
                    }
                    this.imageComboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(layer.Name, layer, iImg));
                }
            }
            else if (layer is RalteTec.GeoMap.GroupLayer)
            {
                RalteTec.GeoMap.GroupLayer groupLayer = layer as RalteTec.GeoMap.GroupLayer;
                for (int i = 0; i < groupLayer.Count; i++)
                {
                    AppendCheckLayers(groupLayer[i]);
                }
            }
        }

        /// <summary>
        /// Opens the modify dialog for the focused value's selection set, only when that set holds
        /// at least one item; the form handle is passed along with the map control.
        /// </summary>
        private void ModifyAttribute()
        {
            if (this.mapControl != null)
            {
                DataRow drVal = this.gridView_Val.GetFocusedDataRow();
                if (drVal != null)
                {
                    GeoMap.SelectSet selSet = drVal[2] as GeoMap.SelectSet;
                    if (selSet != null)
                    {
                        List<GeoMap.SelectSetItem> items = selSet.Get();
                        if (items != null && items.Count > 0)
                        {
                            ModifyFieldValueEx.ShowForm(this.mapControl, selSet,this.Handle);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
