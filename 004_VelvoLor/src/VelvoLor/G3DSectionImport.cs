/*
 * Imports two-dimensional geological section data into new feature classes of a geodatabase
 * dataset and adds the result to the host application's model. The section data is a locating
 * line, a stratum line and a stratum region, taken from a file directory or a geodatabase dataset.
 * On the single tab, the directory and file pickers fill the path boxes, then buttonImport_Click
 * calls GeoMode.ImportSectMap. On the multi tab, buttonOpenAll_Click and InsertData fill grid
 * rows, then DataImportThread2 passes every ticked row to GeoMode.ImportSectMapCell. Both imports
 * share dsID, dxScale, dyScale, SavePath and the SetSize callback. isRunning blocks Esc, and
 * handDo keeps the select-all box and the grid rows in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalteTec.PlugUtility;
using RalteTec.GeoObjects;
using RalteTec.GeoObjects.Att;
using RalteTec.GeoDataBase;
using RalteTec.Geologic.Model.ObjCls;
using System.Runtime.InteropServices;
using RalteTec.G3DMapping.Com;
using System.IO;

using System.Diagnostics;

namespace VelvoLor
{
    /// <summary>
    /// 导入平面剖面
    /// </summary>
    public partial class G3DSectionImport : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Host application handle. CreateObject replaces it on every call, even when the form is
        /// reused, and both import paths hand it to GMRunTime.AddModel after a successful import.
        /// </summary>
        public RalteTec.PluginEngine.IApplication App;
        private string PMName0 = "";
        /// <summary>
        /// Dataset ID that GetGDB_DSID fills from the storage path just before each import; every
        /// SFeatureCls.Create call uses it as the dataset the new classes go into. The path-based
        /// AutoSerachFilePath declares its own local of the same name, so it never changes this
        /// field.
        /// </summary>
        private int dsID = 0;
        public short FILE_Type = 0;
        public short LastFile_type = 0;

        /// <summary>
        /// Instance handed out by CreateObject. Dispose in the designer part sets it back to null,
        /// so the next CreateObject after the form is disposed builds a fresh form.
        /// </summary>
        private static G3DSectionImport single;
        /// <summary>
        /// Static, so the counter carries over between form instances. G3DSectionImport_Load
        /// advances it until "剖面" plus the number is not an existing dataset name.
        /// </summary>
        private static int NameID = 1;
        /// <summary>
        /// Filled in G3DSectionImport_Load from the global mapping configuration; supplies the
        /// current geodatabase URL for the storage boxes and the project path used as the starting
        /// folder of both directory dialogs.
        /// </summary>
        RalteTec.Geologic.Model.ObjCls.Geo_MapGlobeInfo mapGlobeinfo;
        /// <summary>
        /// Texture scales passed to both native imports. They start at 0.02 and are re-read from
        /// the tab's X and Y boxes at import time; a box that does not parse as a double resets its
        /// scale to 0.02.
        /// </summary>
        public double dxScale;
        public double dyScale;
        public bool multiImport;
        /// <summary>
        /// Database part of the chosen storage location. The two name-change handlers append "/ds/"
        /// and the section name to it. It stays null until G3DSectionImport_Load, and those
        /// handlers clear the storage box while it is null.
        /// </summary>
        private string SavePath;
        public string ProcessStr;
        public int pos;
        /// <summary>
        /// True while a picker dialog or an import is in progress; G3DSectionImport_KeyPress closes
        /// the form on Esc only when it is false.
        /// </summary>
        private bool isRunning = false;

        /// <summary>
        /// Signature shared with SetSize. A native function pointer to an instance of it is handed
        /// to both import calls so the native code can ask the user for a size value.
        /// </summary>
        public delegate double DlFunction(double d);

        /// <summary>
        /// Single-instance factory: the form is constructed once and reused, so text boxes, grid
        /// rows and option states left from a previous use are still present when it is shown
        /// again.
        /// </summary>
        public static G3DSectionImport CreateObject(RalteTec.PluginEngine.IApplication app)
        {
            if (single == null) { single = new G3DSectionImport(app); }
            single.App = app;
            return single;
       }

        //显示提示界面
        RalteTec.PlugUtility.XProgress.WaitDialog waitDialog = null;
        /// <summary>
        /// Last cumulative position reported to SectImportShow. It is reset to 0 before each batch
        /// import, so the first reported position is taken whole and later ones as differences.
        /// </summary>
        private int lastPos = 0;
        private G3DSectionImport(RalteTec.PluginEngine.IApplication hook)
        {
            App = hook;
            InitializeComponent();
            checkBoxTexture.Checked = false;
            checkBoxSpilt.Checked = false;
            checkBoxTexture2.Checked = false;
            checkBoxSpit2.Checked = false;
            // Each option group stays disabled until a picker handler finds source data and
            // enables it; without source paths neither import button is reachable.
            groupBox2.Enabled = false;
            this.groupBox4.Enabled = false;
            dxScale = 0.02;
            dyScale = 0.02;
            // Both scales are 0.02 at this point, so the X and Y boxes of both tabs start with the
            // same text.
            this.textBoxXTexture.Text = dxScale.ToString();
            this.textBoxYtexture.Text = dxScale.ToString();
            this.textBoxXTex.Text = dxScale.ToString();
            this.textBoxYTex.Text = dyScale.ToString();

            // The two "new dataset" boxes start checked, so editing a section name immediately
            // rewrites the storage path to a dataset named after the section.
            this.checkEdit3.Checked = true;
            checkEdit2.Checked = true;
            checkEdit1.Checked = false;
            this.label15.Enabled = false;
            // Opens on the multi-section tab; the single-section tab is index 0.
            this.xtraTabControl1.SelectedTabPageIndex = 1;

            textBoxGDBPath.Enabled = false;
            textBoxGDBPath2.Enabled = false;
            checkEdit1.Enabled = false;
            textBoxPntPath.Enabled = false;
            textBoxRegPath.Enabled = false;
            textBoxLinPath.Enabled = false;
            multiImport = false;
            
          
            // Column 0 is a two-state bool tick box, which is what lets OnSelOther and
            // DataImportThread2 cast its Value directly to bool.
            DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            
            dataGridViewCheckBoxColumn.HeaderText = "选项";
            dataGridViewCheckBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCheckBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCheckBoxColumn.FlatStyle = FlatStyle.Standard;
            dataGridViewCheckBoxColumn.ThreeState = false;
            dataGridViewCheckBoxColumn.ValueType = typeof(bool);
            dataGridView.Columns.Add(dataGridViewCheckBoxColumn);
            DataGridViewComboBoxColumn lineComb = new DataGridViewComboBoxColumn();
            lineComb.HeaderText = "定位线";
            lineComb.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            lineComb.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView.Columns.Add(lineComb);
            DataGridViewComboBoxColumn regCom = new DataGridViewComboBoxColumn();
            regCom.HeaderText = "地层区";
            regCom.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            regCom.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView.Columns.Add(regCom);
            DataGridViewComboBoxColumn secCom = new DataGridViewComboBoxColumn();
            secCom.HeaderText = "地层线";
            secCom.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            secCom.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView.Columns.Add(secCom);
            DataGridViewTextBoxColumn dataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn.HeaderText = "目录";
            dataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewTextBoxColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView.Columns.Add(dataGridViewTextBoxColumn);
           
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = true;
            dataGridView.MultiSelect = true;

            dataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        
            dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            dataGridView.AdjustedTopLeftHeaderBorderStyle.All = DataGridViewAdvancedCellBorderStyle.OutsetDouble;
            // EditOnEnter puts a cell into edit mode as soon as it gets focus, so combo cells open
            // for editing without an extra click.
            dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridView.TopLeftHeaderCell.Value = "序号";
            
            // Static switch: it turns off the WinForms cross-thread access check for every control
            // in the process, not just this form.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;//函数必须添加
        }

        #region 全选删除方法
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnSelAll(object sender, EventArgs e)
        {
            // Setting Checked raises checkEdit1_CheckedChanged, which ticks every row. If the box
            // is already checked no event fires, and rows unticked by hand stay unticked.
            checkEdit1.Checked = true;
        }
        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnSelOther(object sender, EventArgs e)
        {

            // Inverts every row's tick and counts the rows that were unticked before, which are
            // the ones ticked now. Example: rows true, false, false become false, true, true; the
            // count is 2 out of 3, so the select-all box ends up unchecked.
            int isSelectedNum = 0;
            foreach (DataGridViewRow item in this.dataGridView.Rows)
            { 
                DataGridViewCheckBoxCell checkbox = item.Cells[0] as DataGridViewCheckBoxCell;
                // The direct cast relies on every row holding a bool; InsertData stores true in
                // each row it adds.
                bool isSelected = (bool)checkbox.Value;
                checkbox.Value = !isSelected;
                if (!isSelected)
                { isSelectedNum += 1; }
            }
            if (this.dataGridView.Rows.Count > 0)
            {
                // handDo makes checkEdit1_CheckedChanged return without rewriting the rows just
                // inverted. It is cleared again right after, because the handler, which also
                // clears it, does not run when Checked keeps its value.
                handDo = true;
                checkEdit1.Checked = (isSelectedNum == this.dataGridView.Rows.Count);
                handDo = false;
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnDel(object sender, EventArgs e)
        {
        }
     
        #endregion

        #region 自动搜索剖面文件
        /// <summary>
        /// Scans only the top level of a file directory. For each of three keyword groups, it
        /// writes the first matching file name, without its directory, into the locating, stratum
        /// line or stratum region box. It returns 0 for an empty or missing path and 1 otherwise,
        /// even when nothing matched. Boxes with no match keep their text, which is why
        /// buttonOpenMulu_Click clears them first.
        /// </summary>
        public int AutoSerachFilePath(string path, short type)
        { 
            if(path=="")
             return 0;
            System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(path);
            if(!d.Exists)
              return 0;
            List<string> fullNameList = new List<string>();
            List<string> nameList = new List<string>();

            //定位点、边界线、区文件
            RalteTec.Geologic.Model.TraitModel.vecStr dsnames = new RalteTec.Geologic.Model.TraitModel.vecStr();
            // GetFiles returns files of the top directory only; the first match in the order it
            // returns wins.
            FileInfo[] filePath=d.GetFiles();
            foreach (FileInfo item in filePath)
            {
                fullNameList.Add(item.FullName);
                nameList.Add(item.Name);
                // Project files (.mapx, .mpj) are parsed only when type is 0; buttonOpenMulu_Click
                // calls with 1.
                if (type == 0)
                { 
                    if(item.Name.Contains(".mapx") || item.Name.Contains(".mpj")) //工程文件
                     RalteTec.Geologic.Model.TraitModel.URLParse.ParseMAPXPath(item.FullName, ref dsnames);
                }
              
            }
            {
                List<int> finds = new List<int>();
                int i = 0;

                for (i = 0; i < nameList.Count; i++)
                {
                    // Substring match, so any file whose name contains "定位点", "轨迹线" or "定位文件"
                    // qualifies, whatever its extension.
                    if (nameList[i].Contains("定位点") || nameList[i].Contains("轨迹线") || nameList[i].Contains("定位文件"))
                    {
                        finds.Add(i);
                        this.textBoxPntPath.Text = nameList[i];
                        break;
                    }
                }
                for (i = 0; i < nameList.Count; i++)
                {
                    if (nameList[i].Contains("地层线"))
                    {
                        finds.Add(i);
                        this.textBoxLinPath.Text = nameList[i];
                        break;
                    }
                }
                for (i = 0; i < nameList.Count; i++)
                {
                    if (nameList[i].Contains("地层区"))
                    {
                        finds.Add(i);
                        this.textBoxRegPath.Text = nameList[i];
                        break;
                    }
                }
            }
            // Success here means only that the directory exists; callers decide from
            // textBoxPntPath whether a locating file was found.
            return 1;
        }
        //自动搜素文件
        public void AutoSerachFilePath(string path)
        {
            if (path == "")
                return;

            string dstr = "/ds/";
            int pos1 = path.IndexOf(dstr);
            // Returns both when "/ds/" is absent (-1) and when the path starts with it (0), since
            // neither leaves a database URL in front.
            if (pos1 <= 0)
                return;

            int totalCount = path.Length;
            string gdbUrl = path.Substring(0, pos1);
            string dsname = path.Substring(pos1 + dstr.Length);

            // The database is opened only long enough to read the class list and is closed before
            // any box is touched.
            DataBase db = DataBase.OpenByURL(gdbUrl);
            if (db == null)
                return;

            int dsID = db.XClsIsExist(XClsType.XDataset, dsname);
            RalteTec.Geologic.Model.TraitModel.vecStr dsnames = new RalteTec.Geologic.Model.TraitModel.vecStr();
            RalteTec.Geologic.Model.TraitModel.URLParse.ParseGDBDSPath(db, dsID, ref dsnames);
            db.Close();

            string tmpname = "";
            bool[] find=new bool[3] {false,false,false};
            for (int i = 0; i < dsnames.GetSize(); i++)
            {
                // Both names are lowered, so matching ignores case, and the boxes receive the
                // lowered class name.
                tmpname = dsnames.GetString(i).ToLower() ;
                dsname = dsname.ToLower() ;
                 if(!tmpname.Contains(dsname))
                     continue;
                // find[] keeps each keyword branch to the first name it accepts. Once a slot is
                // filled, later names fall through to the next branches instead.
                if (
                    (!find[0]) &&((tmpname.Contains("定位点") || tmpname.Contains("轨迹线") || tmpname.Contains("定位文件")||tmpname.Contains("钻孔中心线")))
                   )
                { 
                    this.textBoxPntPath.Text = tmpname;
                    find[0]=true;
                } 
                else if ((!find[1]) && (
                        tmpname.Contains("地层线")))
                { 
                    this.textBoxLinPath.Text = tmpname;
                    find[1]=true;
                }
                else if ((!find[2]) && ( tmpname.Contains("地层区") ||tmpname.Contains("地质区"))) 
                {
                    this.textBoxRegPath.Text = tmpname;
                    find[2] = true;
                } 
                else
                { 
                    // Fallback for names that match no keyword. Any ".wp" name, and any "地层" name
                    // with ".wp" or ".wl", is written without checking find[]. A later such name
                    // therefore overwrites an earlier match.
                    string tmpString=tmpname.ToLower();
                    if(tmpString!=null)
                    {
                        if(tmpString.Contains(".wp"))
                        {
                            this.textBoxRegPath.Text = tmpname;
                            find[2]=true;
                            continue;
                        }

                    }
                    if(tmpname.Contains("地层"))
                    {
                         if(tmpname.Contains(".wp"))
                         {
                             this.textBoxRegPath.Text = tmpname;
                             find[2]=true;
                         }
                         if(tmpname.Contains(".wl"))
                         {
                            this.textBoxLinPath.Text = tmpname;
                            find[1]=true;
                         }
                    }
                
                }
                
            }
        }
        #endregion
        private void checkBoxTexture_CheckedChanged(object sender, EventArgs e)
        { }
        #region 单剖面导入
        /// <summary>
        /// Single-section import. It validates the boxes, parses the scales and opens the storage
        /// database and dataset. It then builds the import parameters, creates and registers the
        /// output classes, runs the native import, removes the new classes on failure and adds the
        /// region class to the model on success. In both outcomes the form closes with
        /// DialogResult.OK.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            // Only the locating and region paths are required; an empty stratum line name goes
            // into the parameters as it is.
            if (this.textBoxPntPath.Text == "" ||
                           this.textBoxRegPath.Text == "")
            {
                MessageBox.Show("没有导入的剖面！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            if (this.textBoxRegName.Text == "" ||
              this.textBoxGDBPath.Text == "")
            {
                MessageBox.Show("数据库存储为空，请指定存储位置！", "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            // A failed TryParse sets dxScale to 0. The code then replaces it with 0.02 and writes
            // that back, as with box text "." which the edit mask lets through.
            if (!double.TryParse(this.textBoxXTexture.Text, out dxScale))
            {
                if (dxScale < 0)
                {
                    MessageBox.Show("纹理比例有错误！", "提示");
                    return;
                }
                dxScale = 0.02;
                this.textBoxXTexture.Text = dxScale.ToString();
            }
            if (!double.TryParse(this.textBoxYtexture.Text, out dyScale))
            {
                dyScale = 0.02;
                this.textBoxYtexture.Text = dyScale.ToString();
            }
            string dbURL = this.textBoxGDBPath.Text;
            DataBase db = null;
            // Resolves the storage URL into an open database and this.dsID; a null db means the
            // URL could not be opened.
            RalteTec.G3DMapping.Com.ComFunClass.GetGDB_DSID(dbURL, ref db, ref this.dsID);
            if (db == null)
            {
                MessageBox.Show("当前数据库不存在，请选择其他数据库！", "提示"
                    , MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }
            RalteTec.Geologic.Model.TraitModel.SectImpotParam sec
                   = new RalteTec.Geologic.Model.TraitModel.SectImpotParam();
            if (this.textBoxMulu.Text == "")
            {
                if (!this.textBoxPntPath.Text.Contains("GDBP://"))
                {
                    FILE_Type = 1;
                }
                else
                {
                    FILE_Type = 0;
                }
            }
            else
            {
                if (!this.textBoxMulu.Text.Contains("GDBP://"))
                {
                    FILE_Type = 1;
                }
                else
                {
                    FILE_Type = 0;
                }
            }
            if (FILE_Type == 1)
            {
                if (this.textBoxMulu.Text != "")
                {
                    sec.strPubPath = "file:///" + this.textBoxMulu.Text + @"\";
                }
                else
                {
                    sec.strPubPath = "file:///" + this.textBoxMulu.Text;
                }

            }
            else
            {
                sec.strPubPath = this.textBoxMulu.Text + "/sfcls/";
            }

            sec.strLinName = this.textBoxPntPath.Text;
            sec.strSecLinName = this.textBoxLinPath.Text;
            sec.strRegName = this.textBoxRegPath.Text;
            // The region class is created before the existence check. A non-positive ID from
            // Create is treated as a name clash, and the handler backs out.
            SFeatureCls regFCls = new SFeatureCls(db);


            int re = regFCls.Create(this.textBoxRegName.Text, GeomType.GeomSurface, dsID, 0, null);
            SFeatureCls linFCls = null;
            int linreg = 0;
            // checkBox3 is hidden by the designer and never checked by code here, so on this path
            // linFCls stays null and linreg stays 0.
            if (this.checkBox3.Checked == true)
            {
                linFCls = new SFeatureCls(db);
                linreg = linFCls.Create(this.textBoxLinName.Text, GeomType.GeomLine, dsID, 0, null);
            }

            if (re <= 0)
            {
                MessageBox.Show("当前剖面已存在，请更改剖面名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                regFCls.Dispose();
                if (linFCls != null)
                {
                    linFCls.Close();
                    linFCls.Dispose();
                }
                db.Close();
                return;
            }
            // Registers the new classes with the geology model; linreg can be 0 when no line class
            // was created.
            RalteTec.Geologic.Model.ObjCls.BaseFunction.RegisterGeo(db, re, 3062, 0, 3);
            RalteTec.Geologic.Model.ObjCls.BaseFunction.RegisterGeo(db, linreg, 3061, 0, 3);
           
            
            // Locks the source group and sets isRunning so Esc cannot close the form while the
            // native import runs.
            this.groupBox1.Enabled = false;
            isRunning = true;
          
            SFeatureCls borderlineFCls = null;
            int borlineID = 0;
            Fields attstru = null;
            bool flag = false;
            RalteTec.GeoObjects.Att.Record record = new RalteTec.GeoObjects.Att.Record();
            borderlineFCls = new SFeatureCls(db);
            // The border line class copies the attribute structure of the source locating class;
            // an integer field "mpLayer" is appended when the source lacks one, so the new class
            // always has it.
            attstru = RalteTec.Geologic.Model.TraitModel.GeoMode.GetFCLSAttStru(sec.strPubPath + sec.strLinName);
            if (attstru.GetItem("mpLayer") == null)
            {
                RalteTec.GeoObjects.Att.Field field = new RalteTec.GeoObjects.Att.Field();
                field.Editable = 0;
                field.FieldLength = 10;
                field.FieldName = "mpLayer";
                field.MskLength = 10;
                field.PointLength = 0;
                field.PtcPosition = -1;
                field.FieldType = RalteTec.GeoObjects.Att.FieldType.LONG;
                attstru.AppendField(field);
            }
            record.Fields = attstru;
            // The border line class is named "钻孔中心线." followed by the section name, so two imports
            // with the same section name clash here too.
            borlineID = borderlineFCls.Create("钻孔中心线." + this.textBoxRegName.Text,
                GeomType.GeomLine, dsID, 0, attstru);

            #region  设置参数后继续Dlg1.DoModal();
            // The delegate is turned into a native pointer for the import call. GC.KeepAlive keeps
            // it from being collected while native code may still call through that pointer.
            // SetSize can show a modal dialog during the import.
            DlFunction df = new DlFunction(SetSize);
            IntPtr ptr = IntPtr.Zero;
            ptr = Marshal.GetFunctionPointerForDelegate(df);
            // A result of 0 or less is failure. The positional bool arguments come from the split
            // and texture boxes, while the literals are passed as is.
            int flag1 = RalteTec.Geologic.Model.TraitModel.GeoMode.ImportSectMap(db, sec, regFCls, linFCls, borderlineFCls,
                this.checkBoxSpilt.Checked, true,
                this.checkBoxTexture.Checked, dxScale, dyScale, false, ptr);
            GC.KeepAlive(df);


            // On failure every created class is closed, disposed and set to null, then removed
            // from the database by ID; IDs of 0 are passed for classes never created. Because
            // regFCls is now null, the shared tail below skips AddModel.
            if (flag1 <= 0)
            {
                if (regFCls != null)
                {
                    regFCls.Close();
                    regFCls.Dispose();
                    regFCls = null;
                }
                if (linFCls != null)
                {
                    linFCls.Close();
                    linFCls.Dispose();
                    linFCls = null;
                }

                if (borderlineFCls != null)
                {
                    borderlineFCls.Close();
                    borderlineFCls.Dispose();
                    borderlineFCls = null;
                }
                MessageBox.Show("导入失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                RalteTec.GeoDataBase.SFeatureCls.Remove(db, re);
                RalteTec.GeoDataBase.SFeatureCls.Remove(db, linreg);
                RalteTec.GeoDataBase.SFeatureCls.Remove(db, borlineID);
            }
            else
            {
                MessageBox.Show("导入成功！", "提示", MessageBoxButtons.OK,
                    MessageBoxIcon.None);
            }
            #endregion

            // Reached after success and after failure; only a surviving region class is added to
            // the host model by URL before being closed.
            if (regFCls != null)
            {
                RalteTec.G3DMappingBase.GMRunTime.AddModel(this.App, regFCls.URL, false);
              
                regFCls.Close();
                regFCls.Dispose();
            }

            if (linFCls != null)
            {
                linFCls.Close();
            }

            if (borderlineFCls != null)
            {
                borderlineFCls.Close();
            }
            isRunning = false;
            this.groupBox1.Enabled = true;
            db.Close();
            // The dialog reports OK even after a failed import, since the failure branch does not
            // return early.
            this.DialogResult = DialogResult.OK;
            this.Close();

        }
        #endregion
        /// <summary>
        /// 插入批量数据导入队列
        /// </summary>
        /// <param name="mulu"></param>
        /// <param name="pnt"></param>
        /// <param name="lin"></param>
        /// <param name="reg"></param>
        public void InsertData(List<string> mulu,
                                List<List<string>> pnt,
                                    List<List<string>> lin, List<List<string>> reg)
        {
         // Appends one grid row per index i of the parallel lists: mulu[i] is the directory,
         // pnt[i] the locating candidates, lin[i] the stratum line candidates and reg[i] the
         // region candidates. lin is indexed but never length-checked, so it must be at least as
         // long as pnt. Entries with a null list, or with no locating or region candidate, are
         // skipped; an empty line list is allowed.
         if (mulu.Count!=pnt.Count||
             pnt.Count!=reg.Count            
             )  {
                 return;
             }
            // Cells are addressed by fixed index, so the column set built in the constructor must
            // still be in place.
            if (dataGridView.Columns.Count != 5 ) 
            {
                return;
            }
            List<string> Pnt=null , Lin=null , Reg=null ;
            
            for (int i = 0; i < pnt.Count; i++)
            {
                Pnt = pnt[i];
                Lin = lin[i];
                Reg = reg[i];
                if (Pnt == null)
                {
                    continue;
                }
                if (Lin == null)
                {
                    continue;
                }
                if (Reg == null)
                {
                    continue;
                }
                if (Reg.Count < 1 || Pnt.Count < 1)
                {
                    continue;
                }
                // Rows are appended, not replaced; buttonOpenAll_Click clears the grid before
                // calling. The header shows a 1-based number, so the first row is "1".
                int index = dataGridView.Rows.Add();
                dataGridView.Rows[index].HeaderCell.Value = (index + 1).ToString();
                DataGridViewCheckBoxCell checkCell = dataGridView.Rows[index].Cells[0] as DataGridViewCheckBoxCell;
                if (checkCell != null)
                {
                    checkCell.Value = true;
                    dataGridView.CancelEdit();
                }

                // Each combo receives all candidates, and the first is preselected. With one
                // candidate the cell draws as plain text; with more it draws a drop-down. Example:
                // {"a","b"} shows "a" with a drop-down arrow.
                DataGridViewComboBoxCell cbox = dataGridView.Rows[index].Cells[1] as DataGridViewComboBoxCell;
                if (cbox != null)
                {
                    for (int j = 0; j < Pnt.Count; j++)
                    {
                        cbox.Items.Add(Pnt[j]);
                    }
                    if (Pnt.Count >= 1)
                        cbox.Value = Pnt[0];
                    if (Pnt.Count <= 1)
                    { cbox.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing; }
                    else
                    { cbox.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox; }
                }
                 cbox = dataGridView.Rows[index].Cells[2] as DataGridViewComboBoxCell;
                 if (cbox != null)
                 {
                     for (int j = 0; j < Reg.Count; j++)
                    {
                        cbox.Items.Add(Reg[j]);
                    }
                     if (Reg.Count >= 1)
                         cbox.Value = Reg[0];
                     if (Reg.Count <= 1)
                    { cbox.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing; }
                    else
                    { cbox.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox; }
                }
                cbox = dataGridView.Rows[index].Cells[3] as DataGridViewComboBoxCell;
                if (cbox != null)
                {
                    for (int j = 0; j < Lin.Count; j++)
                    {
                        cbox.Items.Add(Lin[j]);
                    }
                    if(Lin.Count>=1)
                         cbox.Value = Lin[0];
                    if (Lin.Count <= 1)
                    { cbox.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing; }
                    else
                    { cbox.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox; }
                }
                // Column 4 keeps the source directory or dataset path, which DataImportThread2
                // later turns into each row's common prefix.
                dataGridView.Rows[index].Cells[4].Value = mulu[i];
            }
        }
        /// <summary>
        /// 批量导入线程
        /// </summary>
        /// <returns></returns>
        public  int DataImportThread2()
        {
            #region CODE
            // Batch import, run on the calling thread. It gathers the ticked rows, opens the
            // storage, creates the output classes, runs the native cell import with a progress
            // callback, and on success numbers the region features and adds the classes to the
            // model. It returns 1 on success and 0 otherwise. Most failure paths re-enable the
            // option groups themselves; the empty-grid check returns before anything was disabled.
            if (this.dataGridView.Rows.Count < 1) 
            {
                    MessageBox.Show("没有导入的剖面！", "剖面导入", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return 0;
            }

            string defPnt = "", defReg = "", defLin = "", mulu = "";
            // Total row count, ticked or not; used only as the upper bound of the first progress
            // setting.
            long count = dataGridView.Rows.Count;
            List<int> selRowList = new List<int>();
            List<RalteTec.Geologic.Model.TraitModel.SectImpotParam> pntlist = new List<RalteTec.Geologic.Model.TraitModel.SectImpotParam>();
            string strSectName = "";
            for (int i = 0; i < dataGridView.Rows.Count; ++i)
            {

                // A ticked row is skipped unless its directory, locating and region cells all hold
                // values. The stratum line is optional and, when absent, stays at the parameter
                // object's default.
                DataGridViewCheckBoxCell checkCell = dataGridView.Rows[i].Cells[0] as DataGridViewCheckBoxCell;
                bool isSelected = (bool)checkCell.Value;
                if (isSelected == false)
                {
                    continue;
                }
                if (dataGridView.Rows[i].Cells[4].Value == null) { continue; }
                mulu = dataGridView.Rows[i].Cells[4].Value.ToString();
                if (dataGridView.Rows[i].Cells[1].Value == null) { continue; }
                defPnt = dataGridView.Rows[i].Cells[1].Value.ToString();
                if (dataGridView.Rows[i].Cells[2].Value == null) { continue; }
                defReg = dataGridView.Rows[i].Cells[2].Value.ToString();

                RalteTec.Geologic.Model.TraitModel.SectImpotParam  sectSect = new RalteTec.Geologic.Model.TraitModel.SectImpotParam();
                if (sectSect == null) { continue; }
                if (dataGridView.Rows[i].Cells[3].Value != null)
                { defLin = dataGridView.Rows[i].Cells[3].Value.ToString(); sectSect.strSecLinName = defLin; }

                mulu = mulu.ToLower(); 
                if (mulu.Contains("gdbp://"))
                {
                    sectSect.strPubPath = mulu + "/sfcls/";
                    strSectName = RalteTec.G3DMapping.Com.ComFunClass.GetDSName(mulu);

                }
                else
                {
                    sectSect.strPubPath = "file:///" + mulu + @"\";
                    strSectName = mulu;
                    strSectName = strSectName.Replace(this.textBoxAllMulu.Text.ToLower() + @"\", "");
                }
                
                sectSect.strLinName = defPnt;
                sectSect.strRegName = defReg;

                sectSect.strSectName = strSectName;
                pntlist.Add(sectSect);

                // selRowList records which grid rows went into pntlist, in the same order.
                selRowList.Add(i);
            }
            // Every ticked row may have been skipped, so emptiness is checked again after
            // filtering.
            if (pntlist.Count <= 0) 
            {
                MessageBox.Show("没有导入的剖面！", "剖面导入", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                this.groupBox3.Enabled = true;
                this.groupBox4.Enabled = true;
                this.label15.Enabled = true;
                return 0;
            }
            if (!double.TryParse(this.textBoxXTex.Text, out dxScale))
            {
                dxScale = 0.02;
                this.textBoxXTex.Text = dxScale.ToString();
            }
            if (!double.TryParse( this.textBoxYTex.Text, out dyScale))
            {
                dyScale = 0.02;
                this.textBoxYTex.Text = dyScale.ToString();
            }

            string dbURL = this.textBoxGDBPath2.Text;
            DataBase db = null;
            RalteTec.G3DMapping.Com.ComFunClass.GetGDB_DSID(dbURL, ref  db, ref  dsID);
            if (db == null)
            {
                MessageBox.Show("当前数据库不存在，请选择其他数据库！", "提示"
                    , MessageBoxButtons.OK, MessageBoxIcon.None);
                this.groupBox3.Enabled = true;
                this.groupBox4.Enabled = true;
                this.label15.Enabled = true;
                return 0;
            }
            string  strLinName2 = textBoxLinName2.Text;
            string strRegName2 = textBoxRegName2.Text;

            // regFCls2 is the region surface class. regFCls, despite its name, is the optional
            // boundary line class, created only when the hidden checkBox2 is checked.
            SFeatureCls regFCls = null;
            SFeatureCls regFCls2 = new SFeatureCls(db);
            int reg = regFCls2.Create(strRegName2, GeomType.GeomSurface, dsID, 0, null);
            // A region class that cannot be created aborts the import, while a line class that
            // cannot be created is only left unregistered.
            if (reg <= 0)
            {
                MessageBox.Show("当前剖面已存在，请更改剖面名称", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                db.Close();
                this.groupBox3.Enabled = true;
                this.groupBox4.Enabled = true;
                this.label15.Enabled = true;
                return 0;
            }
            RalteTec.Geologic.Model.ObjCls.BaseFunction.RegisterGeo(db, reg, 3062, 0, 3);
           int lin = 0;
            if (this.checkBox2.Checked == true)
            {
                regFCls = new SFeatureCls(db);
                lin = regFCls.Create(this.textBoxLinName2.Text, GeomType.GeomLine, dsID, 0, null);
                if (lin <= 0)
                { }
                else
                {
                    RalteTec.Geologic.Model.ObjCls.BaseFunction.RegisterGeo(db, lin, 3061, 0, 3);
                }
            }
            
          
            SFeatureCls borderlineFCls = null;
            int borlineID = 0;
            // From here the option groups stay disabled until a return path or buttonImport2_Click
            // re-enables them.
            this.groupBox3.Enabled = false;
            this.groupBox4.Enabled = false;
            this.label15.Enabled = false;

            if (waitDialog == null)
            {
                waitDialog = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
            }
            // The wait dialog is created on demand. The second SetProgress call replaces the range
            // just set with 1 to 6 whenever the dialog exists.
            RalteTec.PlugUtility.XProgress.SetProgress(waitDialog, "剖面导入", "进行中，请耐心等待...",
                1, (int)count, false);

            if (waitDialog != null)
            {
                RalteTec.PlugUtility.XProgress.SetProgress(waitDialog, "剖面导入", "进行中，请耐心等待...",
                    1, 6, false);
            }


            // GeoMode holds the progress handler in a static slot. It is cleared and then pointed
            // at SectImportShow, and lastPos is reset, so reports from this run start from 0.
            RalteTec.Geologic.Model.TraitModel.GeoMode.SectImportMsgHand = null;
            lastPos = 0;
            RalteTec.Geologic.Model.TraitModel.GeoMode.SectImportMsgHand 
                =new RalteTec.Geologic.Model.TraitModel.GeoMode.GetMSG (SectImportShow);//回调函数

            if (borderlineFCls == null)
            {

                // The border line class takes its attribute structure from the first selected
                // section's locating class, with "mpLayer" appended if missing. It is named
                // "钻孔中心线." followed by the region class name.
                borderlineFCls = new SFeatureCls(db);

                SFeatureCls fcls = new SFeatureCls();
                fcls.Open(pntlist[0].strPubPath +pntlist[0].strLinName);
                RalteTec.GeoObjects.Att.Fields attstru = RalteTec.Geologic.Model.TraitModel.GeoMode.GetFCLSAttStru(pntlist[0].strPubPath + pntlist[0].strLinName);
                fcls.Close();
                fcls.Dispose();
                if (attstru.GetItem("mpLayer") == null)
                {
                    RalteTec.GeoObjects.Att.Field field = new RalteTec.GeoObjects.Att.Field();
                    field.Editable = 0;
                    field.FieldLength = 10;
                    field.FieldName = "mpLayer";
                    field.MskLength = 10;
                    field.PointLength = 0;
                    field.PtcPosition = -1;
                    field.FieldType = RalteTec.GeoObjects.Att.FieldType.LONG;
                    attstru.AppendField(field);
                }
                borlineID = borderlineFCls.Create("钻孔中心线." + strRegName2,
                    GeomType.GeomLine, dsID, 0, attstru);
            }

            #region 设置参数后继续Dlg1.DoModal();
            // Same pointer handling as the single import: the delegate must stay reachable until
            // the native call returns, which GC.KeepAlive guarantees.
            DlFunction df = new DlFunction(SetSize);
            IntPtr ptr = IntPtr.Zero;
            ptr = Marshal.GetFunctionPointerForDelegate(df);

            // The native call gets the whole parameter array with its count, and builds all
            // selected sections into the single set of output classes.
            int flag1 = RalteTec.Geologic.Model.TraitModel.GeoMode.ImportSectMapCell(db, pntlist.ToArray(), pntlist.Count,
                regFCls2, regFCls, borderlineFCls,
                this.checkBoxSpit2.Checked, true,
                this.checkBoxTexture2.Checked, dxScale, dyScale, ptr);
            GC.KeepAlive(df);

            // Failure cleanup: the classes are closed, disposed and removed by ID, the database is
            // closed and the groups are re-enabled. If "剖面导入.log" exists in the application
            // startup folder, the user is offered to open it in Notepad.
            if (flag1 <= 0)
            {
                if (regFCls2 != null)
                {
                    regFCls2.Close();
                    regFCls2.Dispose();
                    regFCls2 = null;
                }
                if (regFCls != null)
                {
                    regFCls.Close();
                    regFCls.Dispose();
                    regFCls = null;
                }

                if (borderlineFCls != null)
                {
                    borderlineFCls.Close();
                    borderlineFCls.Dispose();
                    borderlineFCls = null;
                }

                RalteTec.GeoDataBase.SFeatureCls.Remove(db, reg);
                RalteTec.GeoDataBase.SFeatureCls.Remove(db, lin);
                RalteTec.GeoDataBase.SFeatureCls.Remove(db, borlineID);
                db.Close();
                this.groupBox3.Enabled = true;
                this.groupBox4.Enabled = true;
                this.label15.Enabled = true;


                string prjPath = Application.StartupPath;
                prjPath += "\\剖面导入.log";
                if (File.Exists(prjPath))
                {
                    if (MessageBox.Show("导入失败，是否查看日志 ? ", "提示",
                          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Process.Start("notepad.exe", prjPath);
                    }

                }
                else
                {
                    MessageBox.Show("导入失败！", "提示"
                        , MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                return 0;


            }
            else
            {
                // After success each region feature gets "剖面编号" set to "剖面" plus its "mpLayer"
                // value; mpLayer 3 becomes "剖面3". Both attributes are expected to exist in the
                // imported region class.
                string comment="剖面";
                //设置值
                RalteTec.GeoDataBase.RecordSet rs = regFCls2.Select(null) ;
                if (rs != null)
                {
                    rs.MoveFirst();
                    // Walks the record set from the first record and stops at end-of-file or when
                    // MoveNext reports no further record.
                    while (true)
                    {
                        if (rs.IsEOF)
                        {
                            break;
                        }
                        RalteTec.GeoObjects.Att.Record att = regFCls2.GetAtt(rs.CurrentID);

                        if (att != null)
                        {
                            object val = att.GetValue("mpLayer");
                            string mplayerString = "";

                            mplayerString = comment + val.ToString();

                            att.SetValue("剖面编号", mplayerString);
                            regFCls2.UpdateAtt(rs.CurrentID, att);
                        }
                        if(!rs.MoveNext()){
                            break;
                        }
                    }
                    // The record set is detached and disposed before the class is closed.
                    rs.Detach();
                    rs.Dispose();
                    rs = null;
                }
                regFCls2.Close();
                if (regFCls != null)
                {
                    regFCls.Close();
                }
                if (borderlineFCls != null)
                {
                    borderlineFCls.Close();
                }
                // Each class is reopened by ID to get its URL for the model; if reopening fails,
                // the ID itself is handed to AddModel. For the line class the ID may be 0.
                if (db != null)
                    {
                        SFeatureCls regFCls2Temp = new SFeatureCls(db);
                        if (regFCls2Temp.Open(reg, 1))
                        {
                            RalteTec.G3DMappingBase.GMRunTime.AddModel(this.App, regFCls2Temp.URL, false);

                        }
                        else
                        { RalteTec.G3DMappingBase.GMRunTime.AddModel(this.App, reg, false); }
                        regFCls2Temp.Close();
                        regFCls2Temp.Dispose();
                        regFCls2Temp = null;

                        SFeatureCls regFCls1Temp = new SFeatureCls(db);
                        if (regFCls1Temp.Open(lin, 1))
                        {
                            RalteTec.G3DMappingBase.GMRunTime.AddModel(this.App, regFCls1Temp.URL, false);
                        }
                        else { RalteTec.G3DMappingBase.GMRunTime.AddModel(this.App, lin, false); }
                        regFCls1Temp.Close();
                        regFCls1Temp.Dispose();
                        regFCls1Temp = null;
                    }
                    else
                    {
                        RalteTec.G3DMappingBase.GMRunTime.AddModel(this.App, reg, false);
                        RalteTec.G3DMappingBase.GMRunTime.AddModel(this.App, lin, false);
                    }
                // Closing the database and re-enabling the groups happens only on this success
                // path; buttonImport2_Click then closes the wait dialog and the form.
                if (db != null)
                    db.Close();

                this.groupBox3.Enabled = true;
                this.groupBox4.Enabled = true;
                this.label15.Enabled = true;

                return 1;
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Called from native code through the pointer given to the import. It shows SetScaleDlg
        /// seeded with the proposed value and returns the dialog's size on OK, or the proposed
        /// value unchanged on cancel.
        /// </summary>
        private double SetSize(double d)
        {
            double re = d;

          RalteTec.G3DMapping.Plugin.SetScaleDlg dlg1 = new RalteTec.G3DMapping.Plugin.SetScaleDlg(d);
          if (dlg1.ShowDialog() == DialogResult.OK)
              re = dlg1.size;
            return re;
        }

/// <summary>
/// 批量导入
/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
        private void buttonImport2_Click(object sender, EventArgs e)
        {
            // Wraps the batch import: isRunning blocks Esc during it, and the groups are
            // re-enabled and the wait dialog closed in both outcomes. On failure the form stays
            // open for another attempt; on success it closes with OK.
            isRunning = true;
            int re = DataImportThread2();
            isRunning = false;
            this.groupBox3.Enabled = true;
            this.groupBox4.Enabled = true;
            this.label15.Enabled = true;
            if (re <= 0)
            {
                if (waitDialog != null)
                {
                    waitDialog.close();
                    waitDialog = null;
                }
                return;
            }
            if (waitDialog != null)
            {
                waitDialog.close();
                waitDialog = null;
            }
            MessageBox.Show("导入完成！", "剖面导入", 
                MessageBoxButtons.OK, MessageBoxIcon.None);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Progress delegate shape taking a position and two strings.
        /// </summary>
        public delegate void ShowProcess(int pos, string str0 ,string str1);
     
        /// <summary>
        /// Creates the wait dialog on demand and shows only str1, with a fixed 1-of-100 setting;
        /// pos0 and str0 do not affect what is displayed.
        /// </summary>
        public void ShowStr(int pos0,string str0,string str1)
        {
            if (waitDialog == null)
            {
                waitDialog = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
            }
            RalteTec.PlugUtility.XProgress.SetProgress(waitDialog, "剖面导入", str1,
                            1, 100, false);
        }
     

        /// <summary>
        /// Reads the global mapping configuration, points both storage boxes and SavePath at the
        /// current geodatabase, and picks the first free default section name. SavePath is assigned
        /// before the names, because setting a name raises the name handler, which rebuilds the
        /// storage box from SavePath.
        /// </summary>
        private void G3DSectionImport_Load(object sender, EventArgs e)
        {
            GeoMappingCfg gmc = new GeoMappingCfg();
            mapGlobeinfo = new Geo_MapGlobeInfo();
            gmc.GetGMGC(ref mapGlobeinfo);

            this.textBoxGDBPath.Text = mapGlobeinfo.szCurGDBURL;
            this.textBoxGDBPath2.Text = mapGlobeinfo.szCurGDBURL;
            SavePath = mapGlobeinfo.szCurGDBURL;


            textBoxRegName.Text = "剖面" + NameID.ToString();
            textBoxRegName2.Text = textBoxRegName.Text;

            string strRegName2 = textBoxRegName2.Text;
            RalteTec.GeoDataBase.DataBase db = RalteTec.GeoDataBase.DataBase.OpenByURL(mapGlobeinfo.szCurGDBURL);
            if (db != null)
            {
                // Example: with datasets "剖面1" and "剖面2" present, NameID rises to 3 and both name
                // boxes show "剖面3". The loop stops at the first free name or when NameID reaches
                // 500.
                int flag2 = db.XClsIsExist(RalteTec.GeoDataBase.XClsType.XDataset, strRegName2);
                while (flag2 >= 1)
                {
                    NameID++;
                    textBoxRegName.Text = "剖面" + NameID.ToString();
                    textBoxRegName2.Text = textBoxRegName.Text;
                    // Both name boxes hold the same text here, so the tab check only decides which
                    // box the same name is read from.
                    if (xtraTabControl1.SelectedTabPageIndex == 0)
                    {
                        strRegName2 = textBoxRegName.Text;
                    }
                    if (xtraTabControl1.SelectedTabPageIndex == 1)
                    {
                        strRegName2 = textBoxRegName2.Text;
                    }
                    flag2 = db.XClsIsExist(RalteTec.GeoDataBase.XClsType.XDataset, strRegName2);
                    if (flag2 <= 0)
                    {
                        break;
                    }
                    if (NameID == 500)
                    {
                        break;
                    }
                }
                db.Close();

            }
        }


        private void textBoxRegName2_EditValueChanged(object sender, EventArgs e)
        {
            this.textBoxLinName2.Text = this.textBoxRegName2.Text + "_边界线";
            if (SavePath == null)
            {
                this.textBoxGDBPath2.Text = "";
            }else
            {
            if (SavePath.ToUpper().Contains("GDBP://")) 
                {
              this.textBoxGDBPath2.Text =  SavePath + "/ds/" + this.textBoxRegName2.Text;
                }
            else
                { this.textBoxGDBPath2.Text = "";}
            }
        }
        /// <summary>
        /// Single tab: same name rules. A geodatabase storage updates textBoxGDBPath; any other
        /// storage clears it.
        /// </summary>
        private void textBoxRegName_EditValueChanged(object sender, EventArgs e)
        {
            this.textBoxLinName.Text = this.textBoxRegName.Text + "_边界线";
            // PMName0 keeps a copy of the latest single-tab section name.
            PMName0 = textBoxRegName.Text;
            if (SavePath == null)
            {
                this.textBoxGDBPath.Text = "";
            }else
            {
                if (SavePath.ToUpper().Contains("GDBP://")) 
                {
                    this.textBoxGDBPath.Text =  SavePath + "/ds/" + this.textBoxRegName.Text;
                }else
                { this.textBoxGDBPath.Text = "";}
            }
        }
        /// <summary>
        /// 进度条对话框显示内容
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="msg"></param>
        private void ShowMakeCellInfo(int pos,  string msg)
        {
            // Updates the wait dialog text only when one already exists; unlike ShowStr it never
            // creates one.
            if (waitDialog != null)
            {
                RalteTec.PlugUtility.XProgress.SetProgress(waitDialog, "剖面导入", msg,
                   1, 100, false);
            }
        }

        /// <summary>
        /// Progress callback registered on GeoMode during the batch import. It passes the
        /// difference from the previous position: reports of 10 and then 25 pass 10 and 15. It does
        /// nothing when no wait dialog exists.
        /// </summary>
        private void SectImportShow(int pos, string msg)
        {
            if (waitDialog != null)
            {
                RalteTec.PlugUtility.XProgress.SetProgress(waitDialog, "剖面导入", msg,
                    pos - lastPos, 100, false);
                lastPos = pos;
                waitDialog.Show() ;
            }
        }
      
        private void G3DSectionImport_KeyUp(object sender, KeyEventArgs e)
        {
       
        }

        //打开文件
        private void buttonOpenGDB_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Lets the user pick a target dataset; cancelling returns with nothing changed.
            // SavePath becomes the database part from GetGDBPath, or the picked path when that is
            // empty. With "new dataset" checked, the name handler then rewrites the storage box
            // from SavePath and the section name, replacing the picked path.
            RalteTec.UI.Controls.GDBSelectFolderDialog dlg = new RalteTec.UI.Controls.GDBSelectFolderDialog();

            dlg.Title = "选择数据";
            dlg.FolderType = RalteTec.UI.Controls.FolderType.DATASET;  //类型可修改
            isRunning = true;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                this.textBoxGDBPath.Text = dlg.SelectedPath;

            }
            else
            { isRunning = false; return; }
            isRunning = false;
            SavePath = RalteTec.G3DMapping.Com.ComFunClass.GetGDBPath(this.textBoxGDBPath.Text);
            if (SavePath == "")
            { SavePath = dlg.SelectedPath; }
            if (checkEdit3.Checked == true)
            {
                this.textBoxRegName_EditValueChanged(sender, e);
            }
            if (this.groupBox2.Enabled == false)
            {
                this.groupBox2.Enabled = true;
            }
        }
        //打开区文件
        private void buttonOpenReg_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The region box is cleared first, so a cancelled dialog leaves it empty. The filter
            // follows the directory kind: region classes for a geodatabase, .wp files otherwise. A
            // file outside the chosen directory is rejected. An accepted one is stored relative to
            // it: "D:\sec\A\地层区.wp" under "D:\sec\A" becomes "地层区.wp". With no directory the full
            // path is kept.
            this.textBoxRegPath.Text = "";
            RalteTec.UI.Controls.GDBOpenFileDialog dlg = new RalteTec.UI.Controls.GDBOpenFileDialog();
            dlg.Title = "选择数据";
            if (this.textBoxMulu.Text != null)
            {
                string pathTemp = this.textBoxMulu.Text.ToUpper();
                if (pathTemp.Contains("GDBP://"))
                {
                    dlg.Filter = "简单要素类|sfclsr";
                }
                else
                {
                    dlg.Filter = "RalteTec 6x区文件(*.wp)|*.wp";
                }
            }
            dlg.Multiselect = false;

            dlg.InitialDirectory = this.textBoxMulu.Text;

            string filePath = "";
            isRunning = true;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                isRunning = false;
             
                filePath = dlg.FileName;
                if (this.textBoxMulu.Text == "")
                {
                    this.textBoxRegPath.Text = filePath;
                }
                else
                {
                    if (filePath.Contains(this.textBoxMulu.Text) == false)
                    {
                        MessageBox.Show("选择的文件不属于当前目录！", "提示");
                        return;
                    }


                    if (filePath.Contains("GDBP://") ==true)
                    {
                  
                        // Geodatabase picks must be region classes; anything else is rejected with
                        // a warning and the box stays empty.
                        if (RalteTec.G3DMapping.Com.ComFunClass.ISURLThisType(filePath,RalteTec.GeoObjects.GeomType.GeomRegion) == false)
                        {
                            MessageBox.Show("请选择地层区文件！", "提示", 
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning );
                            return;
                        }
                        else
                        {
                            this.textBoxRegPath.Text = filePath.Replace(this.textBoxMulu.Text + "/sfcls/", "");
                        }
                    }
                    else
                    {
                        this.textBoxRegPath.Text = filePath.Replace(this.textBoxMulu.Text + @"\", "");
                    }
                    
                }              
                
            }
            isRunning = false;
            if (this.groupBox2.Enabled == false)
            {
                this.groupBox2.Enabled = true;
            }
        }
        //打开线文件
        private void buttonOpenLin_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.textBoxLinPath.Text = "";
            RalteTec.UI.Controls.GDBOpenFileDialog dlg = new RalteTec.UI.Controls.GDBOpenFileDialog();

            dlg.Title = "选择数据";
            if (this.textBoxMulu.Text != null)
            {
                string pathTemp = this.textBoxMulu.Text.ToUpper();
                if (pathTemp.Contains("GDBP://"))
                {
                    dlg.Filter = "简单要素类|sfclsl";
                }
                else
                {
                    dlg.Filter = "RalteTec 6x线文件(*.wl)|*.wl";
                }
            }
            dlg.Multiselect = false;

            dlg.InitialDirectory = this.textBoxMulu.Text;

            string filePath = "";
            isRunning = true;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                isRunning = false;
                filePath = dlg.FileName;
                if (filePath.Contains("GDBP://"))
                {
                    FILE_Type = 0;
                }
                else
                {
                    FILE_Type = 1;
                }
                if (this.textBoxMulu.Text == "")
                {
                    this.textBoxLinPath.Text = filePath;
                }
                else
                {
                    if (filePath.Contains(this.textBoxMulu.Text) == false)
                    {
                        MessageBox.Show("选择的文件不属于当前目录！", "提示");
                        return;
                    }
                  
                    if (filePath.Contains("GDBP://") ==true)
                    {
                         // Geodatabase picks must be line classes; a wrong type leaves the stratum
                         // line box empty.
                         if (RalteTec.G3DMapping.Com.ComFunClass.ISURLThisType(filePath, RalteTec.GeoObjects.GeomType.GeomLine) == false)
                        {
                             MessageBox.Show("请选择地层边界线文件！", "提示", 
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning );
                             return;
                        }
                        else
                        {
                            this.textBoxLinPath.Text = filePath.Replace(this.textBoxMulu.Text + "/sfcls/", "");
                        }
                    }
                    else
                    {
                        this.textBoxLinPath.Text = filePath.Replace(this.textBoxMulu.Text + @"\", "");
                    }
                    
                }              
               
            }
            isRunning = false;
            if (this.groupBox2.Enabled == false)
            {
                this.groupBox2.Enabled = true;
            }
        }
        //打开定位线文件
        private void buttonOpenPnt_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Same picking and relative-path rules as the region picker, for the locating line.
            // Afterwards the stratum line and region boxes, the option group and the storage box
            // are enabled only when a locating path is set; a cancelled dialog therefore disables
            // them.
            this.textBoxPntPath.Text = "";
            RalteTec.UI.Controls.GDBOpenFileDialog dlg = new RalteTec.UI.Controls.GDBOpenFileDialog();

            dlg.Title = "选择数据";
            if (this.textBoxMulu.Text != null)
            {
                string pathTemp = this.textBoxMulu.Text.ToUpper();
                if (pathTemp.Contains("GDBP://"))
                {
                    dlg.Filter = "简单要素类|sfclsl";
                }
                else
                {
                    dlg.Filter = "RalteTec 6x线文件(*.wl)|*.wl";
                }
            }
            dlg.Multiselect = false;

            dlg.InitialDirectory = this.textBoxMulu.Text;

            string filePath = "";
            isRunning = true;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                isRunning = false;
                filePath = dlg.FileName;
                if (this.textBoxMulu.Text == "")
                {
                    this.textBoxPntPath.Text = filePath;
                }
                else
                {
                    if (filePath.Contains(this.textBoxMulu.Text) == false)
                    {
                        MessageBox.Show("选择的文件不属于当前目录！", "提示");
                        return;
                    }
                    if (filePath.Contains("GDBP://") == true)
                    {
                        if (RalteTec.G3DMapping.Com.ComFunClass.ISURLThisType(filePath,RalteTec.GeoObjects.GeomType.GeomLine) == false)
                        {
                            // The locating box was cleared on entry and is not set before this
                            // point, so this check takes the disabling branch.
                            if (this.textBoxPntPath.Text != "")
                            { 
                                this.textBoxLinPath.Enabled = true;
                                this.textBoxRegPath.Enabled = true;
                                this.groupBox2.Enabled = true;
                                this.textBoxGDBPath.Enabled = true;
                            }
                            else
                            {
                                this.textBoxLinPath.Enabled = false;
                                this.textBoxRegPath.Enabled = false;
                                this.groupBox2.Enabled = false;
                                this.textBoxGDBPath.Enabled = false;
                            }
                            MessageBox.Show("请选择定位线文件！", "提示", 
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        this.textBoxPntPath.Text = filePath.Replace(this.textBoxMulu.Text + "/sfcls/", "");
                    }
                    else
                    {
                        this.textBoxPntPath.Text = filePath.Replace(this.textBoxMulu.Text + @"\", "");
                    }
                    
                }               
            }
            isRunning = false;
            if (this.groupBox2.Enabled == false)
            {
                this.groupBox2.Enabled = true;
            }
            if (this.textBoxPntPath.Text != "")
            {
                this.textBoxLinPath.Enabled = true;
                this.textBoxRegPath.Enabled = true;
                this.groupBox2.Enabled = true;
                this.textBoxGDBPath.Enabled = true;
            }
            else
            {
                this.textBoxLinPath.Enabled = false;
                this.textBoxRegPath.Enabled = false;
                this.groupBox2.Enabled = false;
                 this.textBoxGDBPath.Enabled = false;
            }
        }
        //打开目录
        private void buttonOpenMulu_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Clears the directory and all three path boxes, then asks for a source directory,
            // starting at the project path; cancelling disables the dependent controls. A path
            // without the case-sensitive text "GDBP" is scanned as a file directory, anything else
            // as a geodatabase dataset. The result is accepted only if a locating path was found.
            this.textBoxMulu.Text = "";
            this.textBoxRegPath.Text = "";
            this.textBoxLinPath.Text = "";
            this.textBoxPntPath.Text = "";

            RalteTec.UI.Controls.GDBSelectFolderDialog dlg = new RalteTec.UI.Controls.GDBSelectFolderDialog();

            dlg.Title = "选择数据目录";
            dlg.FolderType = RalteTec.UI.Controls.FolderType.DIRECTORY;  //类型可修改
            string path = "";
            dlg.SelectedPath = mapGlobeinfo.szCurPrjPath;
            isRunning = true;

            if (DialogResult.OK == dlg.ShowDialog())
            {
                this.textBoxMulu.Text = dlg.SelectedPath;
            }
            else { 
                this.groupBox2.Enabled = false;
                this.textBoxGDBPath.Enabled = false;
                this.textBoxPntPath.Enabled = false;
                this.textBoxLinPath.Enabled = false;
                this.textBoxRegPath.Enabled = false;
                isRunning = false; 
                return; 
            }
       
            isRunning = false;         
            path = this.textBoxMulu.Text;

            if (this.groupBox2.Enabled == false)
            {
                this.groupBox2.Enabled = true;
            }

            if (!this.textBoxMulu.Text.Contains("GDBP"))
            {

                FILE_Type = 1;
                AutoSerachFilePath(path, 1);
                // The default names come from the last path segment when it has at least two
                // characters. "D:\x\ab" gives "ab区" and "ab线", while "D:\x\a" fails the indexpos +
                // 2 check and keeps the old names. Setting the region name raises the name handler
                // first, and the line name written next replaces the "_边界线" name it produced.
                int indexpos = path.LastIndexOf("\\");
                if ((indexpos != -1) && (indexpos + 2 < path.Length))
                {
                    string t1 = path.Substring(indexpos + 1);
                    this.textBoxRegName.Text = t1 + "区";
                    this.textBoxLinName.Text = t1+"线";
                }
            }
            else
            {
                FILE_Type = 0;
                // The library search is used only when it returns exactly one dataset with one
                // group holding at least one locating, line and region class. Every other outcome
                // falls back to the path-based AutoSerachFilePath(string).
                List<List<string>> vfclsnames = new List<List<string>>();
                List<List<string>> vLfclsnames = new List<List<string>>();
                List<List<string>> vRfclsnames = new List<List<string>>();
                List<string> dsnames = new List<string>();
                string dsname = RalteTec.G3DMapping.Com.ComFunClass.GetDSName(path);
                RalteTec.G3DMapping.Com.ComFunClass.AutoSerachFilePath(path, dsname,
                    ref dsnames, ref vfclsnames, ref vLfclsnames, ref vRfclsnames);
                if (dsnames.Count == 1)
                {
                    if (vfclsnames.Count == vLfclsnames.Count && vfclsnames.Count == vRfclsnames.Count
                        && vfclsnames.Count == 1)
                    {
                        if (vfclsnames[0].Count >= 1 && vLfclsnames[0].Count >= 1 && vRfclsnames[0].Count >= 1)
                        {
                            this.textBoxPntPath.Text = vfclsnames[0][0];
                            this.textBoxLinPath.Text = vLfclsnames[0][0];
                            this.textBoxRegPath.Text = vRfclsnames[0][0];
                        }
                        else
                        {
                            AutoSerachFilePath(path);
                        }
                    }
                    else
                    {
                        AutoSerachFilePath(path);
                    }
                }
                else
                {
                    AutoSerachFilePath(path);
                }
                int indexpos = path.LastIndexOf("/");
                if ((indexpos != -1) && (indexpos + 2 < path.Length))
                {
                    string t1 = path.Substring(indexpos + 1);
                    this.textBoxRegName.Text = t1 + "区";
                    this.textBoxLinName.Text = t1+"线";
                }
            }
            //只操作搜索的结果
            this.textBoxPntPath.Enabled = true;
            this.textBoxLinPath.Enabled = true;
            this.textBoxRegPath.Enabled = true;

            if (this.textBoxPntPath.Text == "")
            {
                 this.groupBox2.Enabled = false;
                    this.textBoxGDBPath.Enabled = false;
                 MessageBox.Show("当前路径中没搜索到二维剖面数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              
            }
            else
            {
                this.groupBox2.Enabled = true;
                this.textBoxGDBPath.Enabled = true;
            }
             
        }

        //打开目录，批量导
        private void buttonOpenGDB2_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Unlike the single-tab picker, cancelling does not return. SavePath is then
            // recomputed from whatever the storage box already holds.
            RalteTec.UI.Controls.GDBSelectFolderDialog dlg = new RalteTec.UI.Controls.GDBSelectFolderDialog();

            dlg.Title = "选择数据集";
            dlg.FolderType = RalteTec.UI.Controls.FolderType.DATASET;  //类型可修改
            isRunning = true;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                this.textBoxGDBPath2.Text = dlg.SelectedPath;

            }
            isRunning = false;
            SavePath = RalteTec.G3DMapping.Com.ComFunClass.GetGDBPath(this.textBoxGDBPath2.Text);
            if (SavePath == "")
            { SavePath = dlg.SelectedPath; }
            if (checkEdit2.Checked == true)
            {
            this.textBoxRegName2_EditValueChanged(sender, e);
            }
           
    
        }

        //剖面参数输入 批量导入 打开目录
        private void buttonOpenAll_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Clears the grid and the directory box, then asks for a directory or geodatabase
            // path. A geodatabase path containing "/ds/" is searched as one dataset, otherwise the
            // whole database is searched. Any other path goes through FindFile. Cancelling
            // disables the batch controls. InsertData runs even after the "nothing found" message,
            // adding no rows in that case.
            this.textBoxAllMulu.Text = "";
            dataGridView.Rows.Clear();      
            RalteTec.UI.Controls.GDBSelectFolderDialog dlg = new RalteTec.UI.Controls.GDBSelectFolderDialog();

            dlg.Title = "选择数据目录";
            dlg.FolderType = RalteTec.UI.Controls.FolderType.ALL;  //类型可修改
            dlg.SelectedPath = mapGlobeinfo.szCurPrjPath;
            string path = "";

            isRunning = true;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                this.textBoxAllMulu.Text = dlg.SelectedPath;


            }
            else
            { 
                this.groupBox4.Enabled = false;
                this.label15.Enabled = false;
                this.textBoxGDBPath2.Enabled = false;
                this.checkEdit1.Enabled = false;
                this.dataGridView.Enabled = false;
                isRunning = false;
                
                return; 
            }
            isRunning = false;
            path = this.textBoxAllMulu.Text;

            List<List<string>> vfclsnames = new List<List<string>>();
            List<List<string>> vLfclsnames = new List<List<string>>();
            List<List<string>> vRfclsnames = new List<List<string>>();
            List<string> dsnames = new List<string>();
            RalteTec.Geologic.Model.TraitModel.vecStr fcnames1 = new RalteTec.Geologic.Model.TraitModel.vecStr();
            RalteTec.Geologic.Model.TraitModel.vecStr fcnames2 = new RalteTec.Geologic.Model.TraitModel.vecStr();
            RalteTec.Geologic.Model.TraitModel.vecStr fcnames3 = new RalteTec.Geologic.Model.TraitModel.vecStr();
            if (path.Contains("GDBP://"))
            {
                List<List<string>> vfclsnames2 = new List<List<string>>();
                List<List<string>> vLfclsnames2 = new List<List<string>>();
                List<List<string>> vRfclsnames2 = new List<List<string>>();
                List<string> dsnames2 = new List<string>();
                if (waitDialog == null)
                {
                    waitDialog = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
                }
                RalteTec.PlugUtility.XProgress.SetProgress(waitDialog, "搜索剖面", "搜索中...",1, 2, false);
                
                if (path.Contains("/ds/"))
                {
                    string dsname = RalteTec.G3DMapping.Com.ComFunClass.GetDSName(path);
                    RalteTec.G3DMapping.Com.ComFunClass.AutoSerachFilePath(path, dsname,
                        ref dsnames2, ref vfclsnames2, ref vLfclsnames2, ref vRfclsnames2);
                }
                else
                {
                    RalteTec.G3DMapping.Com.ComFunClass.AutoSerachFilePath2(path,
                        ref dsnames2, ref vfclsnames2, ref vLfclsnames2, ref vRfclsnames2);
                }


                if (dsnames2.Count <= 0)
                {
                    if (waitDialog != null )
                    {
                        waitDialog.close() ;
                        waitDialog = null;
                    }
                    MessageBox.Show("当前路径中没搜索到二维剖面数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                InsertData(dsnames2, vfclsnames2, vLfclsnames2, vRfclsnames2);
                if (waitDialog != null)
                {
                    waitDialog.close();
                    waitDialog = null;
                }
                
            }
            else
            {
                #region 传统数据剖面搜索
                List<List<string>> vfclsnames2 = new List<List<string>>();
                List<List<string>> vLfclsnames2 = new List<List<string>>();
                List<List<string>> vRfclsnames2 = new List<List<string>>();
                List<string> dsnames2 = new List<string>();
                List<List<string>> vfclsnames3 = new List<List<string>>();
                List<List<string>> vLfclsnames3 = new List<List<string>>();
                List<List<string>> vRfclsnames3 = new List<List<string>>();


                List<string> dsnames3 = new List<string>();
                if (waitDialog == null)
                {
                    waitDialog = RalteTec.PlugUtility.XProgress.CreateWaitDialog();
                }
                RalteTec.PlugUtility.XProgress.SetProgress(waitDialog, "搜索剖面", "搜索中...", 1, 2, false);
                RalteTec.G3DMapping.Com.ComFunClass.FindFile(path, ref dsnames2,
                    ref vfclsnames2, ref vLfclsnames2, ref vRfclsnames2);
                if (dsnames2.Count <= 0)
                {
                    if (waitDialog != null)
                    {
                        waitDialog.close();
                        waitDialog = null;

                    }
                    MessageBox.Show("当前路径中没搜索到二维剖面数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // When a file search yields one directory with one group, the group is split into
                // one entry per locating class. Locating i is paired with region i and the pair is
                // kept only when JudgeStringSameSize is not negative. The region list must be at
                // least as long as the locating list. Stratum line i is added only when the line
                // list has the same length.
                if (dsnames2.Count == 1 &&
                    vfclsnames2.Count == vRfclsnames2.Count &&
                    vfclsnames2.Count == 1)
                {
                List<string> tmpacflist=new List<string>() ;
                List<string> tmpalflist=new List<string>();
                List<string> tmparflist=new List<string>();
                    for (int i = 0; i < vfclsnames2[0].Count; i++)
                    {
                        string strPnt1 = vfclsnames2[0][i];
                        string strPnt2 = vRfclsnames2[0][i];
                        if (RalteTec.G3DMapping.Com.ComFunClass.JudgeStringSameSize(strPnt1, strPnt2) < 0)
                        {
                            continue;
                        }

                        tmpacflist = new List<string>();
                        tmpalflist = new List<string>();
                        tmparflist = new List<string>();
                        // Each kept pair repeats the same directory, so InsertData produces one
                        // row per pair, all pointing at that directory.
                        dsnames3.Add(dsnames2[0]);
                        tmpacflist.Add(vfclsnames2[0][i]);
                        if (vLfclsnames2.Count == 1)
                        {
                            if (vLfclsnames2[0].Count == vfclsnames2[0].Count)
                            {
                                tmpalflist.Add(vLfclsnames2[0][i]);
                            }
                        }
                        tmparflist.Add(vRfclsnames2[0][i]);

                        // Each kept pair becomes its own section entry; the lists are replaced
                        // once the loop has finished.
                        vfclsnames3.Add(tmpacflist);
                        vLfclsnames3.Add(tmpalflist);
                        vRfclsnames3.Add(tmparflist);
                    }
                    // The split entries replace the original group only when at least one pair
                    // survived; otherwise the single combined entry is inserted as found.
                    if (dsnames3.Count > 0)
                    {
                        dsnames2.Clear();
                        vfclsnames2.Clear();
                        vLfclsnames2.Clear();
                        vRfclsnames2.Clear();
                        dsnames2 = dsnames3;
                        vfclsnames2.AddRange(vfclsnames3);
                        vLfclsnames2.AddRange(vLfclsnames3);
                        vRfclsnames2.AddRange(vRfclsnames3);
                    }
                    
                }
                InsertData(dsnames2, vfclsnames2, vLfclsnames2, vRfclsnames2);
                if (waitDialog != null)
                {
                    waitDialog.close();
                    waitDialog = null;

                }
                #endregion
            }
         

            fcnames1.Dispose();
            fcnames1 = null;
            fcnames2.Dispose();
            fcnames2 = null;
            fcnames3.Dispose();
            fcnames3 = null;
            // The batch controls are enabled only when the search produced rows.
            if (dataGridView.Rows.Count >= 1) 
            {
                this.groupBox4.Enabled = true;
                this.label15.Enabled = true;
                this.textBoxGDBPath2.Enabled = true;
                this.checkEdit1.Enabled = true;
                this.dataGridView.Enabled = true;
            }
            else
            {
                this.groupBox4.Enabled = false;
                this.label15.Enabled = false;
                this.textBoxGDBPath2.Enabled = false;
                this.checkEdit1.Enabled = false;
                this.dataGridView.Enabled = false;
            }
            if(this.dataGridView.Rows.Count<=0)
            {
                this.checkEdit1.Checked = false;
            }
            else
            {
                // Checking select-all raises its handler, which ticks every row; the rows are
                // already ticked by InsertData, so this mainly brings the box in step with them.
                this.checkEdit1.Checked = true;
            }
        }

        /// <summary>
        /// Import button on the multi tab, as wired in the designer.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.buttonImport2_Click(sender,e);
        }
        /// <summary>
        /// Import button on the single tab, as wired in the designer.
        /// </summary>
        private void buttonImport_Click_1(object sender, EventArgs e)
        {
            this.buttonImport_Click(sender, e);
        }

       

        /// <summary>
        /// Name edits rewrite the derived line name and storage path only while "new dataset" is
        /// checked; otherwise the user's storage choice is kept.
        /// </summary>
        private void textBoxRegName_EditValueChanged_1(object sender, EventArgs e)
        {
            if (checkEdit3.Checked == true)
            {
                this.textBoxRegName_EditValueChanged(sender, e);
            }   
        }

        private void textBoxRegName2_EditValueChanged_1(object sender, EventArgs e)
        {
            if (checkEdit2.Checked == true)
            {
                this.textBoxRegName2_EditValueChanged(sender, e);
            }
        }

        /// <summary>
        /// When handDo is set, the change came from code bringing the box in step with the rows:
        /// the flag is cleared and the rows stay as they are. Otherwise every row's tick is set to
        /// the box's new state.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (handDo == true)
            {
                handDo = false;
                return;
            }
                foreach (DataGridViewRow dr in dataGridView.Rows)
                {
                    dr.Cells[0].Value = checkEdit1.Checked;
                }
            
            
        }

        /// <summary>
        /// Checking "new dataset" rebuilds the storage path at once; unchecking leaves the current
        /// path in place.
        /// </summary>
        private void checkEdit3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit3.Checked == true)
            {
                this.textBoxRegName_EditValueChanged(sender, e);
            }
        }

        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit2.Checked == true)
            {
                this.textBoxRegName2_EditValueChanged(sender, e);
            }
        }
        /// <summary>
        /// Set around code that changes checkEdit1 to match the rows, so its handler does not
        /// overwrite them.
        /// </summary>
        private bool handDo=false;  //手动操作全选按钮，控制select都被选中
        /// <summary>
        /// Reacts only to clicks in the tick column. It commits the pending cell edit so the
        /// clicked tick's new value can be read, counts ticked rows, and checks select-all only
        /// when every row is ticked. Example: 4 rows with 3 ticked leaves it unchecked.
        /// Convert.ToBoolean counts a null cell as unticked.
        /// </summary>
        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 0) return;
            int allNum = dataGridView.Rows.Count;
            if (allNum <= 0)
            { return; }
            int isSelectedNum = 0;
            foreach (DataGridViewRow dr in dataGridView.Rows)
            {
                dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                dataGridView.EndEdit();
                DataGridViewCheckBoxCell cell = dr.Cells[0] as DataGridViewCheckBoxCell;
               if (cell == null)
               { continue; }
                bool select = Convert.ToBoolean(cell.Value);
                if (select == true)
                { isSelectedNum += 1; }
            }
            handDo = true;
            if (isSelectedNum == allNum)
                checkEdit1.Checked = true;
            else
                checkEdit1.Checked = false;
            // Cleared here as well, since the select-all handler does not run, and so does not
            // clear it, when Checked keeps its value.
            handDo = false;
        }

        /// <summary>
        /// A double click repeats the same recount, so fast toggling still leaves select-all
        /// correct.
        /// </summary>
        private void dataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView_CellContentClick(sender, e);
        }

        private void textBoxPntPath_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resizes the dialog to suit the tab: 519 by 350 for the single tab, 519 by 394 for the
        /// multi tab with its grid.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            //单剖面
            if (xtraTabControl1.SelectedTabPageIndex == 0)
            {
                this.Size = new System.Drawing.Size(519, 350);

            }
            else//多剖面
            {
                this.Size = new System.Drawing.Size(519, 394);
            }
        }
       
        /// <summary>
        /// 非导入过程中按Esc键关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
       private void G3DSectionImport_KeyPress(object sender, KeyPressEventArgs e)
       {
          
           // Character 27 is the Escape key. The designer sets KeyPreview, so the form sees the
           // key before any focused child control does.
           if (isRunning == false && e.KeyChar == 27)
           {
               this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
               this.Close();
           }

           
       }
    }
}
