/*
 * Builds a dialog where the user picks layers of the active map and clips them against either a
 * polygon passed to the constructor or a region chosen in a layer selector, then sets output
 * naming, the save path and the clip parameters before the clip runs on a background thread behind
 * a wait form. The constructor flattens the map's layers, descending into group layers, into a
 * DataTable that the grid shows and that the handlers read and write by column index. A null
 * polygon switches the form into region-file mode. The clip parameters and save path live in
 * static fields, so the next instance of the form starts from the last used values. The Clip
 * button's enabled state is recomputed whenever the region source, output path or row checks
 * change.
 */
using RalteTec.Desktop.UI.Controls;
using RalteTec.GeoDataBase;
using RalteTec.GeoMap;
using RalteTec.GeoMap.EditUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GISControl;
using RalteTec.MapEditor.Plugin.Properties;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RalteTec.PluginEngine;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 裁剪要素类窗口
    /// </summary>
    partial class ClipForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Static, so it outlives the form. The constructor uses it as the output path unless it is
        /// empty, or unless every listed layer is a mosaic catalog and the path is not a GDBP path.
        /// It is written only when a folder is picked in the folder dialog.
        /// </summary>
        private static string savePath = ""; //创建图层路径
        /// <summary>
        /// These statics are loaded into the editors by the constructor and are written back from
        /// the editors only when Clip is clicked, so a cancelled dialog leaves them unchanged.
        /// </summary>
        private static int clipType = 0;     //裁剪类型
        private static int attOperate = 1;   //属性处理方式
        private static int infoOptType = 1;  //点图层约束机制 
        private static bool validReg = false;//是否规则化
        private static double tolerance = 0.0001;//误差

        /// <summary>
        /// Map layer picked in the region selector as the clip source. Its grid row is unchecked
        /// while it is picked, and it is re-checked when another item is selected.
        /// </summary>
        MapLayer clipLayer;//裁剪图层
        /// <summary>
        /// Opened only when the selector yields a URL rather than a map layer. It is closed and
        /// cleared before each new selection is applied.
        /// </summary>
        SFeatureCls clipSFCls;//用于裁剪的一类空间库
        /// <summary>
        /// Column order is relied on by index everywhere: 0 IsClip, 1 the value of the image-combo
        /// item made for the layer, 2 DestName, 3 Ext, 4 the MapLayer, 5 RasType.
        /// </summary>
        DataTable dataTable;
        MapControl mapControl;//当前窗口的地图控件
        GeoPolygon clipPolygon;//用于裁剪的多边形
        WaitForm waitForm;//等待窗口
        string errorMessage;//编辑的错误信息
        /// <summary>
        /// Returned by waitForm_CanCancel, so the wait form is only told it may cancel while this
        /// is true.
        /// </summary>
        bool hasCompleted;//执行状态标志
        /// <summary>
        /// Set by AddClipedLayer when it meets a RasterLayer; together with a local output path it
        /// makes the raster type column visible.
        /// </summary>
        bool hasRasterLayer;//是否有栅格图层
        /// <summary>
        /// Starts true and is cleared by any vector or raster layer, so it stays true when the map
        /// lists only mosaic catalogs or no clippable layers at all. It picks the folder type in
        /// the save dialog and affects the choice of the default path.
        /// </summary>
        bool allRasCatalogLayers; //是否全是镶嵌数据集
        LayerSelectComboBox layerSelectComboBox;//用于框选的图层选择下拉控件

        /// <summary>
        /// polygon may be null, and null selects clipping by a region layer or file chosen in the
        /// selector built below.
        /// </summary>
        public ClipForm(MapControl control, GeoPolygon polygon)
        {
            errorMessage = "";
            hasCompleted = true;
            allRasCatalogLayers = true;//是否全是镶嵌数据集
            InitializeComponent();

            //加载树节点图片
            imageCollection1.Images.AddRange(new System.Drawing.Image[]{ RalteTec.Desktop.Resources.Png_SfClsPnt_16,
            RalteTec.Desktop.Resources.Png_SfClsLin_16,RalteTec.Desktop.Resources.Png_SfClsReg_16,RalteTec.Desktop.Resources.Png_ACls_16,
            RalteTec.Desktop.Resources.Png_RasterDs_16,RalteTec.Desktop.Resources.Png_RasterCatalog_16 });
            mapControl = control;
            clipPolygon = polygon;
            bool clipByFile = (null == clipPolygon);

            //根据裁剪类型调整界面布局
            panelControl_ClipRegFile.Visible = clipByFile;
            panelControl_RegClipParams.Visible = clipByFile;
            simpleButton_ModifyPolygon.Visible = !clipByFile;
            if (clipByFile)
            {
                Text = Resources.String_RegionFileCut;

                // The selector is created in code and only in region-file mode; its filter offers
                // region feature classes and .wp files. In polygon mode it stays null, and GetDots
                // and DrawClipPolygon work from the polygon instead.
                layerSelectComboBox = new LayerSelectComboBox();
                layerSelectComboBox.Location = new System.Drawing.Point(73, 0);
                layerSelectComboBox.Size = new System.Drawing.Size(455, 21);
                layerSelectComboBox.CanEdit = false;
                layerSelectComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                layerSelectComboBox.Filter = string.Concat(Resources.String_RSFCls, ";",
                    Resources.String_XRegFile, "(*.wp)|sfclsr;*.wp");
                layerSelectComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                layerSelectComboBox.ShowOpenFileButton = true;
                layerSelectComboBox.ShowTextEditImage = true;
                layerSelectComboBox.SelectedIndexChanged += new EventHandler(layerSelectComboBox_SelectedIndexChanged);
                panelControl_ClipRegFile.Controls.Add(layerSelectComboBox);
            }

            if (null != mapControl)
            {
                //地图
                Map map = mapControl.ActiveMap;
                if (null != map)
                {
                    // The grid binds to this table; gridColumn_* FieldNames match the column names
                    // added here.
                    dataTable = new DataTable();
                    dataTable.Columns.Add("IsClip", typeof(bool));
                    dataTable.Columns.Add("ClipedLayer", typeof(int));
                    dataTable.Columns.Add("DestName");
                    dataTable.Columns.Add("Ext");
                    dataTable.Columns.Add("Object", typeof(MapLayer));
                    dataTable.Columns.Add("RasType");
                    gridControl1.DataSource = dataTable;
                    // AddClipedLayer recurses into group layers and skips any layer type it cannot
                    // clip.
                    for (int i = 0; i < map.LayerCount; i++)
                    {
                        AddClipedLayer(map[i], clipByFile);
                    }

                    //是否全选
                    foreach (DataRow row in dataTable.Rows)
                    {
                        if (!(bool)row[0])
                        {
                            checkEdit_SelectAll.Checked = false;
                            break;
                        }
                    }
                    // Attached only after the initial Checked value is set, so that setting it
                    // does not overwrite every row's check.
                    checkEdit_SelectAll.CheckedChanged += new EventHandler(checkEdit_SelectAll_CheckedChanged);

                    //输出路径
                    string tempPath = savePath;
                    if (string.IsNullOrEmpty(tempPath) ||
                        (allRasCatalogLayers && !tempPath.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase)))
                    {
                        if (dataTable.Rows.Count > 0)
                        {
                            // Only the first row's layer is used to derive the default path; with
                            // no rows the path is left as it was.
                            MapLayer layer = dataTable.Rows[0][4] as MapLayer;
                            if (layer is MapLayer)
                            {
                                tempPath = layer.URL;
                                if (tempPath != "")
                                {
                                    if (tempPath.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
                                    {
                                        tempPath = tempPath.Substring(0, tempPath.LastIndexOf('/'));
                                        tempPath = tempPath.Substring(0, tempPath.LastIndexOf('/'));
                                    }
                                    else
                                    {
                                        if (tempPath.ToLower().StartsWith("file:///"))
                                        {
                                            tempPath = tempPath.Substring(8);
                                        }
                                        tempPath = Path.GetDirectoryName(tempPath);
                                    }
                                }
                            }
                        }
                    }
                    buttonEdit_SavePath.Text = tempPath;

                    if (clipByFile)
                    {
                        //目标窗口内所有空间库设置为裁剪底图
                        Document doc = map.Parent as Document;
                        if (null != layerSelectComboBox)
                        {
                            layerSelectComboBox.Document = doc;
                            layerSelectComboBox.SelectFirstItem();
                        }
                    }
                }

                //记忆
                comboBoxEdit_ClipType.SelectedIndex = clipType;
                spinEdit_Tolerance.Value = (decimal)tolerance;
                checkEdit_RegValid.Checked = validReg;
                comboBoxEdit_RegInfo.SelectedIndex = infoOptType;
                comboBoxEdit_AttOperate.SelectedIndex = attOperate;

                // When this changes the text, the postfix's EditValueChanged handler runs
                // ModifyDestNames, which rebuilds every row's DestName.
                textEdit_Postfix.Text = "_Clip";
            }
        }

        #region 辅助
        /// <summary>
        /// 获得多边形坐标
        /// </summary>
        public Dots GetDots()
        {
            // Returns null when the form was opened without a polygon.
            return GetPolygonDots(clipPolygon);
        }

        /// <summary>
        /// 生成裁剪之后的图层地址
        /// </summary>
        /// <param name="layer">被裁剪的图层</param>
        /// <param name="newName">新名字</param>
        public static string GetResultURL(MapLayer layer,
            string newName, string savePath, string ext)
        {
            // Returns an empty string when the layer is null, the save path is empty, or the case
            // falls outside those handled below.
            string URL = "";
            if (null != layer && !string.IsNullOrEmpty(savePath))
            {
                if (savePath.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
                {
                    if (!savePath.EndsWith("/"))
                    {
                        savePath = savePath + "/";
                    }

                    XClsType type = layer.ClsType;
                    switch (type)
                    {
                        case XClsType.XACLS:
                            URL = savePath + "acls/" + newName;
                            break;
                        case XClsType.XRASTERD:
                            string[] splitStrs = savePath.Substring(7).Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                            if (splitStrs.Length >= 2)
                            {
                                URL = "GDBP://" + splitStrs[0]
                                    + "/" + splitStrs[1] + "/ras/" + newName;
                            }
                            break;
                        case XClsType.XRASTERDCATALOG:
                            URL = savePath + "rcat/" + newName;
                            break;
                        case XClsType.XSFCLS:
                            URL = savePath + "sfcls/" + newName;
                            break;
                    }
                }
                else
                {
                    //本地文件，带扩展名
                    string url = layer.URL;
                    // Mosaic catalogs written outside a database ignore savePath and go next to
                    // the source, replacing the last URL segment with newName;
                    // simpleButton_Clip_Click warns about this.
                    if (layer is RasCatalogLayer)
                    {
                        URL = url.Remove(url.LastIndexOf("/") + 1) + newName;
                    }
                    else
                    {
                        URL = System.IO.Path.Combine(savePath, newName);
                        if (string.Compare(ext, Path.GetExtension(URL), true) != 0)
                        {
                            URL += ext;
                        }
                        URL = "file:///" + URL;
                    }
                }
            }

            return URL;
        }
        #endregion

        /// <summary>
        /// 裁剪底图切换
        /// </summary>
        void layerSelectComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //先还原
            if (null != clipLayer)
            {
                // First undo the previous selection: re-check the old clip layer's row, unless
                // that layer is hidden, which matches how hidden layers start unchecked.
                foreach (DataRow row in dataTable.Rows)
                {
                    MapLayer layer = row[4] as MapLayer;
                    if (null != layer && layer.Handle == clipLayer.Handle)
                    {
                        if (clipLayer.State == LayerState.InVisible)
                        {
                            break;
                        }
                        row[0] = true;
                        break;
                    }
                }
                clipLayer = null;
            }
            // An earlier region class is closed before a new one is opened, so at most one is held
            // open.
            if (null != clipSFCls)
            {
                if (clipSFCls.HasOpen())
                {
                    clipSFCls.Close();
                }
                clipSFCls = null;
            }

            //再设置
            MapLayer tempLayer = layerSelectComboBox.SelectedDocumentItem as MapLayer;
            // A map layer selected as the region gets its own row unchecked and becomes the clip
            // source.
            if (null != tempLayer)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    MapLayer layer = row[4] as MapLayer;
                    if (null != layer && layer.Handle == tempLayer.Handle)
                    {
                        row[0] = false;
                        break;
                    }
                }
                clipLayer = tempLayer;
                SetClipButtonEnabled();
            }
            else
            {
                string URL = layerSelectComboBox.SelectedItemUrl;
                if (!URL.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
                {
                    URL = "file:///" + URL;
                }
                SFeatureCls sfCls = new SFeatureCls();
                if (!sfCls.Open(URL))
                {
                    // When opening fails, clipSFCls stays null and the clip button state is
                    // recomputed.
                    XMessageBox.Information(Resources.String_SelClipRegOpenFailed);
                    SetClipButtonEnabled();
                }
                else
                {
                    clipSFCls = sfCls;
                    SetClipButtonEnabled();
                }
            }
        }

        /// <summary>
        /// 全选状态改变
        /// </summary>
        private void checkEdit_SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (null != dataTable && null != dataTable.Rows)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    // Overwrites every row's check, including the row of a layer currently used as
                    // clip region.
                    row[0] = checkEdit_SelectAll.Checked;
                }
            }
            SetClipButtonEnabled();
        }

        /// <summary>
        /// 命名改变
        /// </summary>
        private void textEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Shared by the prefix and postfix editors; any manual edit in DestName is replaced by
            // the rebuilt names.
            ModifyDestNames();
        }

        /// <summary>
        /// 命名前缀输入限制
        /// </summary>
        private void textEdit_Prefix_KeyPress(object sender, KeyPressEventArgs e)
        {
            string hintStr;
            // Limits the prefix to 20 characters and rejects the invalid name characters. The hint
            // is shown whenever the validator returns one, even when the key is accepted.
            if (!KeyPressValidate.ValidateKeyChar(sender as DevExpress.XtraEditors.TextEdit, e.KeyChar, 20, out hintStr, RalteTec.Desktop.UI.Controls.RalteTecDefaultValues.InvalidNameChars.ToArray()))
            {
                e.Handled = true;
            }
            if (!string.IsNullOrEmpty(hintStr))
            {
                toolTipController1.ShowHint(hintStr, sender as Control, DevExpress.Utils.ToolTipLocation.BottomLeft);
            }
        }

        /// <summary>
        /// 命名后缀输入限制
        /// </summary>
        private void textEdit_Postfix_KeyPress(object sender, KeyPressEventArgs e)
        {
            string hintStr;
            // Same checks as the prefix, but through the overload that takes the extra false
            // argument.
            if (!KeyPressValidate.ValidateKeyChar(sender as DevExpress.XtraEditors.TextEdit, e.KeyChar, 20, false, out hintStr, RalteTec.Desktop.UI.Controls.RalteTecDefaultValues.InvalidNameChars.ToArray()))
            {
                e.Handled = true;
            }
            if (!string.IsNullOrEmpty(hintStr))
            {
                toolTipController1.ShowHint(hintStr, sender as Control, DevExpress.Utils.ToolTipLocation.BottomLeft);
            }
        }

        /// <summary>
        /// 设置保存路径
        /// </summary>
        private void buttonEdit_SavePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (GDBSelectFolderDialog dialog = new GDBSelectFolderDialog())
            {
                // When only mosaic catalogs are listed, the dialog offers catalog folders alone;
                // otherwise user-defined databases are offered too.
                dialog.FolderType = allRasCatalogLayers ? FolderType.XCATALOG : FolderType.XCATALOG_USERDEFINEDB;
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    buttonEdit_SavePath.Text = dialog.SelectedPath;
                    // Names are rebuilt because switching between a GDBP and a local path adds or
                    // drops the file extension.
                    ModifyDestNames();
                    savePath = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// 输出路径
        /// </summary>
        private void buttonEdit_SavePath_EditValueChanged(object sender, EventArgs e)
        {
            string newSavePath = buttonEdit_SavePath.EditValue as string;
            // The raster format column matters only for local output and only when a raster layer
            // is listed.
            gridColumn_RasType.Visible = hasRasterLayer &&
                !string.IsNullOrEmpty(newSavePath) &&
                !newSavePath.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase);

            SetClipButtonEnabled();
        }

        /// <summary>
        /// 屏蔽无效输入
        /// </summary>
        private void spinEdit_Tolerance_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only a typed minus is blocked, so the tolerance cannot be entered as negative by
            // keyboard.
            if (e.KeyChar == '-')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 修改裁剪框
        /// </summary>
        private void simpleButton_ModifyPolygon_Click(object sender, EventArgs e)
        {
            if (null != clipPolygon)
            {
                // The outline is cloned before editing so the old one can be erased afterwards.
                GeoPolygon oldPolygon = clipPolygon.Clone() as GeoPolygon;
                using (ModifyPloygonForm form = new ModifyPloygonForm(clipPolygon))
                {
                    if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Drawing the old outline again in XOR mode removes it from the screen,
                        // then the current outline is drawn.
                        DrawClipPolygon(oldPolygon);
                        DrawClipPolygon(clipPolygon);
                    }
                }
            }
        }

        /// <summary>
        /// 编辑校验
        /// </summary>
        private void gridView1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (!e.Valid)
            {
                // errorMessage is filled by repositoryItemTextEdit1_Validating, which runs first
                // for the name column.
                e.ErrorText = errorMessage;
            }
        }

        /// <summary>
        /// 开始编辑
        /// </summary>
        private void gridView1_ShowingEditor(object sender, CancelEventArgs e)
        {
            //栅格库目标类类型不能编辑
            if (gridView1.FocusedColumn == gridColumn_RasType)
            {
                DataRow row = gridView1.GetFocusedDataRow();
                if (null != row)
                {
                    MapLayer layer = row[4] as MapLayer;
                    if (!(layer is RasterLayer))
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// 选择状态改变
        /// </summary>
        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            //输出目录有效
            bool hasDest = !string.IsNullOrEmpty(buttonEdit_SavePath.Text);
            if (hasDest)
            {
                //至少包含一个选中项
                bool hasChecked = false;
                // The sender holds the new state of the focused row, so that row is skipped in the
                // table scan below. Its handle equals the table index because sorting, grouping
                // and filtering are disabled in the view. Unlike SetClipButtonEnabled, this check
                // does not look at the clip source.
                if ((sender as DevExpress.XtraEditors.CheckEdit).Checked)
                {
                    hasChecked = true;
                }
                else
                {
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        if (i != gridView1.FocusedRowHandle)
                        {
                            if ((bool)dataTable.Rows[i][0])
                            {
                                hasChecked = true;
                                break;
                            }
                        }
                    }
                }
                hasDest = hasChecked;
            }
            simpleButton_Clip.Enabled = hasDest;
        }

        /// <summary>
        /// 名称输入限制
        /// </summary>
        private void repositoryItemTextEdit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            string hintStr;
            // Target names may be up to 128 characters with no invalid name characters.
            if (!KeyPressValidate.ValidateKeyChar(sender as DevExpress.XtraEditors.TextEdit, e.KeyChar, 128, out hintStr, RalteTec.Desktop.UI.Controls.RalteTecDefaultValues.InvalidNameChars.ToArray()))
            {
                e.Handled = true;
            }
            if (!string.IsNullOrEmpty(hintStr))
            {
                toolTipController1.ShowHint(hintStr, sender as Control, DevExpress.Utils.ToolTipLocation.BottomLeft);
            }
        }

        /// <summary>
        /// 名称校验
        /// </summary>
        private void repositoryItemTextEdit1_Validating(object sender, CancelEventArgs e)
        {
            // Cleared first so that a valid name leaves no stale error text for
            // gridView1_ValidatingEditor.
            errorMessage = "";

            DataRow row = gridView1.GetFocusedDataRow();
            if (null != row)
            {
                string newName = (sender as DevExpress.XtraEditors.TextEdit).Text;

                if (string.IsNullOrEmpty(newName))
                {
                    errorMessage = Resources.String_TargetClsNameCannotNull;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 裁剪
        /// </summary>
        private void simpleButton_Clip_Click(object sender, EventArgs e)
        {
            //查看名称过长的目标类名并输出
            string notSuportNames = "";
            foreach (DataRow row in dataTable.Rows)
            {
                if ((bool)row[0])
                {
                    string destName = row[2] as string;
                    // Measured in bytes of the default encoding, not in characters; for example,
                    // 64 characters of two bytes each reach 128 and are listed.
                    if (Encoding.Default.GetBytes(destName).Length >= 128)
                    {
                        notSuportNames = notSuportNames + (notSuportNames != "" ? "\r\n" : "") + row[2];
                    }
                }
            }
            // Any answer other than DialogResult.Yes aborts. The default button is No.
            if (notSuportNames != "" && DialogResult.Yes != XMessageBox.QuestionEx(Resources.String_DestClsNameTooLong + "\r\n"
                + notSuportNames + "\r\n" + Resources.String_ClipCannotCreateDestCls, MessageBoxDefaultButton.Button2))
            {
                return;
            }

            //查看镶嵌数据集目标类输出位置是否ok
            string notSuportSavePath = "";
            // Mosaic catalogs cannot be written as local files, so for a non-GDBP output they are
            // listed and the user must agree to their going to the source folder.
            if (!buttonEdit_SavePath.Text.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    if ((bool)row[0])
                    {
                        MapLayer layer = row[4] as MapLayer;
                        if (layer is RasCatalogLayer)
                        {
                            notSuportSavePath = notSuportSavePath + (notSuportSavePath != "" ? "\r\n      " : "      ") + row[2];
                        }
                    }
                }
            }
            if (notSuportSavePath != "" && DialogResult.Yes != XMessageBox.QuestionEx(Resources.String_CannotSaveRCatAsFile + "\r\n"
                + Resources.String_SaveFollowingsToOrigDir + "\r\n" + notSuportSavePath + "\r\n" + Resources.String_ContinueOrNot))
            {
                return;
            }

            //参数处理
            clipType = comboBoxEdit_ClipType.SelectedIndex;
            tolerance = (double)spinEdit_Tolerance.Value;
            validReg = checkEdit_RegValid.Checked;
            infoOptType = comboBoxEdit_RegInfo.SelectedIndex;
            attOperate = comboBoxEdit_AttOperate.SelectedIndex;

            //后台线程执行
            waitForm = new WaitForm(false, true);
            waitForm.CanCancel += new WaitForm.CanCancelHandler(waitForm_CanCancel);
            // The clip runs on an STA thread that carries the UI culture, so localized resources
            // match the dialog.
            Thread thread = new Thread(new ParameterizedThreadStart(ClipLayer));
            thread.SetApartmentState(ApartmentState.STA);
            thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            // The worker starts once the wait form is shown, so its window exists for the worker's calls.
            waitForm.Shown += delegate { thread.Start(); };
            // Blocks until the wait form closes; only then is this form closed with OK.
            waitForm.ShowDialog(new Win32Window(XHelp.GetMainWindowHandle()));

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 后台线程执行中取消
        /// </summary>
        bool waitForm_CanCancel()
        {
            // While work is still running, cancelling only shows the cancelling message and
            // returns false.
            if (!hasCompleted)
            {
                waitForm.SetMessage(Resources.String_Canceling);
            }
            return hasCompleted;
        }

        #region 辅助

        /// <summary>
        /// 查找要素图层和栅格图层
        /// </summary>
        void AddClipedLayer(MapLayer layer, bool clipByFile)
        {
            // Only vector, raster and mosaic catalog layers get rows; group layers are searched
            // recursively and other layer types are skipped.
            if (layer is VectorLayer || layer is RasterLayer || layer is RasCatalogLayer)
            {
                int imageIndex = 0;
                string ext = "";
                string rasType = "";
                if (layer is VectorLayer)
                {
                    allRasCatalogLayers = false;
                    // Image indexes follow the order in which the constructor adds images: 0
                    // point, 1 line, 2 polygon, 3 annotation class, 4 raster, 5 catalog. Points
                    // and annotations share the .wt extension; other geometry types keep index 0
                    // and no extension.
                    switch (layer.GeometryType)
                    {
                        case GeomType.GEOPOINT:
                            imageIndex = 0;
                            ext = ".wt";
                            break;
                        case GeomType.GEOLINE:
                            imageIndex = 1;
                            ext = ".wl";
                            break;
                        case GeomType.GEOPOLYGON:
                            imageIndex = 2;
                            ext = ".wp";
                            break;
                        case GeomType.GEOANNO:
                            imageIndex = 3;
                            ext = ".wt";
                            break;
                    }
                }
                else if (layer is RasterLayer)
                {
                    // Raster rows start with the MSI format label; GetFileExtension maps these
                    // labels back to extensions.
                    rasType = "RalteTec MSI" + Resources.String_File + "(*.msi)";
                    hasRasterLayer = true;
                    allRasCatalogLayers = false;
                    imageIndex = 4;
                }
                else if (layer is RasCatalogLayer)
                {
                    imageIndex = 5;
                }

                // The new item's value is its position in the combo, stored in column 1 so the
                // grid shows the layer name with its icon.
                int itemNum = repositoryItemImageComboBox1.Items.Count;
                repositoryItemImageComboBox1.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(layer.Name, itemNum, imageIndex));
                dataTable.Rows.Add(new object[]{ layer.State!=LayerState.InVisible ,itemNum,layer.Name,
                   ext,layer, rasType});
            }
            else if (layer is GroupLayer)
            {
                GroupLayer gLayer = layer as GroupLayer;
                for (int i = 0; i < gLayer.Count; i++)
                {
                    AddClipedLayer(gLayer[i], clipByFile);
                }
            }
        }

        /// <summary>
        /// 绘制裁剪窗口
        /// </summary>
        void DrawClipPolygon(GeoPolygon polygon)
        {
            // A null polygon yields null dots, so nothing is drawn.
            Dots dots = GetPolygonDots(polygon);
            if (null != dots)
            {
                EditXORDraw editXORDraw = new EditXORDraw(mapControl.Display);
                editXORDraw.Begin(System.IntPtr.Zero);
                editXORDraw.DrawPolyPolyLine(dots, true);
                editXORDraw.EndAndBlt();
            }
        }

        /// <summary>
        /// 获得后缀名
        /// </summary>
        string GetFileExtension(DataRow row)
        {
            string fileExt = "";
            string outputPath = buttonEdit_SavePath.Text;
            // Database output gets no extension. Rows whose layer's parent is a FileLayer6x use
            // their stored Ext; raster rows map the chosen format label, and an unknown label
            // gives an empty result.
            if (null != outputPath && !outputPath.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
            {
                if (null != row && row[4] is MapLayer)
                {
                    MapLayer layer = row[4] as MapLayer;
                    if (layer.Parent is FileLayer6x)
                    {
                        fileExt = row[3] as string;
                    }
                    else if (layer is RasterLayer)
                    {
                        string rasType = row[5] as string;
                        if (rasType == "RalteTec MSI" + Resources.String_File + "(*.msi)")
                        {
                            fileExt = ".msi";
                        }
                        else if (rasType == "GTiff" + Resources.String_File + "(*.tif)")
                        {
                            fileExt = ".tif";
                        }
                        else if (rasType == "HFA" + Resources.String_File + "(*.img)")
                        {
                            fileExt = ".img";
                        }
                        else if (rasType == "PCIDSK" + Resources.String_File + "(*.pix)")
                        {
                            fileExt = ".pix";
                        }
                        else if (rasType == "ENVI" + Resources.String_File + "(*.evi)")
                        {
                            fileExt = ".evi";
                        }
                    }
                }
            }
            return fileExt;
        }

        /// <summary>
        /// 多边形转点
        /// </summary>
        Dots GetPolygonDots(GeoPolygon polygon)
        {
            // All rings and their lines are appended into one Dots; 3D lines lose their Z values,
            // and lines of other dimensions are skipped. Returns null only for a null polygon.
            Dots dots = null;
            if (null != polygon)
            {
                dots = new Dots();
                for (int i = 0; i < polygon.CircleNum; i++)
                {
                    GeoLines lines = polygon.Get(i);
                    if (null != lines)
                    {
                        for (int j = 0; j < lines.Count; j++)
                        {
                            IGeoLine line = lines[j];
                            if (null != line)
                            {
                                if (line.Dimension == GeometryDimension.enumGDT2D)
                                {
                                    dots.Append(line.Get2Dots());
                                }
                                else if (line.Dimension == GeometryDimension.enumGDT3D)
                                {
                                    Dots3D dots3D = line.Get3Dots();
                                    if (null != dots3D)
                                    {
                                        int dot3DCount = dots3D.Count;
                                        for (int k = 0; k < dot3DCount; k++)
                                        {
                                            Dot3D dot3D = dots3D.GetItem(k);
                                            if (null != dot3D)
                                            {
                                                dots.Append(new Dot(dot3D.X, dot3D.Y));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return dots;
        }

        /// <summary>
        /// 修改目标类名
        /// </summary>
        void ModifyDestNames()
        {
            string destPath = buttonEdit_SavePath.Text;
            // Extensions are appended only for a non-empty, non-GDBP output path.
            bool hasExt = !string.IsNullOrEmpty(destPath) && !destPath.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase);
            foreach (DataRow row in dataTable.Rows)
            {
                MapLayer layer = row[4] as MapLayer;
                if (null != layer)
                {
                    string ext = row[3] as string;
                    string name = layer.Name;
                    if (!layer.URL.StartsWith("GDBP://", StringComparison.CurrentCultureIgnoreCase))
                    {
                        //复合文件，名称可能更短
                        string fileName = System.IO.Path.GetFileName(layer.URL);
                        string fileNameNoExt = System.IO.Path.GetFileNameWithoutExtension(layer.URL);
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            name = name.Replace(fileName, fileNameNoExt);
                        }
                    }

                    string newName = textEdit_Prefix.Text + name + textEdit_Postfix.Text + (hasExt ? ext : "");
                    row[2] = newName;
                }
            }
        }

        /// <summary>
        /// 设置裁剪按钮状态
        /// </summary>
        void SetClipButtonEnabled()
        {
            //输出路径合法 且有钩中条目
            bool valid = (null != clipPolygon || (null != clipSFCls) ||
                (null!=clipLayer)) && !string.IsNullOrEmpty(buttonEdit_SavePath.Text);
            if (valid)
            {
                bool hasChecked = false;
                foreach (DataRow row in dataTable.Rows)
                {
                    if ((bool)row[0])
                    {
                        hasChecked = true;
                        break;
                    }
                }

                valid = hasChecked;
            }
            simpleButton_Clip.Enabled = valid;
        }

        #endregion

        #region DeviceGenerated
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        DevExpress.XtraEditors.GroupControl groupControl_ClipedLayers;
        DevExpress.XtraEditors.GroupControl groupControl_ClipParams;
        DevExpress.XtraEditors.SimpleButton simpleButton_Clip;
        DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        DevExpress.XtraGrid.GridControl gridControl1;
        DevExpress.XtraEditors.ButtonEdit buttonEdit_SavePath;
        DevExpress.XtraEditors.LabelControl labelControl4;
        DevExpress.XtraEditors.SpinEdit spinEdit_Tolerance;
        DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ClipType;
        DevExpress.XtraEditors.LabelControl labelControl3;
        DevExpress.XtraEditors.LabelControl labelControl2;
        DevExpress.XtraEditors.LabelControl labelControl1;
        DevExpress.XtraEditors.TextEdit textEdit_Postfix;
        DevExpress.XtraEditors.TextEdit textEdit_Prefix;
        DevExpress.XtraEditors.LabelControl labelControl6;
        DevExpress.XtraEditors.LabelControl labelControl5;
        DevExpress.XtraEditors.CheckEdit checkEdit_SelectAll;
        DevExpress.XtraEditors.PanelControl panelControl_ClipRegFile;
        DevExpress.XtraEditors.PanelControl panelControl_LayersAndParams;
        DevExpress.XtraEditors.PanelControl panelControl_Whole;
        DevExpress.XtraEditors.LabelControl labelControl8;
        DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_RegInfo;
        DevExpress.XtraEditors.PanelControl panelControl_RegClipParams;
        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        DevExpress.Utils.ImageCollection imageCollection1;
        DevExpress.XtraEditors.SimpleButton simpleButton_ModifyPolygon;
        DevExpress.XtraEditors.LabelControl labelControl9;
        DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_AttOperate;
        DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// These columns bind to the table columns IsClip, ClipedLayer, DestName and RasType by
        /// FieldName, so renaming a table column breaks the binding.
        /// </summary>
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_IsClip;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_ClipedLayer;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_DestName;
        DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_RasType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_RasType;
        private DevExpress.XtraEditors.PanelControl panelControl_Params;
        private DevExpress.XtraEditors.CheckEdit checkEdit_RegValid;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ClipAOI;

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClipForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.groupControl_ClipedLayers = new DevExpress.XtraEditors.GroupControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Postfix = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Prefix = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_SelectAll = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEdit_SavePath = new DevExpress.XtraEditors.ButtonEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_IsClip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn_ClipedLayer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.gridColumn_DestName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridColumn_RasType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox_RasType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_ClipParams = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_RegValid = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_ModifyPolygon = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_RegClipParams = new DevExpress.XtraEditors.PanelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_RegInfo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_AttOperate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEdit_Tolerance = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_ClipType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Clip = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_ClipRegFile = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_LayersAndParams = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Params = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Whole = new DevExpress.XtraEditors.PanelControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.checkEdit_ClipAOI = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_ClipedLayers)).BeginInit();
            this.groupControl_ClipedLayers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Postfix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Prefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SelectAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_SavePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_RasType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_ClipParams)).BeginInit();
            this.groupControl_ClipParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RegValid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_RegClipParams)).BeginInit();
            this.panelControl_RegClipParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_RegInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_AttOperate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Tolerance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ClipType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_ClipRegFile)).BeginInit();
            this.panelControl_ClipRegFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_LayersAndParams)).BeginInit();
            this.panelControl_LayersAndParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Params)).BeginInit();
            this.panelControl_Params.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Whole)).BeginInit();
            this.panelControl_Whole.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ClipAOI.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_ClipedLayers
            // 
            this.groupControl_ClipedLayers.Controls.Add(this.labelControl6);
            this.groupControl_ClipedLayers.Controls.Add(this.labelControl5);
            this.groupControl_ClipedLayers.Controls.Add(this.textEdit_Postfix);
            this.groupControl_ClipedLayers.Controls.Add(this.textEdit_Prefix);
            this.groupControl_ClipedLayers.Controls.Add(this.checkEdit_SelectAll);
            this.groupControl_ClipedLayers.Controls.Add(this.buttonEdit_SavePath);
            this.groupControl_ClipedLayers.Controls.Add(this.gridControl1);
            this.groupControl_ClipedLayers.Controls.Add(this.labelControl4);
            resources.ApplyResources(this.groupControl_ClipedLayers, "groupControl_ClipedLayers");
            this.groupControl_ClipedLayers.Name = "groupControl_ClipedLayers";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // textEdit_Postfix
            // 
            resources.ApplyResources(this.textEdit_Postfix, "textEdit_Postfix");
            this.textEdit_Postfix.Name = "textEdit_Postfix";
            this.textEdit_Postfix.EditValueChanged += new System.EventHandler(this.textEdit_EditValueChanged);
            this.textEdit_Postfix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_Postfix_KeyPress);
            // 
            // textEdit_Prefix
            // 
            resources.ApplyResources(this.textEdit_Prefix, "textEdit_Prefix");
            this.textEdit_Prefix.Name = "textEdit_Prefix";
            this.textEdit_Prefix.EditValueChanged += new System.EventHandler(this.textEdit_EditValueChanged);
            this.textEdit_Prefix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_Prefix_KeyPress);
            // 
            // checkEdit_SelectAll
            // 
            resources.ApplyResources(this.checkEdit_SelectAll, "checkEdit_SelectAll");
            this.checkEdit_SelectAll.Name = "checkEdit_SelectAll";
            this.checkEdit_SelectAll.Properties.AllowFocused = false;
            this.checkEdit_SelectAll.Properties.AutoHeight = ((bool)(resources.GetObject("checkEdit_SelectAll.Properties.AutoHeight")));
            this.checkEdit_SelectAll.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkEdit_SelectAll.Properties.GlyphAlignment")));
            // 
            // buttonEdit_SavePath
            // 
            resources.ApplyResources(this.buttonEdit_SavePath, "buttonEdit_SavePath");
            this.buttonEdit_SavePath.Name = "buttonEdit_SavePath";
            this.buttonEdit_SavePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_SavePath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_SavePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_SavePath_ButtonClick);
            this.buttonEdit_SavePath.EditValueChanged += new System.EventHandler(this.buttonEdit_SavePath_EditValueChanged);
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemImageComboBox1,
            this.repositoryItemTextEdit1,
            this.repositoryItemComboBox_RasType});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_IsClip,
            this.gridColumn_ClipedLayer,
            this.gridColumn_DestName,
            this.gridColumn_RasType});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView1_ShowingEditor);
            this.gridView1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridView1_ValidatingEditor);
            // 
            // gridColumn_IsClip
            // 
            resources.ApplyResources(this.gridColumn_IsClip, "gridColumn_IsClip");
            this.gridColumn_IsClip.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn_IsClip.FieldName = "IsClip";
            this.gridColumn_IsClip.Name = "gridColumn_IsClip";
            this.gridColumn_IsClip.OptionsColumn.AllowSize = false;
            this.gridColumn_IsClip.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_IsClip.OptionsColumn.FixedWidth = true;
            this.gridColumn_IsClip.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckedChanged);
            // 
            // gridColumn_ClipedLayer
            // 
            resources.ApplyResources(this.gridColumn_ClipedLayer, "gridColumn_ClipedLayer");
            this.gridColumn_ClipedLayer.ColumnEdit = this.repositoryItemImageComboBox1;
            this.gridColumn_ClipedLayer.FieldName = "ClipedLayer";
            this.gridColumn_ClipedLayer.Name = "gridColumn_ClipedLayer";
            this.gridColumn_ClipedLayer.OptionsColumn.AllowEdit = false;
            this.gridColumn_ClipedLayer.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_ClipedLayer.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.imageCollection1;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // gridColumn_DestName
            // 
            resources.ApplyResources(this.gridColumn_DestName, "gridColumn_DestName");
            this.gridColumn_DestName.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumn_DestName.FieldName = "DestName";
            this.gridColumn_DestName.Name = "gridColumn_DestName";
            this.gridColumn_DestName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumn_DestName.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.repositoryItemTextEdit1_KeyPress);
            this.repositoryItemTextEdit1.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryItemTextEdit1_Validating);
            // 
            // gridColumn_RasType
            // 
            resources.ApplyResources(this.gridColumn_RasType, "gridColumn_RasType");
            this.gridColumn_RasType.ColumnEdit = this.repositoryItemComboBox_RasType;
            this.gridColumn_RasType.FieldName = "RasType";
            this.gridColumn_RasType.Name = "gridColumn_RasType";
            // 
            // repositoryItemComboBox_RasType
            // 
            resources.ApplyResources(this.repositoryItemComboBox_RasType, "repositoryItemComboBox_RasType");
            this.repositoryItemComboBox_RasType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox_RasType.Buttons"))))});
            this.repositoryItemComboBox_RasType.Items.AddRange(new object[] {
            resources.GetString("repositoryItemComboBox_RasType.Items"),
            resources.GetString("repositoryItemComboBox_RasType.Items1"),
            resources.GetString("repositoryItemComboBox_RasType.Items2"),
            resources.GetString("repositoryItemComboBox_RasType.Items3"),
            resources.GetString("repositoryItemComboBox_RasType.Items4")});
            this.repositoryItemComboBox_RasType.Name = "repositoryItemComboBox_RasType";
            this.repositoryItemComboBox_RasType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // groupControl_ClipParams
            // 
            this.groupControl_ClipParams.Controls.Add(this.checkEdit_ClipAOI);
            this.groupControl_ClipParams.Controls.Add(this.checkEdit_RegValid);
            this.groupControl_ClipParams.Controls.Add(this.simpleButton_ModifyPolygon);
            this.groupControl_ClipParams.Controls.Add(this.panelControl_RegClipParams);
            this.groupControl_ClipParams.Controls.Add(this.labelControl9);
            this.groupControl_ClipParams.Controls.Add(this.comboBoxEdit_AttOperate);
            this.groupControl_ClipParams.Controls.Add(this.spinEdit_Tolerance);
            this.groupControl_ClipParams.Controls.Add(this.comboBoxEdit_ClipType);
            this.groupControl_ClipParams.Controls.Add(this.labelControl2);
            this.groupControl_ClipParams.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.groupControl_ClipParams, "groupControl_ClipParams");
            this.groupControl_ClipParams.Name = "groupControl_ClipParams";
            // 
            // checkEdit_RegValid
            // 
            resources.ApplyResources(this.checkEdit_RegValid, "checkEdit_RegValid");
            this.checkEdit_RegValid.Name = "checkEdit_RegValid";
            this.checkEdit_RegValid.Properties.AutoWidth = true;
            this.checkEdit_RegValid.Properties.Caption = resources.GetString("checkEdit_RegValid.Properties.Caption");
            // 
            // simpleButton_ModifyPolygon
            // 
            resources.ApplyResources(this.simpleButton_ModifyPolygon, "simpleButton_ModifyPolygon");
            this.simpleButton_ModifyPolygon.Name = "simpleButton_ModifyPolygon";
            this.simpleButton_ModifyPolygon.Click += new System.EventHandler(this.simpleButton_ModifyPolygon_Click);
            // 
            // panelControl_RegClipParams
            // 
            this.panelControl_RegClipParams.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_RegClipParams.Controls.Add(this.labelControl8);
            this.panelControl_RegClipParams.Controls.Add(this.comboBoxEdit_RegInfo);
            resources.ApplyResources(this.panelControl_RegClipParams, "panelControl_RegClipParams");
            this.panelControl_RegClipParams.Name = "panelControl_RegClipParams";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // comboBoxEdit_RegInfo
            // 
            resources.ApplyResources(this.comboBoxEdit_RegInfo, "comboBoxEdit_RegInfo");
            this.comboBoxEdit_RegInfo.Name = "comboBoxEdit_RegInfo";
            this.comboBoxEdit_RegInfo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_RegInfo.Properties.Buttons"))))});
            this.comboBoxEdit_RegInfo.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_RegInfo.Properties.Items"),
            resources.GetString("comboBoxEdit_RegInfo.Properties.Items1"),
            resources.GetString("comboBoxEdit_RegInfo.Properties.Items2")});
            this.comboBoxEdit_RegInfo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // comboBoxEdit_AttOperate
            // 
            resources.ApplyResources(this.comboBoxEdit_AttOperate, "comboBoxEdit_AttOperate");
            this.comboBoxEdit_AttOperate.Name = "comboBoxEdit_AttOperate";
            this.comboBoxEdit_AttOperate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_AttOperate.Properties.Buttons"))))});
            this.comboBoxEdit_AttOperate.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_AttOperate.Properties.Items"),
            resources.GetString("comboBoxEdit_AttOperate.Properties.Items1"),
            resources.GetString("comboBoxEdit_AttOperate.Properties.Items2")});
            this.comboBoxEdit_AttOperate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // spinEdit_Tolerance
            // 
            resources.ApplyResources(this.spinEdit_Tolerance, "spinEdit_Tolerance");
            this.spinEdit_Tolerance.Name = "spinEdit_Tolerance";
            this.spinEdit_Tolerance.Properties.Appearance.Options.UseTextOptions = true;
            this.spinEdit_Tolerance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.spinEdit_Tolerance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEdit_Tolerance.Properties.Buttons"))), resources.GetString("spinEdit_Tolerance.Properties.Buttons1"), ((int)(resources.GetObject("spinEdit_Tolerance.Properties.Buttons2"))), ((bool)(resources.GetObject("spinEdit_Tolerance.Properties.Buttons3"))), ((bool)(resources.GetObject("spinEdit_Tolerance.Properties.Buttons4"))), ((bool)(resources.GetObject("spinEdit_Tolerance.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("spinEdit_Tolerance.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("spinEdit_Tolerance.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("spinEdit_Tolerance.Properties.Buttons8"), resources.GetObject("spinEdit_Tolerance.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("spinEdit_Tolerance.Properties.Buttons10"))), ((bool)(resources.GetObject("spinEdit_Tolerance.Properties.Buttons11"))))});
            this.spinEdit_Tolerance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.spinEdit_Tolerance_KeyPress);
            // 
            // comboBoxEdit_ClipType
            // 
            resources.ApplyResources(this.comboBoxEdit_ClipType, "comboBoxEdit_ClipType");
            this.comboBoxEdit_ClipType.Name = "comboBoxEdit_ClipType";
            this.comboBoxEdit_ClipType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_ClipType.Properties.Buttons"))))});
            this.comboBoxEdit_ClipType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_ClipType.Properties.Items"),
            resources.GetString("comboBoxEdit_ClipType.Properties.Items1")});
            this.comboBoxEdit_ClipType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // simpleButton_Clip
            // 
            resources.ApplyResources(this.simpleButton_Clip, "simpleButton_Clip");
            this.simpleButton_Clip.Name = "simpleButton_Clip";
            this.simpleButton_Clip.Click += new System.EventHandler(this.simpleButton_Clip_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // panelControl_ClipRegFile
            // 
            this.panelControl_ClipRegFile.AlwaysScrollActiveControlIntoView = false;
            this.panelControl_ClipRegFile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_ClipRegFile.Controls.Add(this.labelControl3);
            resources.ApplyResources(this.panelControl_ClipRegFile, "panelControl_ClipRegFile");
            this.panelControl_ClipRegFile.Name = "panelControl_ClipRegFile";
            // 
            // panelControl_LayersAndParams
            // 
            this.panelControl_LayersAndParams.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_LayersAndParams.Controls.Add(this.groupControl_ClipedLayers);
            this.panelControl_LayersAndParams.Controls.Add(this.panelControl_Params);
            resources.ApplyResources(this.panelControl_LayersAndParams, "panelControl_LayersAndParams");
            this.panelControl_LayersAndParams.Name = "panelControl_LayersAndParams";
            // 
            // panelControl_Params
            // 
            this.panelControl_Params.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Params.Controls.Add(this.groupControl_ClipParams);
            resources.ApplyResources(this.panelControl_Params, "panelControl_Params");
            this.panelControl_Params.Name = "panelControl_Params";
            // 
            // panelControl_Whole
            // 
            resources.ApplyResources(this.panelControl_Whole, "panelControl_Whole");
            this.panelControl_Whole.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Whole.Controls.Add(this.panelControl_LayersAndParams);
            this.panelControl_Whole.Controls.Add(this.panelControl_ClipRegFile);
            this.panelControl_Whole.Name = "panelControl_Whole";
            // 
            // checkEdit_ClipAOI
            // 
            resources.ApplyResources(this.checkEdit_ClipAOI, "checkEdit_ClipAOI");
            this.checkEdit_ClipAOI.Name = "checkEdit_ClipAOI";
            this.checkEdit_ClipAOI.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit_ClipAOI.Properties.AutoWidth = true;
            // 
            // ClipForm
            // 
            this.AcceptButton = this.simpleButton_Clip;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.panelControl_Whole);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_Clip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClipForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_ClipedLayers)).EndInit();
            this.groupControl_ClipedLayers.ResumeLayout(false);
            this.groupControl_ClipedLayers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Postfix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Prefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SelectAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_SavePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_RasType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_ClipParams)).EndInit();
            this.groupControl_ClipParams.ResumeLayout(false);
            this.groupControl_ClipParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_RegValid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_RegClipParams)).EndInit();
            this.panelControl_RegClipParams.ResumeLayout(false);
            this.panelControl_RegClipParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_RegInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_AttOperate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Tolerance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ClipType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_ClipRegFile)).EndInit();
            this.panelControl_ClipRegFile.ResumeLayout(false);
            this.panelControl_ClipRegFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_LayersAndParams)).EndInit();
            this.panelControl_LayersAndParams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Params)).EndInit();
            this.panelControl_Params.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Whole)).EndInit();
            this.panelControl_Whole.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ClipAOI.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
