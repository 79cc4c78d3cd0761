using System;
using System.IO;
using System.Windows.Forms;
using RalteTec.GeoDataBase.Config;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.UI.Controls;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 批量更改：勾选的各项改到所选的每一行（目标名前缀、后缀，目标投影，保存目录或地理数据库，椭球转换参数）；
    /// 未勾选的项为空（椭球参数为 -2），保持各行原样
    /// </summary>
    public class MutiplyForm : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.CheckEdit checkEdit_Prefix;
        private DevExpress.XtraEditors.TextEdit textEdit_Prefix;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Suffix;
        private DevExpress.XtraEditors.TextEdit textEdit_Suffix;
        private DevExpress.XtraEditors.CheckEdit checkEdit_SRef;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_SRef;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Folder;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Folder;
        private DevExpress.XtraEditors.CheckEdit checkEdit_GDB;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_GDB;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ElpTrans;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ElpTrans;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private SRefData sRef;

        public MutiplyForm()
        {
            InitializeComponent();
            // The same list the batch projection reads the chosen entry from.
            comboBoxEdit_ElpTrans.Properties.Items.Add("无");
            string path = Path.Combine(EnvConfig.GetConfigDirectory(SysConfigDirType.EnumLib), "TransLst.dat");
            if (File.Exists(path))
            {
                ElpTransformation.LoadElpTransParam(path);
                for (int i = 0; i < ElpTransformation.ElpTransParamCount; i++)
                    comboBoxEdit_ElpTrans.Properties.Items.Add(Convert.ToString(ElpTransformation.GetElpTransParam(i).TransName));
            }
            comboBoxEdit_ElpTrans.SelectedIndex = 0;
        }

        /// <summary>
        /// 目标名前缀
        /// </summary>
        public string bname
        {
            get { return checkEdit_Prefix.Checked ? textEdit_Prefix.Text.Trim() : null; }
        }

        /// <summary>
        /// 目标名后缀
        /// </summary>
        public string pname
        {
            get { return checkEdit_Suffix.Checked ? textEdit_Suffix.Text.Trim() : null; }
        }

        /// <summary>
        /// 目标投影
        /// </summary>
        public SRefData desRef
        {
            get { return checkEdit_SRef.Checked ? sRef : null; }
        }

        /// <summary>
        /// 文件保存目录
        /// </summary>
        public string WindowsPath
        {
            get { return checkEdit_Folder.Checked && buttonEdit_Folder.Text.Trim().Length > 0 ? buttonEdit_Folder.Text.Trim() : null; }
        }

        /// <summary>
        /// 地理数据库（或其数据集）
        /// </summary>
        public string GDBPath
        {
            get { return checkEdit_GDB.Checked && buttonEdit_GDB.Text.Trim().Length > 0 ? buttonEdit_GDB.Text.Trim() : null; }
        }

        /// <summary>
        /// 椭球转换参数：-2 不改，-1 无，其余为参数表中的序号
        /// </summary>
        public int ElpTransParamIndex
        {
            get { return checkEdit_ElpTrans.Checked ? comboBoxEdit_ElpTrans.SelectedIndex - 1 : -2; }
        }

        private void buttonEdit_SRef_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            SpatialReferenceManager manager = new SpatialReferenceManager(sRef, true);
            if (manager.ShowDialog() == DialogResult.OK && manager.SpatialReference != null && !string.IsNullOrEmpty(manager.SpatialReference.SRSName))
            {
                sRef = manager.SpatialReference;
                buttonEdit_SRef.Text = sRef.SRSName;
                checkEdit_SRef.Checked = true;
            }
            manager.Dispose();
        }

        private void buttonEdit_Folder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            SelectFolder(buttonEdit_Folder, checkEdit_Folder, FolderType.FileFolder);
        }

        private void buttonEdit_GDB_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            SelectFolder(buttonEdit_GDB, checkEdit_GDB, FolderType.GDBFolder);
        }

        private static void SelectFolder(DevExpress.XtraEditors.ButtonEdit edit, DevExpress.XtraEditors.CheckEdit check, FolderType type)
        {
            GDBSelectFolderDialog dialog = new GDBSelectFolderDialog();
            dialog.FolderType = type;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                edit.Text = dialog.SelectedPath;
                check.Checked = true;
            }
            dialog.Dispose();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            checkEdit_Prefix = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Prefix.Name = "checkEdit_Prefix";
            checkEdit_Prefix.Text = "名称前缀:";
            checkEdit_Prefix.SetBounds(12, 12, 110, 20);
            textEdit_Prefix = new DevExpress.XtraEditors.TextEdit();
            textEdit_Prefix.Name = "textEdit_Prefix";
            textEdit_Prefix.SetBounds(128, 12, 260, 22);
            checkEdit_Suffix = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Suffix.Name = "checkEdit_Suffix";
            checkEdit_Suffix.Text = "名称后缀:";
            checkEdit_Suffix.SetBounds(12, 42, 110, 20);
            textEdit_Suffix = new DevExpress.XtraEditors.TextEdit();
            textEdit_Suffix.Name = "textEdit_Suffix";
            textEdit_Suffix.SetBounds(128, 42, 260, 22);
            checkEdit_SRef = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_SRef.Name = "checkEdit_SRef";
            checkEdit_SRef.Text = "目标投影:";
            checkEdit_SRef.SetBounds(12, 72, 110, 20);
            buttonEdit_SRef = new DevExpress.XtraEditors.ButtonEdit();
            buttonEdit_SRef.Name = "buttonEdit_SRef";
            buttonEdit_SRef.Properties.ReadOnly = true;
            buttonEdit_SRef.SetBounds(128, 72, 260, 22);
            buttonEdit_SRef.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(buttonEdit_SRef_ButtonClick);
            checkEdit_Folder = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Folder.Name = "checkEdit_Folder";
            checkEdit_Folder.Text = "保存目录:";
            checkEdit_Folder.SetBounds(12, 102, 110, 20);
            buttonEdit_Folder = new DevExpress.XtraEditors.ButtonEdit();
            buttonEdit_Folder.Name = "buttonEdit_Folder";
            buttonEdit_Folder.SetBounds(128, 102, 260, 22);
            buttonEdit_Folder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(buttonEdit_Folder_ButtonClick);
            checkEdit_GDB = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_GDB.Name = "checkEdit_GDB";
            checkEdit_GDB.Text = "地理数据库:";
            checkEdit_GDB.SetBounds(12, 132, 110, 20);
            buttonEdit_GDB = new DevExpress.XtraEditors.ButtonEdit();
            buttonEdit_GDB.Name = "buttonEdit_GDB";
            buttonEdit_GDB.SetBounds(128, 132, 260, 22);
            buttonEdit_GDB.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(buttonEdit_GDB_ButtonClick);
            checkEdit_ElpTrans = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_ElpTrans.Name = "checkEdit_ElpTrans";
            checkEdit_ElpTrans.Text = "椭球转换参数:";
            checkEdit_ElpTrans.SetBounds(12, 162, 110, 20);
            comboBoxEdit_ElpTrans = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEdit_ElpTrans.Name = "comboBoxEdit_ElpTrans";
            comboBoxEdit_ElpTrans.SetBounds(128, 162, 260, 22);
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Text = "确定";
            simpleButton_OK.DialogResult = DialogResult.OK;
            simpleButton_OK.SetBounds(218, 198, 80, 26);
            simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Cancel.Text = "取消";
            simpleButton_Cancel.DialogResult = DialogResult.Cancel;
            simpleButton_Cancel.SetBounds(308, 198, 80, 26);
            Controls.AddRange(new Control[] { checkEdit_Prefix, textEdit_Prefix, checkEdit_Suffix, textEdit_Suffix, checkEdit_SRef, buttonEdit_SRef,
                checkEdit_Folder, buttonEdit_Folder, checkEdit_GDB, buttonEdit_GDB, checkEdit_ElpTrans, comboBoxEdit_ElpTrans, simpleButton_OK, simpleButton_Cancel });
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancel;
            Text = "批量更改";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(400, 236);
            ResumeLayout(false);
        }
    }
}
