/*
 * Runs a two-tab borehole import wizard. On the first tab the user picks an Access or Excel source
 * file plus a user name and password, and NextDo opens that source through the shared GeoBHImport
 * instance and fills both table combo boxes with its table names. On the second tab the user picks
 * the base and layer tables, and a standard or custom field-mapping dialog (Choose or
 * CustomChoose) passes field names to the importer and sets CanImport. buttonImport_Click then
 * checks the target path, the name and CanImport, creates the target class with CreateGDB and runs
 * DataImport, while PorcessMSG receives progress through the static GeoBHImport.Getmsg callback.
 * The form is a single instance handed out by CreateObject and cleared in Dispose, and isRunning
 * keeps Escape from closing it while a picker, mapping dialog or import is active.
 */
using System;
using System.Windows.Forms;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects.Info;
using RalteTec.PluginEngine;
using RalteTec.G3DMappingBase;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.UI.Controls;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using RalteTec.Desktop.UI.Controls;
using RalteTec.Geologic.Model;
using RalteTec.G3DMapping.Com;
using RalteTec.PlugUtility;
using System.Collections.Generic;
using DevExpress.Utils;

namespace VelvoLor
{
    public partial class G3DZKImport : XtraForm
    {
        /// <summary>
        /// Parameterless delegate that WorkThread uses to run WorkProgram asynchronously through
        /// BeginInvoke.
        /// </summary>
        public delegate void SetThread();
        /// <summary>
        /// Host application handle, set only when CreateObject first builds the form;
        /// buttonImport_Click reads it through Singletion before adding the imported model to the
        /// host.
        /// </summary>
        private IApplication App;
        
        /// <summary>
        /// Returns the one shared form and stores hook only on the first call; later calls return
        /// the existing form and ignore hook, until Dispose resets Singletion to null.
        /// </summary>
        public static G3DZKImport CreateObject(IApplication hook)
        {
            if (Singletion == null)
            {
                Singletion = new G3DZKImport();
                Singletion.App = hook;
                return Singletion;
            }
            else
            {
                return Singletion;
            }
        }

        /// <summary>
        /// Desktop window handle, used in PorcessMSG as the owner window of the progress dialog.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();
        /// <summary>
        /// Importer shared by every step: NextDo sets and opens the source, Choose or CustomChoose
        /// set tables and fields, button3_Click sets point info, and buttonImport_Click creates the
        /// target and imports.
        /// </summary>
        public GeoBHImport ZKImport;
        /// <summary>
        /// Set once the base and layer table names have been passed to ZKImport in Choose or
        /// CustomChoose.
        /// </summary>
        public bool hasZKTable;
        public bool hasZKLayTable;
        /// <summary>
        /// Becomes true only when a mapping dialog returns both selection lists; any table
        /// selection change resets it, and buttonImport_Click refuses to import while it is false.
        /// </summary>
        public bool CanImport;
        /// <summary>
        /// Globe configuration read in Form1_Load; its szCurGDBURL is the database for the
        /// default-name check and the source of the default target path in ISFileOK.
        /// </summary>
        private Geo_MapGlobeInfo mapGlobeinfo;
        /// <summary>
        /// ID of the class created for a successful import, checked for &gt;= 1 before the model is
        /// added to the host.
        /// </summary>
        private int fclsID = 0;
        /// <summary>
        /// Base database URL to which textBoxZKName_EditValueChanged and checkEdit1_CheckedChanged
        /// append "/ds/" and the borehole name to build textBoxGDBPath.
        /// </summary>
        private string SavePath = "";
        private static G3DZKImport Singletion = null;
        /// <summary>
        /// Set once NextDo has opened the source; from then on button2 and tab switching only
        /// change tabs instead of reopening.
        /// </summary>
        private bool hasOpenDS = false;
        /// <summary>
        /// Static, so the default name suffix carries over to later instances of the form;
        /// Form1_Load raises it until the name is free.
        /// </summary>
        private static int NameID = 1;
        /// <summary>
        /// Dataset ID that ComFunClass.GetGDB_DSID fills from the target path and that FindID and
        /// CreateGDB then use.
        /// </summary>
        private int dsID = 0;
        //是否进入运行
        public bool isRunning = false;
        //进度条
        private XProgress.WaitDialog waitDialog = null;
        //上一步的进度值
        private int lastPos = 0;
        /// <summary>
        /// Private, so instances come only from CreateObject.
        /// </summary>
        private G3DZKImport()
        {
            InitializeComponent();
            radioImportStandard.Checked = false;
            radioImportCustom.Checked = false;
            // Getmsg is static, so it is cleared before subscribing; otherwise handlers added by
            // an earlier instance would still receive progress next to this one.
            GeoBHImport.Getmsg = null;
            GeoBHImport.Getmsg += new GeoBHImport.GetMSG(PorcessMSG);
            ZKImport = new GeoBHImport();
            // Only a starting value; Form1_Load replaces it with the prefix followed by NameID.
            textBoxZKName.Text = "钻孔";
            CanImport = false;
            // Lets handlers change controls from another thread, which WorkProgram does when it is
            // started through WorkThread.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Oracle cannot be chosen, and the Next button and credential boxes stay disabled
            // until a source file is picked.
            radioButtonOracle.Enabled = false;
            this.button2.Enabled = false;
            this.textBoxPassWord.Enabled = false;
            this.textBoxUser.Enabled = false;
            // Checking it raises checkEdit1_CheckedChanged, which at this point builds the path
            // from an empty SavePath, giving "/ds/" followed by the current name.
            checkEdit1.Checked = true;

        }

        /// <summary>
        /// Shows an error-style balloon hint with a beak at the top left of ctl through the form's
        /// toolTipController.
        /// </summary>
        private void ShowBalloonTip(Control ctl, string toolTip, string title)
        {
            DevExpress.Utils.ToolTipControllerShowEventArgs args = toolTipController.CreateShowArgs();
            args.ToolTip = toolTip;
            args.Title = title;
            args.IconType = ToolTipIconType.Error;
            args.ShowBeak = true;
            args.Rounded = true;
            args.ToolTipLocation = ToolTipLocation.TopLeft;
            toolTipController.ShowHint(args, ctl);
        }

        /// <summary>
        /// Enables only the path box of the checked source radio; if no radio is checked, the
        /// enabled states stay as they were.
        /// </summary>
        public void RadioSel()
        {
            if (radioButtonAccess.Checked == true)
            {
                textBoxAccess.Enabled = true;
                textBoxExcel.Enabled = false;
                textBoxOracle.Enabled = false;
            }
            if (radioButtonExcel.Checked == true)
            {
                textBoxAccess.Enabled = false;
                textBoxExcel.Enabled = true;
                textBoxOracle.Enabled = false;
            }
            if (radioButtonOracle.Checked == true)
            {
                textBoxAccess.Enabled = false;
                textBoxExcel.Enabled = false;
                textBoxOracle.Enabled = true;
            }
        }
        /// <summary>
        /// Resets the wizard to the Access source on the first tab with the second group disabled,
        /// loads the globe configuration and picks a default name that is not taken. Example: if
        /// names with suffixes 1 and 2 already exist in the current database, NameID goes 1, 2, 3
        /// and the box shows the prefix with 3.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            radioButtonAccess.Checked = true;
            radioButtonExcel.Checked = false;
            radioButtonOracle.Checked = false;
            RadioSel();
            groupBox2.Enabled = false;
            tabControl1.SelectedIndex = 0;
            GeoMappingCfg cfg = new GeoMappingCfg();
            mapGlobeinfo = new Geo_MapGlobeInfo();
            cfg.GetGMGC(ref mapGlobeinfo);
            textBoxZKName.Text = "钻孔" + NameID.ToString();
            string name = textBoxZKName.Text;
            // The current database is opened only to test whether the name exists and is closed
            // below; if it cannot be opened, the first name is kept without a check.
            DataBase gdb = DataBase.OpenByURL(mapGlobeinfo.szCurGDBURL);
            int nn = 0;
            if (gdb != null)
            {
                nn = gdb.XClsIsExist(XClsType.XC_ZK, name);
                // Loops while a class with that name exists; the cap at 500 ends the loop even if
                // that name is also taken. Both tab branches assign the same text, so name tracks
                // the text box.
                while (nn >= 1)
                {
                    NameID++;
                    textBoxZKName.Text = "钻孔" + NameID.ToString();
                    if (tabControl1.SelectedIndex == 0)
                    {
                        name = textBoxZKName.Text;
                    }
                    if (tabControl1.SelectedIndex == 1)
                    {
                        name = textBoxZKName.Text;
                    }
                    nn = gdb.XClsIsExist(XClsType.XC_ZK, name);
                    if (nn <= 0 || NameID == 500)
                    {
                        break;
                    }
                }
                gdb.Close();
                gdb.Dispose();
                gdb = null;
            }
            isRunning = false;
        }

        /// <summary>
        /// Picks an Access database file; on OK, stores its path and enables Next and the
        /// credential boxes. isRunning is true only while the file dialog is open, so Escape cannot
        /// close the form underneath it.
        /// </summary>
        private void buttonOpenAccess_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "选择数据";
            openFileDialog1.Filter = "文件数据库(*.mdb;*.accdb)|*.mdb;*.accdb";
            isRunning = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                isRunning = false;
                textBoxAccess.Text = openFileDialog1.FileName;
                this.Focus();
                this.button2.Enabled = true;
                this.textBoxPassWord.Enabled = true;
                this.textBoxUser.Enabled = true;
            }
            else
            {
                isRunning = false;
            }
        }

        /// <summary>
        /// Same flow as the Access picker, with the filter set to spreadsheet files.
        /// </summary>
        private void buttonOpenExcel_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Title = "选择数据";
            openFileDialog1.Filter = " xlsx文件(*.xlsx;*.xls)|*.xlsx;*.xls";
            isRunning = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                isRunning = false;
                textBoxExcel.Text = openFileDialog1.FileName;
                this.Focus();
                this.button2.Enabled = true;
                this.textBoxPassWord.Enabled = true;
                this.textBoxUser.Enabled = true;
            }
            else
            {
                isRunning = false;
            }
        }

        /// <summary>
        /// Shows a notice and enables Next and the credential boxes, but textBoxOracle stays empty,
        /// so ISFileOK returns false for the Oracle choice.
        /// </summary>
        private void buttonOpenOracle_Click(object sender, EventArgs e)
        {
            MessageBox.Show("功能开发测试中....");
            this.button2.Enabled = true;
            this.textBoxPassWord.Enabled = true;
            this.textBoxUser.Enabled = true;
        }

        /// <summary>
        /// Switching sources raises this kind of handler for both the newly checked and the
        /// unchecked radio, so between them the paths of all three sources are cleared before
        /// RadioSel sets the enabled states.
        /// </summary>
        private void radioButtonAccess_CheckedChanged(object sender, EventArgs e)
        {
            textBoxExcel.Text = "";
            textBoxOracle.Text = "";
            RadioSel();
        }

        private void radioButtonExcel_CheckedChanged(object sender, EventArgs e)
        {
            textBoxAccess.Text = "";
            textBoxOracle.Text = "";
            RadioSel();
        }

        private void radioButtonOracle_CheckedChanged(object sender, EventArgs e)
        {
            textBoxAccess.Text = "";
            textBoxExcel.Text = "";
            RadioSel();
        }

        private bool ISFileOK()
        {
            if (mapGlobeinfo.szCurGDBURL == null)
            {
                this.textBoxGDBPath.Text = "";
            }
            else
            {
                if (mapGlobeinfo.szCurGDBURL.ToUpper().Contains("GDBP://"))
                {
                    this.textBoxGDBPath.Text = mapGlobeinfo.szCurGDBURL + "/ds/钻孔";
                }
                else
                {
                    this.textBoxGDBPath.Text = "";
                }
            }
            // SavePath takes the raw URL even when the box was cleared, so a null URL leaves
            // SavePath null.
            SavePath = mapGlobeinfo.szCurGDBURL;
            string gdbPath = GMRunTime.GetCurrentGDBPath();

            if (radioButtonAccess.Checked == true)
            {
                if (textBoxAccess.Text == "")
                {
                    return false;
                }
            }
            if (radioButtonExcel.Checked == true)
            {
                if (textBoxExcel.Text == "")
                {
                    return false;
                }
            }
            if (radioButtonOracle.Checked == true)
            {
                if (textBoxOracle.Text == "")
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Opens the selected source, fills both table lists with its table names and moves to the
        /// second tab. The Access choice passes source type 1 and the Excel choice passes 4 before
        /// the name and credentials are set.
        /// </summary>
        private void NextDo()
        {
            if (ISFileOK() == false)
            {
                MessageBox.Show("选择导入的文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (ZKImport == null)
            {
                return;
            }
            string name = "";
            if (radioButtonAccess.Checked == true)
            {
                name = this.textBoxAccess.Text;
                ZKImport.Put_DsType(1);
            }
            if (radioButtonExcel.Checked == true)
            {
                name = this.textBoxExcel.Text;
                ZKImport.Put_DsType(4);
            }

            ZKImport.Put_DSName(name);
            ZKImport.Put_UserName(this.textBoxUser.Text);
            ZKImport.Put_Password(this.textBoxPassWord.Text);
            // A result of zero or below aborts before groupBox2 is enabled and before hasOpenDS is
            // set, so the next click or tab switch tries to open the source again.
            if (ZKImport.OpenDs() <= 0)
            {
                MessageBox.Show("打开钻孔数据源失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.groupBox2.Enabled = true;
            vecStr vecNames = new vecStr();
            ZKImport.Get_DSTable(vecNames);
            string tableName = "";
            // Both combos receive every table name, so the base and layer tables are chosen from
            // the same set.
            this.comboBoxZKTales.Properties.Items.Clear();
            this.comboBoxZKLayTable.Properties.Items.Clear();

            for (int j = 0; j < vecNames.GetSize(); j++)
            {
                tableName = vecNames.GetString(j);
                comboBoxZKTales.Properties.Items.Add(tableName);
                comboBoxZKLayTable.Properties.Items.Add(tableName);
            }
            // Setting SelectedIndex raises the change handlers, which clear both import radios and
            // CanImport.
            if (comboBoxZKLayTable.Properties.Items.Count >= 1)
            {
                comboBoxZKLayTable.SelectedIndex = 0;
            }
            if (comboBoxZKTales.Properties.Items.Count >= 1)
            {
                comboBoxZKTales.SelectedIndex = 0;
            }
            // Called directly so the layer table is matched to the base table's name even if
            // setting the index raised no change event.
            comboBoxZKTales_SelectedIndexChanged(null, null);
            vecNames.Dispose();
            hasOpenDS = true;
            tabControl1.SelectedIndex = 1;
        }
        /// <summary>
        /// Opens the source only once; later clicks only switch to the second tab.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (hasOpenDS == true)
            {
                tabControl1.SelectedIndex = 1;
            }
            else
                NextDo();
        }
        /// <summary>
        /// SavePath is recomputed from the box through ComFunClass.GetGDBPath whether or not the
        /// dialog was accepted, falling back to the dialog's SelectedPath when that returns empty.
        /// With checkEdit1 checked, the box is then rebuilt as SavePath, "/ds/" and the name,
        /// replacing the path just picked.
        /// </summary>
        private void buttonOpenGDB_Click(object sender, EventArgs e)
        {
            GDBSelectFolderDialog gdbSelect = new GDBSelectFolderDialog();
            gdbSelect.Title = "选择数据库路径";
            gdbSelect.FolderType = FolderType.GDB;
            isRunning = true;
            if (DialogResult.OK == gdbSelect.ShowDialog())
            {
                this.textBoxGDBPath.Text = gdbSelect.SelectedPath;
            }
            isRunning = false;
            SavePath = ComFunClass.GetGDBPath(textBoxGDBPath.Text);
            if (SavePath == "")
            {
                SavePath = gdbSelect.SelectedPath;
            }
            if (checkEdit1.Checked == true)
            {
                textBoxZKName_EditValueChanged(sender, e);
            }
            this.Focus();
        }
        /// <summary>
        /// Standard mapping: stores both table names, reads their field lists, shows G3DSelZKFields
        /// with each list plus a trailing empty entry, and maps the returned indices to fixed
        /// properties. Base indices 0 to 4 fill strHoleCode, strX, strY, strHeight and strDepth;
        /// indices 5 to 7 are optional and give an empty string when 0 or below. Layer indices 0
        /// and 1 fill strHoleCode and strLayDepth; indices 2 to 9 are optional and stay unassigned
        /// when 0 or below.
        /// </summary>
        private void Choose(object sender, EventArgs e)
        {
            if (comboBoxZKTales.SelectedIndex < 0)
            {
                MessageBox.Show("选择基本信息表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CanImport = false;
                return;
            }
            ZKImport.Put_ZKTableName(comboBoxZKTales.Properties.Items[comboBoxZKTales.SelectedIndex].ToString());
            hasZKTable = true;
            if (comboBoxZKLayTable.SelectedIndex < 0)
            {
                MessageBox.Show("选择分层信息表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CanImport = false;
                return;
            }
            ZKImport.Put_ZKLayTableName(comboBoxZKLayTable.Properties.Items[comboBoxZKLayTable.SelectedIndex].ToString());
            hasZKLayTable = true;
            vecStr ZKTableFieldNames = new vecStr();
            vecStr ZKLayTableFileds = new vecStr();
            ZKImport.Get_ZKTableFields(ZKTableFieldNames);
            ZKImport.Get_ZKLayTableFields(ZKLayTableFileds);
            // An empty field list ends the method with CanImport unchanged; the button the user
            // presses in the message box is not checked.
            if (ZKTableFieldNames.GetSize() <= 0)
            {
                MessageBox.Show("选择的基本表无字段！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                return;
            }
            if (ZKLayTableFileds.GetSize() <= 0)
            {
                MessageBox.Show("选择的分层表无字段！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                return;
            }
            G3DSelZKFields frmSelZkFields = new G3DSelZKFields();
            frmSelZkFields.ZKFields = new List<string>();
            frmSelZkFields.ZKLayFields = new List<string>();
            int i = 0;
            for (i = 0; i < ZKTableFieldNames.GetSize(); i++)
            {
                frmSelZkFields.ZKFields.Insert(i, ZKTableFieldNames.GetString(i));
            }
            // The empty entry goes after the last field, at the index equal to the field count.
            frmSelZkFields.ZKFields.Insert(i, "");
            for (i = 0; i < ZKLayTableFileds.GetSize(); i++)
            {
                frmSelZkFields.ZKLayFields.Insert(i, ZKLayTableFileds.GetString(i));
            }
            frmSelZkFields.ZKLayFields.Insert(i, "");
            frmSelZkFields.StartPosition = FormStartPosition.CenterScreen;
            isRunning = true;
            // Cancelling only unchecks the standard radio; the null check below decides whether
            // any mapping is kept.
            if (frmSelZkFields.ShowDialog() != DialogResult.OK)
            {
                radioImportStandard.Checked = false;
            }
            isRunning = false;
            List<int> selZKIDs = new List<int>();
            List<int> selZkLayIDs = new List<int>();
            // Without both selection lists the mapping is dropped and CanImport stays false.
            if ((frmSelZkFields.selZK == null) || (frmSelZkFields.selZKLay == null))
            {
                CanImport = false;
                ZKTableFieldNames.Dispose();
                ZKLayTableFileds.Dispose();
                frmSelZkFields.Dispose();
                return;
            }
            for (i = 0; i < frmSelZkFields.selZK.Count; i++)
            {
                selZKIDs.Insert(i, frmSelZkFields.selZK[i]);
            }
            for (i = 0; i < frmSelZkFields.selZKLay.Count; i++)
            {
                selZkLayIDs.Insert(i, frmSelZkFields.selZKLay[i]);
            }
            BHField ZKImportFields = new BHField();
            BHLayField ZKLayImportFields = new BHLayField();
            // The indices are positions in the field vectors, so selZKIDs needs at least 8 entries
            // and selZkLayIDs at least 10, or the List indexer throws ArgumentOutOfRangeException.
            ZKImportFields.strHoleCode = ZKTableFieldNames.GetString(selZKIDs[0]);
            ZKImportFields.strX = ZKTableFieldNames.GetString(selZKIDs[1]);
            ZKImportFields.strY = ZKTableFieldNames.GetString(selZKIDs[2]);
            ZKImportFields.strHeight = ZKTableFieldNames.GetString(selZKIDs[3]);
            ZKImportFields.strDepth = ZKTableFieldNames.GetString(selZKIDs[4]);
            // Example: a value of 3 in selZKIDs[5] takes the fourth base field name as strType,
            // while 0 or -1 gives an empty strType.
            if (selZKIDs[5] > 0)
            {
                ZKImportFields.strType = ZKTableFieldNames.GetString(selZKIDs[5]);
            }
            else
            {
                ZKImportFields.strType = "";
            }
            if (selZKIDs[6] > 0)
            {
                ZKImportFields.strAvail = ZKTableFieldNames.GetString(selZKIDs[6]);
            }
            else
            {
                ZKImportFields.strAvail = "";
            }
            if (selZKIDs[7] > 0)
            {
                ZKImportFields.strRemark = ZKTableFieldNames.GetString(selZKIDs[7]);
            }
            else
            {
                ZKImportFields.strRemark = "";
            }
            ZKLayImportFields.strHoleCode = ZKLayTableFileds.GetString(selZkLayIDs[0]);
            ZKLayImportFields.strLayDepth = ZKLayTableFileds.GetString(selZkLayIDs[1]);
            if (selZkLayIDs[2] > 0)
            {
                ZKLayImportFields.strStratCode = ZKLayTableFileds.GetString(selZkLayIDs[2]);
            }
            if (selZkLayIDs[3] > 0)
            {
                ZKLayImportFields.strStratLevel = ZKLayTableFileds.GetString(selZkLayIDs[3]);
            }
            if (selZkLayIDs[4] > 0)
            {
                ZKLayImportFields.strStratName = ZKLayTableFileds.GetString(selZkLayIDs[4]);
            }
            if (selZkLayIDs[5] > 0)
            {
                ZKLayImportFields.strStratDes = ZKLayTableFileds.GetString(selZkLayIDs[5]);
            }
            if (selZkLayIDs[6] > 0)
            {
                ZKLayImportFields.strZenith = ZKLayTableFileds.GetString(selZkLayIDs[6]);
            }
            if (selZkLayIDs[7] > 0)
            {
                ZKLayImportFields.strAzimuth = ZKLayTableFileds.GetString(selZkLayIDs[7]);
            }
            if (selZkLayIDs[8] > 0)
            {
                ZKLayImportFields.strPatNO = ZKLayTableFileds.GetString(selZkLayIDs[8]);
            }
            if (selZkLayIDs[9] > 0)
            {
                ZKLayImportFields.strBKClr = ZKLayTableFileds.GetString(selZkLayIDs[9]);
            }

            // The key values repeat the hole-code and layer-depth columns; both use-selection
            // flags are passed false here, while CustomChoose passes true together with its own
            // field lists.
            ZKImport.Put_ZKImportFields(ZKImportFields);
            ZKImport.Put_ZKLayImportFields(ZKLayImportFields);

            ZKImport.Put_zkKeyValue(ZKImportFields.strHoleCode);
            ZKImport.Put_zkLayKeyValue(ZKLayImportFields.strHoleCode);
            ZKImport.Put_zkLayDepthKeyValue(ZKLayImportFields.strLayDepth);
            ZKImport.Put_useSelZKFields(false);
            ZKImport.Put_useSelZkLayFields(false);
            CanImport = true;
            //释放new对象的资源
            ZKImportFields.Dispose();
            ZKLayImportFields.Dispose();
            ZKTableFieldNames.Dispose();
            ZKLayTableFileds.Dispose();
            selZKIDs = null;
            selZkLayIDs = null;
            frmSelZkFields.Dispose();
        }

        //按照自定义导入的时候
        private void CustomChoose(object sender, EventArgs e)
        {
            // Custom mapping: makes the same table checks as Choose, but the field lists get no
            // trailing empty entry and empty lists are not checked. Every returned index is turned
            // into a field name in order and passed to the importer as selection lists, with both
            // use-selection flags set true.
            if (comboBoxZKTales.SelectedIndex < 0)
            {
                MessageBox.Show("选择基本信息表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CanImport = false;
                return;
            }
            ZKImport.Put_ZKTableName(comboBoxZKTales.Properties.Items[comboBoxZKTales.SelectedIndex].ToString());
            hasZKTable = true;
            if (comboBoxZKLayTable.SelectedIndex < 0)
            {
                MessageBox.Show("选择分层信息表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CanImport = false;
                return;
            }
            ZKImport.Put_ZKLayTableName(comboBoxZKLayTable.Properties.Items[comboBoxZKLayTable.SelectedIndex].ToString());
            hasZKLayTable = true;
            vecStr ZKTableFieldNames = new vecStr();
            vecStr ZKLayTableFileds = new vecStr();
            ZKImport.Get_ZKTableFields(ZKTableFieldNames);
            ZKImport.Get_ZKLayTableFields(ZKLayTableFileds);
            G3DSelZKFieldsCustom frmSelZkFields = new G3DSelZKFieldsCustom();
            frmSelZkFields.ZKFields = new List<string>();
            frmSelZkFields.ZKLayFields = new List<string>();
            int i = 0;
            for (i = 0; i < ZKTableFieldNames.GetSize(); i++)
            {
                frmSelZkFields.ZKFields.Insert(i, ZKTableFieldNames.GetString(i));
            }
            for (i = 0; i < ZKLayTableFileds.GetSize(); i++)
            {
                frmSelZkFields.ZKLayFields.Insert(i, ZKLayTableFileds.GetString(i));
            }
            frmSelZkFields.StartPosition = FormStartPosition.CenterScreen;
            isRunning = true;
            if (frmSelZkFields.ShowDialog() != DialogResult.OK)
            {
                // Cancelling only unchecks the custom radio; the null check below decides whether
                // any mapping is kept.
                radioImportCustom.Checked = false;
            }
            isRunning = false;
            List<int> selZKIDs = new List<int>();
            List<int> selZkLayIDs = new List<int>();
            if ((frmSelZkFields.selZK == null) || (frmSelZkFields.selZKLay == null))
            {
                CanImport = false;
                return;
            }
            for (i = 0; i < frmSelZkFields.selZK.Count; i++)
            {
                selZKIDs.Insert(i, frmSelZkFields.selZK[i]);
            }
            for (i = 0; i < frmSelZkFields.selZKLay.Count; i++)
            {
                selZkLayIDs.Insert(i, frmSelZkFields.selZKLay[i]);
            }

            vecStr ZKSelFileds = new vecStr();
            vecStr ZKSelLayTableFileds = new vecStr();
            for (i = 0; i < selZKIDs.Count; i++)
            {
                ZKSelFileds.insert(ZKTableFieldNames.GetString(selZKIDs[i]));
            }
            for (i = 0; i < selZkLayIDs.Count; i++)
            {
                ZKSelLayTableFileds.insert(ZKLayTableFileds.GetString(selZkLayIDs[i]));
            }
            ZKImport.Put_ZKSelFields(ZKSelFileds);
            ZKImport.Put_ZKLaySelFilds(ZKSelLayTableFileds);
            ZKImport.Put_useSelZKFields(true);
            ZKImport.Put_useSelZkLayFields(true);
            CanImport = true;
            ZKTableFieldNames.Dispose();
            ZKLayTableFileds.Dispose();
            ZKSelFileds.Dispose();
            ZKSelLayTableFileds.Dispose();
            frmSelZkFields.Dispose();
        }
        
        /// <summary>
        /// Runs WorkProgram asynchronously through the delegate's BeginInvoke and returns at once;
        /// no callback or EndInvoke is used.
        /// </summary>
        public void WorkThread()
        {
            SetThread tr = new SetThread(WorkProgram);
            if (tr != null)
            {
                tr.BeginInvoke(null, null);
            }
        }
        /// <summary>
        /// Disables both groups while DataImport runs and closes the wait dialog afterwards. A
        /// result of 0 enables the groups again and offers to return to the first tab; a negative
        /// result shows a failure message and leaves the groups disabled; a positive result enables
        /// them again.
        /// </summary>
        public void WorkProgram()
        {
            groupBox1.Enabled = false;
            groupBox2.Enabled = false;
            long rr = ZKImport.DataImport();
            if (waitDialog != null)
            {
                waitDialog.close();
            }
            if (rr == 0)
            {
                groupBox1.Enabled = true;
                groupBox2.Enabled = true;
                if (MessageBox.Show("数据源关闭了需回到上一页打开数据源！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    tabControl1.SelectedIndex = 0;
                }
            }
            else
            {
                if ( rr <= -1)
                {
                    MessageBox.Show("导入失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    if (Singletion.App != null && fclsID >= 1)
                    {
                    }
                    groupBox1.Enabled = true;
                    groupBox2.Enabled = true;
                }
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            string gdbPath = textBoxGDBPath.Text;
            string gdbLowerPath = gdbPath.ToLower();
            if (gdbLowerPath.Contains("gdbp://") == false)
            {
                MessageBox.Show("选择钻孔导入后的存储数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (textBoxZKName.Text == "")
            {
                MessageBox.Show("钻孔名称为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (CanImport == false)
            {
                MessageBox.Show("关键字段为空，请设置导入的字段！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataBase gdb = null;
            // GetGDB_DSID receives the lowercased path, so gdb and dsID are resolved from that
            // form of the text.
            ComFunClass.GetGDB_DSID(gdbLowerPath, ref gdb, ref dsID);
            if (gdb == null)
            {
                MessageBox.Show("当前数据库不存在，请选择其他数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A positive ID means the name is already used in that dataset, so nothing is created.
            int ID = ComFunClass.FindID(gdb, dsID, textBoxZKName.Text);
            if (ID > 0)
            {
                MessageBox.Show("当前钻孔已存在，请更改钻孔名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                gdb.Close();
                gdb.Dispose();
                return;
            }
            // A CreateGDB result below 1 is reported with the same name-in-use message, and the
            // user is sent back to the second tab.
            ID = ZKImport.CreateGDB(gdb, textBoxZKName.Text, dsID);
            if (ID >= 1)
            {
                isRunning = true;
                // The model is added and the dialog closed only when DataImport succeeds.
                long rr = ZKImport.DataImport();
                // Zero counts as failure here as well; resetting lastPos with the wait dialog
                // makes the progress steps of a later run start from 0.
                if (rr <= 0)
                {
                    if (waitDialog != null)
                    {
                        waitDialog.close();
                        waitDialog = null;
                        lastPos = 0;
                    }
                    MessageBox.Show("导入失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    isRunning = false;
                    gdb.Close();
                    gdb.Dispose();
                    return;
                }
                fclsID = ID;
                if (Singletion.App != null && fclsID >= 1)
                {
                    if (gdb != null)
                    {
                        // Opens the new class by fclsID only to get its URL for
                        // GMRunTime.AddModel, and closes it whether or not the open worked.
                        SFeatureCls fCls = new SFeatureCls(gdb);
                        if (fCls.Open(fclsID, 1) == true)
                        {
                            GMRunTime.AddModel(Singletion.App, fCls.URL, false);
                        }
                        fCls.Close();
                        fCls.Dispose();
                        fCls = null;
                    }
                }
                if (waitDialog != null)
                {
                    waitDialog.close();
                    waitDialog = null;
                    lastPos = 0;
                }
                // The importer is disposed before the form closes.
                ZKImport.Dispose();
                this.Close();
            }
            else
            {
                tabControl1.SelectedIndex = 1;
                MessageBox.Show("当前钻孔已存在，请更改钻孔名称！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Reached after a CreateGDB failure as well as after success, so gdb is closed here in
            // both cases.
            isRunning = false;
            gdb.Close();
            gdb.Dispose();
        }

        /// <summary>
        /// Selects the layer table whose name equals the base table name plus "LAYER", ignoring
        /// case; for a base table named Holes, an entry HOLESLAYER or holeslayer would be selected.
        /// Any call then clears both import radios and CanImport, so the field mapping must be done
        /// again.
        /// </summary>
        private void comboBoxZKTales_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxZKTales.SelectedIndex >= 0)
            {
                string name = comboBoxZKTales.Properties.Items[comboBoxZKTales.SelectedIndex].ToString();
                name = name + "LAYER";
                for (int i = 0; i < comboBoxZKLayTable.Properties.Items.Count; i++)
                {
                    if (string.Compare(name, comboBoxZKLayTable.Properties.Items[i].ToString(), true) == 0)
                    {
                        comboBoxZKLayTable.SelectedIndex = i;
                        break;
                    }
                }
            }
            radioImportStandard.Checked = false;
            radioImportCustom.Checked = false;
            CanImport = false;
        }

        /// <summary>
        /// Builds a point style from preset values, lets EditGraphParam edit it, and passes it to
        /// the importer however the dialog was closed.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            PntInfo pntInfo = new PntInfo();
            pntInfo.LibID = 0;
            pntInfo.SymID = 43;
            pntInfo.Height = 150;
            pntInfo.Width = 150;
            pntInfo.OutPenW[0] = 10;
            pntInfo.OutPenW[1] = pntInfo.OutPenW[2] = 10;
            pntInfo.BackClr = 9;
            EditGraphParam frm = new EditGraphParam(pntInfo);
            isRunning = true;
            frm.ShowDialog();
            isRunning = false;
            ZKImport.Put_ZKPntInfo(pntInfo);
            pntInfo.Dispose();
            frm.Dispose();
        }

        /// <summary>
        /// Click fires after the radio has become checked, so a normal click finds Checked true and
        /// opens the standard mapping. Without an importer or a selected base table, the radio is
        /// unchecked again.
        /// </summary>
        private void radioImportStandard_Click(object sender, EventArgs e)
        {
            if ((ZKImport == null) || (comboBoxZKTales.SelectedIndex < 0))
            {
                MessageBox.Show("无导入的表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                radioImportStandard.Checked = false;
                return;
            }
            if (radioImportStandard.Checked == true)
            {
                Choose(sender, e);
            }
            this.Focus();
        }

        /// <summary>
        /// Same checks as the standard radio, but it opens the custom mapping dialog.
        /// </summary>
        private void radioImportCustom_Click(object sender, EventArgs e)
        {
            if ((ZKImport == null) || (comboBoxZKTales.SelectedIndex < 0))
            {
                MessageBox.Show("无导入的表！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                radioImportCustom.Checked = false;
                return;
            }
            if (radioImportCustom.Checked == true)
            {
                CustomChoose(sender, e);
            }
            this.Focus();
        }

        /// <summary>
        /// Progress callback subscribed to GeoBHImport.Getmsg. It creates the wait dialog on first
        /// use, owned by the desktop window, and passes the change since the previous call: with
        /// lastPos at 30 and pos at 45, it passes 15 together with 100. buttonImport_Click resets
        /// lastPos to 0 whenever it closes the dialog.
        /// </summary>
        public void PorcessMSG(int pos, string msg)
        {
            if (waitDialog == null)
            {
                IntPtr hWnd = GetDesktopWindow();
                //进度条创建
                waitDialog = XProgress.CreateWaitDialog(new RalteTec.PlugUtility.Win32Window(hWnd));
            }
            XProgress.SetProgress(waitDialog, "钻孔导入", msg, pos - lastPos, 100, false);
            lastPos = pos;
        }

        /// <summary>
        /// Changing the layer table invalidates the current mapping, so the import mode must be
        /// chosen again.
        /// </summary>
        private void comboBoxZKLayTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            radioImportStandard.Checked = false;
            radioImportCustom.Checked = false;
            CanImport = false;
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switching to the second tab opens the source automatically when a file is chosen and the
        /// source is not yet open; otherwise the tab shows with groupBox2 still disabled. Because
        /// ISFileOK also rewrites textBoxGDBPath, the target path is refreshed on each such switch.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            if (hasOpenDS == true)
            {
                return;
            }
            if ((tabControl1.SelectedIndex == 1) && (ISFileOK() == true))
            {
                NextDo();
            }
        }

        /// <summary>
        /// Runs the selection logic again on click, so clicking the combo resets the radios and
        /// CanImport even when the selection does not change.
        /// </summary>
        private void comboBoxZKTales_Click(object sender, EventArgs e)
        {
            comboBoxZKTales_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Only with checkEdit1 checked does the target path follow the name: SavePath S and name N
        /// give S/ds/N.
        /// </summary>
        private void textBoxZKName_EditValueChanged(object sender, EventArgs e)
        {
            if (checkEdit1.Checked == true)
            {
                textBoxGDBPath.Text = SavePath + "/ds/" + textBoxZKName.Text;
            }
        }

        /// <summary>
        /// Checking rebuilds the path the same way; unchecking keeps the current text.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit1.Checked == true)
            {
                textBoxGDBPath.Text = SavePath + "/ds/" + textBoxZKName.Text;
            }
        }

        /// <summary>
        /// KeyPreview lets the form see keys pressed in any child control; Escape closes the form
        /// with Cancel only while isRunning is false, that is, while no picker, mapping dialog or
        /// import has set it.
        /// </summary>
        private void G3DZKImport_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(isRunning == false && e.KeyChar == (char)(int)Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Clearing Singletion lets the next CreateObject build a new form with a new importer, and
        /// ZKImport is set to null along with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            Singletion = null;
            ZKImport = null;
            base.Dispose(disposing);
        }
    }
}
