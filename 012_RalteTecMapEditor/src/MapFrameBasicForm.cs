/*
 * Collects a map sheet number, either typed in or computed from a longitude, latitude and scale,
 * together with a title and two corner notes, and then builds a map frame into a new FrameXcls at
 * the chosen path under the class name shown. The radio group decides which inputs are enabled,
 * and each branch refreshes the class-name box from its own input. Edit-changing handlers cap the
 * text fields by their byte length in GB2312 through ControlLength. On OK the sheet number is
 * checked and its range and standard spatial reference are computed; a CommonMapDecoration is then
 * filled in and drawn onto a DataCanvas built over the FrameXcls layers.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;
using RalteTec.GeoObjects.SpatialRef;
using RalteTec.PlugUtility;
using RalteTec.UI.Controls;

namespace RalteTec.MapEditor
{
    public partial class MapFrameBasicForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The eight scales follow the same order as the eight scale combo items, so a combo index
        /// picks its scale directly.
        /// </summary>
        int[] basicScales = new int[8];
        /// <summary>
        /// May be null, and in that case Load turns off and disables the save-to-map option.
        /// </summary>
        Map currentMap;
        public MapFrameBasicForm(Map curMap)
        {
            InitializeComponent();

            basicScales[0] = 5000;
            basicScales[1] = 10000;
            basicScales[2] = 25000;
            basicScales[3] = 50000;
            basicScales[4] = 100000;
            basicScales[5] = 250000;
            basicScales[6] = 500000;
            basicScales[7] = 1000000;

            currentMap = curMap;
        }

        /// <summary>
        /// Returns false and leaves text alone when its GB2312 byte count fits maxLength; otherwise
        /// it warns, truncates text in place and trims it. Truncation walks the UTF-16LE bytes:
        /// each low byte counts one, and a high byte counts one more only when it is nonzero, so
        /// ASCII counts 1 and wider characters count 2. Example with maxLength 3 and "a中b": the
        /// count reaches 3 at the high byte of 中, i stops at 4, and the result is "a中".
        /// </summary>
        private bool ControlLength(ref string text, int maxLength)
        {
            Encoding currentEncoding = Encoding.GetEncoding("GB2312");
            byte[] byteArray = currentEncoding.GetBytes(text.ToString());
            if (byteArray.Length <= maxLength)
            {
                return false;
            }

            XMessageBox.Information(string.Format(Plugin.Properties.Resources.String_LongMaxLength, maxLength));

            byte[] byteArrayUnicode = Encoding.Unicode.GetBytes(text);
            int curByteLength = 0;
            int i = 0;
            while (i < byteArrayUnicode.GetLength(0) && curByteLength < maxLength)
            {
                if (i % 2 == 0)
                {
                    curByteLength++;
                }
                else
                {
                    if (byteArrayUnicode[i] > 0)
                    {
                        curByteLength++;
                    }
                }
                i++;
            }
            // An odd i means the limit was reached on a character's low byte. Example with
            // maxLength 2 and "a中": i stops at 3, byte 3 is nonzero, so i drops to 2 and only "a"
            // is kept. A zero high byte instead moves i forward to include the rest of that
            // one-byte character.
            if (i % 2 == 1)
            {
                if (byteArrayUnicode[i] > 0)
                {
                    i--;
                }
                else
                {
                    i++;
                }
            }
            text = Encoding.Unicode.GetString(byteArrayUnicode, 0, i);
            text = text.Trim();
            return true;
        }
        /// <summary>
        /// Runs the radio handler once so the enabled states and the class name match the first
        /// selection before the user changes anything.
        /// </summary>
        private void MapFrameBasicForm_Load(object sender, EventArgs e)
        {
            radioGroup_BaseInfo_SelectedIndexChanged(sender, e);
            if (currentMap == null)
            {
                checkEdit_SaveToMap.Checked = false;
                checkEdit_SaveToMap.Enabled = false;
            }
        }

        /// <summary>
        /// Index 0 means the sheet number is typed directly, and any other index means longitude,
        /// latitude and scale. Each branch calls the matching handler so the class name follows
        /// whichever input is active.
        /// </summary>
        private void radioGroup_BaseInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioGroup_BaseInfo.SelectedIndex == 0)
            {
                this.textEdit_Tfh.Enabled = true;
                this.comboBoxEdit_Scale.Enabled = false;
                this.textEdit_Lon.Enabled = false;
                this.textEdit_Lat.Enabled = false;
                this.labelControlLon.Enabled = false;
                this.labelControlLat.Enabled = false;
                this.labelControlUnit1.Enabled = false;
                this.labelControlUnit2.Enabled = false;

                textEdit_Tfh_EditValueChanged(sender, e);
            }
            else
            {
                this.textEdit_Tfh.Enabled = false;
                this.comboBoxEdit_Scale.Enabled = true;
                this.textEdit_Lon.Enabled = true;
                this.textEdit_Lat.Enabled = true;
                this.labelControlLon.Enabled = true;
                this.labelControlLat.Enabled = true;
                this.labelControlUnit1.Enabled = true;
                this.labelControlUnit2.Enabled = true;

                comboBoxEdit_Scale_SelectedIndexChanged(sender, e);
            }
        }
        /// <summary>
        /// An empty sheet number still gives "Frame_".
        /// </summary>
        private void textEdit_Tfh_EditValueChanged(object sender, EventArgs e)
        {
            this.textEdit_ClsName.Text = "Frame_" + this.textEdit_Tfh.Text;
        }

        /// <summary>
        /// 25000 gets the special name Frame_2w5. Other scales of 10000 or more use integer
        /// division by 10000, so 250000 gives Frame_25w and 1000000 gives Frame_100w. 5000 gives
        /// Frame_5000.
        /// </summary>
        private void comboBoxEdit_Scale_SelectedIndexChanged(object sender, EventArgs e)
        {
            int tmpScale = basicScales[comboBoxEdit_Scale.SelectedIndex];
            if (tmpScale == 25000)
            {
                this.textEdit_ClsName.Text = "Frame_2w5";
            }
            else if (tmpScale >= 10000)
            {
                this.textEdit_ClsName.Text = "Frame_" + (tmpScale / 10000) + "w";
            }
            else
            {
                this.textEdit_ClsName.Text = "Frame_" + tmpScale;
            }
        }

        /// <summary>
        /// The path text changes only when the folder dialog returns OK.
        /// </summary>
        private void buttonEdit_URL_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            GDBSelectFolderDialog dlg = new GDBSelectFolderDialog();
            dlg.FolderType = FolderType.GDBPath;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                buttonEdit_URL.Text = dlg.SelectedPath;
            }
        }
        /// <summary>
        /// Caps the sheet number at 31 GB2312 bytes. The handler is removed while NewValue is
        /// replaced and added back afterwards, so any change event raised by that assignment does
        /// not run the check again.
        /// </summary>
        private void textEdit_Tfh_EditValueChanging(object sender, ChangingEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit txt = sender as DevExpress.XtraEditors.TextEdit;
            string text = Convert.ToString(e.NewValue);
            if (ControlLength(ref text, 31))
            {
                txt.EditValueChanging -= new ChangingEventHandler(textEdit_Tfh_EditValueChanging);
                e.NewValue = text;

                txt.EditValueChanging += new ChangingEventHandler(textEdit_Tfh_EditValueChanging);
            }
        }

        /// <summary>
        /// Same 31-byte cap and detach/reattach pattern, applied to the title.
        /// </summary>
        private void textEdit_Title_EditValueChanging(object sender, ChangingEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit txt = sender as DevExpress.XtraEditors.TextEdit;
            string text = Convert.ToString(e.NewValue);
            if (ControlLength(ref text, 31))
            {
                txt.EditValueChanging -= new ChangingEventHandler(textEdit_Title_EditValueChanging);
                e.NewValue = text;

                txt.EditValueChanging += new ChangingEventHandler(textEdit_Title_EditValueChanging);
            }
        }

        /// <summary>
        /// The corner notes allow 127 bytes, through the same pattern.
        /// </summary>
        private void memoEdit_LBNote_EditValueChanging(object sender, ChangingEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit txt = sender as DevExpress.XtraEditors.TextEdit;
            string text = Convert.ToString(e.NewValue);
            if (ControlLength(ref text, 127))
            {
                txt.EditValueChanging -= new ChangingEventHandler(memoEdit_LBNote_EditValueChanging);
                e.NewValue = text;

                txt.EditValueChanging += new ChangingEventHandler(memoEdit_LBNote_EditValueChanging);
            }
        }

        private void memoEdit_RBNote_EditValueChanging(object sender, ChangingEventArgs e)
        {
            DevExpress.XtraEditors.TextEdit txt = sender as DevExpress.XtraEditors.TextEdit;
            string text = Convert.ToString(e.NewValue);
            if (ControlLength(ref text, 127))
            {
                txt.EditValueChanging -= new ChangingEventHandler(memoEdit_RBNote_EditValueChanging);
                e.NewValue = text;

                txt.EditValueChanging += new ChangingEventHandler(memoEdit_RBNote_EditValueChanging);
            }
        }
        /// <summary>
        /// Every validation failure shows a message and returns with the dialog still open.
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            string frmNo;
            string warningStr;
            if (radioGroup_BaseInfo.SelectedIndex == 0)
            {
                frmNo = this.textEdit_Tfh.Text;
                warningStr = Plugin.Properties.Resources.String_InvalidTfh;
            }
            else
            {
                double x, y;
                if (!double.TryParse(this.textEdit_Lon.Text, out x) || !double.TryParse(this.textEdit_Lat.Text, out y))
                {
                    XMessageBox.Information(Plugin.Properties.Resources.String_InvalidLonLat);
                    return;
                }
                // The combo index becomes a ScaleType as index + 1 + index/5: indices 0 to 4 give
                // 1 to 5, and indices 5 to 7 give 7 to 9, so the value 6 is skipped. Index 5
                // (250000), for example, gives 7.
                frmNo = FrmNoUtility.CalFrmNoByLonLat(x, y, (ScaleType)(this.comboBoxEdit_Scale.SelectedIndex + 1 + this.comboBoxEdit_Scale.SelectedIndex / 5), true, true);
                warningStr = Plugin.Properties.Resources.String_InvalidLonLat;
            }

            // The number is normalised by removing spaces and uppercasing. A sheet that cannot be
            // parsed, has Type_None, is not North, or is at Scale_20w is rejected; Scale_20w has
            // no entry in basicScales.
            FrmNoInfo fnInfo = FrmNoUtility.ParseFrmNoInfo(frmNo.Replace(" ", "").ToUpper());
            if (fnInfo == null || fnInfo.Type == MapFrmType.Type_None || false == fnInfo.North || fnInfo.Scale == ScaleType.Scale_20w)
            {
                XMessageBox.Information(warningStr);
                return;
            }

            // Reverses the shift used at the combo conversion. Values below Scale_20w subtract 1,
            // and the others subtract 2, so ScaleType 7 maps back to basicScales[5] = 250000.
            int basicMapScales = 0;
            if ((int)fnInfo.Scale < (int)ScaleType.Scale_20w)
            {
                basicMapScales = basicScales[(int)fnInfo.Scale - 1];
            }
            else
            {
                basicMapScales = basicScales[(int)fnInfo.Scale - 2];
            }

            // The range is computed from the same normalised sheet number that was parsed above.
            Rect rect = FrmNoUtility.CalRangeByFrmNo(frmNo.Replace(" ", "").ToUpper());
            if (rect == null)
            {
                XMessageBox.Information(warningStr);
                return;
            }

            // The standard spatial reference is chosen from the western edge of the range and the
            // basic scale.
            SRefData spatialRef = FrameTool.GetStdSrs(rect.XMin, basicMapScales);

            FrameXcls frameXcls = new FrameXcls();
            // The current map is passed only when save-to-map is checked. If Create fails, the
            // handler returns before any decoration is made.
            if (!frameXcls.Create(this.buttonEdit_URL.Text, this.textEdit_ClsName.Text, checkEdit_SaveToMap.Checked ? currentMap : null))
            {
                return;
            }
            CommonMapDecoration newFrame = new CommonMapDecoration();
            DataCanvas can = new DataCanvas(frameXcls.GetReg(), frameXcls.GetLin(), frameXcls.GetPnt(), frameXcls.GetAnn());

            // Init runs before GetDefaultInfo, and the range is given in latitude/longitude
            // seconds.
            newFrame.Init(spatialRef, rect, SRefLenUnit.SRef_Lat_Lon_Second, basicMapScales);

            CommonDecorationInfo tmpInfo = newFrame.GetDefaultInfo(basicMapScales);
            tmpInfo.MainTitle = this.textEdit_Title.Text;
            tmpInfo.SubTitle = frmNo.ToUpper();
            tmpInfo.LBNote = this.memoEdit_LBNote.Text;
            tmpInfo.RBNote = this.memoEdit_RBNote.Text;
            tmpInfo.SubTitle = FrmNoUtility.CalFrmNoByLonLat(rect.XMin, rect.YMin, fnInfo.Scale, true, true);
            // The eight link-table cells each take a corner of the range and a pair of
            // CalFrmNoByLonLat flags. The remaining scale and position come from the parsed sheet.
            tmpInfo.LinkTableCB = FrmNoUtility.CalFrmNoByLonLat(rect.XMin, rect.YMin, fnInfo.Scale, true, false);
            tmpInfo.LinkTableCT = FrmNoUtility.CalFrmNoByLonLat(rect.XMin, rect.YMax, fnInfo.Scale, true, true);
            tmpInfo.LinkTableLB = FrmNoUtility.CalFrmNoByLonLat(rect.XMin, rect.YMin, fnInfo.Scale, false, false);
            tmpInfo.LinkTableLC = FrmNoUtility.CalFrmNoByLonLat(rect.XMin, rect.YMin, fnInfo.Scale, false, true);
            tmpInfo.LinkTableLT = FrmNoUtility.CalFrmNoByLonLat(rect.XMin, rect.YMax, fnInfo.Scale, false, true);
            tmpInfo.LinkTableRB = FrmNoUtility.CalFrmNoByLonLat(rect.XMax, rect.YMin, fnInfo.Scale, true, false);
            tmpInfo.LinkTableRC = FrmNoUtility.CalFrmNoByLonLat(rect.XMax, rect.YMin, fnInfo.Scale, true, true);
            tmpInfo.LinkTableRT = FrmNoUtility.CalFrmNoByLonLat(rect.XMax, rect.YMax, fnInfo.Scale, true, true);
            newFrame.SetInfo(tmpInfo);

            // The spatial reference is written only when Make succeeds, but frameXcls is closed on
            // both paths.
            if (!newFrame.Make(can))
            {
                XMessageBox.Information(Plugin.Properties.Resources.String_CreateFrameFail);
            }
            else
            {
                frameXcls.SetSrs(spatialRef);
            }
            frameXcls.Close();

            // Closes even after a failed Make; the button's DialogResult is OK.
            Close();
        }

        private void simpleButton_Cancle_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
