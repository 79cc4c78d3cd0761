/*
 * Dialog that collects raster export settings: output path, image format, DPI, pixel width and
 * height, and a shake flag. The constructor fills width and height rounded up and keeps the exact
 * sizes as a baseline. Editing either size recomputes how many pieces of the entered size cover
 * that baseline and shows the count in the description label. OK checks the path and sizes before
 * it closes with DialogResult.OK, and callers then read the public properties.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System.IO;
using RalteTec.PlugUtility;
using DevExpress.XtraEditors.Mask;
using RalteTec.MapEditor.Plugin.Properties;

namespace RalteTec.MapEditor
{
    /// <summary>
    /// 打印设置窗体
    /// </summary>
    internal partial class RasPrinterForm : XtraForm
    {
        /// <summary>
        /// True while code sets the size fields, so the change handlers skip validation and
        /// recounting.
        /// </summary>
        private bool isUpdating = false;

        /// <summary>
        /// 输出图像的高
        /// </summary>
        private double imageHeight = 0;
        /// <summary>
        /// 输出图像的宽
        /// </summary>
        private double imageWidth = 0;

        /// <summary>
        /// 构造函数，初始化设置窗体接口
        /// </summary>
        public RasPrinterForm(double height, double width)
        {

            InitializeComponent();

            // Set before the Text assignments so the edit handlers attached in InitializeComponent
            // return early.
            isUpdating = true;

            //初始输出图像的宽，高
            textEdit_ImageHeight.Text = Math.Ceiling(height).ToString();
            // Rounded up for display, e.g. 1023.2 shows as "1024".
            textEdit_ImageWidth.Text = Math.Ceiling(width).ToString();
            // The exact values are kept as the baseline that CalcNum divides.
            imageHeight = height;
            imageWidth = width;

            isUpdating = false;
        }

        /// <summary>
        /// 输出文件名
        /// </summary>
        public string FileName
        {
            get
            {
                return buttonEdit_FilePath.Text;
            }
        }

        /// <summary>
        /// 输出图像格式
        /// </summary>
        public int ImageMode
        {
            get
            {
                // One-based code for the chosen format: the first entry gives 1, and no selection
                // (index -1) gives 0.
                return comboBoxEdit_FileMode.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// 分辨率
        /// </summary>
        public int Dpi
        {
            get
            {
                // Throws if the combo text is not a whole number.
                return Convert.ToInt32(comboBoxEdit_FileDpi.EditValue);
            }
        }

        /// <summary>
        /// 输出图像的高
        /// </summary>
        public double IHeight
        {
            get
            {
                // Parses the current text and throws on non-numeric input; OK runs the same
                // conversion first, so a bad value shows a message there.
                return Convert.ToDouble(textEdit_ImageHeight.Text);
            }
        }

        /// <summary>
        /// 输出图像的宽
        /// </summary>
        public double IWidth
        {
            get
            {
                return Convert.ToDouble(textEdit_ImageWidth.Text);
            }
        }

        /// <summary>
        /// 是否带抖动效果
        /// </summary>
        public bool Shake
        {
            get
            {
                return checkEdit_Shake.Checked;
            }
            set
            {
                checkEdit_Shake.Checked = value;
            }
        }

        /// <summary>
        /// 点击了确定
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            string strPathName = this.FileName;
            try
            {
                //检查文件名是否合法
                string strFileName = System.IO.Path.GetFileName(strPathName);
                // Only the file-name part is tested for invalid characters.
                if (strFileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
                {
                    XMessageBox.Information(Resources.String_InvalidCharInPath);
                    return;
                }

                //检查保存路径是否合法
                string strDirecotryName = System.IO.Path.GetDirectoryName(strPathName);
                // A bare name such as "map.jpg" has an empty directory part, which
                // Directory.Exists reports as missing.
                if (!Directory.Exists(strDirecotryName))
                {
                    XMessageBox.Information(Resources.String_NotExistFolder);
                    return;
                }

                //检查高宽度是否为空
                double imageWidth = Convert.ToDouble(textEdit_ImageWidth.Text);
                double imageHeight = Convert.ToDouble(textEdit_ImageHeight.Text);
                // Only zero is caught here, because EditValueChanging already cancels negative
                // entries.
                if ((imageWidth == 0) || (imageHeight == 0))
                {
                    XMessageBox.Information(Resources.String_WidthHeightNotZero);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as non-numeric size text, is shown and the dialog stays open.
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

        private void buttonEdit_FilePath_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The filter only shapes the chosen path; the format itself comes from the FileMode
            // combo.
            saveFileDialog.Filter = "JPG File(*.jpg)|*.jpg|TIFF File(*.tif)|*.tif";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                buttonEdit_FilePath.EditValue = saveFileDialog.FileName;
            }
        }

        /// <summary>
        /// 只能输入数字
        /// </summary>
        private void textEdit_HeightWidth_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Null or empty values are let through so the user can clear a field while typing.
            if (e.NewValue == null)
                return;

            String strValue = e.NewValue.ToString();
            if (String.IsNullOrEmpty(strValue))
                return;

            if (isUpdating)
                return;

            double dValue = 0;
            try
            {
                // Text that does not parse as a number cancels the edit, so the field keeps its
                // old value. The DPI combo uses this handler too.
                dValue = Convert.ToDouble(e.NewValue.ToString());
            }
            catch
            {
                e.Cancel = true;
                return;
            }
            if (dValue < 0)
            {
                e.Cancel = true;
                return;
            }
        }

        private void textEdit_HeightWidth_EditValueChanged(object sender, EventArgs e)
        {
            // Skips the recount while either field is empty or being set by code.
            if (isUpdating || String.IsNullOrEmpty(textEdit_ImageWidth.Text) || String.IsNullOrEmpty(textEdit_ImageHeight.Text))
                return;

            double imageWidth = Convert.ToDouble(textEdit_ImageWidth.Text);
            double imageHeight = Convert.ToDouble(textEdit_ImageHeight.Text);
            if ((imageWidth > 0) && (imageHeight > 0))
            {
                // Passes the entered sizes; CalcNum divides the stored baseline by them.
                int num = CalcNum(imageHeight, imageWidth);
                labelControl_Description.Text = String.Format(Resources.String_ParamFormatImage, num);
            }
        }

        private int CalcNum(double h, double w)
        {
            int num = 1;
            if (h > 0 && w > 0)
            {
                // Reads the baseline fields, not the caller's locals: baseline 3000×2000 with
                // 1000×1000 entered gives 3 × 2 = 6 pieces.
                int iHeightNum = (int)Math.Ceiling(imageHeight / h);
                int iWidthNum = (int)Math.Ceiling(imageWidth / w);
                num = iHeightNum * iWidthNum;
            }
            return num;
        }

        private void buttonEdit_FilePath_EditValueChanged(object sender, EventArgs e)
        {
            string strValue = buttonEdit_FilePath.Text;
            // Takes the text after the last dot. With no dot, or a dot only at the start, the
            // whole text is compared instead.
            int iIndex = strValue.LastIndexOf(".");
            if(iIndex>0)
            {
                strValue = strValue.Substring(iIndex+1);
            }
            // Case-insensitive, so "C:\out\map.JPG" matches and the format is locked to the first
            // entry.
            if(string.Compare(strValue,"jpg",true)==0)
            {
                comboBoxEdit_FileMode.SelectedIndex = 0;
                comboBoxEdit_FileMode.Enabled = false;
            }
            else
            {
                // Any other extension unlocks the combo but keeps its current selection.
                comboBoxEdit_FileMode.Enabled = true;
            }
        }
        
    }
}
