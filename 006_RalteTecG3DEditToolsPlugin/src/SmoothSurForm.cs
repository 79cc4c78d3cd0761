/*
 * Settings dialog for surface smoothing, in which an optional constraint file path is chosen.
 * Ticking the check box enables the path editor, whose button picks a point, line or surface
 * feature class through a GDB open-file dialog, and GetUrl hands that path back. OK and Cancel
 * only set DialogResult, which tells a caller using ShowDialog which button closed the form.
 */
using System;

using RalteTec.GeoObjects;

using System.Windows.Forms;
using RalteTec.Edit3DTools;
using RalteTec.G3DMappingBase;
using RalteTec.PluginEngine;
using RalteTec.G3DAnalysis;


namespace RalteTec.G3DEditTools.Plugin
{
    /// <summary>
    /// 光滑面相关参数窗口
    /// </summary>
    public partial class SmoothSurForm : DevExpress.XtraEditors.XtraForm
    {
        #region 类初始化

        /// <summary>
        /// 初始化光滑面的窗口变量
        /// </summary>
        public SmoothSurForm()
        {
            InitializeComponent();
            // The editor starts disabled to match the unticked check box, and
            // checkEdit_Pnt_CheckedChanged keeps the two in step afterward.
            buttonEdit_Pnt.Enabled = false;
        }

        /// <summary>
        /// 取出设置的数据
        /// </summary>
        /// <param name="strUrl"></param>
        public void GetUrl(ref string strUrl)
        {
            // Returns the text only while the check box is ticked, so a path chosen earlier is not
            // returned after the box is unticked.
            strUrl = checkEdit_Pnt.Checked ? buttonEdit_Pnt.Text : string.Empty;
        }
        #endregion

        #region 事件

        private void buttonEdit_Pnt_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            //打开点文件路径
            RalteTec.UI.Controls.GDBOpenFileDialog oOpenFile = new RalteTec.UI.Controls.GDBOpenFileDialog();
            oOpenFile.Title = "打开";
            string strFilter = "点、线、面简单要素类|sfclsp;sfclsl;sfclss;";
            oOpenFile.Filter = strFilter;
            oOpenFile.Multiselect = false;
            // When the dialog is cancelled, the previous text in the editor is kept.
            if (oOpenFile.ShowDialog() == DialogResult.OK)
            {
                buttonEdit_Pnt.Text = oOpenFile.FileName;
            }
            // The dialog is disposed right after use, since the chosen path is already held in the
            // editor's text.
            oOpenFile.Dispose();
            oOpenFile = null;
        }

        private void checkEdit_Pnt_CheckedChanged(object sender, EventArgs e)
        {
            buttonEdit_Pnt.Enabled = checkEdit_Pnt.Checked;
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
