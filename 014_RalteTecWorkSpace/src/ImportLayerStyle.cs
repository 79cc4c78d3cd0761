/*
 * A dialog that imports a saved style file into the map layer given at construction. The user
 * picks a path, which is held in the path box and read back through FileName, and ticks which
 * parts of the style to apply; StyleFlag turns those ticks into a bitmask. On OK the file is read
 * as UTF-8 text and passed with that mask to MapStyleTool.ImportLayerStyle. A version, layer-type
 * or missing-system-library result brings up a Yes/No prompt. The import call has already been
 * made when the prompt appears, and answering No only keeps the dialog open without setting
 * DialogResult.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using RalteTec.GeoMap;
using RalteTec.GeoObjects.Geometry;

using RalteTec.PlugUtility;
using RalteTec.WorkSpace.Plugin.Properties;
using RalteTec.WorkSpace.Plugin;
using RalteTec.GeoDataBase;
namespace RalteTec.WorkSpace
{
    internal partial class ImportLayerStyle : XtraForm
    {
        /// <summary>
        /// Layer that receives the imported style; the constructor stores it as given, without a
        /// null check.
        /// </summary>
        private RalteTec.GeoMap.MapLayer layer;
        

        public ImportLayerStyle(RalteTec.GeoMap.MapLayer layer)
        {
            InitializeComponent();
            this.layer = layer;
        }

        /// <summary>
        /// 样式文件位置
        /// </summary>
        public string FileName
        {
            get
            {
                return buttonEdit_Path.Text;
            }
            set
            {
                buttonEdit_Path.Text = value;
            }
        }

        /// <summary>
        /// Starts from 0 and ORs in one group of MapStyleTool bits per ticked box, so with nothing
        /// ticked the result is 0.
        /// </summary>
        public long StyleFlag
        {
            get
            {                
                // Because & binds tighter than |, the common part is (AttributeFlag with the SRS,
                // system-library and stat bits cleared) | DisAttFlag. The SRS and system-library
                // bits come back only through their own check boxes below.
                long flag = 0;
                //如果选择“公共属性设置”
                if (checkEdit_Common.Checked)
                {
                    //保留样式属性中本图层所独有的属性，如果不保留，则会影响到图层的显示
                    flag |= MapStyleTool.AttributeFlag & ~MapStyleTool.LyrSrsFlag & ~MapStyleTool.LyrSysLibFlag &
                            ~MapStyleTool.LyrStatFlag | MapStyleTool.DisAttFlag;
                }
                if (checkEdit_Label.Checked)
                {
                    flag |= MapStyleTool.LabelFlag;
                }
                if (checkEdit_Theme.Checked)
                {
                    flag |= MapStyleTool.ThemesFlag;
                }
                if (checkEdit_SRS.Checked)
                {
                    flag |= MapStyleTool.LyrSrsFlag;
                }
                if (checkEdit_SystemLibrary.Checked)
                {
                    flag |= MapStyleTool.LyrSysLibFlag;
                }

                return flag;
            }
        }
        #region 响应事件
        /// <summary>
        /// Only a dialog closed with OK changes the path; cancelling leaves the typed or earlier
        /// path as it was.
        /// </summary>
        private void buttonEdit_Path_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = Resources.String_LystyFilter;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    buttonEdit_Path.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// A missing file stops here with a message and no import. An empty path fails File.Exists
        /// the same way.
        /// </summary>
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            //判断样式文件是否存在
            if (!File.Exists(FileName))
            {
                XMessageBox.Information(Resources.String_StyleNotExist);
                return;
            }
            // Becomes false only when the user answers No to one of the mismatch prompts, which
            // keeps the dialog open.
            bool bok = true;

            // The whole file is read as UTF-8 and its text, not its path, is handed over. Any
            // return value other than the three mismatch codes checked below counts as success.
            long nFlag = MapStyleTool.ImportLayerStyle(layer, File.ReadAllText(FileName, Encoding.UTF8), StyleFlag, 0x01);
            if (nFlag == MapStyleTool.MatchErrorVersion)
            {
                if (XMessageBox.Information(Resources.String_AskWithStyNotMate, Resources.String_Tip, MessageBoxButtons.YesNo) == DialogResult.No)
                    bok = false;
            }
            else if (nFlag == MapStyleTool.MatchErrorLyrType)
            {
                if (XMessageBox.Information(Resources.String_AskWithLyNotMate, Resources.String_Tip, MessageBoxButtons.YesNo) == DialogResult.No)
                    bok = false;
            }
            else if (nFlag == MapStyleTool.MatchErrorNotFindSystemLib)
            {
                if (XMessageBox.Information(Resources.String_AskWithNoSysLib, Resources.String_Tip, MessageBoxButtons.YesNo) == DialogResult.No)
                    bok = false;
            }
            if (bok)
            {
                // Setting DialogResult before Close lets the code that called ShowDialog see OK.
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            // The Cancel button's DialogResult is Cancel and the form's CancelButton is this
            // button, so Esc ends the dialog with the same result.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }        
        #endregion
    }
}
