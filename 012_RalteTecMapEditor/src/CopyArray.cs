/*
 * Dialog that collects the parameters for an array copy: row and column counts, row and column
 * gaps, and an angle. On Load, the stored fields are written into the spin editors. OK reads the
 * editors back into the fields, which the read-only properties expose, then closes with
 * DialogResult.OK. Cancel closes without touching the fields. The EditValueChanging handlers
 * cancel edits whose text does not parse.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace RalteTec.MapEditor
{
    internal partial class CopyArray : DevExpress.XtraEditors.XtraForm
    {
        #region 属性
        /// <summary>
        /// The fields change only on OK, so Load shows either these defaults or the last confirmed
        /// values.
        /// </summary>
        private int row = 2;
        public int Row
        {
            get { return row; }
        }

        private int col = 2;
        public int Col
        {
            get { return col; }
        }

        private double rowGap = 10;
        public double RowGap
        {
            get { return rowGap; }
        }

        private double colGap = 10;
        public double ColGap
        {
            get { return colGap; }
        }

        private double angle = 0;
        public double Angle
        {
            get { return angle; }
        }
        #endregion

        #region 构造函数
        public CopyArray()
        {
            this.InitializeComponent();
        }
        #endregion

        #region 事件
        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // The (int) casts truncate the decimal editor values toward zero. The designer limits
            // rows and columns to 1 to 100.
            this.row = (int)this.spinEdit_Row.Value;
            this.col = (int)this.spinEdit_Column.Value;
            this.rowGap = Convert.ToDouble(this.spinEdit_RowGap.Value);
            this.colGap = Convert.ToDouble(this.spinEdit_ColumnGap.Value);
            this.angle = Convert.ToDouble(this.spinEdit_Angle.Value);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void CopyArray_Load(object sender, EventArgs e)
        {
            this.spinEdit_Row.Value = this.row;
            this.spinEdit_Column.Value = this.col;
            this.spinEdit_RowGap.Value = Convert.ToDecimal(this.rowGap);
            this.spinEdit_ColumnGap.Value = Convert.ToDecimal(this.colGap);
            this.spinEdit_Angle.Value = Convert.ToDecimal(this.angle);
        }

        /// <summary>
        /// A change is rejected when its text is not an integer or is below 1. For example, "0" and
        /// "2.5" are both cancelled. A null new value is let through.
        /// </summary>
        private void spinEdit_RowColumn_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                bool toCancel = false;

                string value = e.NewValue.ToString();
                int intValue = 0;
                try
                {
                    intValue = Convert.ToInt32(value);
                }
                catch
                {
                    toCancel = true;
                }
                // If parsing threw, intValue is still 0, so this check cancels the change as well.
                if (intValue < 1)
                {
                    toCancel = true;
                }

                if (toCancel)
                {
                    ((System.ComponentModel.CancelEventArgs)(e)).Cancel = true;
                }
            }
        }

        /// <summary>
        /// This only requires that the value parse as a double. The editors' MinValue and MaxValue
        /// set the range.
        /// </summary>
        private void spinEdit_RowColumnGap_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (e.NewValue != null)
            {
                bool toCancel = false;

                string value = e.NewValue.ToString();
                try
                {
                    Convert.ToDouble(value);
                }
                catch
                {
                    toCancel = true;
                }

                if (toCancel)
                {
                    ((System.ComponentModel.CancelEventArgs)(e)).Cancel = true;
                }
            }
        }
        #endregion
    }
}
