/*
 * Modal dialog in which the user picks one of four measurement kinds; after an OK result the
 * caller reads MeasureType, the zero-based index of the selected radio item.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RalteTec.GISControl;
namespace RalteTec.TDEEditor
{
    public partial class DistanceMeasureForm : XtraForm
    {
        public DistanceMeasureForm()
        {
            InitializeComponent();
        }

        public int MeasureType
        {
            get
            {
                return radioGroup1.SelectedIndex;
            }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
