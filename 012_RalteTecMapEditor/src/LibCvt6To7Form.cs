/*
 * Collects a library name and two folder paths, checks them, and hands them to SysLibConvert for
 * conversion. The two browse buttons fill the path fields from a folder dialog. The name field
 * refuses edits that are too long or that contain characters not allowed in file names. Convert
 * then requires all three fields to be non-empty, builds a GISEnv6x from them, reports success or
 * failure, and closes the dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;

using RalteTec.GeoDataBase.Config;
using System.IO;
using RalteTec.GeoMap;
using DevExpress.XtraEditors;


namespace RalteTec.MapEditor
{
	/// <summary>
	/// 系统库转换窗体.
	/// </summary>
	public partial class LibCvt6To7Form : DevExpress.XtraEditors.XtraForm
	{
		#region Contructor
		/// <summary>
        /// 构造函数
		/// </summary>
		public LibCvt6To7Form()
		{
            InitializeComponent();           
		}
		#endregion	

		#region EventHandler
        /// <summary>
        /// 系统库转换Click事件
        /// </summary>     
        private void simpleButton_Convert_Click(object sender, System.EventArgs e)
        {
            string lib7XName = textEdit_Lib7XName.Text;
            string lib6XSymPath = buttonEdit_Lib6XSymPath.Text;
            string lib6XFntPath = buttonEdit_Lib6XFntPath.Text;
            // Checks run in order: name, then symbol path, then font path. The first empty field
            // shows its message and leaves the form open for correction.
            if (string.IsNullOrEmpty(lib7XName))
            {
                XMessageBox.Information(Resources.String_SystemLibraryNameNotEmpty);
                return;
            }
            if (string.IsNullOrEmpty(lib6XSymPath))
            {
                XMessageBox.Information(Resources.String_6XSymbolColorLibraryPathNotEmpty);
                return;
            }
            if (string.IsNullOrEmpty(lib6XFntPath))
            {
                XMessageBox.Information(Resources.String_6XFontLibraryPathNotEmpty);
                return;
            }
            GISEnv6x gisEnv6x = new GISEnv6x();
            // The font path goes into clib and the symbol path into slib.
            gisEnv6x.clib = lib6XFntPath;
            gisEnv6x.slib = lib6XSymPath;
            // sys is set to the folder that holds the running executable.
            gisEnv6x.sys = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            SysLibConvert sysLibConvert = new SysLibConvert();
            // ret is passed by reference to the converter but is not read afterwards.
            Guid ret = Guid.Empty;
            if (sysLibConvert.SysLibOldToNew(gisEnv6x, lib7XName, ref ret))
            {
                XMessageBox.Information(Resources.String_6XSystemLibraryConvertSucceed);
            }
            else
            {
                XMessageBox.Information(Resources.String_6XSystemLibraryConvertFailed);
            }
            // The form closes with OK whether the conversion succeeded or failed; the outcome
            // reaches the user only through the message box.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 系统库转换取消按钮
        /// </summary>
        private void simpleButton_Cancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 6X符号库路径选取
        /// </summary>
        private void buttonEdit_Lib6XSymPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (FolderBrowserDialog folder = new FolderBrowserDialog())
            {
                if (folder.ShowDialog()==DialogResult.OK)
                {
                    this.buttonEdit_Lib6XSymPath.Text = folder.SelectedPath;
                }
            }
        }

        /// <summary>
        /// 6X字库库路径选取
        /// </summary>
        private void buttonEdit_Lib6XFntPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (FolderBrowserDialog folder = new FolderBrowserDialog())
            {
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    this.buttonEdit_Lib6XFntPath.Text = folder.SelectedPath;
                }
            }
        }

        /// <summary>
        /// 系统库名文本框值校验
        /// </summary>
        private void textEdit_Lib7XName_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // A null new value is accepted without any check.
            if (null != e.NewValue)
            {
                string newvalue = e.NewValue.ToString();
                //检查是否超出最大长度259
                byte[] bytValue = System.Text.Encoding.Default.GetBytes(newvalue);
                // Length is counted in bytes of the system default encoding, not in characters. If
                // every character takes two bytes, a 130-character name gives 260 bytes and is
                // rejected.
                if (bytValue.Length >= 260)
                {
                    // Cancelling the change keeps the previous text, so the keystroke or paste is
                    // dropped.
                    e.Cancel = true;
                    return;
                }
                //检查非法字符集合，目录和文件名的非法字符集共用
                char[] forbidenChars = System.IO.Path.GetInvalidFileNameChars();
                // Each invalid character is searched for in turn, and the first match cancels the
                // edit.
                for (int i = 0; i < forbidenChars.Length; i++)
                {
                    if (newvalue.Contains(forbidenChars[i].ToString()))
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
        
		#endregion
	}
}
