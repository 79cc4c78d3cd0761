/*
 * Collects image export settings for a scene and passes them to the scene's OutPut object. The
 * constructor fills the size editors from the scene control and stores its height-to-width ratio.
 * The width and height handlers then use that ratio to keep each other in proportion. The two unit
 * combos are held on the same index; when one changes, both sizes are rescaled by a factor built
 * from the old unit, the new unit and the dpi, while the pixel-unit combo rescales the dpi value
 * itself. The isChange flag is raised around every programmatic write so these handlers do not set
 * each other off. OK checks the path, calls SetImageInfo and then OutImage.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RalteTec.Scene3D;
using RalteTec.PlugUtility;
using RalteTec.TDEEditor.Plugin.Properties;

namespace RalteTec.TDEEditor
{
    public partial class ImageOutputForm : DevExpress.XtraEditors.XtraForm
    {
        // 初始化公制-数量关系
        // 1 inch = 2.54 cent
        // 1 cent = 0.39370078740157477 inch
        // 1 inch = 25.4 Mill
        // 1 Mill = 0.03937007874015748 inch
        // 1 cent = 10 mill
        // 1 mill = 0.1 cent

        // 初始化公制-数量级关系
        // 1 inch = 2.54 cent, 1 为 10^0, 2.54 为  10^0 ;
        // 1 cent = 0.39370078740157477 inch, 1 为 10^0, 0.39370078740157477 为  10^-1 ;
        // 1 inch = 25.4 Mill, 1 为 10^0, 25.4 为  10^1 ;
        // 1 Mill = 0.03937007874015748 inch, 1 为 10^0, 0.03937007874015748 为  10^-2 ;
        // 1 cent = 10 mill, 1 为 10^0, 10 为  10^1 ;
        // 1 mill = 0.1 cent, 1 为 10^0, 0.1 为  10^-1 ;

        private const double InchToCent = 2.54;                 // 1 inch = 2.54 cent
        private const double CentToInch = 0.39370078740157477;  // 1 cent = 0.39370078740157477 inch
        private const double InchToMill = 25.4;                 // 1 inch = 25.4 Mill
        private const double MillToInch = 0.03937007874015748;  // 1 Mill = 0.03937007874015748 inch
        private const double CentToMill = 10;                   // 1 cent = 10 mill
        private const double MillToCent = 0.1;                  // 1 mill = 0.1 cent

        /// <summary>
        /// Export target taken from the scene control; stays null when no control is given, and
        /// then OK closes the dialog without writing an image.
        /// </summary>
        private OutPut outPut;
        /// <summary>
        /// Set only through the save dialog, because the path editor is read-only; OK will not
        /// proceed while it is null or empty.
        /// </summary>
        private string path;
        /// <summary>
        /// Re-entrancy guard: true while the code itself writes to an editor, so the change
        /// handlers skip their work instead of writing values back and forth.
        /// </summary>
        private bool isChange;
        /// <summary>
        /// Height divided by width of the scene control; stays 0 when either side is not positive,
        /// which turns off aspect locking.
        /// </summary>
        private double scaleHW;

        public ImageOutputForm(SceneControl sceneControl)
        {
            InitializeComponent();

            if (sceneControl != null)
            {
                outPut = sceneControl.GetOutPut();

                // Raised so that the two size handlers do not rescale each other while the initial
                // values go in.
                isChange = true;
                spinEdit_Width.EditValue = sceneControl.Width;
                spinEdit_Height.EditValue = sceneControl.Height;
                isChange = false;

                if (sceneControl.Width > 0 && sceneControl.Height > 0)
                {
                    // Example: an 800 x 600 control gives 0.75.
                    scaleHW = (double)sceneControl.Height / sceneControl.Width;

                    double maxValue = Convert.ToDouble(spinEdit_Height.Properties.MaxValue);
                    // The designer caps both sizes at 10000, so with a ratio of 0.75 the height
                    // cap becomes 7500 and the pair stays in proportion at the width limit.
                    spinEdit_Height.Properties.MaxValue = (decimal)Math.Round(scaleHW * maxValue);
                }
            }
        }

        private void comboBoxEdit_Unit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isChange)
            {
                int now;
                int other;

                // Both combos share this handler; the combo that did not fire still shows the
                // previous index, so "now" is the old unit and "other" is the new one before the
                // two are synced.
                if (sender == comboBoxEdit_Unit1)
                {
                    now = comboBoxEdit_Unit2.SelectedIndex;
                    other = comboBoxEdit_Unit1.SelectedIndex;

                    isChange = true;
                    comboBoxEdit_Unit2.SelectedIndex = comboBoxEdit_Unit1.SelectedIndex;
                    isChange = false;
                }
                else
                {
                    now = comboBoxEdit_Unit1.SelectedIndex;
                    other = comboBoxEdit_Unit2.SelectedIndex;

                    isChange = true;
                    comboBoxEdit_Unit1.SelectedIndex = comboBoxEdit_Unit2.SelectedIndex;
                    isChange = false;
                }

                // Factor that converts a size from the old unit to the new one; pairs with no
                // case, such as an unchanged index, keep 1.
                double rad = 1;

                // Index 0 of this combo treats dpi as dots per inch, and index 1 treats it as dots
                // per centimetre; only conversions to or from dimension index 0 use the dpi.
                int pixelUnit = comboBoxEdit_pixelUnit.SelectedIndex;
                double dpi = Convert.ToDouble(spinEdit_Dpi.EditValue);
                switch (now)
                {
                    case 0:
                        switch (other)
                        {
                            case 1:
                                // Example: 800 at dpi 96 with pixelUnit 0 gives rad 1/96, so the
                                // width becomes about 8.33.
                                rad = pixelUnit == 0 ? 1 / dpi : CentToInch / dpi;
                                break;
                            case 2:
                                rad = pixelUnit == 0 ? InchToCent / dpi : 1 / dpi;
                                break;
                            case 3:
                                rad = pixelUnit == 0 ? InchToMill / dpi : CentToMill / dpi;
                                break;
                        }
                        break;
                    case 1:
                        switch (other)
                        {
                            case 0:
                                rad = pixelUnit == 0 ? dpi : InchToCent * dpi;
                                break;
                            case 2:
                                // Conversions between the three length units are fixed ratios and
                                // do not depend on the dpi.
                                rad = InchToCent;
                                break;
                            case 3:
                                rad = InchToMill;
                                break;
                        }
                        break;
                    case 2:
                        switch (other)
                        {
                            case 0:
                                rad = pixelUnit == 0 ? CentToInch * dpi : dpi;
                                break;
                            case 1:
                                rad = CentToInch;
                                break;
                            case 3:
                                rad = CentToMill;
                                break;
                        }
                        break;
                    case 3:
                        switch (other)
                        {
                            case 0:
                                rad = pixelUnit == 0 ? MillToInch * dpi : MillToCent * dpi;
                                break;
                            case 1:
                                rad = MillToInch;
                                break;
                            case 2:
                                rad = MillToCent;
                                break;
                        }
                        break;
                }
                
                // Raised before the sizes are written so the aspect handlers do not run; they
                // would read the new values through Convert.ToInt32 and round them.
                isChange = true;
                double width = Convert.ToDouble(spinEdit_Width.EditValue);
                double height = Convert.ToDouble(spinEdit_Height.EditValue);

                // Both sides are scaled by the same factor, so the aspect ratio survives up to
                // floating-point error. A length unit keeps fractional values (two decimals), so converting
                // back to pixels restores them within dpi/200 pixels.
                spinEdit_Width.Properties.IsFloatValue = spinEdit_Height.Properties.IsFloatValue = other != 0;
                spinEdit_Width.EditValue = width * rad;
                spinEdit_Height.EditValue = height * rad;
                isChange = false;
            }
        }

        private void comboBoxEdit_pixelUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the dpi value is rescaled here; the width and height stay as they are.
            switch (comboBoxEdit_pixelUnit.SelectedIndex)
            {
                case 0:
                    // Example: 37.8 dots per centimetre times 2.54 gives about 96 dots per inch;
                    // case 1 does the reverse.
                    spinEdit_Dpi.EditValue = Convert.ToDouble(spinEdit_Dpi.EditValue) * InchToCent;
                    break;
                case 1:
                    spinEdit_Dpi.EditValue = Convert.ToDouble(spinEdit_Dpi.EditValue) / InchToCent;
                    break;
                default:
                    break;
            }
        }

        private void buttonEdit_ResultPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            SaveFileDialog saveFileDlg = new System.Windows.Forms.SaveFileDialog();

            saveFileDlg.Filter = "BMP|*.bmp|JPG|*.jpg|PNG|*.png";

            // The path changes only when the user confirms the dialog; cancelling keeps the
            // earlier path.
            if (DialogResult.OK == saveFileDlg.ShowDialog())
            {
                path = saveFileDlg.FileName;
                buttonEdit_ResultPath.Text = path;
            }
            saveFileDlg.Dispose();
        }

        private void spinEdit_Height_EditValueChanged(object sender, EventArgs e)
        {
            if (!isChange)
            {
                try
                {
                    // Convert.ToInt32 rounds a fractional value, and any conversion failure falls
                    // into the empty catch, so the width is left unchanged.
                    int height = Convert.ToInt32(spinEdit_Height.EditValue);

                    if (scaleHW > 0)
                    {
                        isChange = true;
                        // Example: with scaleHW 0.75, a height of 600 gives a width of 800.
                        spinEdit_Width.EditValue = Math.Round(height / scaleHW);
                        isChange = false;
                    }
                }
                catch
                {
                }
            }
        }

        private void spinEdit_Width_EditValueChanged(object sender, EventArgs e)
        {
            if (!isChange)
            {
                try
                {
                    int width = Convert.ToInt32(spinEdit_Width.EditValue);

                    // With scaleHW at 0 the height is left as it is.
                    if (scaleHW > 0)
                    {
                        isChange = true;
                        // Example: with scaleHW 0.75, a width of 1000 gives a height of 750.
                        spinEdit_Height.EditValue = Math.Round(width * scaleHW);
                        isChange = false;
                    }
                }
                catch
                {
                }
            }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Both checks show a message and return, which leaves the dialog open for another try.
            if (string.IsNullOrEmpty(path))
            {
                XMessageBox.Information(Resources.String_SetValidPath);
                return;
            }

            // An existing file is never overwritten; the user must pick a new name.
            if (File.Exists(path))
            {
                // 文件已存在
                XMessageBox.Information(Resources.String_ReSetPath);
                return;
            }

            if (outPut != null)
            {
                // Only the index of comboBoxEdit_Unit1 is passed, because both unit combos are
                // kept on the same index. Convert.ToUInt32 rounds fractional sizes that a length
                // unit leaves in the editors.
                outPut.SetImageInfo(path,
                        Convert.ToUInt32(spinEdit_Width.EditValue), Convert.ToUInt32(spinEdit_Height.EditValue),
                        Convert.ToInt16(comboBoxEdit_Unit1.SelectedIndex),
                        Convert.ToInt16(comboBoxEdit_pixelUnit.SelectedIndex),
                        Convert.ToDouble(spinEdit_Dpi.EditValue),
                        checkEdit_IsShowOverlay.Checked
                    );

                // A result of zero or less counts as failure and keeps the dialog open.
                if (outPut.OutImage(false) <= 0)
                {
                    XMessageBox.Information(Resources.String_ExportFailed);
                    return;
                }
            }

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
