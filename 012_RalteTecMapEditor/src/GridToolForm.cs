/*
 * Dialog that collects a rectangular extent, a unit, a grid layout and label options, turns them
 * into a spatial reference, range and grid style on a MapGrid, and then builds the grid into a new
 * feature set. The OK handler drives the path. SaveUI validates the extent with CheckUIValue and
 * picks a unit code and a default spatial reference with GetDefSRS. SaveStyle then writes the
 * controls into initGridStyle, which is applied to mapGrid before Make runs. initGridStyle is
 * shared state: the style selector replaces it, InitUI copies it back into the controls, and
 * TransUint converts cell sizes in both directions using whichever unit is currently selected. The
 * EditValueChanging handlers reject non-numeric or out-of-range numbers while they are typed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.GeoMap;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// Holds the map passed in, the MapGrid being configured and a working GridStyle, all kept for
    /// the dialog's lifetime and read by the save and event methods below.
    /// </summary>
    public class GridToolForm : DevExpress.XtraEditors.XtraForm
    {
        #region 预定义数据
        // 当前地图
        private RalteTec.GeoMap.Map currentMap = null;
        // 网格数据
        private RalteTec.GeoMap.MapGrid mapGrid = null;
        // 初始化的网格符号
        private RalteTec.GeoMap.GridStyle initGridStyle = null;
        #endregion


        #region 初始化函数
        /// <summary>
        /// map may be null. After the designer has wired the handlers, the defaults are set: unit
        /// index 2 and grid type index 0. The grid type index change handler then enables the row
        /// and column count fields and disables the cell size fields.
        /// </summary>
        public GridToolForm(RalteTec.GeoMap.Map map)
        {
            InitializeComponent();

            // 设置当前地图指针
            currentMap = map;

            // 设置网格对象符号  
            mapGrid = new RalteTec.GeoMap.MapGrid();
            // The working style starts from a Clone of the fresh MapGrid's style. It reaches
            // mapGrid again only through SetStyle in SaveUI.
            initGridStyle = mapGrid.GetStyle().Clone() as RalteTec.GeoMap.GridStyle;

            // 判断地图对象是否为空
            if (currentMap == null)
            {
                // With no map there is nothing to add the new data to, so the option is unchecked
                // and locked. simpleButton_OK_Click then passes null to FrameXcls.Create.
                checkEdit_AddToMap.Checked = false;
                checkEdit_AddToMap.Enabled = false;
            }

            // 设置UI中默认单位
            comboBoxEdit_Unit.SelectedIndex = 2; // 米

            // 设置UI中默认网格类型
            comboBoxEdit_GridType.SelectedIndex = 0; // 直加密或近似
        }

        /// <summary>
        /// 得到默认的地理坐标系或投影坐标系
        /// </summary>
        /// <param name="bGeoSrs">是否是地理坐标系</param>
        /// <returns></returns>
        private RalteTec.GeoObjects.SpatialRef.SRefData GetDefSRS(bool bGeoSrs, RalteTec.GeoObjects.SpatialRef.SRefLenUnit unit)
        {
            // Stays null when the temporary database cannot be opened, and the caller then
            // receives null.
            RalteTec.GeoObjects.SpatialRef.SRefData returnData = null;

            RalteTec.GeoDataBase.DataBase gdb = RalteTec.GeoDataBase.DataBase.OpenTempDB();
            if (gdb != null)
            {
                int id = 0;
                if (bGeoSrs)
                {
                    // Geographic branch: the reference is looked up by its stored name and keeps
                    // its own unit, so the unit argument is ignored here.
                    id = gdb.SpatialRefMng.GetID("地理坐标系(西安)_度");
                    returnData = gdb.SpatialRefMng.Get(id).Clone();
                }
                else
                {
                    // Projected branch: the unit argument is applied to the cloned reference, so
                    // indices 2 and 3 produce references that differ only in Unit.
                    id = gdb.SpatialRefMng.GetID("高斯大地坐标系_西安80_39带3_北");
                    returnData = gdb.SpatialRefMng.Get(id).Clone();
                    returnData.Unit = unit;
                }

                // Freed only after the reference has been fetched and cloned, and only when it was
                // opened.
                RalteTec.GeoDataBase.DataBase.FreeTempDB(gdb);
            }

            return returnData;
        }
        #endregion

        #region 界面和数据交互
        /// <summary>
        /// UI中的值转换为标准值，或者标准
        /// </summary>
        /// <param name="value">数据值</param>
        /// <param name="bVauleToStandard">true：单位数据值转换为标准值；false：单位标准值转换为数据值</param>
        /// <returns></returns>
        private double TransUint(double value, bool bVauleToStandard = true)
        {
            // Only unit indices 0 and 3 convert. Indices 1 and 2, or any other value, return the
            // input unchanged. Example with index 3: 2.5 to standard gives 2500, and 2500 back
            // gives 2.5. Because it reads the current unit selection, callers must set the unit
            // combo before converting.
            double returnValue = value;
            switch (comboBoxEdit_Unit.SelectedIndex)
            {
                case 0: // 度分秒
                    if (bVauleToStandard)
                    {
                        returnValue = RalteTec.GeoObjects.SpatialRef.AngleConvert.DMSToD(returnValue);
                    }
                    else
                    {
                        returnValue = RalteTec.GeoObjects.SpatialRef.AngleConvert.DToDMS(returnValue);
                    }
                    break;
                case 3: // 千米
                    if (bVauleToStandard)
                    {
                        returnValue *= 1000;
                    }
                    else
                    {
                        returnValue /= 1000;
                    }
                    break;

            }
            return returnValue;
        }

        /// <summary>
        /// 检查UI上数据值
        /// </summary>
        /// <returns></returns>
        private bool CheckUIValue()
        {
            // 范围数据
            RalteTec.GeoObjects.Geometry.Rect rect = new RalteTec.GeoObjects.Geometry.Rect();
            try
            {
                rect.XMin = Convert.ToDouble(textEdit_XMin.Text);
                rect.XMax = Convert.ToDouble(textEdit_XMax.Text);
                rect.YMin = Convert.ToDouble(textEdit_YMin.Text);
                rect.YMax = Convert.ToDouble(textEdit_YMax.Text);
            }
            catch
            {
                return false;
            }

            // Width and height must be strictly positive. XMin 10 and XMax 10 is rejected, as is
            // any reversed pair.
            if (rect.XMax <= rect.XMin || rect.YMax <= rect.YMin)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 保存UI的符号样式
        /// </summary>
        /// <returns></returns>
        private bool SaveStyle()
        {
            // Returns false without touching the controls when there is no working style or no
            // info to fill, for example after the selector returned something that is not a
            // GridStyle.
            if(initGridStyle == null)
            {
                return false;
            }

            // 获取制作网格符号
            GridInfo gridInfo = initGridStyle.GetInfo();
            if(gridInfo == null)
            {
                return false;
            }

            // 设置网格单位
            if (comboBoxEdit_Unit.SelectedIndex == 0 || comboBoxEdit_Unit.SelectedIndex == 1)
            {
                // Indices 0 and 1 give Type 1, and indices 2 and 3 give Type 0. InitUI reads Type
                // back to restore the unit family.
                gridInfo.Type = 1;
            }
            else
            { 
                gridInfo.Type = 0;
            }

            // 网格类型
            try
            {
                // Case 0 takes row and column counts. Cases 1 and 2 take cell sizes converted to
                // standard units through TransUint. A count outside the Int16 range, such as
                // 40000, throws OverflowException, and the method returns false before SetInfo, so
                // initGridStyle keeps its old info.
                switch (comboBoxEdit_GridType.SelectedIndex)
                {
                    case 0: // 直加密或近似
                        gridInfo.Cxy = 3;
                        gridInfo.Ny = Convert.ToInt16(textEdit_RowNum.Text);
                        gridInfo.Nx = Convert.ToInt16(textEdit_ColumnNum.Text);
                        break;
                    case 1: // 直加密
                        gridInfo.Cxy = 0;
                        gridInfo.Dx = TransUint(Convert.ToDouble(textEdit_CellWidth.Text), true);
                        gridInfo.Dy = TransUint(Convert.ToDouble(textEdit_CellHeight.Text), true);
                        break;
                    case 2: // 近似
                        gridInfo.Cxy = 1;
                        gridInfo.Dx = TransUint(Convert.ToDouble(textEdit_CellWidth.Text), true);
                        gridInfo.Dy = TransUint(Convert.ToDouble(textEdit_CellHeight.Text), true);
                        break;
                }
            }
            catch
            {
                return false;
            }

            // 是否制作内图廓标注
            if (checkEdit_HasLabel.Checked)
            {
                gridInfo.Coord = 1; // 制作
            }
            else
            {
                gridInfo.Coord = 0; // 不制作
            }

            // 是否间隔显示
            if (checkEdit_GapLabel.Checked)
            {
                gridInfo.MidNote = 1; // 间隔
            }
            else
            {
                gridInfo.MidNote = 0; // 全部
            }

            //设置样式
            initGridStyle.SetInfo(gridInfo);

            // True only after SetInfo has stored the values in initGridStyle, which SaveUI and the
            // style selector rely on.
            return true;
        }

        /// <summary>
        /// 保存UI数据
        /// </summary>
        /// <returns></returns>
        private bool SaveUI()
        {
            // Order matters: the extent is validated first so the parses below cannot throw. The
            // SRS is set before the range, the style is applied only after SaveStyle succeeds, and
            // the density counts come last.
            if (!CheckUIValue())
            {
                return false;
            }

            bool bGeoSrs = false;     // 地理或投影坐标系
            // A unit code is chosen by unit index. Indices 0 and 1 also select a geographic
            // reference. The same byte is cast to SRefLenUnit for GetDefSRS and passed unchanged
            // to SetRange.
            byte unit = 2;             // 单位
            switch (comboBoxEdit_Unit.SelectedIndex)
            {
                case 0: // 度分秒
                    unit = 0X4;
                    bGeoSrs = true;
                    break;
                case 1: // 十进制度
                    unit = 0X5; ;
                    bGeoSrs = true;
                    break;
                case 2: // 米
                    unit = 0x2;
                    break;
                case 3: // 千米
                    unit = 0XA; ;
                    break;
                default:
                    unit = 0x2;
                    break;
            }

            // 范围数据
            RalteTec.GeoObjects.Geometry.Rect rect = new RalteTec.GeoObjects.Geometry.Rect();
            // Reparses the text CheckUIValue just accepted, so XMax > XMin and YMax > YMin hold
            // here.
            rect.XMin = Convert.ToDouble(textEdit_XMin.Text);
            rect.XMax = Convert.ToDouble(textEdit_XMax.Text);
            rect.YMin = Convert.ToDouble(textEdit_YMin.Text);
            rect.YMax = Convert.ToDouble(textEdit_YMax.Text);

            // 初始化默认的SRS值
            RalteTec.GeoObjects.SpatialRef.SRefData srs = GetDefSRS(bGeoSrs, (RalteTec.GeoObjects.SpatialRef.SRefLenUnit)unit);

            // 设置SRS值
            mapGrid.SetSrs(srs);

            // 设置范围和单位值
            mapGrid.SetRange(rect, unit);

            // 设置比例尺
            mapGrid.Scale = 1000;

            //设置网格显示样式
            if (SaveStyle())
            {
                // Replaces the grid's style with the working style only when SaveStyle filled it.
                // Otherwise SaveUI fails with the SRS and range already set on mapGrid.
                mapGrid.SetStyle(initGridStyle);
            }
            else
            {
                return false;
            }

            // 设置行数加密
            try
            {
                // Convert.ToInt32 on a null EditValue gives 0, while non-numeric text throws and
                // makes SaveUI return false. The row field feeds the X property and the column
                // field feeds the Y property.
                int gridXDenNum = Convert.ToInt32(textEdit_RowInsert.EditValue);
                int gridYDenNum = Convert.ToInt32(textEdit_ColumnInsert.EditValue);
                mapGrid.SetProperty("SetGridXDenNum", gridXDenNum);
                mapGrid.SetProperty("SetGridYDenNum", gridYDenNum);
            }
            catch
            {
                return false;
            }

            // True means mapGrid has its SRS, range, scale, style and density counts and is ready
            // for Make.
            return true;
        }

        /// <summary>
        /// 设置界面的默认数据
        /// </summary>
        /// <returns></returns>
        private bool InitUI(RalteTec.GeoMap.GridStyle gridSty)
        {
            // Returns false for a null style or null info and leaves every control as it was.
            if(gridSty == null)
            {
                return false;
            }

            // 获取制作网格符号
            GridInfo gridInfo = gridSty.GetInfo();
            if (gridInfo == null)
            {
                return false;
            }

            // 设置UI中单位
            if (gridInfo.Type == 1)
            {
                // The unit combo changes only when its current index belongs to the other family,
                // so a choice between 0 and 1, or between 2 and 3, survives. This runs before the
                // cell sizes below because TransUint reads that index.
                if (comboBoxEdit_Unit.SelectedIndex != 0 && comboBoxEdit_Unit.SelectedIndex != 1)
                {
                    // 默认十进制度
                    comboBoxEdit_Unit.SelectedIndex = 1;
                }
            }
            else
            {
                if(comboBoxEdit_Unit.SelectedIndex != 2 && comboBoxEdit_Unit.SelectedIndex != 3)
                {
                    // 默认米
                    comboBoxEdit_Unit.SelectedIndex = 2;
                }
            }

            // 设置UI中内图廓标注
            if (gridInfo.Coord == 1)
            {
                // Coord 1 checks the label box and any other value clears it. Checking it also
                // enables the annotation button through checkEdit_Label_CheckedChanged.
                checkEdit_HasLabel.Checked = true; 
            }
            else
            {
                checkEdit_HasLabel.Checked = false; 
            }

            // 设置UI中标注间隔显示
            if (gridInfo.MidNote == 1)
            {
                checkEdit_GapLabel.Checked = true;
            }
            else
            {
                checkEdit_GapLabel.Checked = false; 
            }

            // 设置UI中网格类型
            switch (gridInfo.Cxy)
            {
                // Cxy 0 and 1 select grid types 1 and 2, with sizes converted back to display
                // units. Cxy 2 and 3 both select type 0 with row and column counts. Any other Cxy
                // leaves the grid type and its fields untouched.
                case 0: // 直加密
                    comboBoxEdit_GridType.SelectedIndex = 1;
                    textEdit_CellWidth.EditValue = TransUint(gridInfo.Dx, false);
                    textEdit_CellHeight.EditValue = TransUint(gridInfo.Dy, false);
                    break;
                case 1: // 近似
                    comboBoxEdit_GridType.SelectedIndex = 2;
                    textEdit_CellWidth.EditValue = TransUint(gridInfo.Dx, false); 
                    textEdit_CellHeight.EditValue = TransUint(gridInfo.Dy, false);
                    break;
                case 2: // 直加密或近似
                case 3: // 直加密或近似
                    comboBoxEdit_GridType.SelectedIndex = 0;
                    textEdit_RowNum.Text = gridInfo.Ny.ToString(); 
                    textEdit_ColumnNum.Text = gridInfo.Nx.ToString(); 
                    break;
            }

            // Reaching here means every control that has a matching info field was updated.
            return true;
        }
        #endregion

        #region 事件处理函数

        /// <summary>
        /// 选择网格数据保存目录按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEdit_URL_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The path text is set only from this dialog. A cancelled dialog keeps the previous
            // path.
            UI.Controls.GDBSelectFolderDialog dlg = new UI.Controls.GDBSelectFolderDialog();
            dlg.FolderType = UI.Controls.FolderType.All;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                buttonEdit_URL.Text = dlg.SelectedPath;
            }
        }
      
        // 取消按钮
        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        // 确定按钮
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // 保存数据
            if(!SaveUI())
            {
                // Invalid input keeps the dialog open with a message, and nothing is created.
                PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_WrongUIData);
                return;
            }

            // 创建属性类
            FrameXcls frameXcls = new FrameXcls();
            // Uses the chosen folder and class name, and passes the map only when add-to-map is
            // checked. If creation fails, the method returns without a message and the dialog
            // stays open.
            if (!frameXcls.Create(buttonEdit_URL.Text, checkEdit_ClsName.Text, this.checkEdit_AddToMap.Checked ? currentMap : null))
            {
                return;
            }

            // 创建画布
            RalteTec.GeoMap.DataCanvas vlayer = new RalteTec.GeoMap.DataCanvas(frameXcls.GetReg(), frameXcls.GetLin(), frameXcls.GetPnt(), frameXcls.GetAnn());

            // 制作网格
            if (!mapGrid.Make(vlayer))
            {
                // A failed Make only shows a message. The data set is still closed and the dialog
                // still ends with OK.
                PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_CreateGridFaild);
            }

            // 关闭数据集
            frameXcls.Close();

            // 对话框关闭
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // 网格内图廓标注
        private void simpleButton_Anno_Click(object sender, EventArgs e)
        {
            // 标注字符属性
            RalteTec.GeoObjects.Info.TextAnnInfo textAnnInfo = simpleButton_Anno.Tag as RalteTec.GeoObjects.Info.TextAnnInfo;
            // Tag holds the annotation settings. Without them there is nothing to edit, and the
            // click does nothing.
            if (textAnnInfo == null)
            {
                return;
            }
            // The editor works on a clone, and Tag is replaced only on OK, so Cancel leaves the
            // stored settings as they were.
            RalteTec.GeoObjects.Info.GeomInfo cloneInfo = textAnnInfo.Clone() as RalteTec.GeoObjects.Info.GeomInfo;

            // 弹出窗口
            Desktop.UI.Controls.EditGraphParam gdbGeomNote = new Desktop.UI.Controls.EditGraphParam(null, cloneInfo);
            if (gdbGeomNote.ShowDialog() == DialogResult.OK)
            {
                textAnnInfo = cloneInfo as RalteTec.GeoObjects.Info.TextAnnInfo;
                simpleButton_Anno.Tag = textAnnInfo;
            }
        }

        // 样式选择
        private void simpleButton_StyleSelect_Click(object sender, EventArgs e)
        {
            // 设置网格显示样式
            if (!SaveStyle())
            {
                // SaveStyle runs first so the selector opens on a style that matches the current
                // controls. If the controls hold invalid values, the selector is not shown.
                return;
            }

            // 加载符号
            Desktop.UI.Controls.StyleLibSelectorForm gridForm = new Desktop.UI.Controls.StyleLibSelectorForm();
            List<SystemLibrary> gridLyt = new List<SystemLibrary>();
            // Collects every system library by index so the selector can offer grid styles from
            // all of them.
            int count = SystemLibrarys.GetSystemLibrarys().Count;
            for (int i = 0; i < count; i++)
            {
                gridLyt.Add(SystemLibrarys.GetSystemLibrarys().GetSystemLibrary(i));
            }
            gridForm.InitForm(StyleElementType.GridSty, gridLyt, initGridStyle, -1, true);

            // 制作网格符号
            if (gridForm.ShowDialog() == DialogResult.OK)
            {
                // If the returned style is not a GridStyle, the field becomes null. InitUI and
                // SaveStyle then return false until another style is chosen.
                initGridStyle = gridForm.Style as RalteTec.GeoMap.GridStyle;

                // 设置UI
                InitUI(initGridStyle);
            }
        }

        // 网格类型改变事件处理
        private void comboBoxEdit_GridType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Case 0 enables the counts and disables the sizes, and cases 1 and 2 do the reverse,
            // matching the fields SaveStyle reads. Cases 1 and 2 differ only in the captions of
            // labelControl4 and labelControl10.
            switch (comboBoxEdit_GridType.SelectedIndex)
            {
                case 0: // 直加密或近似
                    textEdit_CellHeight.Enabled = false;
                    textEdit_CellWidth.Enabled = false;
                    textEdit_RowNum.Enabled = true;
                    textEdit_ColumnNum.Enabled = true;
                    labelControl4.Text = Plugin.Properties.Resources.String_CellWidth +  ":";
                    labelControl10.Text = Plugin.Properties.Resources.String_CellHeight + ":";
                    break;
                case 1: // 直加密
                    textEdit_CellHeight.Enabled = true;
                    textEdit_CellWidth.Enabled = true;
                    textEdit_RowNum.Enabled = false;
                    textEdit_ColumnNum.Enabled = false;
                    labelControl4.Text = "X " + Plugin.Properties.Resources.String_DirectApproximate + ":";
                    labelControl10.Text = "Y " + Plugin.Properties.Resources.String_DirectApproximate + ":";
                    break;
                case 2: // 近似
                    textEdit_CellHeight.Enabled = true;
                    textEdit_CellWidth.Enabled = true;
                    textEdit_RowNum.Enabled = false;
                    textEdit_ColumnNum.Enabled = false;
                    labelControl4.Text = Plugin.Properties.Resources.String_CellWidth + ":";
                    labelControl10.Text = Plugin.Properties.Resources.String_CellHeight + ":";
                    break;
            }
        }

        // 网格标注改变
        private void checkEdit_Label_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to both the label and gap check boxes but reads only HasLabel, so the
            // annotation button follows HasLabel alone.
            simpleButton_Anno.Enabled = checkEdit_HasLabel.Checked;
        }

        // 行数和列数改变
        private void textEdit_RowColumnNum_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Null or empty values pass, so a field can be cleared, and SaveStyle then fails to
            // parse it. Non-numeric text leaves iValue at 0, so both the catch and the <= 0 check
            // cancel. For example, "0" and "-3" are rejected and "12" is accepted.
            if (e.NewValue != null)
            {
                string strValue = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(strValue))
                {
                    int iValue = 0;
                    try
                    {
                        iValue = Convert.ToInt32(strValue);
                    }
                    catch
                    {
                        ((CancelEventArgs)e).Cancel = true;
                    }
                    
                    if (iValue <= 0)
                    {
                        ((CancelEventArgs)e).Cancel = true;
                    }
                }
            }
        }

        // 宽度和高度改变
        private void textEdit_CellWidthHeight_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Same rule for cell sizes as decimals: "0.5" is accepted, while "0" and "-1" are
            // rejected. Text that will not parse is cancelled by the catch.
            if (e.NewValue != null)
            {
                string strValue = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(strValue))
                {
                    double dValue = 0;
                    try
                    {
                        dValue = Convert.ToDouble(strValue);
                    }
                    catch
                    {
                        ((CancelEventArgs)e).Cancel = true;
                    }

                    if (dValue <= 0)
                    {
                        ((CancelEventArgs)e).Cancel = true;
                    }
                }
            }
        }

        // 加密行数和列数改变
        private void textEdit_RowColumnInsert_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Zero is allowed here, unlike for the row and column counts, and "-1" is rejected.
            // Text that will not parse is cancelled by the catch alone, since iValue stays 0.
            if (e.NewValue != null)
            {
                string strValue = e.NewValue.ToString();
                if (!string.IsNullOrEmpty(strValue))
                {
                    int iValue = 0;
                    try
                    {
                        iValue = Convert.ToInt32(strValue);
                    }
                    catch
                    {
                        ((CancelEventArgs)e).Cancel = true;
                    }

                    if (iValue < 0)
                    {
                        ((CancelEventArgs)e).Cancel = true;
                    }
                }
            }
        }

        #endregion

        #region 自动生成
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose. The base class always
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridToolForm));
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEdit_Unit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_YMax = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_YMin = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_XMax = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_XMin = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_GridType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_ColumnInsert = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ColumnNum = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CellHeight = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_RowInsert = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_RowNum = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CellWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton_StyleSelect = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Anno = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_GapLabel = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_HasLabel = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_AddFrm = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox3 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_AddToMap = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEdit_URL = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_ClsName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_YMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_YMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_GridType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ColumnInsert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ColumnNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CellHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RowInsert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RowNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CellWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_GapLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_HasLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AddFrm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AddToMap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_URL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ClsName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.comboBoxEdit_Unit);
            this.groupBox1.Controls.Add(this.textEdit_YMax);
            this.groupBox1.Controls.Add(this.textEdit_YMin);
            this.groupBox1.Controls.Add(this.textEdit_XMax);
            this.groupBox1.Controls.Add(this.textEdit_XMin);
            this.groupBox1.Controls.Add(this.labelControl9);
            this.groupBox1.Controls.Add(this.labelControl8);
            this.groupBox1.Controls.Add(this.labelControl3);
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Controls.Add(this.labelControl1);
            this.groupBox1.Name = "groupBox1";
            // 
            // comboBoxEdit_Unit
            // 
            resources.ApplyResources(this.comboBoxEdit_Unit, "comboBoxEdit_Unit");
            this.comboBoxEdit_Unit.Name = "comboBoxEdit_Unit";
            this.comboBoxEdit_Unit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Unit.Properties.Buttons"))))});
            this.comboBoxEdit_Unit.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_Unit.Properties.Items"),
            resources.GetString("comboBoxEdit_Unit.Properties.Items1"),
            resources.GetString("comboBoxEdit_Unit.Properties.Items2"),
            resources.GetString("comboBoxEdit_Unit.Properties.Items3")});
            this.comboBoxEdit_Unit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // textEdit_YMax
            // 
            resources.ApplyResources(this.textEdit_YMax, "textEdit_YMax");
            this.textEdit_YMax.Name = "textEdit_YMax";
            this.textEdit_YMax.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_YMax.Properties.Mask.MaskType")));
            // 
            // textEdit_YMin
            // 
            resources.ApplyResources(this.textEdit_YMin, "textEdit_YMin");
            this.textEdit_YMin.Name = "textEdit_YMin";
            this.textEdit_YMin.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_YMin.Properties.Mask.MaskType")));
            // 
            // textEdit_XMax
            // 
            resources.ApplyResources(this.textEdit_XMax, "textEdit_XMax");
            this.textEdit_XMax.Name = "textEdit_XMax";
            this.textEdit_XMax.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_XMax.Properties.Mask.MaskType")));
            // 
            // textEdit_XMin
            // 
            resources.ApplyResources(this.textEdit_XMin, "textEdit_XMin");
            this.textEdit_XMin.Name = "textEdit_XMin";
            this.textEdit_XMin.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_XMin.Properties.Mask.MaskType")));
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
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
            // comboBoxEdit_GridType
            // 
            resources.ApplyResources(this.comboBoxEdit_GridType, "comboBoxEdit_GridType");
            this.comboBoxEdit_GridType.Name = "comboBoxEdit_GridType";
            this.comboBoxEdit_GridType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_GridType.Properties.Buttons"))))});
            this.comboBoxEdit_GridType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_GridType.Properties.Items"),
            resources.GetString("comboBoxEdit_GridType.Properties.Items1"),
            resources.GetString("comboBoxEdit_GridType.Properties.Items2")});
            this.comboBoxEdit_GridType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_GridType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_GridType_SelectedIndexChanged);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // textEdit_ColumnInsert
            // 
            resources.ApplyResources(this.textEdit_ColumnInsert, "textEdit_ColumnInsert");
            this.textEdit_ColumnInsert.Name = "textEdit_ColumnInsert";
            this.textEdit_ColumnInsert.Properties.Mask.EditMask = resources.GetString("textEdit_ColumnInsert.Properties.Mask.EditMask");
            this.textEdit_ColumnInsert.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_ColumnInsert.Properties.Mask.MaskType")));
            this.textEdit_ColumnInsert.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_RowColumnInsert_EditValueChanging);
            // 
            // textEdit_ColumnNum
            // 
            resources.ApplyResources(this.textEdit_ColumnNum, "textEdit_ColumnNum");
            this.textEdit_ColumnNum.Name = "textEdit_ColumnNum";
            this.textEdit_ColumnNum.Properties.Mask.EditMask = resources.GetString("textEdit_ColumnNum.Properties.Mask.EditMask");
            this.textEdit_ColumnNum.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_ColumnNum.Properties.Mask.MaskType")));
            this.textEdit_ColumnNum.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_RowColumnNum_EditValueChanging);
            // 
            // textEdit_CellHeight
            // 
            resources.ApplyResources(this.textEdit_CellHeight, "textEdit_CellHeight");
            this.textEdit_CellHeight.Name = "textEdit_CellHeight";
            this.textEdit_CellHeight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_CellHeight.Properties.Mask.MaskType")));
            this.textEdit_CellHeight.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_CellWidthHeight_EditValueChanging);
            // 
            // textEdit_RowInsert
            // 
            resources.ApplyResources(this.textEdit_RowInsert, "textEdit_RowInsert");
            this.textEdit_RowInsert.Name = "textEdit_RowInsert";
            this.textEdit_RowInsert.Properties.Mask.EditMask = resources.GetString("textEdit_RowInsert.Properties.Mask.EditMask");
            this.textEdit_RowInsert.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_RowInsert.Properties.Mask.MaskType")));
            this.textEdit_RowInsert.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_RowColumnInsert_EditValueChanging);
            // 
            // textEdit_RowNum
            // 
            resources.ApplyResources(this.textEdit_RowNum, "textEdit_RowNum");
            this.textEdit_RowNum.Name = "textEdit_RowNum";
            this.textEdit_RowNum.Properties.Mask.EditMask = resources.GetString("textEdit_RowNum.Properties.Mask.EditMask");
            this.textEdit_RowNum.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_RowNum.Properties.Mask.MaskType")));
            this.textEdit_RowNum.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_RowColumnNum_EditValueChanging);
            // 
            // textEdit_CellWidth
            // 
            resources.ApplyResources(this.textEdit_CellWidth, "textEdit_CellWidth");
            this.textEdit_CellWidth.Name = "textEdit_CellWidth";
            this.textEdit_CellWidth.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit_CellWidth.Properties.Mask.MaskType")));
            this.textEdit_CellWidth.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit_CellWidthHeight_EditValueChanging);
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.comboBoxEdit_GridType);
            this.groupBox2.Controls.Add(this.simpleButton_StyleSelect);
            this.groupBox2.Controls.Add(this.simpleButton_Anno);
            this.groupBox2.Controls.Add(this.textEdit_CellHeight);
            this.groupBox2.Controls.Add(this.textEdit_ColumnNum);
            this.groupBox2.Controls.Add(this.textEdit_ColumnInsert);
            this.groupBox2.Controls.Add(this.checkEdit_GapLabel);
            this.groupBox2.Controls.Add(this.checkEdit_HasLabel);
            this.groupBox2.Controls.Add(this.textEdit_CellWidth);
            this.groupBox2.Controls.Add(this.labelControl7);
            this.groupBox2.Controls.Add(this.checkEdit_AddFrm);
            this.groupBox2.Controls.Add(this.labelControl6);
            this.groupBox2.Controls.Add(this.labelControl10);
            this.groupBox2.Controls.Add(this.textEdit_RowNum);
            this.groupBox2.Controls.Add(this.textEdit_RowInsert);
            this.groupBox2.Controls.Add(this.labelControl12);
            this.groupBox2.Controls.Add(this.labelControl11);
            this.groupBox2.Controls.Add(this.labelControl5);
            this.groupBox2.Controls.Add(this.labelControl4);
            this.groupBox2.Name = "groupBox2";
            // 
            // simpleButton_StyleSelect
            // 
            resources.ApplyResources(this.simpleButton_StyleSelect, "simpleButton_StyleSelect");
            this.simpleButton_StyleSelect.Name = "simpleButton_StyleSelect";
            this.simpleButton_StyleSelect.Click += new System.EventHandler(this.simpleButton_StyleSelect_Click);
            // 
            // simpleButton_Anno
            // 
            resources.ApplyResources(this.simpleButton_Anno, "simpleButton_Anno");
            this.simpleButton_Anno.Name = "simpleButton_Anno";
            this.simpleButton_Anno.Click += new System.EventHandler(this.simpleButton_Anno_Click);
            // 
            // checkEdit_GapLabel
            // 
            resources.ApplyResources(this.checkEdit_GapLabel, "checkEdit_GapLabel");
            this.checkEdit_GapLabel.Name = "checkEdit_GapLabel";
            this.checkEdit_GapLabel.Properties.AutoWidth = true;
            this.checkEdit_GapLabel.Properties.Caption = resources.GetString("checkEdit_GapLabel.Properties.Caption");
            this.checkEdit_GapLabel.CheckedChanged += new System.EventHandler(this.checkEdit_Label_CheckedChanged);
            // 
            // checkEdit_HasLabel
            // 
            resources.ApplyResources(this.checkEdit_HasLabel, "checkEdit_HasLabel");
            this.checkEdit_HasLabel.Name = "checkEdit_HasLabel";
            this.checkEdit_HasLabel.Properties.AutoWidth = true;
            this.checkEdit_HasLabel.Properties.Caption = resources.GetString("checkEdit_HasLabel.Properties.Caption");
            this.checkEdit_HasLabel.CheckedChanged += new System.EventHandler(this.checkEdit_Label_CheckedChanged);
            // 
            // checkEdit_AddFrm
            // 
            resources.ApplyResources(this.checkEdit_AddFrm, "checkEdit_AddFrm");
            this.checkEdit_AddFrm.Name = "checkEdit_AddFrm";
            this.checkEdit_AddFrm.Properties.AutoWidth = true;
            this.checkEdit_AddFrm.Properties.Caption = resources.GetString("checkEdit_AddFrm.Properties.Caption");
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.checkEdit_AddToMap);
            this.groupBox3.Controls.Add(this.buttonEdit_URL);
            this.groupBox3.Controls.Add(this.labelControl13);
            this.groupBox3.Controls.Add(this.checkEdit_ClsName);
            this.groupBox3.Controls.Add(this.labelControl14);
            this.groupBox3.Name = "groupBox3";
            // 
            // checkEdit_AddToMap
            // 
            resources.ApplyResources(this.checkEdit_AddToMap, "checkEdit_AddToMap");
            this.checkEdit_AddToMap.Name = "checkEdit_AddToMap";
            this.checkEdit_AddToMap.Properties.AutoWidth = true;
            this.checkEdit_AddToMap.Properties.Caption = resources.GetString("checkEdit_AddToMap.Properties.Caption");
            // 
            // buttonEdit_URL
            // 
            resources.ApplyResources(this.buttonEdit_URL, "buttonEdit_URL");
            this.buttonEdit_URL.Name = "buttonEdit_URL";
            this.buttonEdit_URL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_URL.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_URL.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_URL_ButtonClick);
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // checkEdit_ClsName
            // 
            resources.ApplyResources(this.checkEdit_ClsName, "checkEdit_ClsName");
            this.checkEdit_ClsName.Name = "checkEdit_ClsName";
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Click += new System.EventHandler(this.simpleButton_Cancel_Click);
            // 
            // GridToolForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GridToolForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_YMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_YMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_XMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_GridType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ColumnInsert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ColumnNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CellHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RowInsert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_RowNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CellWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_GapLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_HasLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AddFrm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_AddToMap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_URL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ClsName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit textEdit_ColumnInsert;
        private DevExpress.XtraEditors.TextEdit textEdit_ColumnNum;
        private DevExpress.XtraEditors.TextEdit textEdit_CellHeight;
        private DevExpress.XtraEditors.TextEdit textEdit_YMax;
        private DevExpress.XtraEditors.TextEdit textEdit_YMin;
        private DevExpress.XtraEditors.TextEdit textEdit_RowInsert;
        private DevExpress.XtraEditors.TextEdit textEdit_RowNum;
        private DevExpress.XtraEditors.TextEdit textEdit_CellWidth;
        private DevExpress.XtraEditors.TextEdit textEdit_XMax;
        private DevExpress.XtraEditors.TextEdit textEdit_XMin;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_GridType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Unit;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_StyleSelect;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Anno;
        private DevExpress.XtraEditors.CheckEdit checkEdit_HasLabel;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AddFrm;
        private DevExpress.XtraEditors.GroupControl groupBox3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_AddToMap;
        /// <summary>
        /// The text editor is disabled, so the output folder can come only from the folder dialog.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_URL;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        /// <summary>
        /// A text box despite its prefix. Its text is the class name passed to FrameXcls.Create.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit checkEdit_ClsName;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        /// <summary>
        /// Its CheckedChanged shares the HasLabel handler. SaveStyle maps its state to MidNote, and
        /// InitUI maps it back.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_GapLabel;
        /// <summary>
        /// Filled by the designer and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
    }
}
