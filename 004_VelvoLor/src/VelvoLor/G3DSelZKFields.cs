/*
 * Maps the columns of two tables, a borehole table and a layer table, onto fixed roles and returns
 * the choice as lists of column indices. The constructor copies the two field-name lists. The Load
 * handler fills every combo box from those lists and preselects columns whose names match known
 * English or Chinese aliases, ignoring case. Choosing a hole-code column in the first group
 * selects the same-named column in the second. OK checks the required boxes, fills selZK with
 * eight indices and selZKLay with ten in a fixed order, and closes with DialogResult.OK, after
 * which the caller reads those two lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using RalteTec.Geologic.Model;


namespace VelvoLor
{
    /// <summary>
    /// 钻孔数据导入窗口
    /// </summary>
    public partial class G3DSelZKFields : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        /// <summary>
        /// ZkHoleCode, ZKX, ZKY, ZKZ and ZKDepth are the required borehole roles, and OK keeps the
        /// form open until each has a selection.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit ZkHoleCode;
        private DevExpress.XtraEditors.ComboBoxEdit ZKX;
        private DevExpress.XtraEditors.ComboBoxEdit ZKY;
        private DevExpress.XtraEditors.ComboBoxEdit ZKZ;
        private DevExpress.XtraEditors.ComboBoxEdit ZKDepth;
        /// <summary>
        /// ZKType, ZKRemark and ZKAvail are optional; with nothing chosen they contribute -1 to
        /// selZK.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit ZKType;
        private DevExpress.XtraEditors.ComboBoxEdit ZKRemark;
        private DevExpress.XtraEditors.ComboBoxEdit ZKAvail;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.LabelControl label7;		
		private DevExpress.XtraEditors.GroupControl groupBox2;
        private DevExpress.XtraEditors.LabelControl label18;
        private DevExpress.XtraEditors.LabelControl label17;
        private DevExpress.XtraEditors.ComboBoxEdit ZKLayBk;
        private DevExpress.XtraEditors.ComboBoxEdit ZKLayPatID;
        private DevExpress.XtraEditors.ComboBoxEdit ZKLayZang;
        private DevExpress.XtraEditors.ComboBoxEdit ZKLayDepth;
        private DevExpress.XtraEditors.ComboBoxEdit ZkLayRemark;
        private DevExpress.XtraEditors.ComboBoxEdit ZKLayName;
        private DevExpress.XtraEditors.ComboBoxEdit ZKLayLevel;
        private DevExpress.XtraEditors.ComboBoxEdit ZKLayCode;
        /// <summary>
        /// ZKLayHoleCode and ZKLayDepth are the required layer roles; the other layer boxes are
        /// optional and contribute -1 when empty.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit ZKLayHoleCode;
        private DevExpress.XtraEditors.LabelControl label9;
        private DevExpress.XtraEditors.LabelControl label10;
        private DevExpress.XtraEditors.LabelControl label11;
        private DevExpress.XtraEditors.LabelControl label12;
        private DevExpress.XtraEditors.LabelControl label13;
        private DevExpress.XtraEditors.LabelControl label14;
        private DevExpress.XtraEditors.LabelControl label15;
        private DevExpress.XtraEditors.LabelControl label16;
        private DevExpress.XtraEditors.ComboBoxEdit ZKLayAang;
        private DevExpress.XtraEditors.SimpleButton OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;

        public System.Collections.Generic.List<string> ZKFields;    //钻孔数据文件字段,如果钻孔数据标准化则为：钻孔编码、X坐标、Y坐标、深度、标高、钻孔类型、可靠性、钻孔描述

        public System.Collections.Generic.List<string> ZKLayFields; //分层数据文件字段,如果分层数据标准化则为：钻孔编码、层底深度、地层编码、分层级别、地层名称、分层描述、天顶角、方位角、填充图案、背景色
        /// <summary>
        /// OK_Click fills this in the order ZkHoleCode, ZKX, ZKY, ZKZ, ZKDepth, ZKType, ZKAvail,
        /// ZKRemark; it stays null until OK is pressed.
        /// </summary>
        public System.Collections.Generic.List<int> selZK;      //结果数组
        /// <summary>
        /// OK_Click fills this in the order ZKLayHoleCode, ZKLayDepth, ZKLayCode, ZKLayLevel,
        /// ZKLayName, ZkLayRemark, ZKLayZang, ZKLayAang, ZKLayPatID, ZKLayBk.
        /// </summary>
        public System.Collections.Generic.List<int> selZKLay;   //结果数组

        /// <summary>
        /// Leaves ZKFields and ZKLayFields null, so the Load handler returns at once and every
        /// combo box stays empty.
        /// </summary>
        public G3DSelZKFields()
        {
            InitializeComponent();
        }

        public G3DSelZKFields(System.Collections.Generic.List<string> Fields1, System.Collections.Generic.List<string> Fields2)
        {
            //
            // Windows Form 设计器支持所必需的
            //
            InitializeComponent();

            int c1;
            int c2;
            int i;

            // If either list is null, both field lists stay null and the form later opens with
            // empty boxes instead of failing here.
            if (Fields1 == null || Fields2 == null)
            {
                return;
            }

            c1 = Fields1.Count;
            c2 = Fields2.Count;

            ZKFields = new System.Collections.Generic.List<string>();
            ZKLayFields = new System.Collections.Generic.List<string>();
            if (ZKFields == null || ZKLayFields == null)
            {
                return;
            }
            // Copies element by element, so adding to or removing from the caller's lists
            // afterwards does not change what this form offers.
            for (i = 0; i < c1; i++)
            {
                ZKFields.Add(Fields1[i]);
            }
            for (i = 0; i < c2; i++)
            {
                ZKLayFields.Add(Fields2[i]);
            }
        }

        private void OK_Click(object sender, System.EventArgs e)
        {
            selZK = new System.Collections.Generic.List<int>();

            // If a required borehole box is empty, the form stays open and selZK is left as a new
            // empty list, while selZKLay keeps whatever an earlier press left.
            if (ZkHoleCode.SelectedIndex < 0 || ZKX.SelectedIndex < 0 || ZKY.SelectedIndex < 0 || ZKZ.SelectedIndex < 0 || ZKDepth.SelectedIndex < 0)
            {
                MessageBox.Show("关键字段没有选择！", "提示");
                return;
            }
            // Inserting at an index equal to the current count appends, so each position in selZK
            // is fixed by these statements. Items were added in field order, so an index is also
            // the column's position in the field list. With fields [ID, E, N], choosing N in
            // ZKType stores 2. An unselected box gives -1.
            selZK.Insert(0, ZkHoleCode.SelectedIndex);
            selZK.Insert(1, ZKX.SelectedIndex);
            selZK.Insert(2, ZKY.SelectedIndex);
            selZK.Insert(3, ZKZ.SelectedIndex);
            selZK.Insert(4, ZKDepth.SelectedIndex);
            selZK.Insert(5, ZKType.SelectedIndex);
            selZK.Insert(6, ZKAvail.SelectedIndex);
            selZK.Insert(7, ZKRemark.SelectedIndex);

            selZKLay = new System.Collections.Generic.List<int>();
            // This check runs after selZK is already filled, so a failure here leaves selZK
            // complete, selZKLay empty and the dialog open.
            if (ZKLayHoleCode.SelectedIndex < 0 || ZKLayDepth.SelectedIndex < 0)
            {
                MessageBox.Show("关键字段没有选择！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            selZKLay.Insert(0, ZKLayHoleCode.SelectedIndex);
            selZKLay.Insert(1, ZKLayDepth.SelectedIndex);
            selZKLay.Insert(2, ZKLayCode.SelectedIndex);
            selZKLay.Insert(3, ZKLayLevel.SelectedIndex);
            selZKLay.Insert(4, ZKLayName.SelectedIndex);
            selZKLay.Insert(5, ZkLayRemark.SelectedIndex);
            selZKLay.Insert(6, ZKLayZang.SelectedIndex);
            selZKLay.Insert(7, ZKLayAang.SelectedIndex);
            selZKLay.Insert(8, ZKLayPatID.SelectedIndex);
            selZKLay.Insert(9, ZKLayBk.SelectedIndex);
            // Setting DialogResult before Close lets a caller using ShowDialog see OK; the cancel
            // button sets Cancel instead.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 找到与字符串一致的字段，返回序号
        /// 忽略大小写
        /// </summary>

        public int FindStrInZKF(string IDStr)
        {
            // Returns the first match when names repeat and -1 when none matches. string.Compare
            // with ignoreCase uses the current culture, so "holeid" finds "HOLEID". ZKFields must
            // be non-null, which holds only after the constructor that takes lists.
            int n = ZKFields.Count;
            for (int i = 0; i < n; i++)
            {
                if (string.Compare(IDStr, ZKFields[i], true)==0)
                {
                    return i;
                }
            }

            return -1;
        }
        /// <summary>
        /// 找到与字符串一致的字段，返回序号
        /// 忽略大小写
        /// </summary>
        public int FindStrInZKLF(string IDStr)
        {
            // Works like FindStrInZKF but over ZKLayFields; for example "stratlevel" finds a
            // column named "StratLevel" wherever it sits.
            int n = ZKLayFields.Count;
            for (int i = 0; i < n; i++)
            {
                if (string.Compare(IDStr, ZKLayFields[i], true)==0)
                {
                    return i;
                }
            }

            return -1;
        }
        /// <summary>
        /// Runs when the form first loads, after the constructor. It fills the boxes first and only
        /// then preselects, because SelectedIndex can only point at items that already exist.
        /// </summary>
        private void Form9_Load(object sender, System.EventArgs e)//窗口初始化
        {
            int i = 0;
            int n;
            int c;

            if (ZKFields == null || ZKLayFields == null)
            {
                return;
            }
            i = 0;
            n = ZKFields.Count;
            // The loop stops one short of the end. The first n-1 fields go into every box, and the
            // last field, still held in i after the loop, goes only to the optional boxes below.
            // With four fields, the required boxes list fields 0 to 2, while ZKType, ZKAvail and
            // ZKRemark list all four.
            for (i = 0; i < n - 1; i++)
            {
                ZkHoleCode.Properties.Items.Add(ZKFields[i]);
                ZKX.Properties.Items.Add(ZKFields[i]);
                ZKY.Properties.Items.Add(ZKFields[i]);
                ZKZ.Properties.Items.Add(ZKFields[i]);
                ZKDepth.Properties.Items.Add(ZKFields[i]);
                ZKType.Properties.Items.Add(ZKFields[i]);
                ZKAvail.Properties.Items.Add(ZKFields[i]);
                ZKRemark.Properties.Items.Add(ZKFields[i]);
            }
            ZKType.Properties.Items.Add(ZKFields[i]);
            ZKAvail.Properties.Items.Add(ZKFields[i]);
            ZKRemark.Properties.Items.Add(ZKFields[i]);

            n = ZKLayFields.Count;
            // Layer fields are split the same way: ZKLayHoleCode and ZKLayDepth receive all but
            // the last field, and the other eight boxes receive every field.
            for (i = 0; i < n - 1; i++)
            {
                ZKLayHoleCode.Properties.Items.Add(ZKLayFields[i]);
                ZKLayDepth.Properties.Items.Add(ZKLayFields[i]);
                ZKLayCode.Properties.Items.Add(ZKLayFields[i]);
                ZKLayLevel.Properties.Items.Add(ZKLayFields[i]);
                ZKLayName.Properties.Items.Add(ZKLayFields[i]);
                ZkLayRemark.Properties.Items.Add(ZKLayFields[i]);
                ZKLayZang.Properties.Items.Add(ZKLayFields[i]);
                ZKLayAang.Properties.Items.Add(ZKLayFields[i]);
                ZKLayPatID.Properties.Items.Add(ZKLayFields[i]);
                ZKLayBk.Properties.Items.Add(ZKLayFields[i]);
            }
            ZKLayCode.Properties.Items.Add(ZKLayFields[i]);
            ZKLayLevel.Properties.Items.Add(ZKLayFields[i]);
            ZKLayName.Properties.Items.Add(ZKLayFields[i]);
            ZkLayRemark.Properties.Items.Add(ZKLayFields[i]);
            ZKLayZang.Properties.Items.Add(ZKLayFields[i]);
            ZKLayAang.Properties.Items.Add(ZKLayFields[i]);
            ZKLayPatID.Properties.Items.Add(ZKLayFields[i]);
            ZKLayBk.Properties.Items.Add(ZKLayFields[i]);

            //找钻孔标准列
            c = FindStrInZKF("HOLEID");
            // Each role tries its aliases in order and stops at the first hit, so a later alias is
            // searched only when every earlier one is absent. Setting ZkHoleCode here also raises
            // its SelectedIndexChanged, which preselects the layer hole-code box.
            if (c >= 0)
            {
                ZkHoleCode.SelectedIndex = c;
            }
            else
            {
                c = FindStrInZKF("钻孔编码");
                if (c >= 0)
                {
                    ZkHoleCode.SelectedIndex = c;
                }
            }

            c = FindStrInZKF("X");
            if (c >= 0)
            {
                ZKX.SelectedIndex = c;
            }
            else
            {
                c = FindStrInZKF("坐标X");
                if (c >= 0)
                {
                    ZKX.SelectedIndex = c;
                }
                else
                {
                    c = FindStrInZKF("X坐标");
                    if (c >= 0)
                    {
                        ZKX.SelectedIndex = c;
                    }
                }
            }

            c = FindStrInZKF("Y");
            if (c >= 0)
            {
                ZKY.SelectedIndex = c;
            }
            else
            {
                c = FindStrInZKF("坐标Y");
                if (c >= 0)
                {
                    ZKY.SelectedIndex = c;
                }
                else
                {
                    c = FindStrInZKF("Y坐标");
                    if (c >= 0)
                    {
                        ZKY.SelectedIndex = c;
                    }
                }
            }

            c = FindStrInZKF("DEPTH");
            if (c >= 0)
            {
                ZKDepth.SelectedIndex = c;
            }
            else
            {
                c = FindStrInZKF("孔深");
                if (c >= 0)
                {
                    ZKDepth.SelectedIndex = c;
                }
            }

            // ZKZ, the box beside the 标高(*) label, is preselected from a column named HEIGHT or,
            // failing that, 标高.
            c = FindStrInZKF("HEIGHT");
            if (c >= 0)
            {
                ZKZ.SelectedIndex = c;
            }
            else
            {
                c = FindStrInZKF("标高");
                if (c >= 0)
                {
                    ZKZ.SelectedIndex = c;
                }
            }

            // TYPE is tried only when HOLETYPE is absent, so a table holding both columns gets
            // HOLETYPE.
            c = FindStrInZKF("HOLETYPE");
            if (c >= 0)
            {
                ZKType.SelectedIndex = c;
            }
            else
            {
                c = FindStrInZKF("TYPE");
                if (c >= 0)
                {
                    ZKType.SelectedIndex = c;
                }
                else
                {
                    c = FindStrInZKF("钻孔类型");
                    if (c >= 0)
                    {
                        ZKType.SelectedIndex = c;
                    }
                }
            }

            //找分层表标准列
            c = FindStrInZKLF("BTMDEPTH");
            if (c >= 0)
            {
                ZKLayDepth.SelectedIndex = c;
            }
            else
            {
                c = FindStrInZKLF("底深");
                if (c >= 0)
                {
                    ZKLayDepth.SelectedIndex = c;
                }
                else
                {
                    c = FindStrInZKLF("分层深度");
                    if (c >= 0)
                    {
                        ZKLayDepth.SelectedIndex = c;
                    }
                }
            }

            c = FindStrInZKLF("STRATCODE");
            if (c >= 0)
            {
                ZKLayCode.SelectedIndex = c;
            }
            else
            {
                c = FindStrInZKLF("地层编码");
                if (c >= 0)
                {
                    ZKLayCode.SelectedIndex = c;
                }
                else
                {
                    c = FindStrInZKLF("分层编码");
                    if (c >= 0)
                    {
                        ZKLayCode.SelectedIndex = c;
                    }
                }
            }

            string str;
            str = "STRATNAME";
            c = FindStrInZKLF(str);
            if (c >= 0)
            {
                ZKLayName.SelectedIndex = c;
            }
            else
            {
                str = "分层名称";
                c = FindStrInZKLF(str);
                if (c >= 0)
                {
                    ZKLayName.SelectedIndex = c;
                }
                else
                {
                    str = "地层名称";
                    c = FindStrInZKLF(str);
                    if (c >= 0)
                    {
                        ZKLayName.SelectedIndex = c;
                    }
                }
            }

            // ZKAvail, ZKRemark, ZKLayZang and ZKLayAang get no alias search and stay empty until
            // the user picks them. ZKLayHoleCode is set only through
            // ZkHoleCode_SelectedIndexChanged.
            c = FindStrInZKLF("StratLevel");
            if (c >= 0)
            {
                ZKLayLevel.SelectedIndex = c;
            }
            else
            {
                c = FindStrInZKLF("分层级别");
                if (c >= 0)
                {
                    ZKLayLevel.SelectedIndex = c;
                }
                else
                {
                    c = FindStrInZKLF("地层级别");
                    if (c >= 0)
                    {
                        ZKLayLevel.SelectedIndex = c;
                    }
                }
            }

            c = FindStrInZKLF("STRATDESC");
            if (c >= 0)
            {
                ZkLayRemark.SelectedIndex = c;
            }
            else
            {
                c = FindStrInZKLF("分层描述");
                if (c >= 0)
                {
                    ZkLayRemark.SelectedIndex = c;
                }
                else
                {
                    c = FindStrInZKLF("地层描述");
                    if (c >= 0)
                    {
                        ZkLayRemark.SelectedIndex = c;
                    }
                }
            }

            c = FindStrInZKLF("填充图案");
            if (c >= 0)
            {
                ZKLayPatID.SelectedIndex = c;
            }
            else
            {
                c = FindStrInZKLF("分层图案");
                if (c >= 0)
                {
                    ZKLayPatID.SelectedIndex = c;
                }
                else
                {
                    c = FindStrInZKLF("地层图案");
                    if (c >= 0)
                    {
                        ZKLayPatID.SelectedIndex = c;
                    }
                }
            }

            // 背景色 is the only alias tried for ZKLayBk.
            c = FindStrInZKLF("背景色");
            if (c >= 0)
            {
                ZKLayBk.SelectedIndex = c;
            }
        }

        /// <summary>
        /// Copies the chosen hole-code column name to the layer group by an exact, case-sensitive
        /// text comparison with its items, and selects the first equal item. If no name is equal,
        /// the layer box keeps its earlier selection.
        /// </summary>
        private void ZkHoleCode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int i;

            // Clearing the selection leaves the layer box unchanged.
            if (ZkHoleCode.SelectedIndex < 0)
            {
                return;
            }
            string str = ZkHoleCode.Properties.Items[ZkHoleCode.SelectedIndex].ToString();
            for (i = 0; i < ZKLayHoleCode.Properties.Items.Count; i++)
            {
                if (str == ZKLayHoleCode.Properties.Items[i].ToString())
                {
                    ZKLayHoleCode.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Closing this way leaves selZK and selZKLay as they were, which is null if OK was never
        /// pressed.
        /// </summary>
        private void simpleButton1_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, not when the call
            // comes from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.ZKRemark = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKAvail = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKDepth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKZ = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKY = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZkHoleCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.ZKLayBk = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKLayPatID = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label18 = new DevExpress.XtraEditors.LabelControl();
            this.label17 = new DevExpress.XtraEditors.LabelControl();
            this.ZKLayAang = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKLayZang = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZkLayRemark = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKLayName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKLayLevel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKLayCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKLayDepth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ZKLayHoleCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.label10 = new DevExpress.XtraEditors.LabelControl();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this.label13 = new DevExpress.XtraEditors.LabelControl();
            this.label14 = new DevExpress.XtraEditors.LabelControl();
            this.label15 = new DevExpress.XtraEditors.LabelControl();
            this.label16 = new DevExpress.XtraEditors.LabelControl();
            this.OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZKRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKAvail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZkHoleCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayBk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayPatID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayAang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayZang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZkLayRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayHoleCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(7, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "钻孔编码(*)";
            // 
            // label2
            // 
            this.label2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(7, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "X坐标(*)";
            // 
            // groupBox1
            // 
            this.groupBox1.Appearance.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox1.Appearance.Options.UseForeColor = true;
            this.groupBox1.Controls.Add(this.ZKRemark);
            this.groupBox1.Controls.Add(this.ZKAvail);
            this.groupBox1.Controls.Add(this.ZKType);
            this.groupBox1.Controls.Add(this.ZKDepth);
            this.groupBox1.Controls.Add(this.ZKZ);
            this.groupBox1.Controls.Add(this.ZKY);
            this.groupBox1.Controls.Add(this.ZKX);
            this.groupBox1.Controls.Add(this.ZkHoleCode);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(3, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(185, 310);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "基本信息字段";
            // 
            // ZKRemark
            // 
            this.ZKRemark.Location = new System.Drawing.Point(83, 245);
            this.ZKRemark.Name = "ZKRemark";
            this.ZKRemark.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKRemark.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKRemark.Size = new System.Drawing.Size(94, 21);
            this.ZKRemark.TabIndex = 7;
            // 
            // ZKAvail
            // 
            this.ZKAvail.Location = new System.Drawing.Point(83, 213);
            this.ZKAvail.Name = "ZKAvail";
            this.ZKAvail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKAvail.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKAvail.Size = new System.Drawing.Size(94, 21);
            this.ZKAvail.TabIndex = 6;
            // 
            // ZKType
            // 
            this.ZKType.Location = new System.Drawing.Point(83, 183);
            this.ZKType.Name = "ZKType";
            this.ZKType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKType.Size = new System.Drawing.Size(94, 21);
            this.ZKType.TabIndex = 5;
            // 
            // ZKDepth
            // 
            this.ZKDepth.Location = new System.Drawing.Point(83, 151);
            this.ZKDepth.Name = "ZKDepth";
            this.ZKDepth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKDepth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKDepth.Size = new System.Drawing.Size(94, 21);
            this.ZKDepth.TabIndex = 4;
            // 
            // ZKZ
            // 
            this.ZKZ.Location = new System.Drawing.Point(83, 120);
            this.ZKZ.Name = "ZKZ";
            this.ZKZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKZ.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKZ.Size = new System.Drawing.Size(94, 21);
            this.ZKZ.TabIndex = 3;
            // 
            // ZKY
            // 
            this.ZKY.Location = new System.Drawing.Point(83, 88);
            this.ZKY.Name = "ZKY";
            this.ZKY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKY.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKY.Size = new System.Drawing.Size(94, 21);
            this.ZKY.TabIndex = 2;
            // 
            // ZKX
            // 
            this.ZKX.Location = new System.Drawing.Point(83, 57);
            this.ZKX.Name = "ZKX";
            this.ZKX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKX.Size = new System.Drawing.Size(94, 21);
            this.ZKX.TabIndex = 1;
            // 
            // ZkHoleCode
            // 
            this.ZkHoleCode.Location = new System.Drawing.Point(83, 25);
            this.ZkHoleCode.Name = "ZkHoleCode";
            this.ZkHoleCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZkHoleCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZkHoleCode.Size = new System.Drawing.Size(94, 21);
            this.ZkHoleCode.TabIndex = 0;
            this.ZkHoleCode.SelectedIndexChanged += new System.EventHandler(this.ZkHoleCode_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(7, 216);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 14);
            this.label8.TabIndex = 7;
            this.label8.Text = "可靠性";
            // 
            // label4
            // 
            this.label4.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(7, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "标高(*)";
            // 
            // label7
            // 
            this.label7.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(7, 246);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 14);
            this.label7.TabIndex = 6;
            this.label7.Text = "钻孔描述";
            // 
            // label3
            // 
            this.label3.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(7, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 14);
            this.label3.TabIndex = 2;
            this.label3.Text = "Y坐标(*)";
            // 
            // label5
            // 
            this.label5.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(7, 154);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 14);
            this.label5.TabIndex = 4;
            this.label5.Text = "深度(*)";
            // 
            // label6
            // 
            this.label6.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(7, 186);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 14);
            this.label6.TabIndex = 5;
            this.label6.Text = "钻孔类型";
            // 
            // groupBox2
            // 
            this.groupBox2.Appearance.ForeColor = System.Drawing.SystemColors.Highlight;
            this.groupBox2.Appearance.Options.UseForeColor = true;
            this.groupBox2.Controls.Add(this.ZKLayBk);
            this.groupBox2.Controls.Add(this.ZKLayPatID);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.ZKLayAang);
            this.groupBox2.Controls.Add(this.ZKLayZang);
            this.groupBox2.Controls.Add(this.ZkLayRemark);
            this.groupBox2.Controls.Add(this.ZKLayName);
            this.groupBox2.Controls.Add(this.ZKLayLevel);
            this.groupBox2.Controls.Add(this.ZKLayCode);
            this.groupBox2.Controls.Add(this.ZKLayDepth);
            this.groupBox2.Controls.Add(this.ZKLayHoleCode);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Location = new System.Drawing.Point(196, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(196, 310);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.Text = "分层信息字段";
            // 
            // ZKLayBk
            // 
            this.ZKLayBk.Location = new System.Drawing.Point(77, 279);
            this.ZKLayBk.Name = "ZKLayBk";
            this.ZKLayBk.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKLayBk.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKLayBk.Size = new System.Drawing.Size(113, 21);
            this.ZKLayBk.TabIndex = 9;
            // 
            // ZKLayPatID
            // 
            this.ZKLayPatID.Location = new System.Drawing.Point(77, 250);
            this.ZKLayPatID.Name = "ZKLayPatID";
            this.ZKLayPatID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKLayPatID.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKLayPatID.Size = new System.Drawing.Size(113, 21);
            this.ZKLayPatID.TabIndex = 8;
            // 
            // label18
            // 
            this.label18.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label18.Location = new System.Drawing.Point(8, 283);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(36, 14);
            this.label18.TabIndex = 32;
            this.label18.Text = "背景色";
            // 
            // label17
            // 
            this.label17.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(8, 252);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(36, 14);
            this.label17.TabIndex = 31;
            this.label17.Text = "图案号";
            // 
            // ZKLayAang
            // 
            this.ZKLayAang.Location = new System.Drawing.Point(77, 220);
            this.ZKLayAang.Name = "ZKLayAang";
            this.ZKLayAang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKLayAang.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKLayAang.Size = new System.Drawing.Size(113, 21);
            this.ZKLayAang.TabIndex = 7;
            // 
            // ZKLayZang
            // 
            this.ZKLayZang.Location = new System.Drawing.Point(77, 191);
            this.ZKLayZang.Name = "ZKLayZang";
            this.ZKLayZang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKLayZang.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKLayZang.Size = new System.Drawing.Size(113, 21);
            this.ZKLayZang.TabIndex = 6;
            // 
            // ZkLayRemark
            // 
            this.ZkLayRemark.Location = new System.Drawing.Point(77, 162);
            this.ZkLayRemark.Name = "ZkLayRemark";
            this.ZkLayRemark.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZkLayRemark.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZkLayRemark.Size = new System.Drawing.Size(113, 21);
            this.ZkLayRemark.TabIndex = 5;
            // 
            // ZKLayName
            // 
            this.ZKLayName.Location = new System.Drawing.Point(77, 132);
            this.ZKLayName.Name = "ZKLayName";
            this.ZKLayName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKLayName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKLayName.Size = new System.Drawing.Size(113, 21);
            this.ZKLayName.TabIndex = 4;
            // 
            // ZKLayLevel
            // 
            this.ZKLayLevel.Location = new System.Drawing.Point(77, 105);
            this.ZKLayLevel.Name = "ZKLayLevel";
            this.ZKLayLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKLayLevel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKLayLevel.Size = new System.Drawing.Size(113, 21);
            this.ZKLayLevel.TabIndex = 3;
            // 
            // ZKLayCode
            // 
            this.ZKLayCode.Location = new System.Drawing.Point(77, 77);
            this.ZKLayCode.Name = "ZKLayCode";
            this.ZKLayCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKLayCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKLayCode.Size = new System.Drawing.Size(113, 21);
            this.ZKLayCode.TabIndex = 2;
            // 
            // ZKLayDepth
            // 
            this.ZKLayDepth.Location = new System.Drawing.Point(86, 50);
            this.ZKLayDepth.Name = "ZKLayDepth";
            this.ZKLayDepth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKLayDepth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKLayDepth.Size = new System.Drawing.Size(104, 21);
            this.ZKLayDepth.TabIndex = 1;
            // 
            // ZKLayHoleCode
            // 
            this.ZKLayHoleCode.Location = new System.Drawing.Point(86, 25);
            this.ZKLayHoleCode.Name = "ZKLayHoleCode";
            this.ZKLayHoleCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ZKLayHoleCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ZKLayHoleCode.Size = new System.Drawing.Size(104, 21);
            this.ZKLayHoleCode.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(8, 195);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 14);
            this.label9.TabIndex = 22;
            this.label9.Text = "天顶角";
            // 
            // label10
            // 
            this.label10.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Location = new System.Drawing.Point(8, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 14);
            this.label10.TabIndex = 15;
            this.label10.Text = "钻孔编码(*)";
            // 
            // label11
            // 
            this.label11.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(8, 136);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 14);
            this.label11.TabIndex = 18;
            this.label11.Text = "分层名称";
            // 
            // label12
            // 
            this.label12.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(8, 222);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(36, 14);
            this.label12.TabIndex = 21;
            this.label12.Text = "方位角";
            // 
            // label13
            // 
            this.label13.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(8, 108);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 14);
            this.label13.TabIndex = 17;
            this.label13.Text = "分层级别";
            // 
            // label14
            // 
            this.label14.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(8, 79);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 14);
            this.label14.TabIndex = 16;
            this.label14.Text = "分层编码";
            // 
            // label15
            // 
            this.label15.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(8, 166);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 14);
            this.label15.TabIndex = 19;
            this.label15.Text = "分层描述";
            // 
            // label16
            // 
            this.label16.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(8, 51);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 14);
            this.label16.TabIndex = 20;
            this.label16.Text = "层底深度(*)";
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(214, 323);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 2;
            this.OK.Text = "确定";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(314, 323);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "取消";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // G3DSelZKFields
            // 
            this.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 355);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G3DSelZKFields";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "标准化字段选择";
            this.Load += new System.EventHandler(this.Form9_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZKRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKAvail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZkHoleCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayBk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayPatID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayAang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayZang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZkLayRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZKLayHoleCode.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
