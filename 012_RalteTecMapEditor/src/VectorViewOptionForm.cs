/*
 * Loads the current ViewOption settings into the editors when the dialog is built, and writes them
 * back only when the OK handler can parse every numeric field and the snap radius is not negative.
 * Cancel, Escape or a rejected input leaves ViewOption unchanged.
 */
using System;
using RalteTec.GeoMap;
using RalteTec.WorkSpaceEngine;

namespace RalteTec.MapEditor
{
    public partial class VectorViewOptionForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The color combos exist only after InitializeComponent, so Init and the stored color
        /// numbers must come after it.
        /// </summary>
        public VectorViewOptionForm()
        {            
            InitializeComponent();          
          
            colorGCPID.Init(null, null, true);
            colorRealPnt.Init(null, null, true);
            colorThePnt.Init(null, null, true);

            // 初始化从视图参数中获取
            textEditGCPRadius.Text = ViewOption.GCPRadius.ToString();
            textEditGCPIDHeight.EditValue = ViewOption.GCPIDHeight;
            textEditSnapRadius.Text = ViewOption.SnapRadius.ToString();
            colorGCPID.SelectColorNumber = ViewOption.GCPIDColor;
            colorRealPnt.SelectColorNumber = ViewOption.RealityPntColor;
            colorThePnt.SelectColorNumber = ViewOption.TheoryPntColor;
            checkEdit1.Checked = ViewOption.ShowRuler;
            checkEdit2.Checked = ViewOption.ShowScrollBar;

            // The upper bound is raised before EditValue is assigned, so the bound is already in
            // place when the stored MatchScope arrives.
            this.spinEdit_MatchScope.Properties.MaxValue = Decimal.MaxValue;

            this.spinEdit_MatchScope.EditValue = ViewOption.MatchScope;

        }
               

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            int snapRadius = 5;
            uint gcpPntRadius = 10;
            float gcpTextHeight = 12.0f;
            double matchScope = 0;
            // Any failed conversion shows one message and returns before ViewOption is touched;
            // for example, a radius of "-3" overflows the unsigned conversion.
            try
            {
                gcpPntRadius = Convert.ToUInt32(textEditGCPRadius.EditValue);
                gcpTextHeight = Convert.ToSingle(textEditGCPIDHeight.Text);                                              
                snapRadius = Convert.ToInt32(textEditSnapRadius.EditValue);
                matchScope = Convert.ToDouble(spinEdit_MatchScope.EditValue);
             }
            catch
            {
                PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_InputCorrectValue);
                return;
            }
            // The snap radius is a signed int, so negatives parse and need this separate check.
            if (snapRadius < 0)
            {
                PlugUtility.XMessageBox.Information(Plugin.Properties.Resources.String_CorrectSnapRadius);
                return;
            }

            ViewOption.GCPIDColor = colorGCPID.SelectColorNumber;
            ViewOption.RealityPntColor = colorRealPnt.SelectColorNumber;
            ViewOption.TheoryPntColor = colorThePnt.SelectColorNumber;
            ViewOption.GCPRadius = gcpPntRadius;
            // The single text-size entry sets both width and height.
            ViewOption.GCPIDWidth = ViewOption.GCPIDHeight = gcpTextHeight;
            ViewOption.SnapRadius = snapRadius;
            ViewOption.ShowRuler = checkEdit1.Checked;
            ViewOption.ShowScrollBar = checkEdit2.Checked;
            ViewOption.MatchScope = matchScope;
            // The OK button has no DialogResult of its own, so only this line closes the dialog,
            // and the early returns keep it open.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

    }
}
