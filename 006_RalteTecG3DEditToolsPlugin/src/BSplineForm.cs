/*
 * Dialog that shows three integer parameters, prefilled by the constructor, and returns them
 * through GetParam once OK or Cancel has set DialogResult.
 */
using System;
using System.Windows.Forms;
using  DevExpress.XtraEditors;
using RalteTec.G3DMappingBase;
using DevExpress.Utils;
namespace RalteTec.G3DEditTools.Plugin
{
    public partial class BSplineForm : XtraForm
    {
        public BSplineForm(int layNum, int m, int n)
        {
            InitializeComponent();
            textEdit_Lay.Text = layNum.ToString();
            textEdit_X.Text = m.ToString();
            textEdit_Y.Text = n.ToString();
        }
        /// <summary>
        /// Each ref argument is overwritten even when parsing fails, because int.TryParse writes 0
        /// then; for example, a blank X box gives M = 0. The designer's [0-9]+ masks keep signs and
        /// letters out of the boxes.
        /// </summary>
        public void GetParam(ref int LayNum, ref int M, ref int N)
        {
            int.TryParse(textEdit_Lay.Text, out LayNum);
            int.TryParse(textEdit_X.Text, out M);
            int.TryParse(textEdit_Y.Text, out N);
        }
        private void button_OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
