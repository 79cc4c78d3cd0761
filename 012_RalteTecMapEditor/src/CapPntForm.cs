/*
 * Collects the settings for a snapping operation: one of five snap modes picked from check boxes
 * that share one radio group, a distance or a numerator/denominator ratio, and whether to add a
 * point. Toggling a mode enables only the text fields that mode uses. The text fields reject any
 * edit that is not a positive number, and OK checks the active mode's value before closing the
 * dialog. Callers read SnapMethod, Distance, Ratio and AddPntOnGeneratrix after it returns.
 */
using System;
using System.Windows.Forms;
using RalteTec.GISControl;
using RalteTec.GeoMap;
using RalteTec.GeoDataBase;
using RalteTec.GeoObjects;
using RalteTec.WorkSpaceEngine;
using RalteTec.PluginEngine;
using RalteTec.PlugUtility;
using RalteTec.MapEditor.Plugin.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
namespace RalteTec.MapEditor
{
    public partial class CapPntForm : DevExpress.XtraEditors.XtraForm
    {
        public CapPntForm()
        {
            InitializeComponent();
        }

        public int SnapMethod
        {
            get
            {
                // Defaults to 1 when nothing is checked; the checks run in a fixed order, so the
                // first checked box decides, e.g. only checkEditByScale checked gives 5.
                int snapMethod = 1;
                if (this.checkEditVertical.Checked)
                {
                    snapMethod = 1;
                }
                else if (this.checkEditMiddle.Checked)
                {
                    snapMethod = 2;
                }
                else if (this.checkEditPntOnLine.Checked)
                {
                    snapMethod = 3;
                }
                else if (this.checkEditByDistance.Checked)
                {
                    snapMethod = 4;
                }
                else if (this.checkEditByScale.Checked)
                {
                    snapMethod = 5;
                }

                return snapMethod;
            }
        }

        public double Distance
        {
            get
            {
                double distance = 0.0;
                // Empty or non-numeric text makes Convert throw, and the catch turns that into 0.0
                // instead of an exception.
                try
                {
                    distance = Convert.ToDouble(this.textEditDistance.Text);
                }
                catch
                {
                    distance = 0.0;
                }
                return distance;
            }
        }

        public double Ratio
        {
            get
            {
                double ratio = 1.0;
                // For example "1" over "4" gives 0.25; a parse failure falls back to 1.0, and a
                // zero denominator gives Infinity rather than an exception.
                try
                {
                    ratio = Convert.ToDouble(this.textEditNumerator.Text) / Convert.ToDouble(this.textEditDenominator.Text);
                }
                catch
                {
                    ratio = 1.0;
                }
                return ratio;
            }
        }

        public bool AddPntOnGeneratrix
        {
            get
            {
                return this.checkEditAddPnt.Checked;
            }
        }
        
        private void checkEdit_CheckedChanged(object sender, EventArgs e)
        {
            CheckEdit checkEdit = sender as CheckEdit;
            // The vertical, middle and point-on-line modes fall to the else branch and disable all
            // three fields.
            if (checkEdit == this.checkEditByDistance)
            {
                this.textEditDistance.Enabled = true;
                this.textEditNumerator.Enabled = false;
                this.textEditDenominator.Enabled = false;
            }
            else if (checkEdit == this.checkEditByScale)
            {
                this.textEditDistance.Enabled = false;
                this.textEditNumerator.Enabled = true;
                this.textEditDenominator.Enabled = true;
            }
            else
            {
                this.textEditDistance.Enabled = false;
                this.textEditNumerator.Enabled = false;
                this.textEditDenominator.Enabled = false;
            }
        }

        private void textEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Clearing a field also fails to parse, so the edit is cancelled; together with the
            // check below, only positive numbers are accepted.
            double value = 1.0;
            try
            {
                value = Convert.ToDouble(e.NewValue);
            }
            catch
            {
                e.Cancel = true;
            }

            if (value <= 0.0)
            {
                e.Cancel = true;
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Only the active mode's value is validated; the other modes close without checks.
            if (this.checkEditByDistance.Checked)
            {
                if (this.Distance < 0)
                {
                    XMessageBox.Information(Resources.String_DistanceUnLessZero);
                    this.textEditDistance.Focus();
                    return;
                }
            }
            else if (this.checkEditByScale.Checked)
            {
                // The ratio must lie between 0 and 1 inclusive, so 3 over 2 (1.5) is refused and
                // focus returns to the numerator.
                if (this.Ratio < 0 || this.Ratio > 1)
                {
                    XMessageBox.Information(Resources.String_ScaleUnLessZero);
                    this.textEditNumerator.Focus();
                    return;
                }
            }
            // Setting DialogResult closes the modal dialog, while the early returns above keep it
            // open.
            this.DialogResult = DialogResult.OK;
        }

    }
}
