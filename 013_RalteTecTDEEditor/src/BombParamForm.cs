/*
 * Edits the explosion settings of a scene and hands them back through BombInfo and IsAllScene. The
 * constructor fills the controls from a given BombInfo, or builds default settings when none is
 * given. The style combo's change handler enables the axis combo and the distance box only for
 * style index 2. The OK handler writes the control values into bombInfo and sets DialogResult. The
 * three number boxes share one changing handler that checks each edit as it is typed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RalteTec.TDEEditor
{
    public partial class BombParamForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// When info is null, the controls are not filled from the defaults built below. OK then
        /// overwrites those defaults with whatever the controls hold.
        /// </summary>
        public BombParamForm(RalteTec.Scene3D.BombInfo info,bool isAll = true)
        {
            InitializeComponent();
            isAllScene = isAll;
            if (info != null)
            {
                bombInfo = info;

                // The combo index is the enum value cast to int, so the combo items must stay in
                // the same order as BombType. The same holds for the axis combo and AxisDirection.
                comboBoxEdit_Style.SelectedIndex = (int)info.CurBombStyle;
                comboBoxEdit_Axial.Enabled = comboBoxEdit_Style.SelectedIndex == 2;
                comboBoxEdit_Axial.SelectedIndex = (int)info.AxisType;

                textEdit_Distance.Text = info.ExpDis.ToString();
                textEdit_FrameNum.Text = info.BombFrameNum.ToString();
                textEdit_RadioScale.Text = info.RadioScale.ToString();
            }
            else
            {
                bombInfo = new RalteTec.Scene3D.BombInfo();
                bombInfo.CurBombStyle = RalteTec.Scene3D.BombType.B_EXPLODE;
                bombInfo.AxisType = RalteTec.Scene3D.AxisDirection.ANYAXIS;
                bombInfo.ExpDis = 50;
                bombInfo.BombFrameNum = 20;
                bombInfo.RadioScale = 2.0f;
            }
        }

        private RalteTec.Scene3D.BombInfo bombInfo = null;

        public RalteTec.Scene3D.BombInfo BombInfo
        {
            get { return bombInfo; }
        }

        private bool isAllScene = true;

        public bool IsAllScene
        {
            get { return isAllScene; }
        }

        private void comboBoxEdit_Style_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxEdit_Axial.Enabled = comboBoxEdit_Style.SelectedIndex == 2;
            textEdit_Distance.Enabled = comboBoxEdit_Style.SelectedIndex == 2;
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // A selected index of 2 becomes the BombType whose value is 2.
            bombInfo.CurBombStyle = (RalteTec.Scene3D.BombType)comboBoxEdit_Style.SelectedIndex;
            bombInfo.AxisType = (RalteTec.Scene3D.AxisDirection)comboBoxEdit_Axial.SelectedIndex;

            // The changing handler rejects bad text as it is typed but lets a box be emptied; an
            // empty box keeps the value it had.
            if (textEdit_Distance.Text != "")
                bombInfo.ExpDis = Convert.ToSingle(textEdit_Distance.Text);

            if (textEdit_FrameNum.Text != "")
                bombInfo.BombFrameNum = Convert.ToInt32(textEdit_FrameNum.EditValue);

            if (textEdit_RadioScale.Text != "")
                bombInfo.RadioScale = Convert.ToSingle(textEdit_RadioScale.Text);

            // The first radio item (index 0) sets IsAllScene to true, and any other selection sets
            // it to false.
            isAllScene = (radioGroup1.SelectedIndex == 0);

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// This handler is shared by Distance, FrameNum and RadioScale. It rejects any edit that
        /// does not parse as a number (a whole number for FrameNum), or that is negative. An empty
        /// value is allowed through.
        /// </summary>
        private void textEdit_Distance_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue != null && !string.IsNullOrEmpty(e.NewValue.ToString()))
            {
                try
                {
                    // FrameNum text goes through Convert.ToInt32, so "2.5" throws and the edit is
                    // rejected. The other two boxes accept "2.5" as a double.
                    double value = sender == textEdit_FrameNum ? Convert.ToInt32(e.NewValue.ToString()) : Convert.ToDouble(e.NewValue.ToString());
                    // For example, "-3" parses to -3 and is cancelled. A lone "-" fails to parse
                    // and is cancelled in the catch.
                    if (value < 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                catch
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
    }
}
