/*
 * Lets the user pick a project database or folder of 2D sections, lists the sections found in a
 * grid, and runs a cross-section consistency check on the ticked rows. buttonOpen_Click searches
 * the chosen path and fills the grid through InsertData. It then reads the first row's field list
 * through GetAttStru into listViewAtt and allFiled. buttonDO_Click turns the ticked rows into path
 * triples with GetCheckPath, builds the chosen field set with InitCheckAttStru, and calls
 * GeoMode.Check2DSectConsistency with GetMsg registered as GeoMode's message handler. The four
 * grid columns are created in G3DSectionCheck_Load, and every column index used elsewhere relies
 * on that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RalteTec.Geologic.Model.ObjCls;
using RalteTec.G3DMapping.Com;
using RalteTec.Geologic.Model.TraitModel;
using RalteTec.GeoObjects.Att;
using RalteTec.UI.Controls;
using RalteTec.PlugUtility;
namespace VelvoLor
{
    public class G3DSectionCheckParam : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private System.Windows.Forms.DataGridView dataGridView;
        private DevExpress.XtraEditors.SimpleButton buttonDO;
        private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.GroupControl groupBox3;
        private System.Windows.Forms.ListView listViewAtt;
        private DevExpress.XtraEditors.CheckEdit checkBoxAtt;
        private DevExpress.XtraEditors.CheckEdit checkBoxThickNess;
        private DevExpress.XtraEditors.CheckEdit checkBoxPale;        
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit textBoxEsp;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.SimpleButton buttonCancle;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.ButtonEdit textBoxMulu;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoLog;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit textBox1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        

        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.textBoxMulu = new DevExpress.XtraEditors.ButtonEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            buttonDO = new DevExpress.XtraEditors.SimpleButton();
            groupBox2 = new DevExpress.XtraEditors.GroupControl();
            textBox1 = new DevExpress.XtraEditors.ButtonEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            checkEditAutoLog = new DevExpress.XtraEditors.CheckEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxEsp = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            checkBoxPale = new DevExpress.XtraEditors.CheckEdit();
            checkBoxThickNess = new DevExpress.XtraEditors.CheckEdit();
            checkBoxAtt = new DevExpress.XtraEditors.CheckEdit();
            groupBox3 = new DevExpress.XtraEditors.GroupControl();
            listViewAtt = new System.Windows.Forms.ListView();
            buttonCancle = new DevExpress.XtraEditors.SimpleButton();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(groupBox1)).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMulu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupBox2)).BeginInit();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditAutoLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEsp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkBoxPale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkBoxThickNess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(checkBoxAtt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupBox3)).BeginInit();
            groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(this.simpleButton3);
            groupBox1.Controls.Add(this.simpleButton2);
            groupBox1.Controls.Add(this.textBoxMulu);
            groupBox1.Controls.Add(this.label3);
            groupBox1.Controls.Add(this.dataGridView);
            groupBox1.Location = new System.Drawing.Point(5, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(437, 259);
            groupBox1.TabIndex = 0;
            groupBox1.Text = "二维剖面列表";
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(354, 231);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 23);
            this.simpleButton3.TabIndex = 8;
            this.simpleButton3.Text = "反选";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(251, 231);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 7;
            this.simpleButton2.Text = "全选";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // textBoxMulu
            // 
            this.textBoxMulu.Location = new System.Drawing.Point(83, 26);
            this.textBoxMulu.Name = "textBoxMulu";
            this.textBoxMulu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.textBoxMulu.Properties.ReadOnly = true;
            this.textBoxMulu.Size = new System.Drawing.Size(341, 21);
            this.textBoxMulu.TabIndex = 1;
            this.textBoxMulu.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonOpen_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "剖面目录：";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Location = new System.Drawing.Point(8, 51);
            this.dataGridView.Name = "dataGridView";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.Size = new System.Drawing.Size(421, 172);
            this.dataGridView.TabIndex = 2;
            this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            this.dataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
            // 
            // buttonDO
            // 
            buttonDO.Location = new System.Drawing.Point(170, 466);
            buttonDO.Name = "buttonDO";
            buttonDO.Size = new System.Drawing.Size(75, 23);
            buttonDO.TabIndex = 3;
            buttonDO.Text = "检查";
            buttonDO.Click += new System.EventHandler(this.buttonDO_Click);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(textBox1);
            groupBox2.Controls.Add(labelControl1);
            groupBox2.Controls.Add(checkEditAutoLog);
            groupBox2.Controls.Add(this.label2);
            groupBox2.Controls.Add(this.textBoxEsp);
            groupBox2.Controls.Add(this.label1);
            groupBox2.Controls.Add(checkBoxPale);
            groupBox2.Controls.Add(checkBoxThickNess);
            groupBox2.Controls.Add(checkBoxAtt);
            groupBox2.Location = new System.Drawing.Point(5, 266);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(227, 195);
            groupBox2.TabIndex = 1;
            groupBox2.Text = "检查选项";
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(45, 168);
            textBox1.Name = "textBox1";
            textBox1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            textBox1.Properties.ReadOnly = true;
            textBox1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            textBox1.Size = new System.Drawing.Size(175, 21);
            textBox1.TabIndex = 5;
            textBox1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textBox1_ButtonClick);
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(10, 171);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(36, 14);
            labelControl1.TabIndex = 7;
            labelControl1.Text = "日志：";
            // 
            // checkEditAutoLog
            // 
            checkEditAutoLog.Location = new System.Drawing.Point(10, 111);
            checkEditAutoLog.Name = "checkEditAutoLog";
            checkEditAutoLog.Properties.Caption = "自动打开检查日志";
            checkEditAutoLog.Size = new System.Drawing.Size(118, 19);
            checkEditAutoLog.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(153, 139);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "米(m)";
            // 
            // textBoxEsp
            // 
            this.textBoxEsp.EditValue = "0.0001";
            this.textBoxEsp.Location = new System.Drawing.Point(45, 136);
            this.textBoxEsp.Name = "textBoxEsp";
            this.textBoxEsp.Properties.Mask.BeepOnError = true;
            this.textBoxEsp.Properties.Mask.EditMask = "0\\.[0-9]\\d*";
            this.textBoxEsp.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.textBoxEsp.Size = new System.Drawing.Size(98, 21);
            this.textBoxEsp.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 139);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "容差：";
            // 
            // checkBoxPale
            // 
            checkBoxPale.Location = new System.Drawing.Point(10, 82);
            checkBoxPale.Name = "checkBoxPale";
            checkBoxPale.Properties.Caption = "层界一致性";
            checkBoxPale.Size = new System.Drawing.Size(98, 19);
            checkBoxPale.TabIndex = 2;
            // 
            // checkBoxThickNess
            // 
            checkBoxThickNess.Location = new System.Drawing.Point(10, 53);
            checkBoxThickNess.Name = "checkBoxThickNess";
            checkBoxThickNess.Properties.Caption = "层厚一致性";
            checkBoxThickNess.Size = new System.Drawing.Size(98, 19);
            checkBoxThickNess.TabIndex = 1;
            // 
            // checkBoxAtt
            // 
            checkBoxAtt.Location = new System.Drawing.Point(10, 24);
            checkBoxAtt.Name = "checkBoxAtt";
            checkBoxAtt.Properties.Caption = "属性一致性";
            checkBoxAtt.Size = new System.Drawing.Size(98, 19);
            checkBoxAtt.TabIndex = 0;
            checkBoxAtt.CheckedChanged += new System.EventHandler(this.checkBoxAtt_CheckedChanged);
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(listViewAtt);
            groupBox3.Location = new System.Drawing.Point(231, 266);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(211, 195);
            groupBox3.TabIndex = 2;
            groupBox3.Text = "检查字段";
            // 
            // listViewAtt
            // 
            listViewAtt.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewAtt.Location = new System.Drawing.Point(2, 23);
            listViewAtt.Name = "listViewAtt";
            listViewAtt.Size = new System.Drawing.Size(207, 170);
            listViewAtt.TabIndex = 0;
            listViewAtt.UseCompatibleStateImageBehavior = false;
            // 
            // buttonCancle
            // 
            buttonCancle.Location = new System.Drawing.Point(365, 466);
            buttonCancle.Name = "buttonCancle";
            buttonCancle.Size = new System.Drawing.Size(75, 23);
            buttonCancle.TabIndex = 5;
            buttonCancle.Text = "取消";
            buttonCancle.Click += new System.EventHandler(this.buttonCancle_Click);
            // 
            // simpleButton1
            // 
            simpleButton1.Location = new System.Drawing.Point(269, 466);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(75, 23);
            simpleButton1.TabIndex = 4;
            simpleButton1.Text = "查看日志";
            simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // G3DSectionCheckParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 494);
            this.Controls.Add(simpleButton1);
            this.Controls.Add(buttonCancle);
            this.Controls.Add(groupBox3);
            this.Controls.Add(groupBox2);
            this.Controls.Add(buttonDO);
            this.Controls.Add(groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G3DSectionCheckParam";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "交叉剖面检查";
            this.Load += new System.EventHandler(this.G3DSectionCheck_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.G3DSectionCheckParam_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(groupBox1)).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxMulu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupBox2)).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(textBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkEditAutoLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxEsp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkBoxPale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkBoxThickNess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(checkBoxAtt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(groupBox3)).EndInit();
            groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Builds the designer controls only. The grid has no columns, and the global info is not
        /// read, until G3DSectionCheck_Load runs.
        /// </summary>
        public G3DSectionCheckParam()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Shared wait dialog. Each method that creates it also closes it and sets it back to null,
        /// so a later null check creates a fresh one rather than reusing a closed one.
        /// </summary>
        XProgress.WaitDialog waitDialog = null;
        /// <summary>
        /// Total progress steps for a check run. buttonDO_Click sets it to the number of section
        /// pairs, and GetMsg reads it.
        /// </summary>
        int allCount = 2;
        /// <summary>
        /// Last position reported through GetMsg; it is reset to 0 before each check.
        /// </summary>
        int lastPos = 0;
        /// <summary>
        /// True while the folder dialog or a check is running. G3DSectionCheckParam_KeyPress
        /// ignores Esc while it is set.
        /// </summary>
        bool isRunning = false;
        private void checkBoxSelAll_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On a right click, asks for confirmation and then removes the grid's selected rows. Any
        /// other mouse button does nothing.
        /// </summary>
        public void dataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Compares the enum's name text in upper case, so only MouseButtons.Right matches.
            if (e.Button.ToString().ToUpper() == "RIGHT")
            {//判断是否右键
                DataGridView dgv = (DataGridView)sender;
                DataGridViewSelectedRowCollection rows = dgv.SelectedRows;
                if (MessageBox.Show("删除选中的行？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    foreach (DataGridViewRow row in rows)
                    {
                        if (row.Selected)
                        {
                            dataGridView.Rows.Remove(row);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows and enables the field list only while attribute checking is ticked. buttonDO_Click
        /// reads that list only when this box is ticked.
        /// </summary>
        private void checkBoxAtt_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAtt.Checked)
            {
                groupBox3.Visible = true;
                groupBox3.Enabled = true;
            }
            else
            {
                groupBox3.Enabled = false;
                groupBox3.Visible = false;
            }
        }

        private void buttonCancle_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets a caller using ShowDialog see Cancel.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Adds one row per index from two vectors of equal size and puts the current folder text
        /// in the third cell. It adds nothing when the sizes differ or the grid does not have
        /// exactly three columns.
        /// </summary>
        public void InsertData(vecStr pntPath, vecStr regPath)
        {
            if (pntPath.GetSize() != regPath.GetSize())
                return;

            int count = this.dataGridView.Columns.Count;
            if (count == 3)
            {
                for (int i = 0; i < pntPath.GetSize(); i++)
                {
                    int index = this.dataGridView.Rows.Add();
                    this.dataGridView.Rows[index].Cells[0].Value = pntPath.GetString(i).ToString();
                    this.dataGridView.Rows[index].Cells[1].Value = regPath.GetString(i).ToString();
                    this.dataGridView.Rows[index].Cells[2].Value = this.textBoxMulu.Text;
                }
            }
        }

        /// <summary>
        /// Clears the grid and field state, lets the user pick a section folder, searches it, and
        /// fills the grid. When at least one row was added, it enables the options and loads the
        /// field list. Cancelling the dialog leaves the grid empty and disables both option groups
        /// and the grid.
        /// </summary>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            hasAttstru = false;
            textBoxMulu.Text = "";
            dataGridView.Rows.Clear();

            GDBSelectFolderDialog ofd = new GDBSelectFolderDialog();
            ofd.Title = "选择数据目录";
            ofd.FolderType = RalteTec.UI.Controls.FolderType.G3DSectionFold;
            // mapGlobeinfo is filled in G3DSectionCheck_Load, so this handler needs the form to
            // have loaded first.
            ofd.SelectedPath = mapGlobeinfo.szCurPrjPath;
            string msg = "";
            // Set while the modal dialog is open, so Esc reaching the form cannot close it
            // meanwhile.
            isRunning = true;

            if (DialogResult.OK == ofd.ShowDialog())
            {
                textBoxMulu.Text = ofd.SelectedPath;
            }
            else
            {
                groupBox2.Enabled = false;
                groupBox3.Enabled = false;
                dataGridView.Enabled = false;
                isRunning = false;
                return;
            }
            isRunning = false;

			msg = this.textBoxMulu.Text;
			vecStr pntPath = new vecStr();
			vecStr regPath = new vecStr();
			vecStr mulu = new vecStr();
			if (msg.Contains("GDBP://"))//工程库
			{
                List<List<string>> pnt = new List<List<string>>(), reg = new List<List<string>>(), lin = new List<List<string>>();
                List<string> mul = new List<string>();

                if (waitDialog == null)            
                    waitDialog = XProgress.CreateWaitDialog();                                                   
                //初始化对话框
                XProgress.SetProgress(waitDialog, "搜索剖面", "搜索中...", 1, 2, false);

                ComFunClass.AutoSerachFilePath2(msg, ref mul, ref pnt, ref reg, ref lin);
                // When nothing is found, the wait dialog is closed and nulled before the warning,
                // so the close after InsertData sees null and skips it.
                if (mul.Count <= 0)
                {
                    if (waitDialog != null)
                    {
                        waitDialog.close();
                        waitDialog = null;
                    }
                    System.Windows.Forms.MessageBox.Show("当前路径中没搜索到二维剖面数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // The third argument lands in InsertData's lin parameter and the fourth in its reg
                // parameter, so the lin lists fill grid column 2.
                InsertData(mul, pnt, reg, lin);

                if (waitDialog != null)
                {
                    waitDialog.close();
                    waitDialog = null;
                }
            }
            else
            {
                List<List<string>> pnt = new List<List<string>>(), reg = new List<List<string>>(), lin = new List<List<string>>();
                List<string> mul = new List<string>();
                List<List<string>> pnt2 = new List<List<string>>(), reg2 = new List<List<string>>(), lin2 = new List<List<string>>();
                List<string> mul2 = new List<string>();

                if (waitDialog == null)            
                    waitDialog = XProgress.CreateWaitDialog();                            
                //初始化对话框
                XProgress.SetProgress(waitDialog, "搜索剖面", "搜索中...", 1, 2, false);

                ComFunClass.FindFile(msg, ref mul, ref pnt, ref reg, ref lin);
                if (mul.Count <= 0)
                {
                    if (waitDialog != null)
                    {
                        waitDialog.close();
                        waitDialog = null;
                    }
                    System.Windows.Forms.MessageBox.Show("当前路径中没搜索到二维剖面数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // With exactly one directory and exactly one point list and one line list, the
                // lists are cut down to a single point/line pair. Pairs for which
                // JudgeStringSameSize returns a negative value are skipped, and the first pair
                // that passes replaces all four lists. After that replacement pnt[0] holds one
                // item, so the loop condition ends the loop. If no pair passes, the lists stay as
                // found.
                if (mul.Count == 1 && pnt.Count == lin.Count && pnt.Count == 1)
                {
                    List<string> pnt1 = new List<string>();
                    List<string> reg1 = new List<string>();
                    List<string> lin1 = new List<string>();
                    List<string> mul1 = new List<string>();
                    for (int j = 0; j < pnt[0].Count;j++)
                    {
                        string tempP = pnt[0][j];
                        string tempR = lin[0][j];
                        if (ComFunClass.JudgeStringSameSize(tempP, tempR) < 0)
                            continue;
                        else
                        {
                            pnt1.Clear();
                            reg1.Clear();
                            lin1.Clear();
                            mul2.Add(mul[0]);
                            pnt1.Add(pnt[0][j]);
                            // reg may hold no list, or a list whose length differs from pnt[0].
                            // Then reg1 stays empty and the row is still added, because InsertData
                            // tests the line list passed fourth and not this one.
                            if(reg.Count ==1)//有可能为空
                            {
                               if(reg[0].Count==pnt[0].Count)
                                   reg1.Add(reg[0][j]);
                            }
                            lin1.Add(lin[0][j]);
                            // mul[0] was copied into mul2 before this clear, and mul then refers
                            // to mul2. The clear cannot come before that copy, or the directory
                            // name would be lost.
                            mul.Clear();
                            pnt.Clear();
                            reg.Clear();
                            lin.Clear();
                            mul = mul2;
                            pnt.Add(pnt1);
                            reg.Add(reg1);
                            lin.Add(lin1);
                        }
                    }
                }


                InsertData(mul, pnt, reg, lin);


                if (waitDialog != null)
                {
                    waitDialog.close();
                    waitDialog = null;
                }

            }


            //释放资源
            pntPath.Dispose();
            regPath.Dispose();
            mulu.Dispose();

            // AllowUserToAddRows is false, so Rows.Count counts only rows InsertData added. An
            // empty search therefore leaves the options disabled.
            if (dataGridView.Rows.Count >= 1)
            {
                groupBox2.Enabled = true;
                groupBox3.Enabled = true;
                dataGridView.Enabled = true;

                //设置进度条
                if (waitDialog == null)
                    waitDialog = XProgress.CreateWaitDialog();
                //初始化对话框
                XProgress.SetProgress(waitDialog, "获取检查属性结构", "获取属性结构...", 1, 2, false);

                // Reads the field structure of row 0's column-2 class; see GetDataPath for how
                // that path is built.
                GetAttStru();

                if (waitDialog != null)
                {
                    waitDialog.close();
                    waitDialog = null;
                }
            }
            else
            {
                groupBox2.Enabled = false;
                groupBox3.Enabled = false;
                dataGridView.Enabled = false;
            }
        }
        /// <summary>
        /// Adds one grid row per section set. Column 0 is ticked, column 1 is a combo of the point
        /// names, column 2 a combo of the names in the fourth list, and column 3 holds the
        /// directory. Nothing is added when mulu, pnt and the fourth list differ in count. A set
        /// whose point list or fourth list is null or empty is skipped.
        /// </summary>
        public void InsertData(List<string> mulu,List<List<string>> pnt, List<List<string>> lin, List<List<string>> reg)
        {
            if (mulu.Count != pnt.Count || pnt.Count != reg.Count)
            {
                return;
            }
            int count = this.dataGridView.Columns.Count;
            // Runs only when the grid has the four columns that G3DSectionCheck_Load creates.
            if (count == 4)
            {
                List<string> tempPnt=null;
                List<string> tempReg = null;
                for (int i = 0; i < pnt.Count; i++)
                {
                    tempPnt = pnt[i];
                    tempReg = reg[i];
                    if (tempPnt == null)
                        continue;
                    if (tempReg == null)
                        continue;
                    if (!(tempReg.Count > 0 && tempPnt.Count > 0))
                        continue;
                    int index = this.dataGridView.Rows.Add();
                    // The row header shows a 1-based number, so the first added row shows "1".
                    this.dataGridView.Rows[index].HeaderCell.Value = (index + 1).ToString();                    
                    DataGridViewCheckBoxCell cell1 = this.dataGridView.Rows[index].Cells[0] as DataGridViewCheckBoxCell;
                    if (cell1 != null)
                    {
                        cell1.Value = true;
                        this.dataGridView.CancelEdit();
                    }

                    DataGridViewComboBoxCell cmbClmn1 = this.dataGridView.Rows[index].Cells[1] as DataGridViewComboBoxCell;
                    if (cmbClmn1 != null)
                    {
                        for (int k = 0; k < tempPnt.Count; ++k)
                        {
                            cmbClmn1.Items.Add(tempPnt[k]);
                        }
                        // The first name is preselected. With a single choice the drop-down button
                        // is hidden (DisplayStyle Nothing); with two or more it is shown. Example:
                        // ["A"] shows a plain "A", while ["A","B"] shows a combo set to "A".
                        if (tempPnt.Count >= 1)
                        {
                            cmbClmn1.Value = tempPnt[0];
                        }

                        if (tempPnt.Count <= 1)
                        {
                            cmbClmn1.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                        }
                        else
                        {
                            cmbClmn1.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                        }
                    }
                    DataGridViewComboBoxCell cmbClmn2 = this.dataGridView.Rows[index].Cells[2] as DataGridViewComboBoxCell;
                    if (cmbClmn2 != null)
                    {
                        for (int k = 0; k < tempReg.Count; ++k)
                        {
                            cmbClmn2.Items.Add(tempReg[k]);
                        }
                        if (tempReg.Count >= 1)
                        {
                            cmbClmn2.Value = tempReg[0];
                        }

                        if (tempReg.Count <= 1)
                        {
                            cmbClmn2.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                        }
                        else
                        {
                            cmbClmn2.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                        }
                    }
                    // Column 3 holds the directory or database path that GetDataPath later joins
                    // with the names.
                    this.dataGridView.Rows[index].Cells[3].Value = mulu[i];
                }
            }
        }

        public void ISSelAll()
        {
            int len = 0;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                if (row.Selected)
                {
                    len++;
                }
            }
        }

        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ISSelAll();
        }
        /// <summary>
        /// 获取数据路径
        /// </summary>
        /// <param name="index"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public int GetDataPath(int index, ref string path, int type = 0)
        {
            // Builds a full class path for row index. Type 0 takes the name from column 2 and any
            // other type from column 1, and the row's column-3 location decides the form. Returns
            // 0 when index is past the last row and 1 otherwise.
            string msg = "";
            if (dataGridView.Rows.Count <= index)
            {
                return 0;
            }
            msg = dataGridView.Rows[index].Cells[3].Value.ToString();
            msg = msg.ToLower();

            if (msg.Contains("gdbp://"))//工程库
            {
                if (type == 0)
                {
                    path = msg + "/sfcls/" + dataGridView.Rows[index].Cells[2].Value.ToString();
                }
                else
                {
                    path = msg + "/sfcls/" + dataGridView.Rows[index].Cells[1].Value.ToString();
                }

            }
            else//目录库
            {
                if (type == 0)
                {
                    path = "file:///" + msg + "\\\\" + dataGridView.Rows[index].Cells[2].Value.ToString();
                }
                else
                {
                    path = "file:///" + msg + "\\\\" + dataGridView.Rows[index].Cells[1].Value.ToString();
                }
            }

            return 1;
        }

        /// <summary>
        /// Reads the field list from the first section's region class and leaves out system and
        /// ID-like fields. Any name containing "ID" is skipped, which also drops user fields such
        /// as "GRID_ID". allFiled holds the kept fields in list order, so the list index matches
        /// the allFiled index, and each item's Tag holds that index.
        /// </summary>
        public void GetAttStru()
        {
            this.listViewAtt.Items.Clear();
            string path = "";
            Fields attStru = null;
            allFiled = new List<Field>();
            // Uses row 0's column-2 name. When the grid is empty, no item is added and allFiled
            // stays an empty list.
            if (GetDataPath(0, ref path) > 0)
            {
                attStru = GeoMode.GetFCLSAttStru(path);
                if (attStru == null)
                    return;
                Field attItem=null;
                int cout = attStru.Count;
                string msg = "";
                string str = "";
                int index = 0;
                ListViewItem item = null;
                for (int i = 0; i < cout; i++)
                {
                    attItem = attStru.GetItem(i);
                    msg = attItem.FieldName.ToString();
                    str = msg;
                    msg = msg.ToUpper();
                    // Also drops any name containing MPLAYER, MPAREA or MPPERIMETER. The test uses
                    // the upper-case copy, while the list shows the original spelling kept in str.
                    if (msg.Contains("ID") ||msg.Contains("OID")||msg.Contains("MPLAYER") || msg.Contains("MPAREA") || msg.Contains("MPPERIMETER"))
                        continue;              
                    // The item text is the running count of kept fields, not the position in
                    // attStru. Sorting is ascending by this text, so with ten or more fields "10"
                    // sorts before "2"; the Tag keeps the real allFiled index.
                    item = this.listViewAtt.Items.Add(index.ToString());
                    item.Checked = true;
                    item.Tag = index;
                    item.SubItems.Add(str);
                    allFiled.Add(attItem);
                    index++;
                }
            }
        }
        /// <summary>
        /// Uses each listViewAtt item's Tag as its allFiled index. CheckAttStru stays null when
        /// no fields were loaded, and the caller reports that as a failure.
        /// </summary>
        public void InitCheckAttStru(ref Fields CheckAttStru)
        {
            // When every item is unchecked, CheckAttStru becomes an empty Fields rather than null,
            // so buttonDO_Click goes on with the check.
            if (allFiled == null || allFiled.Count <= 0)
                return;
            CheckAttStru = new Fields();
            foreach (ListViewItem item in listViewAtt.Items)
            {
                if (item.Checked)
                {
                    // The Tag keeps the allFiled index even when sorting changes the item order.
                    CheckAttStru.AppendField(allFiled[(int)item.Tag]);
                }
            }
        }
        //获取检查路径
        public int GetCheckPath(ref vecStr allP)
        {
            // This local hides the allCount field, which buttonDO_Click sets separately from the
            // size of allP.
            int allCount = dataGridView.Rows.Count;
            if (allCount <= 1)
                return 0;
            string pntP = "", regP = "", linP = "";
            for (int i = 0; i < allCount; i++)
            {
                DataGridViewCheckBoxCell cell1 = this.dataGridView.Rows[i].Cells[0] as DataGridViewCheckBoxCell;
                bool strState = Convert.ToBoolean(cell1.Value);
                if (!strState)
                    continue;
                if (GetDataPath(i, ref pntP, 1) <= 0)
                    continue;
                if (GetDataPath(i, ref regP, 0) <= 0)
                    continue;
                linP = dataGridView.Rows[i].Cells[2].Value.ToString();
                linP = linP.ToLower();
                // Example: "Line1.WP" becomes "line1". Replace removes every ".wp" in the name,
                // not only a trailing one.
                if (linP.Contains(".wp"))
                {
                    linP = linP.Replace(".wp", "");
                }
                allP.insert(linP);
                allP.insert(pntP);
                allP.insert(regP);
            }
            return 1;
        }
        /// <summary>
        /// Fields kept by GetAttStru, indexed by each list item's Tag. A new list is made on each
        /// GetAttStru call.
        /// </summary>
        List<Field> allFiled;//所有属性字段
        /// <summary>
        /// Gathers path triples, the optional field set and the tolerance, then runs the
        /// consistency check with progress reporting. It reports failure or completion, and opens
        /// the log in Notepad when auto-open is ticked.
        /// </summary>
        private void buttonDO_Click(object sender, EventArgs e)
        {
            vecStr allp = new vecStr();

            //获取数据路径
            if (GetCheckPath(ref allp) <= 0)
            {
                MessageBox.Show("获取检查数据失败！");
                return;
            }
            Fields CheckAttStru = null;
            if (checkBoxAtt.Checked)
            {
                InitCheckAttStru(ref CheckAttStru);//初始化检查属性
                if (CheckAttStru == null)
                {
                    MessageBox.Show("检查的属性字段初始化失败，可以取消属性检查再尝试！", "提示");
                    return;
                }
            }

            //获取容差
            double isp = 0.001;
            // TryParse leaves isp at 0 on failure, so the fallback is assigned again. The edit
            // mask accepts only text of the form 0.digits, and the default is "0.0001".
            if (!double.TryParse(textBoxEsp.Text, out isp))
            {
                isp = 0.001;
            }

            //设置进度条
            if (waitDialog == null)
                waitDialog = XProgress.CreateWaitDialog();
            //初始化对话框
            XProgress.SetProgress(waitDialog, "检查一致性", "检查中...", 1, 2, false);

            isRunning = true;
            //启用回调函数
            GeoMode.SectImportMsgHand = null;
            // Replaces any earlier handler, so this form's GetMsg receives the messages sent
            // during the check.
            GeoMode.SectImportMsgHand = new GeoMode.GetMSG(GetMsg);

            // Example: four ticked rows give 12 strings, that is 4 sections and (4-1)*4/2 = 6
            // pairs, used as the progress total.
            allCount = allp.GetSize() / 3;
            allCount = (allCount - 1) * allCount / 2;
            lastPos = 0;
            // CheckAttStru stays null when attribute checking is off. The tick states and the log
            // path text are passed unchanged, and a result of 0 or less counts as failure.
            if (GeoMode.Check2DSectConsistency(allp, CheckAttStru, checkBoxAtt.Checked, checkBoxPale.Checked, checkBoxThickNess.Checked, isp, textBox1.Text) <= 0)
            {
                if (waitDialog != null)
                {
                    waitDialog.close();
                    waitDialog = null;
                }
                MessageBox.Show("检查失败！");
            }
            else
            {
                if (waitDialog != null)
                {
                    waitDialog.close();
                    waitDialog = null;
                }
                MessageBox.Show("检查完");
            }
            isRunning = false;
            if (checkEditAutoLog.Checked)
            {
                // Opens the log path from textBox1 in Notepad, whether the check reported success
                // or failure.
                System.Diagnostics.Process.Start("notepad.exe", textBox1.Text);
            }
        }
        /// <summary>
        /// For each non-null message, creates the wait dialog if none exists. It then passes
        /// num+1-lastPos as the progress value, with allCount as the total, and stores num+1.
        /// Example: calls with num 0, 1, 2 pass 1 each time, while num 0 then 3 pass 1 then 3. A
        /// null message still creates the dialog but updates nothing.
        /// </summary>
        private void GetMsg(int num, string msg)
        {
            if (waitDialog == null)
            {
                waitDialog = XProgress.CreateWaitDialog();
            }
            if (msg != null)
            {
                XProgress.SetProgress(waitDialog, "检查一致性", msg,
                    num + 1-lastPos, allCount, false);
                lastPos = num + 1;
                waitDialog.Show();
            }
        }

        public delegate void MSG(int num, string msg);

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {

        }
        public bool hasAttstru = false;
        /// <summary>
        /// Filled in G3DSectionCheck_Load. Its project path is the folder dialog's starting folder,
        /// and its root path holds the default log.
        /// </summary>
        Geo_MapGlobeInfo mapGlobeinfo;//全局信息
        /// <summary>
        /// Ticks all three checks, sets up the field list and the four grid columns, reads the
        /// global info and sets the default log path. Column indexes used across the form follow
        /// this order: 0 tick, 1 point combo, 2 second combo, 3 location. The options stay disabled
        /// until a folder is loaded.
        /// </summary>
        private void G3DSectionCheck_Load(object sender, EventArgs e)
        {
            checkBoxAtt.Checked = true;
            checkBoxPale.Checked = true;
            checkBoxThickNess.Checked = true;
            if (checkBoxAtt.Checked == true)
            {
                groupBox3.Enabled = true;
            }
            listViewAtt.View = System.Windows.Forms.View.Details;
            listViewAtt.Columns.Add("序号", 50, System.Windows.Forms.HorizontalAlignment.Left);
            listViewAtt.Columns.Add("字段名称", 110, System.Windows.Forms.HorizontalAlignment.Left);
            listViewAtt.LabelEdit = true;
            listViewAtt.AllowColumnReorder = true;
            listViewAtt.CheckBoxes = true;
            listViewAtt.FullRowSelect = true;
            listViewAtt.GridLines = true;
            // Items sort by their text; GetAttStru explains why each item's Tag holds the field
            // index.
            listViewAtt.Sorting = SortOrder.Ascending;
            listViewAtt.MultiSelect = true;

            DataGridViewCheckBoxColumn cc = new DataGridViewCheckBoxColumn();
            cc.HeaderText = "选项";
            cc.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            cc.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cc.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            cc.ThreeState = false;
            cc.ValueType = typeof(bool);
            this.dataGridView.Columns.Add(cc);

            DataGridViewComboBoxColumn cmbClmn1 = new DataGridViewComboBoxColumn();
            cmbClmn1.HeaderText = "定位线";
            cmbClmn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            cmbClmn1.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView.Columns.Add(cmbClmn1);

            DataGridViewComboBoxColumn cmbClmn2 = new DataGridViewComboBoxColumn();
            cmbClmn2.HeaderText = "地层区";
            cmbClmn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            cmbClmn2.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView.Columns.Add(cmbClmn2);

            DataGridViewTextBoxColumn txt = new DataGridViewTextBoxColumn();
            txt.HeaderText = "目录";
            txt.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            txt.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;

            this.dataGridView.Columns.Add(txt);
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = true;
            this.dataGridView.MultiSelect = true;

            dataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            //设置表头边角单元
            dataGridView.AdjustedTopLeftHeaderBorderStyle.All = DataGridViewAdvancedCellBorderStyle.OutsetDouble;
            dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridView.TopLeftHeaderCell.Value = "序号";

            hasAttstru = false;

            foreach (DataGridViewRow r in dataGridView.Rows)
            {
                r.Selected = true;
            }
            checkEditAutoLog.Checked = true;
            GeoMappingCfg mappingCfg = new GeoMappingCfg();
            mapGlobeinfo = new Geo_MapGlobeInfo();
            mappingCfg.GetGMGC(ref mapGlobeinfo);//获取全局信息

            // The default log file is Check.log under the global root path; textBox1_ButtonClick
            // can move it to another folder.
            textBox1.Text = mapGlobeinfo.szRootPath + "\\Check.log";
            // Both option groups stay disabled until buttonOpen_Click loads at least one row.
            groupBox2.Enabled = false;
            groupBox3.Enabled = false;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("notepad.exe", textBox1.Text);
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void OnRowHeaderChanged(object sender, DataGridViewRowEventArgs e)
        {
        }

        private void OnRowHeaderChanged(object sender, EventArgs e)
        {
            ISSelAll();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ticks column 0 in every row.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                DataGridViewCheckBoxCell cell1 = row.Cells[0] as DataGridViewCheckBoxCell;
                bool strState = Convert.ToBoolean(cell1.Value);
                cell1.Value = true;
            }
        }

        /// <summary>
        /// Inverts each row's tick. Convert.ToBoolean turns a null cell value into false, so an
        /// unset cell becomes ticked.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                DataGridViewCheckBoxCell cell1 = row.Cells[0] as DataGridViewCheckBoxCell;
                bool strState = Convert.ToBoolean(cell1.Value);
                cell1.Value = !strState;
            }
        }

        /// <summary>
        /// KeyPreview is true, so Esc pressed in any control reaches this handler. It closes the
        /// form with Cancel only when no dialog or check is running.
        /// </summary>
        private void G3DSectionCheckParam_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!isRunning)
            {
                if (e.KeyChar == 27) // ESC=27 
                {
                    DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Keeps the file name Check.log and changes only its folder; cancelling leaves the current
        /// path as it was.
        /// </summary>
        private void textBox1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBSelectFolderDialog sfd = new GDBSelectFolderDialog();
            sfd.Title = "选择目录";
            sfd.FolderType = RalteTec.UI.Controls.FolderType.Custom;
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBox1.Text = sfd.SelectedPath + @"\Check.log";
            }
        }
    }
}
