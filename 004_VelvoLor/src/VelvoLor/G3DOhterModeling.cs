/*
 * Dialog form that collects inputs for two geological modeling jobs on separate tabs. The first
 * tab builds a Quaternary model from a 3D map class and a 2D boundary. The second tab reads the
 * settings for a job that starts from a fault line class. Path boxes are read-only and are filled
 * only by file pickers that reject data of the wrong geometry type. The Quaternary run button
 * splits the picked GDBP URL into a database URL and a class name with ParseGDB_DataName, opens
 * the database into the shared GDB field, finds the class ID with FindID, creates the result
 * classes and hands everything to GeoModeDSJ.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalteTec.Geologic.Map;
using RalteTec.Geologic.Model;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.PluginEngine;
using RalteTec.GeoObjects.Att;
using RalteTec.UI.Controls;

namespace VelvoLor
{
    /// <summary>
    /// State shared between handlers lives in the public fields below, and each run button
    /// overwrites GDB and GDBPath.
    /// </summary>
    public class G3DOhterModeling : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Puts the form into its start state, with all three option boxes unchecked and their
        /// dependent text boxes disabled.
        /// </summary>
        public G3DOhterModeling()
        {
            InitializeComponent();

            //第四系
            this.checkBoxDSJEnt.Checked = false;

            // The enable state is set here directly rather than left to the CheckedChanged
            // handlers, so the boxes start disabled even when assigning false raises no change
            // event.
            if (this.checkBoxDSJEnt.Checked == true)
            {
                this.textBoxDSJEntName.Enabled = true;
            }
            else
            {
                this.textBoxDSJEntName.Enabled = false;
            }

            //断层体
            this.checkBoxEnt.Checked = false;

            if (this.checkBoxEnt.Checked == true)
            {
                this.textBoxFEnt.Enabled = true;
                this.textBoxHouDu.Enabled = true;
            }
            else
            {
                this.textBoxFEnt.Enabled = false;
                this.textBoxHouDu.Enabled = false;
            }

            //闭合体延伸5M
            this.checkBoxExtend.Checked = false;

            if (this.checkBoxExtend.Checked == true)
            {
                this.textBoxExtendDis.Enabled = true;
            }
            else
            {
                this.textBoxExtendDis.Enabled = false;
            }

            // No database is open until a run button parses a path, and QName starts empty so
            // buttonGoDSJ_Click falls back to the typed name.
            this.GDB = null;
            this.QName = new RalteTec.Geologic.Model.TraitModel.vecStr();
            // Default names offered by the pickers; WpName is later replaced by the class name
            // parsed from the chosen map path, so the next pick starts from that name.
            this.WpName = "Geopoly.wp_3d";
            this.RegName = "建模边界.wp";
        }

        #region 全局变量
        /// <summary>
        /// Quaternary unit names handed to GeoModeDSJ; this form only appends to the list, so names
        /// added across clicks and runs accumulate.
        /// </summary>
        public RalteTec.Geologic.Model.TraitModel.vecStr QName;
        public string WpName;
        public string RegName;
        /// <summary>
        /// Database opened by the latest run; each run reopens it from the parsed path instead of
        /// reusing it.
        /// </summary>
        public DataBase GDB;
        public string GDBPath;
        #endregion

        private void checkBoxDSJEnt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxDSJEnt.Checked == true)
            {
                this.textBoxDSJEntName.Enabled = true;
            }
            else
            {
                this.textBoxDSJEntName.Enabled = false;
            }
        }

        /// <summary>
        /// Appends whatever textBoxQName holds at the moment of the click, including an empty
        /// string.
        /// </summary>
        private void buttonAddQ_Code_Click(object sender, EventArgs e)
        {
            if (this.QName == null)
            {
                return;
            }
            this.QName.insert(this.textBoxQName.Text);
        }

        private void buttonOpenWp_Click(object sender, EventArgs e)
        {
            // Clearing first means a cancelled dialog or a rejected pick leaves the box empty,
            // which later stops buttonGoDSJ_Click at its GDBP check.
            this.textBoxWPPath.Text = "";
            GDBOpenFileDialog pFileDlg = new GDBOpenFileDialog();
            pFileDlg.Title = "选择数据";
            pFileDlg.FileName = this.WpName;
            pFileDlg.Filter = "简单要素类|sfclsr";
            pFileDlg.Multiselect = false;
            if (pFileDlg.ShowDialog() == DialogResult.OK)
            {
                string URL = pFileDlg.FileName;
                // Only surface classes pass, and any other geometry shows a warning and keeps the
                // box empty.
                if (!RalteTec.G3DMapping.Com.ComFunClass.ISURLThisType(URL, GeomType.GeomSurface))
                {
                    MessageBox.Show("选择三维区文件！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                    return;
                }
                this.textBoxWPPath.Text = pFileDlg.FileName;
            }
        }

        private void buttonOpenReg_Click(object sender, EventArgs e)
        {
            this.textBoxRegPath.Text = "";
            GDBOpenFileDialog pFileDlg = new GDBOpenFileDialog();
            pFileDlg.Title = "选择数据";
            pFileDlg.FileName = this.RegName;
            pFileDlg.Filter = "简单要素类|sfclsr|RalteTec 6x区文件(*.wp)|*.wp";
            pFileDlg.Multiselect = false;
            if (pFileDlg.ShowDialog() == DialogResult.OK)
            {
                string URL = pFileDlg.FileName;
                // This filter also offers .wp files, and whatever path passes the polygon check
                // goes to GeoModeDSJ as picked, without parsing.
                if (!RalteTec.G3DMapping.Com.ComFunClass.ISURLThisType(URL, GeomType.GeomPolygon))
                {
                    MessageBox.Show("选择二维边界区文件！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                    return;
                }
                this.textBoxRegPath.Text = pFileDlg.FileName;
            }
        }

        public void ParseGDB_DataName(string path, ref string path1, ref string name)
        {
            string substr = "/sfcls/";
            int nPos = 0;

            // Input without GDBP returns with path1 and name left as the caller passed them.
            if (path.Contains("GDBP") == false)
                return;

            nPos = path.IndexOf(substr);
            name = path.Substring(nPos + substr.Length);

            if (path.Contains("/ds/") == true)
            {
                nPos = path.IndexOf("/ds/");
                if (nPos > 0)
                {
                    path1 = path.Substring(0, nPos);
                }
                else
                {
                    path1 = path;
                }
            }
            else
            {
                // Without a dataset, nPos still holds the /sfcls/ position, so the URL is cut
                // right before the class segment.
                if (nPos > 0)
                {
                    path1 = path.Substring(0, nPos);
                }
                else
                {
                    path1 = path;
                }
            }

        }

        /// <summary>
        /// Walks the simple feature class IDs and returns the first one whose name matches exactly.
        /// A null database, a null list and a missing name all give 0, so callers treat any value
        /// of 0 or below as not found.
        /// </summary>
        public int FindID(DataBase gdb, string name)
        {
            if (gdb == null)
                return 0;

            List<Int32> pXClsList = gdb.GetXclses(XClsType.XCls_SFeatureCls, 0);
            if (pXClsList == null)
                return 0;

            foreach (var item in pXClsList)
            {
                if (gdb.GetXclsName(XClsType.XCls_SFeatureCls, item) == name)
                    return item;
            }
            return 0;
        }
        /// <summary>
        /// Steps run in order: open the database from the map path, find the map class, create the
        /// bottom class, optionally create the body class, then model. Each early return shows
        /// nothing to the user, except when a result class cannot be created.
        /// </summary>
        private void buttonGoDSJ_Click(object sender, EventArgs e)
        {
            // If Add was never pressed, the typed name is used once so the model gets at least one
            // entry; an untouched form therefore runs with the single name Qhal.
            if (this.QName.GetSize() == 0)
            {
                this.QName.insert(this.textBoxQName.Text);
            }

            this.GDBPath = "";
            if (this.textBoxWPPath.Text.Contains("GDBP://") == false)
            {
                return;
            }
            // Fills GDBPath and WpName from the picked map URL, and the prefix check above
            // guarantees the parse step runs.
            this.ParseGDB_DataName(this.textBoxWPPath.Text, ref this.GDBPath, ref this.WpName);
            this.GDB = RalteTec.GeoDataBase.DataBase.OpenByURL(this.GDBPath);
            if (this.GDB == null)
                return;

            // A value of 0 or below means the parsed class name was not found in the opened
            // database.
            int WpID = this.FindID(this.GDB, this.WpName);
            if (WpID <= 0)
                return;

            if (this.textBoxBottomName.Text == "")
                return;

            // The map class's attribute structure is passed to both result classes, so they are
            // created with the same fields.
            RalteTec.GeoObjects.Att.Fields fFields = RalteTec.Geologic.Model.TraitModel.GeoMode.GetFCLSAttStru(this.GDB, WpID, 1);

            int bottomFID = 0;
            int EntFID = 0;

            // This is checked before the bottom class is created, so a missing body name leaves
            // nothing behind in the database.
            if (this.checkBoxDSJEnt.Checked == true && this.textBoxDSJEntName.Text == "")
                return;

            // The masks only allow digits and a decimal point, and the ratio mask only allows
            // "0." followed by digits, for example 0.8. Text that cannot be read, such as an
            // empty box, ends the method here before any class is created.
            double dist;
            double dcheng;
            if (!double.TryParse(this.textBoxScale.Text, out dist) || !double.TryParse(this.textBoxDSJDepth.Text, out dcheng))
                return;

            // A returned ID of 0 or below means the class could not be created, for example
            // because the name is already taken, so the user is asked to rename.
            bottomFID = RalteTec.Geologic.Model.TraitModel.GeoMode.CreateResultSFCLS(this.GDB, this.textBoxBottomName.Text, 0, RalteTec.Geologic.Model.TraitModel.SFCLSTYPE.BOTTOM, fFields);
            if (bottomFID <= 0)
            {
                MessageBox.Show("创建存储数据失败，重命名再尝试！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                return;
            }

            if (this.checkBoxDSJEnt.Checked == true)
            {
                if (this.textBoxDSJEntName.Text == "")
                {
                    return;
                }

                EntFID = RalteTec.Geologic.Model.TraitModel.GeoMode.CreateResultSFCLS(this.GDB, this.textBoxDSJEntName.Text, 0, RalteTec.Geologic.Model.TraitModel.SFCLSTYPE.CLOSURE_1, fFields);
                if (EntFID <= 0)
                {
                    // Removes the bottom class created just above so a failed body creation does
                    // not leave a half-made result set.
                    RalteTec.GeoDataBase.SFeatureCls.Remove(this.GDB, bottomFID);
                    MessageBox.Show("创建存储数据失败，重命名再尝试！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            // EntFID stays 0 when no body is requested. Only a result of 1 or more reports
            // success, and any other result shows nothing while the created classes stay in the
            // database.
            if (RalteTec.Geologic.Model.TraitModel.GeoMode.GeoModeDSJ(this.GDB, WpID, 1, this.textBoxRegPath.Text, this.QName, dist, dcheng, EntFID, bottomFID) >= 1)
            {
                MessageBox.Show("第四系建模完成！", "提示");
            }
        }

        private void checkBoxEnt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxEnt.Checked == true)
            {
                this.textBoxFEnt.Enabled = true;
                this.textBoxHouDu.Enabled = true;
            }
            else
            {
                this.textBoxFEnt.Enabled = false;
                this.textBoxHouDu.Enabled = false;
            }
        }

        private void checkBoxExtend_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxExtend.Checked == true)
            {
                this.textBoxExtendDis.Enabled = true;
            }
            else
            {
                this.textBoxExtendDis.Enabled = false;
            }
        }

        /// <summary>
        /// Picker for the fault line class, which accepts line geometry only.
        /// </summary>
        private void buttonOpenFLine_Click(object sender, EventArgs e)
        {
            this.textBoxFPath.Text = "";
            GDBOpenFileDialog pFileDlg = new GDBOpenFileDialog();
            pFileDlg.Title = "选择断层线数据";
            pFileDlg.FileName = "断层线.wl";
            pFileDlg.Filter = "简单要素类|sfclsl|RalteTec 6x线文件(*.wl)|*.wl";
            pFileDlg.Multiselect = false;
            if (pFileDlg.ShowDialog() == DialogResult.OK)
            {
                string URL = pFileDlg.FileName;
                if (!RalteTec.G3DMapping.Com.ComFunClass.ISURLThisType(URL, GeomType.GeomLine))
                {
                    MessageBox.Show("选择线文件！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                    return;
                }
                this.textBoxFPath.Text = pFileDlg.FileName;
            }
        }

        private void buttonOpenReg2_Click(object sender, EventArgs e)
        {
            this.textBoxFRegPath.Text = "";
            GDBOpenFileDialog pFileDlg = new GDBOpenFileDialog();
            pFileDlg.Title = "选择边界数据";
            pFileDlg.FileName = "建模边界.wp";
            pFileDlg.Filter = "简单要素类|sfclsr|RalteTec 6x区文件(*.wp)|*.wp";
            pFileDlg.Multiselect = false;
            if (pFileDlg.ShowDialog() == DialogResult.OK)
            {
                string URL = pFileDlg.FileName;
                // This check uses GeomPolygon, as does the boundary picker on the first tab.
                if (!RalteTec.G3DMapping.Com.ComFunClass.ISURLThisType(URL, GeomType.GeomPolygon))
                {
                    MessageBox.Show("选择二维边界区文件！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                    return;
                }
                this.textBoxFRegPath.Text = pFileDlg.FileName;
            }
        }

        /// <summary>
        /// Picker for the terrain surface, which accepts surface geometry only.
        /// </summary>
        private void buttonOpenDXM_Click(object sender, EventArgs e)
        {
            this.textBoxDXMPath.Text = "";
            GDBOpenFileDialog pFileDlg = new GDBOpenFileDialog();
            pFileDlg.Title = "选择地形数据";
            pFileDlg.FileName = "地形面";
            pFileDlg.Filter = "简单要素类|sfclsr";
            pFileDlg.Multiselect = false;

            if (pFileDlg.ShowDialog() == DialogResult.OK)
            {
                string URL = pFileDlg.FileName;
                if (!RalteTec.G3DMapping.Com.ComFunClass.ISURLThisType(URL, GeomType.GeomSurface))
                {
                    MessageBox.Show("选择三维地形文件！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
                    return;
                }
                this.textBoxDXMPath.Text = pFileDlg.FileName;
            }
        }

        /// <summary>
        /// Reads the fault tab's inputs in order: the line path, its database, the optional body
        /// settings and the optional extend distance. Each missing prerequisite returns without a
        /// message.
        /// </summary>
        private void buttonGoF_Click(object sender, EventArgs e)
        {
            if (this.textBoxFPath.Text == "")
                return;

            // GDB is cleared first, so a line file outside a database, such as a .wl path, ends
            // the method at the null check instead of reusing a database from an earlier run.
            this.GDB = null;
            string sfclsPathName = "";
            if (this.textBoxFPath.Text.Contains("GDBP://") == true)
            {
                if (this.textBoxFPath.Text.Contains("sfcls") == false)
                {
                    return;
                }
                // GDBPath is replaced and the class name goes into the local sfclsPathName, not
                // into WpName.
                this.ParseGDB_DataName(this.textBoxFPath.Text, ref this.GDBPath, ref sfclsPathName);
                this.GDB = RalteTec.GeoDataBase.DataBase.OpenByURL(this.GDBPath);
            }

            if (this.GDB == null)
                return;

            RalteTec.Geologic.Model.TraitModel.FaultInfo faultinfo = new RalteTec.Geologic.Model.TraitModel.FaultInfo();
            if (faultinfo == null)
                return;

            //断层体数据
            string FEntName = "";
            //断层面数据
            string FName = "";
            double FHoudu = 0;
            //延伸距离
            double TurnOut = 0;

            // Body name, face name and thickness are read only when the body option is on; with it
            // off they keep their empty and zero defaults.
            if (this.checkBoxEnt.Checked == true)
            {
                if (this.textBoxFEnt.Text == "" || this.textBoxHouDu.Text == "")
                {
                    return;
                }
                FEntName = this.textBoxFEnt.Text;
                FName = this.textBoxFName.Text;
                // Text the parser cannot read falls back to 5, while readable text such as 2.5 is
                // used as is.
                if (!double.TryParse(this.textBoxHouDu.Text, out FHoudu))
                {
                    FHoudu = 5;
                }
            }

            if (this.checkBoxExtend.Checked == true)
            {
                // An empty extend box does not stop the method, because TryParse fails and TurnOut
                // becomes 5; text such as 12 gives 12.
                if (!double.TryParse(this.textBoxExtendDis.Text, out TurnOut))
                {
                    TurnOut = 5;
                }
            }
        }

        private void G3DOhterModeling_Load(object sender, EventArgs e)
        {
            // Only the thickness box is resynced on load, matching it to the body option's current
            // state.
            this.textBoxHouDu.Enabled = this.checkBoxEnt.Checked;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container along with the form when called from
        /// Dispose().
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both tabs, sets the input masks and wires the picker ButtonClick and
        /// CheckedChanged events. The ratio mask admits only values below 1 such as 0.8, and the
        /// thickness and distance masks admit unsigned decimals such as 100 or 2.5.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.buttonGoDSJ = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.textBoxDSJEntName = new DevExpress.XtraEditors.TextEdit();
            this.checkBoxDSJEnt = new DevExpress.XtraEditors.CheckEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxBottomName = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxDSJDepth = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxScale = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.buttonAddQ_Code = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxQName = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.textBoxRegPath = new DevExpress.XtraEditors.ButtonEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxWPPath = new DevExpress.XtraEditors.ButtonEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.buttonGoF = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox3 = new DevExpress.XtraEditors.GroupControl();
            this.label15 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxHouDu = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.checkBoxExtend = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxEnt = new DevExpress.XtraEditors.CheckEdit();
            this.textBoxExtendDis = new DevExpress.XtraEditors.TextEdit();
            this.textBoxFEnt = new DevExpress.XtraEditors.TextEdit();
            this.textBoxFName = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this.label13 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxFDepth = new DevExpress.XtraEditors.TextEdit();
            this.label14 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox4 = new DevExpress.XtraEditors.GroupControl();
            this.textBoxDXMPath = new DevExpress.XtraEditors.ButtonEdit();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxFRegPath = new DevExpress.XtraEditors.ButtonEdit();
            this.label17 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxFPath = new DevExpress.XtraEditors.ButtonEdit();
            this.label18 = new DevExpress.XtraEditors.LabelControl();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDSJEntName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDSJEnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBottomName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDSJDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxQName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRegPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWPPath.Properties)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHouDu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxExtend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxExtendDis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFEnt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDXMPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFRegPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFPath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(2, 1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(412, 279);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPage1.Controls.Add(this.buttonGoDSJ);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(404, 252);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "第四系模型";
            // 
            // buttonGoDSJ
            // 
            this.buttonGoDSJ.Location = new System.Drawing.Point(13, 217);
            this.buttonGoDSJ.Name = "buttonGoDSJ";
            this.buttonGoDSJ.Size = new System.Drawing.Size(75, 23);
            this.buttonGoDSJ.TabIndex = 2;
            this.buttonGoDSJ.Text = "执行";
            this.buttonGoDSJ.Click += new System.EventHandler(this.buttonGoDSJ_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxDSJEntName);
            this.groupBox2.Controls.Add(this.checkBoxDSJEnt);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.textBoxBottomName);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.textBoxDSJDepth);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.textBoxScale);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.buttonAddQ_Code);
            this.groupBox2.Controls.Add(this.textBoxQName);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(3, 89);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(395, 120);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "参数";
            // 
            // textBoxDSJEntName
            // 
            this.textBoxDSJEntName.EditValue = "第四系体";
            this.textBoxDSJEntName.Location = new System.Drawing.Point(285, 90);
            this.textBoxDSJEntName.Name = "textBoxDSJEntName";
            this.textBoxDSJEntName.Size = new System.Drawing.Size(102, 21);
            this.textBoxDSJEntName.TabIndex = 18;
            // 
            // checkBoxDSJEnt
            // 
            this.checkBoxDSJEnt.Location = new System.Drawing.Point(206, 91);
            this.checkBoxDSJEnt.Name = "checkBoxDSJEnt";
            this.checkBoxDSJEnt.Properties.Caption = "体名称：";
            this.checkBoxDSJEnt.Size = new System.Drawing.Size(84, 19);
            this.checkBoxDSJEnt.TabIndex = 17;
            this.checkBoxDSJEnt.CheckedChanged += new System.EventHandler(this.checkBoxDSJEnt_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(275, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 14);
            this.label9.TabIndex = 16;
            this.label9.Text = "多个名称进行添加";
            // 
            // textBoxBottomName
            // 
            this.textBoxBottomName.EditValue = "第四系底面";
            this.textBoxBottomName.Location = new System.Drawing.Point(82, 90);
            this.textBoxBottomName.Name = "textBoxBottomName";
            this.textBoxBottomName.Size = new System.Drawing.Size(102, 21);
            this.textBoxBottomName.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(7, 93);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 14);
            this.label7.TabIndex = 12;
            this.label7.Text = "底面名称：";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(338, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 14);
            this.label6.TabIndex = 11;
            this.label6.Text = "米";
            // 
            // textBoxDSJDepth
            // 
            this.textBoxDSJDepth.EditValue = "100";
            this.textBoxDSJDepth.Location = new System.Drawing.Point(252, 53);
            this.textBoxDSJDepth.Name = "textBoxDSJDepth";
            this.textBoxDSJDepth.Properties.Mask.BeepOnError = true;
            this.textBoxDSJDepth.Properties.Mask.EditMask = "[0-9]\\d*\\.?\\d*";
            this.textBoxDSJDepth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxDSJDepth.Size = new System.Drawing.Size(77, 21);
            this.textBoxDSJDepth.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(206, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 14);
            this.label5.TabIndex = 9;
            this.label5.Text = "厚度：";
            // 
            // textBoxScale
            // 
            this.textBoxScale.EditValue = "0.8";
            this.textBoxScale.Location = new System.Drawing.Point(82, 54);
            this.textBoxScale.Name = "textBoxScale";
            this.textBoxScale.Properties.Mask.BeepOnError = true;
            this.textBoxScale.Properties.Mask.EditMask = "0\\.[0-9]\\d*";
            this.textBoxScale.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxScale.Size = new System.Drawing.Size(102, 21);
            this.textBoxScale.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(7, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 14);
            this.label4.TabIndex = 7;
            this.label4.Text = "内外边界比：";
            // 
            // buttonAddQ_Code
            // 
            this.buttonAddQ_Code.Location = new System.Drawing.Point(206, 25);
            this.buttonAddQ_Code.Name = "buttonAddQ_Code";
            this.buttonAddQ_Code.Size = new System.Drawing.Size(61, 22);
            this.buttonAddQ_Code.TabIndex = 6;
            this.buttonAddQ_Code.Text = "添加";
            this.buttonAddQ_Code.Click += new System.EventHandler(this.buttonAddQ_Code_Click);
            // 
            // textBoxQName
            // 
            this.textBoxQName.EditValue = "Qhal";
            this.textBoxQName.Location = new System.Drawing.Point(82, 26);
            this.textBoxQName.Name = "textBoxQName";
            this.textBoxQName.Size = new System.Drawing.Size(102, 21);
            this.textBoxQName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(7, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "第四系名称：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBoxRegPath);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxWPPath);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(395, 78);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "数据";
            // 
            // textBoxRegPath
            // 
            this.textBoxRegPath.Location = new System.Drawing.Point(86, 51);
            this.textBoxRegPath.Name = "textBoxRegPath";
            this.textBoxRegPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxRegPath.Properties.ReadOnly = true;
            this.textBoxRegPath.Size = new System.Drawing.Size(301, 21);
            this.textBoxRegPath.TabIndex = 4;
            this.textBoxRegPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenReg_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(7, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "建模边界区：";
            // 
            // textBoxWPPath
            // 
            this.textBoxWPPath.Location = new System.Drawing.Point(86, 24);
            this.textBoxWPPath.Name = "textBoxWPPath";
            this.textBoxWPPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxWPPath.Properties.ReadOnly = true;
            this.textBoxWPPath.Size = new System.Drawing.Size(301, 21);
            this.textBoxWPPath.TabIndex = 1;
            this.textBoxWPPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenWp_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "三维地质图：";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Gainsboro;
            this.tabPage2.Controls.Add(this.buttonGoF);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(404, 252);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "产状断层面";
            // 
            // buttonGoF
            // 
            this.buttonGoF.Location = new System.Drawing.Point(13, 217);
            this.buttonGoF.Name = "buttonGoF";
            this.buttonGoF.Size = new System.Drawing.Size(75, 23);
            this.buttonGoF.TabIndex = 5;
            this.buttonGoF.Text = "执行";
            this.buttonGoF.Click += new System.EventHandler(this.buttonGoF_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.textBoxHouDu);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.checkBoxExtend);
            this.groupBox3.Controls.Add(this.checkBoxEnt);
            this.groupBox3.Controls.Add(this.textBoxExtendDis);
            this.groupBox3.Controls.Add(this.textBoxFEnt);
            this.groupBox3.Controls.Add(this.textBoxFName);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.textBoxFDepth);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Location = new System.Drawing.Point(3, 105);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(395, 105);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.Text = "参数";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(152, 83);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(12, 14);
            this.label15.TabIndex = 23;
            this.label15.Text = "米";
            // 
            // textBoxHouDu
            // 
            this.textBoxHouDu.EditValue = "0";
            this.textBoxHouDu.Location = new System.Drawing.Point(61, 78);
            this.textBoxHouDu.Name = "textBoxHouDu";
            this.textBoxHouDu.Properties.Mask.BeepOnError = true;
            this.textBoxHouDu.Properties.Mask.EditMask = "[0-9]\\d*\\.?\\d*";
            this.textBoxHouDu.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxHouDu.Size = new System.Drawing.Size(84, 21);
            this.textBoxHouDu.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 14);
            this.label8.TabIndex = 21;
            this.label8.Text = "厚  度：";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(377, 57);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(12, 14);
            this.label11.TabIndex = 20;
            this.label11.Text = "米";
            // 
            // checkBoxExtend
            // 
            this.checkBoxExtend.Location = new System.Drawing.Point(217, 54);
            this.checkBoxExtend.Name = "checkBoxExtend";
            this.checkBoxExtend.Properties.Caption = "延  伸：";
            this.checkBoxExtend.Size = new System.Drawing.Size(64, 19);
            this.checkBoxExtend.TabIndex = 19;
            this.checkBoxExtend.CheckedChanged += new System.EventHandler(this.checkBoxExtend_CheckedChanged);
            // 
            // checkBoxEnt
            // 
            this.checkBoxEnt.Location = new System.Drawing.Point(217, 26);
            this.checkBoxEnt.Name = "checkBoxEnt";
            this.checkBoxEnt.Properties.Caption = "体名称：";
            this.checkBoxEnt.Size = new System.Drawing.Size(64, 19);
            this.checkBoxEnt.TabIndex = 18;
            this.checkBoxEnt.CheckedChanged += new System.EventHandler(this.checkBoxEnt_CheckedChanged);
            // 
            // textBoxExtendDis
            // 
            this.textBoxExtendDis.EditValue = "0";
            this.textBoxExtendDis.Location = new System.Drawing.Point(287, 54);
            this.textBoxExtendDis.Name = "textBoxExtendDis";
            this.textBoxExtendDis.Properties.Mask.BeepOnError = true;
            this.textBoxExtendDis.Properties.Mask.EditMask = "[0-9]\\d*\\.?\\d*";
            this.textBoxExtendDis.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxExtendDis.Size = new System.Drawing.Size(84, 21);
            this.textBoxExtendDis.TabIndex = 17;
            // 
            // textBoxFEnt
            // 
            this.textBoxFEnt.EditValue = "断层体";
            this.textBoxFEnt.Location = new System.Drawing.Point(287, 25);
            this.textBoxFEnt.Name = "textBoxFEnt";
            this.textBoxFEnt.Size = new System.Drawing.Size(84, 21);
            this.textBoxFEnt.TabIndex = 15;
            // 
            // textBoxFName
            // 
            this.textBoxFName.EditValue = "断层面";
            this.textBoxFName.Location = new System.Drawing.Point(61, 26);
            this.textBoxFName.Name = "textBoxFName";
            this.textBoxFName.Size = new System.Drawing.Size(84, 21);
            this.textBoxFName.TabIndex = 13;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 27);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 14);
            this.label12.TabIndex = 12;
            this.label12.Text = "面名称：";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(152, 56);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(12, 14);
            this.label13.TabIndex = 11;
            this.label13.Text = "米";
            // 
            // textBoxFDepth
            // 
            this.textBoxFDepth.EditValue = "0";
            this.textBoxFDepth.Location = new System.Drawing.Point(61, 52);
            this.textBoxFDepth.Name = "textBoxFDepth";
            this.textBoxFDepth.Properties.Mask.BeepOnError = true;
            this.textBoxFDepth.Properties.Mask.EditMask = "f";
            this.textBoxFDepth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBoxFDepth.Size = new System.Drawing.Size(84, 21);
            this.textBoxFDepth.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(12, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(44, 14);
            this.label14.TabIndex = 9;
            this.label14.Text = "深  度：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBoxDXMPath);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.textBoxFRegPath);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.textBoxFPath);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Location = new System.Drawing.Point(4, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(395, 101);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.Text = "数据";
            // 
            // textBoxDXMPath
            // 
            this.textBoxDXMPath.Location = new System.Drawing.Point(79, 76);
            this.textBoxDXMPath.Name = "textBoxDXMPath";
            this.textBoxDXMPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxDXMPath.Properties.ReadOnly = true;
            this.textBoxDXMPath.Size = new System.Drawing.Size(309, 21);
            this.textBoxDXMPath.TabIndex = 7;
            this.textBoxDXMPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenDXM_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(7, 78);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 14);
            this.label10.TabIndex = 6;
            this.label10.Text = "地   形   面：";
            // 
            // textBoxFRegPath
            // 
            this.textBoxFRegPath.Location = new System.Drawing.Point(79, 51);
            this.textBoxFRegPath.Name = "textBoxFRegPath";
            this.textBoxFRegPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxFRegPath.Properties.ReadOnly = true;
            this.textBoxFRegPath.Size = new System.Drawing.Size(309, 21);
            this.textBoxFRegPath.TabIndex = 4;
            this.textBoxFRegPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenReg2_Click);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(7, 54);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 14);
            this.label17.TabIndex = 3;
            this.label17.Text = "建模边界区：";
            // 
            // textBoxFPath
            // 
            this.textBoxFPath.Location = new System.Drawing.Point(79, 25);
            this.textBoxFPath.Name = "textBoxFPath";
            this.textBoxFPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxFPath.Properties.ReadOnly = true;
            this.textBoxFPath.Size = new System.Drawing.Size(309, 21);
            this.textBoxFPath.TabIndex = 1;
            this.textBoxFPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpenFLine_Click);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(7, 27);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 14);
            this.label18.TabIndex = 0;
            this.label18.Text = "断   层   线：";
            // 
            // G3DOhterModeling
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 285);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G3DOhterModeling";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "其他建模";
            this.Load += new System.EventHandler(this.G3DOhterModeling_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDSJEntName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxDSJEnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxBottomName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDSJDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxQName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxRegPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxWPPath.Properties)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxHouDu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxExtend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxExtendDis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFEnt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDXMPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFRegPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFPath.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Controls created in InitializeComponent; the handlers above read their Text and Checked
        /// values when the buttons are pressed.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        /// <summary>
        /// Read-only, so its text is either empty or a path that passed the surface check in
        /// buttonOpenWp_Click.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit textBoxWPPath;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.ButtonEdit textBoxRegPath;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.SimpleButton buttonAddQ_Code;
        private DevExpress.XtraEditors.TextEdit textBoxQName;
        private DevExpress.XtraEditors.LabelControl label4;
        /// <summary>
        /// Holds the boundary ratio that buttonGoDSJ_Click parses into dist.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textBoxScale;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.TextEdit textBoxDSJDepth;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.TextEdit textBoxBottomName;
        private DevExpress.XtraEditors.LabelControl label7;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.SimpleButton buttonGoDSJ;
        private DevExpress.XtraEditors.SimpleButton buttonGoF;
        private DevExpress.XtraEditors.GroupControl groupBox3;
        private DevExpress.XtraEditors.TextEdit textBoxFEnt;
        private DevExpress.XtraEditors.TextEdit textBoxFName;
        private DevExpress.XtraEditors.LabelControl label12;
        private DevExpress.XtraEditors.LabelControl label13;
        private DevExpress.XtraEditors.TextEdit textBoxFDepth;
        private DevExpress.XtraEditors.LabelControl label14;
        private DevExpress.XtraEditors.GroupControl groupBox4;
        private DevExpress.XtraEditors.ButtonEdit textBoxFRegPath;
        private DevExpress.XtraEditors.LabelControl label17;
        private DevExpress.XtraEditors.ButtonEdit textBoxFPath;
        private DevExpress.XtraEditors.LabelControl label18;
        private DevExpress.XtraEditors.ButtonEdit textBoxDXMPath;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.TextEdit textBoxExtendDis;
        private DevExpress.XtraEditors.CheckEdit checkBoxEnt;
        private DevExpress.XtraEditors.CheckEdit checkBoxExtend;
        private DevExpress.XtraEditors.LabelControl label11;
        private DevExpress.XtraEditors.CheckEdit checkBoxDSJEnt;
        private DevExpress.XtraEditors.TextEdit textBoxDSJEntName;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.LabelControl label15;
        private DevExpress.XtraEditors.TextEdit textBoxHouDu;
    }
}
