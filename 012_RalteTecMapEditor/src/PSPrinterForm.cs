/*
 * Dialog for choosing a PostScript (.ps) or EPS (.eps) output path and its print options. The
 * constructor shows the image height and width in read-only fields. The chosen path and the two
 * check-box options are exposed as properties for the caller. OK keeps the dialog open until the
 * path passes the file-name and folder checks. Choosing or typing a path decides whether the
 * font-code option is shown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RalteTec.PlugUtility;

namespace RalteTec.MapEditor
{
    internal partial class PSPrinterForm : DevExpress.XtraEditors.XtraForm
    {
        public PSPrinterForm(double height, double width)
        {
            InitializeComponent();
            // Rounds to one decimal for display, so 12.345 shows as 12.3; ToString uses the
            // current culture's decimal separator.
            this.textEdit_ImageHeight.Text = Math.Round(height, 1).ToString();
            this.textEdit_ImageWidth.Text = Math.Round(width, 1).ToString();
        }
        /// <summary>FileName
        /// 文件全路径名
        /// </summary>
        public string FileName
        {
            get
            {
                return this.buttonEdit_FilePath.Text;
            }
        }
        public bool PsDivClr
        {
            set
            {
                this.psDivClrCKEdit.Checked = value;
            }
            get
            {
                return this.psDivClrCKEdit.Checked;
            }
        }
        public bool PsFontCode
        {
            set
            {
                this.checkEdit_PSFontCode.Checked = value;
            }
            get
            {
                return this.checkEdit_PSFontCode.Checked;
            }
        }
        public bool PsIsableDivClr
        {
            set
            {
                // The label and the check box are always shown opposite each other: true shows the
                // check box, false shows the label. The getter is read back from the label's
                // visibility.
                this.labelControl_UnFontColor.Visible = !value;
                this.psDivClrCKEdit.Visible = !this.labelControl_UnFontColor.Visible;

            }
            get
            {
                return !this.labelControl_UnFontColor.Visible;
            }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            string filePath = this.FileName;
            try
            {
                // Path parsing errors here are caught below, and their message is shown while the
                // dialog stays open.
                string fileName = Path.GetFileName(filePath);
                if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    XMessageBox.Information(Plugin.Properties.Resources.String_InvalidCharInPath);
                    return;
                }
                // A bare name such as "map.ps" yields an empty folder, and Directory.Exists
                // returns false for it, so the not-exist message appears.
                string folder = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(folder))
                {

                    XMessageBox.Information(Plugin.Properties.Resources.String_NotExistFolder);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                XMessageBox.Information(ex.Message);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void buttonEdit_FilePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter =
                "PS " + Plugin.Properties.Resources.String_File + "(*.ps)|*.ps|" + "EPS " + Plugin.Properties.Resources.String_File +
                "(*.eps)|*.eps";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // Setting EditValue raises EditValueChanged, which updates the font-code check
                // box.
                this.buttonEdit_FilePath.EditValue = fileDialog.FileName;
            }
            fileDialog.Dispose();
        }

        private void buttonEdit_FilePath_EditValueChanged(object sender, EventArgs e)
        {
            // The match ignores case, so "a.EPS" shows the check box and "a.ps" hides it.
            this.checkEdit_PSFontCode.Visible =
                this.buttonEdit_FilePath.Text.EndsWith(".eps", StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
