using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.IO;
using System.Windows.Forms;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.UI.Controls;
using RalteTec.PlugUtility;
using RalteTec.WorkSpace;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoDataBase.GeoRaster;
using RalteTec.Analysis.Correction;
using Properties = RalteTec.MapEditor.Plugin.Properties;
namespace RalteTec.MapEditor
{
    /// <summary>
    /// 矢量数据校正窗口
    /// </summary>
    public class VectorCheckForm : DevExpress.XtraEditors.XtraForm
    {
        #region GDB格式协议相关
        /// <summary>
        /// GDB格式协议头
        /// </summary>
        public static readonly string m_GDBProName = "GDBP://";
        #endregion

        #region 类型定义
        /// <summary>
        /// 目标矢量数据类型
        /// </summary>
        enum DestGeomType
        {
            /// <summary>
            /// 未知类型
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// 目标数据为Gdb格式SFCls类字要素类
            /// </summary>
            Sfcls = 1,
            /// <summary>
            /// 目标数据为Ancls注记类
            /// </summary>
            Ancls = 2,
            /// <summary>
            /// 目标数据为6x点类型
            /// </summary>
            Pnt_6x = 6,
            /// <summary>
            /// 目标数据为6x线类型
            /// </summary>
            Lin_6x = 7,
            /// <summary>
            /// 目标数据为6x面类型
            /// </summary>
            Reg_6x = 8,
        }
        /// <summary>
        /// 源矢量数据类型
        /// </summary>
        enum SourceGeomType
        {
            /// <summary>
            /// 未知类型
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// 源数据为Gdb格式SFCls类字要素类点类型
            /// </summary>
            GDBPnt = 1,
            /// <summary>
            /// 源数据为Gdb格式SFCls类字要素类线类型
            /// </summary>
            GDBLin = 2,
            /// <summary>
            /// 源数据为Gdb格式SFCls类字要素类面类型
            /// </summary>
            GDBReg = 3,
            /// <summary>
            /// 源数据为Gdb格式ANCLS类字要素类
            /// </summary>
            GDBAnn = 5,
            /// <summary>
            /// 源数据为6x点类型
            /// </summary>
            Pnt_6x = 6,
            /// <summary>
            /// 源数据为6x线类型
            /// </summary>
            Lin_6x = 7,
            /// <summary>
            /// 源数据为6x面类型
            /// </summary>
            Reg_6x = 8,
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
        /// <summary>
        /// Holds the destination location. It is disabled and kept equal to buttonEdit1 while
        /// checkEdit3 is checked.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit buttonEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Holds the control-point file path. It is read only when checkEditCorrectByGCPFile is the
        /// selected correction method.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit buttonEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// The selected index of this read-only list is cast straight to CorrectWay. The order of
        /// its items must therefore follow that enum's numbering.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        /// <summary>
        /// Shares RadioGroupIndex 1 with checkEditCorrectByMath, so exactly one correction method
        /// is selected. The click handler tests only checkEditCorrectByMath and treats everything
        /// else as the control-point route.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditCorrectByGCPFile;
        private DevExpress.XtraEditors.CheckEdit checkEditCorrectByMath;
        /// <summary>
        /// The text of this editor becomes the right-hand side of the "N=" expression when
        /// correcting by formula.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit2;
        /// <summary>
        /// The text of this editor becomes the right-hand side of the "E=" expression when
        /// correcting by formula.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// In-place switch. When checked, the destination is forced to equal the source and
        /// GetSourceAndDestIsSame returns true without comparing the texts.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        /// <summary>
        /// When checked, a finished run sets DialogResult to OK, which closes the modal dialog.
        /// This happens whether or not the correction succeeded.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditCloseWhenEnd;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only for an explicit Dispose call, never on the
            // finalizer path, and then lets the base form release its own handles.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VectorCheckForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEdit2 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit3 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditCorrectByGCPFile = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCorrectByMath = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditCloseWhenEnd = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCorrectByGCPFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCorrectByMath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCloseWhenEnd.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // buttonEdit1
            // 
            resources.ApplyResources(this.buttonEdit1, "buttonEdit1");
            this.buttonEdit1.Name = "buttonEdit1";
            this.buttonEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit1_ButtonClick);
            this.buttonEdit1.TextChanged += new System.EventHandler(this.buttonEdit1_TextChanged);
            // 
            // buttonEdit2
            // 
            resources.ApplyResources(this.buttonEdit2, "buttonEdit2");
            this.buttonEdit2.Name = "buttonEdit2";
            this.buttonEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit2_ButtonClick);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // buttonEdit3
            // 
            resources.ApplyResources(this.buttonEdit3, "buttonEdit3");
            this.buttonEdit3.Name = "buttonEdit3";
            this.buttonEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit3.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit3_ButtonClick);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit1.Properties.Items"),
            resources.GetString("comboBoxEdit1.Properties.Items1"),
            resources.GetString("comboBoxEdit1.Properties.Items2"),
            resources.GetString("comboBoxEdit1.Properties.Items3")});
            this.comboBoxEdit1.Properties.ReadOnly = true;
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.checkEdit3);
            this.groupControl1.Controls.Add(this.buttonEdit2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.buttonEdit1);
            this.groupControl1.Name = "groupControl1";
            // 
            // checkEdit3
            // 
            resources.ApplyResources(this.checkEdit3, "checkEdit3");
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.AutoWidth = true;
            this.checkEdit3.Properties.Caption = resources.GetString("checkEdit3.Properties.Caption");
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEdit3_CheckedChanged);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.textEdit2);
            this.groupControl2.Controls.Add(this.textEdit1);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.checkEditCorrectByGCPFile);
            this.groupControl2.Controls.Add(this.checkEditCorrectByMath);
            this.groupControl2.Controls.Add(this.buttonEdit3);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.comboBoxEdit1);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Name = "groupControl2";
            // 
            // textEdit2
            // 
            resources.ApplyResources(this.textEdit2, "textEdit2");
            this.textEdit2.Name = "textEdit2";
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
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
            // checkEditCorrectByGCPFile
            // 
            resources.ApplyResources(this.checkEditCorrectByGCPFile, "checkEditCorrectByGCPFile");
            this.checkEditCorrectByGCPFile.Name = "checkEditCorrectByGCPFile";
            this.checkEditCorrectByGCPFile.Properties.AutoWidth = true;
            this.checkEditCorrectByGCPFile.Properties.Caption = resources.GetString("checkEditCorrectByGCPFile.Properties.Caption");
            this.checkEditCorrectByGCPFile.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style10;
            this.checkEditCorrectByGCPFile.Properties.RadioGroupIndex = 1;
            this.checkEditCorrectByGCPFile.TabStop = false;
            this.checkEditCorrectByGCPFile.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // checkEditCorrectByMath
            // 
            resources.ApplyResources(this.checkEditCorrectByMath, "checkEditCorrectByMath");
            this.checkEditCorrectByMath.Name = "checkEditCorrectByMath";
            this.checkEditCorrectByMath.Properties.AutoWidth = true;
            this.checkEditCorrectByMath.Properties.Caption = resources.GetString("checkEditCorrectByMath.Properties.Caption");
            this.checkEditCorrectByMath.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style10;
            this.checkEditCorrectByMath.Properties.RadioGroupIndex = 1;
            this.checkEditCorrectByMath.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // checkEditCloseWhenEnd
            // 
            resources.ApplyResources(this.checkEditCloseWhenEnd, "checkEditCloseWhenEnd");
            this.checkEditCloseWhenEnd.Name = "checkEditCloseWhenEnd";
            this.checkEditCloseWhenEnd.Properties.AutoWidth = true;
            this.checkEditCloseWhenEnd.Properties.Caption = resources.GetString("checkEditCloseWhenEnd.Properties.Caption");
            // 
            // VectorCheckForm
            // 
            this.AcceptButton = this.simpleButton1;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton2;
            this.Controls.Add(this.checkEditCloseWhenEnd);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VectorCheckForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCorrectByGCPFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCorrectByMath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCloseWhenEnd.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        /// <summary>
        /// 矢量数据校正窗口
        /// </summary>
        public VectorCheckForm()
        {
            // Only builds the controls. The enabled and read-only states of the method-specific
            // editors are first adjusted when one of the two method check edits changes.
            InitializeComponent();
        }
        /// <summary>
        /// Both method radio check edits share this refresh. Switching between them fires
        /// CheckedChanged on each, so SetState may run twice per switch, which is harmless because
        /// it only copies check states.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            SetState();
        }

        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            SetState();
        }

        /// <summary>
        /// Toggling in-place mode locks the destination editor. On entering the mode, it
        /// immediately copies the current source text so the two editors agree before any run.
        /// </summary>
        private void checkEdit3_CheckedChanged(object sender, EventArgs e)
        {
            buttonEdit2.Enabled = !checkEdit3.Checked;
            if (!buttonEdit2.Enabled)
            {
                buttonEdit2.Text = buttonEdit1.Text;
            }
        }

        /// <summary>
        /// Lets the user pick a source. Assigning FileName raises buttonEdit1_TextChanged, which
        /// keeps the destination in step when in-place mode is on. The dialog is disposed on both
        /// the OK and the cancel paths.
        /// </summary>
        private void buttonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GDBOpenFileDialog ofd = new GDBOpenFileDialog();
            ofd.Filter = Properties.Resources.String_SfclsAncls6xFileFilter;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                buttonEdit1.Text = ofd.FileName;
            }
            ofd.Dispose();
        }

        /// <summary>
        /// The save dialog is filtered by the source type, so only destinations the click handler
        /// can pair with that source are offered. GDB annotation offers annotation classes and 6x
        /// point files, and a 6x point source additionally offers annotation classes. An
        /// unrecognisable source stops the handler before any dialog is shown.
        /// </summary>
        private void buttonEdit2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            SourceGeomType sourceGeomType = GetSourceGeomType();
            if (sourceGeomType == SourceGeomType.Unknown)
            {
                XMessageBox.Information(Properties.Resources.String_SourceDataError);//"源数据有误，不能识别其格式！"
                return;
            }

            GDBSaveFileDialog sfd = new GDBSaveFileDialog();
            // Overwriting is refused here, in the same way that GetDestGeomType rejects an
            // existing destination class or file.
            sfd.CanOverwrite = false;
            switch (sourceGeomType)
            {
                #region 源为GDB
                case SourceGeomType.GDBPnt:  
                    sfd.Filter = Properties.Resources.String_Sfcls6xPntFilter;
                    break;
                case SourceGeomType.GDBLin:
                    sfd.Filter = Properties.Resources.String_Sfcls6xLinFilter;
                    break;
                case SourceGeomType.GDBReg:
                    sfd.Filter = Properties.Resources.String_Sfcls6xRegFilter;
                    break;
                case SourceGeomType.GDBAnn:
                    sfd.Filter = Properties.Resources.String_Ancls6xPntFilter;
                    break;
                #endregion

                #region 源为6x
                case SourceGeomType.Pnt_6x:
                    sfd.Filter = Properties.Resources.String_Sfcls6xPntAnclsFilter;
                    break;
                case SourceGeomType.Lin_6x:
                    sfd.Filter = Properties.Resources.String_Sfcls6xLinFilter;
                    break;
                case SourceGeomType.Reg_6x:
                    sfd.Filter = Properties.Resources.String_Sfcls6xRegFilter;
                    break;
                #endregion

                default: break;
            }

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                buttonEdit2.Text = sfd.FileName;
            }
            sfd.Dispose();
        }

        /// <summary>
        /// Plain file dialog for the control-point file; it only fills the path and does not check
        /// the file's contents.
        /// </summary>
        private void buttonEdit3_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = Properties.Resources.String_GCPFilter;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                buttonEdit3.Text = ofd.FileName;
            }
            ofd.Dispose();
        }

        /// <summary>
        /// Keeps the destination equal to the source while in-place mode is on. This covers both
        /// typing in the editor and picking a file through the dialog.
        /// </summary>
        private void buttonEdit1_TextChanged(object sender, EventArgs e)
        {
            if (checkEdit3.Checked)
            {
                buttonEdit2.Text = buttonEdit1.Text;
            }
        }
        /// <summary>
        /// 执行校正处理
        /// </summary>
        /// <param name="sender">调用此方法的 SimpleButton</param>
        /// <param name="e">事件参数对象</param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            /*变量声明*/
            string sourceUrl = buttonEdit1.Text;
            // Both URLs are read once here. The helper methods receive these copies, while
            // GetSourceGeomType and GetDestGeomType read the editors again on their own.
            string destUrl = buttonEdit2.Text;

            //源数据类型
            SourceGeomType sourceGeomType = GetSourceGeomType();
            // Classifying the source opens GDB classes or checks that the file exists. A source
            // that cannot be opened therefore stops the run here with a message.
            if (sourceGeomType == SourceGeomType.Unknown)
            {
                XMessageBox.Information(Properties.Resources.String_SourceDataError);//"源数据有误，不能识别其格式！"
                return;
            }

            //是否原地校正,原地校正时 只允许Unknown
            bool sourceAndDestIsSame = GetSourceAndDestIsSame();
            // An in-place run never classifies the destination, so destGeomType stays Unknown and
            // only the in-place switch below uses the source type.
            DestGeomType destGeomType = DestGeomType.Unknown;
            if (!sourceAndDestIsSame)
            {
                //目标数据类型
                destGeomType = GetDestGeomType();
                if (destGeomType == DestGeomType.Unknown)
                {
                    XMessageBox.Information(Properties.Resources.String_TargetDataError);//"目标数据有误，不能识别其格式！"
                    return;
                }
            }

            //创建校正函数
            RalteTec.Analysis.Correction.CorrectCls correctCls = null;
            // Formula route: both expression boxes must hold non-blank text. The CorrectCls built
            // from them counts as usable only when its Handle is non-zero.
            if (checkEditCorrectByMath.Checked)
            {
                if (textEdit1.Text.Trim() == "" || textEdit2.Text.Trim() == "")
                {
                    XMessageBox.Information(Properties.Resources.String_InputCorrExp);//"请输入坐标转换系数公式！"
                    return;
                }

                // The user's text becomes the right-hand side of "E=" and "N="; for example,
                // "x+100" becomes "E=x+100". The third expression is fixed as "A=z". The null
                // after each expression is passed unchanged.
                correctCls = new CorrectCls("E=" + textEdit1.Text, null, "N=" + textEdit2.Text, null, "A=z", null);
                if (correctCls.Handle == IntPtr.Zero)
                {
                    XMessageBox.Information(Properties.Resources.String_InputCorrExp);//"请输入坐标转换系数公式！"
                    return;
                }
            }
            else  //通过控制点校正
            {
                //判断控制点文件是否为正确的路径格式
                try
                {
                    // File.Exists is wrapped in a try block so that any exception it raises is
                    // reported the same way as a missing file.
                    if (!File.Exists(buttonEdit3.Text))
                    {
                        XMessageBox.Information(Properties.Resources.String_SelRightCorrPntFile);//"请选择正确的控制点文件"
                        return;
                    }
                }
                catch
                {
                    XMessageBox.Information(Properties.Resources.String_SelRightCorrPntFile);//"请选择正确的控制点文件"
                    return;
                }

                //控制点文件类型名称有：*.GR*、*.DO*、*.PN*
                List<Tic> ticList = new List<Tic>();
                // ReadGCPFile fills the list by reference and may leave it null. Null entries are
                // skipped, so ticList can end up empty. Each remaining GCP becomes a Tic that
                // pairs (GCPX, GCPY) with (GCPPixel, GCPLine).
                List<GCP> gcpList = null;
                RasGCPRevise.ReadGCPFile(buttonEdit3.Text, ref gcpList);
                if (gcpList != null)
                {
                    foreach (GCP gcp in gcpList)
                    {
                        if (gcp != null)
                        {
                            Tic tic = new Tic(new Dot(gcp.GCPX, gcp.GCPY), new Dot(gcp.GCPPixel, gcp.GCPLine));
                            ticList.Add(tic);
                        }
                    }
                }
                //限定控制点数目是16个
                if (comboBoxEdit1.SelectedIndex == 4 && ticList.Count > 16)
                {
                    ticList.RemoveRange(16, ticList.Count - 16);
                }

                //通过控制点校正只要输入控制点即可否则会报错
                correctCls = new CorrectCls(ticList.ToArray(), (CorrectWay)comboBoxEdit1.SelectedIndex);
                if (correctCls.Handle == IntPtr.Zero)
                {
                    XMessageBox.Information(Properties.Resources.String_ControlPntFileOrTypeError);//"控制点文件有错或类型错误！"
                    return;
                }
            }

            /*是否按照源类型进行更新操作*/
            string errorInfo = "";
            bool bCorrectData = false;
            // In-place correction uses the one-argument Correct calls on the opened source, so its
            // features are rewritten where they are stored and no destination is created.
            if (sourceAndDestIsSame)
            {
                switch (sourceGeomType)
                {
                    #region 源数据是GDB
                    // The three GDB geometry kinds all open as SFeatureCls from the URL exactly as
                    // typed.
                    case SourceGeomType.GDBPnt:
                    case SourceGeomType.GDBLin:
                    case SourceGeomType.GDBReg:
                        {
                            SFeatureCls sFeatureCls = new SFeatureCls();
                            if (sFeatureCls.Open(sourceUrl))
                            {
                                bCorrectData = correctCls.CorrectSFeatureCls(sFeatureCls);
                                sFeatureCls.Close();
                            }
                            else
                            {
                                errorInfo = Properties.Resources.String_OpenSourceDataFail;//"打开原始数据失败！"
                            }
                        }
                        break;
                    // GDB annotation classes are opened as AnnotationCls and corrected with the
                    // annotation overload.
                    case SourceGeomType.GDBAnn:
                        {
                            AnnotationCls annotationCls = new AnnotationCls();
                            if (annotationCls.Open(sourceUrl))
                            {
                                bCorrectData = correctCls.CorrectAnnotationCls(annotationCls);
                                annotationCls.Close();
                            }
                            else
                            {
                                errorInfo = Properties.Resources.String_OpenSourceDataFail;//"打开原始数据失败！"
                            }
                        }
                        break;
                    #endregion

                    #region 源数据是6x
                    case SourceGeomType.Pnt_6x:
                    case SourceGeomType.Lin_6x:
                    case SourceGeomType.Reg_6x:
                        {
                            SFeatureCls sFeatureCls = new SFeatureCls();
                            if (sFeatureCls.Open("file:///" + sourceUrl))
                            {
                                bCorrectData = correctCls.CorrectSFeatureCls(sFeatureCls);
                                sFeatureCls.Close();
                            }
                            else
                            {
                                errorInfo = Properties.Resources.String_OpenSourceDataFail;//"打开原始数据失败！"
                            }
                        }
                        break;
                    #endregion

                    default: break;
                }
            }
            else
            {
                #region 更新操作对象
                // bSame becomes true only when a source and destination pair matches one of the
                // supported cases below. Any other pair falls through every switch and is reported
                // as a geometry-type mismatch.
                bool bSame = false;
                switch (sourceGeomType)
                {
                    #region 源数据是GDB
                    case SourceGeomType.GDBPnt:
                        // A GDB point class may go to a new feature class or to a .wt file. The
                        // feature class route copies the source geometry type, and the .wt file is
                        // created as a point file by its extension.
                        switch (destGeomType)
                        {
                            case DestGeomType.Sfcls:
                                bSame = true;
                                bCorrectData = SFeatureClsToSFeatureCls(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                            case DestGeomType.Pnt_6x:
                                bSame = true;
                                bCorrectData = SFeatureClsTo6xFile(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                        }
                        break;
                    case SourceGeomType.GDBLin:
                        // A GDB line class pairs only with a new feature class or a .wl file.
                        switch (destGeomType)
                        {
                            case DestGeomType.Sfcls:
                                bSame = true;
                                bCorrectData = SFeatureClsToSFeatureCls(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                            case DestGeomType.Lin_6x:
                                bSame = true;
                                bCorrectData = SFeatureClsTo6xFile(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                        }
                        break;
                    case SourceGeomType.GDBReg:
                        // A GDB region class pairs only with a new feature class or a .wp file.
                        switch (destGeomType)
                        {
                            case DestGeomType.Sfcls:
                                bSame = true;
                                bCorrectData = SFeatureClsToSFeatureCls(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                            case DestGeomType.Reg_6x:
                                bSame = true;
                                bCorrectData = SFeatureClsTo6xFile(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                        }
                        break;
                    case SourceGeomType.GDBAnn:
                        // GDB annotation pairs with a new annotation class or a .wt file. The .wt
                        // file is written through its annotation view.
                        switch (destGeomType)
                        {
                            case DestGeomType.Ancls:
                                bSame = true;
                                bCorrectData = AnnotationClsToAnnotationCls(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                            case DestGeomType.Pnt_6x:
                                bSame = true;
                                bCorrectData = AnnotationClsTo6xPntFile(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                        }
                        break;
                    #endregion

                    #region 源数据是6x
                    case SourceGeomType.Pnt_6x:
                        // A 6x point file is the only source that can go to a GDB class, a GDB
                        // annotation class or another .wt file.
                        switch (destGeomType)
                        {
                            case DestGeomType.Sfcls:
                                bSame = true;
                                bCorrectData = File6xToSFeatureCls(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                            case DestGeomType.Ancls:
                                bSame = true;
                                bCorrectData = File6xToAnnotationCls(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                            case DestGeomType.Pnt_6x:
                                bSame = true;
                                bCorrectData = File6xToFile6x(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                        }
                        break;
                    case SourceGeomType.Lin_6x:
                        // A 6x line file can only go to a feature class or another .wl file.
                        switch (destGeomType)
                        {
                            case DestGeomType.Sfcls:
                                bSame = true;
                                bCorrectData = File6xToSFeatureCls(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                            case DestGeomType.Lin_6x:
                                bSame = true;
                                bCorrectData = File6xToFile6x(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                        }
                        break;
                    case SourceGeomType.Reg_6x:
                        // A 6x region file can only go to a feature class or another .wp file.
                        switch (destGeomType)
                        {
                            case DestGeomType.Sfcls:
                                bSame = true;
                                bCorrectData = File6xToSFeatureCls(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                            case DestGeomType.Reg_6x:
                                bSame = true;
                                bCorrectData = File6xToFile6x(correctCls, sourceUrl, destUrl, out errorInfo);
                                break;
                        }
                        break;
                        #endregion
                }

                // Reached only for unsupported pairs, before any destination has been created, so
                // nothing needs cleaning up.
                if (!bSame)
                {
                    XMessageBox.Information(Properties.Resources.String_GTNotSame);//"源数据与目标数据的几何类型不一致，请重新设置"
                    return;
                }
                #endregion
            }

            /*提示结果信息*/
            //提示结果信息
            string sErrorInfo = "";
            // A failure message gets either the specific reason or the generic formula hint. On
            // success, sErrorInfo is built but not shown, because the conditional operator picks
            // only the success text.
            if (errorInfo != null && errorInfo != "")
            {
                sErrorInfo = Properties.Resources.String_FailReason + errorInfo + ".";
            }
            else
            {
                sErrorInfo = Properties.Resources.String_FailReasonCorrectError;//"失败原因：可能校正公式有误。"
            }
            XMessageBox.Information(bCorrectData ? Properties.Resources.String_CorrectSuccess/*"校正成功！"*/ : Properties.Resources.String_CorrectFail/*"校正失败！"*/ + sErrorInfo);
            // The form stays open when this option is off, so the user can adjust the inputs and
            // run again.
            if (checkEditCloseWhenEnd.Checked)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Also wired as CancelButton, so Esc and this button both end the dialog with Cancel.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Formula editors become read-only rather than disabled, so their text stays visible. The
        /// control-point path editor is disabled and the way list made read-only unless the
        /// control-point method is selected.
        /// </summary>
        private void SetState()
        {
            textEdit1.Properties.ReadOnly = !checkEditCorrectByMath.Checked;
            textEdit2.Properties.ReadOnly = !checkEditCorrectByMath.Checked;
            buttonEdit3.Enabled = checkEditCorrectByGCPFile.Checked;
            comboBoxEdit1.Properties.ReadOnly = !checkEditCorrectByGCPFile.Checked;
        }

        /// <summary>
        /// 判断源数据为何种数据
        /// </summary>
        /// <returns></returns>
        private SourceGeomType GetSourceGeomType()
        {
            // Returns Unknown for blank input, an unopenable GDB class, a missing file, an
            // unlisted extension, or a file check that throws.
            SourceGeomType geomType = SourceGeomType.Unknown;
            /*变量声明*/
            string sourceUrl = buttonEdit1.Text;
            //不能为空
            if (sourceUrl == null || sourceUrl.Trim() == "")
            {
                geomType = SourceGeomType.Unknown;
            }
            //源数据为GDB的SFCls数据类型
            else if (sourceUrl.ToLower().StartsWith("gdbp://"))
            {
                //SFCls数据类型
                if (sourceUrl.ToLower().Contains("/sfcls/"))
                {
                    SFeatureCls tmp = new SFeatureCls();
                    if (tmp.Open(sourceUrl))
                    {
                        // The class's GeomType is cast numerically. Point, line and region must
                        // therefore have the values 1, 2 and 3 to land on GDBPnt, GDBLin and
                        // GDBReg; any other value yields a member outside the cases handled later.
                        geomType = (SourceGeomType)tmp.GeomType;
                        tmp.Close();
                    }
                }
                else if (sourceUrl.ToLower().Contains("/acls/"))
                {
                    AnnotationCls tmp = new AnnotationCls();
                    if (tmp.Open(sourceUrl))
                    {
                        // Annotation classes are recognised only if they open; the class is closed
                        // straight away because only the type is needed here.
                        geomType = SourceGeomType.GDBAnn;
                        tmp.Close();
                    }
                }
            }
            //源数据为6x文件
            else
            {
                try
                {
                    if (File.Exists(sourceUrl))
                    {
                        // Only the extension decides the 6x type. The file's contents are not
                        // examined, so a renamed file is classified by its new extension.
                        string expName = Path.GetExtension(sourceUrl).ToLower();
                        switch (expName)
                        {
                            case ".wt": geomType = SourceGeomType.Pnt_6x; break;
                            case ".wl": geomType = SourceGeomType.Lin_6x; break;
                            case ".wp": geomType = SourceGeomType.Reg_6x; break;
                        }
                    }
                }
                catch
                {
                    geomType = SourceGeomType.Unknown;
                }
            }

            return geomType;
        }

        /// <summary>
        /// 判断目标数据为何种数据
        /// </summary>
        /// <returns></returns>
        private DestGeomType GetDestGeomType()
        {
            // A destination is accepted only when it does not exist yet. GDB classes must be
            // absent from their database and 6x files must be absent from disk.
            DestGeomType geomType = DestGeomType.Unknown;
            /*变量声明*/
            string sourceUrl = buttonEdit2.Text;
            //不能为空
            if (sourceUrl == null || sourceUrl.Trim() == "")
            {
                geomType = DestGeomType.Unknown;
            }
            //源数据为GDB的SFCls数据类型
            else if (sourceUrl.ToLower().StartsWith("gdbp://"))
            {
                // The database part of the URL is rebuilt by GetGDBUrl and opened only to check
                // whether the class exists. It is closed again before returning.
                string gdbURL = GetGDBUrl(sourceUrl);
                DataBase gdb = DataBase.OpenByURL(gdbURL);
                if (gdb != null)
                {
                    //SFCls数据类型
                    if (sourceUrl.ToLower().Contains("/sfcls/"))
                    {
                        try
                        {
                            int indexSFCls = sourceUrl.IndexOf("/sfcls/", StringComparison.OrdinalIgnoreCase);
                            string sfclsName = sourceUrl.Substring(indexSFCls + "/sfcls/".Length);
                            if (sfclsName.Trim() != "" && gdb.XClsIsExist(XClsType.SFCls, sfclsName) <= 0)
                            {
                                geomType = DestGeomType.Sfcls;
                            }
                        }
                        catch
                        {
                        }
                    }
                    else if (sourceUrl.ToLower().Contains("/acls/"))
                    {
                        try
                        {
                            // Uses the same rule for annotation classes: the name after "/acls/"
                            // must be non-blank and not yet present in the database.
                            int indexAcls = sourceUrl.IndexOf("/acls/", StringComparison.OrdinalIgnoreCase);
                            string aclsName = sourceUrl.Substring(indexAcls + "/acls/".Length);
                            if (aclsName.Trim() != "" && gdb.XClsIsExist(XClsType.ACls, aclsName) <= 0)
                            {
                                geomType = DestGeomType.Ancls;
                            }
                        }
                        catch
                        {
                        }
                    }
                    gdb.Close();
                }
            }
            //源数据为6x文件
            else
            {
                try
                {
                    // Here the test is inverted compared with the source check: the destination
                    // file must not exist. The extension alone decides whether it will be a point,
                    // line or region file.
                    if (!File.Exists(sourceUrl))
                    {
                        string expName = Path.GetExtension(sourceUrl).ToLower();
                        switch (expName)
                        {
                            case ".wt": geomType = DestGeomType.Pnt_6x; break;
                            case ".wl": geomType = DestGeomType.Lin_6x; break;
                            case ".wp": geomType = DestGeomType.Reg_6x; break;
                        }
                    }
                }
                catch
                {
                    geomType = DestGeomType.Unknown;
                }
            }

            return geomType;
        }

        /// <summary>
        /// In-place mode is either forced by checkEdit3 or inferred when the two locations are
        /// equal ignoring case. For example, "C:\A.wl" and "c:\a.wl" count as the same target.
        /// </summary>
        private bool GetSourceAndDestIsSame()
        {
            if (checkEdit3.Checked)
            {
                return true;
            }

            return (string.Compare(buttonEdit1.Text, buttonEdit2.Text, true) == 0);
        }

        /// <summary>
        /// Creates an empty 6x file whose geometry follows the extension, and succeeds only if the
        /// file then exists on disk. An unlisted extension passes GeomType.Unknown to Create. A
        /// failed Create tries to delete any partial file, and errors during that deletion are
        /// ignored.
        /// </summary>
        private bool Create6xFile(string url)
        {
            bool bCreate = false;
            GeomType ft_type = GeomType.Unknown;
            switch (Path.GetExtension(url).ToLower())
            {
                case ".wt": ft_type = GeomType.GeomPnt; break;
                case ".wl": ft_type = GeomType.GeomLin; break;
                case ".wp": ft_type = GeomType.GeomReg; break;
                default: break;
            }
            SFeatureCls tmpFile = new SFeatureCls();
            if (tmpFile.Create("file:///" + url, ft_type) > 0)
            {
                tmpFile.Close();
                bCreate = File.Exists(url);
            }
            else
            {
                try
                {
                    if (File.Exists(url))
                    {
                        File.Delete(url);
                    }
                }
                catch
                {
                }
            }
            return bCreate;
        }

        /// <summary>
        /// Builds an empty GDB class at URL with the fields of srcVcls, and returns null on any
        /// parse or creation failure. The database it opens is handed back through gdb, even when
        /// the class is not created, so the caller must close it whenever it is non-null.
        /// </summary>
        private IVectorCls CreateVectCLS(string URL, IVectorCls srcVcls, out DataBase gdb)
        {
            gdb = null;
            IVectorCls iVCls = null;

            //获得指定地址的gdb
            int lastIndex = URL.LastIndexOf('/');
            if (lastIndex <= 0)
            {
                return null;
            }
            //空间对象类名称
            string clsName = URL.Substring(lastIndex + 1);

            //GDB库所在的地址
            string gdbURl = URL.Remove(lastIndex);
            //解析地址
            int lastAddrIndex2 = gdbURl.LastIndexOf('/');
            string strType = gdbURl.Substring(lastAddrIndex2 + 1);

            XClsType xType;
            #region 判断类型

            switch (strType.ToLower())
            {
                case "sfcls":
                    {
                        xType = XClsType.SFCls;
                        break;
                    }
                case "ocls":
                    {
                        xType = XClsType.OCls;
                        break;
                    }
                case "acls":
                    {
                        xType = XClsType.ACls;
                        break;
                    }
                case "cadcls":
                    {
                        xType = XClsType.CADCls;
                        break;
                    }
                default:
                    return null;
            }

            #endregion

            int subType = URL.IndexOf('/');
            int subType1 = URL.IndexOf('/', subType + 1);
            int subType2 = URL.IndexOf('/', subType1 + 1);
            int subType3 = URL.IndexOf('/', subType2 + 1);
            if (subType < 0 || subType1 < 0 || subType2 < 0 || subType3 < 0)
            {
                return null;
            }

            string gdbName = URL.Remove(subType3);
            //url已经错误
            gdb = DataBase.OpenByURL(gdbName);
            if (gdb == null)
            {
                return null;
            }

            //解析要素类对应的gdb是否有数据集
            int dsID = 0;
            String typeName = "/ds/";
            if (URL.IndexOf("/fds/") >= 0)
            {
                typeName = "/fds/";
            }

            int dsindex = URL.IndexOf(typeName);
            if (dsindex != -1)
            {
                int dsindex1 = URL.IndexOf("/", dsindex + typeName.Length);
                if (dsindex1 != -1)
                {
                    string dsName = "";
                    dsindex1 -= dsindex + typeName.Length;
                    dsName = URL.Substring(dsindex + typeName.Length, dsindex1);
                    if (dsName != "")
                    {
                        // A named dataset is looked up and created if missing. If creation fails,
                        // dsID falls back to 0, so the class is created outside any dataset
                        // instead of the whole call failing.
                        dsID = gdb.XClsIsExist(XClsType.FDS, dsName);
                        if (dsID <= 0)
                        {
                            dsID = gdb.CreateFds(dsName, 0);
                            if (dsID <= 0)
                            {
                                dsID = 0;
                            }
                        }
                    }
                }
            }

            //创建目标数据类型
            IBasCls bUObj = gdb.GetXClass(xType);
            IVectorCls destVClsObj = bUObj as IVectorCls;
            if (destVClsObj != null)
            {
                //点、线、面要素类
                if (destVClsObj is SFeatureCls)
                {
                    // A feature-class destination copies the source geometry type. A CAD source
                    // instead always produces a point feature class.
                    if (srcVcls is SFeatureCls)
                    {
                        SFeatureCls srcCls = srcVcls as SFeatureCls;
                        SFeatureCls destCls = destVClsObj as SFeatureCls;
                        if (srcCls.Fields != null)
                        {
                            // Create returning a value greater than 0 is treated as success; any
                            // other value leaves iVCls null.
                            if (destCls.Create(clsName, srcCls.GeomType, dsID, 1, srcCls.Fields.Clone()) > 0)
                            {
                                iVCls = destCls;
                            }
                        }
                    }
                    else if (srcVcls is CADCls)
                    {
                        CADCls srcCls = srcVcls as CADCls;
                        SFeatureCls destCls = destVClsObj as SFeatureCls;
                        if (srcCls.Fields != null)
                        {
                            if (destCls.Create(clsName, GeomType.GeomPnt, dsID, 1, srcCls.Fields.Clone()) > 0)
                            {
                                iVCls = destCls;
                            }
                        }
                    }
                }
                //属性表
                if (destVClsObj is ObjectCls)
                {
                    if (srcVcls != null)
                    {
                        ObjectCls destCls = destVClsObj as ObjectCls;
                        if (srcVcls.Fields != null)
                        {
                            if (destCls.Create(clsName, dsID, 1, srcVcls.Fields.Clone()) > 0)
                            {
                                iVCls = destCls;
                            }
                        }
                    }
                }
                //注记类
                if (destVClsObj is AnnotationCls)
                {
                    if (srcVcls != null)
                    {
                        AnnotationCls destCls = destVClsObj as AnnotationCls;
                        if (srcVcls.Fields != null)
                        {
                            if (destCls.Create(clsName, AnnType.Layout, dsID, 1, srcVcls.Fields.Clone()) > 0)
                            {
                                iVCls = destCls;
                            }
                        }
                    }
                }
                //CAD类
                if (destVClsObj is CADCls)
                {
                    if (srcVcls != null)
                    {
                        CADCls destCls = destVClsObj as CADCls;
                        if (srcVcls.Fields != null)
                        {
                            if (destCls.Create(clsName, dsID, 1, srcVcls.Fields.Clone()) > 0)
                            {
                                iVCls = destCls;
                            }
                        }
                    }
                }
            }

            return iVCls;
        }

        /// <summary>
        /// Runs a GDB-to-GDB feature correction. If the correction returns false, the class just
        /// created is removed again by its ClsID, so a failed run leaves no half-filled class
        /// behind.
        /// </summary>
        private bool SFeatureClsToSFeatureCls(RalteTec.Analysis.Correction.CorrectCls correctCls
            , string sourceUrl, string destUrl, out string errorInfo)
        {
            errorInfo = "";
            bool bCorrectData = false;
            SFeatureCls sFeatureCls = new SFeatureCls();
            if (sFeatureCls.Open(sourceUrl))
            {
                DataBase dataBase = null;
                SFeatureCls sFeatureCls2 = CreateVectCLS(destUrl, sFeatureCls, out dataBase) as SFeatureCls;
                if (dataBase != null)
                {
                    if (sFeatureCls2 != null)
                    {
                        // The ID is read before Close because the removal below needs it after the
                        // class has been closed.
                        int clsId = sFeatureCls2.ClsID;
                        bCorrectData = correctCls.CorrectSFeatureCls(sFeatureCls, sFeatureCls2);
                        sFeatureCls2.Close();
                        if (!bCorrectData)
                        {
                            SFeatureCls.Remove(dataBase, clsId);
                        }
                    }
                    else
                    {
                        errorInfo = Properties.Resources.String_CreateTargeDataFail;//"创建目标数据失败！"
                    }
                    // The database from CreateVectCLS is closed here even when class creation
                    // failed, since CreateVectCLS leaves it open in that case.
                    dataBase.Close();
                }
                else
                {
                    errorInfo = Properties.Resources.String_CreateTargeDataFail;//"创建目标数据失败！"
                }
                sFeatureCls.Close();
            }
            else
            {
                errorInfo = Properties.Resources.String_OpenSourceDataFail;//"打开原始数据失败！"
            }

            return bCorrectData;
        }

        private bool SFeatureClsTo6xFile(RalteTec.Analysis.Correction.CorrectCls correctCls
            , string sourceUrl, string destUrl, out string errorInfo)
        {
            errorInfo = "";
            bool bCorrectData = false;
            SFeatureCls sFeatureCls = new SFeatureCls();
            if (sFeatureCls.Open(sourceUrl))
            {
                if (Create6xFile(destUrl))
                {
                    SFeatureCls sFeatureCls2 = new SFeatureCls();
                    if (sFeatureCls2.Open("file:///" + destUrl))
                    {
                        bCorrectData = correctCls.CorrectSFeatureCls(sFeatureCls, sFeatureCls2);
                        sFeatureCls2.Close();
                        if (!bCorrectData)
                        {
                            try
                            {
                                File.Delete(destUrl);
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            File.Delete(destUrl);
                        }
                        catch
                        {
                        }
                        errorInfo = Properties.Resources.String_CreateSuccessOpenFail;//"由于创建的目标数据问题，目标数据创建成功也打不开！"
                    }
                }
                else
                {
                    errorInfo = Properties.Resources.String_CreateTargeDataFail;//"创建目标数据失败！"
                }
                sFeatureCls.Close();
            }
            else
            {
                errorInfo = Properties.Resources.String_OpenSourceDataFail;//"打开原始数据失败！"
            }

            return bCorrectData;
        }

        /// <summary>
        /// Annotation counterpart of SFeatureClsToSFeatureCls: it creates the destination
        /// annotation class from the source fields and removes it by ID if the correction fails.
        /// </summary>
        private bool AnnotationClsToAnnotationCls(RalteTec.Analysis.Correction.CorrectCls correctCls, string sourceUrl, string destUrl, out string errorInfo)
        {
            errorInfo = "";
            bool bCorrectData = false;
            AnnotationCls annotationCls = new AnnotationCls();
            if (annotationCls.Open(sourceUrl))
            {
                DataBase dataBase = null;
                AnnotationCls annotationCls2 = CreateVectCLS(destUrl, annotationCls, out dataBase) as AnnotationCls;
                if (dataBase != null)
                {
                    if (annotationCls2 != null)
                    {
                        int clsId = annotationCls2.ClsID;
                        bCorrectData = correctCls.CorrectAnnotationCls(annotationCls, annotationCls2);
                        annotationCls2.Close();
                        if (!bCorrectData)
                        {
                            AnnotationCls.Remove(dataBase, clsId);
                        }
                    }
                    else
                    {
                        errorInfo = Properties.Resources.String_CreateTargeDataFail;//"创建目标数据失败！"
                    }
                    dataBase.Close();
                }
                else
                {
                    errorInfo = Properties.Resources.String_CreateTargeDataFail;//"创建目标数据失败！"
                }
                annotationCls.Close();
            }
            else
            {
                errorInfo = Properties.Resources.String_OpenSourceDataFail;//"打开原始数据失败！"
            }

            return bCorrectData;
        }

        private bool AnnotationClsTo6xPntFile(RalteTec.Analysis.Correction.CorrectCls correctCls, string sourceUrl, string destUrl, out string errorInfo)
        {
            errorInfo = "";
            bool bCorrectData = false;
            AnnotationCls annotationCls = new AnnotationCls();
            if (annotationCls.Open(sourceUrl))
            {
                #region 6X的点、线、面文件类型
                if (Create6xFile(destUrl))
                {
                    AnnotationCls annotationCls2 = new AnnotationCls();
                    if (annotationCls2.Open("file:///" + destUrl + "@ann"))
                    {
                        bCorrectData = correctCls.CorrectAnnotationCls(annotationCls, annotationCls2);
                        annotationCls2.Close();
                        if (!bCorrectData)
                        {
                            try
                            {
                                File.Delete(destUrl);
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            File.Delete(destUrl);
                        }
                        catch
                        {
                        }
                        errorInfo = Properties.Resources.String_CreateSuccessOpenFail;//"由于创建的目标数据问题，目标数据创建成功也打不开！"
                    }
                }
                else
                {
                    errorInfo = Properties.Resources.String_CreateTargeDataFail;//"创建目标数据失败！"
                }
                #endregion
                annotationCls.Close();
            }
            else
            {
                errorInfo = Properties.Resources.String_OpenSourceDataFail;//"打开原始数据失败！"
            }

            return bCorrectData;
        }

        private bool File6xToSFeatureCls(RalteTec.Analysis.Correction.CorrectCls correctCls
            , string sourceUrl, string destUrl, out string errorInfo)
        {
            errorInfo = "";
            bool bCorrectData = false;
            SFeatureCls sFeatureCls = new SFeatureCls();
            if (sFeatureCls.Open("file:///" + sourceUrl))
            {
                DataBase dataBase = null;
                SFeatureCls sFeatureCls2 = CreateVectCLS(destUrl, sFeatureCls, out dataBase) as SFeatureCls;
                if (dataBase != null)
                {
                    if (sFeatureCls2 != null)
                    {
                        int clsId = sFeatureCls2.ClsID;
                        bCorrectData = correctCls.CorrectSFeatureCls(sFeatureCls, sFeatureCls2);
                        sFeatureCls2.Close();
                        if (!bCorrectData)
                        {
                            SFeatureCls.Remove(dataBase, clsId);
                        }
                    }
                    else
                    {
                        errorInfo = Properties.Resources.String_CreateTargeDataFail;//"创建目标数据失败！"
                    }
                    dataBase.Close();
                }
                else
                {
                    errorInfo = Properties.Resources.String_CreateTargeDataFail;//"创建目标数据失败！"
                }
                sFeatureCls.Close();
            }
            else
            {
                errorInfo = Properties.Resources.String_OpenSourceDataFail;//"打开原始数据失败！"
            }

            return bCorrectData;
        }

        private bool File6xToAnnotationCls(RalteTec.Analysis.Correction.CorrectCls correctCls, string sourceUrl, string destUrl, out string errorInfo)
        {
            errorInfo = "";
            bool bCorrectData = false;
            AnnotationCls annotationCls = new AnnotationCls();
            if (annotationCls.Open("file:///" + sourceUrl + "@ann"))
            {
                DataBase dataBase = null;
                AnnotationCls annotationCls2 = CreateVectCLS(destUrl, annotationCls, out dataBase) as AnnotationCls;
                if (dataBase != null)
                {
                    if (annotationCls2 != null)
                    {
                        int clsId = annotationCls2.ClsID;
                        bCorrectData = correctCls.CorrectAnnotationCls(annotationCls, annotationCls2);
                        annotationCls2.Close();
                        if (!bCorrectData)
                        {
                            AnnotationCls.Remove(dataBase, clsId);
                        }
                    }
                    else
                    {
                        errorInfo = Properties.Resources.String_CreateTargeDataFail;//"创建目标数据失败！"
                    }
                    dataBase.Close();
                }
                else
                {
                    errorInfo = Properties.Resources.String_CreateTargeDataFail;//"创建目标数据失败！"
                }
                annotationCls.Close();
            }
            else
            {
                errorInfo = Properties.Resources.String_OpenSourceDataFail;//"打开原始数据失败！"
            }

            return bCorrectData;
        }

        /// <summary>
        /// Copies and corrects a 6x file into a new 6x file. Source and destination types already
        /// match because of the dispatch in simpleButton1_Click. The new file is deleted if it
        /// cannot be opened or the correction fails.
        /// </summary>
        private bool File6xToFile6x(RalteTec.Analysis.Correction.CorrectCls correctCls
            , string sourceUrl, string destUrl, out string errorInfo)
        {
            errorInfo = "";
            bool bCorrectData = false;
            SFeatureCls sFeatureCls = new SFeatureCls();
            if (sFeatureCls.Open("file:///" + sourceUrl))
            {
                if (Create6xFile(destUrl))
                {
                    SFeatureCls sFeatureCls2 = new SFeatureCls();
                    if (sFeatureCls2.Open("file:///" + destUrl))
                    {
                        bCorrectData = correctCls.CorrectSFeatureCls(sFeatureCls, sFeatureCls2);
                        sFeatureCls2.Close();
                        if (!bCorrectData)
                        {
                            try
                            {
                                File.Delete(destUrl);
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            File.Delete(destUrl);
                        }
                        catch
                        {
                        }
                        errorInfo = Properties.Resources.String_CreateSuccessOpenFail;//"由于创建的目标数据问题，目标数据创建成功也打不开！"
                    }
                }
                else
                {
                    errorInfo = Properties.Resources.String_CreateTargeDataFail;//"创建目标数据失败！"
                }
                sFeatureCls.Close();
            }
            else
            {
                errorInfo = Properties.Resources.String_OpenSourceDataFail;//"打开原始数据失败！"
            }

            return bCorrectData;
        }

        /// <summary>
        /// 根据在线GDB的要素类、属性表、注记类、CAD类的URL地址，获取其GDB的URL地址
        /// </summary>
        /// <param name="url">在线GDB的URL地址</param>
        /// <returns>在线GDB的URL地址</returns>
        public static string GetGDBUrl(string url)
        {
            string serverName = null;
            string gdbName = null;
            string dsName = null;
            string rCatName = null;
            string d3fdsName = null;
            // Only the server and database names are used. The dataset, thematic layer and 3D
            // names parsed alongside them are ignored here.
            AnalyseURL(url, out serverName, out gdbName, out dsName, out rCatName, out d3fdsName);

            if (serverName != null && gdbName != null)
            {
                return m_GDBProName + serverName + @"/" + gdbName;
            }
            return null;
        }

        /// <summary>
        /// 解析矢量的URL地址
        /// </summary>
        /// <param name="url">gdb协议的url</param>
        /// <param name="serverName">服务器名</param>
        /// <param name="gdbName">gdb库名称</param>
        /// <param name="dsName">数据集名称</param>
        /// <param name="rCatName">专题图层名称</param>
        /// <param name="d3fdsName">三维地质体名称</param>
        private static void AnalyseURL(string url, out string serverName, out string gdbName, out string dsName, out string rCatName, out string d3fdsName)
        {
            // All outputs start as null, so any early return leaves later parts unset rather than
            // stale.
            serverName = null;
            gdbName = null;
            dsName = null;
            rCatName = null;
            d3fdsName = null;

            //链接不能为空
            if (url == null || url.Trim() == "")
            {
                return;
            }

            //判断是否是gdb协议
            if (!url.ToLower().StartsWith(m_GDBProName.ToLower()))
            {
                return;
            }

            //解析服务器名称
            int index1 = url.IndexOf('/');
            int index2 = url.IndexOf('/', index1 + 1);
            int index3 = url.IndexOf('/', index2 + 1);
            int index4 = url.IndexOf('/', index3 + 1);
            if (index1 < 0 || index2 < 0)
            {
                return;
            }
            if (index3 == -1)
            {
                serverName = url.Substring(index2 + 1);
                return;
            }
            serverName = url.Substring(index2 + 1, index3 - index2 - 1);
            if (serverName == "")
            {
                serverName = null;
                return;
            }
            // The original server segment is kept with any "u@" part, because the prefix length
            // computed below must match the URL as written.
            string serverSerial = serverName;
            if (serverName.IndexOf("@") >= 0)
            {
                serverName = serverName.Substring(serverName.IndexOf("@") + 1);
            }
            if (serverName == "")
            {
                serverName = null;
                return;
            }

            //解析gdb库名称
            if (index4 == -1)
            {
                gdbName = url.Substring(index3 + 1);
                return;
            }
            gdbName = url.Substring(index3 + 1, index4 - index3 - 1);
            if (gdbName == "")
            {
                gdbName = null;
                return;
            }

            //是否是gdb库
            int gdbSubLen = (m_GDBProName + serverSerial + @"/" + gdbName).Length;
            string typeName = "/ds/";
            if (url.IndexOf("/fds/") >= 0)
            {
                typeName = "/fds/";
            }

            //解析数据集名称
            int indexDs = url.IndexOf(typeName);
            // IndexOf finds the first occurrence only, so a marker appearing only later in the
            // path is ignored by the position check. A trailing marker with nothing after it
            // yields null rather than an empty name.
            if (indexDs != -1 && indexDs == gdbSubLen)
            {
                int indexDs1 = url.IndexOf("/", indexDs + typeName.Length);
                if (indexDs1 != -1)
                {
                    indexDs1 = indexDs1 - indexDs - typeName.Length;
                    dsName = url.Substring(indexDs + typeName.Length, indexDs1);
                }
                else
                {
                    dsName = url.Substring(indexDs + typeName.Length);
                    if (dsName == "")
                    {
                        dsName = null;
                    }
                }
            }

            //解析专题图层名称
            string rcatName = "/rcat/";
            // Uses the same position rule for a "/rcat/" segment. Only one of the three marker
            // kinds can sit at the position computed above.
            int indexRcat = url.IndexOf(rcatName);
            if (indexRcat != -1 && indexRcat == gdbSubLen)
            {
                int indexRcat1 = url.IndexOf("/", indexRcat + rcatName.Length);
                if (indexRcat1 != -1)
                {
                    indexRcat1 = indexRcat1 - indexRcat - rcatName.Length;
                    rCatName = url.Substring(indexRcat + rcatName.Length, indexRcat1);
                }
                else
                {
                    rCatName = url.Substring(indexRcat + rcatName.Length);
                    if (rCatName == "")
                    {
                        rCatName = null;
                    }
                }
            }

            //解析三维地质体名称
            string d3fds = "/3dfds/";
            // Uses the same position rule for a "/3dfds/" segment, whose name ends at the next
            // slash or at the end of the URL.
            int indexD3fds = url.IndexOf(d3fds);
            if (indexD3fds != -1 && indexD3fds == gdbSubLen)
            {
                int indexD3fds1 = url.IndexOf("/", indexD3fds + d3fds.Length);
                if (indexD3fds1 != -1)
                {
                    indexD3fds1 = indexD3fds1 - indexD3fds - d3fds.Length;
                    d3fdsName = url.Substring(indexD3fds + d3fds.Length, indexD3fds1);
                }
                else
                {
                    d3fdsName = url.Substring(indexD3fds + d3fds.Length);
                    if (d3fdsName == "")
                    {
                        d3fdsName = null;
                    }
                }
            }
        }
    }
}
