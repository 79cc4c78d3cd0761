/*
 * Two tools for annotation layers. ModifyAnnText is a dialog that lists the selected annotation
 * objects of each annotation vector layer in a vertical grid, grouped into plain text and HTML
 * layout annotations. It writes edits back through DataEditOper inside one edit-history bracket
 * per change, either one object at a time or, through the batch rows, to every object in a group.
 * Selecting or double-clicking an object row flashes that object on the map, and double-clicking
 * also moves the view to it. AnnToFieldTool copies the plain text of every annotation in the first
 * selected annotation layer into a string attribute field the user picks.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PlugUtility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalteTec.MapEditor
{
    /// <summary>
    ///     批量修改文字注记
    /// </summary>
    internal class ModifyAnnText : XtraForm
    {
        #region 变量与顶层属性

        private IContainer components;
        private ImageCollection imageCollection1;
        /// <summary>
        /// Grid whose top rows are one category per layer, each holding up to two category rows
        /// whose children are the annotation rows and, for groups of two or more, three batch rows.
        /// </summary>
        private VGridControl vGridControl1;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;

        /// <summary>
        /// Selection the grid is built from; Initialize does nothing when it or its item list is
        /// null.
        /// </summary>
        private SelectSet? selectSet;
        /// <summary>
        /// HTML text from the last confirmed HtmlAnnForm dialog; the cell-change handler writes it
        /// into a single HTML annotation.
        /// </summary>
        private string htmlText = string.Empty;
        private MapControl? mapControl;


        /// <summary>
        ///     选择集
        /// </summary>
        public SelectSet SelectSet
        {
            get => selectSet;
            set
            {
                // Assigning a new selection rebuilds the grid straight away, discarding any rows
                // shown before.
                selectSet = value;
                Initialize();
            }
        }

        #endregion

        #region 构造与基本方法

        /// <summary>
        ///     构造
        /// </summary>
        /// <param name="mapControl"> GIS控件 </param>
        /// <param name="selectSet"> 选择集对象 </param>
        public ModifyAnnText(MapControl mapControl, SelectSet selectSet)
        {
            // Must run first, since it creates imageCollection1 and the grid that the following
            // lines and Initialize use.
            InitializeComponent();

            // Index 0 is the layer icon and index 1 the annotation icon, matching the ImageIndex
            // values set in Initialize.
            imageCollection1.Images.AddRange(new Image[] { RalteTec.Desktop.Resources.Png_ACls_16, RalteTec.Desktop.Resources.Png_AnnItem_16 });
            this.mapControl = mapControl;
            this.selectSet = selectSet;
            Initialize();
        }


        /// <summary>
        ///     初始化
        /// </summary>
        public void Initialize()
        {
            // Rows are rebuilt from scratch, so calling this again does not duplicate entries.
            vGridControl1.Rows.Clear();
            if (selectSet != null && selectSet.Get() != null)
            {
                var selectSetItems = selectSet.Get();

                // Dereferences mapControl, so it must have been supplied through the constructor.
                var dataEditOper = new DataEditOper(selectSet, mapControl!.EditHistory);

                foreach (var item in selectSetItems)
                {
                    // Only vector layers whose geometry type is annotation are listed; items from
                    // any other layer are skipped.
                    if (item.Layer is VectorLayer { GeometryType: GeomType.Anno } vectorLayer)
                    {
                        var layerRow = new CategoryRow(vectorLayer.Name);
                        layerRow.Properties.ImageIndex = 0;
                        vGridControl1.Rows.Add(layerRow);

                        //分类点用注记
                        var textAnnRow = new CategoryRow(Resources.String_TextAnn);
                        textAnnRow.Properties.ImageIndex = -1;
                        // The layer is kept in the group's Tag because the event handlers read it
                        // back from an object row's ParentRow.
                        textAnnRow.Tag = vectorLayer;

                        //特殊符号注记
                        var layoutAnnRow = new CategoryRow(Resources.String_LayoutAnn);
                        layoutAnnRow.Properties.ImageIndex = -1;
                        layoutAnnRow.Tag = vectorLayer;

                        // Each object row's caption is its ID as text, which the handlers parse
                        // back with Convert.ToInt64.
                        foreach (var id in item.IDList)
                        {
                            var anno = dataEditOper.GetAnnDat(vectorLayer, id);
                            if (anno != null)
                            {
                                var text = anno.Text;
                                // HTML annotations are shown as plain text; the size, spacing,
                                // scale, colour and style values returned by the conversion are
                                // not used here.
                                if (anno.AnnType == AnnType.Html)
                                {
                                    short annSize = 0;
                                    short interval = 0;
                                    double scale = 0;
                                    var charForeColor = 0;
                                    var charBkColor = 0;
                                    sbyte isBold = 0;
                                    var isUnderLine = 0;
                                    var isItalic = 0;
                                    text = OutDriver.CvtHTMLToStr(text, ref annSize, ref interval, ref scale,
                                        ref charForeColor, ref charBkColor,
                                        ref isBold, ref isItalic, ref isUnderLine);
                                }

                                var row = new EditorRow();
                                row.Properties.Caption = id.ToString();
                                row.Properties.Value = text;
                                row.Properties.ImageIndex = 1;
                                // The GeoAnno in Tag is what marks an object row; batch rows carry
                                // no Tag, and the handlers rely on that difference.
                                row.Tag = anno;

                                // Plain text annotations can be edited in place. HTML ones are
                                // read-only and edited through the button editor. Annotations of
                                // any other type get a row that is never added to the grid.
                                if (anno.AnnType == AnnType.Chs)
                                    textAnnRow.ChildRows.Add(row);
                                else
                                {
                                    if (anno.AnnType == AnnType.Html)
                                    {
                                        row.Properties.ReadOnly = true;
                                        row.Properties.RowEdit = repositoryItemButtonEdit1;
                                        layoutAnnRow.ChildRows.Add(row);
                                    }
                                }
                            }
                        }

                        // An empty group is not added, so a layer may show only one group or none.
                        if (textAnnRow.ChildRows.Count > 0)
                        {
                            if (textAnnRow.ChildRows.Count > 1)
                            {
                                var unionRow = new EditorRow();
                                unionRow.Properties.Caption = Resources.String_UnifiedModify;
                                unionRow.Properties.Value = string.Empty;
                                unionRow.Properties.ImageIndex = -1;
                                // Each batch row is inserted at index 0, so the later inserts come
                                // first. For example, after the modify, suffix and prefix inserts
                                // the order is prefix, suffix, modify, then the object rows.
                                textAnnRow.ChildRows.Insert(unionRow, 0);

                                var backAddRow = new EditorRow();
                                backAddRow.Properties.Caption = Resources.String_UnifiedAddSuffix;
                                backAddRow.Properties.Value = string.Empty;
                                backAddRow.Properties.ImageIndex = -1;
                                textAnnRow.ChildRows.Insert(backAddRow, 0);

                                var frontAddRow = new EditorRow();
                                frontAddRow.Properties.Caption = Resources.String_UnifiedAddPrefix;
                                frontAddRow.Properties.Value = string.Empty;
                                frontAddRow.Properties.ImageIndex = -1;
                                textAnnRow.ChildRows.Insert(frontAddRow, 0);
                            }

                            layerRow.ChildRows.Add(textAnnRow);
                        }


                        if (layoutAnnRow.ChildRows.Count > 0)
                        {
                            if (layoutAnnRow.ChildRows.Count > 1)
                            {
                                var unionRow = new EditorRow();
                                unionRow.Properties.Caption = Resources.String_UnifiedModify;
                                unionRow.Properties.Value = string.Empty;
                                unionRow.Properties.ImageIndex = -1;
                                // For HTML groups the batch rows also go through the button
                                // editor; the value they commit is the plain text the button
                                // handler puts into the editor.
                                unionRow.Properties.ReadOnly = true;
                                unionRow.Properties.RowEdit = repositoryItemButtonEdit1;
                                layoutAnnRow.ChildRows.Insert(unionRow, 0);

                                var backAddRow = new EditorRow();
                                backAddRow.Properties.Caption = Resources.String_UnifiedAddSuffix;
                                backAddRow.Properties.Value = string.Empty;
                                backAddRow.Properties.ImageIndex = -1;
                                backAddRow.Properties.ReadOnly = true;
                                backAddRow.Properties.RowEdit = repositoryItemButtonEdit1;
                                layoutAnnRow.ChildRows.Insert(backAddRow, 0);

                                var frontAddRow = new EditorRow();
                                frontAddRow.Properties.Caption = Resources.String_UnifiedAddPrefix;
                                frontAddRow.Properties.Value = string.Empty;
                                frontAddRow.Properties.ImageIndex = -1;
                                frontAddRow.Properties.ReadOnly = true;
                                frontAddRow.Properties.RowEdit = repositoryItemButtonEdit1;
                                layoutAnnRow.ChildRows.Insert(frontAddRow, 0);
                            }

                            layerRow.ChildRows.Add(layoutAnnRow);
                        }
                    }
                }
            }
        }

        #endregion

        //=================================================================================//

        #region 事件处理

        private void vGridControl1_FocusedRowChanged(object? sender, FocusedRowChangedEventArgs? e)
        {
            // Only object rows react. Group and batch rows fail the Tag test, so focusing them
            // does nothing.
            var row = e!.Row;
            if (row is EditorRow && row.Tag is GeoAnno)
            {
                if (row.ParentRow.Tag is MapLayer mapLayer)
                {
                    // Any flash still running is stopped before a new one is considered.
                    mapControl!.EndFlash();
                    if (mapLayer.GetData() is IVectorCls vectorCls)
                    {
                        var OID = Convert.ToInt64(row.Properties.Caption);
                        // The object's bounds are turned from layer coordinates into device
                        // coordinates; if no rectangle comes back, nothing is pushed and no flash
                        // starts.
                        var rect = CoordinateTran.LpToDp(mapControl.Transformation, mapLayer, vectorCls.GetRect(OID));
                        if (rect != null)
                        {
                            mapControl.PushFocusData(mapLayer, OID, FocusDataType.SelectLayer);
                            // After the focused object, the whole selection is also pushed for
                            // flashing.
                            FlashSelectSet.PushFocusData(mapControl, selectSet);
                            mapControl.StartFlash();
                        }
                    }
                }
            }
        }

        private void vGridControl1_CellValueChanged(object? sender, CellValueChangedEventArgs? e)
        {
            var dataEditOper = new DataEditOper(selectSet, mapControl!.EditHistory);
            // The edit-history entry is opened before any update and closed after them, so every
            // object changed by one cell edit is recorded in a single entry.
            mapControl.EditHistory.Start(ToString());
            mapControl.EditHistory.AppendDevEnv(mapControl.ActiveMap!.Handle);
            // Object row: only that one annotation is changed.
            if (e!.Row.Tag is GeoAnno)
            {
                var OID = Convert.ToInt64(e.Row.Properties.Caption);
                var anno = (GeoAnno) e.Row.Tag;
                if (anno.AnnType == AnnType.Chs)
                    anno.Text = e.Value as string;
                else if (anno.AnnType == AnnType.Html) anno.Text = htmlText;

                dataEditOper.UpdateAnnString(e.Row.ParentRow.Tag as MapLayer, OID, anno);
            }
            else
            {
                // Batch row: it is identified by its caption, since it has no Tag. Only the
                // matching string gets the new value and the other two stay empty.
                var modifyString = string.Empty;
                var prefixString = string.Empty;
                var suffixString = string.Empty;

                var captionText = e.Row.Properties.Caption;

                if (captionText == Resources.String_UnifiedModify)
                    modifyString = e.Value as string;
                else if (captionText == Resources.String_UnifiedAddPrefix)
                    prefixString = e.Value as string;
                else if (captionText == Resources.String_UnifiedAddSuffix) suffixString = e.Value as string;

                // Walks the siblings of the edited batch row; siblings without a GeoAnno Tag,
                // including the batch rows themselves, are skipped.
                foreach (BaseRow row in e.Row.ParentRow.ChildRows)
                    if (row.Tag is GeoAnno)
                    {
                        var OID = Convert.ToInt64(row.Properties.Caption);
                        var anno = (GeoAnno) row.Tag;
                        if (anno.AnnType == AnnType.Chs)
                        {
                            // For example, prefix "A" on text "x" gives "A" + "x" + "" = "Ax". An
                            // empty modify string keeps the existing text, while a non-empty one
                            // replaces it.
                            anno.Text = prefixString + (modifyString != string.Empty
                                             ? modifyString
                                             : anno.Text) +
                                        suffixString;
                            row.Properties.Value = anno.Text;
                        }
                        else if (anno.AnnType == AnnType.Html)
                        {
                            short size = 0;
                            short inter = 0;
                            double sc = 0;
                            var charForeColor = 0;
                            var charBkColor = 0;
                            sbyte isB = 0;
                            var isI = 0;
                            var isU = 0;
                            // HTML text is reduced to plain text so the prefix, suffix or
                            // replacement is applied to the visible characters only.
                            var text = OutDriver.CvtHTMLToStr(anno.Text, ref size, ref inter, ref sc,
                                ref charForeColor, ref charBkColor,
                                ref isB, ref isI, ref isU);
                            text = prefixString + (modifyString != string.Empty ? modifyString : text) +
                                   suffixString;
                            // The formatting values read out above are passed back in, so size,
                            // spacing, scale, colours and style survive the text change.
                            anno.Text = OutDriver.CvtStrToHTML(text, size, inter, sc,
                                charForeColor, charBkColor, isB,
                                isI, isU);
                            // The grid shows the plain text while the annotation keeps the HTML
                            // form.
                            row.Properties.Value = text;
                        }

                        dataEditOper.UpdateAnnString(row.ParentRow.Tag as MapLayer, OID, anno);
                    }

                //重新设置 统一修改行的文本
                e.Row.Properties.Value = string.Empty;
            }

            // Closes the history entry opened above and then redraws the map so the new text is
            // visible.
            mapControl.EditHistory.End();
            mapControl.TryRefresh();
        }

        private void vGridControl1_MouseDoubleClick(object? sender, MouseEventArgs? e)
        {
            // The row comes from a hit test at the mouse position, not from the focused row.
            var info = vGridControl1.CalcHitInfo(e!.Location);
            var row = info.Row;
            if (row is EditorRow && row.Tag is GeoAnno)
            {
                if (row.ParentRow.Tag is MapLayer mapLayer)
                {
                    mapControl!.EndFlash();
                    if (mapLayer.GetData() is IVectorCls vectorCls)
                    {
                        var OID = Convert.ToInt64(row.Properties.Caption);
                        var rect = CoordinateTran.LpToDp(mapControl.Transformation, mapLayer, vectorCls.GetRect(OID));
                        if (rect != null)
                        {
                            // Centres the view on the object; for example, XMin 10 and XMax 30
                            // give a centre X of 20.
                            mapControl.JumpTo(new Dot((rect.XMin + rect.XMax) / 2, (rect.YMin + rect.YMax) / 2));
                            mapControl.PushFocusData(mapLayer, OID, FocusDataType.SelectLayer);
                            FlashSelectSet.PushFocusData(mapControl, selectSet);
                            mapControl.StartFlash();
                        }
                    }
                }
            }
        }

        private void repositoryItemButtonEdit1_ButtonClick(object? sender, ButtonPressedEventArgs? e)
        {
            // Acts on the focused row, which is the row whose button editor was clicked.
            var row = vGridControl1.FocusedRow;
            if (row is EditorRow)
                using (var form = new HtmlAnnForm(mapControl!, row.ParentRow.Tag as MapLayer))
                {
                    // Only an HTML object row prefills the dialog with its text and size; a batch
                    // row opens it empty.
                    if (row.Tag is HtmlAnno)
                    {
                        var anno = (HtmlAnno) row.Tag;
                        form.HtmlText = anno.Text;
                        form.AnnWidth = anno.Width;
                        form.AnnHeight = anno.Height;
                    }

                    // If the dialog is cancelled, neither htmlText nor the editor text changes.
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // Stored for the cell-change handler, which writes it into a single HTML
                        // annotation.
                        htmlText = form.HtmlText;

                        short size = 0;
                        short inter = 0;
                        double sc = 0;
                        var charForeColor = 0;
                        var charBkColor = 0;
                        sbyte isB = 0;
                        var isI = 0;
                        var isU = 0;
                        ((ButtonEdit) sender).Text = OutDriver.CvtHTMLToStr(htmlText, ref size, ref inter, ref sc,
                            ref charForeColor,
                            ref charBkColor, ref isB,
                            ref isI, ref isU);
                    }
                }
        }

        #endregion

        //=================================================================================//

        /// <summary>
        ///     改变指定窗口的焦点
        /// </summary>
        /// <param name="hWnd">获得焦点窗口的句柄</param>
        [DllImport("User32.dll")]
        private static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees key presses before the grid
        /// does.
        /// </summary>
        private void ModifyAnnText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
                //esc键返回
                Close();
        }

        /// <summary>
        /// Window handle that gets focus back when the form closes; it stays IntPtr.Zero until
        /// SetParentHandle is called.
        /// </summary>
        private IntPtr _pHandle = IntPtr.Zero;

        public void SetParentHandle(IntPtr handle)
        {
            _pHandle = handle;
        }

        private void ModifyAnnText_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Gives keyboard focus back to the window passed to SetParentHandle.
            SetFocus(_pHandle);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Releases the designer-created components, which include imageCollection1, before the
        /// base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid and button editor, loads localized layout from resources, and wires the
        /// grid, editor and form events used above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(ModifyAnnText));
            imageCollection1 = new ImageCollection(components);
            vGridControl1 = new VGridControl();
            repositoryItemButtonEdit1 = new RepositoryItemButtonEdit();
            ((ISupportInitialize) imageCollection1).BeginInit();
            ((ISupportInitialize) vGridControl1).BeginInit();
            ((ISupportInitialize) repositoryItemButtonEdit1).BeginInit();
            SuspendLayout();
            //
            // imageCollection1
            //
            imageCollection1.ImageStream = (ImageCollectionStreamer) resources.GetObject("imageCollection1.ImageStream");
            //
            // vGridControl1
            //
            resources.ApplyResources(vGridControl1, "vGridControl1");
            vGridControl1.ImageList = imageCollection1;
            vGridControl1.LookAndFeel.SkinName = "iMaginary";
            vGridControl1.Name = "vGridControl1";
            vGridControl1.OptionsBehavior.ResizeRowHeaders = false;
            vGridControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemButtonEdit1 });
            vGridControl1.FocusedRowChanged += vGridControl1_FocusedRowChanged;
            vGridControl1.CellValueChanged += vGridControl1_CellValueChanged;
            vGridControl1.MouseDoubleClick += vGridControl1_MouseDoubleClick;
            //
            // repositoryItemButtonEdit1
            //
            resources.ApplyResources(repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            repositoryItemButtonEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            repositoryItemButtonEdit1.ButtonClick += repositoryItemButtonEdit1_ButtonClick;
            //
            // ModifyAnnText
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(vGridControl1);
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ModifyAnnText";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += ModifyAnnText_FormClosing;
            KeyPress += ModifyAnnText_KeyPress;
            ((ISupportInitialize) imageCollection1).EndInit();
            ((ISupportInitialize) vGridControl1).EndInit();
            ((ISupportInitialize) repositoryItemButtonEdit1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    ///     注记到属性的工具
    /// </summary>
    internal class AnnToFieldTool
    {
        /// <summary>
        ///     要被赋值的属性字段
        /// </summary>
        private Field destField;

        /// <summary>
        /// First annotation layer found by AnnToField; Ann2Field reads its data and name, so
        /// AnnToField must set it first.
        /// </summary>
        private MapLayer mapLayer;
        private readonly MapControl mapControl;

        public AnnToFieldTool(MapControl control)
        {
            // The control is kept for AnnToField, which reads its active map.
            mapControl = control;

            // A tip message is created and processed as soon as the tool is constructed.
            var message = new PntOperTipMessage(17, control);
            message.Process();
        }

        public void AnnToField()
        {
            // With no active map the call returns without any message.
            if (mapControl != null && mapControl.ActiveMap != null)
            {
                var pMap = mapControl.ActiveMap;
                // Only the first annotation edit layer is used, even if more are selected.
                var pMapLayerList = pMap.GetEditLayer(EditLayerType.AnnLayer, SelectLayerControl.LayerSelected);
                if (pMapLayerList != null && pMapLayerList.Count > 0)
                {
                    mapLayer = pMapLayerList[0];
                    if (mapLayer.GetData() is AnnotationCls annCls)
                    {
                        var fieldCol = annCls.Fields;
                        if (fieldCol != null)
                        {
                            var fieldList = new System.Collections.Generic.List<Field>();
                            // Only string fields are offered as targets, because the copied value
                            // is annotation text.
                            for (var i = 0; i < fieldCol.Count; i++)
                            {
                                var field = fieldCol.GetItem(i);
                                if (field.FieldType == FieldType.String)
                                    fieldList.Add(field);
                            }

                            // Without a string field there is nothing to offer, so the user is
                            // told and no dialog opens.
                            if (fieldList.Count == 0)
                            {
                                XMessageBox.Information(Resources.String_NoStringTypeAttrField);
                                return;
                            }

                            // The copy runs only when the field dialog returns OK, and it uses the
                            // field chosen there.
                            using (var dlg = new AnnToField(fieldList))
                            {
                                if (DialogResult.OK == dlg.ShowDialog())
                                {
                                    destField = dlg.DestField;
                                    Ann2Field();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Shown only when no annotation layer is found. If the layer's data is not an
                    // annotation class or it has no field collection, the method ends silently.
                    XMessageBox.Information(Resources.String_NoAnnClsLayer);
                }
            }
        }


        /// <summary>
        /// Copies each annotation's text into destField of mapLayer, record by record, with a
        /// cancellable progress dialog.
        /// </summary>
        private void Ann2Field()
        {
            if (mapLayer.GetData() is AnnotationCls annCls)
            {
                //根据用户指定的地图层获取记录集对象
                var queryDef = new QueryDef();
                // A forward-only cursor is enough because records are read once in order with
                // MoveFirst and MoveNext.
                queryDef.CursorType = SetCursorType.ForwardOnly;
                var recordSet = annCls.Select(queryDef);
                if (recordSet != null)
                {
                    // The class's object count sets the progress range.
                    var totalCount = annCls.Count;
                    var pWaitDialog = XProgress.CreateWaitDialog(true,
                        new Win32Window(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle));
                    //总的进度信息
                    var totalInfo = Resources.String_Make + mapLayer.Name +
                                         Resources.String_AnnToField + destField.FieldName + "：";
                    XProgress.SetProgress(pWaitDialog, Resources.String_AnnAsAttr, totalInfo, 0, totalCount, false);

                    var shapeInfoList = default(System.Collections.Generic.List<string>);

                    var fieldName = destField.FieldName;

                    var extFld = destField.GetExtField();

                    // For a list-shaped extended field, the allowed values are collected so that
                    // text outside the list is not written.
                    if (extFld != null && extFld.Shape == FieldShape.List)
                    {
                        shapeInfoList = new System.Collections.Generic.List<string>();

                        // Only the returned values are kept as strings; the names from the out
                        // parameter are not used.
                        for (short i = 0; i < extFld.ShapeInfoNum; i++)
                        {
                            Object value = extFld.GetShapeInfo(i, out string spName);

                            shapeInfoList.Add(value as string);
                        }
                    }

                    Record rec = null;
                    recordSet.MoveFirst();

                    // The loop ends at end of file or when the user cancels.
                    while (!recordSet.IsEOF)
                    {
                        XProgress.SetProgress(pWaitDialog, Resources.String_AnnAsAttr, totalInfo, 1, totalCount, false);

                        // Cancelling closes the dialog and leaves the loop. Records already
                        // handled keep their new values.
                        if (pWaitDialog.OperateCanceled)
                        {
                            XProgress.CloseWaitDialog(ref pWaitDialog);
                            break;
                        }


                        var objID = recordSet.CurrentID;

                        rec = recordSet.Att;

                        // Records without attributes or without annotation geometry are passed
                        // over.
                        if (rec != null && recordSet.Geometry is GeoAnno annotation)
                        {
                            string newVal = null;

                            // Plain text annotations give their text directly. HTML ones are
                            // reduced to plain text with their formatting dropped, and other types
                            // leave newVal null.
                            switch (annotation.AnnType)
                            {
                                case AnnType.Chs:
                                    newVal = annotation.Text;
                                    break;
                                case AnnType.Html:
                                    {
                                        short size = 0;
                                        short interval = 0;
                                        var wordScale = 0.0;
                                        var charForeColor = 0;
                                        var charBkColor = 0;
                                        sbyte isB = 0;
                                        var isU = 0;
                                        var isI = 0;
                                        newVal = OutDriver.CvtHTMLToStr(annotation.Text, ref size, ref interval,
                                            ref wordScale,
                                            ref charForeColor, ref charBkColor, ref isB,
                                            ref isU, ref isI);
                                        break;
                                    }
                            }


                            // When the text is null, a plain or HTML annotation falls back to the
                            // field's default value, if the extended field is present and not
                            // IsNull.
                            if (newVal == null)
                                if (annotation.AnnType == AnnType.Chs || annotation.AnnType == AnnType.Html)
                                {
                                    var extatt = destField.GetExtField();
                                    if (extatt != null && !extatt.IsNull)
                                        newVal = extatt.DefVal as string;
                                }

                            var isReplaceFld = true;

                            // With a value list, a non-empty text is written only if it is in the
                            // list. For example, with {"A","B"} the text "C" leaves the field
                            // unchanged, while an empty string skips the check and is written.
                            if (!string.IsNullOrEmpty(newVal) && shapeInfoList != null)
                                isReplaceFld = shapeInfoList.Contains(newVal);
                            if (isReplaceFld)
                            {
                                // A null value sets the field to NULL instead of writing a string.
                                if (newVal == null)
                                    rec.set_IsFldNULL(fieldName, true);
                                else
                                    rec.set_FldVal(fieldName, newVal);
                            }

                            // The record is written back even when the list check left the field
                            // unchanged.
                            annCls.UpdateAtt(objID, rec);
                        }

                        recordSet.MoveNext();
                    }

                    // The cancel branch has already closed the dialog, so it is closed here only
                    // after a full pass.
                    if (!pWaitDialog.OperateCanceled) XProgress.CloseWaitDialog(ref pWaitDialog);
                   
                    recordSet.Dispose();
                }
            }
        }
    }
}
