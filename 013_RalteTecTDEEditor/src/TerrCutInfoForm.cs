/*
 * Shows the terrain cut-line settings of a TerrainCutInfo in a dialog and writes them back only
 * when OK is clicked. The constructor keeps the caller's object, or a fresh default one if null,
 * and loads each field into its control. The OK handler copies every control back into that same
 * object and closes with DialogResult.OK, so Cancel leaves it untouched.
 */
using System;
using System.Windows.Forms;

using RalteTec.Scene3D;

namespace RalteTec.TDEEditor
{
    /// <summary>
    /// 三维地形剖面线相关属性
    /// </summary>
    public partial class TerrCutInfoForm : DevExpress.XtraEditors.XtraForm
    {
        private TerrainCutInfo terrainCutInfo;

        public TerrCutInfoForm(TerrainCutInfo info) {
            InitializeComponent();

            // The color combos are initialized before any SelectColorNumber is assigned below.
            this.colorSelectComboBox_CutLinClr.Init(null, null, true);
            this.colorSelectComboBox_GraphClr.Init(null, null, true);
            this.colorSelectComboBox_GraphLinClr.Init(null, null, true);

            this.terrainCutInfo = info;
            if (null == this.terrainCutInfo)
                this.terrainCutInfo = new TerrainCutInfo();

            this.colorSelectComboBox_CutLinClr.SelectColorNumber = this.terrainCutInfo.CutLinClr;
            this.textEdit_LinWidth.EditValue = this.terrainCutInfo.LinWidth;
            // ShowSection is stored as an int; any value above zero counts as checked, and OK
            // writes back 1 or 0.
            this.checkEdit_ShowCutSur.Checked = this.terrainCutInfo.ShowSection > 0 ? true : false;

            // SampleState is used directly as an index into the combo's two items.
            this.comboBoxEdit_SampleState.SelectedIndex = this.terrainCutInfo.SampleState;

            this.spinEdit_SamplePntNum.Text = this.terrainCutInfo.SamplePntNum.ToString();

            this.colorSelectComboBox_GraphClr.SelectColorNumber = this.terrainCutInfo.GraphClr;
            this.colorSelectComboBox_GraphLinClr.SelectColorNumber = this.terrainCutInfo.GraphLinClr;
        }
        /// <summary>
        /// 获取地形剖面线参数信息
        /// </summary>
        public TerrainCutInfo Info
        {
            get { return this.terrainCutInfo; }
        }

       

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            this.terrainCutInfo.CutLinClr = this.colorSelectComboBox_CutLinClr.SelectColorNumber;
            // Empty text keeps the previous width; otherwise the edit-time check below has already
            // rejected negative or unparsable input.
            if (!string.IsNullOrEmpty(this.textEdit_LinWidth.Text))
                this.terrainCutInfo.LinWidth = Convert.ToDouble(this.textEdit_LinWidth.Text);
            this.terrainCutInfo.ShowSection = this.checkEdit_ShowCutSur.Checked ? 1 : 0;
            this.terrainCutInfo.SampleState = this.comboBoxEdit_SampleState.SelectedIndex;
            // The spin editor's designer range is 50 to 150.
            this.terrainCutInfo.SamplePntNum = Convert.ToInt32(this.spinEdit_SamplePntNum.EditValue);
            this.terrainCutInfo.GraphClr = this.colorSelectComboBox_GraphClr.SelectColorNumber;
            this.terrainCutInfo.GraphLinClr = this.colorSelectComboBox_GraphLinClr.SelectColorNumber;

            this.DialogResult = DialogResult.OK;
        }


        private void textEdit_LinWidth_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Blank values are allowed through; anything else must parse as a non-negative double
            // or the keystroke is cancelled, e.g. "-1" or "abc".
            if (null != e.NewValue && (!string.IsNullOrEmpty(e.NewValue.ToString())))
            {
                try
                {
                    double value = Convert.ToDouble(e.NewValue.ToString());
                    if (value < 0)
                        e.Cancel = true;
                }
                catch
                {
                    e.Cancel = true;
                }
            }
        }

    }
}
