/*
 * Lets the user pick an area (polygon) source, a boundary (line) source, or both from a
 * geodatabase. The user then chooses how heights are supplied, either one fixed value or
 * interpolation from point or line files using a chosen field, adjusts grid spacing and counts,
 * and names the results before the import runs through one GeoMapImport instance. Each handler
 * pushes its setting into geoMapImport as soon as the control changes, and UpDateData copies the
 * importer's eight grid values back into the boxes. buttonImport_Click checks the inputs, opens
 * the target database from the result name, passes the height mode, sources and names, runs
 * OnDoImport, and registers each created class with the host. fileList and listBoxH are kept
 * index-aligned, so a list row maps to its height-field entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using DevExpress.XtraEditors;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.GeoDataBase;
using RalteTec.UI.Controls;
using DevExpress.XtraDataLayout;
using RalteTec.PlugUtility;
using DevExpress.XtraSplashScreen;
using RalteTec.G3DMappingBase;
using RalteTec.G3DMapping.Com;

namespace VelvoLor
{
    /// <summary>
    /// Modal import dialog that closes with DialogResult.OK only after a successful import; every
    /// import setting lives in geoMapImport, not in the form.
    /// </summary>
    public class G3DDataImport : DevExpress.XtraEditors.XtraForm
    {
        #region 定义变量

        /// <summary>
        /// Filled from GeoMappingCfg in the Load handler and set to null in Dispose.
        /// </summary>
        private Geo_MapGlobeInfo mapGlobeinfo = null;
        /// <summary>
        /// Holds all import settings and runs the import; disposed together with the form in
        /// Dispose.
        /// </summary>
        public GeoMapImport geoMapImport;
        /// <summary>
        /// One entry per row of listBoxH, in the same order: entry i stores the file of row i and
        /// its chosen height field. Adds, deletes and field choices must change both together.
        /// </summary>
        public List<FileFldFlgSt> fileList = new List<FileFldFlgSt>();
        /// <summary>
        /// Host application, passed to GMRunTime.AddModel so each class created by the import is
        /// added to it.
        /// </summary>
        RalteTec.PluginEngine.IApplication App=null;
        /// <summary>
        /// Created just before OnDoImport and closed and set to null on both outcomes, so the next
        /// import creates a fresh one.
        /// </summary>
        private XProgress.WaitDialog waitDialog = null;
        /// <summary>
        /// True only after a polygon source of the right type has been chosen; together with
        /// OpenS2D it gates the grid-parameter Leave handlers.
        /// </summary>
        public bool OpenS3D = false;
        /// <summary>
        /// Same role as OpenS3D, for the line source.
        /// </summary>
        public bool OpenS2D = false;
        /// <summary>
        /// Last segment name of the chosen result name, set during import and passed on as the area
        /// result name.
        /// </summary>
        private string surfaceName = "";
        /// <summary>
        /// Opened from the result name on an import and dropped when that import does not
        /// succeed, so a retry opens the database (and data set) of the name then given.
        /// </summary>
        private DataBase pGDB = null;
        /// <summary>
        /// True while the import runs; the Escape handler checks it so the dialog is not closed
        /// mid-import.
        /// </summary>
        private bool isRunning = false;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造函数、控件方法
        /// <summary>
        /// geoMapImport is created before InitializeComponent, so no control event raised during
        /// setup can reach a null importer. The fixed height starts at "0.0".
        /// </summary>
        public G3DDataImport(RalteTec.PluginEngine.IApplication hook)
        {
            geoMapImport = new GeoMapImport();
            App = hook;
            InitializeComponent();
            textBoxHeightValue.Text = "0.0";
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Lets the user pick where the area result is saved; the chosen full name is later split
        /// into database, data set and class name.
        /// </summary>
        private void textBoxStrSurfaceModelName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Same dialog as the line-name button, with a polygon-class filter.
            GDBSaveFileDialog dialog = new GDBSaveFileDialog();
            dialog.Filter = "面简单要素类|sfcls";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBoxStrSurfaceModelName.Text = dialog.FileName;
            }
        }

        //线名
        private void textBoxStrLineModeName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Same pattern as the area-name button, for the boundary result name.
            GDBSaveFileDialog dialog = new GDBSaveFileDialog();
            dialog.Filter = "线简单要素类|sfcls";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBoxStrLineModeName.Text = dialog.FileName;
            }
        }

        //开始导入平面地质图
        private void buttonImport_Click(object sender, EventArgs e)
        {
            //判断是否选择了数据
            if ((textBoxStrS3DFclsURL.Text == null || textBoxStrS3DFclsURL.Text == "")
                && (textBoxStrS2DFclsURL.Text == null || textBoxStrS2DFclsURL.Text == ""))
            {
                // At least one source, area or boundary, must be chosen before anything else is
                // checked.
                MessageBox.Show("请添加需要导入的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if ((textBoxStrSurfaceModelName.Text == null || textBoxStrSurfaceModelName.Text == "")
                && (textBoxStrLineModeName.Text == null || textBoxStrLineModeName.Text == ""))
            {
                // At least one result name is required. A name is filled in only when its source
                // is chosen, so a name without its source is not expected.
                MessageBox.Show("请输入三维地质区名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Two distinct classes are created, so equal names are rejected. Both empty never
            // reaches here, and one empty with one filled always differs.
            if (textBoxStrSurfaceModelName.Text == textBoxStrLineModeName.Text)
            {
                MessageBox.Show("三维地质区名称和三维地质边界名称不能相同！", "提示");
                return;
            }
            // checkName comes from the area result name and is looked up as a Geologic3D class in
            // the database of the area source, so the import stops early if a result of that name
            // already exists.
            string checkName = ComFunClass.GetName(textBoxStrSurfaceModelName.Text);

            DataBase pDB = null;
            string gdbPath = ComFunClass.GetGDBPath(textBoxStrS3DFclsURL.Text);
            // pDB is used only for the existence check. The database that receives the results is
            // opened separately from the result name further down.
            pDB = DataBase.OpenByURL(gdbPath);
            if (pDB != null)
            {
                // A positive id means a class of that type and name is already present.
                int xClsId = pDB.XClsIsExist(XClsType.Geologic3D, checkName);

                if (xClsId > 0)
                {
                    MessageBox.Show("数据库存在当前结果数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Mode 1 is height interpolation, set by the radio buttons. It needs at least one
            // height file, and the whole list, including entries whose field is still empty, is
            // handed to the importer with its count.
            if (geoMapImport.m_iHeiType == 1)
            {
                int listCount = fileList.Count;
                if (listCount < 1)
                {
                    MessageBox.Show("请添加并选择有效高程字段！", "提示");
                    return;
                }
                for (int i = 0; i < listCount; i++)
                {
                    if (fileList[i].lFldName == "")
                    {
                        continue;
                    }
                }
                geoMapImport.OnSetFileFldFlg(fileList.ToArray(), listCount);
            }

            // The database and data set come from the area result name when it is set, otherwise
            // from the boundary name.
            string surfaceFullName = "";
            string strGDBPickName = "/sfcls/";
            int dataInde = 0;
            if (textBoxStrSurfaceModelName.Text != "")
            {
                surfaceFullName = textBoxStrSurfaceModelName.Text;
            }
            else if (textBoxStrLineModeName.Text != "")
            {
                surfaceFullName = textBoxStrLineModeName.Text;
            }
            surfaceName = ComFunClass.GetName(surfaceFullName);
            string DSName = ComFunClass.GetDSName(surfaceFullName);

            long dsID = 0;
            // The database path is derived by stripping text. Example: a full name
            // "root/db/ds/set1/sfcls/area" with surfaceName "area" becomes
            // "root/db/ds/set1/sfcls/"; removing "/sfcls/" leaves "root/db/ds/set1"; then the cut
            // below drops everything from "/ds/" onward, leaving "root/db".
            string strDataBaseDir = surfaceFullName.Replace(surfaceName, "");
            strDataBaseDir = strDataBaseDir.Replace(strGDBPickName, "");
            // pGDB survives between attempts only after an attempt that reached the import without
            // failing. Failed attempts clear it so the name then entered is used.
            if (pGDB == null)
            {
                string strTemp = strDataBaseDir;
                if (strTemp.Contains("/ds/"))
                {
                    // The text from the first "/ds/" to the end is the data-set part of the path;
                    // removing it leaves only the database URL.
                    dataInde = strTemp.IndexOf("/ds/");
                    if (strDataBaseDir.Length - dataInde <= 0)
                    {
                        return;
                    }
                    strTemp = strTemp.Substring(dataInde, strDataBaseDir.Length - dataInde);
                    strDataBaseDir = strDataBaseDir.Replace(strTemp, "");
                }

                pGDB = DataBase.OpenByURL(strDataBaseDir);
                if (pGDB == null)
                {
                    MessageBox.Show("打开数据库失败！", "提示");
                    return;
                }
                // dsID is looked up only when the database is opened here.
                dsID = ComFunClass.GetDSID(pGDB, DSName);
                // The importer must receive the database before the height value, names and
                // OnDoImport below, since those calls follow on the same instance.
                geoMapImport.SetGDB(pGDB);
            }
            else
            {
                geoMapImport.SetGDB(pGDB);
            }
            if (pGDB == null)
            {
                return;
            }

            // Mode 0 is a fixed height for the whole model. An empty box stops the import and
            // clears pGDB so the next attempt reopens the database; text that does not parse falls
            // back to 0.
            if (geoMapImport.m_iHeiType == 0)
            {
                if (textBoxHeightValue.Text == "")
                {
                    MessageBox.Show("请输入高程值！", "提示");
                    pGDB = null;
                    return;
                }
                double dHeightValue = 0;
                if (!double.TryParse(textBoxHeightValue.Text, out dHeightValue))
                {
                    dHeightValue = 0;
                }
                geoMapImport.OnSetHeightValue(dHeightValue);
            }
            //地质区属性
            if (textBoxStrSurfaceModelName.Text != "")
            {
                // The data set id from GetDSID goes with the area name, narrowed from long to int.
                geoMapImport.OnSetSurfaceModelName((int)dsID, surfaceName);
            }
            //地质边界属性
            if (textBoxStrLineModeName.Text != "")
            {
                // Only the class name part of the boundary result name is passed on.
                string lineModelName = ComFunClass.GetName(textBoxStrLineModeName.Text);
                geoMapImport.OnSetLineModelName(lineModelName);
            }

            // The flag is set only after every early return, so it is never left set by a
            // validation failure.
            isRunning = true;
            if (waitDialog == null)
            {
                waitDialog = XProgress.CreateWaitDialog();
            }

            // The progress shows step 1 of 2 while OnDoImport runs on this thread.
            XProgress.SetProgress(waitDialog, "地质图导入", "进行中，请耐心等待...", 1, 2, false);
            // On success the importer reports the ids of the created classes, where values below 1
            // mean that class was not produced.
            if (geoMapImport.OnDoImport())
            {    
                int surfaceModelID = 0;
                int lineModeID = 0;
                lineModeID = geoMapImport.GetLineID();
                surfaceModelID = geoMapImport.GetSurfaceID();

                // The new line class is opened by id so it can be added to the host by URL; if the
                // open fails the id is passed instead. The class object is closed and disposed in
                // both cases.
                if (lineModeID >= 1)
                {
                    //緩存
                    if(pGDB!=null)
                    {
                        SFeatureCls oSFcls=new SFeatureCls(pGDB);
                        if(oSFcls.Open(lineModeID, 1))
                        {
                            GMRunTime.AddModel(App,oSFcls.URL,false);                        
                        }
                        else
                        {
                            GMRunTime.AddModel(App, lineModeID, false);
                        }
                        oSFcls.Close();
                        oSFcls.Dispose();
                        oSFcls = null;
                    }
                    else
                    {
                     GMRunTime.AddModel(App, lineModeID,false);
                    }
                }
                // Same registration sequence as for the line class, applied to the area class.
                if (surfaceModelID >= 1)
                {
                    //緩存
                    if (pGDB != null)
                    {
                        SFeatureCls oSFcls = new SFeatureCls(pGDB);
                        if (oSFcls.Open(surfaceModelID, 1))
                        {
                            GMRunTime.AddModel(App, oSFcls.URL, false);
                        }
                        else
                        {
                            GMRunTime.AddModel(App, surfaceModelID, false);
                        }
                        oSFcls.Close();
                        oSFcls.Dispose();
                        oSFcls = null;
                    }
                    else
                    {
                        GMRunTime.AddModel(App, surfaceModelID, false);
                    }
                }
                if (waitDialog != null)
                {
                    waitDialog.close();
                    waitDialog = null;
                }
                MessageBox.Show("导入成功！", "提示");
                // DialogResult is set before Close so the caller of ShowDialog sees OK.
                DialogResult = DialogResult.OK;
                this.Close();
                
            }
            else
            {
                if (waitDialog != null)
                {
                    waitDialog.close();
                    waitDialog = null;
                }
                MessageBox.Show("导入失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Clearing the database here makes the next attempt derive and open it again from
                // the result name shown then.
                pGDB = null;
            }
            // Reached on both outcomes, so Escape closes the dialog again after a failed import.
            isRunning = false;
        }

        //更新界面
        public void UpDateData()
        {
            // Each box shows the importer's current value after any setter call, so what the boxes
            // display always comes from geoMapImport, not from the raw user text.
            textBoxdxgap.Text = geoMapImport.m_dxgap.ToString();
            textBoxdxgapRas.Text = geoMapImport.m_dxgapRas.ToString();
            textBoxdygap.Text = geoMapImport.m_dygap.ToString();
            textBoxdygapRas.Text = geoMapImport.m_dygapRas.ToString();
            textBoxlxNum.Text = geoMapImport.m_lXNum.ToString();
            textBoxlXNumRas.Text = geoMapImport.m_lXNumRas.ToString();
            textBoxlyNum.Text = geoMapImport.m_lYNum.ToString();
            textBoxlYNumRas.Text = geoMapImport.m_lYNumRas.ToString();
        }

        //设置带地质区的层
        private void buttonSetMdlLayer_Click(object sender, EventArgs e)
        {
            // The source is cleared first, so Cancel or a wrong geometry type leaves no area
            // source chosen. On a wrong type the method returns before the result-name box below
            // is updated.
            bool success = false;
            OpenS3D = success;
            textBoxStrS3DFclsURL.Text = "";
            GDBOpenFileDialog fileDialog = new GDBOpenFileDialog();
            fileDialog.Title = "选择地质区数据";
            fileDialog.Filter = "简单要素类|sfclsr";
            fileDialog.Multiselect = false;
            string strFileName = "";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                strFileName = fileDialog.FileName;
                // Only a polygon class is accepted as the area source.
                if (ComFunClass.ISURLThisType(strFileName, GeomType.GT_Polygon) == false)
                {
                    MessageBox.Show("选择地质区！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                    return;
                }
                else
                {
                    textBoxStrS3DFclsURL.Text = strFileName;
                    OpenS3D = true;
                    // The importer reads the layer at once, and UpDateData below then shows the
                    // grid values it holds for it.
                    geoMapImport.OnSetMdlLayerByURL(textBoxStrS3DFclsURL.Text);
                }
            }
            // The result name box is enabled only for a valid source. Its default name is the
            // source URL followed by "_三维"; without a source it is left empty.
            textBoxStrSurfaceModelName.Enabled = OpenS3D;
            textBoxStrSurfaceModelName.Text = OpenS3D ? textBoxStrS3DFclsURL.Text + "_三维" : "";
            if (OpenS3D)
            {
                UpDateData();
                // success is reused here to hold the state of the fixed-height radio button, which
                // picks mode 0 or 1.
                success = radioButtonHeightValue.Checked;
                if (success)
                    geoMapImport.m_iHeiType = 0;
                else
                    geoMapImport.m_iHeiType = 1;

                // The interpolation parameters and the height file list are enabled only in
                // interpolation mode, and the fixed-height box is editable only in fixed mode.
                groupBox3.Enabled = radioButtonHInter.Checked;

                this.textBoxHeightValue.Properties.ReadOnly = !this.radioButtonHeightValue.Checked;
                this.SetUseHeightControl(radioButtonHInter.Checked);
            }
        }

        //设置带地质边的边界层
        private void buttonSetMdlLayerLine_Click(object sender, EventArgs e)
        {
            // Mirrors the area-source handler for the boundary source: the selection is reset,
            // only a line class is accepted, and the result name defaults to the source URL plus
            // "_三维".
            OpenS2D = false;
            textBoxStrS2DFclsURL.Text = "";
            GDBOpenFileDialog fileDialog = new GDBOpenFileDialog();
            fileDialog.Title = "选择地质边界数据";
            fileDialog.Filter = "简单要素类|sfclsl";
            fileDialog.Multiselect = false;
            string strFileName = "";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                strFileName = fileDialog.FileName;
                if (ComFunClass.ISURLThisType(strFileName, GeomType.GT_Line) == false)
                {
                    MessageBox.Show("选择地质区边界线！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                    return;
                }
                else
                {
                    textBoxStrS2DFclsURL.Text = strFileName;
                    OpenS2D = true;
                    geoMapImport.OnSetMdlLayerLineByURL(textBoxStrS2DFclsURL.Text);
                }
            }
            textBoxStrLineModeName.Enabled = OpenS2D;
            textBoxStrLineModeName.Text = OpenS2D ? textBoxStrS2DFclsURL.Text + "_三维" : "";
            if (OpenS2D)
            {
                UpDateData();
                if (radioButtonHeightValue.Checked)
                    geoMapImport.m_iHeiType = 0;
                else
                    geoMapImport.m_iHeiType = 1;

                groupBox3.Enabled = radioButtonHInter.Checked;

                this.textBoxHeightValue.Properties.ReadOnly = !this.radioButtonHeightValue.Checked;
                this.SetUseHeightControl(radioButtonHInter.Checked);
            }
        }
        #endregion

        #region 选择数据库
        private void buttonSetGDB_Click(object sender, EventArgs e)
        {
            // The folder dialog object is created but not shown. The importer only receives the
            // current pGDB, which may be null before the first import.
            GDBSelectFolderDialog fileDialog = new GDBSelectFolderDialog();
            
            geoMapImport.SetGDB(this.pGDB);
        }
        //添加高程数据
        private void buttonAddData_Click(object sender, EventArgs e)
        {
            // Height files can be added only in interpolation mode.
            if (radioButtonHInter.Checked==false)
            {
                MessageBox.Show("当前不支持！", "提示");
                return;
            }
            GDBOpenFileDialog fileDialog = new GDBOpenFileDialog();
            fileDialog.Title = "添加高程数据";
            fileDialog.Filter = "简单要素类|sfclsp;sfclsl|RalteTec 6x点线文件(*.wt;*.wl)|*.wt;*.wl|文本文件(*.txt)|*.txt";
            fileDialog.Multiselect = true;
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string url = fileDialog.FileName;
            // The file must hold lines or points, the two geometry types that carry height values
            // here.
            if ((ComFunClass.ISURLThisType(url, GeomType.GT_Line) == false) && (ComFunClass.ISURLThisType(url, GeomType.GT_Point) == false))
            {
                MessageBox.Show("选择获取高程的文件！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                return;
            }
            
            int nStrCap = fileDialog.FileNames.Length;
            foreach (string strTemp in fileDialog.FileNames)
            {
                // A file already in the list is skipped, so each file appears once and fileList
                // stays aligned with listBoxH.
                if (this.listBoxH.Items.Contains(strTemp))
                {
                    continue;
                }
                this.listBoxH.Items.Add(strTemp);
                FileFldFlgSt fileTempFldSt = new FileFldFlgSt();
                fileTempFldSt.strFileName = strTemp;
                fileTempFldSt.lFldName = "";
                fileList.Add(fileTempFldSt);
            }
        }
        
        //删除高程数据
        private void buttonDelData_Click(object sender, EventArgs e)
        {
            if (this.listBoxH.SelectedItem == null)
            {
                return;
            }

            int pos_Descend = this.listBoxH.SelectedIndex;

            // The same index is removed from fileList and from the list box, keeping the two
            // aligned.
            this.fileList.RemoveAt(pos_Descend);
            this.listBoxH.Items.RemoveAt(pos_Descend);
            // The previous row is selected so the field combo shows that row's fields; when the
            // first row goes, the new first row is. When the last row goes, the combo items are
            // cleared.
            if (pos_Descend > 0)
            {
                this.listBoxH.SelectedItem = this.listBoxH.Items[pos_Descend - 1];
            }
            else
            {//标记没有数据的状态
                if (this.listBoxH.Items.Count == 0)
                {
                    comboBoxStrFldName.Properties.Items.Clear();
                }
                else
                {
                    this.listBoxH.SelectedIndex = 0;
                }
            }

        }

        //选择高程字段
        private void comboBoxStrFldName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null happens while the combo is being refilled.
            if (this.comboBoxStrFldName.SelectedItem == null)
            {
                return;
            }

            // The chosen field is stored in the fileList entry at the list box's selected index,
            // relying on the two lists sharing indices.
            fileList[listBoxH.SelectedIndex].lFldName = this.comboBoxStrFldName.SelectedItem.ToString();
        }

        //显示高程字段
        private void listBoxH_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listBoxH.SelectedItem == null)
            {
                return;
            }
            // The field structure of the selected file fills the combo. A null result means the
            // file could not be read; the combo is already cleared by then.
            Fields strcutDescend = GeoMode.GetFCLSAttStru(this.listBoxH.SelectedItem.ToString());

            //初始化一个高程字段
            int nPos = 0;
            // With a single file the combo's current index is kept as the start, so reselecting
            // that file keeps its choice; otherwise the start is 0. A negative index (nothing
            // selected) becomes 0.
            if (listBoxH.Items.Count == 1)
            {
                nPos = comboBoxStrFldName.SelectedIndex;
            }//判断值是不是小于0
            if (nPos < 0)
            {
                nPos = 0;
            }
            comboBoxStrFldName.Properties.Items.Clear();
            Field attrStructFld = new Field();
            if (strcutDescend == null)
            {
                MessageBox.Show("选择的文件无效,请删除！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.None);

                return;
            }

            for (int nLoop = 0; nLoop < strcutDescend.Count; ++nLoop)
            {
                attrStructFld = strcutDescend[nLoop];
                // Each field whose name contains "高程" overwrites nPos, so the last such field
                // wins. Example: fields [ID, 高程1, 名称, 高程2] give nPos 3; with the blank item added
                // the combo holds 5 entries and index 3 is selected.
                if (attrStructFld.FieldName.Contains("高程"))
                {
                    nPos = nLoop;
                }
                this.comboBoxStrFldName.Properties.Items.Add(attrStructFld.FieldName);
            }

            // A blank entry is added after the real fields.
            this.comboBoxStrFldName.Properties.Items.Add("");
            // The check guards a carried-over index that may exceed the new item count. Example:
            // with a single file whose combo index was 4 and a new structure of 2 fields plus the
            // blank, 3 items are less than or equal to 4, so index 0 is selected instead.
            // Selecting raises SelectedIndexChanged, which stores the field in fileList.
            if (comboBoxStrFldName.Properties.Items.Count > nPos)
            {
                //如果有高程字段则选中最后一个高程字段
                this.comboBoxStrFldName.SelectedIndex = nPos;
            }
            else
            {
                if (comboBoxStrFldName.Properties.Items.Count > 0)
                {
                    this.comboBoxStrFldName.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Enables or disables every control of the height file list together. The list box is
        /// grayed when off because a plain disabled ListBox keeps its background.
        /// </summary>
        public void SetUseHeightControl(bool flag)
        {
            this.comboBoxStrFldName.Enabled = flag;
            this.listBoxH.Enabled = flag;
            if (!flag)
            {
                listBoxH.BackColor = System.Drawing.Color.Gray;
            }
            else
            {
                listBoxH.BackColor = System.Drawing.Color.White;
            }
            this.buttonAddData.Enabled = flag;
            this.buttonDelData.Enabled = flag;
        }
        #endregion

        #region 选择对应的操作
        //设置高程数据
        private void radioButtonHeightValue_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to the button's Click event in InitializeComponent. Nothing changes before a
            // source is chosen, since the source handlers set the same state themselves.
            if (textBoxStrS3DFclsURL.Text == "" && textBoxStrS2DFclsURL.Text == "")
            {
                return;
            }
            if (radioButtonHeightValue.Checked)
                geoMapImport.m_iHeiType = 0;
            else
                geoMapImport.m_iHeiType = 1;

            groupBox3.Enabled = radioButtonHInter.Checked;
            // Fixed mode makes the height box editable and turns the height file list off.
            this.textBoxHeightValue.Properties.ReadOnly = false;
            this.SetUseHeightControl(false);
        }

        //取消
        private void button8_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //选择高度字段
        private void comboBoxStrFldName_MouseClick(object sender, MouseEventArgs e)
        {
            // Only shows a hint when there is no file or none selected; it does not block the
            // drop-down.
            if (this.listBoxH.Items.Count < 1)
            {
                MessageBox.Show("请先添加文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
            else if (this.listBoxH.SelectedItem == null)
            {
                MessageBox.Show("请选择一个文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }
        //设置插值参数
        //设置插值网格的方法
        private void textBoxdxgap_Leave(object sender, EventArgs e)
        {
            // The masks let "0" or "0.0" through for gaps. This check rejects them, because a
            // spacing of 0 or less is refused before it reaches the importer. A parse failure only
            // shows a message, and nothing happens until a source is chosen.
            double dtemp = 0;
            if (OpenS3D || OpenS2D)
            {
                if (double.TryParse(textBoxdxgap.Text, out dtemp))
                {
                    if (dtemp <= 0)
                    {
                        MessageBox.Show("输入错误！", "提示");
                        return;
                    }
                    geoMapImport.OnSetGapXd(dtemp);
                    UpDateData();
                }
                else
                    MessageBox.Show("请输入正确的X方向间距！", "提示");
            }
        }

        /// <summary>
        /// Same checks as the X spacing handler, for the Y spacing.
        /// </summary>
        private void textBoxdygap_Leave(object sender, EventArgs e)
        {
            double dtemp = 0;
            if (OpenS3D || OpenS2D)
            {
                if (double.TryParse(textBoxdygap.Text, out dtemp))
                {
                    if (dtemp <= 0)
                    {
                        MessageBox.Show("输入错误！", "提示");
                        return;
                    }
                    geoMapImport.OnSetGapYd(dtemp);
                    UpDateData();
                }
                else
                    MessageBox.Show("请输入正确的Y方向间距！", "提示");
            }
        }

        /// <summary>
        /// Same checks, for the raster X spacing.
        /// </summary>
        private void textBoxdxgapRas_Leave(object sender, EventArgs e)
        {
            double dtemp = 0;
            if (OpenS3D || OpenS2D)
            {
                if (double.TryParse(textBoxdxgapRas.Text, out dtemp))
                {
                    if (dtemp <= 0)
                    {
                        MessageBox.Show("输入错误！", "提示");
                        return;
                    }
                    geoMapImport.OnSetGapRasXd(dtemp);
                    UpDateData();
                }
                else
                    MessageBox.Show("请输入正确的栅格X间距！", "提示");
            }
        }

        /// <summary>
        /// Same checks, for the raster Y spacing.
        /// </summary>
        private void textBoxdygapRas_Leave(object sender, EventArgs e)
        {
            double dtemp = 0;
            if (OpenS3D || OpenS2D)
            {
                if (double.TryParse(textBoxdygapRas.Text, out dtemp))
                {
                    if (dtemp <= 0)
                    {
                        MessageBox.Show("输入错误！", "提示");
                        return;
                    }
                    geoMapImport.OnSetGapRasYd(dtemp);
                    UpDateData();
                }
                else
                    MessageBox.Show("请输入正确的栅格Y间距！", "提示");
            }
        }

        //设置网格数的方法
        private void textBoxlxNum_Leave(object sender, EventArgs e)
        {
            // The mask "[1-9]\d*" already excludes zero and negatives. The parse still fails for
            // values beyond int range, which shows the message instead of passing a value on.
            int itemp = 0;
            if (OpenS3D || OpenS2D)
            {
                if (int.TryParse(textBoxlxNum.Text, out itemp))
                {
                    if (itemp <= 0)
                    {
                        MessageBox.Show("输入错误！", "提示");
                        return;
                    }
                    geoMapImport.OnSetlNumX(itemp);
                    UpDateData();
                }
                else
                    MessageBox.Show("请输入正确的X方向网格数！", "提示");
            }
        }

        /// <summary>
        /// Same checks as the X count, for the Y count.
        /// </summary>
        private void textBoxlyNum_Leave(object sender, EventArgs e)
        {
            int itemp = 0;
            if (OpenS3D || OpenS2D)
            {
                if (int.TryParse(textBoxlyNum.Text, out itemp))
                {
                    if (itemp <= 0)
                    {
                        MessageBox.Show("输入错误！", "提示");
                        return;
                    }
                    geoMapImport.OnSetlNumY(itemp);
                    UpDateData();
                }
                else
                    MessageBox.Show("请输入正确的Y方向网格数！", "提示");
            }
        }

        /// <summary>
        /// Same checks, for the raster X count.
        /// </summary>
        private void textBoxlXNumRas_Leave(object sender, EventArgs e)
        {
            int itemp = 0;
            if (OpenS3D || OpenS2D)
            {
                if (int.TryParse(textBoxlXNumRas.Text, out itemp))
                {
                    if (itemp <= 0)
                    {
                        MessageBox.Show("输入错误！", "提示");
                        return;
                    }
                    geoMapImport.OnSetlNumRasX(itemp);
                    UpDateData();
                }
                else
                    MessageBox.Show("请输入正确的栅格X网格数！", "提示");
            }
        }

        /// <summary>
        /// Same checks, for the raster Y count.
        /// </summary>
        private void textBoxlYNumRas_Leave(object sender, EventArgs e)
        {
            int itemp = 0;
            if (OpenS3D || OpenS2D)
            {
                if (int.TryParse(textBoxlYNumRas.Text, out itemp))
                {
                    if (itemp <= 0)
                    {
                        MessageBox.Show("输入错误！", "提示");
                        return;
                    }
                    geoMapImport.OnSetlNumRasY(itemp);
                    UpDateData();
                }
                else
                    MessageBox.Show("请输入正确的栅格Y网格数！", "提示");
            }
        }

        private void G3DDataImport_Load(object sender, EventArgs e)
        {
            //初始化网格数据
            GeoMappingCfg mapCfg = new GeoMappingCfg();
            // The settings object is disposed as soon as the values are copied out.
            this.mapGlobeinfo = new Geo_MapGlobeInfo();
            mapCfg.GetGMGC(ref this.mapGlobeinfo);
            mapCfg.Dispose();
            // The dialog opens with the interpolation parameters and height list disabled and both
            // result names locked until a source is chosen.
            groupBox3.Enabled = radioButtonHInter.Checked;
            this.SetUseHeightControl(false);
            this.textBoxStrSurfaceModelName.Enabled = false;
            this.textBoxStrLineModeName.Enabled = false;
        }

        /// <summary>
        /// Wired to Click like the fixed-height button. It switches the form to interpolation mode:
        /// the height box becomes read-only and the file list becomes usable.
        /// </summary>
        private void radioButtonHInter_CheckedChanged(object sender, EventArgs e)
        {
            if (textBoxStrS3DFclsURL.Text == "" && textBoxStrS2DFclsURL.Text == "")
            {
                return;
            }
            this.groupBox3.Enabled = radioButtonHInter.Checked;
            if (radioButtonHeightValue.Checked)
                geoMapImport.m_iHeiType = 0;
            else
                geoMapImport.m_iHeiType = 1;

            groupBox3.Enabled = radioButtonHInter.Checked;
            this.textBoxHeightValue.Properties.ReadOnly = true;
            this.SetUseHeightControl(true);
        }
        #endregion

        #region 释放资源
        private void G3DDataImport_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is true, so the form receives Escape even when a child control has focus;
            // it closes with Cancel only when no import is running.
            if (!isRunning && e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// geoMapImport is disposed on every Dispose call, whether or not disposing is true;
        /// components is disposed only when disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            geoMapImport.Dispose();
            mapGlobeinfo =null;
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.textBoxStrS2DFclsURL = new DevExpress.XtraEditors.ButtonEdit();
            this.textBoxStrS3DFclsURL = new DevExpress.XtraEditors.ButtonEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxStrFldName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonDelData = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAddData = new DevExpress.XtraEditors.SimpleButton();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.listBoxH = new System.Windows.Forms.ListBox();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxHeightValue = new DevExpress.XtraEditors.TextEdit();
            this.radioButtonHInter = new System.Windows.Forms.RadioButton();
            this.radioButtonHeightValue = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new DevExpress.XtraEditors.GroupControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.textBoxlyNum = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxdygap = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxlxNum = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxdxgap = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxlYNumRas = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxdygapRas = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxlXNumRas = new DevExpress.XtraEditors.TextEdit();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxdxgapRas = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox4 = new DevExpress.XtraEditors.GroupControl();
            this.button8 = new DevExpress.XtraEditors.SimpleButton();
            this.buttonImport = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxStrLineModeName = new DevExpress.XtraEditors.ButtonEdit();
            this.textBoxStrSurfaceModelName = new DevExpress.XtraEditors.ButtonEdit();
            this.label14 = new DevExpress.XtraEditors.LabelControl();
            this.label13 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStrS2DFclsURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStrS3DFclsURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStrFldName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHeightValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxlyNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxdygap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxlxNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxdxgap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxlYNumRas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxdygapRas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxlXNumRas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxdxgapRas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStrLineModeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStrSurfaceModelName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxStrS2DFclsURL);
            this.groupBox1.Controls.Add(this.textBoxStrS3DFclsURL);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(421, 78);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "数据源";
            // 
            // textBoxStrS2DFclsURL
            // 
            this.textBoxStrS2DFclsURL.Location = new System.Drawing.Point(76, 51);
            this.textBoxStrS2DFclsURL.Name = "textBoxStrS2DFclsURL";
            this.textBoxStrS2DFclsURL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxStrS2DFclsURL.Properties.ReadOnly = true;
            this.textBoxStrS2DFclsURL.Size = new System.Drawing.Size(338, 21);
            this.textBoxStrS2DFclsURL.TabIndex = 3;
            this.textBoxStrS2DFclsURL.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonSetMdlLayerLine_Click);
            // 
            // textBoxStrS3DFclsURL
            // 
            this.textBoxStrS3DFclsURL.Location = new System.Drawing.Point(76, 25);
            this.textBoxStrS3DFclsURL.Name = "textBoxStrS3DFclsURL";
            this.textBoxStrS3DFclsURL.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxStrS3DFclsURL.Properties.ReadOnly = true;
            this.textBoxStrS3DFclsURL.Size = new System.Drawing.Size(338, 21);
            this.textBoxStrS3DFclsURL.TabIndex = 2;
            this.textBoxStrS3DFclsURL.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonSetMdlLayer_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "地质边界：";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "地  质 区：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxStrFldName);
            this.groupBox2.Controls.Add(this.buttonDelData);
            this.groupBox2.Controls.Add(this.buttonAddData);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.listBoxH);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.textBoxHeightValue);
            this.groupBox2.Controls.Add(this.radioButtonHInter);
            this.groupBox2.Controls.Add(this.radioButtonHeightValue);
            this.groupBox2.Location = new System.Drawing.Point(3, 82);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(421, 199);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "高程设置";
            // 
            // comboBoxStrFldName
            // 
            this.comboBoxStrFldName.EditValue = "请选择高程字段";
            this.comboBoxStrFldName.Location = new System.Drawing.Point(151, 52);
            this.comboBoxStrFldName.Name = "comboBoxStrFldName";
            this.comboBoxStrFldName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxStrFldName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxStrFldName.Size = new System.Drawing.Size(130, 21);
            this.comboBoxStrFldName.TabIndex = 10;
            this.comboBoxStrFldName.SelectedIndexChanged += new System.EventHandler(this.comboBoxStrFldName_SelectedIndexChanged);
            this.comboBoxStrFldName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBoxStrFldName_MouseClick);
            // 
            // buttonDelData
            // 
            this.buttonDelData.Location = new System.Drawing.Point(342, 140);
            this.buttonDelData.Name = "buttonDelData";
            this.buttonDelData.Size = new System.Drawing.Size(75, 23);
            this.buttonDelData.TabIndex = 9;
            this.buttonDelData.Text = "删除";
            this.buttonDelData.Click += new System.EventHandler(this.buttonDelData_Click);
            // 
            // buttonAddData
            // 
            this.buttonAddData.Location = new System.Drawing.Point(342, 78);
            this.buttonAddData.Name = "buttonAddData";
            this.buttonAddData.Size = new System.Drawing.Size(75, 23);
            this.buttonAddData.TabIndex = 8;
            this.buttonAddData.Text = "添加";
            this.buttonAddData.Click += new System.EventHandler(this.buttonAddData_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(88, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = "高程字段：";
            // 
            // listBoxH
            // 
            this.listBoxH.BackColor = System.Drawing.SystemColors.Window;
            this.listBoxH.FormattingEnabled = true;
            this.listBoxH.ItemHeight = 14;
            this.listBoxH.Location = new System.Drawing.Point(10, 78);
            this.listBoxH.Name = "listBoxH";
            this.listBoxH.Size = new System.Drawing.Size(330, 88);
            this.listBoxH.TabIndex = 4;
            this.listBoxH.SelectedIndexChanged += new System.EventHandler(this.listBoxH_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(176, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "米(m)";
            // 
            // textBoxHeightValue
            // 
            this.textBoxHeightValue.Location = new System.Drawing.Point(88, 27);
            this.textBoxHeightValue.Name = "textBoxHeightValue";
            this.textBoxHeightValue.Properties.Mask.BeepOnError = true;
            this.textBoxHeightValue.Properties.Mask.EditMask = "n3";
            this.textBoxHeightValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxHeightValue.Properties.Mask.ShowPlaceHolders = false;
            this.textBoxHeightValue.Size = new System.Drawing.Size(82, 21);
            this.textBoxHeightValue.TabIndex = 2;
            // 
            // radioButtonHInter
            // 
            this.radioButtonHInter.AutoSize = true;
            this.radioButtonHInter.Location = new System.Drawing.Point(9, 53);
            this.radioButtonHInter.Name = "radioButtonHInter";
            this.radioButtonHInter.Size = new System.Drawing.Size(73, 18);
            this.radioButtonHInter.TabIndex = 1;
            this.radioButtonHInter.TabStop = true;
            this.radioButtonHInter.Text = "高程插值";
            this.radioButtonHInter.UseVisualStyleBackColor = true;
            this.radioButtonHInter.Click += new System.EventHandler(this.radioButtonHInter_CheckedChanged);
            // 
            // radioButtonHeightValue
            // 
            this.radioButtonHeightValue.AutoSize = true;
            this.radioButtonHeightValue.Checked = true;
            this.radioButtonHeightValue.Location = new System.Drawing.Point(10, 27);
            this.radioButtonHeightValue.Name = "radioButtonHeightValue";
            this.radioButtonHeightValue.Size = new System.Drawing.Size(61, 18);
            this.radioButtonHeightValue.TabIndex = 0;
            this.radioButtonHeightValue.TabStop = true;
            this.radioButtonHeightValue.Text = "高程值";
            this.radioButtonHeightValue.UseVisualStyleBackColor = true;
            this.radioButtonHeightValue.Click += new System.EventHandler(this.radioButtonHeightValue_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.splitContainer1);
            this.groupBox3.Location = new System.Drawing.Point(3, 287);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(421, 140);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.Text = "插值参数";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(2, 23);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.textBoxlyNum);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.textBoxdygap);
            this.splitContainer1.Panel1.Controls.Add(this.label10);
            this.splitContainer1.Panel1.Controls.Add(this.textBoxlxNum);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.textBoxdxgap);
            this.splitContainer1.Panel1.Controls.Add(this.label5);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.textBoxlYNumRas);
            this.splitContainer1.Panel2.Controls.Add(this.label8);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxdygapRas);
            this.splitContainer1.Panel2.Controls.Add(this.label9);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxlXNumRas);
            this.splitContainer1.Panel2.Controls.Add(this.label11);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxdxgapRas);
            this.splitContainer1.Panel2.Controls.Add(this.label12);
            this.splitContainer1.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel2_Paint);
            this.splitContainer1.Size = new System.Drawing.Size(417, 115);
            this.splitContainer1.SplitterDistance = 54;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 10;
            // 
            // textBoxlyNum
            // 
            this.textBoxlyNum.Location = new System.Drawing.Point(289, 28);
            this.textBoxlyNum.Name = "textBoxlyNum";
            this.textBoxlyNum.Properties.Mask.BeepOnError = true;
            this.textBoxlyNum.Properties.Mask.EditMask = "[1-9]\\d*";
            this.textBoxlyNum.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxlyNum.Size = new System.Drawing.Size(103, 21);
            this.textBoxlyNum.TabIndex = 15;
            this.textBoxlyNum.Leave += new System.EventHandler(this.textBoxlyNum_Leave);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(205, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 14);
            this.label6.TabIndex = 14;
            this.label6.Text = "Y方向网格数：";
            // 
            // textBoxdygap
            // 
            this.textBoxdygap.Location = new System.Drawing.Point(76, 28);
            this.textBoxdygap.Name = "textBoxdygap";
            this.textBoxdygap.Properties.Mask.BeepOnError = true;
            this.textBoxdygap.Properties.Mask.EditMask = "[0-9]\\d*\\.?\\d*";
            this.textBoxdygap.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxdygap.Size = new System.Drawing.Size(103, 21);
            this.textBoxdygap.TabIndex = 13;
            this.textBoxdygap.Leave += new System.EventHandler(this.textBoxdygap_Leave);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 14);
            this.label10.TabIndex = 12;
            this.label10.Text = "Y方向间距：";
            // 
            // textBoxlxNum
            // 
            this.textBoxlxNum.Location = new System.Drawing.Point(289, 4);
            this.textBoxlxNum.Name = "textBoxlxNum";
            this.textBoxlxNum.Properties.Mask.BeepOnError = true;
            this.textBoxlxNum.Properties.Mask.EditMask = "[1-9]\\d*";
            this.textBoxlxNum.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxlxNum.Size = new System.Drawing.Size(103, 21);
            this.textBoxlxNum.TabIndex = 11;
            this.textBoxlxNum.Leave += new System.EventHandler(this.textBoxlxNum_Leave);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(205, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 14);
            this.label7.TabIndex = 10;
            this.label7.Text = "X方向网格数：";
            // 
            // textBoxdxgap
            // 
            this.textBoxdxgap.Location = new System.Drawing.Point(76, 5);
            this.textBoxdxgap.Name = "textBoxdxgap";
            this.textBoxdxgap.Properties.Mask.BeepOnError = true;
            this.textBoxdxgap.Properties.Mask.EditMask = "[0-9]\\d*\\.?\\d*";
            this.textBoxdxgap.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxdxgap.Size = new System.Drawing.Size(103, 21);
            this.textBoxdxgap.TabIndex = 7;
            this.textBoxdxgap.Leave += new System.EventHandler(this.textBoxdxgap_Leave);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 14);
            this.label5.TabIndex = 6;
            this.label5.Text = "X方向间距：";
            // 
            // textBoxlYNumRas
            // 
            this.textBoxlYNumRas.Location = new System.Drawing.Point(288, 31);
            this.textBoxlYNumRas.Name = "textBoxlYNumRas";
            this.textBoxlYNumRas.Properties.Mask.BeepOnError = true;
            this.textBoxlYNumRas.Properties.Mask.EditMask = "[1-9]\\d*";
            this.textBoxlYNumRas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxlYNumRas.Size = new System.Drawing.Size(103, 21);
            this.textBoxlYNumRas.TabIndex = 23;
            this.textBoxlYNumRas.Leave += new System.EventHandler(this.textBoxlYNumRas_Leave);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(205, 34);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 14);
            this.label8.TabIndex = 22;
            this.label8.Text = "栅格Y网格数：";
            // 
            // textBoxdygapRas
            // 
            this.textBoxdygapRas.Location = new System.Drawing.Point(76, 32);
            this.textBoxdygapRas.Name = "textBoxdygapRas";
            this.textBoxdygapRas.Properties.Mask.BeepOnError = true;
            this.textBoxdygapRas.Properties.Mask.EditMask = "[0-9]\\d*\\.?\\d*";
            this.textBoxdygapRas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxdygapRas.Size = new System.Drawing.Size(103, 21);
            this.textBoxdygapRas.TabIndex = 21;
            this.textBoxdygapRas.Leave += new System.EventHandler(this.textBoxdygapRas_Leave);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 34);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 14);
            this.label9.TabIndex = 20;
            this.label9.Text = "栅格Y间距：";
            // 
            // textBoxlXNumRas
            // 
            this.textBoxlXNumRas.Location = new System.Drawing.Point(288, 6);
            this.textBoxlXNumRas.Name = "textBoxlXNumRas";
            this.textBoxlXNumRas.Properties.Mask.BeepOnError = true;
            this.textBoxlXNumRas.Properties.Mask.EditMask = "[1-9]\\d*";
            this.textBoxlXNumRas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxlXNumRas.Size = new System.Drawing.Size(103, 21);
            this.textBoxlXNumRas.TabIndex = 19;
            this.textBoxlXNumRas.Leave += new System.EventHandler(this.textBoxlXNumRas_Leave);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(205, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 14);
            this.label11.TabIndex = 18;
            this.label11.Text = "栅格X网格数：";
            // 
            // textBoxdxgapRas
            // 
            this.textBoxdxgapRas.Location = new System.Drawing.Point(76, 6);
            this.textBoxdxgapRas.Name = "textBoxdxgapRas";
            this.textBoxdxgapRas.Properties.Mask.BeepOnError = true;
            this.textBoxdxgapRas.Properties.Mask.EditMask = "[0-9]\\d*\\.?\\d*";
            this.textBoxdxgapRas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxdxgapRas.Size = new System.Drawing.Size(103, 21);
            this.textBoxdxgapRas.TabIndex = 17;
            this.textBoxdxgapRas.Leave += new System.EventHandler(this.textBoxdxgapRas_Leave);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 14);
            this.label12.TabIndex = 16;
            this.label12.Text = "栅格X间距：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button8);
            this.groupBox4.Controls.Add(this.buttonImport);
            this.groupBox4.Controls.Add(this.textBoxStrLineModeName);
            this.groupBox4.Controls.Add(this.textBoxStrSurfaceModelName);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Location = new System.Drawing.Point(3, 435);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(421, 109);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.Text = "导入结果";
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(338, 79);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(75, 23);
            this.button8.TabIndex = 8;
            this.button8.Text = "取消";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // buttonImport
            // 
            this.buttonImport.Location = new System.Drawing.Point(248, 79);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(75, 23);
            this.buttonImport.TabIndex = 7;
            this.buttonImport.Text = "确定";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // textBoxStrLineModeName
            // 
            this.textBoxStrLineModeName.Location = new System.Drawing.Point(88, 50);
            this.textBoxStrLineModeName.Name = "textBoxStrLineModeName";
            this.textBoxStrLineModeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxStrLineModeName.Properties.ReadOnly = true;
            this.textBoxStrLineModeName.Size = new System.Drawing.Size(326, 21);
            this.textBoxStrLineModeName.TabIndex = 3;
            this.textBoxStrLineModeName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textBoxStrLineModeName_ButtonClick);
            // 
            // textBoxStrSurfaceModelName
            // 
            this.textBoxStrSurfaceModelName.Location = new System.Drawing.Point(88, 26);
            this.textBoxStrSurfaceModelName.Name = "textBoxStrSurfaceModelName";
            this.textBoxStrSurfaceModelName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxStrSurfaceModelName.Properties.ReadOnly = true;
            this.textBoxStrSurfaceModelName.Size = new System.Drawing.Size(326, 21);
            this.textBoxStrSurfaceModelName.TabIndex = 2;
            this.textBoxStrSurfaceModelName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textBoxStrSurfaceModelName_ButtonClick);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(9, 52);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(84, 14);
            this.label14.TabIndex = 1;
            this.label14.Text = "三维地质边界：";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 29);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 14);
            this.label13.TabIndex = 0;
            this.label13.Text = "三维地质区：";
            // 
            // G3DDataImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 544);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G3DDataImport";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "平面地质图导入";
            this.Load += new System.EventHandler(this.G3DDataImport_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.G3DDataImport_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStrS2DFclsURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStrS3DFclsURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStrFldName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHeightValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxlyNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxdygap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxlxNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxdxgap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxlYNumRas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxdygapRas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxlXNumRas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxdxgapRas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStrLineModeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxStrSurfaceModelName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label2;
        /// <summary>
        /// Read-only box showing the chosen line source; its button opens the line-source chooser.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit textBoxStrS2DFclsURL;
        /// <summary>
        /// Read-only box showing the chosen area source; its button opens the area-source chooser.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit textBoxStrS3DFclsURL;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private System.Windows.Forms.RadioButton radioButtonHeightValue;
        private System.Windows.Forms.RadioButton radioButtonHInter;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.TextEdit textBoxHeightValue;
        /// <summary>
        /// Each row's index matches the entry at the same index in fileList.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxH;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.SimpleButton buttonDelData;
        private DevExpress.XtraEditors.SimpleButton buttonAddData;
        private DevExpress.XtraEditors.GroupControl groupBox3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraEditors.TextEdit textBoxlxNum;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.TextEdit textBoxdxgap;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.TextEdit textBoxlyNum;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.TextEdit textBoxdygap;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.TextEdit textBoxlYNumRas;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.TextEdit textBoxdygapRas;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.TextEdit textBoxlXNumRas;
        private DevExpress.XtraEditors.LabelControl label11;
        private DevExpress.XtraEditors.TextEdit textBoxdxgapRas;
        private DevExpress.XtraEditors.LabelControl label12;
        private DevExpress.XtraEditors.GroupControl groupBox4;
        private DevExpress.XtraEditors.LabelControl label13;
        private DevExpress.XtraEditors.LabelControl label14;
        /// <summary>
        /// Read-only result-name box, filled from the source or from the save dialog; disabled
        /// until a line source is chosen.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit textBoxStrLineModeName;
        /// <summary>
        /// Like the line result box, for the area result; its value also decides the target
        /// database when set.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit textBoxStrSurfaceModelName;
        private DevExpress.XtraEditors.SimpleButton buttonImport;
        /// <summary>
        /// Closes the dialog without importing.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton button8;
        /// <summary>
        /// Its items are refilled from the selected height file's fields, plus a trailing blank
        /// entry.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxStrFldName;
    }
}
