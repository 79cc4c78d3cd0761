/*
 * Edits a PipeModelInfo object in place. The constructor copies its two corner modes, the corner
 * parameter and two flags into the controls, and the combo handlers toggle fields and reset the
 * parameter to a default. The OK handler writes the control values back onto the same object and
 * sets DialogResult.OK. Callers read the result through PipeInfo, and only OK changes the object.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using RalteTec.G3DAnalysis.GeoModeling;
using RalteTec.TDEEditor.Plugin.Properties;

namespace RalteTec.TDEEditor
{
    public partial class PipeModelInfoForm : DevExpress.XtraEditors.XtraForm
    {
        private RalteTec.G3DAnalysis.GeoModeling.PipeModelInfo info;
        public PipeModelInfoForm(RalteTec.G3DAnalysis.GeoModeling.PipeModelInfo pipeModeInfo)
        {
            InitializeComponent();

            info = pipeModeInfo;
            // The enum value sits one above the combo index, so a stored value of 2 selects the
            // second item.
            comboBoxEdit_CBType.SelectedIndex = (int)pipeModeInfo.CBType - 1;
            comboBoxEdit_SMType.SelectedIndex = (int)pipeModeInfo.SMType - 1;
            // Assigned after both SelectedIndex lines because their change handlers can reset the
            // field to 30 or 3, which would overwrite the stored value.
            textEdit_CornerPara.EditValue = pipeModeInfo.CornerPara;
            checkEdit_IsDoubleCreate.Checked = pipeModeInfo.IsDoubleCreate;
            checkEdit_IsShowEdges.Checked = pipeModeInfo.IsShowEdges;
        }

        public RalteTec.G3DAnalysis.GeoModeling.PipeModelInfo PipeInfo
        {
            get { return info; }
        }

        //拐弯点处理方式
        private void comboBoxEdit_CBType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEdit_CBType.SelectedIndex == 0)
            {
                comboBoxEdit_SMType.Enabled = false;
                textEdit_CornerPara.Enabled = false;
            }
            else if (comboBoxEdit_CBType.SelectedIndex == 1)
            {
                comboBoxEdit_SMType.Enabled = true;
                textEdit_CornerPara.Enabled = true;
                // Picks the same default the smoothing handler uses for the current smoothing
                // index: 3 for index 1, otherwise 30.
                textEdit_CornerPara.EditValue = comboBoxEdit_SMType.SelectedIndex == 1 ? 3 : 30;
            }
        }

        private void comboBoxEdit_SMType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEdit_SMType.SelectedIndex == 0)
            {
                labelControl2.Text = Resources.String_TurningBasicAngle;
                textEdit_CornerPara.EditValue = 30;

            }
            else if (comboBoxEdit_SMType.SelectedIndex == 1)
            {
                labelControl2.Text = Resources.String_TurningSectionNumber;
                textEdit_CornerPara.EditValue = 3;

            }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // Reverses the constructor's mapping, so index 0 becomes enum value 1.
            info.CBType = (CornerBuildMode)comboBoxEdit_CBType.SelectedIndex + 1;
            info.SMType = (CornerSmootMode)comboBoxEdit_SMType.SelectedIndex + 1;
            // An empty box leaves the previous CornerPara in place.
            if (!string.IsNullOrEmpty(textEdit_CornerPara.Text))
                info.CornerPara = Convert.ToDouble(textEdit_CornerPara.Text);
            info.IsDoubleCreate = checkEdit_IsDoubleCreate.Checked;
            info.IsShowEdges = checkEdit_IsShowEdges.Checked;
            DialogResult = DialogResult.OK;
        }

        //拐弯参数控制
        private void textEdit_Thick_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Cancels any edit that is negative or cannot be converted to a double, while a null
            // value is let through.
            if (e.NewValue != null)
            {
                try
                {
                    double db = Convert.ToDouble(e.NewValue.ToString());
                    if (db < 0)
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
